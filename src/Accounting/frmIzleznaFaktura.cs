/*
 * Runs the outgoing-invoice window: a filtered list of invoices, the open invoice's header and
 * line items, its computed totals, and its payments. Line items are edited only in memory on
 * `m_IzleznaFaktura`. They reach the database only through `SnimiFaktura`, which first saves the
 * customer and then the invoice. Payments, unlike line items, are written or deleted at once by
 * their own buttons and need an invoice that is already saved. Every change to items or amount
 * fields goes through `Presmetaj`, which recalculates the invoice and refreshes the totals labels
 * and the paid/remaining line. The constructor fills the customer and code-list combos before it
 * loads or creates an invoice, because both rely on them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;
using evveVio.Common;
using evveVio.Database;
using evveVio.IzlezniFakturi;
using ZalmeDor.IServices.MultiLang;
using ZalmeDor.Services;

namespace Accounting
{
    /// <summary>
    /// Prozorec za izleznite fakturi: lista so filter, zaglavie i stavki na otvorenata faktura,
    /// vkupni iznosi i uplati. Vo sloboden vnes stavkite se pishuvaat rachno i lagerot ne se
    /// menuva (Save); inaku se snima so izlez od magacinot (SaveFakturaMagacin).
    /// </summary>
    public partial class frmIzleznaFaktura : Form
    {
        #region PRIVATE VARIABLES
        /// <summary>
        /// Chooses how the invoice is saved: `Save()` when true, or `SaveFakturaMagacin()`
        /// otherwise. It is set once in the constructor.
        /// </summary>
        private bool m_SlobodenVnes;
        /// <summary>
        /// Stays empty when the configuration has no `DOMASNA_VALUTA` entry. New invoices take it
        /// as their currency, and it is passed to every recalculation.
        /// </summary>
        private string m_DomasnaValuta = "";
        /// <summary>
        /// The invoice shown in the form. `DocumentID` 0 marks an unsaved invoice, and print,
        /// delete and payment actions check that value.
        /// </summary>
        private CIzleznaFaktura m_IzleznaFaktura;
        /// <summary>
        /// Loads the list of invoices and also the line items of an invoice that is opened.
        /// </summary>
        private CCollIzlezniFakturi m_CollFakturi;
        private CDBUplataFakturi m_DBUplati;
        /// <summary>
        /// Cache of all customers, refilled after every save. `NajdiFirma` searches it and both
        /// customer combos are built from it.
        /// </summary>
        private ArrayList m_Firmi;
        /// <summary>
        /// Set by the exit dialog's event handler and read once that dialog closes.
        /// </summary>
        private bool m_DaNe;
        /// <summary>
        /// True only while `ObjectToControl` copies the invoice into the fields. The `TextChanged`
        /// events those writes trigger then skip `Presmetaj`.
        /// </summary>
        private bool m_Polnenje;
        #endregion

        #region CTOR
        public frmIzleznaFaktura(bool slobodenVnes)
        {
            // The order below matters. `InitializeComponent` creates the controls that every later
            // call uses. `ConfigStatus` and `PolniSifrarnici` must run before `NovaFaktura`, which
            // reads the home currency and the first invoice-maker entry. `PolniFirmi` must run
            // before `PolniFakturi`, which looks up customer names.
            m_SlobodenVnes = slobodenVnes;
            m_CollFakturi = new CCollIzlezniFakturi();
            m_DBUplati = new CDBUplataFakturi();
            InitializeComponent();
            ConfigStatus();
            PolniFirmi();
            PolniSifrarnici();
            // Edna baza za rabotna godina: listata ja pokazhuva celata godina od Database.xml.
            int godina = Convert.ToInt32(new CGetAndSetXML().GetFromXML().WorkYear.Trim());
            dtpOd.Value = new DateTime(godina, 1, 1);
            dtpDo.Value = new DateTime(godina, 12, 31);
            PolniFakturi();
            NovaFaktura();
        }
        #endregion

        public void frmIzleznaFakturaShow()
        {
            // Modal: the call returns only after the form closes.
            ShowDialog();
        }

        #region PRIVATE FUNCTION
        /// <summary>
        /// Domashnata valuta od konfiguracijata: samo za fakturi vo nea se presmetuva DDV.
        /// </summary>
        private void ConfigStatus()
        {
            // A missing configuration service is treated as fatal. The exception comes out of the
            // constructor.
            IConfigFunction iConfigFunctions = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }
            IConfigObject iConfigObject = iConfigFunctions.GetConfig("DOMASNA_VALUTA");
            if (iConfigObject != null)
            {
                m_DomasnaValuta = iConfigObject.Vrednost;
            }
        }

        private void PolniFirmi()
        {
            // Both combos are cleared first, so calling this again after a save does not duplicate
            // entries.
            m_Firmi = new CVratiFirma().FindAllFirmi();
            cmbFirma.Items.Clear();
            cmbFilterFirma.Items.Clear();
            // The empty first entry means "any customer". `SelectedItem as CKomintent` gives null
            // for it, so `PolniFakturi` sets no customer filter.
            cmbFilterFirma.Items.Add("");
            foreach (CKomintent komintent in m_Firmi)
            {
                cmbFirma.Items.Add(komintent);
                cmbFilterFirma.Items.Add(komintent);
            }
        }

        private void PolniSifrarnici()
        {
            cmbFakturant.Items.AddRange(new CCheckLice().FindAllLica().ToArray());
            cmbPlacanje.Items.AddRange(new CVratiNacinNaPlacanje().FindAllPlacanja().ToArray());
            CCollEdinecniMerki merki = new CCollEdinecniMerki();
            merki.Initialize();
            foreach (CEdinecnaMerka merka in merki)
                cmbEdmerka.Items.Add(merka);
            CCollTarifi tarifi = new CCollTarifi();
            tarifi.Initialize();
            foreach (CTarifa tarifa in tarifi)
                cmbTarifa.Items.Add(tarifa);
        }

        /// <summary>
        /// Gi vchituva fakturite od periodot (po datumot na DDO) i, ako e izbran, od komintentot.
        /// </summary>
        private void PolniFakturi()
        {
            CPregledFakturi filter = new CPregledFakturi();
            filter.OdDatum = dtpOd.Value.Date;
            // Stretches the To date to the last second of that day, so invoices dated any time on
            // day D up to D 23:59:59 are included.
            filter.DoDatum = dtpDo.Value.Date.AddDays(1).AddSeconds(-1);
            CKomintent filterFirma = cmbFilterFirma.SelectedItem as CKomintent;
            if (filterFirma != null)
                filter.FirmaSifra = filterFirma.Firma;
            filter.PodrediPo = "DokumentID";
            lstViewFakturi.Items.Clear();
            foreach (CIzleznaFaktura faktura in m_CollFakturi.Initialize(filter))
            {
                // If the customer code is not in the cache, the raw code is shown instead of a
                // name.
                CKomintent komintent = NajdiFirma(faktura.FirmaSifra);
                ListViewItem item = new ListViewItem(new string[] { faktura.Broj, faktura.Datum.ToShortDateString(),
                    komintent != null ? komintent.ToString() : faktura.FirmaSifra, faktura.Iznos.ToString("N2") });
                // The tag holds the `DocumentID` as an int. `lstViewFakturi_SelectedIndexChanged`
                // casts it back to open the invoice.
                item.Tag = faktura.DocumentID;
                lstViewFakturi.Items.Add(item);
            }
        }

        /// <summary>
        /// Linear search by code. It returns the first match, or null for an unknown or empty code.
        /// </summary>
        private CKomintent NajdiFirma(string firmaSifra)
        {
            foreach (CKomintent komintent in m_Firmi)
                if (komintent.Firma == firmaSifra)
                    return komintent;
            return null;
        }

        private void NovaFaktura()
        {
            m_IzleznaFaktura = new CIzleznaFaktura();
            m_IzleznaFaktura.Valuta = m_DomasnaValuta;
            // A missing default payment method leaves `Placanje` unset, so the payment combo shows
            // no selection.
            CPlacanje placanje = new CVratiNacinNaPlacanje().ReturnDefaultPlacanje();
            if (placanje != null)
                m_IzleznaFaktura.Placanje = placanje.Placanje;
            // The first invoice maker in the combo is the default, which needs `PolniSifrarnici`
            // to have run.
            if (cmbFakturant.Items.Count > 0)
                m_IzleznaFaktura.FakturantID = ((CLice)cmbFakturant.Items[0]).Lice;
            ObjectToControl();
            cmbFirma.Focus();
        }

        private void OtvoriFaktura(int documentID)
        {
            // An unknown id does nothing, and the form keeps showing the previous invoice.
            CIzleznaFaktura faktura = new CVratiIzleznaFaktura().VratiIzleznaFaktura(documentID);
            if (faktura == null)
                return;
            // The header and its items come from different loaders. The items are attached before
            // the object replaces the current invoice.
            faktura.Stavki = m_CollFakturi.FindStavkiSV(documentID);
            m_IzleznaFaktura = faktura;
            ObjectToControl();
        }

        /// <summary>
        /// Dodeka se polnat polinjata, Presmetaj ne gi chita (rabatot od prethodnata faktura bi ja
        /// prepishal vrednosta na novata).
        /// </summary>
        private void ObjectToControl()
        {
            m_Polnenje = true;
            txtBroj.Text = m_IzleznaFaktura.Broj;
            dtpDatum.Value = m_IzleznaFaktura.Datum;
            dtpDatumDDO.Value = m_IzleznaFaktura.DatumNaDDO;
            txtRok.NumericValue = m_IzleznaFaktura.RokNaPlacanje;
            // Cleared first because `cmbFirma_SelectedIndexChanged` fills them only when a known
            // customer gets selected. For an unknown code they stay empty.
            txtFirmaIme.Text = txtAdresa.Text = txtMesto.Text = "";
            cmbFirma.SelectedIndex = -1;
            CKomintent komintent = NajdiFirma(m_IzleznaFaktura.FirmaSifra);
            if (komintent != null)
                cmbFirma.SelectedItem = komintent;
            else
                cmbFirma.Text = m_IzleznaFaktura.FirmaSifra;
            IzberiStavka(cmbFakturant, "Lice", m_IzleznaFaktura.FakturantID);
            IzberiStavka(cmbPlacanje, "Placanje", m_IzleznaFaktura.Placanje);
            txtValuta.Text = m_IzleznaFaktura.Valuta;
            txtRabat.NumericValue = (decimal)m_IzleznaFaktura.RabatProcent;
            txtTransport.NumericValue = (decimal)m_IzleznaFaktura.Transport;
            txtIspratnica.Text = m_IzleznaFaktura.IspratnicaBroj;
            txtPrimil.Text = m_IzleznaFaktura.StokataJaPrimil;
            txtDirektor.Text = m_IzleznaFaktura.Direktor;
            txtKomentar.Text = m_IzleznaFaktura.Komentar;
            m_Polnenje = false;
            // These run after `m_Polnenje` is reset, so `PolniStavki` recalculates the totals.
            // `PolniUplati` runs last, and the remaining amount is then worked out from this
            // invoice's payments, not the previous list.
            PolniStavki();
            NovaStavka();
            PolniUplati();
        }

        /// <summary>
        /// Vo combo so objekti go izbira objektot chie svojstvo ima dadenata vrednost.
        /// </summary>
        private static void IzberiStavka(ComboBox cmb, string svojstvo, string vrednost)
        {
            // Clears the selection first, so a value with no match leaves the combo empty. If
            // several items match, the last one stays selected.
            cmb.SelectedIndex = -1;
            foreach (object stavka in cmb.Items)
                if (Convert.ToString(stavka.GetType().GetProperty(svojstvo).GetValue(stavka, null)) == vrednost)
                    cmb.SelectedItem = stavka;
        }

        /// <summary>
        /// Sifrata na komintentot: od izbraniot red, ili napishanata (nov komintent).
        /// </summary>
        private string FirmaSifra()
        {
            CKomintent komintent = cmbFirma.SelectedItem as CKomintent;
            // The code is taken from the selected customer only while the text still equals that
            // customer's display text. If the user edits the text after picking, say to "K99", the
            // trimmed "K99" is returned as a new code.
            if (komintent != null && cmbFirma.Text == komintent.ToString())
                return komintent.Firma;
            return cmbFirma.Text.Trim();
        }

        /// <summary>
        /// The casts below assume `ValidnaFaktura` has already checked that invoice maker and
        /// payment method are selected.
        /// </summary>
        private void ControlToObject()
        {
            m_IzleznaFaktura.Datum = dtpDatum.Value.Date;
            m_IzleznaFaktura.DatumNaDDO = dtpDatumDDO.Value.Date;
            m_IzleznaFaktura.RokNaPlacanje = (int)txtRok.NumericValue;
            m_IzleznaFaktura.FirmaSifra = FirmaSifra();
            m_IzleznaFaktura.FirmaIme = txtFirmaIme.Text.Trim();
            m_IzleznaFaktura.FakturantID = ((CLice)cmbFakturant.SelectedItem).Lice;
            m_IzleznaFaktura.FakturantIme = ((CLice)cmbFakturant.SelectedItem).LiceIme;
            m_IzleznaFaktura.Placanje = ((CPlacanje)cmbPlacanje.SelectedItem).Placanje;
            m_IzleznaFaktura.IspratnicaBroj = txtIspratnica.Text.Trim();
            m_IzleznaFaktura.StokataJaPrimil = txtPrimil.Text.Trim();
            m_IzleznaFaktura.Direktor = txtDirektor.Text.Trim();
            m_IzleznaFaktura.Komentar = txtKomentar.Text.Trim();
            // Also copies currency, discount and transport, and recalculates the totals before
            // saving.
            Presmetaj();
        }

        /// <summary>
        /// Gi presmetuva vkupnite iznosi so rabatot, transportot i valutata od poleto.
        /// </summary>
        private void Presmetaj()
        {
            // Skipped while `ObjectToControl` is filling the fields. Otherwise the first
            // `TextChanged` would write half-loaded field values, such as the old discount, into
            // the new invoice.
            if (m_IzleznaFaktura == null || m_Polnenje)
                return;
            m_IzleznaFaktura.Valuta = txtValuta.Text.Trim();
            m_IzleznaFaktura.RabatProcent = (float)txtRabat.NumericValue;
            m_IzleznaFaktura.Transport = (float)txtTransport.NumericValue;
            m_IzleznaFaktura.PresmetajJaFakturata(m_DomasnaValuta);
            lblVkupno.Text = m_IzleznaFaktura.Vkupno.ToString("N2");
            lblRabat.Text = m_IzleznaFaktura.VkupenRabatNaFaktura.ToString("N2");
            lblNeto.Text = m_IzleznaFaktura.Neto.ToString("N2");
            lblDDV.Text = m_IzleznaFaktura.DDV.ToString("N2");
            lblIznos.Text = m_IzleznaFaktura.Iznos.ToString("N2");
            // The remaining amount depends on the total just computed.
            PolniUplateno();
        }

        private bool ValidnaFaktura()
        {
            // Every check runs, and a later failure overwrites an earlier one. The control that
            // gets focus is the last one that failed in this order, so a missing customer code
            // wins over all the others.
            Control greska = null;
            if (cmbPlacanje.SelectedItem == null)
                greska = cmbPlacanje;
            if (cmbFakturant.SelectedItem == null)
                greska = cmbFakturant;
            if (m_IzleznaFaktura.Stavki.Count == 0)
                greska = txtSifra;
            if (txtFirmaIme.Text.Trim() == "")
                greska = txtFirmaIme;
            if (FirmaSifra() == "")
                greska = cmbFirma;
            if (greska == null)
                return true;
            MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            greska.Focus();
            return false;
        }

        /// <summary>
        /// Go snima komintentot i fakturata. Novata faktura go dobiva brojot sleden po arhivskiot
        /// broj, a po snimanjeto arhivskiot broj se zgolemuva.
        /// </summary>
        private void SnimiFaktura()
        {
            if (!ValidnaFaktura())
                return;
            ControlToObject();
            // The customer is saved on every invoice save. An existing one is updated with the
            // name, address and place from the form. An unknown code creates a new customer.
            CKomintent komintent = NajdiFirma(m_IzleznaFaktura.FirmaSifra);
            if (komintent == null)
                komintent = new CKomintent();
            komintent.Firma = m_IzleznaFaktura.FirmaSifra;
            komintent.Ime = txtFirmaIme.Text.Trim();
            komintent.Adresa = txtAdresa.Text.Trim();
            komintent.Mesto = txtMesto.Text.Trim();
            new CDBKomintent().SaveKomintent(komintent);

            bool nova = m_IzleznaFaktura.DocumentID == 0;
            if (nova)
            {
                // A new invoice's number comes from the archive counter. For example, a counter of
                // 41 gives `DocumentID` 42 and `Broj` "42/" followed by the year of the invoice
                // date.
                m_IzleznaFaktura.DocumentID = new CVratiArhivskiBroj().VratiArhivskiBroj() + 1;
                m_IzleznaFaktura.Broj = m_IzleznaFaktura.DocumentID + "/" + m_IzleznaFaktura.Datum.Year;
            }
            bool snimeno = m_SlobodenVnes ? m_IzleznaFaktura.Save() : m_IzleznaFaktura.SaveFakturaMagacin();
            // The counter goes up only after the invoice itself saved. A failure in either step
            // skips the refresh below.
            if (snimeno && nova)
                snimeno = m_IzleznaFaktura.IncrementArhiva();
            if (!snimeno)
            {
                // Resetting to 0 keeps the invoice marked as new, so the next save numbers it
                // again.
                if (nova)
                    m_IzleznaFaktura.DocumentID = 0;
                return;
            }
            // The id is kept before reloading, because `OtvoriFaktura` replaces `m_IzleznaFaktura`
            // with a fresh copy from the database.
            int documentID = m_IzleznaFaktura.DocumentID;
            // Refilled so that a customer created by this save appears in the combos and the list.
            PolniFirmi();
            PolniFakturi();
            OtvoriFaktura(documentID);
        }

        private void PolniStavki()
        {
            lstViewStavki.Items.Clear();
            // Rows are added in the same order as `Stavki`, so a row index in the list is also the
            // index into `Stavki`. The select, change and delete handlers depend on that.
            foreach (CStavka stavka in m_IzleznaFaktura.Stavki)
            {
                lstViewStavki.Items.Add(new ListViewItem(new string[] { stavka.Proizvod.ProizvodSifra, stavka.Proizvod.ProizvodIme,
                    stavka.Proizvod.Edmerka.Edmerka, stavka.Kolicina.ToString("N3"), stavka.ProdaznaCena.ToString("N2"),
                    stavka.Tarifa + " " + stavka.TarifaProcent + "%", stavka.RabatProcent.ToString("N2"), stavka.Iznos.ToString("N2") }));
            }
            // Each refresh of the items also recalculates the invoice totals.
            Presmetaj();
        }

        private void NovaStavka()
        {
            // Suggests the next running number as the item code. With 3 items the field shows "4".
            txtSifra.Text = (m_IzleznaFaktura.Stavki.Count + 1).ToString();
            txtIme.Text = "";
            // The unit of measure is kept from the previous item and defaults to the first entry
            // only when empty.
            if (cmbEdmerka.Text == "" && cmbEdmerka.Items.Count > 0)
                cmbEdmerka.SelectedIndex = 0;
            txtKolicina.NumericValue = 1;
            txtCena.NumericValue = 0;
            cmbTarifa.SelectedIndex = cmbTarifa.Items.Count > 0 ? 0 : -1;
            txtStavkaRabat.NumericValue = 0;
        }

        /// <summary>
        /// Stavka od polinjata pod listata; null (so poraka) koga vnesot ne e ispraven.
        /// </summary>
        private CStavka ControlToStavka()
        {
            // A quantity of zero is rejected, but a price of zero is accepted.
            if (txtSifra.Text.Trim() == "" || txtIme.Text.Trim() == "" || txtKolicina.NumericValue == 0 || cmbTarifa.SelectedItem == null)
            {
                MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtIme.Focus();
                return null;
            }
            // Builds a new object instead of changing the selected item. `btnPromeni_Click`
            // replaces the item in the list with it.
            CStavka stavka = new CStavka();
            stavka.Proizvod.ProizvodSifra = txtSifra.Text.Trim();
            stavka.Proizvod.ProizvodIme = txtIme.Text.Trim();
            stavka.Proizvod.Edmerka.Edmerka = cmbEdmerka.Text.Trim();
            stavka.Kolicina = (float)txtKolicina.NumericValue;
            stavka.ProdaznaCena = (float)txtCena.NumericValue;
            stavka.RabatProcent = (float)txtStavkaRabat.NumericValue;
            stavka.Tarifa = ((CTarifa)cmbTarifa.SelectedItem).Tarifa;
            stavka.TarifaProcent = ((CTarifa)cmbTarifa.SelectedItem).Procent;
            return stavka;
        }

        private void PolniUplati()
        {
            lstViewUplati.Items.Clear();
            // A new invoice (`DocumentID` 0) is queried like any other id.
            foreach (CUplataFakturi uplata in m_DBUplati.ReturnAllUplatiFakturi(m_IzleznaFaktura.DocumentID))
            {
                ListViewItem item = new ListViewItem(new string[] { uplata.Datum.ToShortDateString(), uplata.Iznos.ToString("N2"), uplata.Opis });
                // The tag holds the whole payment. The paid total, the next payment number and
                // deletion all read it from there.
                item.Tag = uplata;
                lstViewUplati.Items.Add(item);
            }
            // Clears the input fields after every reload, including after a payment was added.
            txtUplataIznos.NumericValue = 0;
            txtUplataOpis.Text = "";
            PolniUplateno();
        }

        private void PolniUplateno()
        {
            // The sum comes from the list rows, not the database. For an invoice total of 1000
            // with payments of 300 and 100, it shows paid 400 and remaining 600.
            float uplateno = 0;
            foreach (ListViewItem item in lstViewUplati.Items)
                uplateno += ((CUplataFakturi)item.Tag).Iznos;
            lblUplateno.Text = Lang.GetString("Uplateno") + ": " + uplateno.ToString("N2") + "    " + Lang.GetString("Ostanato") + ": " + (m_IzleznaFaktura.Iznos - uplateno).ToString("N2");
        }
        #endregion

        #region EVENTS
        private void btnPrebaraj_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the list with the current dates and customer filter, but leaves the
                // open invoice unchanged.
                PolniFakturi();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lstViewFakturi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only to a single selection. Deselecting, which also raises this event, is
            // ignored.
            if (lstViewFakturi.SelectedItems.Count != 1)
                return;
            try
            {
                OtvoriFaktura((int)lstViewFakturi.SelectedItems[0].Tag);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only a picked customer fills the name and address fields. Typed text gives a null
        /// `SelectedItem` and leaves them as they are.
        /// </summary>
        private void cmbFirma_SelectedIndexChanged(object sender, EventArgs e)
        {
            CKomintent komintent = cmbFirma.SelectedItem as CKomintent;
            if (komintent == null)
                return;
            txtFirmaIme.Text = komintent.Ime;
            txtAdresa.Text = komintent.Adresa;
            txtMesto.Text = komintent.Mesto;
        }

        /// <summary>
        /// Shared by the amount fields, so each keystroke in them recalculates the totals.
        /// </summary>
        private void Presmetaj_TextChanged(object sender, EventArgs e)
        {
            Presmetaj();
        }

        private void lstViewStavki_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstViewStavki.SelectedIndices.Count != 1)
                return;
            // Uses the row index as the `Stavki` index, which is valid because `PolniStavki` keeps
            // the two in the same order.
            CStavka stavka = (CStavka)m_IzleznaFaktura.Stavki[lstViewStavki.SelectedIndices[0]];
            txtSifra.Text = stavka.Proizvod.ProizvodSifra;
            txtIme.Text = stavka.Proizvod.ProizvodIme;
            cmbEdmerka.Text = stavka.Proizvod.Edmerka.Edmerka;
            txtKolicina.NumericValue = (decimal)stavka.Kolicina;
            txtCena.NumericValue = (decimal)stavka.ProdaznaCena;
            IzberiStavka(cmbTarifa, "Tarifa", stavka.Tarifa);
            txtStavkaRabat.NumericValue = (decimal)stavka.RabatProcent;
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            CStavka stavka = ControlToStavka();
            if (stavka == null)
                return;
            // The change stays in memory until the invoice is saved.
            m_IzleznaFaktura.Stavki.Add(stavka);
            PolniStavki();
            NovaStavka();
            txtIme.Focus();
        }

        private void btnPromeni_Click(object sender, EventArgs e)
        {
            if (lstViewStavki.SelectedIndices.Count != 1)
                return;
            CStavka stavka = ControlToStavka();
            if (stavka == null)
                return;
            // Replaces the item at the selected row. If the input is invalid, nothing changes.
            m_IzleznaFaktura.Stavki[lstViewStavki.SelectedIndices[0]] = stavka;
            PolniStavki();
            NovaStavka();
        }

        private void btnBrisiStavka_Click(object sender, EventArgs e)
        {
            if (lstViewStavki.SelectedIndices.Count != 1)
                return;
            // Only the in-memory list changes. The stored invoice is unaffected until it is saved
            // again.
            m_IzleznaFaktura.Stavki.RemoveAt(lstViewStavki.SelectedIndices[0]);
            PolniStavki();
            NovaStavka();
        }

        private void btnDodajUplata_Click(object sender, EventArgs e)
        {
            // Payments are written at once with the invoice's id, so the invoice must already be
            // saved and the amount must not be zero.
            if (m_IzleznaFaktura.DocumentID == 0 || txtUplataIznos.NumericValue == 0)
            {
                MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUplataIznos.Focus();
                return;
            }
            try
            {
                CUplataFakturi uplata = new CUplataFakturi();
                uplata.DokumentID = m_IzleznaFaktura.DocumentID;
                uplata.TipDokument = "IF";
                int broj = 0;
                // The next number is one more than the highest shown. Numbers 1 and 3 give 4, and
                // an empty list gives 1.
                foreach (ListViewItem item in lstViewUplati.Items)
                    broj = Math.Max(broj, ((CUplataFakturi)item.Tag).Broj);
                uplata.Broj = broj + 1;
                uplata.Datum = dtpUplata.Value.Date;
                uplata.Iznos = (float)txtUplataIznos.NumericValue;
                uplata.Opis = txtUplataOpis.Text.Trim();
                m_DBUplati.SaveUplataFakturi(uplata);
                // Reloads from the database, so the list and the remaining amount include the new
                // payment.
                PolniUplati();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBrisiUplata_Click(object sender, EventArgs e)
        {
            if (lstViewUplati.SelectedItems.Count != 1)
                return;
            try
            {
                // Deleted at once, with no confirmation.
                m_DBUplati.DeleteUplata(((CUplataFakturi)lstViewUplati.SelectedItems[0].Tag).UplataID);
                PolniUplati();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnNova_Click(object sender, EventArgs e)
        {
            // Clears the list selection so the invoice being replaced does not stay highlighted.
            // Its `SelectedIndexChanged` does nothing with no selection.
            lstViewFakturi.SelectedItems.Clear();
            NovaFaktura();
        }

        private void btnSnimi_Click(object sender, EventArgs e)
        {
            try
            {
                SnimiFaktura();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBrisi_Click(object sender, EventArgs e)
        {
            // A new, unsaved invoice has nothing stored to delete.
            if (m_IzleznaFaktura.DocumentID == 0)
                return;
            if (MessageBox.Show(Lang.GetString("messBrisiFaktura"), Lang.GetString("messWarning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // The form resets only when the deletion reports success. Otherwise the invoice
                // stays open.
                if (new CDBDeleteFakturi().DeleteFakturi(m_IzleznaFaktura.DocumentID))
                {
                    PolniFakturi();
                    NovaFaktura();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Se pecati (ili pregleduva) otvorenata snimena faktura; novata, nesnimena, ne.
        /// </summary>
        private void btnPecati_Click(object sender, EventArgs e)
        {
            if (m_IzleznaFaktura.DocumentID == 0)
                return;
            try
            {
                // Works on the invoice object as currently held, including unsaved edits to its
                // fields.
                new CPrintORPreviewFaktura(m_IzleznaFaktura).PrintORPreviewTipFaktura(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPregled_Click(object sender, EventArgs e)
        {
            if (m_IzleznaFaktura.DocumentID == 0)
                return;
            try
            {
                // Same as printing, but passes false instead of true.
                new CPrintORPreviewFaktura(m_IzleznaFaktura).PrintORPreviewTipFaktura(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDomasnaJazik_Click(object sender, EventArgs e)
        {
            try
            {
                new frmIzborDomasnaFakturaJazik().ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnIzvoznaJazik_Click(object sender, EventArgs e)
        {
            try
            {
                new Izvoz.frmIzborFakturaJazik().ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            // Reset before the dialog opens, so only an event raised during this dialog can close
            // the form.
            m_DaNe = false;
            frmIzlez izlez = new frmIzlez(Lang.GetString("STR_IZLEZ"), Lang.GetString("STR_IZLEZ"));
            izlez.IzlezOdFaktura += new IzlezOdFakturaEventHandler(izlez_IzlezOdFaktura);
            // Places the exit dialog above and to the left of the exit button, converted to screen
            // coordinates.
            izlez.Location = PointToScreen(new Point(btnIzlez.Left - 140, btnIzlez.Top - 100));
            izlez.ShowDialog();
            // `ShowDialog` blocks until the exit dialog closes, so by this point the handler has
            // already set `m_DaNe`.
            if (m_DaNe)
                Close();
        }

        private void izlez_IzlezOdFaktura(object source, IzlezOdFakturaEventArgs arg)
        {
            // Stores the dialog's answer for `btnIzlez_Click`.
            m_DaNe = arg.IzlezDaNe;
        }
        #endregion
    }
}
