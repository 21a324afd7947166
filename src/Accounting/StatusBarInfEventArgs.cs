/*
 * Pairs a handler delegate with an empty argument class derived from System.EventArgs.
 */
using evveVio.Base;
using ZalmeDor.IServices;

namespace Accounting
{
    public delegate void StatusBarInfEventHandler(object sender, StatusBarInfEventArgs arg);

    public class StatusBarInfEventArgs : System.EventArgs
    {
    }
}
