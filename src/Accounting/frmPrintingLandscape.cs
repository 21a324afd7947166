/*
 * Turns the data set's tables into a landscape report and then prints it, shows a print preview,
 * or saves it as an Excel file. The constructor that takes a dsStavki, or AddDataSource, loads the
 * embedded RDLC report, binds the tables to it and at once renders each page as an EMF image into
 * a MemoryStream. Call it before PrintDocument, PrintPreview or ExportToExcel, because they use
 * those pages and the report. SetPrintReportProperties must come before printing or previewing,
 * since both read the printer choice it stores. While printing, BeginPrint rewinds the pages,
 * PrintPage draws one stored page per event, and EndPrint closes the form after a direct print.
 */
namespace Accounting
{
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public class frmPrintingLandscape : Form
    {
        /// <summary>
        /// Data set whose tables are bound to the report; it must be filled before the report is
        /// rendered.
        /// </summary>
        private dsStavki dsStav;
        private LocalReport m_LocalReport;
        /// <summary>
        /// Index of the next page stream to draw. BeginPrint resets it to zero and PrintPage moves
        /// it forward by one per page.
        /// </summary>
        private int m_currentPageIndex;
        /// <summary>
        /// One stream per rendered page, in page order, filled through CreateStream while Export
        /// renders.
        /// </summary>
        private IList<Stream> m_streams;
        /// <summary>
        /// Set by PrintPreview and cleared by PrintDocument; EndPrint reads it to decide whether to
        /// close the form.
        /// </summary>
        private bool m_PrintPreview;
        /// <summary>
        /// Printer name, matched case-insensitively against the installed printers. Empty means the
        /// settings in printDialog1 are used.
        /// </summary>
        private string m_Pecatac = string.Empty;
        private bool m_IzborPecatac;
        private IContainer components;
        private PageSetupDialog pageSetupDialog1;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private ProgressBar printProgress;
        private Label lblStatus;

        /// <summary>
        /// Leaves m_LocalReport and m_streams null, so AddDataSource must run before any print,
        /// preview or export call.
        /// </summary>
        public frmPrintingLandscape()
        {
            this.InitializeComponent();
            this.m_PrintPreview = false;
        }

        /// <summary>
        /// Only stores the values; PrintDocument and PrintPreview read them when they choose the
        /// printer settings.
        /// </summary>
        public void SetPrintReportProperties(bool izborPecatac, string pecatac)
        {
            this.m_IzborPecatac = izborPecatac;
            this.m_Pecatac = pecatac;
        }

        /// <summary>
        /// Builds and renders the report right away, so every table of dss must already hold its
        /// rows.
        /// </summary>
        public frmPrintingLandscape(dsStavki dss) : this()
        {
            this.dsStav = dss;
            this.m_LocalReport = new LocalReport();
            Stream reportDefinition = base.GetType().Assembly.GetManifestResourceStream("Accounting.ReportLandscapePrint.rdlc");
            this.m_LocalReport.LoadReportDefinition(reportDefinition);
            this.m_LocalReport.EnableExternalImages = true;
            // Each Name must match a data set name declared in the report definition, or that
            // table's data does not reach the report.
            ReportDataSource item = new ReportDataSource {
                Name = "dsStavki_dtblStavkiPoTipFaktura",
                Value = this.dsStav.dtblStavkiPoTipFaktura
            };
            this.m_LocalReport.DataSources.Add(item);
            ReportDataSource source2 = new ReportDataSource {
                Name = "dsStavki_dtblFaktura",
                Value = this.dsStav.dtblFaktura
            };
            this.m_LocalReport.DataSources.Add(source2);
            ReportDataSource source3 = new ReportDataSource {
                Name = "dsStavki_dtblImage",
                Value = this.dsStav.dtblImage
            };
            this.m_LocalReport.DataSources.Add(source3);
            ReportDataSource source4 = new ReportDataSource {
                Name = "dsStavki_dtblKorisnik",
                Value = this.dsStav.dtblKorisnik
            };
            this.m_LocalReport.DataSources.Add(source4);
            ReportDataSource source5 = new ReportDataSource {
                Name = "dsStavki_dtblTipFakturaIznosi",
                Value = this.dsStav.dtblTipFakturaIznosi
            };
            this.m_LocalReport.DataSources.Add(source5);
            ReportDataSource source6 = new ReportDataSource {
                Name = "dsStavki_dtblZiroSmetki",
                Value = this.dsStav.dtblZiroSmetki
            };
            this.m_LocalReport.DataSources.Add(source6);
            ReportDataSource source7 = new ReportDataSource {
                Name = "dsStavki_dtblPresmetanDDV",
                Value = this.dsStav.dtblPresmetanDDV
            };
            this.m_LocalReport.DataSources.Add(source7);
            ReportDataSource source8 = new ReportDataSource {
                Name = "dsStavki_dtblConfigPecati",
                Value = this.dsStav.dtblConfigPecati
            };
            this.m_LocalReport.DataSources.Add(source8);
            ReportDataSource source9 = new ReportDataSource {
                Name = "dsStavki_dtblDomFaktJazik",
                Value = this.dsStav.dtblDomFaktJazik
            };
            this.m_LocalReport.DataSources.Add(source9);
            // Renders the pages now; later print and preview runs reuse these streams and do not
            // render again.
            this.Export(this.m_LocalReport);
        }

        /// <summary>
        /// Builds a new LocalReport with the same resource and bindings as the constructor and
        /// renders it again. It replaces the earlier report and pages, so one instance can be
        /// reused for another data set.
        /// </summary>
        public void AddDataSource(dsStavki dss)
        {
            this.dsStav = dss;
            this.m_LocalReport = new LocalReport();
            Stream reportDefinition = base.GetType().Assembly.GetManifestResourceStream("Accounting.ReportLandscapePrint.rdlc");
            this.m_LocalReport.LoadReportDefinition(reportDefinition);
            this.m_LocalReport.EnableExternalImages = true;
            ReportDataSource item = new ReportDataSource {
                Name = "dsStavki_dtblStavkiPoTipFaktura",
                Value = this.dsStav.dtblStavkiPoTipFaktura
            };
            this.m_LocalReport.DataSources.Add(item);
            ReportDataSource source2 = new ReportDataSource {
                Name = "dsStavki_dtblFaktura",
                Value = this.dsStav.dtblFaktura
            };
            this.m_LocalReport.DataSources.Add(source2);
            ReportDataSource source3 = new ReportDataSource {
                Name = "dsStavki_dtblImage",
                Value = this.dsStav.dtblImage
            };
            this.m_LocalReport.DataSources.Add(source3);
            ReportDataSource source4 = new ReportDataSource {
                Name = "dsStavki_dtblKorisnik",
                Value = this.dsStav.dtblKorisnik
            };
            this.m_LocalReport.DataSources.Add(source4);
            ReportDataSource source5 = new ReportDataSource {
                Name = "dsStavki_dtblTipFakturaIznosi",
                Value = this.dsStav.dtblTipFakturaIznosi
            };
            this.m_LocalReport.DataSources.Add(source5);
            ReportDataSource source6 = new ReportDataSource {
                Name = "dsStavki_dtblZiroSmetki",
                Value = this.dsStav.dtblZiroSmetki
            };
            this.m_LocalReport.DataSources.Add(source6);
            ReportDataSource source7 = new ReportDataSource {
                Name = "dsStavki_dtblPresmetanDDV",
                Value = this.dsStav.dtblPresmetanDDV
            };
            this.m_LocalReport.DataSources.Add(source7);
            ReportDataSource source8 = new ReportDataSource {
                Name = "dsStavki_dtblConfigPecati",
                Value = this.dsStav.dtblConfigPecati
            };
            this.m_LocalReport.DataSources.Add(source8);
            ReportDataSource source9 = new ReportDataSource {
                Name = "dsStavki_dtblDomFaktJazik",
                Value = this.dsStav.dtblDomFaktJazik
            };
            this.m_LocalReport.DataSources.Add(source9);
            this.Export(this.m_LocalReport);
        }

        /// <summary>
        /// Render calls this once for each page it produces. Every argument is ignored and a new
        /// in-memory stream is returned, so the order of the list is the order of the pages.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream item = new MemoryStream();
            this.m_streams.Add(item);
            return item;
        }

