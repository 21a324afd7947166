/*
 * Provides a menu command that opens a date dialog for a detailed report, and a class that runs a
 * detailed financial report for a date range. The command's Execude shows frmDetalenDate modally
 * and reports any exception in a message box. CDetalen reads the FISCPATH and FISCPRINT settings
 * from the registered configuration service when it is built. DetalenOdDatumDoDatum then forwards
 * the range to CDetalenFinansiskiIzvestaj.
 */
using System;
using System.Windows.Forms;
using ZalmeDor.Core;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using evveVio.Base;
using System.Drawing;

namespace evveVio.Fiskalizacija
{
    public class oXDetalen : IMenuCommand
    {
        private Image m_Icon=null;
        private string text = string.Empty;

        public oXDetalen()
        {
        }

        public string ID
        {
            get { return "pr10p05"; }
        }

        public string STR_ID
        {
            get
            {
                return "STR_DETALENIZVESTAJ";
            }
        }

        public void Execude()
        {
            try
            {
                frmDetalenDate frmDetalenDate = new frmDetalenDate();
                // ShowDialog blocks until the dialog closes, so Dispose runs only after the user
                // is done with it.
                frmDetalenDate.ShowDialog();
                frmDetalenDate.Dispose();

            }
            catch (Exception ex)
            {
                // Errors are shown to the user in a stop-icon message box instead of being passed
                // to the menu caller.
                MessageBox.Show(ex.Message, "oXFakturiranje....", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #region IMenuCommand Members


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

    public class CDetalen
    { 
        private CDetalenFinansiskiIzvestaj cDetalenFinansiskiIzvestaj;
        private string m_FiscalPath = "";

        public CDetalen()
        {
            // Construction requires the configuration service to be registered in ProgramServices;
            // without it the constructor throws.
            IConfigFunction iConfigFunctions = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }
            IConfigObject configFiscal = null;

            configFiscal = iConfigFunctions.GetConfig("FISCPATH");
            IConfigObject configFiscalPrint = null;
            configFiscalPrint = iConfigFunctions.GetConfig("FISCPRINT");
            // The print setting is passed first and the path setting second.
            cDetalenFinansiskiIzvestaj=new CDetalenFinansiskiIzvestaj(configFiscalPrint.Vrednost,configFiscal.Vrednost);
            if (configFiscal != null)
            {
                m_FiscalPath = configFiscal.Vrednost.Trim();
            }
        }

      
        public void DetalenOdDatumDoDatum(DateTime odDatum,DateTime doDatum)
        {
            // If the license check fails, the method returns without producing a report or
            // signalling the caller.
            if (ZalmeDor.LicenseManager.LicenseCheker.isLicense())
            {
                cDetalenFinansiskiIzvestaj.DetalenFinansiski(odDatum, doDatum);
            }
        }
     
     }
}
