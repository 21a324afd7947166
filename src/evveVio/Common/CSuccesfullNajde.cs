namespace evveVio.Common
{
    /// <summary>
    /// Rezultat od prebaruvanje po sifra: dali e najdeno i opisot (imeto) na najdenoto.
    /// </summary>
    public class CSuccesfullNajde
    {
        private bool m_Successful;
        private string m_Opis = "";

        public bool Successful
        {
            get { return m_Successful; }
            set { m_Successful = value; }
        }

        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }
    }
}
