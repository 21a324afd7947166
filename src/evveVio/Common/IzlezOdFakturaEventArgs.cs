using System;

namespace evveVio.Common
{
    public delegate void IzlezOdFakturaEventHandler(object source, IzlezOdFakturaEventArgs arg);

    /// <summary>
    /// Odgovorot od frmIzlez: true za izlez, false za ostanuvanje.
    /// </summary>
    public class IzlezOdFakturaEventArgs : EventArgs
    {
        private bool m_IzlezDaNe;

        public IzlezOdFakturaEventArgs(bool izlezDaNe)
        {
            m_IzlezDaNe = izlezDaNe;
        }

        public bool IzlezDaNe
        {
            get { return m_IzlezDaNe; }
        }
    }
}
