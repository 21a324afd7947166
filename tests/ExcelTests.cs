using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;
using evveVio.IzlezniFakturi;
using evveVio.SQLConnection;
using Excel;
using ZalmeDor.Services;
using Xunit;

namespace melnoTro.Tests
{
    /// <summary>
    /// The year's invoice workbook, reached behind the licence check: the licence refuses, so the
    /// tests copy the template themselves, as the licensed code would, and switch the writer's own
    /// IsLicenced on.
    /// </summary>
    [Collection("Database")]
    public class ExcelTests
    {
        private DatabaseFixture m_Fixture;

        public ExcelTests(DatabaseFixture fixture)
        {
            m_Fixture = fixture;
        }

        /// <summary>
        /// Sets EXCELPATH to a new folder and gives the year's workbook path in it.
        /// </summary>
        private string Podesi(string name)
        {
            string folder = DatabaseFixture.NewFolder(name);
            IConfigFunction config = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "EXCELPATH", Vrednost = folder }));
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "EXCEL_DANE", Vrednost = "D" }));
            return folder + "FAK" + m_Fixture.Xml.WorkYear + ".xls";
        }

        private static void Komintent(string firma)
        {
            new SqlCommand("INSERT INTO tblKomintent (Firma, Ime, Mesto) SELECT N'" + firma + "', N'Фирма " + firma + "', N'Битола' WHERE NOT EXISTS (SELECT * FROM tblKomintent WHERE Firma = N'" + firma + "')", CSQLConnection.Connection).ExecuteNonQuery();
        }

        private static void Faktura(int docID, string firma, float kolicina)
        {
            Komintent(firma);
            CIzleznaFaktura faktura = new CIzleznaFaktura();
            faktura.DocumentID = docID;
            faktura.Broj = "F-" + docID;
            faktura.IspratnicaBroj = "I-" + docID;
            faktura.FirmaSifra = firma;
            faktura.Posrednik = "POSR";
            faktura.Datum = new DateTime(2026, 3, 2);
            CStavka stavka = new CStavka();
            stavka.Proizvod.ProizvodSifra = "P1";
            stavka.Proizvod.ProizvodIme = "Молив";
            stavka.Kolicina = kolicina;
            stavka.ProdaznaCena = 50;
            faktura.Stavki.Add(stavka);
            faktura.PresmetajJaFakturata("");
            Assert.True(faktura.Save());
        }

        /// <summary>
        /// Saves two invoices (the first with a payment of 30) and writes them, read back from the
        /// database, into a copy of the template as frmCreateExcel does.
        /// </summary>
        private CIzleznaFakturaExcel Izvezi(string kniga, int prva)
        {
            Komintent("POSR");
            Faktura(prva, "K" + prva, 2);
            Faktura(prva + 1, "K" + (prva + 1), 3);
            CUplataFakturi uplata = new CUplataFakturi();
            uplata.DokumentID = prva;
            uplata.Iznos = 30;
            Assert.True(new CDBUplataFakturi().SaveUplataFakturi(uplata));

            File.Copy(Application.StartupPath + "\\FAK.xls", kniga);
            CIzleznaFakturaExcel excel = new CIzleznaFakturaExcel();
            excel.IsLicenced = true;
            excel.Start();
            excel.CahngeActivSheet("General");
            CCollIzlezniFakturi coll = new CCollIzlezniFakturi();
            foreach (CIzleznaFaktura faktura in coll.InitializeFakturi())
            {
                if (faktura.DocumentID != prva && faktura.DocumentID != prva + 1)
                    continue;
                faktura.Stavki = coll.FindStavki(faktura.DocumentID);
                excel.AddFakturaToExcel(faktura);
                excel.ExportToExcel(excel.FindNextFreeRow());
            }
            return excel;
        }

        /// <summary>
        /// The values of the given cells of sheet "General", read back from the saved file.
        /// </summary>
        private static object[] Vrednosti(string kniga, params string[] kelii)
        {
            Workbook workbook = new ApplicationClass().Workbooks.Open(kniga, 0, true, 5, "", "", false, XlPlatform.xlWindows, "", false, false, 0, false, false, false);
            Worksheet sheet = (Worksheet)workbook.Sheets["General"];
            return Array.ConvertAll(kelii, cell => sheet.get_Range(cell, cell).Value2);
        }

        [Fact]
        public void TwoInvoicesLandInRowsSixAndSevenOfTheSavedWorkbook()
        {
            string kniga = Podesi("excelIzvoz");
            CIzleznaFakturaExcel excel = Izvezi(kniga, 701);
            excel.Save();
            excel.Stop();

            Assert.Equal(new object[] { "Документ", "701", new DateTime(2026, 3, 2).ToShortDateString(), "F-701", "Фирма K701", "Битола", 100.0, 30.0, "Фирма POSR" },
                Vrednosti(kniga, "A5", "A6", "B6", "C6", "D6", "E6", "F6", "G6", "H6"));
            Assert.Equal(new object[] { "702", "F-702", "Фирма K702", 150.0, 0.0, null },
                Vrednosti(kniga, "A7", "C7", "D7", "F7", "G7", "A8"));
        }

        [Fact]
        public void DeletingAnInvoiceRemovesJustItsRow()
        {
            string kniga = Podesi("excelBrisi");
            CIzleznaFakturaExcel excel = Izvezi(kniga, 711);
            excel.DeleteExcelRow(711);
            excel.Save();
            excel.Stop();

            Assert.Equal(new object[] { "Документ", "712", "F-712", null, null },
                Vrednosti(kniga, "A5", "A6", "C6", "A7", "C7"));
        }

        [Fact]
        public void ARowWithOnlyADateIsPassedOver()
        {
            CIzleznaFakturaExcel excel = Izvezi(Podesi("excelBeleska"), 721);
            Worksheet sheet = excel.CahngeActivSheet("General");
            sheet.get_Range("B8", "B8").Value2 = "02.03.2026";
            excel.AddFakturaToExcel(new CIzleznaFaktura { DocumentID = 723 });
            Assert.Equal(9, excel.FindNextFreeRow());
            excel.Stop();
        }

        [Fact]
        public void OpenExcelStartsTheYearsWorkbookFromExcelPath()
        {
            // The workbook stands in for the program Windows would open it with: a script that
            // writes the path it was started by.
            string kniga = Podesi("excelOtvori");
            File.WriteAllText(kniga, "#!/bin/sh\necho \"$0\" > \"$0.start\"\n");
            Process.Start("chmod", "+x " + kniga).WaitForExit();
            // As seeded: a folder relative to the one the program starts in, ending in "\".
            IConfigFunction config = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "EXCELPATH", Vrednost = "excelOtvori\\" }));
            string tekovna = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Path.GetDirectoryName(kniga)));
            try
            {
                new COpenExcel().OpenExcel();
                for (int i = 0; i < 50 && !File.Exists(kniga + ".start"); i++)
                    Thread.Sleep(100);
                Assert.Equal(kniga, File.ReadAllText(kniga + ".start").Trim());

                // A workbook that cannot be started reaches the caller's error box.
                Process.Start("chmod", "-x " + kniga).WaitForExit();
                Assert.Throws<Win32Exception>(() => new COpenExcel().OpenExcel());
            }
            finally
            {
                Directory.SetCurrentDirectory(tekovna);
            }
        }
    }
}
