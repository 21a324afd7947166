using ZalmeDor.Services;

namespace ZalmeDor.IServices.MultiLang
{
    /// <summary>
    /// Staticen pristap do tabelata so stringovi na jazikot shto e vchitan vo ILanguageService.
    /// </summary>
    public static class Lang
    {
        public static string GetString(string stringID)
        {
            ILanguageService languageService = (ILanguageService)ProgramServices.Services.GetService(typeof(ILanguageService));
            return languageService.GetString(stringID);
        }
    }
}
