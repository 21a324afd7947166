namespace Accounting
{
    /// <summary>
    /// Edinecna merka na proizvodot (tblEdinecnaMerka), na primer "ком" ili "кг".
    /// </summary>
    public class CEdinecnaMerka
    {
        private string m_Edmerka = "";

        public string Edmerka
        {
            get { return m_Edmerka; }
            set { m_Edmerka = value; }
        }
    }
}
