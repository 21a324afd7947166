using System.Data.SqlClient;
using System.Linq;
using Accounting;
using Accounting.Izvoz;
using evveVio.Base;
using evveVio.SQLConnection;
using ZalmeDor.Services;
using Xunit;

namespace melnoTro.Tests
{
    /// <summary>
    /// The settings service and the SQL that the DB classes send, through SqlClient and the
    /// database stand-in.
    /// </summary>
    [Collection("Database")]
    public class DatabaseTests
    {
        /// <summary>
        /// Runs with no transaction, so call it only when none is open on the shared connection:
        /// SqlClient refuses a command without its transaction while one is pending. count(*) comes
        /// back as int, hence the cast.
        /// </summary>
        private static int Broj(string sql, string oznaka)
        {
            SqlCommand cmd = new SqlCommand(sql, CSQLConnection.Connection);
            cmd.Parameters.AddWithValue("@Oznaka", oznaka);
            return (int)cmd.ExecuteScalar();
        }

        [Fact]
        public void SettingsKeepTheirTypeAndNewOnesAreAdded()
        {
            IConfigFunction config = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            // Assert.Equal against a boxed value passes only if ObjectVrednost is an int, not the
            // string "2". This is the type being checked.
            Assert.Equal(2, config.GetConfig("CENA_DECIMALNI_MESTA").ObjectVrednost);
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "CENA_DECIMALNI_MESTA", Vrednost = "4" }));
            Assert.Equal(4, config.GetConfig("CENA_DECIMALNI_MESTA").ObjectVrednost);
            // The default stays 2 after the stored value became 4, so defaults are kept apart from
            // saved values.
            Assert.Equal(2, config.GetDefaultConfig("CENA_DECIMALNI_MESTA").ObjectVrednost);
            // Put back to 2, since later tests in the "Database" collection read this setting.
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "CENA_DECIMALNI_MESTA", Vrednost = "2" }));

            // An unknown key gives null, not an empty object.
            Assert.Null(config.GetConfig("NOV_KLUCH"));
            // A new key is added with the type given here, and it reads back as Double.
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "NOV_KLUCH", Vrednost = "1.5", Type = ConfigObjectEnumeration.Double }));
            Assert.Equal(ConfigObjectEnumeration.Double, config.GetConfig("NOV_KLUCH").Type);
        }

        [Fact]
        public void RolledBackTransactionLeavesNothingAndAFailingStatementThrows()
        {
            SqlConnection conn = CSQLConnection.Connection;
            using (SqlTransaction transaction = conn.BeginTransaction())
            {
                SqlCommand insert = new SqlCommand("INSERT INTO tblFakturaJazik (FakturaJazikOznaka, FakturaJazik) VALUES (@Oznaka, @Ime)", conn, transaction);
                insert.Parameters.AddWithValue("@Oznaka", "RB");
                insert.Parameters.AddWithValue("@Ime", "Rollback");
                Assert.Equal(1, insert.ExecuteNonQuery());
                transaction.Rollback();
            }
            // The using block has ended and the transaction is rolled back, so Broj can run on the
            // same connection.
            Assert.Equal(0, Broj("SELECT count(*) FROM tblFakturaJazik WHERE FakturaJazikOznaka = @Oznaka", "RB"));
            // A statement on a table that does not exist has to surface as SqlException.
            Assert.Throws<SqlException>(() => new SqlCommand("UPDATE tblNemaTakva SET x = 1", conn).ExecuteNonQuery());
        }

        [Fact]
        public void ExportLabelSetsAreInsertedOnlyWhenTheirCodeIsMissing()
        {
            CFakturaJazik jazik = new CFakturaJazik();
            jazik.JazikOznaka = "IT";
            jazik.FakturaJazik = "Italiano";
            Assert.True(jazik.Save());
            CCollFakturaJazik jazici = new CCollFakturaJazik();
            jazici.Initialize();
            Assert.Contains(jazici.Cast<CFakturaJazik>(), j => j.JazikOznaka == "IT");

            // The collection read above still holds "IT", but the table no longer does.
            SqlCommand delete = new SqlCommand("DELETE FROM tblFakturaJazik WHERE FakturaJazikOznaka = @Oznaka", CSQLConnection.Connection);
            delete.Parameters.AddWithValue("@Oznaka", "IT");
            delete.ExecuteNonQuery();
            CDBFakturaJazik dbFakturaJazik = new CDBFakturaJazik();
            // Two inserts of the same set still leave one "IT" row, because a code that already
            // exists is skipped.
            dbFakturaJazik.InsertFakturaJazik(jazici);
            dbFakturaJazik.InsertFakturaJazik(jazici);
            Assert.Equal(1, Broj("SELECT count(*) FROM tblFakturaJazik WHERE FakturaJazikOznaka = @Oznaka", "IT"));

            // An insert that fails is rolled back and leaves the connection free.
            DatabaseFixture.Sql("ALTER TABLE tblFakturaJazik RENAME TO tblJazikNedostapen");
            try
            {
                Assert.Equal(1, DatabaseFixture.ZatvoriPoraki(() => dbFakturaJazik.InsertFakturaJazik(jazici)));
            }
            finally
            {
                // The rename back sits in finally, so a failed assert does not leave the table
                // missing for the rest of the collection.
                DatabaseFixture.Sql("ALTER TABLE tblJazikNedostapen RENAME TO tblFakturaJazik");
            }
        }
    }
}
