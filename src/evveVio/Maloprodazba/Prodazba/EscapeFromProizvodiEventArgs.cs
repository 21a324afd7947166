using System;

namespace evveVio.Maloprodazba.Prodazba
{
    /// <summary>
    /// Bez podatoci; nastanot sam javuva deka listata na proizvodi se napushta so Escape.
    /// </summary>
    public class EscapeFromProizvodiEventArgs : EventArgs
    {
    }
}
