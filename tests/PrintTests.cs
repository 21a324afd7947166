/*
 * Tests for invoice printing and the supporting pieces it relies on: amounts in words and invoice
 * label sets. Each print test first saves Macedonian labels and print settings, then saves an
 * invoice and reads it back through the same readers the invoice window uses. It then opens the
 * preview or print path and inspects the dataset the report form was filled with. Settings and
 * records go to the shared database, so the tests are in the "Database" collection and restore any
 * setting they change.
 */
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Accounting;
using Accounting.Izvoz;
using evveVio.Base;
using evveVio.Common;
using evveVio.ObjectDomasnaJazik;
using Microsoft.Reporting.WinForms;
using ZalmeDor.Services;
using Xunit;

namespace melnoTro.Tests
{
    [Collection("Database")]
    public class PrintTests
    {
        private static void Config(string imeID, string vrednost)
        {
            // Writes one setting through the registered IConfigFunction service; the print code
            // reads its options through the same service.
            CConfigObject config = new CConfigObject();
            config.ImeID = imeID;
            config.Vrednost = vrednost;
            ((IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction))).SaveConfig(config);
        }

        /// <summary>
        /// Builds a line with the unit fixed to "ком". The tax code and percentage are set
        /// independently, so the test controls which VAT rows appear.
        /// </summary>
        private static CStavka Stavka(string sifra, string ime, float kolicina, float cena, string tarifa, float procent)
        {
            CStavka stavka = new CStavka();
            stavka.Proizvod.ProizvodSifra = sifra;
            stavka.Proizvod.ProizvodIme = ime;
            stavka.Proizvod.Edmerka.Edmerka = "ком";
            stavka.Kolicina = kolicina;
            stavka.ProdaznaCena = cena;
            stavka.Tarifa = tarifa;
            stavka.TarifaProcent = procent;
            return stavka;
        }

        /// <summary>
        /// The Macedonian label set for domestic invoices, and the print settings with the layout.
        /// </summary>
        private static void Podesi(string printTip)
        {
            // The decimal and group symbols saved here are what make the report show 1180 as
            // "1.180,00".
            CDFakturaJazik jazik = new CDFakturaJazik();
            jazik.JazikOznaka = "MK";
            jazik.FakturaJazik = "Македонски";
            jazik.Total = "Вкупно";
            jazik.SoBukvi = "Со букви:";
            jazik.PresmetanDDVTotal = "ДДВ";
            jazik.DecimalSimbol = ",";
            jazik.GroupSimbol = ".";
            Assert.True(jazik.Save());
            // The language code must match the label set saved above, and "ДЕН" becomes the
            // currency suffix in "Вкупно ДЕН".
            Config("DOMASNA_FAKTURA_JAZIK", "MK");
            Config("DOMASNA_VALUTA", "ДЕН");
            Config("PRINTTIPFAKTURA", printTip);
            Config("PECATI_SO_BUKVI", "D");
            Config("IZBOR_PRINTER", "N");
        }

        /// <summary>
        /// Saves a domestic invoice and reads it back, as the invoice window hands it to printing.
        /// </summary>
        private static CIzleznaFaktura Zacuvaj(int docID, float rabat, params CStavka[] stavki)
        {
            // Document IDs are fixed per test, so each test works on its own invoice.
            CIzleznaFaktura faktura = new CIzleznaFaktura();
            faktura.DocumentID = docID;
            faktura.Broj = docID.ToString();
            faktura.Valuta = "ДЕН";
            faktura.RabatProcent = rabat;
            faktura.Stavki.AddRange(stavki);
            // Totals are calculated before saving, so the stored record already carries them.
            faktura.PresmetajJaFakturata("ДЕН");
            Assert.True(faktura.Save());
            CVratiIzleznaFaktura vrati = new CVratiIzleznaFaktura();
            CIzleznaFaktura zacuvana = vrati.VratiIzleznaFaktura(docID);
            // The header and its lines are read with separate calls and joined here, as the print
            // code expects a complete invoice.
            zacuvana.Stavki = vrati.VratiStavkiVoFaktura(docID);
            return zacuvana;
        }

