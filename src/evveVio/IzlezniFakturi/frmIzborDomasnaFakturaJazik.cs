/*
 * Lets the user pick a language code in the combo box, shows that language's stored label texts in
 * the text boxes (next to sample values), and saves edits through m_fakturaJazik. The constructor
 * reads the config values first: the default code, the three "D"/"N" display flags and the
 * currency. The Load handler then fills the combo from m_collFakturaJazik and shows the record
 * whose code equals the default. Saving writes the record, then optionally the default-language
 * key, then the three flags. Afterwards the combo list and cached config are reloaded. Enter moves
 * focus forward as Tab would, and Escape returns focus to the combo.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

//association
using evveVio.ObjectDomasnaJazik;
using evveVio.Common;
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using Accounting;
using ZalmeDor;
using ZalmeDor.Services;
using evveVio.Base;


namespace evveVio.IzlezniFakturi
{
    public partial class frmIzborDomasnaFakturaJazik : Form
    {
        /// <summary>
        /// Source of the language codes listed in the combo; it is re-initialized on Load and after
        /// each save, so the list matches the stored records.
        /// </summary>
        private CCollDFakturaJazik m_collFakturaJazik;
        /// <summary>
        /// The record that ControlToObject fills and Save persists. ObjectToControl(jazik) only
        /// shows a looked-up record and does not replace this field, so saving goes through
        /// whichever object this holds: the initial instance, or the one reset by New().
        /// </summary>
        private CDFakturaJazik m_fakturaJazik;
        /// <summary>
        /// Currency read from the "DOMASNA_VALUTA" config key; it stays empty when the key is
        /// absent, and CheckSoBukviVSdefValuta then hides the amount-in-words row.
        /// </summary>
        private string m_defValuta = string.Empty;

        /// <summary>
        /// Confirmation dialog created on each Escape with an empty combo; it is kept in a field
        /// only for the length of the ShowDialog call.
        /// </summary>
        private frmIzlez m_frmIzlez = null;
        /// <summary>
        /// Set by m_frmIzlez_IzlezOdFaktura while the confirmation dialog is open. It starts false
        /// and keeps its last value, because it changes only when the dialog raises IzlezOdFaktura.
        /// </summary>
        private bool DaNe;

        /// <summary>
        /// Default language code from the "DOMASNA_FAKTURA_JAZIK" config key. The Load handler and
        /// ObjectToControl compare against it, and an empty value matches no record that has a
        /// code.
        /// </summary>
        private string m_defJazik = "";
        /// <summary>
        /// Each of these three holds the raw config value. ObjectToControl treats only an exact "D"
        /// as checked, so a missing key (left as "") gives an unchecked box and a disabled group.
        /// </summary>
        private string m_daliKorisnik = "";
        private string m_daliRabat = "";
        private string m_daliFaktPrDir = "";

        /// <summary>
        /// The call order matters. Config must be read before the Load event fires, so m_defJazik
        /// is set when the combo is filled. CheckSoBukviVSdefValuta must run after
        /// CheckConfigDefaultDomasnaJazik, because it tests m_defValuta.
        /// </summary>
        public frmIzborDomasnaFakturaJazik()
        {
            InitializeComponent();
            m_collFakturaJazik = new CCollDFakturaJazik();
            m_fakturaJazik = new CDFakturaJazik();
            this.Load += new EventHandler(frmIzborFakturaJazik_Load);

            // Overwrites the designer's fixed captions with strings from the language service
            // before the form is shown.
            LoadControlLanguage();
            // Throws if the config service is not registered, so construction of the form fails
            // rather than running with empty defaults.
            this.CheckConfigDefaultDomasnaJazik();
            this.CheckSoBukviVSdefValuta();
        }

        /// <summary>
        /// Looks up the language service once and assigns each caption by key. The service result
        /// is used without a null check, so the form relies on ILanguageService being registered.
        /// </summary>
        private void LoadControlLanguage()
        {
            ILanguageService stringTable =
                (ILanguageService)(ProgramServices.Services).
                                    GetService(typeof(ILanguageService));

            // The title is composed from two keys joined by " - "; the combined text is not a
            // single key.
            this.Text = stringTable.GetString("IzleznaFaktura") + " - " + stringTable.GetString("IzborJazik");
            this.lblIzborNaJazik.Text = stringTable.GetString("FakturaJazik");
            this.grpBoxFaktDatum.Text = stringTable.GetString("FakturaDatumBroj");
            this.grpBoxFaktura.Text = stringTable.GetString("IzleznaFaktura");
            this.grpBoxProizvodi.Text = stringTable.GetString("Proizvodi");
            this.grpBoxZiroSmetka.Text = stringTable.GetString("ZiroSmetki");
            this.label1.Text = stringTable.GetString("DepBanka");
            // Both sample rows share one key and differ only by the appended " 1" or " 2".
            this.lblDescription.Text = stringTable.GetString("PrIme") + " 1";
            this.lblDescription1.Text = stringTable.GetString("PrIme") + " 2";
            this.label15.Text = stringTable.GetString("korSud");
            this.label17.Text = stringTable.GetString("komentar");
            this.label16.Text = stringTable.GetString("Placanje");
            this.lblFakturant.Text = stringTable.GetString("fakturiral");
            this.lblPrimil.Text = stringTable.GetString("stokaPrimil");
            this.lblDirektor.Text = stringTable.GetString("direktor");
            this.btnRecord.Text = stringTable.GetString("btnSnimi");
            this.btnCancel.Text = stringTable.GetString("btnOtkazi");
            this.btnIzlez.Text = stringTable.GetString("btnIzlez");
            lblExampleFix.Text = stringTable.GetString("STR_Example");
            lblDecimalFix.Text = stringTable.GetString("STR_DecimalSimbol");
            lblGroupFix.Text = stringTable.GetString("STR_GroupSimbol");
        }

        /// <summary>
        /// Runs after the constructor has read config, so m_defJazik is already set. Every code is
        /// added to the combo in collection order. Only a record whose code equals m_defJazik
        /// exactly is pushed into the controls. If several match, the last one wins; if none match,
        /// the controls keep their designer text.
        /// </summary>
        private void frmIzborFakturaJazik_Load(object sender, EventArgs e)
        {
            m_collFakturaJazik.Initialize();

            string cmbJazikText = string.Empty;
            foreach (IDFakturaJazik coll in m_collFakturaJazik)
            {
                // Exact, case-sensitive comparison. The default is saved upper-cased and codes are
                // saved upper-cased by ControlToObject, so records saved through this form match.
                if (m_defJazik == coll.JazikOznaka)
                {
                    cmbJazikText = coll.JazikOznaka;
                    this.ObjectToControl(coll);
                }
                cmbBoxJazik.Items.Add(coll.JazikOznaka);
            }
            // Set after the loop so the combo shows the default code, or nothing when no record
            // matched, instead of the last item added.
            this.cmbBoxJazik.Text = cmbJazikText;
        }

        /// <summary>
        /// Saves only when a language code is entered; with an empty combo nothing is written and
        /// focus returns to the combo. The three display flags are saved together with the record,
        /// never on their own.
        /// </summary>
        private void SaveJazik()
        {
            if (cmbBoxJazik.Text != "")
            {
                // Copies the controls into m_fakturaJazik first, so Save writes what is on screen.
                this.ControlToObject();

                // Only a checked box writes the default key. Unchecking it leaves any previously
                // stored default in place.
                if (this.chkBoxDefault.Checked == true)
                {
                    this.SaveConfigDefaultDomasnaJazik();
                }

                m_fakturaJazik.Save();

                // Runs after the record save on every successful save, so the current state of the
                // three flag check boxes is stored each time.
                this.SaveConfigPrikazi();
            }
            else
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Stores the combo text upper-cased as the default language. For example, typing "en"
        /// stores "EN", which is also how ControlToObject saves the record's code. If the config
        /// service is missing, the save is skipped silently.
        /// </summary>
        private void SaveConfigDefaultDomasnaJazik()
        {
            IConfigObject config = new CConfigObject();
            config.ImeID = "DOMASNA_FAKTURA_JAZIK";
            config.Vrednost = cmbBoxJazik.Text.ToUpper();

            IConfigFunction configFunction =
                (IConfigFunction)(ProgramServices.Services).
                                    GetService(typeof(IConfigFunction));

            if (configFunction != null)
            {
                configFunction.SaveConfig(config);
            }
        }

        /// <summary>
        /// Writes each check box as "D" when checked and "N" otherwise under its own key. The three
        /// keys are the same ones CheckConfigDefaultDomasnaJazik reads back. Nothing is written
        /// when the config service is unavailable.
        /// </summary>
        private void SaveConfigPrikazi()
        {
            IConfigObject prikaziKorisnik = new CConfigObject();
            prikaziKorisnik.ImeID = "DALI_KORISNIK";
            if (this.chkBoxDefKorisnik.Checked == true)
            {
                prikaziKorisnik.Vrednost = "D";
            }
            else
            {
                prikaziKorisnik.Vrednost = "N";
            }

            IConfigObject prikaziRabat = new CConfigObject();
            prikaziRabat.ImeID = "DALI_VKUPEN_RABAT";
            if (this.chkBoxDefRabat.Checked == true)
            {
                prikaziRabat.Vrednost = "D";
            }
            else
            {
                prikaziRabat.Vrednost = "N";
            }

            IConfigObject prikaziFPD = new CConfigObject();
            prikaziFPD.ImeID = "DALI_FAKTURANT_DIREKTOR";
            if (this.chkBoxDefFakPrDir.Checked == true)
            {
                prikaziFPD.Vrednost = "D";
            }
            else
            {
                prikaziFPD.Vrednost = "N";
            }

            IConfigFunction configFunction =
                (IConfigFunction)(ProgramServices.Services).
                                    GetService(typeof(IConfigFunction));

            // All three keys are saved together; a missing service skips all of them.
            if (configFunction != null)
            {
                configFunction.SaveConfig(prikaziKorisnik);
                configFunction.SaveConfig(prikaziRabat);
                configFunction.SaveConfig(prikaziFPD);
            }
        }       

        /// <summary>
        /// Reads five config keys and copies each value into its field only when the key exists. An
        /// absent key leaves the field as it was: "" on first construction, or the previous value
        /// when called again from btnRecord_Click.
        /// </summary>
        private void CheckConfigDefaultDomasnaJazik()
        {
            IConfigFunction configFunction =
                (IConfigFunction)(ProgramServices.Services).
                                    GetService(typeof(IConfigFunction));

            if (configFunction == null)
            {
                // Unlike the save methods, a missing service here is an error, which stops the
                // form from being built.
                throw new Exception("iConfigFunctions");
            }

            IConfigObject configDefatulJazik = null;
            configDefatulJazik = configFunction.GetConfig("DOMASNA_FAKTURA_JAZIK");
            IConfigObject configDefKorisnik = null;
            configDefKorisnik = configFunction.GetConfig("DALI_KORISNIK");
            IConfigObject configDefRabat = null;
            configDefRabat = configFunction.GetConfig("DALI_VKUPEN_RABAT");
            IConfigObject configDefFakPrDir = null;
            configDefFakPrDir = configFunction.GetConfig("DALI_FAKTURANT_DIREKTOR");
            IConfigObject valuta = null;
            valuta = configFunction.GetConfig("DOMASNA_VALUTA");
                  
            if (configDefatulJazik != null)
                m_defJazik = configDefatulJazik.Vrednost;
            if (configDefKorisnik != null)
                m_daliKorisnik = configDefKorisnik.Vrednost;
            if (configDefRabat != null)
                m_daliRabat = configDefRabat.Vrednost;
            if (configDefFakPrDir != null)
                m_daliFaktPrDir = configDefFakPrDir.Vrednost;
            if (valuta != null)
                m_defValuta = valuta.Vrednost;
        }

        /// <summary>
        /// Resets m_fakturaJazik to a blank record and shows its values, so the next save writes
        /// from an emptied form. The three display check boxes are left as they were.
        /// </summary>
        private void NovJazik()
        {
            m_fakturaJazik.New();
            this.ObjectToControl();
            cmbBoxJazik.Focus();
        }

        /// <summary>
        /// Shows the amount-in-words field and its sample only when the currency value equals "DEN"
        /// or "ДЕН" exactly. Any other value hides them, including a different case, extra spaces
        /// or an empty value. It is evaluated only in the constructor, so a currency change made
        /// elsewhere shows up the next time the form opens.
        /// </summary>
        private void CheckSoBukviVSdefValuta()
        {
            if (m_defValuta == "DEN" || m_defValuta == "ДЕН")
            {
                this.txtSoBukvi.Visible = true;
                lblSoBukviOpis.Visible = true;
            } 
            else
            {
                this.txtSoBukvi.Visible = false;
                lblSoBukviOpis.Visible = false;
            }
        }

        #region Object To Control, Control to Object

        /// <summary>
        /// Shows a looked-up record. The default box is checked when the trimmed code equals
        /// m_defJazik. The three flag boxes and their group boxes come from cached config, not from
        /// the record. All text values are trimmed before display.
        /// </summary>
        private void ObjectToControl(IDFakturaJazik jazik)
        {
            cmbBoxJazik.Text = jazik.JazikOznaka.Trim();
            if (jazik.JazikOznaka.Trim() == m_defJazik)
                this.chkBoxDefault.Checked = true;
            else
                this.chkBoxDefault.Checked = false;

            // The group box is enabled together with its check box here; the CheckedChanged
            // handlers keep the two in step after that.
            if (m_daliKorisnik == "D")
            {
                this.chkBoxDefKorisnik.Checked = true;
                grpBoxKorisnik.Enabled = true;
            }
            else
            {
                this.chkBoxDefKorisnik.Checked = false;
                grpBoxKorisnik.Enabled = false;
            }

            if (m_daliRabat == "D")
            {
                this.chkBoxDefRabat.Checked = true;
                grpBoxRabat.Enabled = true;
            }
            else
            {
                this.chkBoxDefRabat.Checked = false;
                grpBoxRabat.Enabled = false;
            }

            if (m_daliFaktPrDir == "D")
            {
                this.chkBoxDefFakPrDir.Checked = true;
                grpBoxFaktPrDrir.Enabled = true;
            }
            else
            {
                this.chkBoxDefFakPrDir.Checked = false;
                grpBoxFaktPrDrir.Enabled = false;
            }

            // An empty DecimalSimbol leaves the separator choice and example as they were. "."
            // selects the first option with example 1,234,567.89. Any other non-empty value, for
            // instance ",", selects the second with 1.234.567,89.
            if (jazik.DecimalSimbol != "")
            {
                if (jazik.DecimalSimbol == ".")
                {
                    this.radButtonSep1.Checked = true;
                    lblExample.Text = "1,234,567.89";
                } else
                {
                    this.radButtonSep2.Checked = true;
                    lblExample.Text = "1.234.567,89";
                }
            }

            // Each property is trimmed, so leading or trailing spaces stored in a record are not
            // shown and are dropped on the next save.
            this.txtJazik.Text = jazik.FakturaJazik.Trim();
            this.txtFakturaBroj.Text = jazik.FakturaBroj.Trim();
            this.txtDate.Text = jazik.Datum.Trim();
            this.txtDateDDO.Text = jazik.DatumDDO.Trim();
            this.txtZSmetka.Text = jazik.ZiroSmetka.Trim();
            this.txtTel.Text = jazik.Telefon.Trim();
            this.txtFax.Text = jazik.Telefax.Trim();
            this.txtDanBroj.Text = jazik.DanocenBroj.Trim();
            this.txtRedBroj.Text = jazik.RedenBroj.Trim();
            this.txtProizvodIme.Text = jazik.ProizvodOpis.Trim();
            this.txtUMeasure.Text = jazik.EdinecanMerka.Trim();
            this.txtUnit.Text = jazik.Kolicina.Trim();
            this.txtCenaSoDDV.Text = jazik.CenaSoDDV.Trim();
            this.txtCenaBezDDV.Text = jazik.CenaBezDDV.Trim();
            this.txtTarifa.Text = jazik.Tarifa.Trim();
            this.txtPresDDV.Text = jazik.PresmetanDDV.Trim();
            this.txtProizvodRabat.Text = jazik.ProizvodRabat.Trim();
            this.txtUnitTotal.Text = jazik.ProizvodTotal.Trim();
            this.txtNetoIznos.Text = jazik.NetoIznos.Trim();
            this.txtTransport.Text = jazik.Transport.Trim();
            this.txtTransportDDV.Text = jazik.TransportDDV.Trim();
            this.txtManTrosoci.Text = jazik.ManTrosoci.Trim();
            this.txtManDDV.Text = jazik.ManTrosociDDV.Trim();
            this.txtVkupnoPresDDV.Text = jazik.PresmetanDDVTotal.Trim();
            this.txtTotal.Text = jazik.Total.Trim();
            this.txtDokumentRabat.Text = jazik.RabatDokument.Trim();
            this.txtVkupenRabat.Text = jazik.VkupenBrutoRabat.Trim();
            this.txtIspratnicaBroj.Text = jazik.Ispratnica.Trim();
            this.txtNacinPlacanje.Text = jazik.NacinPlacanje.Trim();
            this.txtRokPlacanje.Text = jazik.RokPlacanje.Trim();
            this.txtVednas.Text = jazik.Vednas.Trim();
            this.txtDenaPo.Text = jazik.PoDena.Trim();
            this.txtPoDogovor.Text = jazik.PoDogovor.Trim();
            this.txtNenavremeno.Text = jazik.NenavremenoPl.Trim();
            this.txtOsnovenSud.Text = jazik.SporSud.Trim();
            this.txtKomentar.Text = jazik.Komentar.Trim();
            this.txtFakturant.Text = jazik.Fakturant.Trim();
            this.txtPrimil.Text = jazik.Primil.Trim();
            this.txtDirektor.Text = jazik.Direktor.Trim();
            this.txtSoBukvi.Text = jazik.SoBukvi.Trim();
        }

        /// <summary>
        /// Shows m_fakturaJazik itself, normally right after New(). The default box is cleared and
        /// the first separator option is forced, so a blank record saves with "." as the decimal
        /// symbol unless the user changes it.
        /// </summary>
        private void ObjectToControl()
        {
            this.chkBoxDefault.Checked = false;
            this.radButtonSep1.Checked = true;
            cmbBoxJazik.Text = m_fakturaJazik.JazikOznaka.Trim();
            this.txtJazik.Text = m_fakturaJazik.FakturaJazik.Trim();
            this.txtFakturaBroj.Text = m_fakturaJazik.FakturaBroj.Trim();
            this.txtDate.Text = m_fakturaJazik.Datum.Trim();
            this.txtDateDDO.Text = m_fakturaJazik.DatumDDO.Trim();
            this.txtZSmetka.Text = m_fakturaJazik.ZiroSmetka.Trim();
            this.txtTel.Text = m_fakturaJazik.Telefon.Trim();
            this.txtFax.Text = m_fakturaJazik.Telefax.Trim();
            this.txtDanBroj.Text = m_fakturaJazik.DanocenBroj.Trim();
            this.txtRedBroj.Text = m_fakturaJazik.RedenBroj.Trim();
            this.txtProizvodIme.Text = m_fakturaJazik.ProizvodOpis.Trim();
            this.txtUMeasure.Text = m_fakturaJazik.EdinecanMerka.Trim();
            this.txtUnit.Text = m_fakturaJazik.Kolicina.Trim();
            this.txtCenaSoDDV.Text = m_fakturaJazik.CenaSoDDV.Trim();
            this.txtCenaBezDDV.Text = m_fakturaJazik.CenaBezDDV.Trim();
            this.txtTarifa.Text = m_fakturaJazik.Tarifa.Trim();
            this.txtPresDDV.Text = m_fakturaJazik.PresmetanDDV.Trim();
            this.txtProizvodRabat.Text = m_fakturaJazik.ProizvodRabat.Trim();
            this.txtUnitTotal.Text = m_fakturaJazik.ProizvodTotal.Trim();
            this.txtNetoIznos.Text = m_fakturaJazik.NetoIznos.Trim();
            this.txtTransport.Text = m_fakturaJazik.Transport.Trim();
            this.txtTransportDDV.Text = m_fakturaJazik.TransportDDV.Trim();
            this.txtManTrosoci.Text = m_fakturaJazik.ManTrosoci.Trim();
            this.txtManDDV.Text = m_fakturaJazik.ManTrosociDDV.Trim();
            this.txtVkupnoPresDDV.Text = m_fakturaJazik.PresmetanDDVTotal.Trim();
            this.txtTotal.Text = m_fakturaJazik.Total.Trim();
            this.txtDokumentRabat.Text = m_fakturaJazik.RabatDokument.Trim();
            this.txtVkupenRabat.Text = m_fakturaJazik.VkupenBrutoRabat.Trim();
            this.txtIspratnicaBroj.Text = m_fakturaJazik.Ispratnica.Trim();
            this.txtNacinPlacanje.Text = m_fakturaJazik.NacinPlacanje.Trim();
            this.txtRokPlacanje.Text = m_fakturaJazik.RokPlacanje.Trim();
            this.txtVednas.Text = m_fakturaJazik.Vednas.Trim();
            this.txtDenaPo.Text = m_fakturaJazik.PoDena.Trim();
            this.txtPoDogovor.Text = m_fakturaJazik.PoDogovor.Trim();
            this.txtNenavremeno.Text = m_fakturaJazik.NenavremenoPl.Trim();
            this.txtOsnovenSud.Text = m_fakturaJazik.SporSud.Trim();
            this.txtKomentar.Text = m_fakturaJazik.Komentar.Trim();
            this.txtFakturant.Text = m_fakturaJazik.Fakturant.Trim();
            this.txtPrimil.Text = m_fakturaJazik.Primil.Trim();
            this.txtDirektor.Text = m_fakturaJazik.Direktor.Trim();
            this.txtSoBukvi.Text = m_fakturaJazik.SoBukvi.Trim();
        }

        /// <summary>
        /// JazikOznaka is upper-cased but not trimmed, and only FakturaJazik is trimmed. Every
        /// other text is copied exactly as typed, including surrounding spaces.
        /// </summary>
        private void ControlToObject()
        {
            m_fakturaJazik.JazikOznaka = cmbBoxJazik.Text.ToUpper();

            m_fakturaJazik.FakturaJazik = this.txtJazik.Text.Trim();
            m_fakturaJazik.FakturaBroj = this.txtFakturaBroj.Text;
            m_fakturaJazik.Datum = this.txtDate.Text;
            m_fakturaJazik.DatumDDO = this.txtDateDDO.Text;
            m_fakturaJazik.Telefon = this.txtTel.Text;
            m_fakturaJazik.Telefax = this.txtFax.Text;
            m_fakturaJazik.DanocenBroj = this.txtDanBroj.Text;
            m_fakturaJazik.ZiroSmetka = this.txtZSmetka.Text;
            m_fakturaJazik.RedenBroj = this.txtRedBroj.Text;
            m_fakturaJazik.ProizvodOpis = this.txtProizvodIme.Text;
            m_fakturaJazik.EdinecanMerka = this.txtUMeasure.Text;
            m_fakturaJazik.Kolicina = this.txtUnit.Text;
            m_fakturaJazik.CenaSoDDV = this.txtCenaSoDDV.Text;
            m_fakturaJazik.CenaBezDDV = this.txtCenaBezDDV.Text;
            m_fakturaJazik.Tarifa = this.txtTarifa.Text;
            m_fakturaJazik.PresmetanDDV = this.txtPresDDV.Text;
            m_fakturaJazik.ProizvodRabat = this.txtProizvodRabat.Text;
            m_fakturaJazik.ProizvodTotal = this.txtUnitTotal.Text;
            m_fakturaJazik.NetoIznos = this.txtNetoIznos.Text;
            m_fakturaJazik.Transport = this.txtTransport.Text;
            m_fakturaJazik.TransportDDV = this.txtTransportDDV.Text;
            m_fakturaJazik.ManTrosoci = this.txtManTrosoci.Text;
            m_fakturaJazik.ManTrosociDDV = this.txtManDDV.Text;
            m_fakturaJazik.PresmetanDDVTotal = this.txtVkupnoPresDDV.Text;
            m_fakturaJazik.Total = this.txtTotal.Text;
            m_fakturaJazik.RabatDokument = this.txtDokumentRabat.Text;
            m_fakturaJazik.VkupenBrutoRabat = this.txtVkupenRabat.Text;
            m_fakturaJazik.Ispratnica = this.txtIspratnicaBroj.Text;
            m_fakturaJazik.NacinPlacanje = this.txtNacinPlacanje.Text;
            m_fakturaJazik.RokPlacanje = this.txtRokPlacanje.Text;
            m_fakturaJazik.Vednas = this.txtVednas.Text;
            m_fakturaJazik.PoDena = this.txtDenaPo.Text;
            m_fakturaJazik.PoDogovor = this.txtPoDogovor.Text;
            m_fakturaJazik.NenavremenoPl = this.txtNenavremeno.Text;
            m_fakturaJazik.SporSud = this.txtOsnovenSud.Text;
            m_fakturaJazik.Komentar = this.txtKomentar.Text;
            m_fakturaJazik.Fakturant = this.txtFakturant.Text;
            m_fakturaJazik.Primil = this.txtPrimil.Text;
            m_fakturaJazik.Direktor = this.txtDirektor.Text;
            m_fakturaJazik.SoBukvi = this.txtSoBukvi.Text;
            // The selected option sets both symbols as a pair, so they are never equal: the first
            // option gives decimal "." and group ",", the second the reverse. If neither option is
            // checked, the previous symbols on the record are kept.
            if (this.radButtonSep1.Checked == true)
            {
                m_fakturaJazik.DecimalSimbol = ".";
                m_fakturaJazik.GroupSimbol = ",";
            }
            if (this.radButtonSep2.Checked == true)
            {
                m_fakturaJazik.DecimalSimbol = ",";
                m_fakturaJazik.GroupSimbol = ".";
            }
        }

        #endregion

        #region Key Press Events

        /// <summary>
        /// Enter sends a Tab keystroke, which moves focus to the next control in tab order. Escape
        /// moves focus back to the language combo. Most handlers below follow this same pattern.
        /// </summary>
        private void txtZSmetka_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Same Enter and Escape behaviour as txtZSmetka_KeyPress.
        /// </summary>
        private void txtIBAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtSWIFT_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Handles only Enter. Escape here does not move focus to the combo, unlike most other
        /// fields.
        /// </summary>
        private void txtFakturaBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
        }

        /// <summary>
        /// Handles only Enter, like txtFakturaBroj_KeyPress.
        /// </summary>
        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
        }

        private void txtRedBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtProizvodIme_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtUMeasure_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }
        
        /// <summary>
        /// Attached to txtCenaSoDDV in the designer; it behaves like the other text-box handlers.
        /// </summary>
        private void txtUnitPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtProizvodRabat_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtUnitTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtDokumentRabat_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtVkupenRabat_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtFakturant_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtDirektor_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtJazik_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Enter on the default check box moves on instead of toggling it; Escape returns to the
        /// combo.
        /// </summary>
        private void chkBoxDefault_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Same Enter and Escape pattern as the other text handlers.
        /// </summary>
        private void txtPaleti_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtPaketi_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtBrutoKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtNetoKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtFreeVAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Enter and Escape handling for the three contact fields follows the common pattern.
        /// </summary>
        private void txtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtDanBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtDateDDO_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Price, tax-rate and amount fields use the same Enter and Escape pattern.
        /// </summary>
        private void txtCenaBezDDV_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtTarifa_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtPresDDV_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtNetoIznos_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtTransport_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtTransportDDV_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtManTrosoci_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtManDDV_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtVkupnoPresDDV_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Payment-terms fields, here and below, use the same Enter and Escape pattern.
        /// </summary>
        private void txtIspratnicaBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtNacinPlacanje_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtRokPlacanje_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtVednas_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtDenaPo_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtPoDogovor_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtNenavremeno_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtOsnovenSud_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// The amount-in-words field keeps the same handling even when it is hidden by
        /// CheckSoBukviVSdefValuta.
        /// </summary>
        private void txtSoBukvi_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtKomentar_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void txtPrimil_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Enter moves on as in the other fields. Escape in the combo does one of two things. With
        /// a code present, it clears the form to a blank record via NovJazik. With an empty combo,
        /// it asks for confirmation and closes the form when the dialog reports a yes answer.
        /// </summary>
        private void cmbBoxJazik_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                if (this.cmbBoxJazik.Text != String.Empty)
                {
                    this.NovJazik();
                    this.cmbBoxJazik.Focus();
                }
                else
                {
                    ILanguageService stringTable =
                (ILanguageService)(ProgramServices.Services).
                                    GetService(typeof(ILanguageService));

                    // A new confirmation dialog and subscription are created on each Escape with
                    // an empty combo, and disposed once it closes.
                    m_frmIzlez = new frmIzlez(stringTable.GetString("STR_IZLEZ"), stringTable.GetString("STR_IZLEZ"));
                    m_frmIzlez.IzlezOdFaktura += new IzlezOdFakturaEventHandler(this.m_frmIzlez_IzlezOdFaktura);
                    // Places the dialog at an offset from the products group box. For example, a
                    // group box location of (3, 170) gives (364, 270), which PointToScreen then
                    // converts from this form's client coordinates.
                    Point p = this.grpBoxProizvodi.Location;
                    Point pp = new Point(p.X + 361, grpBoxProizvodi.Location.Y + 100);
                    m_frmIzlez.Location = this.PointToScreen(pp);
                    // ShowDialog blocks, so DaNe is already updated by the event handler when the
                    // check below runs.
                    m_frmIzlez.ShowDialog();
                    m_frmIzlez.Dispose();
                    if (DaNe == true)
                    {
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Records the dialog's answer; the decision to close is made by the caller after
        /// ShowDialog returns.
        /// </summary>
        private void m_frmIzlez_IzlezOdFaktura(object source, IzlezOdFakturaEventArgs arg)
        {
            this.DaNe = arg.IzlezDaNe;
        }

        #endregion
        
        #region Change Control OR Button Events

        /// <summary>
        /// Looks up the selected code and shows that record. If the lookup returns null, the
        /// controls keep their current values.
        /// </summary>
        private void cmbBoxJazik_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVratiFakturaJazik vratiJazik = new CVratiFakturaJazik();
            CDFakturaJazik foundJazik = vratiJazik.FindDomasnaFakturaJazik(cmbBoxJazik.Text);

            if (foundJazik != null)
            {
                this.ObjectToControl(foundJazik);
            }
        }

        /// <summary>
        /// Repeats the lookup when focus leaves the combo, so a typed code is also loaded. A found
        /// record with an empty code only clears txtJazik; a null result changes nothing.
        /// </summary>
        private void cmbBoxJazik_Leave(object sender, EventArgs e)
        {
            CVratiFakturaJazik vratiJazik = new CVratiFakturaJazik();
            CDFakturaJazik foundJazik = vratiJazik.FindDomasnaFakturaJazik(cmbBoxJazik.Text);

            if (foundJazik != null)
            {
                if (foundJazik.JazikOznaka != "")
                {
                    this.ObjectToControl(foundJazik);
                }
                else
                    txtJazik.Text = "";
            }
        }
       
        private void btnIzlez_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves, then rebuilds the combo list from a fresh collection so new codes appear. The
        /// rebuild runs even when SaveJazik wrote nothing because the combo was empty.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            this.SaveJazik();

            m_collFakturaJazik.Initialize();
            if (cmbBoxJazik.Items.Count != 0)
            {
                cmbBoxJazik.Items.Clear();
            }
            foreach (IDFakturaJazik coll in m_collFakturaJazik)
            {
                cmbBoxJazik.Items.Add(coll.JazikOznaka);
            }

            // Re-reads config so m_defJazik and the flag fields reflect what was just saved before
            // the next lookup uses them.
            this.CheckConfigDefaultDomasnaJazik();
            // Shows the code as saved, which ControlToObject upper-cased.
            this.cmbBoxJazik.Text = m_fakturaJazik.JazikOznaka;
            this.cmbBoxJazik.Focus();
        }

        /// <summary>
        /// Only Escape is handled, moving focus back to the combo.
        /// </summary>
        private void btnRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            switch (key)
            {
                case (char)Keys.Escape:
                    cmbBoxJazik.Focus();
                    return;
            }
        }

        /// <summary>
        /// Discards the on-screen edits by loading a blank record. Nothing is saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.NovJazik();
            this.cmbBoxJazik.Focus();
        }

        private void btnCancel_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            switch (key)
            {
                case (char)Keys.Escape:
                    cmbBoxJazik.Focus();
                    return;
            }
        }

        /// <summary>
        /// Keeps the contact group box's enabled state equal to its check box. This handler also
        /// runs when ObjectToControl sets Checked.
        /// </summary>
        private void chkBoxDefKorisnik_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBoxDefKorisnik.Checked == true)
            {
                grpBoxKorisnik.Enabled = true;
            }
            else
            {
                grpBoxKorisnik.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the discount group box only while its check box is checked.
        /// </summary>
        private void chkBoxDefRabat_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBoxDefRabat.Checked == true)
            {
                grpBoxRabat.Enabled = true;
            }
            else
            {
                grpBoxRabat.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the signature group box only while its check box is checked.
        /// </summary>
        private void chkBoxDefFakPrDir_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBoxDefFakPrDir.Checked == true)
            {
                grpBoxFaktPrDrir.Enabled = true;
            }
            else
            {
                grpBoxFaktPrDrir.Enabled = false;
            }
        }

        /// <summary>
        /// The three flag check boxes share the common Enter and Escape behaviour.
        /// </summary>
        private void chkBoxDefKorisnik_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void chkBoxDefRabat_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        private void chkBoxDefFakPrDir_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = e.KeyChar;

            if (key == (char)Keys.Enter)
            {
                SendKeys.Send("\t");
            }
            if (key == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Updates the sample number when the first option changes. Checking the second option
        /// reaches this handler only through the first option's CheckedChanged.
        /// </summary>
        private void radButtonSep1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radButtonSep1.Checked == true)
            {
                lblExample.Text = "1,234,567.89";
            }
            else
            {
                lblExample.Text = "1.234.567,89";
            }
        }

        #endregion


    }
}
