/*
 * Starts the program by reading Database.xml and creating the work-year database when
 * DatabaseExists does not find it. It then opens the shared connection through
 * ISqlConnectionService, takes the language from the registry (falling back to DefaultJazik), and
 * runs frmMain. Any exception from these steps is shown in a message box, and Main then returns.
 */
using System;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Database;
using ZalmeDor.IServices;
using ZalmeDor.Services;

namespace ZalmeDor
{
    /// <summary>
    /// Start na programot: Database.xml, baza za rabotnata godina (se kreira ako ja nema),
    /// konekcija, servisi i glavniot prozorec.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            try
            {
                CXML xml = new CGetAndSetXML().GetFromXML();
                if (!DatabaseExists(xml))
                    new CCreateORUpdateDatabase().CreateDataBase(xml);

                ISqlConnectionService sqlConnectionService = (ISqlConnectionService)ProgramServices.Services.GetService(typeof(ISqlConnectionService));
                sqlConnectionService.Open();

                string language = new CRegistry().ReadLangReg();
                if (string.IsNullOrEmpty(language))
                    language = xml.DefaultJazik;
                Application.Run(new frmMain(language, xml));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Dali bazata Database+WorkYear e megju bazite shto gi naogja CFindAllDatabases.
        /// </summary>
        public static bool DatabaseExists(CXML xml)
        {
            string dbName = xml.Database.Trim() + xml.WorkYear.Trim();
            CFindAllDatabases findAllDatabases = new CFindAllDatabases();
            bool exists = false;
            // The name being sought is Database plus WorkYear, both trimmed, so " Mag " and "24"
            // give "Mag24". The loop runs from index 1 through DatabaseIndex inclusive and
            // compares without regard to case.
            findAllDatabases.OnFindDatabases += delegate(object sender, FindDatabaseEventArgs arg)
            {
                for (int i = 1; i <= arg.DatabaseIndex; i++)
                    if (string.Equals(arg.DatabaseYear[i], dbName, StringComparison.OrdinalIgnoreCase))
                        exists = true;
            };
            findAllDatabases.FindDatabases();
            // exists reflects only events raised while FindDatabases was running, because it is
            // read right after that call returns.
            return exists;
        }
    }
}
