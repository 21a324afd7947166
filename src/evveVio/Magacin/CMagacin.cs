namespace evveVio.Magacin
{
    /// <summary>
    /// Magacin (tblMagacin): fakturata go pamti po sifra, a lagerot po MagacinID.
    /// </summary>
    public class CMagacin
    {
        #region PRIVATE VARIABLES
        private int m_MagacinID;
        private string m_MagacinSifra = "";
        #endregion

        #region PROPERTIES
        public int MagacinID
        {
            get { return m_MagacinID; }
            set { m_MagacinID = value; }
        }

        public string MagacinSifra
        {
            get { return m_MagacinSifra; }
            set { m_MagacinSifra = value; }
        }
        #endregion
    }
}
