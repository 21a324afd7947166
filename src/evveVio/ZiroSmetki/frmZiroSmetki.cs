/*
 * Form for listing, adding, editing and deleting bank accounts of one kind, denar or
 * foreign-currency, fixed by the constructor flag. The list is filled from CVratiZiroSmetka with
 * that flag, and each row keeps its CZiroSmetka in Tag. Picking a row makes that object the one
 * being edited, and New starts an unsaved one. Save and Delete go through CDBZiroSmetki, after
 * which the list is reloaded and a fresh account is started.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Common;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.ZiroSmetki
{
    /// <summary>
    /// Rabota so zhiro smetkite od eden vid: denarski, ili devizni so IBAN i SWIFT.
    /// </summary>
    public class frmZiroSmetki : Form
    {
        #region PRIVATE VARIABLES
        private bool m_isDenarska;
        private CZiroSmetka m_ZiroSmetka;
        private ListView lstViewSmetki;
        private TextBox txtZiroSmetka;
        private TextBox txtBanka;
        private TextBox txtIBAN;
        private TextBox txtSWIFT;
        private Button btnNova;
        private Button btnSnimi;
        private Button btnBrisi;
        private Button btnIzlez;
        #endregion

        #region CTOR
        public frmZiroSmetki(bool isDenarska)
        {
            m_isDenarska = isDenarska;
            InitializeComponent();
            Text = Lang.GetString("ZiroSmetki") + " - " + Lang.GetString(isDenarska ? "DenarskiSmetki" : "DevizniSmetki");
            // Only foreign-currency accounts use IBAN and SWIFT. For denar accounts both boxes are
            // disabled, so they cannot be edited, but their text is still saved.
            txtIBAN.Enabled = txtSWIFT.Enabled = !isDenarska;
            PolniSmetki();
            // Runs after InitializeComponent because it fills and focuses the text boxes.
            NovaSmetka();
        }
        #endregion

        /// <summary>
        /// Modal; returns when the form is closed.
        /// </summary>
        public void frmZiroSmetkiShow()
        {
            ShowDialog();
        }

        private void InitializeComponent()
        {
            lstViewSmetki = new ListView();
            lstViewSmetki.Name = "lstViewSmetki";
            lstViewSmetki.SetBounds(10, 10, 560, 200);
            lstViewSmetki.View = View.Details;
            lstViewSmetki.FullRowSelect = true;
            lstViewSmetki.MultiSelect = false;
            lstViewSmetki.HideSelection = false;
            lstViewSmetki.Columns.Add(Lang.GetString("ZiroSmetka"), 150);
            lstViewSmetki.Columns.Add(Lang.GetString("DepBanka"), 190);
            lstViewSmetki.Columns.Add("IBAN", 130);
            lstViewSmetki.Columns.Add("SWIFT", 80);
            lstViewSmetki.SelectedIndexChanged += new EventHandler(lstViewSmetki_SelectedIndexChanged);
            txtZiroSmetka = NovTextBox("txtZiroSmetka", Lang.GetString("ZiroSmetka"), 220);
            txtBanka = NovTextBox("txtBanka", Lang.GetString("DepBanka"), 250);
            txtIBAN = NovTextBox("txtIBAN", "IBAN", 280);
            txtSWIFT = NovTextBox("txtSWIFT", "SWIFT", 310);
            btnNova = NovButton("btnNova", Lang.GetString("btnNova"), 10);
            btnSnimi = NovButton("btnSnimi", Lang.GetString("btnSnimi"), 130);
            btnBrisi = NovButton("btnBrisi", Lang.GetString("btnBrisi"), 250);
            btnIzlez = NovButton("btnIzlez", Lang.GetString("btnIzlez"), 460);
            btnNova.Click += new EventHandler(btnNova_Click);
            btnSnimi.Click += new EventHandler(btnSnimi_Click);
            btnBrisi.Click += new EventHandler(btnBrisi_Click);
            btnIzlez.Click += new EventHandler(btnIzlez_Click);
            Controls.Add(lstViewSmetki);
            ClientSize = new Size(580, 390);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "frmZiroSmetki";
            StartPosition = FormStartPosition.CenterScreen;
        }

        private TextBox NovTextBox(string name, string label, int top)
        {
            Label lbl = new Label();
            lbl.Text = label;
            lbl.SetBounds(10, top + 3, 150, 20);
            TextBox txt = new TextBox();
            txt.Name = name;
            txt.SetBounds(170, top, 400, 22);
            Controls.Add(lbl);
            Controls.Add(txt);
            return txt;
        }

        private Button NovButton(string name, string text, int left)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.SetBounds(left, 350, 110, 28);
            Controls.Add(btn);
            return btn;
        }

        #region PRIVATE FUNCTION
        private void PolniSmetki()
        {
            // Cleared first so reloading after Save or Delete does not repeat rows.
            lstViewSmetki.Items.Clear();
            foreach (CZiroSmetka ziroSmetka in new CVratiZiroSmetka().FindZiroSmetki(m_isDenarska))
            {
                ListViewItem item = new ListViewItem(new string[] { ziroSmetka.ZiroSmetka, ziroSmetka.DeponentnaBanka, ziroSmetka.IBAN, ziroSmetka.SWIFT });
                // The row keeps the object itself, so selecting it edits that instance rather than
                // a copy.
                item.Tag = ziroSmetka;
                lstViewSmetki.Items.Add(item);
            }
        }

        private void NovaSmetka()
        {
            m_ZiroSmetka = new CZiroSmetka();
            // The new account takes the form's kind, so Save stores it as the kind of list it was
            // entered in.
            m_ZiroSmetka.TipSmetka = m_isDenarska;
            ObjectToControl();
            txtZiroSmetka.Focus();
        }

        private void ObjectToControl()
        {
            txtZiroSmetka.Text = m_ZiroSmetka.ZiroSmetka;
            txtBanka.Text = m_ZiroSmetka.DeponentnaBanka;
            txtIBAN.Text = m_ZiroSmetka.IBAN;
            txtSWIFT.Text = m_ZiroSmetka.SWIFT;
        }
        #endregion

        #region EVENTS
        private void lstViewSmetki_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection also raises this event with no item selected; the check
            // leaves the current object and text boxes as they are.
            if (lstViewSmetki.SelectedItems.Count == 1)
            {
                m_ZiroSmetka = (CZiroSmetka)lstViewSmetki.SelectedItems[0].Tag;
                ObjectToControl();
            }
        }

        private void btnNova_Click(object sender, EventArgs e)
        {
            lstViewSmetki.SelectedItems.Clear();
            NovaSmetka();
        }

        private void btnSnimi_Click(object sender, EventArgs e)
        {
            // Only the account number is required; bank, IBAN and SWIFT may be empty.
            if (txtZiroSmetka.Text.Trim() == "")
            {
                MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtZiroSmetka.Focus();
                return;
            }
            try
            {
                // These writes also reach the selected row's Tag, since both refer to the same
                // instance.
                m_ZiroSmetka.ZiroSmetka = txtZiroSmetka.Text.Trim();
                m_ZiroSmetka.DeponentnaBanka = txtBanka.Text.Trim();
                m_ZiroSmetka.IBAN = txtIBAN.Text.Trim();
                m_ZiroSmetka.SWIFT = txtSWIFT.Text.Trim();
                new CDBZiroSmetki().Save(m_ZiroSmetka);
                PolniSmetki();
                // After a successful save the list is rebuilt from the table and the boxes are
                // reset to a new account. On an error the message is shown and the typed values
                // stay.
                NovaSmetka();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBrisi_Click(object sender, EventArgs e)
        {
            // ZiroSmetkaID 0 marks an account that is not yet saved, so there is no row to delete.
            // A saved row is removed without a confirmation prompt.
            if (m_ZiroSmetka.ZiroSmetkaID == 0)
                return;
            try
            {
                new CDBZiroSmetki().Delete(m_ZiroSmetka.ZiroSmetkaID);
                PolniSmetki();
                NovaSmetka();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
