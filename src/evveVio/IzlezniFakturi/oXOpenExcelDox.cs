/*
 * Menu command that opens the invoice workbook. The menu framework reads its ID, string key, icon
 * and text, and it calls Execude when the item is chosen. Each call builds a new COpenExcel, so
 * configuration is reread every time.
 */
using System;

using evveVio.Base;
using System.Windows.Forms;
using ZalmeDor.IServices.MultiLang;
using System.Drawing;


using ZalmeDor.LicenseManager;


namespace evveVio.IzlezniFakturi
{
    public class oXOpenExcelDox : IMenuCommand
    {
        COpenExcel cOpenExcel;
        private System.Drawing.Image m_Icon;
        string text = string.Empty;

        public oXOpenExcelDox()
        {
            // The icon is loaded once, from an embedded resource named by its full manifest path.
            m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.IzlezniFakturi.ExcelDokument.png");

        }

        #region IMenuCommand Members

        public string ID
        {
            get
            {
                return "pr07p04";
            }
        }

        public string STR_ID
        {
            get
            {
                return "STR_OPENEXCELDOX";
            }
        }

        public void Execude()
        {
            try
            {
                cOpenExcel = new COpenExcel();
                // Construction runs before the license check, so configuration errors surface even
                // without a license. Any exception, including those rethrown by OpenExcel, ends in
                // the error box below.
                if (LicenseCheker.isLicense()) { cOpenExcel.OpenExcel(); }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }



        public System.Drawing.Image Icon
        {
            get { return m_Icon; }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }
        #endregion
    } 
}