        [Fact]
        public void PreviewOfSavedDomesticInvoiceHoldsItsLinesTotalsAndAmountInWords()
        {
            // Print type "01" is expected to open the portrait form that is looked up below.
            Podesi("01");
            CIzleznaFaktura zacuvana = Zacuvaj(9501, 0, Stavka("P1", "Стол", 2, 590, "А", 18), Stavka("P2", "Книга", 1, 105, "Б", 5));

            // Without an installed printer the preview may throw, but the form has already been
            // filled by then.
            try
            {
                new CPrintORPreviewFaktura(zacuvana).PrintORPreviewTipFaktura(false);
            }
            catch (InvalidPrinterException)
            {
                // Bez instaliran pecatac pregledot ne stignuva do pecatenje; podatocite se vekje vo formata.
            }
            // Exactly one portrait form must be open. It is closed right away, but the dataset
            // stays reachable through the data source's table.
            frmPrintingPortrait forma = Application.OpenForms.OfType<frmPrintingPortrait>().Single();
            ReportDataSource izvor = forma.Controls.OfType<ReportViewer>().Single().LocalReport.DataSources.Single();
            forma.Close();
            dsStavki ds = (dsStavki)((DataTable)izvor.Value).DataSet;

            Assert.Equal(new[] { "Стол", "Книга" }, ds.dtblStavkiPoTipFaktura.Rows.Cast<DataRow>().Select(r => (string)r["Naziv"]));
            // 2 × 590 = 1180, shown with "." grouping and "," decimals.
            Assert.Equal("1.180,00", ds.dtblStavkiPoTipFaktura.Rows[0]["Iznos"]);
            DataRow general = ds.dtblFaktura.Rows.Cast<DataRow>().Single();
            // 1180 + 105 × 1 = 1285 with no rebate.
            Assert.Equal("1.285,00", general["Vkupno"]);
            Assert.Equal("илјада двесте осумдесет и пет денари", general["SoBukviIznos"]);
            Assert.Equal("Со букви:", general["SoBukviOpis"]);
            // VAT rows are expected in ascending rate order, 5% before 18%, even though the 18%
            // line comes first.
            Assert.Equal(new[] { "ДДВ 5%:", "ДДВ 18%:" }, ds.dtblPresmetanDDV.Rows.Cast<DataRow>().Select(r => (string)r["DDVOpis"]));
            // The licence field reads as a trial invoice in the test environment.
            Assert.Equal("пробна фактура", ds.dtblImage.Rows[0]["Licenca"]);
            Assert.Equal("Вкупно ДЕН", ds.dtblDomFaktJazik.Rows[0]["JazikTotal"]);
            // The combined table holds one row for every row of all the other tables together.
            Assert.Equal(ds.Tables.Cast<DataTable>().Where(t => t != ds.Stavki).Sum(t => t.Rows.Count), ds.Stavki.Rows.Count);
            Assert.Contains(ds.Stavki.Rows.Cast<DataRow>(), r => r["Vkupno"] as string == "1.285,00");
        }

