/*
 * Opens the yearly invoice workbook in the program the operating system associates with it, but
 * only when configuration enables it. The constructor reads two configuration entries through the
 * service registry into fields and records a license flag. OpenExcel then joins the stored folder
 * with the work year, which is read from an XML file beside the executable, to form the workbook
 * name. When the export setting is off, a localized warning tells the user which setting to
 * change.
 */
using System;
using System.Text;
using evveVio.Base;
using ZalmeDor.Services;
using ZalmeDor.IServices.MultiLang;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using ZalmeDor.LicenseManager;


namespace evveVio.IzlezniFakturi
{
    public class COpenExcel
    {

        /// <summary>
        /// Filled from the license checker at construction; the public property lets callers read
        /// or overwrite it.
        /// </summary>
        private bool m_IsLicenced;
        private bool m_exportToExcel = false;
        private string m_ExcelPath = string.Empty;
        public COpenExcel()
        {
            ConfigStatus();

            this.m_IsLicenced = LicenseCheker.isLicenseEx();
        }

        /// <summary>
        /// Throws when the configuration service is not registered. Export is enabled only when the
        /// EXCEL_DANE value is exactly "D", so any other value, including a lowercase one, leaves
        /// it off.
        /// </summary>
        private void ConfigStatus()
        {
            IConfigFunction m_iconfigFunctions = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            if (m_iconfigFunctions == null) { throw  new Exception("iConfigFunctions"); }

            IConfigObject configObject = null;
            configObject = m_iconfigFunctions.GetConfig("EXCEL_DANE");

            IConfigObject configObjectPath = null;
            configObjectPath = m_iconfigFunctions.GetConfig("EXCELPATH");

            if (configObject.Vrednost == "D")
            {
                this.m_exportToExcel = true;
            }
            else
            {
                this.m_exportToExcel = false;
            }



            if (configObjectPath.Vrednost!=null) 
            {
                // Backslashes become the platform separator so a Windows-style folder still
                // resolves. The value is used as a raw prefix, so it must end with a separator for
                // the file to land inside the folder.
                this.m_ExcelPath = configObjectPath.Vrednost.Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        /// <summary>
        /// Scans only top-level nodes named Connection for WorkYear children, and the last match
        /// wins. A missing or unreadable file yields an empty string because every exception is
        /// swallowed.
        /// </summary>
        public static string GetWorkYear()
        {

            

            string workYear = string.Empty;
            try
            {


                string path = Application.StartupPath + "\\Database.xml";
                XmlDocument x_doc = new XmlDocument();
                x_doc.Load(path);


                foreach (XmlNode node in x_doc.ChildNodes)
                {
                    if (node.Name == "Connection")
                    {

                        foreach (XmlNode currentNode in node.ChildNodes)
                        {

                            if (currentNode.FirstChild != null)
                            {

                                switch (currentNode.Name)
                                {
                                    case "WorkYear":
                                        workYear = currentNode.FirstChild.InnerText.Trim();                                        

                                        break;

                                }


                            }

                        }
                    }


                }

            }

            catch (Exception) { }
            return workYear;




        }

        public void OpenExcel()
        {

            try
            {
                if (this.m_exportToExcel)
                {

                    string workYear = COpenExcel.GetWorkYear();
                    // For example, a path of C:\Data\ and a work year of 24 give
                    // C:\Data\FAK24.xls; when no such file exists, nothing happens and no message
                    // is shown.
                    string ImeExcel = this.m_ExcelPath + "FAK" + workYear + ".xls";

                    if (File.Exists(ImeExcel))
                    {


                        // Starting the document path itself lets the shell choose the associated
                        // application. Dispose releases only this process handle, and the started
                        // program keeps running.
                        System.Diagnostics.Process defaultWord = new System.Diagnostics.Process();

                        defaultWord.StartInfo.FileName = ImeExcel;
                        defaultWord.Start();
                        defaultWord.Dispose();


                    }
                }
                else
                {


                    // The warning is assembled from localized pieces that point the user to the
                    // menu entry and tell them to set EXCEL_DANE to the localized "D".
                    string mess1 =Lang.GetString("VoGlavnoMeni") + " " + Lang.GetString("STR_POMOS");
                    string mess2 =" -> " + Lang.GetString("STR_05") + "\n";
                    string mess3 = Lang.GetString("PromeniEXCEL_DANE") + " " + Lang.GetString("D")+ "!";

                    MessageBox.Show(mess1 + mess2+mess3,
                        Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);




                }
            }
            catch
            {
                // The caller shows the error, e.g. when the workbook cannot be started.
                throw;
            }

        }




       public bool IsLicenced
        {
            get { return this.m_IsLicenced; }
            set { this.m_IsLicenced = value; }
        }






    }
}
