/*
 * Exercises outgoing invoices from end to end: totals, saving and reading back lines, rollback
 * when a save fails partway, the archive counter, warehouse stock, deletion and the invoice
 * window. Most tests build the same two-line invoice from Faktura, so its totals recur in several
 * checks: 311.53 to pay, of which 35.53 is VAT. Snimi numbers a new invoice one past the archive
 * counter, saves it and then advances the counter, so consecutive calls give consecutive numbers.
 * Failures are forced by renaming a table for a single save and renaming it back in a finally
 * block, so later tests find the schema unchanged.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Accounting;
using evveVio.Database;
using evveVio.IzlezniFakturi;
using Xunit;

namespace melnoTro.Tests
{
    [Collection("Database")]
    public class InvoiceTests
    {
        private static T Kontrola<T>(Form form, string name) where T : Control
        {
            // Searches child controls at every depth. Indexing throws when no control has that
            // name, and the cast throws when the control is of another type.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static CStavka Stavka(string sifra, string ime, float kolicina, float cena, string tarifa, float procent, float rabat)
        {
            CStavka stavka = new CStavka();
            stavka.Proizvod.ProizvodSifra = sifra;
            stavka.Proizvod.ProizvodIme = ime;
            stavka.Proizvod.Edmerka.Edmerka = "ком";
            stavka.Kolicina = kolicina;
            stavka.ProdaznaCena = cena;
            stavka.Tarifa = tarifa;
            stavka.TarifaProcent = procent;
            stavka.RabatProcent = rabat;
            return stavka;
        }

        /// <summary>
        /// 2 x 118 at 18% less 10% and 1 x 105 at 5%, invoice discount 5%, transport 10.
        /// </summary>
        private static CIzleznaFaktura Faktura()
        {
            CIzleznaFaktura faktura = new CIzleznaFaktura();
            faktura.FirmaSifra = "K1";
            faktura.Valuta = "MKD";
            faktura.RabatProcent = 5;
            faktura.Transport = 10;
            faktura.Stavki.Add(Stavka("1", "Услуга", 2, 118, "А", 18, 10));
            faktura.Stavki.Add(Stavka("2", "Книга", 1, 105, "Б", 5, 0));
            return faktura;
        }

        /// <summary>
        /// Saves a new invoice numbered through the archive counter, as the invoice window does.
        /// </summary>
        private static CIzleznaFaktura Snimi(CIzleznaFaktura faktura)
        {
            // The counter is read before the save and advanced only after it succeeds, so the next
            // Snimi gets the next number.
            faktura.DocumentID = new CVratiArhivskiBroj().VratiArhivskiBroj() + 1;
            faktura.Broj = faktura.DocumentID.ToString();
            faktura.PresmetajJaFakturata("MKD");
            Assert.True(faktura.Save());
            Assert.True(faktura.IncrementArhiva());
            return faktura;
        }

        [Fact]
        public void TotalsApplyLineAndInvoiceDiscountsAndVatOnlyInTheHomeCurrency()
        {
            CIzleznaFaktura faktura = Faktura();
            // Calculated twice on purpose. Unchanged totals afterwards show that a repeat
            // calculation starts over instead of adding to the previous result.
            faktura.PresmetajJaFakturata("MKD");
            faktura.PresmetajJaFakturata("MKD");
            // Prices include VAT: 118 at 18% is 100 net, and 105 at 5% is 100 net. Line one is 2 x
            // 100 less 10%, which is 180, and line two is 100, so the lines total 280. Less 5%
            // that is 266 net. VAT is 180 x 0.95 x 0.18 = 30.78 plus 100 x 0.95 x 0.05 = 4.75,
            // giving 35.53. With transport of 10 the amount is 311.53. Vkupno is 2 x 118 + 105 +
            // 10 = 351, and the discount total is 351 - 311.53 = 39.47.
            Assert.Equal(351, faktura.Vkupno, 2);
            Assert.Equal(39.47, faktura.VkupenRabatNaFaktura, 2);
            Assert.Equal(266, faktura.Neto, 2);
            Assert.Equal(35.53, faktura.DDV, 2);
            Assert.Equal(311.53, faktura.Iznos, 2);

            // Once the invoice currency differs from the home currency passed in, no VAT is split
            // off and the discounted gross becomes the net: 212.4 x 0.95 + 105 x 0.95 = 301.53.
            faktura.Valuta = "EUR";
            faktura.PresmetajJaFakturata("MKD");
            Assert.Equal(0, faktura.DDV, 2);
            Assert.Equal(301.53, faktura.Neto, 2);
        }

        [Fact]
        public void FreeEntryLinesComeBackAsSavedAndASecondSaveReplacesThem()
        {
            CIzleznaFaktura faktura = Snimi(Faktura());
            ((CStavka)faktura.Stavki[1]).Kolicina = 4;
            faktura.Stavki.Add(Stavka("", "празен ред", 1, 1, "В", 0, 0));
            Assert.True(faktura.Save());

            ArrayList stavki = new CCollIzlezniFakturi().FindStavkiSV(faktura.DocumentID);
            Assert.Equal(2, stavki.Count);
            // Every field of a line must read back as it was saved, including the product name and
            // its unit.
            CStavka prva = (CStavka)stavki[0];
            Assert.Equal("Услуга", prva.Proizvod.ProizvodIme);
            Assert.Equal("ком", prva.Proizvod.Edmerka.Edmerka);
            Assert.Equal("А", prva.Tarifa);
            Assert.Equal(18, prva.TarifaProcent);
            Assert.Equal(10, prva.RabatProcent);
            Assert.Equal(118, prva.ProdaznaCena);
            Assert.Equal(4, ((CStavka)stavki[1]).Kolicina);

            CCollIzlezniFakturi fakturi = new CCollIzlezniFakturi();
            ArrayList site = fakturi.InitializeFakturi();
            // The collection enumerates the same objects that InitializeFakturi returned, starting
            // with the first.
            Assert.True(fakturi.MoveNext());
            Assert.Same(site[0], fakturi.Current);

            CIzleznaFaktura procitana = new CVratiIzleznaFaktura().VratiIzleznaFaktura(faktura.DocumentID);
            // The totals stored with the header must read back within two decimals of the
            // calculated ones.
            Assert.Equal(faktura.DDV, procitana.DDV, 2);
            Assert.Equal(faktura.Neto, procitana.Neto, 2);
        }

        [Fact]
        public void AFailedSaveIsRolledBackAndTheNextSaveGoesThrough()
        {
            CIzleznaFaktura faktura = Faktura();
            faktura.DocumentID = new CVratiArhivskiBroj().VratiArhivskiBroj() + 1;
            faktura.Broj = faktura.DocumentID.ToString();
            faktura.PresmetajJaFakturata("MKD");
            // The lines' table is out of reach for one save, which fails after the header.
            DatabaseFixture.Sql("ALTER TABLE tblIzleznaFakturaStavka RENAME TO tblStavkaNedostapna");
            bool snimeno = true;
            try
            {
                // The helper must return 1 around the failing save, and the save must return false
                // rather than throw.
                Assert.Equal(1, DatabaseFixture.ZatvoriPoraki(() => snimeno = faktura.Save()));
            }
            finally
            {
                DatabaseFixture.Sql("ALTER TABLE tblStavkaNedostapna RENAME TO tblIzleznaFakturaStavka");
            }
            Assert.False(snimeno);
            // The failed save leaves no header behind, so the rollback also covered the row
            // written before the failure. Saving again under the same number then succeeds with
            // both lines.
            Assert.Null(new CVratiIzleznaFaktura().VratiIzleznaFaktura(faktura.DocumentID));
            Assert.True(faktura.Save());
            Assert.True(faktura.IncrementArhiva());
            Assert.Equal(2, new CCollIzlezniFakturi().FindStavkiSV(faktura.DocumentID).Count);
        }

        [Fact]
        public void AnEmptyArchiveIsCountedWithoutAnError()
        {
            // The current archive value is kept so that finally can put it back as the only row.
            object broj = DatabaseFixture.Sql("SELECT ArhivskiBroj FROM tblArhiva");
            DatabaseFixture.Sql("DELETE FROM tblArhiva");
            try
            {
                bool uspeh = false;
                // With no row in tblArhiva, IncrementArhiva still succeeds, and the helper returns
                // 0 around it.
                Assert.Equal(0, DatabaseFixture.ZatvoriPoraki(() => uspeh = Faktura().IncrementArhiva()));
                Assert.True(uspeh);
            }
            finally
            {
                DatabaseFixture.Sql("INSERT INTO tblArhiva (ArhivskiBroj) VALUES (N'" + broj + "')");
            }
        }

        [Fact]
        public void ResavingInAnotherWarehouseGivesTheStockBackWhereItWasTaken()
        {
            // Warehouse 02 is added only if it is missing, so running the test again still leaves
            // one row.
            DatabaseFixture.Sql("INSERT INTO tblMagacin (MagacinSifra, MagacinIme) SELECT N'02', N'Втор' WHERE NOT EXISTS (SELECT * FROM tblMagacin WHERE MagacinSifra = N'02')");
            int[] magacini = { 0, 0 };
            string[] sifri = { "01", "02" };
            for (int i = 0; i < 2; i++)
            {
                magacini[i] = Convert.ToInt32(DatabaseFixture.Sql("SELECT MagacinID FROM tblMagacin WHERE MagacinSifra = N'" + sifri[i] + "'"));
                // Both warehouses start with exactly 10 of LAGER1, replacing any earlier row.
                DatabaseFixture.Sql("DELETE FROM tblMagacinSintetika WHERE ProizvodSifra = 'LAGER1' AND MagacinID = " + magacini[i]);
                DatabaseFixture.Sql("INSERT INTO tblMagacinSintetika (MagacinID, ProizvodSifra, Kolicina) VALUES (" + magacini[i] + ", 'LAGER1', 10)");
            }
            Func<int, double> lager = magacin => Convert.ToDouble(DatabaseFixture.Sql("SELECT Kolicina FROM tblMagacinSintetika WHERE ProizvodSifra = 'LAGER1' AND MagacinID = " + magacin));

            CIzleznaFaktura faktura = new CIzleznaFaktura();
            faktura.DocumentID = new CVratiArhivskiBroj().VratiArhivskiBroj() + 1;
            faktura.Broj = faktura.DocumentID.ToString();
            faktura.Stavki.Add(Stavka("LAGER1", "Стока", 2, 50, "А", 18, 0));
            faktura.PresmetajJaFakturata("MKD");
            // The same invoice is saved first in warehouse 01, which takes 2 there, and then in
            // 02. The resave gives the 2 back to 01, which is at 10 again, and takes them from 02,
            // leaving 8. Only one analytic row remains, and it points to 02.
            for (int i = 0; i < 2; i++)
            {
                faktura.Magacin.MagacinID = magacini[i];
                faktura.Magacin.MagacinSifra = sifri[i];
                Assert.True(faktura.SaveFakturaMagacin());
            }
            Assert.True(faktura.IncrementArhiva());
            Assert.Equal(10, lager(magacini[0]));
            Assert.Equal(8, lager(magacini[1]));
            Assert.Equal(magacini[1], Convert.ToInt32(DatabaseFixture.Sql("SELECT MagacinID FROM tblMagacinAnalitika WHERE DokumentID = " + faktura.DocumentID)));
            Assert.Equal(1, Convert.ToInt32(DatabaseFixture.Sql("SELECT count(*) FROM tblMagacinAnalitika WHERE DokumentID = " + faktura.DocumentID)));

            // A save that fails after the stock was given back is undone whole.
            DatabaseFixture.Sql("ALTER TABLE tblIzleznaFaktura RENAME TO tblFakturaNedostapna");
            bool snimeno = true;
            try
            {
                // 02 still at 8 afterwards is the real check: had the give-back been kept without
                // the rest of the save, it would read 10.
                DatabaseFixture.ZatvoriPoraki(() => snimeno = faktura.SaveFakturaMagacin());
            }
            finally
            {
                DatabaseFixture.Sql("ALTER TABLE tblFakturaNedostapna RENAME TO tblIzleznaFaktura");
            }
            Assert.False(snimeno);
            Assert.Equal(8, lager(magacini[1]));
        }

        [Fact]
        public void DeletingAnInvoiceTakesItsLinesAndPaymentsAndLeavesTheOthers()
        {
            CIzleznaFaktura brisi = Snimi(Faktura());
            CIzleznaFaktura ostanuva = Snimi(Faktura());
            CDBUplataFakturi uplati = new CDBUplataFakturi();
            // Two payments go to the invoice that will be deleted and one to the invoice that
            // stays.
            foreach (CIzleznaFaktura faktura in new[] { brisi, brisi, ostanuva })
            {
                CUplataFakturi uplata = new CUplataFakturi();
                uplata.DokumentID = faktura.DocumentID;
                uplata.Iznos = 100;
                Assert.True(uplati.SaveUplataFakturi(uplata));
            }

            // Deleting removes the header, all its lines and both payments. It leaves the lines
            // and the single payment of the other invoice untouched.
            Assert.True(new CDBDeleteFakturi().DeleteFakturi(brisi.DocumentID));

            Assert.Null(new CVratiIzleznaFaktura().VratiIzleznaFaktura(brisi.DocumentID));
            Assert.Empty(new CCollIzlezniFakturi().FindStavkiSV(brisi.DocumentID));
            Assert.Empty(uplati.ReturnAllUplatiFakturi(brisi.DocumentID));
            Assert.Equal(2, new CCollIzlezniFakturi().FindStavkiSV(ostanuva.DocumentID).Count);
            Assert.Single(uplati.ReturnAllUplatiFakturi(ostanuva.DocumentID));
        }

        [Fact]
        public void InvoiceWindowSavesANewInvoiceReopensItFromTheListAndTakesAPayment()
        {
            string broj;
            using (frmIzleznaFaktura form = new frmIzleznaFaktura(true))
            {
                form.Show();
                // The fields are filled in as a user would fill them. The two rows below pick the
                // first two tariffs and repeat the lines of Faktura, so the same totals are
                // expected.
                Kontrola<ComboBox>(form, "cmbFirma").Text = "K-PROZOREC";
                Kontrola<TextBox>(form, "txtFirmaIme").Text = "Купувач ДООЕЛ";
                Kontrola<TextBox>(form, "txtMesto").Text = "Скопје";
                Kontrola<txtNumericControl>(form, "txtRabat").NumericValue = 5;
                Kontrola<txtNumericControl>(form, "txtTransport").NumericValue = 10;
                foreach (object[] red in new[] { new object[] { "Услуга", 2m, 118m, 0, 10m }, new object[] { "Книга", 1m, 105m, 1, 0m } })
                {
                    Kontrola<TextBox>(form, "txtIme").Text = (string)red[0];
                    Kontrola<txtNumericControl>(form, "txtKolicina").NumericValue = (decimal)red[1];
                    Kontrola<txtNumericControl>(form, "txtCena").NumericValue = (decimal)red[2];
                    Kontrola<ComboBox>(form, "cmbTarifa").SelectedIndex = (int)red[3];
                    Kontrola<txtNumericControl>(form, "txtStavkaRabat").NumericValue = (decimal)red[4];
                    Kontrola<Button>(form, "btnDodaj").PerformClick();
                }
                Kontrola<Button>(form, "btnSnimi").PerformClick();
                // The window shows the number it gave the saved invoice, and the second window
                // finds the invoice by that number.
                broj = Kontrola<TextBox>(form, "txtBroj").Text;
                Assert.NotEqual("", broj);
            }

            using (frmIzleznaFaktura form = new frmIzleznaFaktura(true))
            {
                form.Show();
                ListView fakturi = Kontrola<ListView>(form, "lstViewFakturi");
                // Selecting the row loads the invoice into the fields, the lines and the totals.
                foreach (ListViewItem item in fakturi.Items)
                    if (item.Text == broj)
                        item.Selected = true;
                Assert.Equal(2, Kontrola<ListView>(form, "lstViewStavki").Items.Count);
                Assert.Equal("Купувач ДООЕЛ", Kontrola<TextBox>(form, "txtFirmaIme").Text);
                Assert.Equal(311.53.ToString("N2"), Kontrola<Label>(form, "lblIznos").Text);
                Assert.Equal(35.53.ToString("N2"), Kontrola<Label>(form, "lblDDV").Text);

                Kontrola<txtNumericControl>(form, "txtUplataIznos").NumericValue = 200;
                Kontrola<Button>(form, "btnDodajUplata").PerformClick();
                Assert.Single(Kontrola<ListView>(form, "lstViewUplati").Items);
                // 111.53 is the 311.53 total less the 200 paid.
                Assert.Contains(111.53.ToString("N2"), Kontrola<Label>(form, "lblUplateno").Text);
            }
        }

        [Fact]
        public void InvoiceWindowListsTheWholeWorkYearAndNumbersAPaymentAfterADeletionAnew()
        {
            CIzleznaFaktura faktura = Faktura();
            int godina = Convert.ToInt32(new CGetAndSetXML().GetFromXML().WorkYear);
            // The invoice is dated on the last day of the work year, so the list must reach the
            // end of the year to show it. Single below fails if it is missing.
            faktura.Datum = faktura.DatumNaDDO = new DateTime(godina, 12, 31);
            Snimi(faktura);
            using (frmIzleznaFaktura form = new frmIzleznaFaktura(true))
            {
                form.Show();
                Kontrola<ListView>(form, "lstViewFakturi").Items.Cast<ListViewItem>().Single(item => item.Text == faktura.Broj).Selected = true;
                Action plati = () =>
                {
                    Kontrola<txtNumericControl>(form, "txtUplataIznos").NumericValue = 10;
                    Kontrola<Button>(form, "btnDodajUplata").PerformClick();
                };
                plati();
                plati();
                // The two payments are numbered 1 and 2. After number 1 is deleted, the next
                // payment must get 3, neither reusing 1 nor repeating 2 as a count of the
                // remaining payments would.
                Kontrola<ListView>(form, "lstViewUplati").Items.Cast<ListViewItem>().Single(item => ((CUplataFakturi)item.Tag).Broj == 1).Selected = true;
                Kontrola<Button>(form, "btnBrisiUplata").PerformClick();
                plati();
            }
            // Only numbers 2 and 3 remain, and they are sorted before the comparison.
            Assert.Equal(new[] { 2, 3 }, new CDBUplataFakturi().ReturnAllUplatiFakturi(faktura.DocumentID).Cast<CUplataFakturi>().Select(uplata => uplata.Broj).OrderBy(broj => broj));
        }
    }
}
