/*
 * Checks giro account storage and the year and database selection against the shared test
 * database. Accounts are saved, changed, listed by kind and deleted through the database classes.
 * The other two tests change the settings written by CGetAndSetXML and write the fixture's
 * settings back in a finally block, because later tests connect with them. The year test also
 * creates extra databases on the server next to the company's own.
 */
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Common;
using evveVio.Database;
using evveVio.ZiroSmetki;
using Xunit;

namespace melnoTro.Tests
{
    [Collection("Database")]
    public class GiroAccountAndYearTests
    {
        private DatabaseFixture m_Fixture;

        public GiroAccountAndYearTests(DatabaseFixture fixture)
        {
            m_Fixture = fixture;
        }

        /// <summary>
        /// Builds an account of either kind. With TipSmetka true, IBAN and SWIFT are empty. With
        /// false, the IBAN is MK07 followed by the number, so 300000000022222 gives
        /// MK07300000000022222.
        /// </summary>
        private static CZiroSmetka Smetka(string broj, bool denarska)
        {
            CZiroSmetka smetka = new CZiroSmetka();
            smetka.ZiroSmetka = broj;
            smetka.DeponentnaBanka = "Banka " + broj;
            smetka.TipSmetka = denarska;
            smetka.IBAN = denarska ? "" : "MK07" + broj;
            smetka.SWIFT = denarska ? "" : "BANKMK22";
            return smetka;
        }

        [Fact]
        public void AccountsOfEachKindRoundTripAndListOnlyTheirKind()
        {
            CDBZiroSmetki dbZiroSmetki = new CDBZiroSmetki();
            CZiroSmetka denarska = Smetka("300000000011111", true);
            CZiroSmetka devizna = Smetka("300000000022222", false);
            dbZiroSmetki.Save(denarska);
            dbZiroSmetki.Save(devizna);
            // Save fills ZiroSmetkaID on the object it is given, and two saves of different
            // objects must yield two different IDs.
            Assert.NotEqual(denarska.ZiroSmetkaID, devizna.ZiroSmetkaID);

            denarska.DeponentnaBanka = "Druga banka";
            // Saving an object that already has an ID must update its row. Single below also fails
            // if this save added a second row.
            dbZiroSmetki.Save(denarska);
            CVratiZiroSmetka vrati = new CVratiZiroSmetka();
            CZiroSmetka procitana = vrati.FindZiroSmetki(true).Cast<CZiroSmetka>().Single(s => s.ZiroSmetkaID == denarska.ZiroSmetkaID);
            Assert.Equal("Druga banka", procitana.DeponentnaBanka);
            // Listing with true returns only accounts whose TipSmetka is true, and listing with
            // false only those whose TipSmetka is false; both directions are checked.
            Assert.DoesNotContain(vrati.FindZiroSmetki(true).Cast<CZiroSmetka>(), s => !s.TipSmetka);
            CZiroSmetka deviznaProcitana = vrati.FindZiroSmetki(false).Cast<CZiroSmetka>().Single(s => s.ZiroSmetkaID == devizna.ZiroSmetkaID);
            Assert.Equal("MK07300000000022222", deviznaProcitana.IBAN);
            Assert.Equal("BANKMK22", deviznaProcitana.SWIFT);
            Assert.DoesNotContain(vrati.FindZiroSmetki(false).Cast<CZiroSmetka>(), s => s.TipSmetka);

            // Delete by ID removes just that account, and the other one must still be in the full
            // list.
            dbZiroSmetki.Delete(devizna.ZiroSmetkaID);
            Assert.DoesNotContain(vrati.FindAllZiroSmetki().Cast<CZiroSmetka>(), s => s.ZiroSmetkaID == devizna.ZiroSmetkaID);
            Assert.Contains(vrati.FindAllZiroSmetki().Cast<CZiroSmetka>(), s => s.ZiroSmetkaID == denarska.ZiroSmetkaID);
        }

        [Fact]
        public void FindingTheDatabasesPassesOnARefusedLogin()
        {
            CXML xml = m_Fixture.Xml;
            CGetAndSetXML getAndSetXML = new CGetAndSetXML();
            string lozinka = xml.Password;
            // Written to the settings file so that FindDatabases, called with no arguments, meets
            // a refused login. It must let the SqlException through rather than return a result.
            xml.Password = lozinka + "-pogresna";
            getAndSetXML.SetToXML(xml);
            try
            {
                Assert.Throws<SqlException>(() => new CFindAllDatabases().FindDatabases());
            }
            finally
            {
                // The right password is written back in finally; without it, later tests would
                // fail to log in.
                xml.Password = lozinka;
                getAndSetXML.SetToXML(xml);
            }
        }

        [Fact]
        public void ChangeYearListsOnlyTheCompanysYearsAndWritesTheChosenOne()
        {
            CXML xml = m_Fixture.Xml;
            // Connects to master, where CREATE DATABASE can run, using the fixture's server and
            // login.
            using (SqlConnection master = new SqlConnection(string.Format("data source={0};initial catalog=master;User ID={1};Password={2}", xml.Server, xml.UserID, xml.Password)))
            {
                master.Open();
                // There are three candidates: the company name with 2025, another company's year,
                // and the company name with a suffix that is not a year. Only the first may be
                // offered.
                foreach (string baza in new string[] { xml.Database + "2025", "Drugafirma2024", xml.Database + "Arhiva" })
                {
                    // An SqlException, such as the one for a database already created by an
                    // earlier run, is swallowed so the test can run again on the same server.
                    try { new SqlCommand("CREATE DATABASE " + baza, master).ExecuteNonQuery(); }
                    catch (SqlException) { }
                }
            }
            CGetAndSetXML getAndSetXML = new CGetAndSetXML();
            try
            {
                using (frmChangeYear form = new frmChangeYear())
                {
                    ListBox lstGodini = (ListBox)form.Controls["lstGodini"];
                    // The list holds only this company's years, 2025 ahead of the current work
                    // year, and it opens with the work year selected.
                    Assert.Equal(new string[] { "2025", xml.WorkYear }, lstGodini.Items.Cast<string>().ToArray());
                    Assert.Equal(xml.WorkYear, lstGodini.SelectedItem);

                    bool? change = null;
                    // Captures the Change flag the form raises when the switch is made.
                    form.onChangeDatabase += delegate(object sender, ChangeDatabaseEventArgs arg) { change = arg.Change; };
                    form.Show();
                    lstGodini.SelectedItem = "2025";
                    ((Button)form.Controls["btnPromeni"]).PerformClick();
                    Assert.True(change);
                }
                // The chosen year is written to the settings file. The finally block restores the
                // fixture's settings, and the work year with them.
                Assert.Equal("2025", getAndSetXML.GetFromXML().WorkYear);
            }
            finally
            {
                getAndSetXML.SetToXML(xml);
            }
        }
    }
}
