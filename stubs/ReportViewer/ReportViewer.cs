// Stand-in for Microsoft ReportViewer's WinForms viewer control (Microsoft.Reporting.WinForms.ReportViewer),
// local mode only. Instead of the laid-out report it shows one tab per DataSet the report declares,
// each a read-only grid of the rows bound to it (see LocalReport.cs), or an "Error" tab with the
// message when the report cannot be processed. It refreshes on RefreshReport(), when it becomes
// visible, and whenever the report definition or its data sources change. ShowProgress is only kept;
// ZoomPercent scales the grids' font; ShowRefreshButton shows or hides a Refresh button.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        readonly LocalReport report = new LocalReport();
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly ToolStripButton refresh = new ToolStripButton("Refresh");
        int zoom = 100;

        public ReportViewer()
        {
            var bar = new ToolStrip();
            bar.Items.Add(refresh);
            refresh.Click += (s, e) => RefreshReport();
            Controls.Add(tabs);
            Controls.Add(bar);
            report.Changed += (s, e) => { if (Visible) RefreshReport(); };
        }

        public LocalReport LocalReport { get { return report; } }
        public ProcessingMode ProcessingMode { get; set; }
        public bool ShowProgress { get; set; }
        public bool ShowRefreshButton { get { return refresh.Visible; } set { refresh.Visible = value; } }
        public int ZoomPercent { get { return zoom; } set { zoom = value; if (Visible) RefreshReport(); } }

        public void RefreshReport()
        {
            while (tabs.TabPages.Count > 0) tabs.TabPages[0].Dispose();
            try
            {
                if (ProcessingMode != ProcessingMode.Local) throw new NotSupportedException("This ReportViewer stand-in supports local processing only.");
                var font = new Font(Font.FontFamily, Font.Size * zoom / 100f);
                foreach (DataTable t in report.Tables(new List<Warning>()))
                {
                    var page = new TabPage(t.TableName);
                    page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = t, ReadOnly = true, AllowUserToAddRows = false, Font = font });
                    tabs.TabPages.Add(page);
                }
            }
            catch (Exception ex)
            {
                var page = new TabPage("Error");
                page.Controls.Add(new Label { Dock = DockStyle.Fill, Text = ex.Message });
                tabs.TabPages.Add(page);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) RefreshReport();
        }
    }
}
