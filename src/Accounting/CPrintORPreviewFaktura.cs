/*
 * Builds an outgoing invoice into a dsStavki dataset and passes it to one of four print forms. The
 * constructor reads the print settings from the configuration service once.
 * PrintORPreviewTipFaktura optionally asks the user for a printer. PrintORPreviewPoTip then
 * chooses a layout from the configured page format and from whether the invoice currency equals
 * the configured home currency. Each layout method picks a caption language (from config or from a
 * modal picker), fills a new dataset with captions, customer, issuer, bank accounts and items, and
 * calls the form's PrintDocument or PrintPreview. All layouts share and change the nfi number
 * format, so each one sets separators and decimal digits before every formatting step.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;

using evveVio.Common;
using evveVio.Base;
using evveVio.IzlezniFakturi;
using Accounting.Izvoz;
using evveVio.ObjectDomasnaJazik;

using ZalmeDor.Services;
using ZalmeDor.IServices;

using ZalmeDor.LicenseManager;


namespace Accounting
{
    /// <summary>
    /// Holds one invoice together with the settings read at construction. The same instance can
    /// print that invoice more than once, and each print starts again from the configured language
    /// codes.
    /// </summary>
    public class CPrintORPreviewFaktura
    {
        #region Private Fields

        // dali da se pecati fakturata so bukvi.
        private bool m_pecatiSoBukvi = false;

        //Za istura na k-tovi.
        private bool m_prazen = false;

        //Dali se nasetovi Nadlezen Sud.
        private bool   m_OsnovenSud = true;

        //Oznaka du hedet.
        private string m_oznakaHederProizvod = string.Empty;

        //Broj na prazni redovi.
        private int m_prazniRedovi = 0;

        //Print To Printer || Print Preview
        private bool m_printOrPreview = false;

        //Tip za pecatenje.
        private string m_PrintTip = string.Empty;

        //Default pecatac.
        private string m_defaultPrinter = string.Empty;

        //Dali da se pojavi dijalogot za izbor na printerot.
        private bool m_izborPrinter = false;

        /// <summary>
        /// Home-language code read from DOMASNA_FAKTURA_JAZIK. Each domestic layout copies it into
        /// m_DomasnaJazik before printing, so an empty value makes every domestic print open the
        /// language picker.
        /// </summary>
        private string m_DomasnaJazikConfig = string.Empty; 

        /// <summary>
        /// Export-language code read from IZVOZNA_FAKTURA_JAZIK. The export layout copies it into
        /// m_izvoznaJazik at the start of each print, just as the domestic layouts do with the home
        /// code.
        /// </summary>
        private string m_IzvoznaJazikConfig = string.Empty;

        /// <summary>
        /// Copies passed to the form's PrintDocument. The value is read from BROJ_KOPII_FAKTURA and
        /// narrowed to short at the call.
        /// </summary>
        private int m_brojNaKopii = 1;

        /// <summary>
        /// Decimal places for prices and amounts (default 2). It is applied through
        /// nfi.NumberDecimalDigits just before those values are formatted.
        /// </summary>
        private int m_cenaDecMesta = 2;

        /// <summary>
        /// Decimal places for quantities (default 3). The export layout also uses it for gross and
        /// net weight.
        /// </summary>
        private int m_kolicinaDecMesta = 3;

        /// <summary>
        /// Compared with the trimmed invoice currency to choose between the domestic and the export
        /// layouts. It stays empty when DOMASNA_VALUTA is absent.
        /// </summary>
        private string m_domasnaValuta = string.Empty;

        /// <summary>
        /// These three 1/0 flags are passed to dsStavki.AddConfigPecatenje. Each stays 1 when its
        /// config key is absent, and becomes 0 for any value other than exactly "D".
        /// </summary>
        private int daliDirektor = 1;

        private int daliKorisnik = 1;

        private int daliRabat = 1;

        #endregion

        #region Private variables
        
        /// <summary>
        /// Converter for the amount in words. The A4 and export methods reach it as this.soBukvi,
        /// because their local string named soBukvi hides the field.
        /// </summary>
        private CSoBukvi soBukvi = null;

        private CIzleznaFaktura m_izleznaFaktura = null;

        /// <summary>
        /// Helper whose ZaokruziNaDveDecimali result for Iznos is what every layout prints as the
        /// grand total.
        /// </summary>
        private CZaokruziDecimali cZaokruziNaDve = null;

        /// <summary>
        /// Working language codes. The print methods reset them from the *Config fields, and the
        /// picker event handlers may then overwrite them for the current print.
        /// </summary>
        private string m_izvoznaJazik = string.Empty;
        private string m_DomasnaJazik = string.Empty;

        /// <summary>
        /// Shared, writable number format built from en-US. Every layout overwrites its separators
        /// and NumberDecimalDigits, and those values persist on the instance between prints. With
        /// NumberDecimalDigits 3, decimal "," and group ".", the "N" format turns 1234.5 into
        /// "1.234,500".
        /// </summary>
        private NumberFormatInfo nfi = new CultureInfo("en-US", true).NumberFormat;
        /// <summary>
        /// Set only by the printer dialog's event handler; true allows printing after the dialog.
        /// Nothing in this class clears it between calls on the same instance.
        /// </summary>
        private bool pecatenjePoIzbor = false;
        /// <summary>
        /// Printer name handed to the print form. It starts as the configured default, and the
        /// dialog handler may replace it.
        /// </summary>
        private string printer = string.Empty;

        #endregion

         
        /// <summary>
        /// Keeps the given invoice, creates the words converter and the total helper, then loads
        /// every setting through ConfigStatus. A missing configuration service therefore makes
        /// construction throw.
        /// </summary>
        public CPrintORPreviewFaktura(CIzleznaFaktura faktura)
        {
            m_izleznaFaktura = new CIzleznaFaktura();
            m_izleznaFaktura = faktura;
            soBukvi = new CSoBukvi();

            cZaokruziNaDve = new CZaokruziDecimali();

            ConfigStatus();
            
        }

        /// <summary>
        /// Ja zima statusot od configot.
        /// </summary>
        private void ConfigStatus()
        {

            // Resolves the configuration service from ProgramServices. Without it no setting can
            // be read, so the method throws an exception whose message is the interface name.
            IConfigFunction ireadconfig = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            if (ireadconfig == null)
            {
                throw (new Exception("iConfigFunctions"));
            }



            // All keys are fetched first and applied below. Keys that are null-checked keep their
            // field defaults when absent. PRINTTIPFAKTURA, PECATI_NADLEZEN_SUD, PECATI_SO_BUKVI,
            // PRAZNI_REDOVI and IZBOR_PRINTER are dereferenced directly, so they must exist in the
            // configuration.
            IConfigObject cPFP = null;
            cPFP = ireadconfig.GetConfig("PRINTTIPFAKTURA");

            IConfigObject cPNSUD = null;
            cPNSUD = ireadconfig.GetConfig("PECATI_NADLEZEN_SUD");

            IConfigObject cPDSBukvi = null;
            cPDSBukvi=ireadconfig.GetConfig("PECATI_SO_BUKVI");

            IConfigObject cPPR = null;
            cPPR = ireadconfig.GetConfig("PRAZNI_REDOVI");

            IConfigObject cPOPH=null;
            cPOPH = ireadconfig.GetConfig("OZNAKA_PROIZVOD_HEDER");

            IConfigObject cIPrinter = null;
            cIPrinter = ireadconfig.GetConfig("IZBOR_PRINTER");

            IConfigObject cDPrinter = null;
            cDPrinter = ireadconfig.GetConfig("DEFAULT_PRINTER");

            IConfigObject cIzvoznaFakturaJazik = null;
            cIzvoznaFakturaJazik = ireadconfig.GetConfig("IZVOZNA_FAKTURA_JAZIK");

            IConfigObject cBrojKopii = null;
            cBrojKopii = ireadconfig.GetConfig("BROJ_KOPII_FAKTURA");

            IConfigObject cCenaDecMesta = null;
            cCenaDecMesta = ireadconfig.GetConfig("CENA_DECIMALNI_MESTA");

            IConfigObject cKolicina = null;
            cKolicina = ireadconfig.GetConfig("KOLICINA_DECIMALNI_MESTA");

            IConfigObject cValuta = null;
            cValuta = ireadconfig.GetConfig("DOMASNA_VALUTA");

            IConfigObject cDaliKorisnik = null;
            cDaliKorisnik = ireadconfig.GetConfig("DALI_KORISNIK");

            IConfigObject cDaliRabat = null;
            cDaliRabat = ireadconfig.GetConfig("DALI_VKUPEN_RABAT");

            IConfigObject cDaliDirektor = null;
            cDaliDirektor = ireadconfig.GetConfig("DALI_FAKTURANT_DIREKTOR");

            IConfigObject cDomasnaFakturaJazik = null;
            cDomasnaFakturaJazik = ireadconfig.GetConfig("DOMASNA_FAKTURA_JAZIK");

            // Only the exact value "D" maps to 1. Any other value, including lowercase "d" or an
            // empty string, maps to 0.
            if (cDaliKorisnik != null)
            {
                if (cDaliKorisnik.Vrednost == "D")
                {
                    daliKorisnik = 1;
                }
                else
                {
                    daliKorisnik = 0;
                }
            }

            if (cDaliDirektor != null)
            {
                if (cDaliDirektor.Vrednost == "D")
                {
                    daliDirektor = 1;
                }
                else
                {
                    daliDirektor = 0;
                }
            }

            if (cDaliRabat != null)
            {
                if (cDaliRabat.Vrednost == "D")
                {
                    daliRabat = 1;
                }
                else
                {
                    daliRabat = 0;
                }
            }

            
            // ObjectVrednost is unboxed with a direct cast, so it must hold a boxed int. Any other
            // boxed numeric type raises InvalidCastException; the same holds for the blank-row and
            // copy counts.
            if (cCenaDecMesta != null)
            {
                m_cenaDecMesta =(int)cCenaDecMesta.ObjectVrednost;
            }
            
            
            if (cKolicina != null)
            {
                m_kolicinaDecMesta = (int)cKolicina.ObjectVrednost;
            }



            // Blank-row count. Values above 39 switch on m_prazen and keep only the excess, so 45
            // becomes 6 blank rows. A value of 39 or less leaves m_prazen false, and then the
            // portrait and export layouts add no blank rows at all.
            m_prazniRedovi = (int)cPPR.ObjectVrednost;

            if (m_prazniRedovi > 39)
            {
                m_prazen = true;
                m_prazniRedovi = m_prazniRedovi - 39;
            }
            

            // Maps the page-format code: "01" and "03" give portrait, "02" gives landscape. Any
            // other code leaves m_PrintTip empty, so PrintORPreviewPoTip matches no case and
            // nothing is printed.
            switch (cPFP.Vrednost)
            {
                case "01":
                    m_PrintTip = "A4FormatPortrait";
                    break;

                case "02":
                    m_PrintTip = "A4FormatLandscape";
                    break;
                
                case "03":
                    m_PrintTip = "A4FormatPortrait";
                    break;
            }
			
			
            // The court line is added only for exactly "D"; see the osnovaSud steps in the layout
            // methods.
            if (cPNSUD.Vrednost == "D")
            {
                m_OsnovenSud = true;
            }
            else
            {
                m_OsnovenSud = false;
            }
            

            // In the A4 and export layouts this flag also needs a DEN or ДЕН invoice currency
            // before the amount in words is filled. The A5 layout never reads it.
            if (cPDSBukvi.Vrednost == "D")
            {
                m_pecatiSoBukvi = true;
            }
            else
            {
                m_pecatiSoBukvi = false;
            }

            // Optional header mark, passed to AddImage together with the logo path.
            if (cPOPH != null)
            {
                m_oznakaHederProizvod = cPOPH.Vrednost;
            }

            // Default printer name. It is also passed to the printer dialog to fill its list.
            if (cDPrinter != null)
            {
                m_defaultPrinter = cDPrinter.Vrednost;
            }

            // Only "D" and "N" change the flag. Any other value leaves it at its initial false.
            if (cIPrinter.Vrednost == "D")
            {
                m_izborPrinter = true;
            }
            else if(cIPrinter.Vrednost == "N")
            {
                m_izborPrinter = false;
            }

            // The configured code goes both to the stored config value and to the working field
            // that the picker can overwrite.
            if (cIzvoznaFakturaJazik != null)
            {
                m_IzvoznaJazikConfig = cIzvoznaFakturaJazik.Vrednost;
                m_izvoznaJazik = m_IzvoznaJazikConfig;
            }

            if (cDomasnaFakturaJazik != null)
            {
                m_DomasnaJazikConfig = cDomasnaFakturaJazik.Vrednost;
                m_DomasnaJazik = m_DomasnaJazikConfig;
            }
            
            // Copy count, cast from ObjectVrednost in the same way as the decimal settings.
            if (cBrojKopii != null)
            {
                m_brojNaKopii =(int)cBrojKopii.ObjectVrednost;
            }

            // Home currency code. It is compared untrimmed against the trimmed invoice currency,
            // so trailing spaces in the config value prevent a match.
            if (cValuta != null)
            {
                m_domasnaValuta = cValuta.Vrednost;
            }
        }



      

        /// <summary>
        /// Da se vidi dali je PRINT ili PREVIEW.
        /// </summary>
        public void PrintORPreviewTipFaktura(bool printORpreview)
        {

            // The mode is stored on the instance because the layout methods read it at the end to
            // choose between PrintDocument and PrintPreview.
            m_printOrPreview = printORpreview;

            // Records whether the printer dialog was shown. That decides both whether printing
            // needs the dialog's consent and which flag is passed on to the print form.
            bool izborPecatac = false;

            // The default printer is used unless the dialog handler replaces it.
            printer = m_defaultPrinter;
            if (m_izborPrinter == true)
            {

                // Modal printer dialog. The user's choice comes back only through the
                // onPrintORcancel handler, which sets pecatenjePoIzbor and printer on this
                // instance.
                frmSelectPrinter frmSelecPrinter = new frmSelectPrinter(m_printOrPreview);

                // The handler must be attached before ShowDialog, because the modal call blocks
                // until the dialog closes.
                frmSelecPrinter.onPrintORcancel += new PrintOrCancelEventHandler(this.frmSelectPrinter_onPrintORcancel);

                frmSelecPrinter.FillCombBoxPrinters(m_defaultPrinter);

                frmSelecPrinter.ShowDialog();
                frmSelecPrinter.Dispose();

                izborPecatac = true;

            }

            // After the dialog, printing happens only if the handler reported true. Without the
            // dialog, the default printer is used directly.
            if (izborPecatac == true)
            {
                if (this.pecatenjePoIzbor == true)
                {
                    this.PrintORPreviewPoTip(izborPecatac, printer);
                }
            }
            else
            {
                this.PrintORPreviewPoTip(izborPecatac, printer);
            }
        }


        /// <summary>
        /// Copies the dialog result onto the instance. PrintORCanel becomes the print-allowed flag,
        /// and SelectedPrinter replaces the printer name.
        /// </summary>
        private void frmSelectPrinter_onPrintORcancel(object sender, PrintOrCancelEventArgs arg)
        {
            this.pecatenjePoIzbor = arg.PrintORCanel;
            this.printer = arg.SelectedPrinter;
        }
        

        /// <summary>
        /// Da se smeni tipot na pecatenje na fakturata.
        /// </summary>
        public void PrintORPreviewPoTip(bool izborPecatac, string pecatac)
        {
            // The currency test picks the layout family. The home currency uses the domestic
            // layout for the configured format; any other currency goes to the export portrait
            // layout, whatever the format. For example, Valuta "EUR " trims to "EUR", which
            // differs from a configured "DEN", so PecatiA4FormatPortraitIzvoz runs.
            bool isUsedDomasnaValuta = false;
            if (m_izleznaFaktura.Valuta.Trim() == this.m_domasnaValuta)
            {
                isUsedDomasnaValuta = true;
            }

            // An empty or unknown m_PrintTip matches no case, and the call returns without
            // printing.
            switch (m_PrintTip)
            {
                case "A5Format":
                    if (isUsedDomasnaValuta)
                    {
                        this.PrintORPreviewA5Format(izborPecatac, pecatac);
                    }
                    else
                    {
                        this.PecatiA4FormatPortraitIzvoz(izborPecatac, pecatac);
                    }
                    break;

                case "A4FormatLandscape":
                    if (isUsedDomasnaValuta)
                    {
                        this.PrintORPreviewA4FormatLandscape(izborPecatac, pecatac);
                    }
                    else
                    {
                        this.PecatiA4FormatPortraitIzvoz(izborPecatac, pecatac);
                    }
                    break;

                case "A4FormatPortrait":
                    if (isUsedDomasnaValuta)
                    {
                        this.PrintORPreviewA4FormatPortrait(izborPecatac, pecatac);
                    }
                    else
                    {
                        this.PecatiA4FormatPortraitIzvoz(izborPecatac, pecatac);
                    }
                    break;
            }

        }

        /// <summary>
        /// Da se smeni tipot na pecatenje na fakturata A5Format
        /// </summary>
        private void PrintORPreviewA5Format(bool izborPecatac, string pecatac)
        {

            // Starts from the configured language on every call, so a choice made in the picker
            // during an earlier print does not carry over.
            m_DomasnaJazik =  m_DomasnaJazikConfig;

            // With no configured language, a modal picker opens. Its handler writes the chosen
            // code into m_DomasnaJazik.
            if (m_DomasnaJazik == "")
            {
                frmDomasnaIzbor frmIzbor = new frmDomasnaIzbor();
                frmIzbor.SelectOneOfAllJazici +=new evveVio.IzlezniFakturi.SelectFromAllJaziciEventHandler(frmIzbor_SelectOneOfAllJazici);
                frmIzbor.ShowDialog();
                frmIzbor.Dispose();
            }

            // Still empty means no language was chosen, so the method ends before any form is
            // created.
            if (m_DomasnaJazik == "")
            {
                return;
            }

            #region Domasna Jazik

            CDFakturaJazik cDomasnaFakturaJazik = null;
            // Caption record for the language. When it is null or its FakturaJazik is empty, every
            // caption below stays empty and the separators keep "." and ",".
            cDomasnaFakturaJazik = new CVratiFakturaJazik().FindDomasnaFakturaJazik(m_DomasnaJazik);


            string fakturaBroj = string.Empty;
            string telefon = string.Empty;
            string telefax = string.Empty;
            string danocenBroj = string.Empty;
            string ziroSmetkaOpis = string.Empty;
            string sifra = string.Empty;
            string kod = string.Empty;
            string datum = string.Empty;
            string datumDDO = string.Empty;
            string proizvodOpis = string.Empty;
            string edinecOpis = string.Empty;
            string kolicina = string.Empty;
            string cena = string.Empty;
            string cenaBDDV = string.Empty;
            string tarifaOpis = string.Empty;
            string proDDV = string.Empty;
            string proizvodRabat = string.Empty;
            string proizvodTotal = string.Empty;
            string neto = string.Empty;
            string tran = string.Empty;
            string tranDDV = string.Empty;
            string manip = string.Empty;
            string manipDDV = string.Empty;
            string presDDV = string.Empty;
            string total = string.Empty;
            string rabatDokument = string.Empty;
            string vkupenBRutoRabat = string.Empty;
            string ispratnica = string.Empty;
            string platena = string.Empty;
            string rokPlacanja = string.Empty;
            string vednas = string.Empty;
            string dodena = string.Empty;
            string dogovor = string.Empty;
            string faktnavremeno = string.Empty;
            string sporsud = string.Empty;
            string komentar = string.Empty;
            string fakturant = string.Empty;
            string primil = string.Empty;
            string direktor = string.Empty;
            string decimalSimbol = ".";
            string groupSimbol = ",";

            if (cDomasnaFakturaJazik != null && cDomasnaFakturaJazik.FakturaJazik!="")
            {
                // Captions in this layout end in ": ", while the A4 layouts append a single space.
                // The total caption also carries the invoice currency and a colon, as Total + " "
                // + Valuta + ":".
                fakturaBroj = cDomasnaFakturaJazik.FakturaBroj + ": ";
                datum = cDomasnaFakturaJazik.Datum + ": ";
                datumDDO = cDomasnaFakturaJazik.DatumDDO + ": ";
                telefon = cDomasnaFakturaJazik.Telefon;
                telefax = cDomasnaFakturaJazik.Telefax;
                danocenBroj = cDomasnaFakturaJazik.DanocenBroj;
                ziroSmetkaOpis = cDomasnaFakturaJazik.ZiroSmetka;

                sifra = cDomasnaFakturaJazik.RedenBroj;
                // The item-code caption comes from the application language service, not from the
                // invoice language record.
                ILanguageService languageService = (ILanguageService)ProgramServices.Services.GetService(typeof(ILanguageService));
                kod = languageService.GetString("Code");
                proizvodOpis = cDomasnaFakturaJazik.ProizvodOpis;
                edinecOpis = cDomasnaFakturaJazik.EdinecanMerka;
                kolicina = cDomasnaFakturaJazik.Kolicina;
                cena = cDomasnaFakturaJazik.CenaSoDDV;
                cenaBDDV = cDomasnaFakturaJazik.CenaBezDDV;
                tarifaOpis = cDomasnaFakturaJazik.Tarifa;
                proDDV = cDomasnaFakturaJazik.PresmetanDDV;
                proizvodRabat = cDomasnaFakturaJazik.ProizvodRabat;
                proizvodTotal = cDomasnaFakturaJazik.ProizvodTotal;
                neto = cDomasnaFakturaJazik.NetoIznos;
                tran = cDomasnaFakturaJazik.Transport;
                tranDDV = cDomasnaFakturaJazik.TransportDDV;
                manip = cDomasnaFakturaJazik.ManTrosoci;
                manipDDV = cDomasnaFakturaJazik.ManTrosociDDV;
                presDDV = cDomasnaFakturaJazik.PresmetanDDVTotal;
                total = cDomasnaFakturaJazik.Total + " " + this.m_izleznaFaktura.Valuta + ":";
                rabatDokument = cDomasnaFakturaJazik.RabatDokument;
                vkupenBRutoRabat = cDomasnaFakturaJazik.VkupenBrutoRabat;
                ispratnica = cDomasnaFakturaJazik.Ispratnica;
                platena = cDomasnaFakturaJazik.NacinPlacanje;
                rokPlacanja = cDomasnaFakturaJazik.RokPlacanje;
                vednas = cDomasnaFakturaJazik.Vednas;
                dodena = cDomasnaFakturaJazik.PoDena;
                dogovor = cDomasnaFakturaJazik.PoDogovor;
                faktnavremeno = cDomasnaFakturaJazik.NenavremenoPl;
                sporsud = cDomasnaFakturaJazik.SporSud;
                komentar = cDomasnaFakturaJazik.Komentar;
                fakturant = cDomasnaFakturaJazik.Fakturant;
                primil = cDomasnaFakturaJazik.Primil;
                direktor = cDomasnaFakturaJazik.Direktor;
                decimalSimbol = cDomasnaFakturaJazik.DecimalSimbol;
                groupSimbol = cDomasnaFakturaJazik.GroupSimbol;
            }
            // The separators are set on the shared nfi. They apply to every amount formatted later
            // in this call, and stay until another layout changes them.
            nfi.NumberDecimalSeparator = decimalSimbol;
            nfi.NumberGroupSeparator = groupSimbol;


            #endregion


            // The print form is shown non-modally and refreshed before the dataset is built, so it
            // is already on screen while the data is gathered.
            frmPrintingEx frmPrinting = new frmPrintingEx();

            #region Describe printing

            // The printer flag and name go to the form first, because its PrintDocument reads the
            // flag.
            frmPrinting.SetPrintReportProperties(izborPecatac, pecatac);
            
            if (m_printOrPreview == true)
            {
                frmPrinting.Text = "Printing";
            }
            else
            {
                frmPrinting.Text = "Print preview";
            }

            frmPrinting.Show();	        
            frmPrinting.Refresh();

            #endregion

            #region Describe data and language

            dsStavki dsStavki1 = new dsStavki();
            // Caption row for the report. All arguments are strings, so their order must match the
            // parameters of AddDomasnaFakturaJazik exactly.
            dsStavki1.AddDomasnaFakturaJazik
                (fakturaBroj, datum, datumDDO, sifra, kod, proizvodOpis, edinecOpis,
                 kolicina, cena, cenaBDDV, tarifaOpis, proDDV, proizvodRabat,
                 proizvodTotal, neto, tran, tranDDV, manip, manipDDV, total, rabatDokument, vkupenBRutoRabat,
                 platena, rokPlacanja, faktnavremeno, fakturant, primil, direktor);

            #endregion

            #region Stavki

            int i = 0;
            string cen;
            string kol;
            string nt;
            string izn;
            string tar;
            string pdv;

            // get stavki data and send it to dataset
            foreach (CStavka stavka in m_izleznaFaktura.Stavki)
            {
                // Items with an empty product code are skipped and not counted.
                if (stavka.Proizvod.ProizvodSifra != "")
                {
                    i = i + 1;
                    // The tariff percent uses its default ToString, not nfi, so it follows the
                    // current culture instead of the language's separators.
                    tar = stavka.TarifaProcent.ToString();
                    // NumberDecimalDigits switches from quantity to price precision, so the
                    // quantity must be formatted before the switch. With 3 and 2 places and
                    // default separators, quantity 2 gives "2.000" and price 15 gives "15.00".
                    nfi.NumberDecimalDigits = m_kolicinaDecMesta;
                    kol = stavka.Kolicina.ToString("N", nfi);
                    nfi.NumberDecimalDigits = m_cenaDecMesta;
                    cen = stavka.ProdaznaCena.ToString("N", nfi);

                    izn = stavka.Iznos.ToString("N", nfi);
                    nt = stavka.Neto.ToString("N", nfi);
                    pdv = stavka.DDVPoStavka.ToString("N", nfi);
                    dsStavki1.AddStavki(stavka.Proizvod.ProizvodIme, kol, cen, nt, tar, pdv, izn);
                }
            }
            #endregion

            #region Faktura

            // Customer data is looked up by the trimmed firm code. The result is used without a
            // null check, so the firm must exist.
            CVratiFirma cf = new CVratiFirma();
            CKomintent komintent = cf.FindFirmaGeneralii(m_izleznaFaktura.FirmaSifra.Trim());

            string firma = komintent.Ime;
            string adresa = komintent.Adresa;
            // Postal code and place are joined with one space.
            string mesto = komintent.PostenskiBroj + " " + komintent.Mesto;
            string drza = komintent.Drzava;


            // Dates use the current culture's short date pattern, not the language record.
            string dtval = m_izleznaFaktura.DatumNaDDO.ToShortDateString();
            string rokval = "";
            // RokNaPlacanje 99 leaves the due date blank. Any other value adds that many days to
            // DatumNaDDO: 15 gives the date fifteen days later, and 0 gives DatumNaDDO itself.
            if (m_izleznaFaktura.RokNaPlacanje != 99)
            {
                DateTime transf = m_izleznaFaktura.DatumNaDDO;
                transf = transf.AddDays(m_izleznaFaktura.RokNaPlacanje);
                rokval = transf.ToShortDateString();
            }


            string broj = m_izleznaFaktura.Broj;
            
            // Price precision is set again because the item loop, which otherwise leaves it set,
            // does not run when the invoice has no items.
            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string mgsIZNOS = m_izleznaFaktura.Neto.ToString("N", nfi);
            string ddvPRESMETAN = m_izleznaFaktura.DDV.ToString("N", nfi);

            // The grand total is the value returned by ZaokruziNaDveDecimali for Iznos, printed
            // with price precision. A result of 12.35 with 3 price places prints "12.350" with
            // default separators.
            float all = cZaokruziNaDve.ZaokruziNaDveDecimali(m_izleznaFaktura.Iznos);
            string vkupno = all.ToString("N", nfi);


            string fakVodi = "";
            CCheckLice chkLice = new CCheckLice();
            // The issuer's description is used only when the lookup reports success; otherwise
            // that field stays empty.
            CSuccesfullNajde succLice = chkLice.FindLice(m_izleznaFaktura.FakturantID.Trim());
            if (succLice.Successful == true)
            {
                fakVodi = succLice.Opis.Trim();
            }

            string isprat = "";
            // In this layout the delivery-note caption and number are joined into a single field.
            if (m_izleznaFaktura.IspratnicaBroj != "")
            {
                isprat = ispratnica + " " + m_izleznaFaktura.IspratnicaBroj.Trim();
            }

            // The seven trailing positions are passed empty here. The A4 methods fill them with
            // the payment term, the amount in words and its caption, the payment method, the
            // comment and its caption, and the delivery-note caption.
            dsStavki1.AddFakturaGeneral(broj, isprat, dtval, rokval, firma, adresa,
                mesto, drza, fakVodi, m_izleznaFaktura.StokataJaPrimil, m_izleznaFaktura.Direktor, mgsIZNOS,
                ddvPRESMETAN, vkupno, "", "", "", "", "", "", "");

            #endregion





            #region Korisnik

            // Own-company record. A null result is replaced by a new CKorisnik, so the property
            // reads below do not dereference null.
            CVratiKorisnik vratiKorisnik = new CVratiKorisnik();
            CKorisnik korisnik = vratiKorisnik.FindKorisnik();
            if (korisnik == null)
            {
                korisnik = new CKorisnik();
            }


            // The court line needs both the config flag and a non-empty court in the company
            // record. It is the dispute caption, a space and the trimmed court.
            string osnovaSud = "";
            if (m_OsnovenSud == true)
            {
                if (korisnik.OsnovenSud != "")
                {
                    osnovaSud = sporsud + " " + korisnik.OsnovenSud.Trim();
                }
            }

            // Phone, fax and tax number are each built as caption, space, value. The two empty
            // positions are the ones the export layout fills with the account name and the bank.
            dsStavki1.AddFakturant(korisnik.Ime, korisnik.Adresa, korisnik.Mesto,
                (telefon + " " + korisnik.Telefon),
                (telefax + " " + korisnik.Telefax), "", "",
                (danocenBroj + " " + korisnik.DanocenBroj), osnovaSud);

            // Logo path, given as a file URI under the application folder.
            string imageP = "file:///" + Application.StartupPath + "\\KO01.jpg";

            string licenseOpis = string.Empty;
            // Without a valid license, a fixed Cyrillic notice is passed to AddImage with the
            // logo; with a valid license it stays empty.
            if (!LicenseCheker.isLicenseEx())
            {
                licenseOpis = "пробна фактура";
            }


            dsStavki1.AddImage(imageP, m_oznakaHederProizvod, licenseOpis);

            CVratiZiroSmetka cZiro = new CVratiZiroSmetka();
            System.Collections.ArrayList ziroSmetki = cZiro.FindAllZiroSmetki();

            // Slots 1 to 4 hold the account lines for AddZiroSmetki, and unfilled slots stay empty
            // strings. Accounts whose number starts with a space are skipped, and Substring(0, 1)
            // requires a non-empty number.
            string[] ii = new string[256];
            ii[1] = string.Empty;
            ii[2] = string.Empty;
            ii[3] = string.Empty;
            ii[4] = string.Empty;

            int j = 0;
            foreach (CZiroSmetka ziroSmetka in ziroSmetki)
            {
                string kji = ziroSmetka.ZiroSmetka.Substring(0, 1);
                if (kji != " ")
                {
                    // This layout stops at three accounts: the break fires when a fourth valid
                    // account arrives, so slot 4 stays empty. With five valid accounts, slots 1 to
                    // 3 are filled.
                    if (j == 3)
                    {
                        break;
                    }
                    else
                    {
                        j = j + 1;
                        // Each line starts with a space, followed by the account caption, the
                        // number, " - " and the bank.
                        ii[j] = " " + ziroSmetkaOpis + " " +
                            ziroSmetka.ZiroSmetka + " - " +
                            ziroSmetka.DeponentnaBanka;
                    }
                }

            }

            dsStavki1.AddZiroSmetki(ii[1], ii[2], ii[3], ii[4]);

            // The three 1/0 flags from configuration are added last, just before the dataset is
            // handed to the form.
            dsStavki1.AddConfigPecatenje(daliDirektor, daliRabat, daliKorisnik);

            frmPrinting.AddDataSource(dsStavki1);

            // True prints m_brojNaKopii copies through the form; false calls the form's
            // PrintPreview.
            if (m_printOrPreview == true)
            {
                frmPrinting.PrintDocument((short)m_brojNaKopii);
            }
            else
            {
                frmPrinting.PrintPreview();
            }

            #endregion
        }



        /// <summary>
        /// Da se smeni tipot na pecatenje na fakturata A4FormatPortrait
        /// </summary>
        private void PrintORPreviewA4FormatPortrait(bool izborPecatac, string pecatac)
        {

            // Same language selection as the A5 layout: the config value first, the picker if it
            // is empty, and an early return if it is still empty.
            m_DomasnaJazik =  m_DomasnaJazikConfig;

            if (m_DomasnaJazik == "")
            {
                frmDomasnaIzbor frmIzbor = new frmDomasnaIzbor();
                frmIzbor.SelectOneOfAllJazici +=new evveVio.IzlezniFakturi.SelectFromAllJaziciEventHandler(frmIzbor_SelectOneOfAllJazici);
                frmIzbor.ShowDialog();
                frmIzbor.Dispose();
            }

            if (m_DomasnaJazik == "")
            {
                return;
            }

            #region Domasna Jazik

            CDFakturaJazik cDomasnaFakturaJazik = null;
            cDomasnaFakturaJazik = new CVratiFakturaJazik().FindDomasnaFakturaJazik(m_DomasnaJazik);


            string fakturaBroj = string.Empty;
            string telefon = string.Empty;
            string telefax = string.Empty;
            string danocenBroj = string.Empty;
            string ziroSmetkaOpis = string.Empty;
            string sifra = string.Empty;
            string kod = string.Empty;
            string datum = string.Empty;
            string datumDDO = string.Empty;
            string proizvodOpis = string.Empty;
            string edinecOpis = string.Empty;
            string kolicina = string.Empty;
            string cena = string.Empty;
            string cenaBDDV = string.Empty;
            string tarifaOpis = string.Empty;
            string proDDV = string.Empty;
            string proizvodRabat = string.Empty;
            string proizvodTotal = string.Empty;
            string neto = string.Empty;
            string tran = string.Empty;
            string tranDDV = string.Empty;
            string manip = string.Empty;
            string manipDDV = string.Empty;
            string presDDV = string.Empty;
            string total = string.Empty;
            string rabatDokument = string.Empty;
            string vkupenBRutoRabat = string.Empty;
            string ispratnica = string.Empty;
            string platena = string.Empty;
            string rokPlacanja = string.Empty;
            string vednas = string.Empty;
            string dodena = string.Empty;
            string dogovor = string.Empty;
            string faktnavremeno = string.Empty;
            string sporsud = string.Empty;
            string komentar = string.Empty;
            string fakturant = string.Empty;
            string primil = string.Empty;
            string direktor = string.Empty;
            string soBukvi = string.Empty;
            string decimalSimbol = ".";
            string groupSimbol = ",";

            if (cDomasnaFakturaJazik != null && cDomasnaFakturaJazik.FakturaJazik != "")
            {
                // Captions end with a single space here, and the total caption carries the
                // currency without a trailing colon.
                fakturaBroj = cDomasnaFakturaJazik.FakturaBroj + " ";
                datum = cDomasnaFakturaJazik.Datum + " ";
                datumDDO = cDomasnaFakturaJazik.DatumDDO + " ";
                telefon = cDomasnaFakturaJazik.Telefon;
                telefax = cDomasnaFakturaJazik.Telefax;
                danocenBroj = cDomasnaFakturaJazik.DanocenBroj;
                ziroSmetkaOpis = cDomasnaFakturaJazik.ZiroSmetka;

                sifra = cDomasnaFakturaJazik.RedenBroj;
                ILanguageService languageService = (ILanguageService)ProgramServices.Services.GetService(typeof(ILanguageService));
                kod = languageService.GetString("Code");
                proizvodOpis = cDomasnaFakturaJazik.ProizvodOpis;
                edinecOpis = cDomasnaFakturaJazik.EdinecanMerka;
                kolicina = cDomasnaFakturaJazik.Kolicina;
                cena = cDomasnaFakturaJazik.CenaSoDDV;
                cenaBDDV = cDomasnaFakturaJazik.CenaBezDDV;
                tarifaOpis = cDomasnaFakturaJazik.Tarifa;
                proDDV = cDomasnaFakturaJazik.PresmetanDDV;
                proizvodRabat = cDomasnaFakturaJazik.ProizvodRabat;
                proizvodTotal = cDomasnaFakturaJazik.ProizvodTotal;
                neto = cDomasnaFakturaJazik.NetoIznos;
                tran = cDomasnaFakturaJazik.Transport;
                tranDDV = cDomasnaFakturaJazik.TransportDDV;
                manip = cDomasnaFakturaJazik.ManTrosoci;
                manipDDV = cDomasnaFakturaJazik.ManTrosociDDV;
                presDDV = cDomasnaFakturaJazik.PresmetanDDVTotal;
                total = cDomasnaFakturaJazik.Total + " " + this.m_izleznaFaktura.Valuta;
                rabatDokument = cDomasnaFakturaJazik.RabatDokument;
                vkupenBRutoRabat = cDomasnaFakturaJazik.VkupenBrutoRabat;
                ispratnica = cDomasnaFakturaJazik.Ispratnica;
                platena = cDomasnaFakturaJazik.NacinPlacanje;
                rokPlacanja = cDomasnaFakturaJazik.RokPlacanje;
                vednas = cDomasnaFakturaJazik.Vednas;
                dodena = cDomasnaFakturaJazik.PoDena;
                dogovor = cDomasnaFakturaJazik.PoDogovor;
                faktnavremeno = cDomasnaFakturaJazik.NenavremenoPl;
                sporsud = cDomasnaFakturaJazik.SporSud;
                komentar = cDomasnaFakturaJazik.Komentar;
                fakturant = cDomasnaFakturaJazik.Fakturant;
                primil = cDomasnaFakturaJazik.Primil;
                direktor = cDomasnaFakturaJazik.Direktor;
                // The amount-in-words caption is read here. The A5 layout does not read it.
                soBukvi = cDomasnaFakturaJazik.SoBukvi;
                decimalSimbol = cDomasnaFakturaJazik.DecimalSimbol;
                groupSimbol = cDomasnaFakturaJazik.GroupSimbol;
            }
            nfi.NumberDecimalSeparator = decimalSimbol;
            nfi.NumberGroupSeparator = groupSimbol;

            #endregion


            // Portrait form; its page size and margins are set in frmPrintingPortrait.
            frmPrintingPortrait frmPrinting = new frmPrintingPortrait();

            #region Describe printing


            frmPrinting.SetPrintReportProperties(izborPecatac, pecatac);
            
            if (m_printOrPreview == true)
            {
                frmPrinting.Text = "Printing";
            }
            else
            {
                frmPrinting.Text = "Print preview";
            }

            frmPrinting.Show();	        
            frmPrinting.Refresh();

            #endregion

            #region Describe data and language

            dsStavki dsStavki1 = new dsStavki();
            dsStavki1.AddDomasnaFakturaJazik
                (fakturaBroj, datum, datumDDO, sifra, kod, proizvodOpis, edinecOpis,
                 kolicina, cena, cenaBDDV, tarifaOpis, proDDV, proizvodRabat,
                 proizvodTotal, neto, tran, tranDDV, manip, manipDDV, total, rabatDokument, vkupenBRutoRabat,
                 platena, rokPlacanja, faktnavremeno, fakturant, primil, direktor);

            #endregion

            #region Faktura
            CVratiFirma cf = new CVratiFirma();
            CKomintent komintent = cf.FindFirmaGeneralii(m_izleznaFaktura.FirmaSifra.Trim());
            string firma = komintent.Ime;
            string adresa = komintent.Adresa;
            string mesto = komintent.PostenskiBroj + " " + komintent.Mesto;
            string drza = komintent.Drzava;



            string dtval = m_izleznaFaktura.DatumNaDDO.ToShortDateString();
            string rokval = "";
            if (m_izleznaFaktura.RokNaPlacanje != 99)
            {
                DateTime transf = m_izleznaFaktura.DatumNaDDO;
                transf = transf.AddDays(m_izleznaFaktura.RokNaPlacanje);
                rokval = transf.ToShortDateString();
            }


            string broj = m_izleznaFaktura.Broj;

            // Nothing has been formatted yet in this call, and nfi may still hold another print's
            // precision, so price precision is set before the totals.
            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string mgsIZNOS = m_izleznaFaktura.Neto.ToString("N", nfi);
            string ddvPRESMETAN = m_izleznaFaktura.DDV.ToString("N", nfi);


            string fakVodi = "";
            CCheckLice chkLice = new CCheckLice();
            CSuccesfullNajde succLice = chkLice.FindLice(m_izleznaFaktura.FakturantID.Trim());
            if (succLice.Successful == true)
            {
                fakVodi = succLice.Opis.Trim();
            }

            string rokPlakanja = "";
            // Payment term text: 0 gives the Vednas caption, 99 the PoDogovor caption, and any
            // other value the day count followed by PoDena. For example, 30 gives "30 " plus that
            // caption.
            if (m_izleznaFaktura.RokNaPlacanje == 0)
            {
                rokPlakanja = vednas;
            }
            else if (m_izleznaFaktura.RokNaPlacanje == 99)
            {
                rokPlakanja = dogovor;
            }
            else
            {
                rokPlakanja = m_izleznaFaktura.RokNaPlacanje.ToString().Trim() + " " + dodena;
            }



            // Whole-invoice discount amount, printed with price precision.
            float vkupenRabat = m_izleznaFaktura.VkupenRabatNaFaktura;


            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string netoTransport = m_izleznaFaktura.TransportBezDDV.ToString("N", nfi);
            string ddvTransport = m_izleznaFaktura.DDV_Transport.ToString("N", nfi);

            string otstapkavkupno = vkupenRabat.ToString("N", nfi);

            // The discount percent always uses two decimals, so 5 prints "5.00%" with default
            // separators. Price precision is restored right after for the handling-cost amounts.
            nfi.NumberDecimalDigits = 2;
            string odmetka = m_izleznaFaktura.RabatProcent.ToString("N", nfi) + "%";
            
            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string netoTrosok = m_izleznaFaktura.ManipulativniTrosociBezDDV.ToString("N", nfi);
            string ddvTrosok = m_izleznaFaktura.DDV_ManTrosok.ToString("N", nfi);



            // Grand total, obtained and formatted as in the A5 layout.
            float all = cZaokruziNaDve.ZaokruziNaDveDecimali(m_izleznaFaktura.Iznos);
            string vkupno = all.ToString("N", nfi);


            string soBukviIznos = "";
            string soBukvi1 = "";
            
            // The amount in words is filled only when it is enabled in config and the trimmed
            // currency is exactly "DEN" or "ДЕН". Otherwise both the words and their caption stay
            // empty.
            if (m_pecatiSoBukvi == true)
            { 
                if (m_izleznaFaktura.Valuta.Trim() == "DEN" || m_izleznaFaktura.Valuta.Trim() == "ДЕН")
                {
                    // this.soBukvi is the converter field; the plain soBukvi in this method is the
                    // caption string declared above.
                    soBukviIznos = this.soBukvi.VratiSoBukvi(all);
                    soBukvi1 = soBukvi;
                }
            }


            string isprat = "";
            string isprat1 = "";
            // Number and caption are passed separately, so the caption is empty whenever there is
            // no delivery note.
            if (m_izleznaFaktura.IspratnicaBroj != "")
            {
                isprat = m_izleznaFaktura.IspratnicaBroj.Trim();
                isprat1 = ispratnica;
            }

            string komFaktura = "";
            string komFaktura1 = "";
            // Likewise, the comment caption is filled only when the invoice has a comment.
            if (m_izleznaFaktura.Komentar != "")
            {
                komFaktura = m_izleznaFaktura.Komentar.Trim();
                komFaktura1 = komentar;
            }

            // za nacinot na placanje
            string nacinPlakanje = "";
            CVratiNacinNaPlacanje cVNP = new CVratiNacinNaPlacanje();
            // Payment-method description, looked up from the invoice's trimmed payment code. It
            // stays empty when the lookup fails.
            CSuccesfullNajde succPlakanje = cVNP.FindPlacanje(m_izleznaFaktura.Placanje.Trim());
            if (succPlakanje.Successful == true)
            {
                nacinPlakanje = succPlakanje.Opis;
            }
            

            // Unlike the A5 call, all trailing positions are filled here.
            dsStavki1.AddFakturaGeneral(broj, isprat, dtval, rokval, firma, adresa,
                mesto, drza, fakVodi, m_izleznaFaktura.StokataJaPrimil, m_izleznaFaktura.Direktor, mgsIZNOS,
                ddvPRESMETAN, vkupno, rokPlakanja, soBukviIznos, soBukvi1, nacinPlakanje, komFaktura, komFaktura1, isprat1);

            #endregion





            #region Korisnik

            // The company block, court line, logo and license notice are built as in the A5
            // layout.
            CVratiKorisnik vratiKorisnik = new CVratiKorisnik();
            CKorisnik korisnik = vratiKorisnik.FindKorisnik();
            if (korisnik == null)
            {
                korisnik = new CKorisnik();
            }

            string osnovaSud = "";
            if (m_OsnovenSud == true)
            {
                if (korisnik.OsnovenSud != "")
                {
                    osnovaSud = sporsud + " " + korisnik.OsnovenSud.Trim();
                }
            }

            dsStavki1.AddFakturant(korisnik.Ime, korisnik.Adresa, korisnik.Mesto,
                (telefon + " " + korisnik.Telefon),
                (telefax + " " + korisnik.Telefax), "", "",
                (danocenBroj + " " + korisnik.DanocenBroj), osnovaSud);

            string imageP = "file:///" + Application.StartupPath + "\\KO01.jpg";

            string licenseOpis = string.Empty;
            if (!LicenseCheker.isLicenseEx())
            {
                licenseOpis = "пробна фактура";
            }


            dsStavki1.AddImage(imageP, m_oznakaHederProizvod, licenseOpis);

            CVratiZiroSmetka cZiro = new CVratiZiroSmetka();
            System.Collections.ArrayList ziroSmetki = cZiro.FindAllZiroSmetki();

            string[] ii = new string[256];
            ii[1] = string.Empty;
            ii[2] = string.Empty;
            ii[3] = string.Empty;
            ii[4] = string.Empty;

            int j = 0;
            foreach (CZiroSmetka ziroSmetka in ziroSmetki)
            {
                string kji = ziroSmetka.ZiroSmetka.Substring(0, 1);
                if (kji != " ")
                {
                    // This layout keeps up to four accounts. With five valid accounts, slots 1 to
                    // 4 are filled and the fifth triggers the break.
                    if (j == 4)
                    {
                        break;
                    }
                    else
                    {
                        j = j + 1;
                        // Unlike the A5 lines, these have no leading space.
                        ii[j] = ziroSmetkaOpis + " " +
                            ziroSmetka.ZiroSmetka + " - " +
                            ziroSmetka.DeponentnaBanka;
                    }
                }

            }

            dsStavki1.AddZiroSmetki(ii[1], ii[2], ii[3], ii[4]);

            #endregion
            #region Stavki po tip


            // VAT sum per integer rate. The index is the rate truncated to int, so every rate must
            // lie between 0 and 99. Two 18% items with DDVPoStavka 10 and 8 leave DDVt2[18] at 18.
            float[] DDVt2 = new float[100];
            
            int i = 0;
            // get stavki data and send it to dataset
            foreach (CStavka stavka in m_izleznaFaktura.Stavki)
            {
                if (stavka.Proizvod.ProizvodSifra != "")
                {
                    i = i + 1;
                    string redNum = i.ToString();
                    string sifraNum = stavka.Proizvod.ProizvodSifra.Trim();
                    string naziv = stavka.Proizvod.ProizvodIme.Trim();
                    nfi.NumberDecimalDigits = m_kolicinaDecMesta;
                    string kolicina1 = stavka.Kolicina.ToString("N", nfi);
                    string merki = stavka.Proizvod.Edmerka.Edmerka.Trim();
                    string tarifa = stavka.TarifaProcent.ToString().Trim();
                    // Single-digit rates get two leading spaces, so 5 becomes "  5" and the text
                    // is Tarifa + "   " + "  5" + "%". A rate of 18 stays "18".
                    if (tarifa.Length == 1)
                    {
                        tarifa = "  " + stavka.TarifaProcent.ToString();
                    }
                    string tarifa1 = stavka.Tarifa.Trim() + "   " + tarifa + "%";

                    // Discount percent with two decimals, then back to price precision for the
                    // prices, VAT and amount.
                    nfi.NumberDecimalDigits = 2;
                    string rabat = stavka.RabatProcent.ToString("N", nfi);

                    nfi.NumberDecimalDigits = m_cenaDecMesta;
                    string proCena = stavka.ProdaznaCena.ToString("N", nfi);
                    string proCenaBezDDV = stavka.ProdaznaCenaBezDDV.ToString("N", nfi);
                    // Item VAT and amount are shown after the document discount, by multiplying
                    // with (1 - RabatProcent / 100).
                    string ddv = (stavka.PresmetanDDV * (1 - m_izleznaFaktura.RabatProcent / 100)).ToString("N", nfi);
                    string iznos = ((stavka.Iznos) * (1 - m_izleznaFaktura.RabatProcent / 100)).ToString("N", nfi);

                    // The unscaled DDVPoStavka is summed here; the discount factor is applied once
                    // per rate after the loop.
                    DDVt2[(int)stavka.TarifaProcent] = DDVt2[(int)stavka.TarifaProcent] + stavka.DDVPoStavka;

                    dsStavki1.AddStavkiPoTip(redNum, sifraNum, naziv,
                        kolicina1, merki, proCena, proCenaBezDDV,
                        tarifa1, ddv, rabat, iznos);
                }
            }
            nfi.NumberDecimalDigits = m_cenaDecMesta;


            // Rate 0 is never listed because h starts at 1. Each non-zero rate becomes one row,
            // captioned presDDV plus for example " 18%:", with its discounted sum.
            for (int h=1; h<=99; h++)
            {
                if (DDVt2[h] != 0)
                {
                    DDVt2[h] = DDVt2[h] * (1 - m_izleznaFaktura.RabatProcent / 100);
                    string DDVt3 = DDVt2[h].ToString("N", nfi);
                    dsStavki1.AddPresmetanDDV(presDDV + " " + h.ToString()+"%:", DDVt3);
                }
            }


            // The two empty positions are where the export layout puts its 5% and 18% VAT totals.
            // This layout reports rates through AddPresmetanDDV instead.
            dsStavki1.AddIznosi(netoTransport, ddvTransport, otstapkavkupno,
                netoTrosok, ddvTrosok, "", "", odmetka);

            // Blank rows are appended only when PRAZNI_REDOVI exceeded 39; m_prazniRedovi then
            // holds the excess.
            if (m_prazen == true)
            {
                for (int p = 1; p <= m_prazniRedovi; p++)
                {
                    dsStavki1.AddTools(string.Empty);
                }
            }


            dsStavki1.AddConfigPecatenje(daliDirektor, daliRabat, daliKorisnik);
            frmPrinting.AddDataSource(dsStavki1);

            if (m_printOrPreview == true)
            {
                frmPrinting.PrintDocument((short)m_brojNaKopii);
            }
            else
            {
                frmPrinting.PrintPreview();
            }

            #endregion
        }



        /// <summary>
        /// Da se smeni tipot na pecatenje na fakturata A4FormatLandscape
        /// </summary>
        private void PrintORPreviewA4FormatLandscape(bool izborPecatac, string pecatac)
        {
            // Same flow as the portrait layout, but using frmPrintingLandscape. It differs in the
            // caption of the VAT-rate rows and in adding no blank rows.
            m_DomasnaJazik =  m_DomasnaJazikConfig;

            if (m_DomasnaJazik == "")
            {
                frmDomasnaIzbor frmIzbor = new frmDomasnaIzbor();
                frmIzbor.SelectOneOfAllJazici +=new evveVio.IzlezniFakturi.SelectFromAllJaziciEventHandler(frmIzbor_SelectOneOfAllJazici);
                frmIzbor.ShowDialog();
                frmIzbor.Dispose();
            }

            if (m_DomasnaJazik == "")
            {
                return;
            }

            #region Domasna Jazik

            CDFakturaJazik cDomasnaFakturaJazik = null;
            cDomasnaFakturaJazik = new CVratiFakturaJazik().FindDomasnaFakturaJazik(m_DomasnaJazik);


            string fakturaBroj = string.Empty;
            string telefon = string.Empty;
            string telefax = string.Empty;
            string danocenBroj = string.Empty;
            string ziroSmetkaOpis = string.Empty;
            string sifra = string.Empty;
            string kod = string.Empty;
            string datum = string.Empty;
            string datumDDO = string.Empty;
            string proizvodOpis = string.Empty;
            string edinecOpis = string.Empty;
            string kolicina = string.Empty;
            string cena = string.Empty;
            string cenaBDDV = string.Empty;
            string tarifaOpis = string.Empty;
            string proDDV = string.Empty;
            string proizvodRabat = string.Empty;
            string proizvodTotal = string.Empty;
            string neto = string.Empty;
            string tran = string.Empty;
            string tranDDV = string.Empty;
            string manip = string.Empty;
            string manipDDV = string.Empty;
            string presDDV = string.Empty;
            string total = string.Empty;
            string rabatDokument = string.Empty;
            string vkupenBRutoRabat = string.Empty;
            string ispratnica = string.Empty;
            string platena = string.Empty;
            string rokPlacanja = string.Empty;
            string vednas = string.Empty;
            string dodena = string.Empty;
            string dogovor = string.Empty;
            string faktnavremeno = string.Empty;
            string sporsud = string.Empty;
            string komentar = string.Empty;
            string fakturant = string.Empty;
            string primil = string.Empty;
            string direktor = string.Empty;
            string soBukvi = string.Empty;
            string decimalSimbol = ".";
            string groupSimbol = ",";

            if (cDomasnaFakturaJazik != null && cDomasnaFakturaJazik.FakturaJazik != "")
            {
                fakturaBroj = cDomasnaFakturaJazik.FakturaBroj + " ";
                datum = cDomasnaFakturaJazik.Datum + " ";
                datumDDO = cDomasnaFakturaJazik.DatumDDO + " ";
                telefon = cDomasnaFakturaJazik.Telefon;
                telefax = cDomasnaFakturaJazik.Telefax;
                danocenBroj = cDomasnaFakturaJazik.DanocenBroj;
                ziroSmetkaOpis = cDomasnaFakturaJazik.ZiroSmetka;

                sifra = cDomasnaFakturaJazik.RedenBroj;
                ILanguageService languageService = (ILanguageService)ProgramServices.Services.GetService(typeof(ILanguageService));
                kod = languageService.GetString("Code");
                proizvodOpis = cDomasnaFakturaJazik.ProizvodOpis;
                edinecOpis = cDomasnaFakturaJazik.EdinecanMerka;
                kolicina = cDomasnaFakturaJazik.Kolicina;
                cena = cDomasnaFakturaJazik.CenaSoDDV;
                cenaBDDV = cDomasnaFakturaJazik.CenaBezDDV;
                tarifaOpis = cDomasnaFakturaJazik.Tarifa;
                proDDV = cDomasnaFakturaJazik.PresmetanDDV;
                proizvodRabat = cDomasnaFakturaJazik.ProizvodRabat;
                proizvodTotal = cDomasnaFakturaJazik.ProizvodTotal;
                neto = cDomasnaFakturaJazik.NetoIznos;
                tran = cDomasnaFakturaJazik.Transport;
                tranDDV = cDomasnaFakturaJazik.TransportDDV;
                manip = cDomasnaFakturaJazik.ManTrosoci;
                manipDDV = cDomasnaFakturaJazik.ManTrosociDDV;
                presDDV = cDomasnaFakturaJazik.PresmetanDDVTotal;
                total = cDomasnaFakturaJazik.Total + " " + this.m_izleznaFaktura.Valuta;
                rabatDokument = cDomasnaFakturaJazik.RabatDokument;
                vkupenBRutoRabat = cDomasnaFakturaJazik.VkupenBrutoRabat;
                ispratnica = cDomasnaFakturaJazik.Ispratnica;
                platena = cDomasnaFakturaJazik.NacinPlacanje;
                rokPlacanja = cDomasnaFakturaJazik.RokPlacanje;
                vednas = cDomasnaFakturaJazik.Vednas;
                dodena = cDomasnaFakturaJazik.PoDena;
                dogovor = cDomasnaFakturaJazik.PoDogovor;
                faktnavremeno = cDomasnaFakturaJazik.NenavremenoPl;
                sporsud = cDomasnaFakturaJazik.SporSud;
                komentar = cDomasnaFakturaJazik.Komentar;
                fakturant = cDomasnaFakturaJazik.Fakturant;
                primil = cDomasnaFakturaJazik.Primil;
                direktor = cDomasnaFakturaJazik.Direktor;
                soBukvi = cDomasnaFakturaJazik.SoBukvi;
                decimalSimbol = cDomasnaFakturaJazik.DecimalSimbol;
                groupSimbol = cDomasnaFakturaJazik.GroupSimbol;
            }
            nfi.NumberDecimalSeparator = decimalSimbol;
            nfi.NumberGroupSeparator = groupSimbol;

            #endregion


            frmPrintingLandscape frmPrinting = new frmPrintingLandscape();

            #region Describe printing

            frmPrinting.SetPrintReportProperties(izborPecatac, pecatac);
            
            if (m_printOrPreview == true)
            {
                frmPrinting.Text = "Printing";
            }
            else
            {
                frmPrinting.Text = "Print preview";
            }

            frmPrinting.Show();	        
            frmPrinting.Refresh();

            #endregion

            #region Describe data and language

            dsStavki dsStavki1 = new dsStavki();
            dsStavki1.AddDomasnaFakturaJazik
                (fakturaBroj, datum, datumDDO, sifra, kod, proizvodOpis, edinecOpis,
                 kolicina, cena, cenaBDDV, tarifaOpis, proDDV, proizvodRabat,
                 proizvodTotal, neto, tran, tranDDV, manip, manipDDV, total, rabatDokument, vkupenBRutoRabat,
                 platena, rokPlacanja, faktnavremeno, fakturant, primil, direktor);

            #endregion

            #region Faktura
            CVratiFirma cf = new CVratiFirma();
            CKomintent komintent = cf.FindFirmaGeneralii(m_izleznaFaktura.FirmaSifra.Trim());
            string firma = komintent.Ime;
            string adresa = komintent.Adresa;
            string mesto = komintent.PostenskiBroj + " " + komintent.Mesto;
            string drza = komintent.Drzava;



            string dtval = m_izleznaFaktura.DatumNaDDO.ToShortDateString();
            string rokval = "";
            if (m_izleznaFaktura.RokNaPlacanje != 99)
            {
                DateTime transf = m_izleznaFaktura.DatumNaDDO;
                transf = transf.AddDays(m_izleznaFaktura.RokNaPlacanje);
                rokval = transf.ToShortDateString();
            }


            string broj = m_izleznaFaktura.Broj;

            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string mgsIZNOS = m_izleznaFaktura.Neto.ToString("N", nfi);
            string ddvPRESMETAN = m_izleznaFaktura.DDV.ToString("N", nfi);


            string fakVodi = "";
            CCheckLice chkLice = new CCheckLice();
            CSuccesfullNajde succLice = chkLice.FindLice(m_izleznaFaktura.FakturantID.Trim());
            if (succLice.Successful == true)
            {
                fakVodi = succLice.Opis.Trim();
            }


            string rokPlakanja = "";
            if (m_izleznaFaktura.RokNaPlacanje == 0)
            {
                rokPlakanja = vednas;
            }
            else if (m_izleznaFaktura.RokNaPlacanje == 99)
            {
                rokPlakanja = dogovor;
            }
            else
            {
                rokPlakanja = m_izleznaFaktura.RokNaPlacanje.ToString().Trim() + " " + dodena;
            }



            float vkupenRabat = m_izleznaFaktura.VkupenRabatNaFaktura;


            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string netoTransport = m_izleznaFaktura.TransportBezDDV.ToString("N", nfi);
            string ddvTransport = m_izleznaFaktura.DDV_Transport.ToString("N", nfi);

            string otstapkavkupno = vkupenRabat.ToString("N", nfi);

            nfi.NumberDecimalDigits = 2;
            string odmetka = m_izleznaFaktura.RabatProcent.ToString("N", nfi) + "%";
            
            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string netoTrosok = m_izleznaFaktura.ManipulativniTrosociBezDDV.ToString("N", nfi);
            string ddvTrosok = m_izleznaFaktura.DDV_ManTrosok.ToString("N", nfi);



            float all = cZaokruziNaDve.ZaokruziNaDveDecimali(m_izleznaFaktura.Iznos);
            string vkupno = all.ToString("N", nfi);


            string soBukviIznos = "";
            string soBukvi1 = "";
            
            if (m_pecatiSoBukvi == true)
            { 
                if (m_izleznaFaktura.Valuta.Trim() == "DEN" || m_izleznaFaktura.Valuta.Trim() == "ДЕН")
                {
                    soBukviIznos = this.soBukvi.VratiSoBukvi(all);
                    soBukvi1 = soBukvi;
                }
            }


            string isprat = "";
            string isprat1 = "";
            if (m_izleznaFaktura.IspratnicaBroj != "")
            {
                isprat = m_izleznaFaktura.IspratnicaBroj.Trim();
                isprat1 = ispratnica;
            }

            string komFaktura = "";
            string komFaktura1 = "";
            if (m_izleznaFaktura.Komentar != "")
            {
                komFaktura = m_izleznaFaktura.Komentar.Trim();
                komFaktura1 = komentar;
            }

            // za nacinot na placanje
            string nacinPlakanje = "";
            CVratiNacinNaPlacanje cVNP = new CVratiNacinNaPlacanje();
            CSuccesfullNajde succPlakanje = cVNP.FindPlacanje(m_izleznaFaktura.Placanje.Trim());
            if (succPlakanje.Successful == true)
            {
                nacinPlakanje = succPlakanje.Opis;
            }
            

            dsStavki1.AddFakturaGeneral(broj, isprat, dtval, rokval, firma, adresa,
                mesto, drza, fakVodi, m_izleznaFaktura.StokataJaPrimil, m_izleznaFaktura.Direktor, mgsIZNOS,
                ddvPRESMETAN, vkupno, rokPlakanja, soBukviIznos, soBukvi1, nacinPlakanje, komFaktura, komFaktura1, isprat1);

            #endregion





            #region Korisnik

            CVratiKorisnik vratiKorisnik = new CVratiKorisnik();
            CKorisnik korisnik = vratiKorisnik.FindKorisnik();
            if (korisnik == null)
            {
                korisnik = new CKorisnik();
            }

            string osnovaSud = "";
            if (m_OsnovenSud == true)
            {
                if (korisnik.OsnovenSud != "")
                {
                    osnovaSud = sporsud + " " + korisnik.OsnovenSud.Trim();
                }
            }

            dsStavki1.AddFakturant(korisnik.Ime, korisnik.Adresa, korisnik.Mesto,
                (telefon + " " + korisnik.Telefon),
                (telefax + " " + korisnik.Telefax), "", "",
                (danocenBroj + " " + korisnik.DanocenBroj), osnovaSud);

            string imageP = "file:///" + Application.StartupPath + "\\KO01.jpg";

            string licenseOpis = string.Empty;
            if (!LicenseCheker.isLicenseEx())
            {
                licenseOpis = "пробна фактура";
            }


            dsStavki1.AddImage(imageP, m_oznakaHederProizvod, licenseOpis);


            CVratiZiroSmetka cZiro = new CVratiZiroSmetka();
            System.Collections.ArrayList ziroSmetki = cZiro.FindAllZiroSmetki();

            string[] ii = new string[256];
            ii[1] = string.Empty;
            ii[2] = string.Empty;
            ii[3] = string.Empty;
            ii[4] = string.Empty;

            int j = 0;
            foreach (CZiroSmetka ziroSmetka in ziroSmetki)
            {
                string kji = ziroSmetka.ZiroSmetka.Substring(0, 1);
                if (kji != " ")
                {
                    if (j == 4)
                    {
                        break;
                    }
                    else
                    {
                        j = j + 1;
                        ii[j] = ziroSmetkaOpis + " " +
                            ziroSmetka.ZiroSmetka + " - " +
                            ziroSmetka.DeponentnaBanka;
                    }
                }

            }

            dsStavki1.AddZiroSmetki(ii[1], ii[2], ii[3], ii[4]);

            #endregion
            #region Stavki po tip


            float[] DDVt2 = new float[100];
            
            int i = 0;
            // get stavki data and send it to dataset
            foreach (CStavka stavka in m_izleznaFaktura.Stavki)
            {
                if (stavka.Proizvod.ProizvodSifra != "")
                {
                    i = i + 1;
                    string redNum = i.ToString();
                    string sifraNum = stavka.Proizvod.ProizvodSifra.Trim();
                    string naziv = stavka.Proizvod.ProizvodIme.Trim();
                    nfi.NumberDecimalDigits = m_kolicinaDecMesta;
                    string kolicina1 = stavka.Kolicina.ToString("N", nfi);
                    string merki = stavka.Proizvod.Edmerka.Edmerka.Trim();
                    string tarifa = stavka.TarifaProcent.ToString().Trim();
                    if (tarifa.Length == 1)
                    {
                        tarifa = "  " + stavka.TarifaProcent.ToString();
                    }
                    string tarifa1 = stavka.Tarifa.Trim() + "   " + tarifa + "%";

                    nfi.NumberDecimalDigits = 2;
                    string rabat = stavka.RabatProcent.ToString("N", nfi);

                    nfi.NumberDecimalDigits = m_cenaDecMesta;
                    string proCena = stavka.ProdaznaCena.ToString("N", nfi);
                    string proCenaBezDDV = stavka.ProdaznaCenaBezDDV.ToString("N", nfi);
                    string ddv = (stavka.PresmetanDDV * (1 - m_izleznaFaktura.RabatProcent / 100)).ToString("N", nfi);
                    string iznos = ((stavka.Iznos) * (1 - m_izleznaFaktura.RabatProcent / 100)).ToString("N", nfi);

                    DDVt2[(int)stavka.TarifaProcent] = DDVt2[(int)stavka.TarifaProcent] + stavka.DDVPoStavka;



                    dsStavki1.AddStavkiPoTip(redNum, sifraNum, naziv,
                        kolicina1, merki, proCena, proCenaBezDDV,
                        tarifa1, ddv, rabat, iznos);
                }
            }
            nfi.NumberDecimalDigits = m_cenaDecMesta;


            // Each non-zero rate row is captioned with proDDV, the per-item VAT caption, followed
            // by for example " 18%:".
            for (int h=1; h<=99; h++)
            {
                if (DDVt2[h] != 0)
                {
                    DDVt2[h] = DDVt2[h] * (1 - m_izleznaFaktura.RabatProcent / 100);
                    string DDVt3 = DDVt2[h].ToString("N", nfi);
                    dsStavki1.AddPresmetanDDV(proDDV + " " + h.ToString()+"%:", DDVt3);
                }
            }


            // No blank-row step follows in this layout before the flags and the data are handed
            // over.
            dsStavki1.AddIznosi(netoTransport, ddvTransport, otstapkavkupno,
                netoTrosok, ddvTrosok, "", "", odmetka);

            dsStavki1.AddConfigPecatenje(daliDirektor, daliRabat, daliKorisnik);
            frmPrinting.AddDataSource(dsStavki1);

            if (m_printOrPreview == true)
            {
                frmPrinting.PrintDocument((short)m_brojNaKopii);
            }
            else
            {
                frmPrinting.PrintPreview();
            }

            #endregion
        }




        /// <summary>
        /// A4FormatPortrait za INVOICE. --> izvozna.
        /// </summary>
        private void PecatiA4FormatPortraitIzvoz(bool izborPecatac, string pecatac)
        {
            // Export language is taken from IZVOZNA_FAKTURA_JAZIK, or else chosen in the frmIzbor
            // picker, whose handler writes m_izvoznaJazik. If it is still empty, no export invoice
            // is printed.
            m_izvoznaJazik = this.m_IzvoznaJazikConfig;

            if (m_izvoznaJazik == "")
            {
                frmIzbor frmIzbor = new frmIzbor();
                // The Accounting.Izvoz event type selects the handler overload that sets the
                // export language, not the domestic one.
                frmIzbor.SelectOneOfAllJazici += new Accounting.Izvoz.SelectFromAllJaziciEventHandler(frmIzbor_SelectOneOfAllJazici);
                frmIzbor.ShowDialog();
                frmIzbor.Dispose();
            }

            if (m_izvoznaJazik == "")
            {
                return;
            }

            #region Izvozna Jazik

            CFakturaJazik cIzvoznaFakturaJazik = null;
            // Export caption record. When it is null or its FakturaJazik is empty, every caption
            // stays empty, including the packing captions, and the packing values below then stay
            // empty too.
            cIzvoznaFakturaJazik = new CVratiFakturaJazik().FindIzvoznaFakturaJazik(m_izvoznaJazik);


            string fakturaBroj = string.Empty;
            string telefon = string.Empty;
            string telefax = string.Empty;
            string datum = string.Empty;
            string redenBroj = string.Empty;
            string proizvodOpis = string.Empty;
            string edinecOpis = string.Empty;
            string kolicina = string.Empty;
            string cena = string.Empty;
            string proizvodRabat = string.Empty;
            string proizvodTotal = string.Empty;
            string total = string.Empty;
            string ziroSmetka = string.Empty;
            string banka = string.Empty;
            string iban = string.Empty;
            string swift = string.Empty;
            string fakturant = string.Empty;
            string direktor = string.Empty;
            string rabatDokument = string.Empty;
            string vkupenBRutoRabat = string.Empty;
            string decimalSimbol = ".";
            string groupSimbol = ",";

            string paletiBroj = string.Empty;
            string paketiBroj = string.Empty;
            string brutoKgIznos = string.Empty;
            string netoKgIznos = string.Empty;

            string paleti = string.Empty;
            string paketi = string.Empty;
            string brutoKg = string.Empty;
            string netoKg = string.Empty;
            string freeVat = string.Empty;

            if (cIzvoznaFakturaJazik != null && cIzvoznaFakturaJazik.FakturaJazik != "")
            {
                fakturaBroj = cIzvoznaFakturaJazik.FakturaBroj + " ";
                telefon = cIzvoznaFakturaJazik.Telefon;
                telefax = cIzvoznaFakturaJazik.Telefax;
                datum = cIzvoznaFakturaJazik.Datum + " ";
                redenBroj = cIzvoznaFakturaJazik.RedenBroj;
                proizvodOpis = cIzvoznaFakturaJazik.ProizvodOpis;
                edinecOpis = cIzvoznaFakturaJazik.EdinecanMerka;
                kolicina = cIzvoznaFakturaJazik.Kolicina;
                // The price, item-total and total captions carry the invoice currency, for example
                // Cena + " EUR".
                cena = cIzvoznaFakturaJazik.Cena + " " + this.m_izleznaFaktura.Valuta;
                proizvodRabat = cIzvoznaFakturaJazik.ProizvodRabat;
                proizvodTotal = cIzvoznaFakturaJazik.ProizvodTotal + " " + this.m_izleznaFaktura.Valuta;
                total = cIzvoznaFakturaJazik.Total + " " + this.m_izleznaFaktura.Valuta + " ";
                ziroSmetka = cIzvoznaFakturaJazik.ZiroSmetka;
                banka = cIzvoznaFakturaJazik.Banka;
                iban = cIzvoznaFakturaJazik.IBAN;
                swift = cIzvoznaFakturaJazik.SWIFT;
                fakturant = cIzvoznaFakturaJazik.Fakturant;
                direktor = cIzvoznaFakturaJazik.Direktor;
                rabatDokument = cIzvoznaFakturaJazik.RabatDokument;
                vkupenBRutoRabat = cIzvoznaFakturaJazik.VkupenBrutoRabat;

                paleti = cIzvoznaFakturaJazik.Paleti;
                paketi = cIzvoznaFakturaJazik.Paketi;
                brutoKg = cIzvoznaFakturaJazik.BrutoKG;
                netoKg = cIzvoznaFakturaJazik.NetoKG;
                freeVat = cIzvoznaFakturaJazik.FreeVAT;
                decimalSimbol = cIzvoznaFakturaJazik.DecimalSimbol;
                groupSimbol = cIzvoznaFakturaJazik.GroupSimbol;
            }
            nfi.NumberDecimalSeparator = decimalSimbol;
            nfi.NumberGroupSeparator = groupSimbol;

            #endregion



            frmPrintingPortraitIzvoz frmPrinting = new frmPrintingPortraitIzvoz();

            #region Describe printing

            frmPrinting.SetPrintReportProperties(izborPecatac, pecatac);

            if (m_printOrPreview == true)
            {
                frmPrinting.Text = "Printing";
            }
            else
            {
                frmPrinting.Text = "Print preview";
            }

            frmPrinting.Show();	        
            frmPrinting.Refresh();

            #endregion

            #region Describe data and language

            dsStavki dsStavki1 = new dsStavki();
            // Export caption row, added with a different dataset method than the domestic layouts
            // use.
            dsStavki1.AddIzvoznaFakturaJazik
                (fakturaBroj, datum, redenBroj, proizvodOpis, edinecOpis,
                 kolicina, cena, proizvodRabat,
                 proizvodTotal, total, ziroSmetka, banka, iban, swift, fakturant, direktor, rabatDokument, vkupenBRutoRabat);
            #endregion

            #region Faktura
            CVratiFirma cf = new CVratiFirma();
            CKomintent komintent = cf.FindFirmaGeneralii(m_izleznaFaktura.FirmaSifra.Trim());
            string firma = komintent.Ime;
            string adresa = komintent.Adresa;
            string mesto = komintent.PostenskiBroj + " " + komintent.Mesto;
            string drza = komintent.Drzava;


            string dtval = m_izleznaFaktura.DatumNaDDO.ToShortDateString();
            string rokval = "";
            if (m_izleznaFaktura.RokNaPlacanje != 99)
            {
                DateTime transf = m_izleznaFaktura.DatumNaDDO;
                transf = transf.AddDays(m_izleznaFaktura.RokNaPlacanje);
                rokval = transf.ToShortDateString();
            }


            string broj = m_izleznaFaktura.Broj;


            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string mgsIZNOS = m_izleznaFaktura.Neto.ToString("N", nfi);
            string ddvPRESMETAN = m_izleznaFaktura.DDV.ToString("N", nfi);

            string fakVodi = "";
            CCheckLice chkLice = new CCheckLice();
            CSuccesfullNajde succLice = chkLice.FindLice(m_izleznaFaktura.FakturantID.Trim());
            if (succLice.Successful == true)
            {
                fakVodi = succLice.Opis.Trim();
            }

            string rokPlakanja = "";
            // The payment term uses fixed Cyrillic texts rather than captions from the export
            // language record. The values 0, 99 and other day counts branch as in the domestic A4
            // layouts.
            if (m_izleznaFaktura.RokNaPlacanje == 0)
            {
                rokPlakanja = "веднаш по приемот на робата.";
            }
            else if (m_izleznaFaktura.RokNaPlacanje == 99)
            {
                rokPlakanja = "по договор.";
            }
            else
            {
                rokPlakanja = m_izleznaFaktura.RokNaPlacanje.ToString().Trim() + " дена по приемот на робата.";
            }



            float vkupenRabat = m_izleznaFaktura.VkupenRabatNaFaktura;

            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string netoTransport = m_izleznaFaktura.TransportBezDDV.ToString("N", nfi);
            string ddvTransport = m_izleznaFaktura.DDV_Transport.ToString("N", nfi);

            string otstapkavkupno = vkupenRabat.ToString("N", nfi);
            
            nfi.NumberDecimalDigits = 2;
            string odmetka = m_izleznaFaktura.RabatProcent.ToString("N", nfi) + "%";
            
            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string netoTrosok = m_izleznaFaktura.ManipulativniTrosociBezDDV.ToString("N", nfi);
            string ddvTrosok = m_izleznaFaktura.DDV_ManTrosok.ToString("N", nfi);


            float all = cZaokruziNaDve.ZaokruziNaDveDecimali(m_izleznaFaktura.Iznos);
            string vkupno = all.ToString("N", nfi);

            string soBukviIznos = "";
            string soBukvi = "";
            
            if (m_pecatiSoBukvi == true)
            { 
                // Same currency test as the domestic layouts, but the words caption is a fixed
                // Cyrillic text.
                if (m_izleznaFaktura.Valuta.Trim() == "DEN" || m_izleznaFaktura.Valuta.Trim() == "ДЕН")
                {
                    soBukviIznos = this.soBukvi.VratiSoBukvi(all);
                    soBukvi = "Со букви: ";
                }
            }

            string isprat = "";
            string isprat1 = "";
            // The delivery-note and comment captions are also fixed texts in this layout.
            if (m_izleznaFaktura.IspratnicaBroj != "")
            {
                isprat = m_izleznaFaktura.IspratnicaBroj.Trim();
                isprat1 = "Испратница број:";
            }

            string komFaktura = "";
            string komFaktura1 = "";
            if (m_izleznaFaktura.Komentar != "")
            {
                komFaktura = m_izleznaFaktura.Komentar.Trim();
                komFaktura1 = "Коментар:";
            }

            // za nacinot na placanje
            string nacinPlakanje = "";
            CVratiNacinNaPlacanje cVNP = new CVratiNacinNaPlacanje();
            CSuccesfullNajde succPlakanje = cVNP.FindPlacanje(m_izleznaFaktura.Placanje.Trim());
            if (succPlakanje.Successful == true)
            {
                nacinPlakanje = succPlakanje.Opis;
            }
            

            dsStavki1.AddFakturaGeneral(broj, isprat, dtval, rokval, firma, adresa,
                mesto, drza, fakVodi, m_izleznaFaktura.StokataJaPrimil, m_izleznaFaktura.Direktor, mgsIZNOS,
                ddvPRESMETAN, vkupno, rokPlakanja, soBukviIznos, soBukvi, nacinPlakanje, komFaktura, komFaktura1, isprat1);

            #endregion




            #region Korisnik

            CVratiKorisnik vratiKorisnik = new CVratiKorisnik();
            CKorisnik korisnik = vratiKorisnik.FindKorisnik();
            if (korisnik == null)
            {
                korisnik = new CKorisnik();
            }

            string osnovaSud = "";
            if (m_OsnovenSud == true)
            {
                if (korisnik.OsnovenSud != "")
                {
                    // The court line joins a fixed Cyrillic text with the company's trimmed court.
                    osnovaSud = "Во случај на спор, надлежен е " + korisnik.OsnovenSud.Trim();
                }
            }

            // The two positions left empty by the domestic layouts carry the invoice's account
            // name and bank here. The tax number is passed without a caption.
            dsStavki1.AddFakturant(korisnik.Ime, korisnik.Adresa, korisnik.Mesto,
                (telefon + " " + korisnik.Telefon),
                (telefax + " " + korisnik.Telefax),
                m_izleznaFaktura.ZiroSmetkaIme, m_izleznaFaktura.DeponentnaBanka,
                korisnik.DanocenBroj, osnovaSud);

            string imageP = "file:///" + Application.StartupPath + "\\KO01.jpg";

            string licenseOpis = string.Empty;
            if (!LicenseCheker.isLicenseEx())
            {
                licenseOpis = "пробна фактура";
            }


            dsStavki1.AddImage(imageP, m_oznakaHederProizvod, licenseOpis);

            CVratiZiroSmetka cZiro = new CVratiZiroSmetka();
            System.Collections.ArrayList ziroSmetki = cZiro.FindAllZiroSmetki();

            // Two foreign-currency account slots: ii holds the account and bank lines, and jj
            // holds the IBAN and SWIFT lines.
            string[] ii = new string[256];
            ii[1] = string.Empty;
            ii[2] = string.Empty;
            string[] jj = new string[256];
            jj[1] = string.Empty;
            jj[2] = string.Empty;

            int x = 0;
            foreach (CZiroSmetka smetka in ziroSmetki)
            {
                // Only accounts with TipSmetka false are used, at most two of them. Here
                // ziroSmetka, banka, iban and swift are the caption strings, and smetka is the
                // account.
                if (smetka.TipSmetka == false)
                {
                    string kji = smetka.ZiroSmetka.Substring(0, 1);
                    if (kji != " ")
                    {
                        if (x == 2)
                        {
                            break;
                        }
                        else
                        {
                            x = x + 1;
                            ii[x] = ziroSmetka + ": " +
                                smetka.ZiroSmetka + "   -   " +
                                banka + ": " + smetka.DeponentnaBanka;

                            jj[x] = iban + ": " + smetka.IBAN + "   -   " +
                                swift + ": " + smetka.SWIFT;
                        }
                    }
                }
            }

            // Each line is followed by an empty position in AddDevizniZiroSmetki.
            dsStavki1.AddDevizniZiroSmetki(ii[1], "", jj[1], "", ii[2], "", jj[2], "");

            #endregion


            #region Stavki po tip

            // Only the exact rates 5 and 18 are summed; items at any other rate add nothing to
            // these two totals.
            float DDVt1 = 0;
            float DDVt2 = 0;
            
            int i = 0;
            // get stavki data and send it to dataset
            foreach (CStavka stavka in m_izleznaFaktura.Stavki)
            {
                if (stavka.Proizvod.ProizvodSifra != "")
                {
                    i = i + 1;
                    string redNum = i.ToString();
                    string sifraNum = stavka.Proizvod.ProizvodSifra.Trim();
                    string naziv = stavka.Proizvod.ProizvodIme.Trim();
                    nfi.NumberDecimalDigits = m_kolicinaDecMesta;
                    string kolicina1 = stavka.Kolicina.ToString("N", nfi);
                    string merki = stavka.Proizvod.Edmerka.Edmerka.Trim();
                    string tarifa = stavka.TarifaProcent.ToString().Trim();
                    if (tarifa.Length == 1)
                    {
                        tarifa = "  " + stavka.TarifaProcent.ToString();
                    }
                    string tarifa1 = stavka.Tarifa.Trim() + "   " + tarifa + "%";

                    nfi.NumberDecimalDigits = 2;
                    string rabat = stavka.RabatProcent.ToString("N", nfi);

                    nfi.NumberDecimalDigits = m_cenaDecMesta;
                    string proCena = stavka.ProdaznaCena.ToString("N", nfi);
                    string proCenaBezDDV = stavka.ProdaznaCenaBezDDV.ToString("N", nfi);
                    string ddv = (stavka.PresmetanDDV * (1 - m_izleznaFaktura.RabatProcent / 100)).ToString("N", nfi);
                    string iznos = ((stavka.Iznos) * (1 - m_izleznaFaktura.RabatProcent / 100)).ToString("N", nfi);


                    if (stavka.TarifaProcent == 5)
                    {
                        DDVt1 = DDVt1 + stavka.DDVPoStavka;
                    }
                    if (stavka.TarifaProcent == 18)
                    {
                        DDVt2 = DDVt2 + stavka.DDVPoStavka;
                    }

                    dsStavki1.AddStavkiPoTip(redNum, sifraNum, naziv,
                        kolicina1, merki, proCena, proCenaBezDDV,
                        tarifa1, ddv, rabat, iznos);
                }
            }
            // Both sums are scaled once by the document discount factor and formatted with price
            // precision for AddIznosi.
            DDVt1 = DDVt1 * (1 - m_izleznaFaktura.RabatProcent / 100);
            DDVt2 = DDVt2 * (1 - m_izleznaFaktura.RabatProcent / 100);
            nfi.NumberDecimalDigits = m_cenaDecMesta;
            string ddvt1 = DDVt1.ToString("N", nfi);
            string ddvt2 = DDVt2.ToString("N", nfi);


            dsStavki1.AddIznosi(netoTransport, ddvTransport, otstapkavkupno,
                netoTrosok, ddvTrosok, ddvt1, ddvt2, odmetka);

            if (m_prazen == true)
            {
                for (int p = 1; p <= m_prazniRedovi; p++)
                {
                    dsStavki1.AddTools(string.Empty);
                }
            }


            // Weights use quantity precision. Pallet and package counts use plain ToString, which
            // follows the current culture.
            nfi.NumberDecimalDigits = m_kolicinaDecMesta;

            // Each packing value is filled only when the language record supplies its caption, so
            // without captions all four stay empty.
            if (paleti != "")
            {
                paletiBroj = m_izleznaFaktura.Paleti.ToString();
            }
            if (paketi != "")
            {
                paketiBroj = m_izleznaFaktura.Paketi.ToString();
            }
            if (brutoKg != "")
            {
                brutoKgIznos = m_izleznaFaktura.BrutoKG.ToString("N", nfi);
            }
            if (netoKg != "")
            {
                netoKgIznos = m_izleznaFaktura.NetoKG.ToString("N", nfi);
            }

            // The FreeVAT caption is passed last, together with the packing data.
            dsStavki1.AddIzvoznaKolicina(paletiBroj, paketiBroj, brutoKgIznos, netoKgIznos, paleti, paketi, brutoKg, netoKg, freeVat);

            dsStavki1.AddConfigPecatenje(daliDirektor, daliRabat, daliKorisnik);
            frmPrinting.AddDataSource(dsStavki1);

            if (m_printOrPreview == true)
            {
                frmPrinting.PrintDocument((short)m_brojNaKopii);
            }
            else
            {
                frmPrinting.PrintPreview();
            }

            #endregion

        }



        /// <summary>
        /// Overload for the export picker, selected by its Accounting.Izvoz argument type. The
        /// chosen code applies to the current print only.
        /// </summary>
        void frmIzbor_SelectOneOfAllJazici(object sender, Accounting.Izvoz.SelectFromAllJaziciEventArgs arg)
        {
            this.m_izvoznaJazik = arg.JazikOznaka;
        }



        /// <summary>
        /// Overload for the domestic picker. The chosen code goes to m_DomasnaJazik, which the
        /// layout checks right after the dialog closes.
        /// </summary>
        void frmIzbor_SelectOneOfAllJazici(object sender, evveVio.IzlezniFakturi.SelectFromAllJaziciEventArgs arg)
        {
            this.m_DomasnaJazik = arg.JazikOznaka;
        }

    }
}
