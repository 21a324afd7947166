/*
 * Edits and saves a set of caption texts for an export invoice, one record per language code
 * chosen in cmbBoxJazik. The constructor first replaces the form's own captions through Lang. It
 * then reads four config values into the m_def* and m_dali* fields. When the form loads, the Load
 * handler fills the combo from m_collFakturaJazik and shows the record whose code equals the
 * stored default. Choosing a code, or leaving the combo, looks that record up and copies it into
 * the controls. Save copies the controls into the single m_fakturaJazik instance, saves it, and
 * writes the default-language key and three D/N display flags to config. In most inputs Enter
 * moves to the next tab stop and Escape returns focus to the combo; Escape in an empty combo opens
 * the exit prompt.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ZalmeDor.Services;
using ZalmeDor.IServices;
using ZalmeDor.IServices.MultiLang;

using evveVio.Base;
using evveVio.Common;

namespace Accounting.Izvoz
{
    public partial class frmIzborFakturaJazik : Form
    {
        #region Private data members

        /// <summary>
        /// Collection of all language records. Initialize is called on it before each enumeration
        /// that fills cmbBoxJazik, in Load and again after a save.
        /// </summary>
        CCollFakturaJazik m_collFakturaJazik;
        /// <summary>
        /// The one record this form edits. ControlToObject writes every control into it, SaveJazik
        /// saves it and NovJazik resets it through New. Records shown by
        /// ObjectToControl(IFakturaJazik) are only copied into the controls and never replace this
        /// instance.
        /// </summary>
        CFakturaJazik m_fakturaJazik;
        /// <summary>
        /// Exit prompt. A new one is created each time Escape is pressed in an empty combo, and it
        /// is disposed right after its modal run.
        /// </summary>
        frmIzlez m_frmIzlez;
        /// <summary>
        /// Default language code read from config key IZVOZNA_FAKTURA_JAZIK. It stays empty when
        /// the key has no stored object.
        /// </summary>
        private string m_defJazik = "";
        /// <summary>
        /// Flags from DALI_KORISNIK, DALI_VKUPEN_RABAT and DALI_FAKTURANT_DIREKTOR (this and the
        /// next two fields). Only the exact value "D" ticks the matching box and enables its group;
        /// any other value, empty included, counts as off.
        /// </summary>
        private string m_daliKorisnik = "";
        private string m_daliRabat = "";
        private string m_daliFaktPrDir = "";
        
        #endregion Private data members

        #region Constructor and Form load

        /// <summary>
        /// The order matters. Controls must exist before LoadControlLanguage overwrites their
        /// captions. Config must be read here, before the Load handler runs when the form is first
        /// shown, because that handler compares records against m_defJazik.
        /// </summary>
        public frmIzborFakturaJazik()
        {
            InitializeComponent();
            m_collFakturaJazik = new CCollFakturaJazik();
            m_fakturaJazik = new CFakturaJazik();
            this.Load += new EventHandler(frmIzborFakturaJazik_Load);

            this.LoadControlLanguage();
            // This call throws when the config service is missing, so in that case the form cannot
            // be constructed.
            this.CheckConfigDefaultDomasnaJazik();
        }

        /// <summary>
        /// Replaces the captions of the form, the group boxes, the three buttons and the separator
        /// labels with strings looked up by key. The sample labels in the product area keep their
        /// designer text.
        /// </summary>
        private void LoadControlLanguage()
        {
            // The title is two lookups joined by " - ".
            this.Text = Lang.GetString("IzvoznaFaktura") + " - " + Lang.GetString("IzborJazik");
            lblIzborNaJazik.Text = Lang.GetString("FakturaJazik");            
            grpBoxFaktDatum.Text = Lang.GetString("FakturaDatumBroj"); 
            grpBoxFaktura.Text = Lang.GetString("IzvoznaFaktura");
            grpBoxProizvodi.Text = Lang.GetString("Proizvodi");
            grpBoxZiroSmetka.Text = Lang.GetString("ZiroSmetki");
            btnRecord.Text = Lang.GetString("btnSnimi");
            btnCancel.Text = Lang.GetString("btnOtkazi");
            btnIzlez.Text = Lang.GetString("btnIzlez");
            lblExampleFix.Text = Lang.GetString("STR_Example");
            lblDecimalFix.Text = Lang.GetString("STR_DecimalSimbol");
            lblGroupFix.Text = Lang.GetString("STR_GroupSimbol");
        }

        private void frmIzborFakturaJazik_Load(object sender, EventArgs e)
        {
            // Initialize is called before enumerating, and Load runs once, so the combo starts
            // empty and needs no clearing here.
            m_collFakturaJazik.Initialize();

            string def = string.Empty;
            foreach (IFakturaJazik jazik in m_collFakturaJazik)
            {
                // This is an exact match: neither side is trimmed or upper-cased here, unlike
                // ObjectToControl, which trims the record's code. If several records matched, each
                // would be shown in turn and the last would stay on screen.
                if (m_defJazik == jazik.JazikOznaka)
                {
                    def = jazik.JazikOznaka;
                    this.ObjectToControl(jazik);
                }
                // Every code is added, the default included, in the collection's enumeration
                // order.
                cmbBoxJazik.Items.Add(jazik.JazikOznaka);
            }
            
            // Setting Text after the loop leaves the default code in the combo. With no matching
            // default the combo text becomes empty.
            cmbBoxJazik.Text = def;
        }
        #endregion Constructor and Form load

        #region Private methods

        /// <summary>
        /// Saves only when the combo holds a code. With empty text it just returns focus to the
        /// combo and nothing is written, neither the record nor config.
        /// </summary>
        private void SaveJazik()
        {
            if (cmbBoxJazik.Text != "")
            {
                // Controls are copied first so that the record and the default-language value both
                // reflect the current screen.
                ControlToObject();

                // The default key is written only while the box is ticked. Unticking the box
                // leaves any stored default unchanged.
                if (chkBoxDefault.Checked)
                {
                    SaveConfigDefaultDomasnaJazik();
                }

                m_fakturaJazik.Save();
                // The three flags are written on every save, under fixed keys rather than per
                // language code, so the last save sets them for every language.
                this.SaveConfigPrikazi();
            }
            else
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Stores the combo text upper-cased under IZVOZNA_FAKTURA_JAZIK; for example, "en" is
        /// stored as "EN". If no config service is registered, nothing is written and no error is
        /// raised.
        /// </summary>
        private void SaveConfigDefaultDomasnaJazik()
        {
            IConfigObject configObjectJazik = new CConfigObject();
            configObjectJazik.ImeID = "IZVOZNA_FAKTURA_JAZIK";
            configObjectJazik.Vrednost = cmbBoxJazik.Text.ToUpper();

            IConfigFunction iConfigFunction = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));

            if (iConfigFunction != null)
            {
                iConfigFunction.SaveConfig(configObjectJazik);
            }
        }

        /// <summary>
        /// Maps each of the three section check boxes to "D" when ticked and "N" otherwise, and
        /// saves them under fixed keys. ObjectToControl applies the reverse mapping, where only "D"
        /// counts as ticked. As with the default-language save, a missing config service means
        /// nothing is written.
        /// </summary>
        private void SaveConfigPrikazi()
        {
            IConfigObject configObjectKorisnik = new CConfigObject();
            configObjectKorisnik.ImeID = "DALI_KORISNIK";
            if (chkBoxDefKorisnik.Checked == true)
            {
                configObjectKorisnik.Vrednost = "D";
            }
            else
            {
                configObjectKorisnik.Vrednost = "N";
            }

            IConfigObject configObjectRabat = new CConfigObject();
            configObjectRabat.ImeID = "DALI_VKUPEN_RABAT";
            if (chkBoxDefRabat.Checked == true)
            {
                configObjectRabat.Vrednost = "D";
            }
            else
            {
                configObjectRabat.Vrednost = "N";
            }

            IConfigObject configObjectFaktPrDir = new CConfigObject();
            configObjectFaktPrDir.ImeID = "DALI_FAKTURANT_DIREKTOR";
            if (chkBoxDefFaktPrDir.Checked == true)
            {
                configObjectFaktPrDir.Vrednost = "D";
            }
            else
            {
                configObjectFaktPrDir.Vrednost = "N";
            }

            IConfigFunction iConfigFunction = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));

            if (iConfigFunction != null)
            {
                iConfigFunction.SaveConfig(configObjectKorisnik);
                iConfigFunction.SaveConfig(configObjectRabat);
                iConfigFunction.SaveConfig(configObjectFaktPrDir);
            }
        }

        /// <summary>
        /// Reads the four config values into the fields. A key with no stored object leaves its
        /// field at its previous value, which is empty on the first call. btnRecord_Click calls
        /// this again so the fields follow what was just saved.
        /// </summary>
        private void CheckConfigDefaultDomasnaJazik()
        {
            IConfigFunction iConfigFunction = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            if (iConfigFunction == null)
            {
                // Unlike the save methods, this method treats a missing config service as an
                // error.
                throw new Exception("iConfigFunctions");
            }
            IConfigObject configObjectJazik = null;
            configObjectJazik = iConfigFunction.GetConfig("IZVOZNA_FAKTURA_JAZIK");

            IConfigObject configObjectKorisnik = null;
            configObjectKorisnik = iConfigFunction.GetConfig("DALI_KORISNIK");

            IConfigObject configObjectRabat = null;
            configObjectRabat = iConfigFunction.GetConfig("DALI_VKUPEN_RABAT");

            IConfigObject configObjectFaktPrDir = null;
            configObjectFaktPrDir = iConfigFunction.GetConfig("DALI_FAKTURANT_DIREKTOR");

            // Each field is only overwritten when its config object exists, so a deleted key does
            // not clear a value read earlier.
            if (configObjectJazik != null)
            {
                m_defJazik = configObjectJazik.Vrednost;
            }

            if (configObjectKorisnik != null)
            {
                m_daliKorisnik = configObjectKorisnik.Vrednost;
            }

            if (configObjectRabat != null)
            {
                m_daliRabat = configObjectRabat.Vrednost;
            }

            if (configObjectFaktPrDir != null)
            {
                m_daliFaktPrDir = configObjectFaktPrDir.Vrednost;
            }
        }

        /// <summary>
        /// Resets m_fakturaJazik through New and shows it with the parameterless ObjectToControl,
        /// so the controls show whatever values New leaves. Cancel calls this, and so does Escape
        /// in a non-empty combo.
        /// </summary>
        private void NovJazik()
        {
            m_fakturaJazik.New();
            this.ObjectToControl();
            cmbBoxJazik.Focus();
        }

        /// <summary>
        /// Shows a looked-up record without making it m_fakturaJazik; edits reach the saved
        /// instance only through ControlToObject. Besides the record's own texts, it ticks the
        /// default box by comparing the trimmed code with m_defJazik. It also restores the three
        /// section check boxes and their group enablement from the config flags.
        /// </summary>
        private void ObjectToControl(IFakturaJazik jazik)
        {
            cmbBoxJazik.Text = jazik.JazikOznaka.Trim();

            // Example: with stored default "EN", a record code "EN " trims to "EN" and ticks the
            // box. A record code "en" does not match, because no case folding is done.
            if (jazik.JazikOznaka.Trim() == m_defJazik)
            {
                chkBoxDefault.Checked = true;
            }
            else
            {
                chkBoxDefault.Checked = false;
            }

            // The section check boxes and their groups are set together here, so the groups match
            // the flags even before any CheckedChanged handler runs.
            if (m_daliKorisnik == "D")
            {
                chkBoxDefKorisnik.Checked = true;
                grpBoxKorisnik.Enabled = true;
            }
            else
            {
                chkBoxDefKorisnik.Checked = false;
                grpBoxKorisnik.Enabled = false;
            }

            if (m_daliRabat == "D")
            {
                chkBoxDefRabat.Checked = true;
                grpBodVkupenRabat.Enabled = true;
            }
            else
            {
                chkBoxDefRabat.Checked = false;
                grpBodVkupenRabat.Enabled = false;
            }

            if (m_daliFaktPrDir == "D")
            {
                chkBoxDefFaktPrDir.Checked = true;
                grpBoxFaktPrDir.Enabled = true;
            }
            else
            {
                chkBoxDefFaktPrDir.Checked = false;
                grpBoxFaktPrDir.Enabled = false;
            }

            // An empty DecimalSimbol leaves both options and the example label as they were. "."
            // selects the first option, and any other non-empty value, not only ",", selects the
            // second. For example, "," and ";" both show 1.234.567,89.
            if (jazik.DecimalSimbol != "")
            {
                if (jazik.DecimalSimbol == ".")
                {
                    radButtonSep1.Checked = true;
                    lblExample.Text = "1,234,567.89";
                }
                else
                {
                    radButtonSep2.Checked = true;
                    lblExample.Text = "1.234.567,89";
                }
            }

            // Each text is trimmed for display. Trim is called directly on every property, so none
            // of them may be null.
            txtJazik.Text = jazik.FakturaJazik.Trim();
            txtTel.Text = jazik.Telefon.Trim();
            txtFax.Text = jazik.Telefax.Trim();
            txtFakturaBroj.Text = jazik.FakturaBroj.Trim();
            txtDate.Text = jazik.Datum.Trim();
            txtRedBroj.Text = jazik.RedenBroj.Trim();
            txtProizvodIme.Text = jazik.ProizvodOpis.Trim();
            txtUMeasure.Text = jazik.EdinecanMerka.Trim();
            txtUnit.Text = jazik.Kolicina.Trim();
            txtUnitPrice.Text = jazik.Cena.Trim();
            txtProizvodRabat.Text = jazik.ProizvodRabat.Trim();
            txtUnitTotal.Text = jazik.ProizvodTotal.Trim();
            txtTotal.Text = jazik.Total.Trim();
            txtZSmetka.Text = jazik.ZiroSmetka.Trim();
            txtBank.Text = jazik.Banka.Trim();
            txtIBAN.Text = jazik.IBAN.Trim();
            txtSWIFT.Text = jazik.SWIFT.Trim();
            txtFakturant.Text = jazik.Fakturant.Trim();
            txtDirektor.Text = jazik.Direktor.Trim();
            txtDokumentRabat.Text = jazik.RabatDokument.Trim();
            txtVkupenRabat.Text = jazik.VkupenBrutoRabat.Trim();
            txtPaleti.Text = jazik.Paleti.Trim();
            txtPaketi.Text = jazik.Paketi.Trim();
            txtBrutoKG.Text = jazik.BrutoKG.Trim();
            txtNetoKG.Text = jazik.NetoKG.Trim();
            txtFreeVAT.Text = jazik.FreeVAT.Trim();
        }

        /// <summary>
        /// Overload for the edited record itself. It clears the default box and forces the first
        /// separator option. Unlike the overload that takes a record, it leaves the three section
        /// check boxes and their groups as they were and does not read DecimalSimbol.
        /// </summary>
        private void ObjectToControl()
        {
            chkBoxDefault.Checked = false;
            radButtonSep1.Checked = true;

            cmbBoxJazik.Text = m_fakturaJazik.JazikOznaka.Trim();
            txtJazik.Text = m_fakturaJazik.FakturaJazik.Trim();
            txtTel.Text = m_fakturaJazik.Telefon.Trim();
            txtFax.Text = m_fakturaJazik.Telefax.Trim();
            txtFakturaBroj.Text = m_fakturaJazik.FakturaBroj.Trim();
            txtDate.Text = m_fakturaJazik.Datum.Trim();
            txtRedBroj.Text = m_fakturaJazik.RedenBroj.Trim();
            txtProizvodIme.Text = m_fakturaJazik.ProizvodOpis.Trim();
            txtUMeasure.Text = m_fakturaJazik.EdinecanMerka.Trim();
            txtUnit.Text = m_fakturaJazik.Kolicina.Trim();
            txtUnitPrice.Text = m_fakturaJazik.Cena.Trim();
            txtProizvodRabat.Text = m_fakturaJazik.ProizvodRabat.Trim();
            txtUnitTotal.Text = m_fakturaJazik.ProizvodTotal.Trim();
            txtTotal.Text = m_fakturaJazik.Total.Trim();
            txtZSmetka.Text = m_fakturaJazik.ZiroSmetka.Trim();
            txtBank.Text = m_fakturaJazik.Banka.Trim();
            txtIBAN.Text = m_fakturaJazik.IBAN.Trim();
            txtSWIFT.Text = m_fakturaJazik.SWIFT.Trim();
            txtFakturant.Text = m_fakturaJazik.Fakturant.Trim();
            txtDirektor.Text = m_fakturaJazik.Direktor.Trim();
            txtDokumentRabat.Text = m_fakturaJazik.RabatDokument.Trim();
            txtVkupenRabat.Text = m_fakturaJazik.VkupenBrutoRabat.Trim();
            txtPaleti.Text = m_fakturaJazik.Paleti.Trim();
            txtPaketi.Text = m_fakturaJazik.Paketi.Trim();
            txtBrutoKG.Text = m_fakturaJazik.BrutoKG.Trim();
            txtNetoKG.Text = m_fakturaJazik.NetoKG.Trim();
            txtFreeVAT.Text = m_fakturaJazik.FreeVAT.Trim();
        }

        /// <summary>
        /// Copies every control into m_fakturaJazik. The code is upper-cased but not trimmed, and
        /// of the texts only the language name, telephone and fax are trimmed. All other texts are
        /// stored as typed, including leading or trailing spaces, and ObjectToControl trims them
        /// again when they are shown.
        /// </summary>
        private void ControlToObject()
        {
            m_fakturaJazik.JazikOznaka = cmbBoxJazik.Text.ToUpper();
            m_fakturaJazik.FakturaJazik = txtJazik.Text.Trim();
            m_fakturaJazik.Telefon = txtTel.Text.Trim();
            m_fakturaJazik.Telefax = txtFax.Text.Trim();
            m_fakturaJazik.FakturaBroj = txtFakturaBroj.Text;
            m_fakturaJazik.Datum = txtDate.Text;
            m_fakturaJazik.RedenBroj = txtRedBroj.Text;
            m_fakturaJazik.ProizvodOpis = txtProizvodIme.Text;
            m_fakturaJazik.EdinecanMerka = txtUMeasure.Text;
            m_fakturaJazik.Kolicina = txtUnit.Text;
            m_fakturaJazik.Cena = txtUnitPrice.Text;
            m_fakturaJazik.ProizvodRabat = txtProizvodRabat.Text;
            m_fakturaJazik.ProizvodTotal = txtUnitTotal.Text;
            m_fakturaJazik.Total = txtTotal.Text;
            m_fakturaJazik.ZiroSmetka = txtZSmetka.Text;
            m_fakturaJazik.Banka = txtBank.Text;
            m_fakturaJazik.IBAN = txtIBAN.Text;
            m_fakturaJazik.SWIFT = txtSWIFT.Text;
            m_fakturaJazik.Fakturant = txtFakturant.Text;
            m_fakturaJazik.Direktor = txtDirektor.Text;
            m_fakturaJazik.RabatDokument = txtDokumentRabat.Text;
            m_fakturaJazik.VkupenBrutoRabat = txtVkupenRabat.Text;
            m_fakturaJazik.Paleti = txtPaleti.Text;
            m_fakturaJazik.Paketi = txtPaketi.Text;
            m_fakturaJazik.BrutoKG = txtBrutoKG.Text;
            m_fakturaJazik.NetoKG = txtNetoKG.Text;
            m_fakturaJazik.FreeVAT = txtFreeVAT.Text;

            // The two options set both symbols as a pair: "." with ",", or "," with ".". The
            // checks run one after the other, so if neither option is checked the previous symbols
            // stay, and if both were checked the second option would win.
            if (radButtonSep1.Checked)
            {
                m_fakturaJazik.DecimalSimbol = ".";
                m_fakturaJazik.GroupSimbol = ",";
            }
            if (radButtonSep2.Checked)
            {
                m_fakturaJazik.DecimalSimbol = ",";
                m_fakturaJazik.GroupSimbol = ".";
            }
        }
        #endregion Private methods

        #region KeyPress

        /// <summary>
        /// The pattern shared by the input handlers below. Enter sends a Tab keystroke through
        /// SendKeys, which moves focus to the next control in tab order, and Escape puts focus back
        /// on the language combo. No handler sets Handled, so the control still processes every
        /// key, Enter and Escape included.
        /// </summary>
        private void txtZSmetka_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtIBAN_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtSWIFT_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        /// <summary>
        /// Invoice number and date belong to their own group box; Enter moves through its tab order
        /// like the other inputs.
        /// </summary>
        private void txtFakturaBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        /// <summary>
        /// First field of the product row, with TabIndex 0 inside the products group.
        /// </summary>
        private void txtRedBroj_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtProizvodIme_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtUMeasure_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtUnitPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtProizvodRabat_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }

        }

        private void txtUnitTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtDokumentRabat_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtVkupenRabat_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtFakturant_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtDirektor_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        /// <summary>
        /// In the top group this box has TabIndex 2, right after the combo (1), so Enter here moves
        /// on to chkBoxDefault (3).
        /// </summary>
        private void txtJazik_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        /// <summary>
        /// Enter only moves focus on; this handler never ticks the box.
        /// </summary>
        private void chkBoxDefault_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtPaleti_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtPaketi_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtBrutoKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtNetoKG_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void txtFreeVAT_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        /// <summary>
        /// Set by the exit prompt's event through m_frmIzlez_IzlezOdFaktura, and read after
        /// ShowDialog returns to decide whether to close. It is never set back to false, but once
        /// it is true the form closes.
        /// </summary>
        private bool DaNe = false;
        /// <summary>
        /// Escape in a non-empty combo starts a new blank record through NovJazik instead of
        /// leaving. Only an empty combo opens the exit prompt.
        /// </summary>
        private void cmbBoxJazik_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):

                    if (cmbBoxJazik.Text != String.Empty)
                    {
                        this.NovJazik();
                        cmbBoxJazik.Focus();
                    }
                    else
                    {
                        m_frmIzlez = new frmIzlez(Lang.GetString("STR_IZLEZ"), Lang.GetString("STR_IZLEZ"));
                        m_frmIzlez.IzlezOdFaktura += new IzlezOdFakturaEventHandler(m_frmIzlez_IzlezOdFaktura);
                        Point _Point;
                        // Places the prompt at grpBoxProizvodi's location plus (361, 100),
                        // converted from form client coordinates to screen coordinates. With the
                        // designer location (6, 154) that gives client point (367, 254).
                        _Point = new Point(this.grpBoxProizvodi.Location.X + 361, grpBoxProizvodi.Location.Y + 100);
                        m_frmIzlez.Location = this.PointToScreen(_Point);
                        // ShowDialog blocks until the prompt closes, so any IzlezOdFaktura event
                        // raised while it was open has already updated DaNe when the check below
                        // runs. The prompt is disposed before this form closes.
                        m_frmIzlez.ShowDialog();
                        m_frmIzlez.Dispose();
                        if (DaNe == true)
                            this.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies the prompt's answer into DaNe; a true answer makes cmbBoxJazik_KeyPress close
        /// this form.
        /// </summary>
        void m_frmIzlez_IzlezOdFaktura(object source, IzlezOdFakturaEventArgs arg)
        {
            DaNe = arg.IzlezDaNe;
        }

        /// <summary>
        /// Looks the record up by the combo text as it stands, without upper-casing it. A null
        /// result leaves the controls unchanged.
        /// </summary>
        private void cmbBoxJazik_SelectedIndexChanged(object sender, EventArgs e)
        {
            CVratiFakturaJazik _fakturaJazik = new CVratiFakturaJazik();
            CFakturaJazik objJazik = _fakturaJazik.FindIzvoznaFakturaJazik(cmbBoxJazik.Text);

            if (objJazik != null)
            {
                ObjectToControl(objJazik);
            }
        }

        /// <summary>
        /// Runs the same lookup when focus leaves the combo, so a typed code is loaded without
        /// picking it from the list. If the record is found but its code is empty, only txtJazik is
        /// cleared and the other texts stay.
        /// </summary>
        private void cmbBoxJazik_Leave(object sender, EventArgs e)
        {
            CVratiFakturaJazik _fakturaJazik = new CVratiFakturaJazik();
            CFakturaJazik objJazik = _fakturaJazik.FindIzvoznaFakturaJazik(cmbBoxJazik.Text);
            if (objJazik != null)
            {
                if (objJazik.JazikOznaka != "")
                {
                    ObjectToControl(objJazik);
                }
                else
                {
                    txtJazik.Text = "";
                }
            }
        }

        /// <summary>
        /// Closes without saving, so unsaved edits are lost.
        /// </summary>
        private void btnIzlez_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Saves, then rebuilds the list so a newly added code appears. It then rereads config so
        /// the default and flag fields match what was just written, and puts the saved code back in
        /// the combo. The rebuild and reread run even when SaveJazik skipped the save because the
        /// combo was empty.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            this.SaveJazik();

            m_collFakturaJazik.Initialize();

            // Clearing before refilling keeps each code from appearing twice.
            if (cmbBoxJazik.Items.Count != 0)
            {
                cmbBoxJazik.Items.Clear();
            }
            
            foreach (IFakturaJazik jazik in m_collFakturaJazik)
            {
                cmbBoxJazik.Items.Add(jazik.JazikOznaka);
            }
            this.CheckConfigDefaultDomasnaJazik();
            // Uses m_fakturaJazik's code, which ControlToObject upper-cased; for example, a typed
            // "en" comes back as "EN".
            cmbBoxJazik.Text = m_fakturaJazik.JazikOznaka;
            cmbBoxJazik.Focus();
        }

        /// <summary>
        /// Only Escape is handled here; every other key is left to the button.
        /// </summary>
        private void btnRecord_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            if (ch == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Discards what is on screen by starting a new blank record through NovJazik. Nothing is
        /// saved and config is not touched.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.NovJazik();
            cmbBoxJazik.Focus();
        }
       
        private void btnCancel_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            if (ch == (char)Keys.Escape)
            {
                cmbBoxJazik.Focus();
            }
        }

        /// <summary>
        /// Like the other section check boxes, Enter only moves focus on; ticking is left to the
        /// control.
        /// </summary>
        private void chkBoxDefKorisnik_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void chkBoxDefRabat_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        private void chkBoxDefFaktPrDir_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case ((char)Keys.Enter):
                    SendKeys.Send("\x9");
                    break;

                case ((char)Keys.Escape):
                    cmbBoxJazik.Focus();
                    break;
            }
        }

        /// <summary>
        /// Enables the telephone and fax group only while the box is ticked. The flag itself is
        /// stored only on Save, through SaveConfigPrikazi, so toggling the box alone changes
        /// nothing in config.
        /// </summary>
        private void chkBoxDefKorisnik_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxDefKorisnik.Checked)
            {
                grpBoxKorisnik.Enabled = true;
            }
            else
            {
                grpBoxKorisnik.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the document and total discount texts only while the box is ticked; the flag is
        /// stored on Save.
        /// </summary>
        private void chkBoxDefRabat_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxDefRabat.Checked)
            {
                grpBodVkupenRabat.Enabled = true;
            }
            else
            {
                grpBodVkupenRabat.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the invoicing-person and director texts only while the box is ticked; the flag
        /// is stored on Save.
        /// </summary>
        private void chkBoxDefFaktPrDir_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxDefFaktPrDir.Checked)
            {
                grpBoxFaktPrDir.Enabled = true;
            }
            else
            {
                grpBoxFaktPrDir.Enabled = false;
            }
        }

        /// <summary>
        /// This is the only handler on the two separator options. The else branch shows the
        /// comma-decimal example whenever the first option becomes unchecked.
        /// </summary>
        private void radButtonSep1_CheckedChanged(object sender, EventArgs e)
        {
            if (radButtonSep1.Checked)
            {
                lblExample.Text = "1,234,567.89";
            }
            else
            {
                lblExample.Text = "1.234.567,89";
            }
        }

        #endregion KeyPress

    }
}
