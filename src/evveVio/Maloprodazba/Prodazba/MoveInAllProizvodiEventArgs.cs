using System;

namespace evveVio.Maloprodazba.Prodazba
{
    /// <summary>
    /// Bez podatoci; nastanot sam javuva deka izborot vo listata na proizvodi se pomestil.
    /// </summary>
    public class MoveInAllProizvodiEventArgs : EventArgs
    {
    }
}
