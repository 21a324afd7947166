/*
 * Shows a sale's total in a large label and, on Print, sends the sale either to a fiscal device
 * through CFiskalizacija or as a plain-text receipt copied to a printer path. The host hands over
 * the item list with DodeliStavki, or with DodeliParamFiskal, which also sets the payment type. It
 * calls PrikaziVkupenIznos to store and show the rounded total, which the fiscal path sends, while
 * the plain receipt recomputes its totals from the items. All number formatting uses one shared
 * en-US NumberFormatInfo whose decimal count is switched between the configured price and quantity
 * digits before each format. The control reports back only through events: onExitOrNew after
 * print, restart or a confirmed exit, and onCloseVkupenIznos when Escape is pressed on a button.
 */
using ZalmeDor.LicenseManager;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using evveVio.Base;
using Accounting;
using evveVio.Controls;
using evveVio.Common;

using evveVio.Fiskalizacija;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Maloprodazba.Prodazba
{

    public class ctrlVkupnaSuma : UserControl
    {
        /// <summary>
        /// Raised with null event arguments when Escape is pressed while any of the three buttons
        /// has focus.
        /// </summary>
        public event CloseVkupenIznosEventHandler onCloseVkupenIznos;//event
        /// <summary>
        /// Holds CStavka items; DodeliStavki and DodeliParamFiskal replace the reference rather
        /// than copying, so later changes the caller makes to its list are seen here.
        /// </summary>
        private ArrayList m_allStavki = new ArrayList();
        /// <summary>
        /// Rounded total set by PrikaziVkupenIznos; it stays 0 until that call and is passed
        /// unchanged as the total in every fiscal call.
        /// </summary>
        private float m_vkupenIznos = 0;
        private String m_FiscalPath = String.Empty;
        /// <summary>
        /// Payment type passed to every fiscal call; it stays empty unless DodeliParamFiskal sets
        /// it.
        /// </summary>
        private String m_Placanje = String.Empty;
        /// <summary>
        /// Built once in the constructor from the domestic-products setting and the tax-number
        /// check, so configuration changes after construction do not reach it.
        /// </summary>
        private CFiskalizacija fiskalizacija;

        private frmIzlez m_frmIzlez;

        /// <summary>
        /// Raised with false after a print or a restart, and with true only after the exit dialog
        /// has reported a yes answer.
        /// </summary>
        public event ExitAppORNewProdazbaEventHandler onExitOrNew;

        /// <summary>
        /// Last answer reported by the exit dialog; only that dialog's event writes it, so a dialog
        /// that closes without raising the event leaves the previous answer in place.
        /// </summary>
        bool DaNe = false;

        /// <summary>
        /// Both writers live only during PecatiSmetka; the BinaryWriter writes onto the
        /// StreamWriter's underlying file stream, and closing the BinaryWriter closes that stream.
        /// </summary>
        private StreamWriter sw;
        private BinaryWriter bw;
        CZaokruziDecimali cZaokruziNaDve;

        /// <summary>
        /// True, the default, sends Print to the fiscal device; false prints the plain text receipt
        /// instead.
        /// </summary>
        private Boolean m_smetkaORfiscal = true;
        /// <summary>
        /// Destination path the finished receipt file is copied to.
        /// </summary>
        private String m_LinePrinterPort = String.Empty;
        private String m_Blagodarnost = String.Empty;

        /// <summary>
        /// Shared by every format call in this control, so NumberDecimalDigits must be set right
        /// before each use or a value is printed with the digit count left by the previous call.
        /// </summary>
        NumberFormatInfo nfi;
        /// <summary>
        /// Defaults that stay in force when the configuration has no entry; ConfigStatus overwrites
        /// them otherwise.
        /// </summary>
        private int m_cenaDecMesta = 2;
        private int m_kolicinaDecMesta = 3;

        /// <summary>
        /// Read by ConfigStatus before the fiscal helper is created, which is why the constructor
        /// calls ConfigStatus first.
        /// </summary>
        private bool m_daliDomProizvodi = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpBoxVkupnaSuma;
        private System.Windows.Forms.Panel pnlAddLabel;
        private System.Windows.Forms.Label lblIznos;
        private System.Windows.Forms.Button btnIzlez;
        private System.Windows.Forms.Button btnOdnovo;
        private System.Windows.Forms.Button btnPecati;

        /// <summary>
        /// pat is passed to the fiscal helper as its path and tip as its type; ConfigStatus runs
        /// first so the digit counts and domestic-products flag are known before the label is
        /// formatted and CFiskalizacija is built.
        /// </summary>
        public ctrlVkupnaSuma(String pat, String tip)
        {
            InitializeComponent();
            this.ConfigStatus();

            // en-US gives a comma group separator and a dot decimal point, so with 2 digits the
            // "N" format turns 1234.5 into "1,234.50".
            nfi = new CultureInfo("en-US", false).NumberFormat;
            nfi.NumberDecimalDigits = m_cenaDecMesta;
            // The starting label shows zero with the configured price digits, for example "0.00"
            // for 2 or "0.000" for 3.
            lblIznos.Text = Convert.ToDecimal(0).ToString("N", nfi);

            cZaokruziNaDve = new CZaokruziDecimali();
            this.m_FiscalPath = pat;

            CVratiKorisnik cVrati = new CVratiKorisnik();
            CKorisnik korisnik = cVrati.FindKorisnik();

            // Stays false when no company record is found.
            bool daliMkFiskalData = false;
            if (korisnik != null)
            {
                // Five spaces are appended so Substring(0, 2) cannot fail on a tax number shorter
                // than two characters; a null number becomes just the spaces and matches nothing.
                string danocenDelovnik = korisnik.DanocenBroj + "     ";

                // Accepts the prefix all upper or all lower case, in either Latin or Cyrillic
                // letters; mixed case such as "Mk" does not match.
                if (((danocenDelovnik.Substring(0, 2)) == "MK") || ((danocenDelovnik.Substring(0, 2)) == "mk") || ((danocenDelovnik.Substring(0, 2)) == "МК") || ((danocenDelovnik.Substring(0, 2)) == "мк"))
                {
                    daliMkFiskalData = true;
                }
            }

            this.fiskalizacija = new CFiskalizacija(tip, pat, m_daliDomProizvodi, daliMkFiskalData);

            // The designer captions are replaced here by localized text.
            this.grpBoxVkupnaSuma.Text = Lang.GetString("VkupenIznos");
            this.btnIzlez.Text = Lang.GetString("btnIzlez");
            this.btnOdnovo.Text = Lang.GetString("btnOdnovo");
            this.btnPecati.Text = Lang.GetString("btnPecati");
        }

        /// <summary>
        /// Reads three settings from the configuration service and throws when the service itself
        /// is missing; a setting that is absent keeps its field default. The two digit settings are
        /// unboxed straight to int, so a stored value of another type raises InvalidCastException.
        /// </summary>
        private void ConfigStatus()
        {
            IConfigFunction iConfigFunctions = (IConfigFunction)ZalmeDor.Services.ProgramServices.Services.GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }

            IConfigObject iCO_CenaDecimalniMesta = null;
            iCO_CenaDecimalniMesta = iConfigFunctions.GetConfig("CENA_DECIMALNI_MESTA");

            IConfigObject iCO_KolicinaDecimalniMesta = null;
            iCO_KolicinaDecimalniMesta = iConfigFunctions.GetConfig("KOLICINA_DECIMALNI_MESTA");

            IConfigObject iCO_DaliDomasniProizvodi = null;
            iCO_DaliDomasniProizvodi = iConfigFunctions.GetConfig("DALI_DOMASNI_PROIZODI");


            if (iCO_DaliDomasniProizvodi != null)
            {
                // Only the exact value "D" switches domestic products on; any other value leaves
                // the flag false.
                if (iCO_DaliDomasniProizvodi.Vrednost == "D")
                {
                    m_daliDomProizvodi = true;
                }
            }

            if (iCO_CenaDecimalniMesta != null)
            {
                m_cenaDecMesta = (int)iCO_CenaDecimalniMesta.ObjectVrednost;
            }

            if (iCO_KolicinaDecimalniMesta != null)
            {
                m_kolicinaDecMesta = (int)iCO_KolicinaDecimalniMesta.ObjectVrednost;
            }
        }

        /// <summary>
        /// The rounding helper's result is stored and displayed with the configured price digits,
        /// so with 2 digits a total of 1234.5 shows as "1,234.50". Focus then moves to Print so the
        /// keyboard lands on it.
        /// </summary>
        public void PrikaziVkupenIznos(float iznos)
        {
            m_vkupenIznos = cZaokruziNaDve.ZaokruziNaDveDecimali(iznos);

            lblIznos.Text = String.Empty;
            nfi.NumberDecimalDigits = m_cenaDecMesta;
            lblIznos.Text = m_vkupenIznos.ToString("N", nfi);

            this.btnPecati.Focus();
        }

        /// <summary>
        /// Sets the items only; the payment type keeps whatever value it had before.
        /// </summary>
        public void DodeliStavki(ArrayList stavki)
        {
            this.m_allStavki = stavki;
        }

        /// <summary>
        /// Sets both the items and the payment type that the fiscal calls send.
        /// </summary>
        public void DodeliParamFiskal(ArrayList stavki, String placanje)
        {
            this.m_allStavki = stavki;
            this.m_Placanje = placanje;
        }

        #region pecatenje Smetka
        /// <summary>
        /// Builds the receipt in Smetka.txt in the working directory, copies that file to
        /// LinePrinterPort and deletes it. Every text value goes through ConvertToLatinica, and
        /// every line ends with an explicit CR LF pair. Item rows are 39 characters wide (19 name,
        /// space, 7 quantity, space, 11 price) under a 40-character rule. If writing or copying
        /// throws, the finally block closes the writer and the exception reaches the caller with
        /// Smetka.txt left on disk.
        /// </summary>
        private void PecatiSmetka()
        {
            // Written as single bytes through the BinaryWriter, so each line break is the two
            // bytes 13 and 10.
            byte CR = 13;
            byte LF = 10;
                // append is false, so a file left behind by an earlier receipt is overwritten.
                sw = new StreamWriter("Smetka.txt", false, Encoding.UTF8);
                bw = new BinaryWriter(sw.BaseStream);
            try
            {
                CVratiKorisnik cVrati = new CVratiKorisnik();
                // Without the company's record the header lines stay empty.
                CKorisnik korisnik = cVrati.FindKorisnik() ?? new CKorisnik();

                CVratiZiroSmetka cVratiZiro = new CVratiZiroSmetka();
                ArrayList result1 = cVratiZiro.FindAllZiroSmetki();
                // Used when no account qualifies; the loop takes the first account whose number
                // does not start with a space.
                CZiroSmetka i_Ziro = new CZiroSmetka();
                foreach (CZiroSmetka ziro in result1)
                {
                    string ziroSmetka = ziro.ZiroSmetka.Substring(0, 1);
                    string koristenaZiroSmetka = " ";
                    if (ziroSmetka != koristenaZiroSmetka)
                    {
                        i_Ziro = ziro;
                        break;
                    }
                }

                string KORISNikIME = this.ConvertToLatinica(korisnik.Ime);
                string KORISNikADRESA = this.ConvertToLatinica(korisnik.Adresa);
                string KORISNikMESTO = this.ConvertToLatinica(korisnik.Mesto);
                string KORISNikTELEFON = this.ConvertToLatinica(korisnik.Telefon);
                string KORISNikTELEFAX = this.ConvertToLatinica(korisnik.Telefax);
                string ZIRO_SMETKA = this.ConvertToLatinica(i_Ziro.ZiroSmetka);
                string DEPONENTNA_BANKA = this.ConvertToLatinica(i_Ziro.DeponentnaBanka);
                string KORISNik_DB = this.ConvertToLatinica(korisnik.DanocenBroj);
                string KORISNik_EMAIL = this.ConvertToLatinica(korisnik.email);

                // Write(char[]) encodes the characters with no length prefix, unlike
                // Write(string), so the file holds plain text.
                bw.Write(KORISNikIME.ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(KORISNikADRESA.ToCharArray());
                bw.Write(" - ".ToCharArray());
                bw.Write(KORISNikMESTO.ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write("Tel: ".ToCharArray());
                bw.Write(KORISNikTELEFON.ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write("Fax: ".ToCharArray());
                bw.Write(KORISNikTELEFAX.ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(KORISNik_DB.ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write("z-ska: ".ToCharArray());
                bw.Write(ZIRO_SMETKA.ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(DEPONENTNA_BANKA.ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(CR);
                bw.Write(LF);

                bw.Write("Stavki:".ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write("========================================".ToCharArray());
                bw.Write(CR);
                bw.Write(LF);

                // VkupnoNeto sums quantity times selling price as entered and VkupnoNetoBezDDV the
                // same amounts with VAT removed; VkupnoDDV_1 collects VAT for 5% items and
                // VkupnoDDV_2 for 18% items. Items at any other rate count in both totals but in
                // neither VAT line.
                float VkupnoNeto = 0;
                float VkupnoNetoBezDDV = 0;
                float VkupnoDDV_2 = 0;
                float VkupnoDDV_1 = 0;

                string stavkaIme = "";
                string stavkaImeVtora = "";
                string stavkaImeDopolnitelno = "";

                foreach (CStavka stavka in this.m_allStavki)
                {
                    // Items with an empty product code are left out of both the listing and the
                    // totals.
                    if (stavka.Proizvod.ProizvodSifra != "")
                    {
                        string proizvod = this.ConvertToLatinica(stavka.Proizvod.ProizvodIme);

                        // Quantity digits are set before the quantity is formatted; price digits
                        // are set again below before the price is formatted.
                        nfi.NumberDecimalDigits = m_kolicinaDecMesta;
                        string kolicina = this.ConvertToLatinica(stavka.Kolicina.ToString("N", nfi));
                        VkupnoNeto += (stavka.Kolicina * stavka.ProdaznaCena);
                        // For 2 pieces at 59.00 with 18% tax, 118.00 goes to VkupnoNeto, 100.00
                        // here and 18.00 to the 18% VAT total.
                        VkupnoNetoBezDDV += ReturnIznosBezDDV((stavka.Kolicina * stavka.ProdaznaCena), stavka.TarifaProcent);

                        if (stavka.TarifaProcent == 5)
                        {
                            VkupnoDDV_1 += ReturnDDV((stavka.Kolicina * stavka.ProdaznaCena), stavka.TarifaProcent);
                        }
                        else if (stavka.TarifaProcent == 18)
                        {
                            VkupnoDDV_2 += ReturnDDV((stavka.Kolicina * stavka.ProdaznaCena), stavka.TarifaProcent);
                        }

                        // Names shorter than 19 characters are padded to exactly 19 and share one
                        // row with quantity and price; "Leb" becomes "Leb" followed by 16 spaces.
                        if (proizvod.Length < 19)
                        {
                            nfi.NumberDecimalDigits = m_cenaDecMesta;
                            stavkaIme = "";
                            stavkaIme = proizvod + "                   ";
                            stavkaIme = stavkaIme.Substring(0, 19);
                            bw.Write(stavkaIme.ToCharArray());
                            bw.Write(" ".ToCharArray());
                            bw.Write(this.PoramniDesno(7, kolicina).ToCharArray());
                            bw.Write(" ".ToCharArray());
                            bw.Write(this.PoramniDesno(11, stavka.ProdaznaCena.ToString("N", nfi)).ToCharArray());
                            bw.Write(CR);
                            bw.Write(LF);
                        }
                        else
                        {
                            nfi.NumberDecimalDigits = m_cenaDecMesta;
                            // Names of 19 or more characters are split: the first 14 go on their
                            // own line, and characters 14 to 32, padded to 19, start the quantity
                            // row, so a 40-character name prints its first 33 characters.
                            stavkaImeVtora = proizvod.Substring(0, 14);
                            stavkaImeDopolnitelno = proizvod + "                                    ";
                            stavkaImeDopolnitelno = stavkaImeDopolnitelno.Substring(14, 19);
                            bw.Write(stavkaImeVtora.ToCharArray());
                            bw.Write(CR);
                            bw.Write(LF);
                            bw.Write(stavkaImeDopolnitelno.ToCharArray());
                            bw.Write(" ".ToCharArray());
                            bw.Write(this.PoramniDesno(7, kolicina).ToCharArray());
                            bw.Write(" ".ToCharArray());
                            bw.Write(this.PoramniDesno(11, stavka.ProdaznaCena.ToString("N", nfi)).ToCharArray());
                            bw.Write(CR);
                            bw.Write(LF);
                        }
                    }
                }

                bw.Write("========================================".ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                // Totals are formatted with the price digits; this is set again because the item
                // loop may not have run at all.
                nfi.NumberDecimalDigits = m_cenaDecMesta;
                string NETO = this.ConvertToLatinica(VkupnoNeto.ToString("N", nfi));
                string NETO_BEZ_DDV = this.ConvertToLatinica(VkupnoNetoBezDDV.ToString("N", nfi));
                string DDV_5 = this.ConvertToLatinica(VkupnoDDV_1.ToString("N", nfi));
                string DDV_18 = this.ConvertToLatinica(VkupnoDDV_2.ToString("N", nfi));

                bw.Write(CR);
                bw.Write(LF);
                // Each label is 20 characters wide and its value is right-aligned in 12; Neto cena
                // shows the VAT-free total and Vkupen iznos the gross total.
                bw.Write("      Neto cena:    ".ToCharArray());
                bw.Write(this.PoramniDesno(12, NETO_BEZ_DDV).ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write("      DDV 18%:      ".ToCharArray());
                bw.Write(this.PoramniDesno(12, DDV_18).ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write("      DDV  5%:      ".ToCharArray());
                bw.Write(this.PoramniDesno(12, DDV_5).ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write("                      ---------------".ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write("      Vkupen iznos: ".ToCharArray());
                bw.Write(this.PoramniDesno(12, NETO).ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(CR);
                bw.Write(LF);

                // Date and time follow the current culture's short date and long time patterns.
                DateTime dt = DateTime.Now;
                string datumVreme = "      " + dt.ToShortDateString() + " " + dt.ToLongTimeString();
                bw.Write(datumVreme.ToCharArray());
                bw.Write(CR);
                bw.Write(LF);

                // The Blagodarnost text follows the date; the blank lines and form feed character
                // after it end the page.
                bw.Write(this.ConvertToLatinica(this.m_Blagodarnost).ToCharArray());
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(CR);
                bw.Write(LF);
                bw.Write(CR);
                bw.Write(LF);
                bw.Write('\f');
                bw.Write(CR);
                bw.Write(LF);

                // The writer is flushed and closed before the copy so the whole receipt is on disk
                // and the file is no longer held open.
                bw.Flush();
                bw.Close();
                // File.Copy is called without overwrite; the temporary file is deleted only after
                // the copy succeeds.
                File.Copy("Smetka.txt", this.m_LinePrinterPort);
                File.Delete("Smetka.txt");
            }
            finally
            {
                // A receipt that failed half-way must not leave Smetka.txt open for the next one.
                bw.Close();
            }
        }

        /// <summary>
        /// Removes VAT from a gross amount: 118 at 18% gives 118 / 1.18 = 100, and 105 at 5% gives
        /// 105 / 1.05 = 100.
        /// </summary>
        private float ReturnIznosBezDDV(float iznosSoDDV, float procent)
        {
            float iznosBezDDV = 0;
            iznosBezDDV = iznosSoDDV / (1 + (procent / 100));
            return iznosBezDDV;
        }

        /// <summary>
        /// VAT contained in a gross amount, the VAT-free part times the rate: 118 at 18% gives 100
        /// * 18 / 100 = 18. Added to ReturnIznosBezDDV it gives back the gross amount, up to float
        /// rounding.
        /// </summary>
        private float ReturnDDV(float iznosSoDDV, float procent)
        {
            float ddv = 0;
            ddv = (iznosSoDDV / (1 + (procent / 100))) * procent / 100;
            return ddv;
        }

        /// <summary>
        /// Left-pads with spaces to kolkuMesta characters, so width 7 turns "2.000" into "  2.000";
        /// a string as long or longer is returned unchanged and widens its row.
        /// </summary>
        private string PoramniDesno(int kolkuMesta, string ime)
        {
            string celoImeSoPoramnuvanje = ime;
            string DodadiDelta = " ";
            string bel = "";

            if (ime.Length < kolkuMesta)
            {
                int razlika = kolkuMesta - ime.Length;
                for (int index = 1; index <= razlika; index++)
                {
                    bel = bel + DodadiDelta;
                }

                celoImeSoPoramnuvanje = bel + celoImeSoPoramnuvanje;
            }

            return celoImeSoPoramnuvanje;
        }

        /// <summary>
        /// Transliterates Macedonian Cyrillic to Latin one character at a time; characters not in
        /// the table, such as digits and Latin letters, pass through unchanged. The two
        /// 62-character tables pair by index, each upper- and lower-case Cyrillic letter with one
        /// Latin letter: Ш maps to S, Ж to Z, Ч and Ц to C, Ѓ to G and Ќ to K. Љ, Њ, Џ and Ѕ also
        /// get a lowercase suffix, giving "Lj", "Nj", "Dj" and "Dz", so "Њива" becomes "Njiva". A
        /// null argument throws at ime.Length.
        /// </summary>
        private string ConvertToLatinica(string ime)
        {
            string konvertiranoIme = "";
            char[] ciril = new char[62];
            char[] latinica = new char[62];

            string cirilJazicinja = "АаБбВвГгДдЃѓЕеЖжЗзЅѕИиЈјКкЛлЉљМмНнЊњОоПпРрСсТтЌќУуФфХхЦцЧчЏџШш";
            string latinicaJazicinja = "AaBbVvGgDdGgEeZzZzDdIiJjKkLlLlMmNnNnOoPpRrSsTtKkUuFfHhCcCcDdSs";

            for (int index = 0; index < 62; index++)
            {
                ciril = cirilJazicinja.ToCharArray();
                latinica = latinicaJazicinja.ToCharArray();
            }

            string celoKonvertiranoIme = "";
            string dodadiKonvertiranoIme = "";

            int kolkuBukviImeto = ime.Length;
            char[] razdelenoIme = new char[kolkuBukviImeto];

            for (int index1 = 0; index1 < kolkuBukviImeto; index1++)
            {
                razdelenoIme = ime.ToCharArray();
                celoKonvertiranoIme = "";
                dodadiKonvertiranoIme = "";

                for (int index2 = 0; index2 < 62; index2++)
                {
                    // A match is replaced with its Latin letter, which no later Cyrillic entry can
                    // match, so each character is converted at most once.
                    if (razdelenoIme[index1] == ciril[index2])
                    {
                        dodadiKonvertiranoIme = razdelenoIme[index1].ToString().Trim();

                        // The suffix is chosen from the Cyrillic character before it is replaced
                        // and is appended right after its Latin letter in the result.
                        switch (dodadiKonvertiranoIme)
                        {
                            case "Њ":
                                celoKonvertiranoIme = "j";
                                break;
                            case "њ":
                                celoKonvertiranoIme = "j";
                                break;
                            case "Љ":
                                celoKonvertiranoIme = "j";
                                break;
                            case "љ":
                                celoKonvertiranoIme = "j";
                                break;
                            case "Џ":
                                celoKonvertiranoIme = "j";
                                break;
                            case "џ":
                                celoKonvertiranoIme = "j";
                                break;
                            case "Ѕ":
                                celoKonvertiranoIme = "z";
                                break;
                            case "ѕ":
                                celoKonvertiranoIme = "z";
                                break;

                        }

                        razdelenoIme[index1] = latinica[index2];

                    }
                }

                konvertiranoIme = konvertiranoIme + razdelenoIme[index1].ToString() + celoKonvertiranoIme.Trim();
            }

            return konvertiranoIme;
        }
        #endregion

        #region Fiskalizacija

        /// <summary>
        /// Sends the sale as up to two sequences: items with positive quantity through
        /// Fiskalizacija, and the others through Storniranje, with the normal sequence first when
        /// both exist. Each sequence is step 1, one step 2 per qualifying item, then steps 3, 4 and
        /// 5, all with the same payment type and the total from PrikaziVkupenIznos.
        /// </summary>
        private void PovikajFiskalizacija()
        {
            bool normalnaStavka = false;
            bool storno = false;

            foreach (CStavka stavka in this.m_allStavki)
            {
                // A quantity of zero counts as storno here, yet such an item is sent in neither
                // item loop, since those need a quantity above or below zero.
                if (stavka.Kolicina > 0)
                {
                    normalnaStavka = true;
                }
                else
                {
                    storno = true;
                }
            }

            float vkupno = this.m_vkupenIznos;

            #region normalna faktura
            if (normalnaStavka)
            {
                this.fiskalizacija.Fiskalizacija(1, "1", "0", "1", "", 0, 0, 0, this.m_Placanje, vkupno, false);

                foreach (CStavka stavka in this.m_allStavki)
                {
                    // Items with an empty code still set the flags above but are not sent, so the
                    // opening and closing steps can run with no item step between them.
                    if ((stavka.Proizvod.ProizvodSifra != "") && (stavka.Kolicina > 0))
                    {
                        // Normal items are sent at their selling price with their own quantity.
                        float cena = stavka.ProdaznaCena;

                        this.fiskalizacija.Fiskalizacija(2, "1", "0", "1", stavka.Proizvod.ProizvodIme, stavka.TarifaProcent, cena, stavka.Kolicina, this.m_Placanje, vkupno, stavka.Proizvod.DomasenProizvod);
                    }
                }

                this.fiskalizacija.Fiskalizacija(3, "1", "0", "1", "", 0, 0, 0, this.m_Placanje, vkupno, false);

                this.fiskalizacija.Fiskalizacija(4, "1", "0", "1", "", 0, 0, 0, this.m_Placanje, vkupno, false);

                this.fiskalizacija.Fiskalizacija(5, "1", "0", "1", "", 0, 0, 0, this.m_Placanje, vkupno, false);
            }
            #endregion

            #region storno faktura
            if (storno)
            {
                this.fiskalizacija.Storniranje(1, "1", "0", "1", "", 0, 0, 0, this.m_Placanje, vkupno, false);

                foreach (CStavka stavka in this.m_allStavki)
                {
                    if ((stavka.Proizvod.ProizvodSifra != "") && (stavka.Kolicina < 0))
                    {
                        // Storno items are sent at the discounted price with the quantity negated,
                        // so -2 is sent as 2.
                        float cena = stavka.CenaSoRabat;

                        this.fiskalizacija.Storniranje(2, "1", "0", "1", stavka.Proizvod.ProizvodIme, stavka.TarifaProcent, cena, (-stavka.Kolicina), this.m_Placanje, vkupno, stavka.Proizvod.DomasenProizvod);
                    }
                }

                this.fiskalizacija.Storniranje(3, "1", "0", "1", "", 0, 0, 0, this.m_Placanje, vkupno, false);

                this.fiskalizacija.Storniranje(4, "1", "0", "1", "", 0, 0, 0, this.m_Placanje, vkupno, false);

                this.fiskalizacija.Storniranje(5, "1", "0", "1", "", 0, 0, 0, this.m_Placanje, vkupno, false);
            }
            #endregion
        }

        #endregion

        #region OnClick and KeysDown
        /// <summary>
        /// Escape on this button asks the host to close the total view; every other key is ignored
        /// here.
        /// </summary>
        private void btnOdnovo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            switch (key)
            {
                case (char)Keys.Escape:
                    if (onCloseVkupenIznos != null)
                    {
                        onCloseVkupenIznos(this, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same Escape handling as on the other two buttons.
        /// </summary>
        private void btnPecati_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            switch (key)
            {
                case (char)Keys.Escape:
                    if (onCloseVkupenIznos != null)
                    {
                        onCloseVkupenIznos(this, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same Escape handling as on the other two buttons.
        /// </summary>
        private void btnIzlez_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            switch (key)
            {
                case (char)Keys.Escape:
                    if (onCloseVkupenIznos != null)
                    {
                        onCloseVkupenIznos(this, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Does nothing when the license check fails. Otherwise SmetkaORFiscal picks the fiscal
        /// device or the plain receipt; an empty item list skips printing, but onExitOrNew(false)
        /// is raised in either case.
        /// </summary>
        private void btnPecati_Click(object sender, EventArgs e)
        {
            if (LicenseCheker.isLicense() == true)
            {
                if (this.m_smetkaORfiscal == true)
                {
                    if (this.m_allStavki.Count != 0)
                    {
                        this.PovikajFiskalizacija();
                    }
                    if (onExitOrNew != null)
                    {
                        onExitOrNew(this, new ExitAppORNewProdazbaEventArgs(false));
                    }
                }
                else
                {
                    if (this.m_allStavki.Count != 0)
                    {
                        this.PecatiSmetka();
                    }
                    if (onExitOrNew != null)
                    {
                        onExitOrNew(this, new ExitAppORNewProdazbaEventArgs(false));
                    }
                }
            }
        }


        /// <summary>
        /// Raises onExitOrNew(false) without printing anything.
        /// </summary>
        private void btnOdnovo_Click(object sender, EventArgs e)
        {
            if (onExitOrNew != null)
            {
                onExitOrNew(this, new ExitAppORNewProdazbaEventArgs(false));
            }
        }

        /// <summary>
        /// Shows the exit confirmation modally, placed relative to the amount panel, and disposes
        /// it once it closes. The dialog's event stores its answer in DaNe, and only a stored yes
        /// raises onExitOrNew(true).
        /// </summary>
        private void btnIzlez_Click(object sender, EventArgs e)
        {
            m_frmIzlez = new frmIzlez(Lang.GetString("STR_IZLEZ"), Lang.GetString("STR_IZLEZ"));
            m_frmIzlez.IzlezOdFaktura += new IzlezOdFakturaEventHandler(m_frmIzlez_IzlezOdFaktura);
            m_frmIzlez.Location = this.PointToScreen((new Point(this.pnlAddLabel.Location.X + 361, this.pnlAddLabel.Location.Y + 100)));
            m_frmIzlez.ShowDialog();
            m_frmIzlez.Dispose();

            if (DaNe)
            {
                if (onExitOrNew != null)
                {
                    onExitOrNew(this, new ExitAppORNewProdazbaEventArgs(true));
                }
            }
        }

        /// <summary>
        /// Stores the dialog's answer for btnIzlez_Click to read once ShowDialog returns.
        /// </summary>
        private void m_frmIzlez_IzlezOdFaktura(object source, IzlezOdFakturaEventArgs arg)
        {
            DaNe = arg.IzlezDaNe;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Read at each Print click, so changing it between sales switches the output path.
        /// </summary>
        public Boolean SmetkaORFiscal
        {
            get
            {
                return m_smetkaORfiscal;
            }
            set
            {
                m_smetkaORfiscal = value;
            }
        }

        /// <summary>
        /// Used as the File.Copy destination for the plain receipt, so it must be set before such a
        /// print; with the empty default the copy throws.
        /// </summary>
        public String LinePrinterPort
        {
            get
            {
                return m_LinePrinterPort;
            }
            set
            {
                m_LinePrinterPort = value;
            }
        }

        /// <summary>
        /// Text printed after the date on the plain receipt; the empty default leaves that line
        /// blank.
        /// </summary>
        public String Blagodarnost
        {
            get
            {
                return m_Blagodarnost;
            }
            set
            {
                m_Blagodarnost = value;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer components; the base UserControl disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a group box holding the panel with the large red right-aligned amount label and
        /// the three buttons, with Print first in tab order. It wires each button's Click and
        /// KeyPress handlers, and its captions are later replaced by localized text in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBoxVkupnaSuma = new System.Windows.Forms.GroupBox();
            this.btnIzlez = new System.Windows.Forms.Button();
            this.btnOdnovo = new System.Windows.Forms.Button();
            this.btnPecati = new System.Windows.Forms.Button();
            this.pnlAddLabel = new System.Windows.Forms.Panel();
            this.lblIznos = new System.Windows.Forms.Label();
            this.grpBoxVkupnaSuma.SuspendLayout();
            this.pnlAddLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxVkupnaSuma
            // 
            this.grpBoxVkupnaSuma.Controls.Add(this.btnIzlez);
            this.grpBoxVkupnaSuma.Controls.Add(this.btnOdnovo);
            this.grpBoxVkupnaSuma.Controls.Add(this.btnPecati);
            this.grpBoxVkupnaSuma.Controls.Add(this.pnlAddLabel);
            this.grpBoxVkupnaSuma.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grpBoxVkupnaSuma.Location = new System.Drawing.Point(2, -1);
            this.grpBoxVkupnaSuma.Name = "grpBoxVkupnaSuma";
            this.grpBoxVkupnaSuma.Size = new System.Drawing.Size(873, 283);
            this.grpBoxVkupnaSuma.TabIndex = 0;
            this.grpBoxVkupnaSuma.TabStop = false;
            this.grpBoxVkupnaSuma.Text = "Вкупен износ";
            // 
            // btnIzlez
            // 
            this.btnIzlez.Location = new System.Drawing.Point(792, 254);
            this.btnIzlez.Name = "btnIzlez";
            this.btnIzlez.Size = new System.Drawing.Size(75, 23);
            this.btnIzlez.TabIndex = 2;
            this.btnIzlez.Text = "Излез";
            this.btnIzlez.UseVisualStyleBackColor = true;
            this.btnIzlez.Click += new System.EventHandler(this.btnIzlez_Click);
            this.btnIzlez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnIzlez_KeyPress);
            // 
            // btnOdnovo
            // 
            this.btnOdnovo.Location = new System.Drawing.Point(630, 254);
            this.btnOdnovo.Name = "btnOdnovo";
            this.btnOdnovo.Size = new System.Drawing.Size(75, 23);
            this.btnOdnovo.TabIndex = 3;
            this.btnOdnovo.Text = "Одново";
            this.btnOdnovo.UseVisualStyleBackColor = true;
            this.btnOdnovo.Click += new System.EventHandler(this.btnOdnovo_Click);
            this.btnOdnovo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnOdnovo_KeyPress);
            // 
            // btnPecati
            // 
            this.btnPecati.Location = new System.Drawing.Point(711, 254);
            this.btnPecati.Name = "btnPecati";
            this.btnPecati.Size = new System.Drawing.Size(75, 23);
            this.btnPecati.TabIndex = 1;
            this.btnPecati.Text = "Печати";
            this.btnPecati.UseVisualStyleBackColor = true;
            this.btnPecati.Click += new System.EventHandler(this.btnPecati_Click);
            this.btnPecati.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.btnPecati_KeyPress);
            // 
            // pnlAddLabel
            // 
            this.pnlAddLabel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlAddLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlAddLabel.Controls.Add(this.lblIznos);
            this.pnlAddLabel.Location = new System.Drawing.Point(6, 20);
            this.pnlAddLabel.Name = "pnlAddLabel";
            this.pnlAddLabel.Size = new System.Drawing.Size(861, 228);
            this.pnlAddLabel.TabIndex = 0;
            // 
            // lblIznos
            // 
            this.lblIznos.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lblIznos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIznos.Font = new System.Drawing.Font("Times New Roman", 120F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblIznos.ForeColor = System.Drawing.Color.Red;
            this.lblIznos.Location = new System.Drawing.Point(5, 5);
            this.lblIznos.Name = "lblIznos";
            this.lblIznos.Size = new System.Drawing.Size(845, 212);
            this.lblIznos.TabIndex = 0;
            this.lblIznos.Text = "0.00";
            this.lblIznos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctrlVkupnaSuma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.grpBoxVkupnaSuma);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ctrlVkupnaSuma";
            this.Size = new System.Drawing.Size(878, 285);
            this.grpBoxVkupnaSuma.ResumeLayout(false);
            this.pnlAddLabel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
