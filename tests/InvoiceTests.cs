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
            faktura.PresmetajJaFakturata("MKD");
            faktura.PresmetajJaFakturata("MKD");
            Assert.Equal(351, faktura.Vkupno, 2);
            Assert.Equal(39.47, faktura.VkupenRabatNaFaktura, 2);
            Assert.Equal(266, faktura.Neto, 2);
            Assert.Equal(35.53, faktura.DDV, 2);
            Assert.Equal(311.53, faktura.Iznos, 2);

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
            CStavka prva = (CStavka)stavki[0];
            Assert.Equal("Услуга", prva.Proizvod.ProizvodIme);
            Assert.Equal("ком", prva.Proizvod.Edmerka.Edmerka);
            Assert.Equal("А", prva.Tarifa);
            Assert.Equal(18, prva.TarifaProcent);
            Assert.Equal(10, prva.RabatProcent);
            Assert.Equal(118, prva.ProdaznaCena);
            Assert.Equal(4, ((CStavka)stavki[1]).Kolicina);

            CIzleznaFaktura procitana = new CVratiIzleznaFaktura().VratiIzleznaFaktura(faktura.DocumentID);
            Assert.Equal(faktura.DDV, procitana.DDV, 2);
            Assert.Equal(faktura.Neto, procitana.Neto, 2);
        }

        [Fact]
        public void DeletingAnInvoiceTakesItsLinesAndPaymentsAndLeavesTheOthers()
        {
            CIzleznaFaktura brisi = Snimi(Faktura());
            CIzleznaFaktura ostanuva = Snimi(Faktura());
            CDBUplataFakturi uplati = new CDBUplataFakturi();
            foreach (CIzleznaFaktura faktura in new[] { brisi, brisi, ostanuva })
            {
                CUplataFakturi uplata = new CUplataFakturi();
                uplata.DokumentID = faktura.DocumentID;
                uplata.Iznos = 100;
                Assert.True(uplati.SaveUplataFakturi(uplata));
            }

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
                broj = Kontrola<TextBox>(form, "txtBroj").Text;
                Assert.NotEqual("", broj);
            }

            using (frmIzleznaFaktura form = new frmIzleznaFaktura(true))
            {
                form.Show();
                ListView fakturi = Kontrola<ListView>(form, "lstViewFakturi");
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
                Assert.Contains(111.53.ToString("N2"), Kontrola<Label>(form, "lblUplateno").Text);
            }
        }

        [Fact]
        public void InvoiceWindowListsTheWholeWorkYearAndNumbersAPaymentAfterADeletionAnew()
        {
            CIzleznaFaktura faktura = Faktura();
            int godina = Convert.ToInt32(new CGetAndSetXML().GetFromXML().WorkYear);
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
                Kontrola<ListView>(form, "lstViewUplati").Items.Cast<ListViewItem>().Single(item => ((CUplataFakturi)item.Tag).Broj == 1).Selected = true;
                Kontrola<Button>(form, "btnBrisiUplata").PerformClick();
                plati();
            }
            Assert.Equal(new[] { 2, 3 }, new CDBUplataFakturi().ReturnAllUplatiFakturi(faktura.DocumentID).Cast<CUplataFakturi>().Select(uplata => uplata.Broj).OrderBy(broj => broj));
        }
    }
}
