/*
 * Lists the database names on the server named in the XML settings and passes them to listeners
 * through OnFindDatabases. The constructor loads the settings once. FindDatabases then builds a
 * connection string against the master catalog and reads the names in name order into
 * m_DatabaseYear. It then raises the event with that array and the count of names.
 */
using System.Text;
using System.Data;
using System.Data.SqlClient;
using evveVio.Base;

namespace evveVio.Database
{
    public delegate void FindDatabaseEventHandler(object sender, FindDatabaseEventArgs arg);
    public class CFindAllDatabases : evveVio.SQLConnection.CSQLConnection
    {
        #region PRIVATE VARIABLES
        private FindDatabaseEventHandler m_onFindDatabases;
        private CXML m_xml;
        private CGetAndSetXML m_GetAndSetXML;
        private SqlConnection sqlConnection;
        /// <summary>
        /// Slot of the last name stored, which equals the number of names read; when the query
        /// returns no rows it keeps its earlier value.
        /// </summary>
        private int m_DatabaseIndex;
        /// <summary>
        /// Names are stored from slot 1 up, so slot 0 stays null and at most 999 names fit; a
        /// 1000th row makes the write throw.
        /// </summary>
        public string [] m_DatabaseYear = new string[1000];
        #endregion

        #region PUBLIC EVENTS FUNCTION

        public event FindDatabaseEventHandler OnFindDatabases
        {
            add { m_onFindDatabases += value; }
            remove { m_onFindDatabases -= value; }
        }
        #endregion

        #region CTOR
        public CFindAllDatabases()
        {
            m_GetAndSetXML = new CGetAndSetXML();
            m_xml = new CXML();
            // Settings are read once here and reused by every FindDatabases call on this instance.
            m_xml = m_GetAndSetXML.GetFromXML();
        }
        #endregion

        #region PUBLIC FUNCTION
        public void FindDatabases()
        {
            string m_connectionString = "";
            // An Authentisation value other than "SQL" or "WIN" leaves the connection string
            // empty, so Open throws and the catch below passes it on.
            switch (m_xml.Authentisation)
            {
                case "SQL":
                    m_connectionString = string.Format ("data source={0};initial catalog={1};Persist Security Info=True;User ID={2};Password={3}", m_xml.Server, "master", m_xml.UserID, m_xml.Password);
                    break;
                case "WIN":
                    m_connectionString = string.Format ("data source={0};integrated security=SSPI;initial catalog={1}", m_xml.Server, "master");
                    break;
            }
            sqlConnection = new SqlConnection(m_connectionString);
            if (sqlConnection.State == ConnectionState.Open)
                sqlConnection.Close();
            // A failure to connect or read closes the connection and goes to the caller, so
            // listeners receive no event and the caller learns why.
            try
            {
                sqlConnection.Open();
                string coomand = "SELECT name FROM sysdatabases ORDER BY name";
                SqlCommand sqlCommand = new SqlCommand(coomand, sqlConnection);
                SqlDataReader reader = sqlCommand.ExecuteReader();
                if (reader.HasRows == true)
                {
                    // Counting starts at 1: for rows a, b and c the names land in slots 1 to 3,
                    // and m_DatabaseIndex ends at 3.
                    int index = 1;
                    while (reader.Read())
                    {
                        string DataBase = reader.GetString(0);
                        m_DatabaseIndex = index;
                        m_DatabaseYear[index] = DataBase;
                        index++;
                    }
                }
                // The reader is closed before listeners are called, so no open result set is left
                // on this connection while they run.
                reader.Close();
                //eklement za podatocite za prenesuvanje na kazhuvacot
                if (m_onFindDatabases != null)
                    m_onFindDatabases(this, new FindDatabaseEventArgs(m_DatabaseIndex, m_DatabaseYear));
                sqlConnection.Close();
            }
            catch
            {
                sqlConnection.Close();
                throw;
            }
        }
        #endregion
    }
}
