using System.Data.SqlClient;

namespace evveVio.SQLConnection
{
    /// <summary>
    /// Osnova na DB klasite: m_conn e edinstvenata otvorena konekcija kon bazata na rabotnata
    /// godina; ja otvora ISqlConnectionService.Open() pri startot na programot.
    /// </summary>
    public class CSQLConnection
    {
        protected static SqlConnection m_conn;

        public CSQLConnection()
        {
        }

        public static SqlConnection Connection
        {
            get { return m_conn; }
            set { m_conn = value; }
        }
    }
}
