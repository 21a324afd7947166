/*
 * Pairs a handler delegate with an EventArgs subclass that carries no data.
 */
namespace Accounting
{
    public delegate void IzborJazikEventHandler(object sender, IzborJazikEventArgs arg);

    public class IzborJazikEventArgs : System.EventArgs
    {
    }
}
