namespace Accounting
{
    /// <summary>
    /// Proizvod (tblProizvod). Edmerka i Tarifa se objekti shto postojat od konstrukcijata, za
    /// chitachite da mozhat da gi polnat direktno (Proizvod.Edmerka.Edmerka = ...).
    /// </summary>
    public class CProizvod
    {
        #region PRIVATE VARIABLES
        private string m_ProizvodSifra = "";
        private string m_ProizvodIme = "";
        private float m_ProdaznaCena;
        private CEdinecnaMerka m_Edmerka = new CEdinecnaMerka();
        private CTarifa m_Tarifa = new CTarifa();
        private bool m_DomasenProizvod;
        private bool m_AvtomatskaKolicina;
        #endregion

        #region PROPERTIES
        public string ProizvodSifra
        {
            get { return m_ProizvodSifra; }
            set { m_ProizvodSifra = value; }
        }

        public string ProizvodIme
        {
            get { return m_ProizvodIme; }
            set { m_ProizvodIme = value; }
        }

        public float ProdaznaCena
        {
            get { return m_ProdaznaCena; }
            set { m_ProdaznaCena = value; }
        }

        public CEdinecnaMerka Edmerka
        {
            get { return m_Edmerka; }
        }

        public CTarifa Tarifa
        {
            get { return m_Tarifa; }
        }

        public bool DomasenProizvod
        {
            get { return m_DomasenProizvod; }
            set { m_DomasenProizvod = value; }
        }

        /// <summary>
        /// Vo maloprodazhba kolichinata 1 se zema sama, bez da se vnesuva.
        /// </summary>
        public bool AvtomatskaKolicina
        {
            get { return m_AvtomatskaKolicina; }
            set { m_AvtomatskaKolicina = value; }
        }
        #endregion
    }
}
