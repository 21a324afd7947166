using System;
using System.Windows.Forms;
using System.Drawing;
using evveVio.Base;

namespace evveVio.Database
{
    public class oXChangeYear : IMenuCommand
    {
        #region PRIVATE VARIABLES
        private bool m_Close;
        #endregion
        #region CTOR
        /// <summary>
        /// CTOR
        /// </summary>
        public oXChangeYear()
        {
            m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Database.Promenagodina.png");
        }

        #endregion
        #region IMenu Members
        private string text = string.Empty;
        public string ID
        {
            get { return "pr15p02"; }
        }
        public string STR_ID
        {
            get { return "STR_PROMENAGODINA"; }
        }
        /// <summary>
        /// Extude metodata, i startuvanje na User Interfacot za prenesuvaj na godina
        /// </summary>
        public void Execude()
        {
            try
            {
                //doagja do sliva za forma za promena na godina
                frmChangeYear prenos = new frmChangeYear();

                // The handler must be attached before ShowDialog, since the form raises the event
                // while it is open.
                prenos.onChangeDatabase += new ChangeDatabaseEventHandler(frmChangeYear_onChangeDatabase);
                prenos.ShowDialog();
                prenos.Dispose();
                // The flag is never reset, so once a change is confirmed, every later call also
                // restarts.
                if (m_Close == true)
                    Application.Restart();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "melnoTro....", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// IMenuCommand interface function
        /// </summary>
        private Image m_Icon;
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
        #region EVENTS

        /// <summary>
        /// event funkcijata za kraj na prenosot i prenesuvanje vo promenivata za zatvoranje a=na programot
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="arg"></param>
        private void frmChangeYear_onChangeDatabase(object sender, ChangeDatabaseEventArgs arg)
        {
            // Records the form's result so Execude can decide on a restart after the dialog
            // closes.
            m_Close = arg.Change;
        }
        #endregion
    }
}
