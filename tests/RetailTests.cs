/*
 * Tests for the retail sale screen and its two receipt outputs. The constructor resets the
 * products and company record before every test, because xUnit builds a new instance per test.
 * Private handlers and printing methods are invoked by reflection: the sale control is driven
 * through its key handlers, and the total control writes fiscal files or a line-printer receipt
 * into a fresh folder that the tests read back.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Accounting;
using evveVio.Base;
using evveVio.Maloprodazba.Prodazba;
using evveVio.SQLConnection;
using ZalmeDor.Services;
using Xunit;

namespace melnoTro.Tests
{
    /// <summary>
    /// Retail sale (pr09p01): the sale window's controls, and the fiscal and line-printer receipts
    /// that sit behind the licence check, reached directly.
    /// </summary>
    [Collection("Database")]
    public class RetailTests
    {
        public RetailTests()
        {
            // Only the test products and every company record are cleared, so other product data
            // is kept.
            Sql("DELETE FROM tblProizvod WHERE ProizvodSifra LIKE 'MP%'");
            Sql("DELETE FROM tblKorisnik");
            // MP1 takes its quantity automatically, while MP2 needs it typed in; the sale test
            // relies on this difference.
            Sql("INSERT INTO tblProizvod (ProizvodSifra, ProizvodIme, Edmerka, Tarifa, ProdaznaCena, DomasenProizvod, AvtomatskaKolicina) VALUES ('MP1', N'Леб', N'ком', N'Б', 30, 1, 1)");
            Sql("INSERT INTO tblProizvod (ProizvodSifra, ProizvodIme, Edmerka, Tarifa, ProdaznaCena, DomasenProizvod, AvtomatskaKolicina) VALUES ('MP2', N'Млеко', N'л', N'А', 12.5, 0, 0)");
            Sql("INSERT INTO tblKorisnik (Ime, Adresa, Mesto, Telefon, DanocenBroj) VALUES (N'Продавница', N'Илинденска 1', N'Скопје', '02 123 456', 'MK4030000000001')");
        }

        private static void Sql(string text)
        {
            new SqlCommand(text, CSQLConnection.Connection).ExecuteNonQuery();
        }

        /// <summary>
        /// Finds a private instance method by name only; any exception it throws arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static object Povikaj(object control, string method, params object[] args)
        {
            return control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
        }

        private static T Najdi<T>(Control control, string name) where T : Control
        {
            // Searches nested controls and takes the first match; a missing name throws an index
            // error.
            return (T)control.Controls.Find(name, true)[0];
        }

        private static ArrayList Stavki()
        {
            // 2 × 30 at 5%, marked as domestic.
            CStavka leb = new CStavka { Kolicina = 2, ProdaznaCena = 30, TarifaProcent = 5 };
            leb.Proizvod.ProizvodSifra = "MP1";
            leb.Proizvod.ProizvodIme = "Леб";
            leb.Proizvod.DomasenProizvod = true;
            // The negative quantity makes this a returned line at 18%, so the totals come to 60 −
            // 12.50 = 47.50.
            CStavka mleko = new CStavka { Kolicina = -1, ProdaznaCena = 12.5f, TarifaProcent = 18 };
            mleko.Proizvod.ProizvodSifra = "MP2";
            mleko.Proizvod.ProizvodIme = "Млеко";
            return new ArrayList { leb, mleko };
        }

        [Fact]
        public void SaleOfTwoProductsReachesTheTotalAndThePrintStopsAtTheLicence()
        {
            string folder = DatabaseFixture.NewFolder("retailLicenca");
            IConfigFunction config = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            // The fiscal folder is set so that any fiscal file would land there; it must stay
            // empty.
            Assert.True(config.SaveConfig(new CConfigObject { ImeID = "FISCPATH", Vrednost = folder }));
            using (Form form = new Form())
            {
                ctrlProdazba prodazba = new ctrlProdazba();
                form.Controls.Add(prodazba);
                form.Show();
                TextBox sifra = Najdi<TextBox>(prodazba, "txtProizvodSifra");
                ListView stavki = Najdi<ListView>(prodazba, "m_lstStavki");

                // By code, twice: the product takes its quantity by itself, so the line counts 2.
                for (int i = 0; i < 2; i++)
                {
                    sifra.Text = "MP1";
                    // Enter on a code adds the product, or raises the quantity of a line already
                    // present.
                    Povikaj(prodazba, "txtProizvodSifra_KeyPress", sifra, new KeyPressEventArgs('\r'));
                }
                // An unknown code adds nothing; it opens the list filtered by code, which is empty.
                sifra.Text = "NEMA";
                Povikaj(prodazba, "txtProizvodSifra_KeyPress", sifra, new KeyPressEventArgs('\r'));
                ListView proizvodi = Najdi<ListView>(prodazba, "lstViewAllProizvodi");
                Assert.Empty(proizvodi.Items);

                // By name from the list, then the quantity typed in.
                sifra.Text = "леко";
                Povikaj(prodazba, "txtProizvodSifra_KeyDown", sifra, new KeyEventArgs(Keys.Down));
                Assert.Equal("MP2", Assert.Single(proizvodi.Items.Cast<ListViewItem>()).Text);
                // The handler belongs to the list's parent control, so it is invoked there.
                Povikaj(proizvodi.Parent, "lstViewAllProizvodi_KeyDown", proizvodi, new KeyEventArgs(Keys.Enter));
                TextBox kolicina = Najdi<TextBox>(prodazba, "txtKolicina");
                kolicina.Text = "3";
                Povikaj(prodazba, "txtKolicina_KeyPress", kolicina, new KeyPressEventArgs('\r'));

                // Quantities show three decimals and amounts two, with "."; 3 × 12.50 = 37.50.
                Assert.Equal(new[] { "MP1|Леб|2.000|ком|30.00|60.00", "MP2|Млеко|3.000|л|12.50|37.50" },
                    stavki.Items.Cast<ListViewItem>().Select(r => string.Join("|", r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));

                // Escape goes to the total; printing is refused by the licence, so nothing changes.
                Povikaj(prodazba, "txtProizvodSifra_KeyPress", sifra, new KeyPressEventArgs((char)27));
                // 60.00 + 37.50 = 97.50.
                Assert.Equal("97.50", Najdi<Label>(prodazba, "lblIznos").Text);
                Najdi<Button>(prodazba, "btnPecati").PerformClick();
                Assert.Equal(2, stavki.Items.Count);
                Assert.Empty(Directory.GetFiles(folder));
            }
        }

        [Fact]
        public void FiscalSaleAndStornoCarryItemsTariffsPaymentAndTotal()
        {
            string folder = DatabaseFixture.NewFolder("retailFiskal");
            ctrlVkupnaSuma vkupnaSuma = new ctrlVkupnaSuma(folder, "DAVID");
            vkupnaSuma.DodeliParamFiskal(Stavki(), "G");
            // The total passed in is 60 − 12.50, covering both lines together.
            vkupnaSuma.PrikaziVkupenIznos(47.5f);
            Povikaj(vkupnaSuma, "PovikajFiskalizacija");

            // Sorting makes the file order stable; the sale file is expected before the return
            // file.
            string[] files = Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            Assert.Equal(2, files.Length);
            // Positive lines go to a sale file with the payment code and their own total; the
            // domestic flag becomes D.
            Assert.Equal(new[] { "PECATAR;DAVID", "SMETKA;1;0;1", "STAVKA;Леб;5.00;30.00;2.000;D", "PLAKJANJE;G;60.00", "VKUPNO;60.00", "ZATVORI" }, File.ReadAllLines(files[0]));
            // The returned line goes to a separate return file with a positive quantity of 1 and
            // flag N.
            Assert.Equal(new[] { "PECATAR;DAVID", "STORNO;1;0;1", "STAVKA;Млеко;18.00;12.50;1.000;N", "PLAKJANJE;G;12.50", "VKUPNO;12.50", "ZATVORI" }, File.ReadAllLines(files[1]));
        }

        [Fact]
        public void LinePrinterReceiptListsTheItemsAndTheTaxes()
        {
            // The port is a file path in a fresh folder, so the receipt can be read back as text.
            string port = DatabaseFixture.NewFolder("retailSmetka") + "LPT1";
            ctrlVkupnaSuma vkupnaSuma = new ctrlVkupnaSuma(port, "DAVID");
            vkupnaSuma.LinePrinterPort = port;
            vkupnaSuma.Blagodarnost = "Ви благодариме";
            vkupnaSuma.DodeliStavki(Stavki());
            Povikaj(vkupnaSuma, "PecatiSmetka");

            string[] smetka = File.ReadAllLines(port);
            // The header is built from the company record, with the Cyrillic text transliterated.
            Assert.Equal(new[] { "Prodavnica", "Ilindenska 1 - Skopje", "Tel: 02 123 456" }, smetka.Take(3));
            Assert.Contains("Leb                   2.000       30.00", smetka);
            Assert.Contains("Mleko                -1.000       12.50", smetka);
            // Net 46.55 = 47.50 − 2.86 + 1.91.
            Assert.Contains("      Neto cena:           46.55", smetka);
            // −12.50 × 18 / 118 = −1.907, rounded to −1.91.
            Assert.Contains("      DDV 18%:             -1.91", smetka);
            // 60 × 5 / 105 = 2.857, rounded to 2.86.
            Assert.Contains("      DDV  5%:              2.86", smetka);
            Assert.Contains("      Vkupen iznos:        47.50", smetka);
            Assert.Contains("Vi blagodarime", smetka);
        }

        [Fact]
        public void LinePrinterReceiptWithoutTheCompanysRecordPrintsAfterAFailedOne()
        {
            Sql("DELETE FROM tblKorisnik");
            Sql("DELETE FROM tblZiroSmetka");
            string port = DatabaseFixture.NewFolder("retailBezKorisnik") + "LPT1";
            ctrlVkupnaSuma vkupnaSuma = new ctrlVkupnaSuma(port, "DAVID");
            vkupnaSuma.LinePrinterPort = port;
            vkupnaSuma.DodeliStavki(Stavki());
            // An account with an empty number stops the receipt half-way.
            Sql("INSERT INTO tblZiroSmetka (ZiroSmetka, TipSmetka) VALUES ('', 1)");
            try
            {
                // The failure surfaces wrapped by the reflection call, and the account row is
                // removed whether or not it is thrown.
                Assert.Throws<TargetInvocationException>(() => Povikaj(vkupnaSuma, "PecatiSmetka"));
            }
            finally
            {
                Sql("DELETE FROM tblZiroSmetka");
            }
            // The same control must still print after the failed attempt; with no company record,
            // the header fields come out empty around their fixed text.
            Povikaj(vkupnaSuma, "PecatiSmetka");
            Assert.Equal(new[] { "", " - ", "Tel: " }, File.ReadAllLines(port).Take(3));
        }
    }
}
