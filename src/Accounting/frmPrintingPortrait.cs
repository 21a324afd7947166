/*
 * Form hosting a local-mode ReportViewer with the embedded portrait invoice report; the domestic
 * A4 portrait layout uses it. Callers pass the printer flag and name, add the dsStavki data, then
 * call PrintDocument or PrintPreview. Both methods build page settings with a paper size named A4
 * and pass them to LocalReport.PrintToPrinter.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;

using Microsoft.Reporting.WinForms;


namespace Accounting
{
    public class frmPrintingPortrait : System.Windows.Forms.Form
    {
        private Microsoft.Reporting.WinForms.ReportViewer rpTemplate;
        private System.ComponentModel.IContainer components;

        private string pecatac;
        private bool isIzborPecatac;
        public frmPrintingPortrait()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The embedded resource name must match the report definition exactly.
            rpTemplate.LocalReport.ReportEmbeddedResource = "pr07p01.IzlezniFakturi.PrintORPreviewJazici.Jazici.PrintFaktura.rdlc";

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public void AddDataSource(dsStavki dataSource)
        {
            Microsoft.Reporting.WinForms.ReportDataSource dataSet = new ReportDataSource();

            dataSet.Name = "dsStavki_Stavki";
            // Only the Stavki table is bound, under the name dsStavki_Stavki, which the report
            // definition must use.
            dataSet.Value = dataSource.Stavki;

            rpTemplate.LocalReport.DataSources.Add(dataSet);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rpTemplate = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rpTemplate
            // 
            this.rpTemplate.Location = new System.Drawing.Point(0, 0);
            this.rpTemplate.Name = "rpTemplate";
            this.rpTemplate.ShowProgress = false;
            this.rpTemplate.ShowRefreshButton = false;
            this.rpTemplate.Size = new System.Drawing.Size(992, 688);
            this.rpTemplate.ProcessingMode = ProcessingMode.Local;
            this.rpTemplate.TabIndex = 0;
            this.rpTemplate.ZoomPercent = 119;
            // 
            // frmPrintingPortrait
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(994, 688);
            this.Controls.Add(this.rpTemplate);
            this.Name = "frmPrintingPortrait";
            this.Text = "Print preview";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = false;            
            this.ResumeLayout(false);

        }


        #region Public methods

        public void PrintDocument(short copy)
        {

            // Acts only when the stored flag is false, sending the given copy count and then
            // closing the form; with the flag true the call has no effect.
            if (isIzborPecatac == false)
            {

                System.Drawing.Printing.PageSettings pg = new System.Drawing.Printing.PageSettings();


                pg.Landscape = false;

                // Units are hundredths of an inch: left margin 0, right 0.5 in, top and bottom 0.3
                // in, on an 8.16 by 10.56 in page.
                pg.Margins = new Margins(0, 50, 30, 30);

                pg.PaperSize = new System.Drawing.Printing.PaperSize("A4", 816, 1056);

                rpTemplate.LocalReport.PrintToPrinter(copy, pg, false);
                
                this.Close();
            }
        }

        public void PrintPreview()
        {
            System.Drawing.Printing.PageSettings pg = new System.Drawing.Printing.PageSettings();

            pg.Landscape = false;

            // Same page with zero top and bottom margins and one copy.
            pg.Margins = new Margins(0, 50, 0, 0);

            pg.PaperSize = new System.Drawing.Printing.PaperSize("A4", 816, 1056);

            rpTemplate.LocalReport.PrintToPrinter(1, pg, false);


        }

        #endregion

        #region Public properties

        /// <summary>
        /// Must precede PrintDocument, which reads the stored flag.
        /// </summary>
        public void SetPrintReportProperties(bool izborPecatac, string pecatac)
        {
            this.pecatac = pecatac;
            this.isIzborPecatac = izborPecatac;
        }

        #endregion


    }
}
