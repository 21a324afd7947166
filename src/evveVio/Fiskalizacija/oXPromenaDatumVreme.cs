/*
 * Provides a menu command that opens the date and time form as a modal dialog, and a class that
 * sends a new date and time to a fiscal device. The command reports any error in a message box.
 * The second class reads the FISCPRINT and FISCPATH config values when it is built, and uses them
 * to create the helper that does the change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalmeDor.Core;
using ZalmeDor.Services;

using evveVio.Base;
using evveVio.Fiskalizacija;


namespace evveVio.Fiskalizacija
{
    public class oXPromeniDatumVreme : IMenuCommand
    {
        public oXPromeniDatumVreme()
        {
        }
        public string ID
        {
            get { return "pr10p03"; }
        }

        private Image m_Icon;
        private string text = String.Empty;

        public string STR_ID
        {
            get { return "STR_PROMENADATUMVREME"; }
        }

        public void Execude()
        {
            try
            {
                frmDateTime frm = new frmDateTime();
                frm.ShowDialog();
                frm.Dispose();
            }
            catch (Exception ex)
            {
                // Errors from creating or showing the form are shown to the user here instead of
                // being thrown back to the menu caller.
                MessageBox.Show(ex.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public Image Icon
        {
            get { return m_Icon; }
        }

        public String Text
        {
            get { return text; }
            set { text = value; }
        }
    }

    public class CPromenaDatumVreme
    {
        public CPromenaDatumVreme()
        {
            IConfigFunction iFunction = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            // Without the config service, construction stops here, so no instance exists without
            // its fiscal helper.
            if (iFunction == null)
            {
                throw new Exception("iConfigFunctions");
            }
            IConfigObject iConfig = null;
            // Printer 
            iConfig = iFunction.GetConfig("FISCPATH");
            IConfigObject iFiscalPrint = null;
            iFiscalPrint = iFunction.GetConfig("FISCPRINT");
            cFiscalPromenaDatumVreme = new CFiscalPromenaNaDatum(iFiscalPrint.Vrednost, iConfig.Vrednost);
            if (iConfig != null)
                this.m_FiscalPath = iConfig.Vrednost.Trim();
        }

        CFiscalPromenaNaDatum cFiscalPromenaDatumVreme = null;
        string m_FiscalPath = "";

        public void PromeniDatumVreme(DateTime datum, DateTime vreme)
        {
            // The change is passed on only when the license check returns true; otherwise the call
            // does nothing and reports nothing.
            if (ZalmeDor.LicenseManager.LicenseCheker.isLicense())
                cFiscalPromenaDatumVreme.PromenaNaDatum(datum, vreme);
        }
    }
}
