using System;

namespace evveVio.IzlezniFakturi
{
    /// <summary>
    /// Filter values for searching invoice lists; NovPregled resets them to the defaults used by a
    /// new search.
    /// </summary>
    public class CPregledFakturi : IPregledFakturi
    {
        private string m_FirmaSifra;
        private string m_Posrednik;
        private string m_Lice;
        private DateTime m_OdDatum;
        private DateTime m_DoDatum;
        private float m_NadSuma;
        private string m_PodrediPo;
        private bool m_SiteBezUplata;

        public CPregledFakturi()
        {
            NovPregled();
        }

        /// <summary>
        /// Resets every filter. Both dates become the current moment, so by default the range
        /// covers only today, and the no-payment flag starts as true.
        /// </summary>
        public void NovPregled()
        {
            m_FirmaSifra = string.Empty;
            m_Posrednik = string.Empty;
            m_Lice = string.Empty;
            m_OdDatum = DateTime.Now;
            m_DoDatum = DateTime.Now;
            // A threshold of 0 is the default amount filter.
            m_NadSuma = 0;
            m_PodrediPo = string.Empty;
            m_SiteBezUplata = true;
        }

        /// <summary>
        /// Gets or sets the firma sifra.
        /// </summary>
        /// <value>The firma sifra.</value>
        public string FirmaSifra
        {
            get { return m_FirmaSifra; }
            set { m_FirmaSifra = value; }
        }

        public string Posrednik
        {
            get { return m_Posrednik; }
            set { m_Posrednik = value; }
        }

        public string Lice
        {
            get { return m_Lice; }
            set { m_Lice = value; }
        }

        /// <summary>
        /// Gets or sets the od datum.
        /// </summary>
        /// <value>The od datum.</value>
        public DateTime OdDatum
        {
            get { return m_OdDatum; }
            set { m_OdDatum = value; }
        }


        /// <summary>
        /// Gets or sets the do datum.
        /// </summary>
        /// <value>The do datum.</value>
        public DateTime DoDatum
        {
            get { return m_DoDatum; }
            set { m_DoDatum = value; }
        }


        /// <summary>
        /// Gets or sets the nad suma.
        /// </summary>
        /// <value>The nad suma.</value>
        public float NadSuma
        {
            get { return m_NadSuma; }
            set { m_NadSuma = value; }
        }


        /// <summary>
        /// Gets or sets the podredi po.
        /// </summary>
        /// <value>The podredi po.</value>
        public string PodrediPo
        {
            get { return m_PodrediPo; }
            set { m_PodrediPo = value; }
        }

        /// <summary>
        /// Gets or sets the site bez uplata.
        /// </summary>
        /// <value>The site bez uplata.</value>
        public bool SiteBezUplata
        {
            get { return m_SiteBezUplata; }
            set { m_SiteBezUplata = value; }
        }
    }
}
