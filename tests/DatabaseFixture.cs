using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Database;
using ZalmeDor.IServices;
using ZalmeDor.Services;
using Xunit;

namespace melnoTro.Tests
{
    /// <summary>
    /// Starts the tests the way Program.Main starts the program, on a database of the tests' own
    /// (Database.xml beside the tests names "melnoTroTest"): it is dropped, created again through
    /// CCreateORUpdateDatabase and opened through ISqlConnectionService.
    /// </summary>
    public class DatabaseFixture
    {
        public CXML Xml;

        public DatabaseFixture()
        {
            CGetAndSetXML getAndSetXML = new CGetAndSetXML();
            Xml = getAndSetXML.GetFromXML();
            if (Xml.Database != "melnoTroTest")
            {
                Xml.Database = "melnoTroTest";
                getAndSetXML.SetToXML(Xml);
            }
            using (SqlConnection master = new SqlConnection(string.Format("data source={0};initial catalog=master;User ID={1};Password={2}", Xml.Server, Xml.UserID, Xml.Password)))
            {
                master.Open();
                try
                {
                    new SqlCommand("DROP DATABASE " + Xml.Database + Xml.WorkYear, master).ExecuteNonQuery();
                }
                catch (SqlException)
                {
                }
            }
            new CCreateORUpdateDatabase().CreateDataBase(Xml);
            ((ISqlConnectionService)ProgramServices.Services.GetService(typeof(ISqlConnectionService))).Open();
            ((ILanguageService)ProgramServices.Services.GetService(typeof(ILanguageService))).Load(Xml.DefaultJazik);
        }

        public static object Sql(string text)
        {
            return new SqlCommand(text, evveVio.SQLConnection.CSQLConnection.Connection).ExecuteScalar();
        }

        /// <summary>
        /// Runs the code and closes each message box it shows; gives how many it showed. While a
        /// message box is open, pokaziPoraka runs first.
        /// </summary>
        public static int ZatvoriPoraki(Action akcija, Action pokaziPoraka = null)
        {
            int poraki = 0;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    if (pokaziPoraka != null && Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"))
                        pokaziPoraka();
                    foreach (Form poraka in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        poraki++;
                        poraka.Close();
                    }
                };
                timer.Start();
                akcija();
            }
            return poraki;
        }

        public static string NewFolder(string name)
        {
            string path = Path.Combine(Application.StartupPath, "out", name) + Path.DirectorySeparatorChar;
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            Directory.CreateDirectory(path);
            return path;
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
