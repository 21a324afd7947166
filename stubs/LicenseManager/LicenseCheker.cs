// Stand-in for the licence manager of the program (a licence service that cannot be had here).
// There is no licence on this machine, so every check refuses; nothing can make it pass.
namespace ZalmeDor.LicenseManager
{
    public static class LicenseCheker
    {
        public static bool isLicense()
        {
            return false;
        }

        public static bool isLicenseEx()
        {
            return false;
        }
    }
}