        private void ExportExcel(LocalReport localRecport)
        {
            Warning[] warnings;
            string[] streamIds;
            string mimeType;
            string encoding;
            string extension;
            // Renders the whole report as one Excel byte array, separate from the EMF pages used
            // for printing.
            byte[] excel = localRecport.Render("Excel", null, out mimeType, out encoding, out extension, out streamIds, out warnings);
            // The user chooses the file; cancelling the dialog writes nothing.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel (*.xls)|*.xls";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // FileMode.Create replaces a file that already exists with the same name.
                FileStream stream = new FileStream(dialog.FileName, FileMode.Create);
                stream.Write(excel, 0, excel.Length);
                stream.Close();
            }
        }

        private void Export(LocalReport report)
        {
            // EMF pages of 11in by 8.5in with 0.25in margins on every side, which gives the
            // landscape layout.
            string deviceInfo = "<DeviceInfo>  <OutputFormat>EMF</OutputFormat>  <PageWidth>11in</PageWidth>  <PageHeight>8.5in</PageHeight>  <MarginTop>0.25in</MarginTop>  <MarginLeft>0.25in</MarginLeft>  <MarginRight>0.25in</MarginRight>  <MarginBottom>0.25in</MarginBottom></DeviceInfo>";
            // A new list on each call, so rendering again replaces the pages instead of adding to
            // them.
            this.m_streams = new List<Stream>();
            Warning[] warnings;
            report.Render("Image", deviceInfo, new CreateStreamCallback(this.CreateStream), out warnings);
            // Rendering leaves each stream positioned at its end, while the Metafile constructor
            // in PrintPage reads from the current position.
            foreach (Stream stream in this.m_streams)
            {
                stream.Position = 0L;
            }
        }

        /// <summary>
        /// A preview and a print started from the preview dialog each run the document again.
        /// Rewinding here makes every run start at page one with readable streams.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            foreach (Stream stream in this.m_streams)
            {
                stream.Position = 0L;
            }
            this.m_currentPageIndex = 0;
        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            // A preview also raises EndPrint when it builds its pages, so the form stays open in
            // preview mode.
            if (!this.m_PrintPreview)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Draws one stored page, scaled to the full page bounds, and reports progress. With three
        /// pages, the index becomes 1 and then 2, so HasMorePages stays true; after the third page
        /// the index is 3, HasMorePages is false and the run ends.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.lblStatus.Text = string.Format("Printing page {0}/{1}", this.m_currentPageIndex + 1, this.m_streams.Count);
            // Repaints the label at once, because printing runs on the UI thread and the form
            // would not otherwise repaint between pages.
            this.Refresh();
            Metafile image = new Metafile(this.m_streams[this.m_currentPageIndex]);
            e.Graphics.DrawImage(image, e.PageBounds);
            image.Dispose();
            this.m_currentPageIndex++;
            e.HasMorePages = this.m_currentPageIndex < this.m_streams.Count;
            // Math.Min keeps Value within Maximum. Only PrintDocument sets Maximum to the page
            // count, so during a preview it can hold any earlier value.
            this.printProgress.Value = Math.Min(this.m_currentPageIndex, this.printProgress.Maximum);
            this.Refresh();
        }

        private void printPreviewDialog1_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// brojKopii becomes the copy count. The printer is checked and its settings chosen here,
        /// but Print is only queued, so this method returns before the first page is printed.
        /// </summary>
        public void PrintDocument(short brojKopii)
        {
            bool pecatacPostoi = false;
            this.m_PrintPreview = false;
            this.printProgress.Value = 0;
            this.printProgress.Maximum = this.m_streams.Count;
            this.lblStatus.Text = "Start printing...";
            // An empty printer name is always accepted, and the printDialog1 settings are used for
            // it.
            if (this.m_Pecatac == "")
            {
                pecatacPostoi = true;
            }
            else
            {
                foreach (string instaliran in PrinterSettings.InstalledPrinters)
                {
                    // Compares names in upper case, so a difference in letter case alone still
                    // counts as a match.
                    if (instaliran.ToUpper() == this.m_Pecatac.ToUpper())
                    {
                        pecatacPostoi = true;
                    }
                }
            }
            if (pecatacPostoi)
            {
                if (!this.m_IzborPecatac)
                {
                    if (this.m_Pecatac == "")
                    {
                        // This form never shows printDialog1, so these are the settings the dialog
                        // holds when it is created.
                        this.printDocument1.PrinterSettings = this.printDialog1.PrinterSettings;
                        // Every branch assigns a settings object and then sets Landscape again on
                        // it, so the pages print in landscape whichever printer is chosen.
                        this.printDocument1.PrinterSettings.DefaultPageSettings.Landscape = true;
                    }
                    else
                    {
                        PrinterSettings printerSettings = new PrinterSettings {
                            PrinterName = this.m_Pecatac
                        };
                        this.printDocument1.PrinterSettings = printerSettings;
                        this.printDocument1.PrinterSettings.DefaultPageSettings.Landscape = true;
                    }
                }
                else
                {
                    PrinterSettings settings2 = new PrinterSettings {
                        PrinterName = this.m_Pecatac
                    };
                    this.printDocument1.PrinterSettings = settings2;
                    this.printDocument1.PrinterSettings.DefaultPageSettings.Landscape = true;
                }
                this.printDocument1.PrinterSettings.Copies = brojKopii;
                // A StandardPrintController shows no status window of its own, so progress appears
                // only in this form's label and bar.
                this.printDocument1.PrintController = new PrintControler();
                // BeginInvoke queues Print on the form's message loop, so printing starts after
                // the current call has returned.
                base.BeginInvoke(new System.Windows.Forms.MethodInvoker(this.printDocument1.Print));
            }
            else
            {
                // The configured printer is not installed: the name is shown in a localized
                // warning and the form closes without printing.
                MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("NePostoiPrinter") + " " + this.m_Pecatac + "!", ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                base.Close();
            }
        }

        public void ExportToExcel()
        {
            // Uses the report built by the constructor or by AddDataSource; no new rendering for
            // printing takes place.
            this.ExportExcel(this.m_LocalReport);
        }

        private void frmPrintingLandscape_Load(object sender, EventArgs e)
        {
            this.lblStatus.Text = "Start printing...";
        }

        /// <summary>
        /// Shows the stored pages in a modal preview dialog while this form stays hidden. It starts
        /// from the printDialog1 settings and switches to the configured printer when a name is set
        /// or when m_IzborPecatac is true.
        /// </summary>
        public void PrintPreview()
        {
            try
            {
                bool pecatacPostoi = false;
                this.m_PrintPreview = true;
                // Hidden so that only the preview dialog is visible; m_PrintPreview keeps EndPrint
                // from closing the form while the preview is built.
                base.Visible = false;
                if (this.m_Pecatac == "")
                {
                    pecatacPostoi = true;
                }
                else
                {
                    foreach (string instaliran in PrinterSettings.InstalledPrinters)
                    {
                        if (instaliran.ToUpper() == this.m_Pecatac.ToUpper())
                        {
                            pecatacPostoi = true;
                        }
                    }
                }
                if (pecatacPostoi)
                {
                    this.printDocument1.PrinterSettings = this.printDialog1.PrinterSettings;
                    this.printDocument1.PrinterSettings.DefaultPageSettings.Landscape = true;
                    if (!this.m_IzborPecatac)
                    {
                        if ((this.m_Pecatac != ""))
                        {
                            PrinterSettings printerSettings = new PrinterSettings {
                                PrinterName = this.m_Pecatac
                            };
                            this.printDocument1.PrinterSettings = printerSettings;
                            this.printDocument1.PrinterSettings.DefaultPageSettings.Landscape = true;
                        }
                    }
                    else
                    {
                        PrinterSettings settings2 = new PrinterSettings {
                            PrinterName = this.m_Pecatac
                        };
                        this.printDocument1.PrinterSettings = settings2;
                        this.printDocument1.PrinterSettings.DefaultPageSettings.Landscape = true;
                    }
                    // Blocks until the preview closes. Building the preview raises BeginPrint and
                    // PrintPage, which draw the stored pages.
                    this.printPreviewDialog1.ShowDialog();
                }
                else
                {
                    MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("NePostoiPrinter") + " " + this.m_Pecatac + "!", ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    base.Close();
                }
            }
            catch
            {
                // Any exception during printer setup or the preview shows a general localized
                // warning and closes the form.
                MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("NePostoiPrinter") + "!", ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: links pageSetupDialog1 and printPreviewDialog1 to printDocument1,
        /// attaches the three print event handlers, and lays out a small fixed, topmost status
        /// window with a label above a progress bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.pageSetupDialog1.Document = this.printDocument1;
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDialog1.UseEXDialog = true;
            this.printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog1.ClientSize = new Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            this.printProgress.Dock = DockStyle.Bottom;
            this.printProgress.Location = new Point(0, 0x15);
            this.printProgress.Name = "printProgress";
            this.printProgress.Size = new Size(0x155, 0x10);
            this.printProgress.TabIndex = 0;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.Location = new Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(0x30, 13);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Status:";
            this.lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x155, 0x25);
            base.Controls.Add(this.lblStatus);
            base.Controls.Add(this.printProgress);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "frmPrintingLandscape";
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Printing";
            base.TopMost = true;
            base.Load += new System.EventHandler(this.frmPrintingLandscape_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Print controller that behaves like the standard one, except that a failure when a print
        /// job starts is turned into a warning.
        /// </summary>
        internal class PrintControler : StandardPrintController
        {
            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                return base.OnStartPage(document, e);
            }

            /// <summary>
            /// If the base call throws, for example when the chosen printer cannot start a job, a
            /// localized warning is shown and e.Cancel is set, so the job is cancelled.
            /// </summary>
            public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
            {
                try
                {
                    base.OnStartPrint(document, e);
                }
                catch
                {
                    MessageBox.Show(ZalmeDor.IServices.MultiLang.Lang.GetString("NePostoiPrinter") + "!", ZalmeDor.IServices.MultiLang.Lang.GetString("messWarning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                }
            }
        }
    }
}
