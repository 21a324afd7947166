// Stand-in for Microsoft ReportViewer's local-mode report (Microsoft.Reporting.WinForms.LocalReport
// and its data-source, warning and callback types). It does not lay out the RDLC's report items: it
// reads the report definition (RDLC XML) only for its declared DataSets and page size/margins, and
// renders the rows of the bound data sources plainly, one block per declared DataSet in declaration
// order: the DataSet name, a line under it, the column names, then one line per row, columns padded
// to fixed width (at most 40 characters), in a monospace font 0.12in (about 8.6pt) high on 0.16in lines,
// 0.07in per character.
// A declared DataSet with no bound source is an error, as in ReportViewer; a bound source the report
// does not declare is left out with a Warning.
// Render("Image") with OutputFormat EMF calls the stream callback once per page and writes a small
// EMF into each (1 logical unit = 0.01in). Mono's libgdiplus plays no text records, so the text is
// written as glyph outlines: EMR_HEADER, EMR_SELECTOBJECT of the stock black brush, a world transform
// scaling by 0.1 (outlines in 0.001in), one path (EMR_BEGINPATH; per glyph contour EMR_MOVETOEX,
// EMR_POLYBEZIERTO16, EMR_CLOSEFIGURE; EMR_ENDPATH) filled with EMR_FILLPATH, the identity transform
// again, MOVETO/LINETO for the lines under names, EMR_EOF. Render("Excel") returns the same blocks as
// UTF-8 tab-separated text; other formats throw NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
        internal Warning(string code, string message) { Code = code; Message = message; }
        public string Code { get; private set; }
        public string Message { get; private set; }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        internal event EventHandler Changed;
        void Raise() { if (Changed != null) Changed(this, EventArgs.Empty); }
        protected override void InsertItem(int index, ReportDataSource item) { base.InsertItem(index, item); Raise(); }
        protected override void SetItem(int index, ReportDataSource item) { base.SetItem(index, item); Raise(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Raise(); }
        protected override void ClearItems() { base.ClearItems(); Raise(); }
    }

    public class LocalReport
    {
        const int LineH = 16, CharW = 7, FontH = 12; // hundredths of an inch
        XDocument definition;
        string resource;

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
            DataSources.Changed += (s, e) => OnChanged();
        }

        internal event EventHandler Changed;
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public ReportDataSourceCollection DataSources { get; private set; }
        public bool EnableExternalImages { get; set; }

        // Name of a manifest resource, looked up in the assemblies loaded in the application domain.
        public string ReportEmbeddedResource
        {
            get { return resource; }
            set { resource = value; definition = null; OnChanged(); }
        }

        public void LoadReportDefinition(Stream report)
        {
            if (report == null) throw new ArgumentNullException("report");
            definition = XDocument.Load(report);
            resource = null;
            OnChanged();
        }

        XDocument Definition()
        {
            if (definition == null && resource != null)
            {
                Stream s = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                    .Select(a => a.GetManifestResourceStream(resource)).FirstOrDefault(x => x != null);
                if (s == null) throw new InvalidOperationException("The report definition '" + resource + "' is not an embedded resource of any loaded assembly.");
                using (s) definition = XDocument.Load(s);
            }
            if (definition == null) throw new InvalidOperationException("The report definition for the report has not been specified.");
            if (definition.Root.Name.LocalName != "Report") throw new InvalidOperationException("The report definition is not RDL: its root is not <Report>.");
            return definition;
        }

        // One string-typed table per declared DataSet, in declaration order.
        internal List<DataTable> Tables(List<Warning> warnings)
        {
            var declared = Definition().Descendants().Where(e => e.Name.LocalName == "DataSet")
                .Select(e => (string)e.Attribute("Name")).ToList();
            foreach (ReportDataSource ds in DataSources.Where(d => !declared.Contains(d.Name)))
                warnings.Add(new Warning("rsDataSourceNotDeclared", "The report declares no DataSet '" + ds.Name + "'; its data is not shown."));
            return declared.Select(n =>
            {
                ReportDataSource ds = DataSources.LastOrDefault(d => d.Name == n);
                if (ds == null) throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + n + "'.");
                return Table(ds);
            }).ToList();
        }

        // Accepts a DataTable/DataSet/DataView (IListSource, ITypedList), or any IEnumerable of objects whose public properties are the columns.
        static DataTable Table(ReportDataSource ds)
        {
            var t = new DataTable(ds.Name);
            object v = ds.Value is IListSource ? ((IListSource)ds.Value).GetList() : ds.Value;
            List<object> items = v == null ? new List<object>() : v is IEnumerable && !(v is string) ? ((IEnumerable)v).Cast<object>().ToList() : new List<object> { v };
            var props = (v is ITypedList ? ((ITypedList)v).GetItemProperties(null) : items.Count > 0 ? TypeDescriptor.GetProperties(items[0]) : PropertyDescriptorCollection.Empty)
                .Cast<PropertyDescriptor>().Where(p => !typeof(IBindingList).IsAssignableFrom(p.PropertyType)).ToList();
            foreach (PropertyDescriptor p in props) t.Columns.Add(p.Name);
            foreach (object it in items) t.Rows.Add(props.Select(p => (object)Text(p.GetValue(it))).ToArray());
            return t;
        }

        static string Text(object o)
        {
            if (o == null || o is DBNull) return "";
            if (o is byte[]) return "(" + ((byte[])o).Length + " bytes)";
            string s = o is IFormattable ? ((IFormattable)o).ToString(null, CultureInfo.CurrentCulture) : o.ToString();
            return s.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ');
        }

        // Lines of the report; true marks a DataSet name (drawn with a line under it).
        List<Tuple<string, bool>> Lines(List<DataTable> tables)
        {
            var lines = new List<Tuple<string, bool>>();
            foreach (DataTable t in tables)
            {
                int[] w = t.Columns.Cast<DataColumn>().Select(c => Math.Min(40, t.Rows.Cast<DataRow>()
                    .Select(r => ((string)r[c]).Length).Concat(new[] { c.ColumnName.Length }).Max())).ToArray();
                Func<Func<int, string>, Tuple<string, bool>> line = cell => Tuple.Create(string.Join("  ", w.Select((n, i) =>
                    cell(i).Length > n ? cell(i).Substring(0, n) : cell(i).PadRight(n))).TrimEnd(), false);
                lines.Add(Tuple.Create(t.TableName, true));
                lines.Add(line(i => t.Columns[i].ColumnName));
                foreach (DataRow r in t.Rows) lines.Add(line(i => (string)r[i]));
                lines.Add(Tuple.Create("", false));
            }
            return lines;
        }

        // Page size and margins in hundredths of an inch: deviceInfo, else the RDLC, else 8.5in x 11in without margins.
        int[] PageBox(string deviceInfo)
        {
            XElement di = string.IsNullOrEmpty(deviceInfo) ? new XElement("DeviceInfo") : XElement.Parse(deviceInfo);
            XDocument rdl = Definition();
            Func<string, string, int, int> size = (diName, rdlName, dflt) =>
            {
                XElement e = di.Descendants().FirstOrDefault(x => x.Name.LocalName == diName)
                          ?? rdl.Descendants().FirstOrDefault(x => x.Name.LocalName == rdlName);
                if (e == null) return dflt;
                Match m = Regex.Match(e.Value.Trim(), @"^([0-9.]+)\s*(in|cm|mm|pt|pc)$");
                if (!m.Success) throw new FormatException("Not a size: " + e.Value);
                double f = new Dictionary<string, double> { { "in", 100 }, { "cm", 100 / 2.54 }, { "mm", 100 / 25.4 }, { "pt", 100 / 72.0 }, { "pc", 100 / 6.0 } }[m.Groups[2].Value];
                return (int)Math.Round(double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) * f);
            };
            return new[] { size("PageWidth", "PageWidth", 850), size("PageHeight", "PageHeight", 1100), size("MarginLeft", "LeftMargin", 0),
                size("MarginTop", "TopMargin", 0), size("MarginRight", "RightMargin", 0), size("MarginBottom", "BottomMargin", 0) };
        }

        // Pages of (x, y, text, rule-under) items for a page box {width, height, left, top, right, bottom}.
        List<List<Tuple<int, int, string, bool>>> Paginate(int[] box, List<Warning> warnings)
        {
            int perPage = Math.Max(1, (box[1] - box[3] - box[5]) / LineH), chars = Math.Max(1, (box[0] - box[2] - box[4]) / CharW);
            var pages = new List<List<Tuple<int, int, string, bool>>>();
            foreach (var l in Lines(Tables(warnings)))
            {
                if (pages.Count == 0 || pages[pages.Count - 1].Count == perPage) pages.Add(new List<Tuple<int, int, string, bool>>());
                var page = pages[pages.Count - 1];
                page.Add(Tuple.Create(box[2], box[3] + page.Count * LineH, l.Item1.Length > chars ? l.Item1.Substring(0, chars) : l.Item1, l.Item2));
            }
            if (pages.Count == 0) pages.Add(new List<Tuple<int, int, string, bool>>());
            return pages;
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            string name = resource == null ? "Report" : Path.GetFileNameWithoutExtension(resource);
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
            {
                string mime, enc, ext; string[] streams;
                byte[] data = Render(format, deviceInfo, out mime, out enc, out ext, out streams, out warnings);
                createStream(name, ext, Encoding.UTF8, mime, false).Write(data, 0, data.Length);
                return;
            }
            XElement of = string.IsNullOrEmpty(deviceInfo) ? null : XElement.Parse(deviceInfo).Descendants().FirstOrDefault(e => e.Name.LocalName == "OutputFormat");
            if (of == null || !string.Equals(of.Value.Trim(), "EMF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("This ReportViewer stand-in renders images as EMF only (<OutputFormat>EMF</OutputFormat>).");
            var list = new List<Warning>();
            int[] box = PageBox(deviceInfo);
            var pages = Paginate(box, list);
            for (int i = 0; i < pages.Count; i++)
            {
                byte[] emf = Emf(pages[i], box[0], box[1]);
                createStream(i == 0 ? name : name + "_" + (i + 1), "emf", null, "image/x-emf", false).Write(emf, 0, emf.Length);
            }
            warnings = list.ToArray();
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (!string.Equals(format, "Excel", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("This ReportViewer stand-in renders only \"Image\" (EMF pages) and \"Excel\" (tab-separated text).");
            var list = new List<Warning>();
            var sb = new StringBuilder();
            foreach (DataTable t in Tables(list))
            {
                sb.Append(t.TableName).Append("\r\n").Append(string.Join("\t", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName))).Append("\r\n");
                foreach (DataRow r in t.Rows) sb.Append(string.Join("\t", r.ItemArray)).Append("\r\n");
                sb.Append("\r\n");
            }
            mimeType = "text/tab-separated-values"; encoding = "utf-8"; fileNameExtension = "xls";
            streams = new string[0]; warnings = list.ToArray();
            return new UTF8Encoding(false).GetBytes(sb.ToString());
        }

        static void Ints(BinaryWriter b, params int[] v) { foreach (int i in v) b.Write(i); }

        // DejaVu Sans Mono if installed (it stays legible when libgdiplus fills it unsmoothed at 100dpi, as in print preview),
        // else the generic monospace family. libgdiplus substitutes a family it lacks where GDI+ throws.
        static readonly FontFamily Monospace = MonospaceFamily();
        static FontFamily MonospaceFamily()
        {
            try { var f = new FontFamily("DejaVu Sans Mono"); if (f.Name == "DejaVu Sans Mono") return f; } catch (ArgumentException) { }
            return FontFamily.GenericMonospace;
        }

        // One EMF page; logical units and the reference device are 100 per inch. libgdiplus plays no text records, so the text
        // is drawn as glyph outlines, each character in its CharW cell, filled as one path. The outlines are made at 0.01in (so
        // the font's hinting fits them to a 100dpi grid) and written 10 times finer, in a world scaled by 0.1.
        static byte[] Emf(List<Tuple<int, int, string, bool>> page, int w, int h)
        {
            var ms = new MemoryStream();
            var b = new BinaryWriter(ms);
            // EMR_HEADER (100 bytes; libgdiplus mis-reads the 108-byte form): bounds, frame (0.01mm), signature " EMF",
            // version, bytes, records, handles, description, palette, device px and mm (100in square, so exactly 100 per inch:
            // the page's size in whole mm made libgdiplus scale pages a little, blurring the text), no pixel format, no OpenGL.
            Ints(b, 1, 100, 0, 0, w - 1, h - 1, 0, 0, (int)((w - 1) * 25.4), (int)((h - 1) * 25.4), 0x464D4520, 0x10000, 0, 0, 1, 0, 0, 0,
                10000, 10000, 2540, 2540, 0, 0, 0);
            // EMR_SELECTOBJECT stock BLACK_BRUSH, EMR_SETGRAPHICSMODE GM_ADVANCED, EMR_MODIFYWORLDTRANSFORM scale 0.1 MWT_LEFTMULTIPLY, EMR_BEGINPATH.
            Ints(b, 37, 12, unchecked((int)0x80000004), 67, 12, 2, 36, 36);
            foreach (float f in new[] { 0.1f, 0, 0, 0.1f, 0, 0 }) b.Write(f);
            Ints(b, 2, 59, 8);
            int records = 5;
            using (var path = new GraphicsPath())
            {
                foreach (var it in page)
                    for (int i = 0; i < it.Item3.Length; i++)
                        if (!char.IsWhiteSpace(it.Item3[i]))
                            path.AddString(it.Item3[i].ToString(), Monospace, 0, FontH, new PointF(it.Item1 + i * CharW, it.Item2), StringFormat.GenericTypographic);
                path.Transform(new Matrix(10, 0, 0, 10, 0, 0));
                PointF[] p = path.PointCount > 0 ? path.PathPoints : new PointF[0];
                byte[] t = path.PointCount > 0 ? path.PathTypes : new byte[0];
                for (int i = 0, j; i < p.Length; i = j)
                {
                    // A figure: EMR_MOVETOEX, EMR_POLYBEZIERTO16 (a line as a Bezier with both control points at its end), EMR_CLOSEFIGURE.
                    var q = new List<Point>();
                    for (j = i + 1; j < p.Length && (t[j] & 7) != 0; j++)
                        q.AddRange(Enumerable.Repeat(Point.Round(p[j]), (t[j] & 7) == 1 ? 3 : 1));
                    if (q.Count == 0) continue;
                    Ints(b, 27, 16, (int)Math.Round(p[i].X), (int)Math.Round(p[i].Y), 88, 28 + 4 * q.Count, 0, 0, w, h, q.Count);
                    foreach (Point x in q) { b.Write((short)x.X); b.Write((short)x.Y); }
                    Ints(b, 61, 8);
                    records += 3;
                }
            }
            // EMR_ENDPATH, EMR_FILLPATH, EMR_MODIFYWORLDTRANSFORM back to identity.
            Ints(b, 60, 8, 62, 24, 0, 0, w, h, 36, 36, 0, 0, 0, 0, 0, 0, 1);
            records += 3;
            foreach (var it in page.Where(x => x.Item4))
            {
                Ints(b, 27, 16, it.Item1, it.Item2 + LineH - 2, 54, 16, it.Item1 + Math.Max(it.Item3.Length, 1) * CharW, it.Item2 + LineH - 2); // EMR_MOVETOEX, EMR_LINETO
                records += 2;
            }
            Ints(b, 14, 20, 0, 16, 20); // EMR_EOF
            records++;
            b.Flush();
            byte[] data = ms.ToArray();
            BitConverter.GetBytes(data.Length).CopyTo(data, 48);
            BitConverter.GetBytes(records).CopyTo(data, 52);
            return data;
        }
    }
}
