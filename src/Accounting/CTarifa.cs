namespace Accounting
{
    /// <summary>
    /// Danochna tarifa (tblTarifa): sifra i procent na DDV, na primer "А" so 18.
    /// </summary>
    public class CTarifa
    {
        private string m_Tarifa = "";
        private float m_Procent;

        public string Tarifa
        {
            get { return m_Tarifa; }
            set { m_Tarifa = value; }
        }

        public float Procent
        {
            get { return m_Procent; }
            set { m_Procent = value; }
        }

        public override string ToString()
        {
            return m_Tarifa + " (" + m_Procent + "%)";
        }
    }
}
