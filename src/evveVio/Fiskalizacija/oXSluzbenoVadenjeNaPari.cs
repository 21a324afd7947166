/*
 * Menu command with a fixed ID and string key; running it opens a new frmSluzbenoVadenjeNaPari
 * window and shows any exception in an error message box. No code here assigns the icon, so Icon
 * returns null, and Text starts empty.
 */
using System;

using oCommon = ZalmeDor.Services;
using System.Drawing;
using System.Windows.Forms;

namespace evveVio.Fiskalizacija
{
    public class oXSluzbenoVadenjeNaPari : evveVio.Base.IMenuCommand
    {
        private Image m_Icon;

        private string text = string.Empty;
        
        #region IMenuCommand Members

        public oXSluzbenoVadenjeNaPari()
        {

        }

        public string ID
        {
            // Constant, so every instance reports the same identifier.
            get { return "pr10p07"; }
        }
        
        #endregion

        #region IMenuCommand Members

        public string STR_ID
        {
            get { return "STR_SluzbenoVadenjePari"; }
        }

        #endregion

        #region IMenuCommand Members

        /// <summary>
        /// Show does not block, so each run opens a separate new form instance.
        /// </summary>
        public void Execude()
        {
            try
            {
                frmSluzbenoVadenjeNaPari frmSluzbenoVadenje = new frmSluzbenoVadenjeNaPari();
                frmSluzbenoVadenje.Show();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the stack trace is dropped.
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region IMenuCommand Members

        public Image Icon
        {
            get
            {
                return m_Icon;
            }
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
}
