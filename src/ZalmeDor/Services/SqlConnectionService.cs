/*
 * Wraps the connection held in CSQLConnection.Connection. ConnectionString is built once from
 * Database.xml and cached, and Open replaces the shared connection only when its string differs
 * from that cached value.
 */
using System.Data;
using System.Data.SqlClient;
using evveVio.Base;
using evveVio.Database;
using evveVio.SQLConnection;
using ZalmeDor.IServices;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Konekcijata kon bazata Database+WorkYear od Database.xml; istata konekcija e
    /// CSQLConnection.m_conn na DB klasite.
    /// </summary>
    public class SqlConnectionService : ISqlConnectionService
    {
        private string m_ConnectionString;

        public string ConnectionString
        {
            get
            {
                if (m_ConnectionString == null)
                {
                    CXML xml = new CGetAndSetXML().GetFromXML();
                    string database = xml.Database.Trim() + xml.WorkYear.Trim();
                    // Authentisation "WIN" selects Windows integrated security; any other value
                    // uses UserID and Password from the XML. Server "srv", Database "Mag " and
                    // WorkYear "24" give data source srv and initial catalog Mag24.
                    if (xml.Authentisation == "WIN")
                        m_ConnectionString = string.Format("data source={0};integrated security=SSPI;initial catalog={1}", xml.Server, database);
                    else
                        m_ConnectionString = string.Format("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", xml.Server, database, xml.UserID, xml.Password);
                }
                return m_ConnectionString;
            }
            // Setting null makes the next read rebuild the string from Database.xml.
            set { m_ConnectionString = value; }
        }

        public SqlConnection SQLConnection
        {
            get { return CSQLConnection.Connection; }
        }

        public ConnectionState State
        {
            get { return SQLConnection == null ? ConnectionState.Closed : SQLConnection.State; }
        }

        public void Open()
        {
            if (SQLConnection == null || SQLConnection.ConnectionString != ConnectionString)
            {
                Close();
                CSQLConnection.Connection = new SqlConnection(ConnectionString);
            }
            if (SQLConnection.State != ConnectionState.Open)
                SQLConnection.Open();
        }

        public void Close()
        {
            // Close leaves the connection object in place, so a later Open with an unchanged
            // string reopens that same object.
            if (SQLConnection != null)
                SQLConnection.Close();
        }
    }
}
