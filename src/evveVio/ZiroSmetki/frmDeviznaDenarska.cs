/*
 * Small dialog that asks whether to work with denar or foreign-currency accounts, reports the
 * answer once through onSelectSmetka, then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.ZiroSmetki
{
    /// <summary>
    /// Izbor na denarski ili devizni zhiro smetki. Zatvoranje bez izbor javuva Izlez.
    /// </summary>
    public class frmDeviznaDenarska : Form
    {
        #region PRIVATE VARIABLES
        private IzborSmetkaEventHandler m_onSelectSmetka;
        private bool m_Izbrano;
        private Button btnDenarska;
        private Button btnDevizna;
        private Button btnIzlez;
        #endregion

        public event IzborSmetkaEventHandler onSelectSmetka
        {
            add { m_onSelectSmetka += value; }
            remove { m_onSelectSmetka -= value; }
        }

        public frmDeviznaDenarska()
        {
            InitializeComponent();
            Text = Lang.GetString("ZiroSmetki");
            btnDenarska.Text = Lang.GetString("DenarskiSmetki");
            btnDevizna.Text = Lang.GetString("DevizniSmetki");
            btnIzlez.Text = Lang.GetString("btnIzlez");
        }

        private void InitializeComponent()
        {
            btnDenarska = new Button();
            btnDevizna = new Button();
            btnIzlez = new Button();
            btnDenarska.Name = "btnDenarska";
            btnDenarska.SetBounds(20, 20, 220, 32);
            btnDenarska.Click += new EventHandler(btnDenarska_Click);
            btnDevizna.Name = "btnDevizna";
            btnDevizna.SetBounds(20, 60, 220, 32);
            btnDevizna.Click += new EventHandler(btnDevizna_Click);
            btnIzlez.Name = "btnIzlez";
            btnIzlez.SetBounds(20, 100, 220, 32);
            btnIzlez.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btnDenarska, btnDevizna, btnIzlez });
            CancelButton = btnIzlez;
            ClientSize = new Size(260, 152);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDeviznaDenarska";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += new FormClosingEventHandler(frmDeviznaDenarska_FormClosing);
        }

        #region EVENTS
        private void btnDenarska_Click(object sender, EventArgs e)
        {
            Izberi(true, false);
        }

        private void btnDevizna_Click(object sender, EventArgs e)
        {
            Izberi(false, false);
        }

        /// <summary>
        /// Reached without a choice when the user closes the window, and, when the form is shown as
        /// a dialog, through Esc or btnIzlez, which has no Click handler and closes through its
        /// Cancel DialogResult. Each of these reports Izlez.
        /// </summary>
        private void frmDeviznaDenarska_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_Izbrano)
                Izberi(false, true);
        }

        private void Izberi(bool denarska, bool izlez)
        {
            // Set before Close because Close raises FormClosing again; the flag stops that second
            // pass from sending another event with Izlez.
            m_Izbrano = true;
            if (m_onSelectSmetka != null)
                m_onSelectSmetka(this, new IzborSmetkaEventArgs(denarska, izlez));
            Close();
        }
        #endregion
    }
}
