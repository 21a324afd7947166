/*
 * Plain data holder for one customer row: six string properties with no checks, plus ToString for
 * display.
 */
namespace evveVio.Common
{
    /// <summary>
    /// Komintent (kupuvach) od tblKomintent. Firma e sifrata; prazna Firma znachi deka komintentot
    /// ne e najden.
    /// </summary>
    public class CKomintent
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// All fields start empty, so a new object has an empty Firma and reads as not found until
        /// Firma is set; setting null is not blocked.
        /// </summary>
        private string m_Firma = "";
        private string m_Ime = "";
        private string m_Adresa = "";
        private string m_Mesto = "";
        private string m_PostenskiBroj = "";
        private string m_Drzava = "";
        #endregion

        #region PROPERTIES
        public string Firma
        {
            get { return m_Firma; }
            set { m_Firma = value; }
        }

        public string Ime
        {
            get { return m_Ime; }
            set { m_Ime = value; }
        }

        public string Adresa
        {
            get { return m_Adresa; }
            set { m_Adresa = value; }
        }

        public string Mesto
        {
            get { return m_Mesto; }
            set { m_Mesto = value; }
        }

        public string PostenskiBroj
        {
            get { return m_PostenskiBroj; }
            set { m_PostenskiBroj = value; }
        }

        public string Drzava
        {
            get { return m_Drzava; }
            set { m_Drzava = value; }
        }
        #endregion

        /// <summary>
        /// Joins code and name, so Firma "K1" and Ime "Test" show as "K1 - Test"; the other fields
        /// are left out.
        /// </summary>
        public override string ToString()
        {
            return m_Firma + " - " + m_Ime;
        }
    }
}
