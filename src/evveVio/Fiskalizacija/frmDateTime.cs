/*
 * Dialog that reads a date and a time from two pickers and hands both to CPromenaDatumVreme when
 * Confirm is pressed; captions come from Lang.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Go vnesuva noviot datum i vreme na fiskalniot pechatach i gi prakja preku CPromenaDatumVreme.
    /// </summary>
    public partial class frmDateTime : Form
    {
        public frmDateTime()
        {
            InitializeComponent();

            // The Designer's fixed captions are replaced here by localized strings looked up by
            // key.
            this.Text = Lang.GetString("Fiscalizacija");
            this.groupBoxDatumVreme.Text = Lang.GetString("STR_PROMENADATUMVREME");
            this.lblDatum.Text = Lang.GetString("datum");
            this.lblVreme.Text = Lang.GetString("vreme");
            this.btnPotvrdi.Text = Lang.GetString("btnPotvrdi");
            this.btnIzlez.Text = Lang.GetString("btnIzlez");
        }

        private void btnPotvrdi_Click(object sender, EventArgs e)
        {
            try
            {
                CPromenaDatumVreme promenaDatumVreme = new CPromenaDatumVreme();
                // Both picker values are passed whole; the date picker's time part and the time
                // picker's date part go along unchanged.
                promenaDatumVreme.PromeniDatumVreme(dtpDatum.Value, dtpVreme.Value);
                // The dialog closes only if the call returns without throwing; otherwise the
                // message is shown and the dialog stays open.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
