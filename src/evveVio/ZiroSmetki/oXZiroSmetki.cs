/*
 * Runs a menu command in two steps: a dialog asks for a choice and reports it through its
 * selection event, then, unless that event signalled exit, the account form opens with the chosen
 * option. The two flag fields carry the event's result from the handler back to Execude, and any
 * exception is shown in an error message box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using evveVio.Base;
using Accounting;

namespace evveVio.ZiroSmetki
{
    public class oXZiroSmetki : IMenuCommand
    {
        /// <summary>
        /// Both flags are only written by frm_onSelectSmetka and are never reset in Execude, so
        /// they start false and otherwise keep the previous run's values.
        /// </summary>
        bool m_isDenarska = false;
        bool m_isIzlez = false;
        Image m_Icon;
        private string text = string.Empty;

        public oXZiroSmetki()
        {
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.ZiroSmetki.ZiroSmetki.png");
        }

        #region IMenuCommand Members

        public string ID
        {
            get { return "pr01p09"; }
        }

        public string STR_ID
        {
            get { return "STR_ZIRO_SMETKI"; }
        }

        public void Execude()
        {
            try
            {
                
                frmDeviznaDenarska frm = new frmDeviznaDenarska();
                frm.onSelectSmetka+=new IzborSmetkaEventHandler(frm_onSelectSmetka);
                frm.ShowDialog();
                if (frm != null) frm.Dispose();
                // If the dialog closed without raising the event, the earlier flags decide, so a
                // first run opens the form.
                if (!m_isIzlez)
                {
                    try
                    {
                        frmZiroSmetki frm2 = new frmZiroSmetki(m_isDenarska);
                        frm2.frmZiroSmetkiShow();
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show(ex2.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the dialog's choice into the fields that Execude reads after ShowDialog returns.
        /// </summary>
        private void frm_onSelectSmetka(object sender, IzborSmetkaEventArgs arg)
        {
            m_isDenarska = arg.Denarska;
            m_isIzlez = arg.Izlez;
        }

        public Image Icon
        {
            get { return m_Icon; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        #endregion
    }
}
