using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;

namespace evveVio.Maloprodazba.Prodazba
{
    /// <summary>
    /// Prozorecot na maloprodazhbata. Go sodrzhi ctrlProdazba i se zatvora koga toj javi izlez
    /// (onExitFromProdazba); novata prodazhba po pechatenjeto ili "Odnovo" ja pochnuva samiot
    /// ctrlProdazba.
    /// </summary>
    public class frmProdazba : Form
    {
        private ctrlProdazba m_ctrlProdazba;

        public frmProdazba()
        {
            m_ctrlProdazba = new ctrlProdazba();
            m_ctrlProdazba.Location = new Point(0, 0);
            m_ctrlProdazba.onExitFromProdazba += new ExitFromProdazbaEventHandler(m_ctrlProdazba_onExitFromProdazba);

            this.Controls.Add(m_ctrlProdazba);
            this.ClientSize = m_ctrlProdazba.Size;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmProdazba";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Lang.GetString("STR_PRODAZBA");
        }

        private void m_ctrlProdazba_onExitFromProdazba(object sender, ExitFromProdazbaEventArgs arg)
        {
            this.Close();
        }
    }
}
