/*
 * Empty event data that carries no values beyond the event itself.
 */
using System;

namespace evveVio.Maloprodazba.Prodazba 
{
    public  class CloseVkupenIznosEventArgs :EventArgs
    {
        public CloseVkupenIznosEventArgs()
        { }
    }
}
