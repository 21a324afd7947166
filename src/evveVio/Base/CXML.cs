/*
 * Holds the application's connection and version settings as nine string properties, with no logic
 * beyond storage. The constructor sets every field to an empty string, so a new instance returns
 * no nulls until a caller assigns one. CCreateORUpdateDatabase reads Server, Database and WorkYear
 * from it to build the target database name.
 */
using System.Windows.Forms;

namespace evveVio.Base
{
    public class CXML
    {
        /// <summary>
        /// Server reaches the database tool unchanged, while Database and WorkYear are trimmed and
        /// joined there, so spaces around those two never reach the name.
        /// </summary>
        private string m_Server;
        private string m_Database;
        private string m_WorkYear;
        /// <summary>
        /// Password, UserID and Authentisation are kept as plain strings like the rest; nothing in
        /// this class reads them.
        /// </summary>
        private string m_Password;

        private string m_UserID;
        private string m_Authentisation;
        private string m_DatabaseVersion;
        private string m_ApplicationVersion;
        private string m_DefaultJazik;

        public CXML()
        {
            NewXML();
        }

        public string Server
        {
            get
            {
                return m_Server;
            }
            set
            {
                m_Server = value;
            }
        }
        /// <summary>
        /// Setters accept null; a null Database or WorkYear makes the Trim calls in
        /// CCreateORUpdateDatabase throw.
        /// </summary>
        public string Database
        {
            get
            {
                return m_Database;
            }
            set
            {
                m_Database = value;
            }
        }
        public string WorkYear
        {
            get
            {
                return m_WorkYear;
            }
            set
            {
                m_WorkYear = value;
            }
        }
        public string Password
        {
            get
            {
                return m_Password;
            }
            set
            {
                m_Password = value;
            }
        }
        public string UserID
        {
            get
            {
                return m_UserID;
            }
            set
            {
                m_UserID = value;
            }
        }
        public string Authentisation
        {
            get
            {
                return m_Authentisation;
            }
            set
            {
                m_Authentisation = value;
            }
        }
        public string DatabaseVersion
        {
            get
            {
                return m_DatabaseVersion;
            }
            set
            {
                m_DatabaseVersion = value;
            }
        }
        public string ApplicationVersion
        {
            get
            {
                return m_ApplicationVersion;
            }
            set
            {
                m_ApplicationVersion = value;
            }
        }
        public string DefaultJazik
        {
            get
            {
                return m_DefaultJazik;
            }
            set
            {
                m_DefaultJazik = value;
            }
        }
        //Methods
        private void NewXML()
        {
            // Called only from the constructor; empty strings rather than null let consumers call
            // string methods on any property of a fresh instance.
            m_Server = string.Empty;
            m_Database = string.Empty;
            m_WorkYear = string.Empty;
            m_Password = string.Empty;
            m_UserID = string.Empty;
            m_Authentisation = string.Empty;
            m_DatabaseVersion = string.Empty;
            m_ApplicationVersion = string.Empty;
            m_DefaultJazik = string.Empty;
        }
    }
}
