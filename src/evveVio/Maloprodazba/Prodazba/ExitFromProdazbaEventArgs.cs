/*
 * Event data with no fields, passing nothing beyond the event itself.
 */
using System;

namespace evveVio.Maloprodazba.Prodazba 
{
    public class ExitFromProdazbaEventArgs : EventArgs
    {
        public ExitFromProdazbaEventArgs()
        {}
    }
}
