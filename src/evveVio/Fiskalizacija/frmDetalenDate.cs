/*
 * Dialog that reads a period from two date pickers, rejects an inverted one and asks CDetalen for
 * the detailed report, closing only after that call succeeds.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Go vnesuva periodot (od datum, do datum) na detalniot finansiski izveshtaj i go pechati preku
    /// CDetalen; period koj zavrshuva pred da pochne ne se prifakja.
    /// </summary>
    public partial class frmDetalenDate : Form
    {
        public frmDetalenDate()
        {
            InitializeComponent();

            this.Text = Lang.GetString("Fiscalizacija");
            this.groupBoxPeriod.Text = Lang.GetString("STR_DETALENIZVESTAJ");
            this.lblOdDatum.Text = Lang.GetString("odDatum");
            this.lblDoDatum.Text = Lang.GetString("doDatum");
            this.btnPotvrdi.Text = Lang.GetString("btnPotvrdi");
            this.btnIzlez.Text = Lang.GetString("btnIzlez");
        }

        private void btnPotvrdi_Click(object sender, EventArgs e)
        {
            // Only the date parts are compared, so times of day never matter and a one-day period
            // (from equal to to) is accepted.
            if (dtpDoDatum.Value.Date < dtpOdDatum.Value.Date)
            {
                MessageBox.Show(Lang.GetString("messGreskaVnes"), Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                CDetalen detalen = new CDetalen();
                // Both bounds go out as midnight of their day because of .Date.
                detalen.DetalenOdDatumDoDatum(dtpOdDatum.Value.Date, dtpDoDatum.Value.Date);
                Close();
            }
            catch (Exception ex)
            {
                // On an exception the dialog stays open, so the period can be corrected and
                // confirmed again.
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
