/*
 * Event data carrying one boolean, set once in the constructor and read back through the read-only
 * ExitORNew property.
 */
using System;


namespace evveVio.Maloprodazba.Prodazba 
{
    public class ExitAppORNewProdazbaEventArgs : EventArgs
    {
        private bool m_exitORnew;

        public ExitAppORNewProdazbaEventArgs(bool exitORnew)
        {
            this.m_exitORnew = exitORnew;
        }

        public bool ExitORNew
        {
            get { return m_exitORnew; }
        }
    }
}
