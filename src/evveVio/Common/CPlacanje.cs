namespace evveVio.Common
{
    /// <summary>
    /// Nachin na plakjanje od tblNacinNaPlacanje: oznaka (na primer "G") i ime.
    /// </summary>
    public class CPlacanje
    {
        private string m_Placanje = "";
        private string m_PlacanjeIme = "";

        public string Placanje
        {
            get { return m_Placanje; }
            set { m_Placanje = value; }
        }

        public string PlacanjeIme
        {
            get { return m_PlacanjeIme; }
            set { m_PlacanjeIme = value; }
        }
    }
}
