/*
 * A dialog that takes an official cash-withdrawal amount and hands it to
 * CImplementSluzbenoVadenjeNaPari for a printed report. The constructor swaps the designer
 * captions for localized strings. Pressing Enter in the amount box, or clicking the button, sends
 * a nonzero amount to SluzbenoVadenjeNaPari, which prints and then closes the form. Escape or the
 * exit button closes the form without printing.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using evveVio.Fiskalizacija;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Fiskalizacija
{
    public partial class frmSluzbenoVadenjeNaPari : Form
    {
        public frmSluzbenoVadenjeNaPari()
        {
            InitializeComponent();
            txtNuliranje.Focus();

            this.Text = Lang.GetString("Fiscalizacija");
            this.groupBoxNuliranje.Text = Lang.GetString("STR_SluzbenoVadenjePari");
            this.lblIzvestaj.Text = Lang.GetString("iznos");
            this.btnIzlez.Text = Lang.GetString("btnIzlez");
            this.btnNuliraj.Text = Lang.GetString("STR_Izvadi");
        }


        private void txtNuliranje_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Enter:
                    decimal iznos = this.txtNuliranje.NumericValue;
                    // A zero amount is ignored and the form stays open, so the user can correct
                    // the value.
                    if (iznos != 0)
                    {
                        SluzbenoVadenjeNaPari(iznos);
                        break;
                    }
                    break;

                case (char)Keys.Escape:
                    this.Close();
                    break;
               
            }
        }
        private void SluzbenoVadenjeNaPari(decimal iznos)
        {
            CImplementSluzbenoVadenjeNaPari sv = new CImplementSluzbenoVadenjeNaPari();
            // Close runs only after printing returns, so if printing throws, the dialog stays
            // open.
            sv.PecatiIzvestaj(iznos);
            Close();
        }

        private void btnNuliraj_KeyPress(object sender, KeyPressEventArgs e)
        {
            char taster = e.KeyChar;
            switch (taster)
            {
                // Escape also closes the form while the button has focus.
                case (char)Keys.Escape:
                    Close();
                    break;
            }
        }

        private void btnIzlez_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnNuliraj_Click(object sender, EventArgs e)
        {
            decimal iznos = this.txtNuliranje.NumericValue;
            if (iznos != 0)
            {
                SluzbenoVadenjeNaPari(iznos);
            }
        }


    }
}