        [Fact]
        public void LandscapeRowAmountsCarryTheInvoiceRebateAsTheirVatDoes()
        {
            // Print type "02" is expected to open the landscape form.
            Podesi("02");
            CIzleznaFaktura zacuvana = Zacuvaj(9502, 10, Stavka("P1", "Стол", 2, 590, "А", 18));

            // The printer the settings name is not installed: the form warns and closes, and its
            // rows are read while the warning is open.
            string pecatac = ((IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction))).GetConfig("DEFAULT_PRINTER").Vrednost;
            // The original printer setting is read first so the finally block can put it back for
            // later tests.
            Config("DEFAULT_PRINTER", "NEMA-PECATAC");
            dsStavki ds = null;
            try
            {
                // The second callback may run more than once. The ?? keeps the first dataset read
                // from the private "dsStav" field, and exactly one message is expected to be
                // closed.
                Assert.Equal(1, DatabaseFixture.ZatvoriPoraki(() => new CPrintORPreviewFaktura(zacuvana).PrintORPreviewTipFaktura(true),
                    () => ds = ds ?? (dsStavki)typeof(frmPrintingLandscape).GetField("dsStav", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Application.OpenForms.OfType<frmPrintingLandscape>().Single())));
            }
            finally
            {
                // Restored even when the assertion fails, because the setting lives in the shared
                // database.
                Config("DEFAULT_PRINTER", pecatac);
            }
            DataRow red = ds.dtblStavkiPoTipFaktura.Rows.Cast<DataRow>().Single();
            // 2 × 590 = 1180, less the 10% rebate, gives 1062. The 81,00 VAT equals the 18% tax
            // contained in one 590 (590 − 500 = 90), less 10%.
            Assert.Equal("1.062,00", red["Iznos"]);
            Assert.Equal("81,00", red["DDV"]);
        }

        /// <summary>
        /// The cases cover singular and plural currency, teens, "и" before the last part,
        /// thousands, and cents given as "дени", including a zero whole part.
        /// </summary>
        [Theory]
        [InlineData(1, "еден денар")]
        [InlineData(7, "седум денари")]
        [InlineData(13, "тринаесет денари")]
        [InlineData(105, "сто и пет денари")]
        [InlineData(2000, "две илјади денари")]
        [InlineData(21500, "дваесет и една илјада и петстотини денари")]
        [InlineData(1234.56, "илјада двесте триесет и четири денари и педесет и шест дени")]
        [InlineData(0.5, "нула денари и педесет дени")]
        public void AmountInWords(double iznos, string soBukvi)
        {
            Assert.Equal(soBukvi, new CSoBukvi().VratiSoBukvi(iznos));
        }

        [Fact]
        public void AmountInWordsRoundsTheFloatTotalToCents()
        {
            // CPrintORPreviewFaktura dava float zaokruzhen na dve decimali, pretvoren vo double.
            Assert.Equal("илјада двесте триесет и четири денари и педесет и шест дени", new CSoBukvi().VratiSoBukvi((double)1234.56f));
            // 99.999 rounds to 100.00, so no cents part is written.
            Assert.Equal("сто денари", new CSoBukvi().VratiSoBukvi(99.999));
            // 10.005 is expected to round up to one cent.
            Assert.Equal("десет денари и еден дени", new CSoBukvi().VratiSoBukvi(10.005));
        }

        [Fact]
        public void LabelSetsRoundTripAndAreFoundByCode()
        {
            CDFakturaJazik jazik = new CDFakturaJazik();
            jazik.JazikOznaka = "EN";
            jazik.FakturaJazik = "English";
            jazik.FakturaBroj = "Invoice No.";
            jazik.SoBukvi = "In words:";
            Assert.True(jazik.Save());
            // Saving the same code a second time must update the record: the lookup returns the
            // new number, and only one EN set exists.
            jazik.FakturaBroj = "Invoice number";
            Assert.True(jazik.Save());

            // A lower-case code finds the upper-case record.
            CDFakturaJazik najden = new CVratiFakturaJazik().FindDomasnaFakturaJazik("en");
            Assert.Equal("EN", najden.JazikOznaka);
            Assert.Equal("Invoice number", najden.FakturaBroj);
            Assert.Equal("In words:", najden.SoBukvi);
            CCollDFakturaJazik jazici = new CCollDFakturaJazik();
            jazici.Initialize();
            Assert.Single(jazici.Cast<CDFakturaJazik>(), j => j.JazikOznaka == "EN");
            // An unknown code yields an object with an empty code rather than null.
            Assert.Equal("", new CVratiFakturaJazik().FindDomasnaFakturaJazik("XX").JazikOznaka);

            // Export label sets are stored and looked up separately from domestic ones, with the
            // same lookup rules.
            CFakturaJazik izvozen = new CFakturaJazik();
            izvozen.JazikOznaka = "DE";
            izvozen.FakturaJazik = "Deutsch";
            izvozen.IBAN = "IBAN";
            Assert.True(izvozen.Save());
            Assert.Equal("IBAN", new CVratiFakturaJazik().FindIzvoznaFakturaJazik("de").IBAN);
            Assert.Equal("", new CVratiFakturaJazik().FindIzvoznaFakturaJazik("XX").JazikOznaka);
        }
    }
}
