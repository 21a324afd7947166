/*
 * Code and name of one person from tblLice, both starting as empty strings; CCheckLice fills them
 * with trimmed values.
 */
namespace evveVio.Common
{
    /// <summary>
    /// Lice od tblLice: sifra i ime.
    /// </summary>
    public class CLice
    {
        private string m_Lice = "";
        private string m_LiceIme = "";

        public string Lice
        {
            get { return m_Lice; }
            set { m_Lice = value; }
        }

        public string LiceIme
        {
            get { return m_LiceIme; }
            set { m_LiceIme = value; }
        }
    }
}
