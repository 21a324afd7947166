/*
 * Pairs a handler delegate with an EventArgs subclass holding no data.
 */
namespace Accounting
{
    public delegate void StatusBarInfLicaEventHandler(object sender, StatusBarInfLicaEventArgs arg);

    public class StatusBarInfLicaEventArgs : System.EventArgs
    {
    }
}
