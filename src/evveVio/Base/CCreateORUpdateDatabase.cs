/*
 * Runs an external sync tool from the GenerateDataBase folder under the startup path, either to
 * create a database or to sync an existing one. Both methods build the database name from the CXML
 * settings and block until the tool exits; only creation records an outcome, in IsCreate.
 */
using System;
using System.Diagnostics;

namespace evveVio.Base
{
    public class CCreateORUpdateDatabase
    {
        private bool m_IsCreate;
       

        public CCreateORUpdateDatabase()
        {
        }

        /// <summary>
        /// Any exception, including a null xml, Database or WorkYear hitting Trim, is caught and
        /// sets IsCreate false; reaching the end sets it true.
        /// </summary>
        public void CreateDataBase(CXML xml)
        {
            try
            {
                string pathGenerateDataBase = System.Windows.Forms.Application.StartupPath + "\\GenerateDataBase";
                string pathArhiveiDB = System.Windows.Forms.Application.StartupPath + "\\GenerateDataBase\\PixelTVdbArchive";
                // Create the db

                Process proc = new Process();
                proc.StartInfo.FileName = pathGenerateDataBase + "\\PixelTVDBSynClinet.exe";
                string servName = xml.Server;
                // Database and WorkYear are trimmed and joined: " Acc " and "2015" with server SRV
                // give the arguments "/quiet /new /SRV /Acc2015".
                string dbName = xml.Database.Trim() + xml.WorkYear.Trim();
                proc.StartInfo.Arguments = "/quiet /new /" + servName + " /" + dbName;
                proc.Start();
                proc.WaitForExit();
                proc.Dispose();

                m_IsCreate = true;

            }
            catch
            {
                m_IsCreate = false;
            }


        }

        /// <summary>
        /// Same call with /syn instead of /new, but with no try block, so failures reach the caller
        /// and IsCreate is not touched.
        /// </summary>
        public void UpdateDatabaze(CXML xml)
        {
            //Update the database

            string pathGenerateDataBase = System.Windows.Forms.Application.StartupPath + "\\GenerateDataBase";
            string pathArhiveiDB = System.Windows.Forms.Application.StartupPath + "\\GenerateDataBase\\PixelTVdbArchive";

            Process proc = new Process();
            proc.StartInfo.FileName = pathGenerateDataBase + "\\PixelTVDBSynClinet.exe";
            string servName = xml.Server;
            string dbName = xml.Database.Trim() + xml.WorkYear.Trim();

            proc.StartInfo.Arguments = "/quiet /syn /" + servName + " /" + dbName;
            proc.Start();
            proc.WaitForExit();
            proc.Dispose();
        }

        public bool IsCreate
        {
            get { return m_IsCreate; }
            set { m_IsCreate = value; }
        }
    }
}
