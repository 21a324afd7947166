/*
 * Exposes the sales form as a menu command: the constructor loads an icon, ID and STR_ID return
 * fixed keys, and Execude opens the form modally and then disposes it. Any exception raised while
 * creating or showing the form is reported in an error message box rather than passed to the
 * caller. The file also declares delegate types that pair a sender with each event args class of
 * this namespace.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using evveVio.Base;
using evveVio.Maloprodazba.Prodazba;

namespace evveVio.Maloprodazba.Prodazba
{
    public class oXProdazba : IMenuCommand
    {
        private Image m_Icon;
        private string text = string.Empty;

        public oXProdazba()
        {
            // The image is read once per instance from the assembly's embedded resources, so Icon
            // only returns the stored reference.
            m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Maloprodazba.Prodazba.Kasa.png");
        }

        #region AddInLoader Interface

        public string ID
        {
            get { return "pr09p01"; }
        }

        public string STR_ID
        {
            get { return "STR_PRODAZBA"; }
        }

        public void Execude()
        {
            try
            {
                // ShowDialog blocks until the form closes, and a modally shown form is not
                // disposed on close, so Dispose frees it here.
                frmProdazba fr_Prodazba = new frmProdazba();
                fr_Prodazba.ShowDialog();
                fr_Prodazba.Activate();
                fr_Prodazba.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        public Image Icon
        {
            get { return m_Icon; }
        }
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        #endregion
    }

    public delegate void EscapeFromProizvodiEventHandler     (object sender,EscapeFromProizvodiEventArgs arg);
    public delegate void SelectFromAllProizvodiEventHandler  (object sender,SelectFromAllProizvodiEventArgs arg);
    public delegate void MoveInAllProizvodiEventHandler      (object sender,MoveInAllProizvodiEventArgs arg);
    public delegate void ExitFromProdazbaEventHandler        (object sender,ExitFromProdazbaEventArgs arg);
    public delegate void CloseVkupenIznosEventHandler        (object sender, CloseVkupenIznosEventArgs arg);
    public delegate void ExitAppORNewProdazbaEventHandler    (object sender, ExitAppORNewProdazbaEventArgs arg);
}
