/*
 * Drives the fiscal printer command writers in two ways. The device classes are built with a
 * device name and a folder and called directly. Each call must leave one text file whose first
 * line names the device and whose second line holds the command, and the tests read that file back
 * line by line. The menu-level command classes instead take FISCPATH and FISCPRINT from the saved
 * configuration and then meet the refused licence, so the configured folder must stay empty. Tests
 * that change the current directory or the thread culture restore them in finally blocks, so later
 * tests see the old values.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Fiskalizacija;
using ZalmeDor.Services;
using Xunit;

namespace melnoTro.Tests
{
    /// <summary>
    /// The fiscal device classes, called directly (they sit behind the licence check): each
    /// writes its command for the device into the FISCPATH folder.
    /// </summary>
    public class FiscalDeviceTests
    {
        /// <summary>
        /// Reads the lines of the only file in the folder. Assert.Single fails when the command
        /// left no file or more than one, so every caller also checks the one-file-per-command
        /// rule.
        /// </summary>
        private static string[] Komanda(string folder)
        {
            return File.ReadAllLines(Assert.Single(Directory.GetFiles(folder)));
        }

        [Fact]
        public void XReportWritesOneFilePerRun()
        {
            string folder = DatabaseFixture.NewFolder("fiscX");
            CIzvestajBEZNuliranje izvestaj = new CIzvestajBEZNuliranje("DAVID", folder);
            izvestaj.IzvestajBEZNuliranje();
            izvestaj.IzvestajBEZNuliranje();

            // Two calls on the same object must give two files, not one file that is overwritten
            // or appended to. Each file holds the device line followed by the X report line.
            string[] files = Directory.GetFiles(folder);
            Assert.Equal(2, files.Length);
            foreach (string file in files)
                Assert.Equal(new[] { "PECATAR;DAVID", "IZVESTAJ;X" }, File.ReadAllLines(file));
        }

        [Fact]
        public void CommandsBackToBackUnderTheSeededRelativePathLeaveOneFileEach()
        {
            string folder = DatabaseFixture.NewFolder("fiscRelativna");
            Directory.CreateDirectory(Path.Combine(folder, "Fiscal"));
            string tekovna = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                // The command object gets only the relative path, so it resolves against the
                // current directory set above. All ten files are expected in the Fiscal subfolder
                // of the new folder.
                CFiskalnaKomanda komanda = new CFiskalnaKomanda("DAVID", "Fiscal\\");
                // Several fall in one millisecond, so they share a name and need the "_N" suffix.
                for (int broj = 0; broj < 10; broj++)
                    komanda.Zapisi("IZVESTAJ;X");
            }
            finally
            {
                // Restored in finally so that a throwing Zapisi still leaves the working directory
                // as it was for other tests. The file count is checked only after that.
                Directory.SetCurrentDirectory(tekovna);
            }
            Assert.Equal(10, Directory.GetFiles(Path.Combine(folder, "Fiscal")).Length);
        }

        [Fact]
        public void DateTimeCommandCarriesTheDateAndTime()
        {
            string folder = DatabaseFixture.NewFolder("fiscDatum");
            // The date comes from the first argument and the time from the second, whose date part
            // is ignored. 9 May 2026 and 14:30:05 on 1 January 2000 give 09.05.2026;14:30:05.
            new CFiscalPromenaNaDatum("DAVID", folder).PromenaNaDatum(new DateTime(2026, 5, 9), new DateTime(2000, 1, 1, 14, 30, 5));
            Assert.Equal(new[] { "PECATAR;DAVID", "DATUM;09.05.2026;14:30:05" }, Komanda(folder));
        }

        [Fact]
        public void DetailedReportCarriesTheRange()
        {
            string folder = DatabaseFixture.NewFolder("fiscDetalen");
            // Both ends of the range are written day first with a two-digit day and month, so 1
            // and 30 April 2026 become 01.04.2026 and 30.04.2026.
            new CDetalenFinansiskiIzvestaj("DAVID", folder).DetalenFinansiski(new DateTime(2026, 4, 1), new DateTime(2026, 4, 30));
            Assert.Equal(new[] { "PECATAR;DAVID", "IZVESTAJ;DETALEN;01.04.2026;30.04.2026" }, Komanda(folder));
        }

        [Fact]
        public void CashWithdrawalWritesTheAmountWithAPointUnderMacedonianCulture()
        {
            string folder = DatabaseFixture.NewFolder("fiscVadenje");
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            // mk-MK uses a comma as its decimal separator, so this checks that the amount does not
            // follow the thread culture. 1234.5 must come out as 1234.50, with a point and two
            // decimals.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("mk-MK");
            try
            {
                new CSluzbenVnesNaPari("DAVID", folder).SluzbenoVadenjeNaPari(1234.5m);
            }
            finally
            {
                // Put back in finally so the changed culture cannot carry over into later tests on
                // this thread.
                Thread.CurrentThread.CurrentCulture = kultura;
            }
            Assert.Equal(new[] { "PECATAR;DAVID", "VADENJE;1234.50" }, Komanda(folder));
        }
    }

    /// <summary>
    /// The fiscal commands as the menu runs them: settings from the database, then the licence
    /// check, which refuses, so nothing reaches the configured folder.
    /// </summary>
    [Collection("Database")]
    public class FiscalCommandTests
    {
        private static string Podesi(string name)
        {
            string folder = DatabaseFixture.NewFolder(name);
            IConfigFunction config = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            // Both settings are saved so the commands get past reading their configuration. The
            // folder is new, so any file found in it afterwards came from these commands.
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "FISCPATH", Vrednost = folder }));
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "FISCPRINT", Vrednost = "DAVID" }));
            return folder;
        }

        [Fact]
        public void CommandsReadTheSettingsAndStopAtTheLicence()
        {
            string folder = Podesi("fiscLicenca");
            // Each of the four menu commands runs its whole path up to the licence check. None of
            // them may write, so the folder stays empty.
            new CPecatiBezNuliranje().PecatiIzvestaj();
            new CPromenaDatumVreme().PromeniDatumVreme(DateTime.Today, DateTime.Now);
            new CDetalen().DetalenOdDatumDoDatum(DateTime.Today.AddDays(-1), DateTime.Today);
            new CImplementSluzbenoVadenjeNaPari().PecatiIzvestaj(10m);
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void CashWithdrawalRefusesEmptyAndZeroAmount()
        {
            string folder = Podesi("fiscForma");
            frmSluzbenoVadenjeNaPari form = new frmSluzbenoVadenjeNaPari();
            form.Show();
            TextBox iznos = (TextBox)form.Controls.Find("txtNuliranje", true)[0];
            Button izvadi = (Button)form.Controls.Find("btnNuliraj", true)[0];
            // An empty box and a zero amount must both be refused, and the form stays open each
            // time.
            foreach (string tekst in new[] { "", "0.00" })
            {
                iznos.Text = tekst;
                izvadi.PerformClick();
                Assert.False(form.IsDisposed);
            }
            // A positive amount is accepted and the form closes itself, which disposes a form
            // shown with Show. The refused licence still keeps the command file from being
            // written.
            iznos.Text = "10";
            izvadi.PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}
