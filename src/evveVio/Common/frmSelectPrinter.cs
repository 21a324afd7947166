using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Common
{
    /// <summary>
    /// Izbor na pecatac pred pecatenje ili pregled na faktura. Odgovorot stignuva samo preku
    /// nastanot onPrintORcancel, koj se krenuva dodeka trae ShowDialog; zatvoranjeto bez odgovor
    /// znachi otkazuvanje.
    /// </summary>
    public class frmSelectPrinter : Form
    {
        public event PrintOrCancelEventHandler onPrintORcancel;

        private ComboBox cmbPrinteri;
        private Button btnPecati;
        private Button btnOtkazi;

        /// <summary>
        /// printOrPreview: true za pecatenje, false za pregled; od nego zavisi tekstot na kopcheto.
        /// </summary>
        public frmSelectPrinter(bool printOrPreview)
        {
            cmbPrinteri = new ComboBox();
            cmbPrinteri.Name = "cmbPrinteri";
            cmbPrinteri.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrinteri.SetBounds(10, 12, 280, 21);
            btnPecati = new Button();
            btnPecati.Name = "btnPecati";
            btnPecati.Text = printOrPreview ? Lang.GetString("btnPecati") : Lang.GetString("btnPregled");
            btnPecati.SetBounds(120, 45, 80, 26);
            btnPecati.Click += new EventHandler(btnPecati_Click);
            btnOtkazi = new Button();
            btnOtkazi.Name = "btnOtkazi";
            btnOtkazi.Text = Lang.GetString("btnOtkazi");
            btnOtkazi.SetBounds(210, 45, 80, 26);
            btnOtkazi.Click += new EventHandler(btnOtkazi_Click);
            Controls.Add(cmbPrinteri);
            Controls.Add(btnPecati);
            Controls.Add(btnOtkazi);
            AcceptButton = btnPecati;
            CancelButton = btnOtkazi;
            Text = Lang.GetString("IzborPecatac");
            ClientSize = new Size(300, 81);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "frmSelectPrinter";
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Gi lista instaliranite pecataci i go izbira defaultPrinter, a ako go nema, pecatacot
        /// shto sistemot go dava kako default.
        /// </summary>
        public void FillCombBoxPrinters(string defaultPrinter)
        {
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cmbPrinteri.Items.Add(printer);
            }
            int index = cmbPrinteri.Items.IndexOf(defaultPrinter);
            if (index < 0)
            {
                index = cmbPrinteri.Items.IndexOf(new PrinterSettings().PrinterName);
            }
            if (index < 0 && cmbPrinteri.Items.Count > 0)
            {
                index = 0;
            }
            cmbPrinteri.SelectedIndex = index;
            btnPecati.Enabled = index >= 0;
        }

        private void Odgovor(bool printORCanel)
        {
            if (onPrintORcancel != null)
                onPrintORcancel(this, new PrintOrCancelEventArgs(printORCanel, cmbPrinteri.Text));
            Close();
        }

        private void btnPecati_Click(object sender, EventArgs e)
        {
            Odgovor(true);
        }

        private void btnOtkazi_Click(object sender, EventArgs e)
        {
            Odgovor(false);
        }
    }
}
