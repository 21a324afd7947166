using System;

namespace evveVio.ZiroSmetki
{
    public delegate void IzborSmetkaEventHandler(object sender, IzborSmetkaEventArgs arg);

    /// <summary>
    /// Izborot vo frmDeviznaDenarska: denarski ili devizni smetki, ili izlez bez izbor.
    /// </summary>
    public class IzborSmetkaEventArgs : EventArgs
    {
        private bool m_Denarska;
        private bool m_Izlez;

        public IzborSmetkaEventArgs(bool denarska, bool izlez)
        {
            m_Denarska = denarska;
            m_Izlez = izlez;
        }

        public bool Denarska
        {
            get { return m_Denarska; }
        }

        public bool Izlez
        {
            get { return m_Izlez; }
        }
    }
}
