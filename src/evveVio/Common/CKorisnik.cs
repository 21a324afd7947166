/*
 * Holds the user company's own details as eight string properties that only store and return
 * values; this class has no code that reads them from or writes them to a table.
 */
namespace evveVio.Common
{
    /// <summary>
    /// Podatocite na firmata shto ja koristi programata (tblKorisnik): ime, adresa, danochen broj,
    /// osnoven sud, za smetkite i fakturite.
    /// </summary>
    public class CKorisnik
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// Each field starts as an empty string, so a property that was never set reads as ""
        /// rather than null, and joining them into text needs no null checks. Setting null is still
        /// allowed.
        /// </summary>
        private string m_Ime = "";
        private string m_Adresa = "";
        private string m_Mesto = "";
        private string m_Telefon = "";
        private string m_Telefax = "";
        private string m_DanocenBroj = "";
        private string m_email = "";
        private string m_OsnovenSud = "";
        #endregion

        #region PROPERTIES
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
        public string Telefon
        {
            get { return m_Telefon; }
            set { m_Telefon = value; }
        }
        public string Telefax
        {
            get { return m_Telefax; }
            set { m_Telefax = value; }
        }
        public string DanocenBroj
        {
            get { return m_DanocenBroj; }
            set { m_DanocenBroj = value; }
        }
        public string email
        {
            get { return m_email; }
            set { m_email = value; }
        }
        public string OsnovenSud
        {
            get { return m_OsnovenSud; }
            set { m_OsnovenSud = value; }
        }
        #endregion
    }
}
