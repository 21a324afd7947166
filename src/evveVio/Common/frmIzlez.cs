/*
 * A small fixed Yes/No dialog, built in code, asks whether to leave and reports the answer through
 * the IzlezOdFaktura event. The constructor lays out the label and the two buttons. Each button
 * calls Odgovor, which raises the event and then closes the form. The caller must subscribe before
 * ShowDialog and set Location itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Common
{
    /// <summary>
    /// Prashanje za izlez so Da / Ne. Odgovorot stignuva samo preku nastanot IzlezOdFaktura, koj
    /// se krenuva dodeka trae ShowDialog; zatvoranjeto bez odgovor znachi Ne. Mestoto go
    /// postavuva povikuvachot preku Location.
    /// </summary>
    public class frmIzlez : Form
    {
        /// <summary>
        /// Raised once per button answer, just before the form closes.
        /// </summary>
        public event IzlezOdFakturaEventHandler IzlezOdFaktura;

        private Button btnDa;
        private Button btnNe;

        /// <summary>
        /// text is the question shown in the label and caption is the window title; the button
        /// labels come from Lang.
        /// </summary>
        public frmIzlez(string text, string caption)
        {
            Label lblText = new Label();
            lblText.Text = text;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            // A label 230 wide starting at x = 10 leaves a 10-pixel margin on each side of the
            // 250-wide client area.
            lblText.SetBounds(10, 10, 230, 30);
            btnDa = new Button();
            btnDa.Name = "btnDa";
            btnDa.Text = Lang.GetString("btnDa");
            btnDa.SetBounds(40, 50, 80, 26);
            btnDa.Click += new EventHandler(btnDa_Click);
            btnNe = new Button();
            btnNe.Name = "btnNe";
            btnNe.Text = Lang.GetString("btnNe");
            btnNe.SetBounds(130, 50, 80, 26);
            btnNe.Click += new EventHandler(btnNe_Click);
            Controls.Add(lblText);
            Controls.Add(btnDa);
            Controls.Add(btnNe);
            // Enter answers Yes and Escape answers No, so Escape also raises the event with false.
            AcceptButton = btnDa;
            CancelButton = btnNe;
            Text = caption;
            ClientSize = new Size(250, 86);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "frmIzlez";
            // With Manual the form opens wherever the caller's Location puts it, rather than being
            // centered.
            StartPosition = FormStartPosition.Manual;
        }

        private void Odgovor(bool izlezDaNe)
        {
            // With no subscriber the dialog just closes, and the answer is lost.
            if (IzlezOdFaktura != null)
                IzlezOdFaktura(this, new IzlezOdFakturaEventArgs(izlezDaNe));
            Close();
        }

        private void btnDa_Click(object sender, EventArgs e)
        {
            Odgovor(true);
        }

        private void btnNe_Click(object sender, EventArgs e)
        {
            Odgovor(false);
        }
    }
}
