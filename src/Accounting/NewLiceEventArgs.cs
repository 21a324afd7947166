/*
 * Pairs a handler delegate with an empty EventArgs subclass, so handlers receive only the sender.
 */
namespace Accounting
{
    public delegate void NewLiceEventHandler(object sender, NewLiceEventArgs arg);

    public class NewLiceEventArgs : System.EventArgs
    {
    }
}
