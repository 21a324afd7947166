/*
 * Defines a handler delegate and an EventArgs type with no members.
 */
namespace Accounting
{
    public delegate void SelectFromAllLicaEventHandler(object sender, SelectFromAllLicaEventArgs arg);

    public class SelectFromAllLicaEventArgs : System.EventArgs
    {
    }
}
