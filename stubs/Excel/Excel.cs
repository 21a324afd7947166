// Stand-in for the Excel COM interop assembly (the Excel type library, namespace Excel), through
// which the program drives a hidden Excel. There is no Excel here: a workbook lives in memory and
// is read from and written to a plain UTF-8 text file of this stand-in's own, fields tab-separated:
//   EXCEL-STANDIN-WORKBOOK                 first line
//   sheet<TAB>name[<TAB>active]            starts a sheet; the one marked active is ActiveSheet
//   A6<TAB>type<TAB>value[<TAB>comment]    one cell of that sheet; type n = number (invariant
//                                          culture), s = text, b = boolean (1/0), - = comment only
// Tab, CR, LF and backslash inside text are written as \t \r \n \\.
// Value2 keeps the type it is given: any number (and DateTime, as an OA date) is stored as double,
// text stays text (Excel would parse typed-in text; this does not); null or "" empties the cell.
// Only single cells (A1-style, e.g. "I12") and their EntireRow can be addressed.
// Printing: PrintOut sends the sheet's rows as plain text lines to a printer through
// System.Drawing.Printing (Preview = true shows a PrintPreviewDialog instead) and PrintPreview shows
// that dialog; when no printer is installed both do nothing. Passwords, links, file formats,
// Collate and print-to-file options are accepted and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Excel
{
    /// <summary>
    /// Workbooks.Open parses the whole file at once into one Worksheet per sheet line, each holding
    /// a sparse dictionary of cells keyed by (row, column), and Range, Comment, printing and
    /// Workbook.Write all read and change that dictionary. Every write through Value2 or
    /// Comment.Delete ends in Prune, which drops a cell left with neither a value nor a comment.
    /// Nothing reaches a running Excel: ApplicationClass only holds the list of open workbooks, and
    /// its Visible, ScreenUpdating and DisplayAlerts settings change nothing.
    /// </summary>
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }
    public enum XlDeleteShiftDirection { xlShiftToLeft = -4159, xlShiftUp = -4162 }

    public class ApplicationClass
    {
        readonly Workbooks workbooks = new Workbooks();
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get { return workbooks; } }
        // Like Excel with alerts off, quitting drops open workbooks without saving them.
        public void Quit() { workbooks.open.Clear(); }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> open = new List<Workbook>();

        /// <summary>
        /// Only Filename and ReadOnly are read; Origin, Delimiter, Editable, Notify, Converter,
        /// AddToMru, Local and CorruptLoad are ignored as well. A missing or malformed file fails
        /// here with an IOException (FileNotFoundException for a missing file), where Excel raises
        /// a COMException. A relative Filename is resolved against this process's current
        /// directory.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            var wb = new Workbook(Path.GetFullPath(Filename), ReadOnly is bool && (bool)ReadOnly, this);
            open.Add(wb);
            return wb;
        }
    }

    public interface _Workbook
    {
        void SaveCopyAs(object Filename);
        void Save();
    }

    public class Workbook : _Workbook
    {
        const string Magic = "EXCEL-STANDIN-WORKBOOK";
        readonly string path;
        readonly bool readOnly;
        readonly Workbooks owner;
        readonly Sheets sheets = new Sheets();
        int active;

        internal Workbook(string path, bool readOnly, Workbooks owner)
        {
            this.path = path; this.readOnly = readOnly; this.owner = owner;
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            if (lines.Length == 0 || lines[0].TrimEnd() != Magic)
                throw new IOException(path + " is not a workbook of the Excel stand-in (first line must be " + Magic + ")");
            Worksheet ws = null;
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Length == 0) continue;
                string[] f = lines[i].Split('\t');
                if (f[0] == "sheet" && f.Length > 1)
                {
                    if (f.Length > 2 && f[2] == "active") active = sheets.list.Count;
                    sheets.list.Add(ws = new Worksheet(Unescape(f[1])));
                    continue;
                }
                if (ws == null || f.Length < 3) throw new IOException(path + ": bad line " + (i + 1));
                var at = Worksheet.Parse(f[0]);
                var c = ws.Get(at.Item1, at.Item2, true);
                c.Value = f[1] == "n" ? double.Parse(f[2], CultureInfo.InvariantCulture)
                        : f[1] == "b" ? (object)(f[2] == "1") : f[1] == "s" ? Unescape(f[2]) : null;
                if (f.Length > 3) c.Comment = Unescape(f[3]);
                ws.Prune(at.Item1, at.Item2);
            }
            if (sheets.list.Count == 0) throw new IOException(path + " has no sheet");
        }

        /// <summary>
        /// Nothing here can change which sheet is active, so ActiveSheet always stays the sheet
        /// marked active in the file, or the first sheet when none is marked.
        /// </summary>
        public object ActiveSheet { get { return sheets.list[active]; } }
        public Sheets Worksheets { get { return sheets; } }
        public Sheets Sheets { get { return sheets; } }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                string f = Filename as string;
                if (string.IsNullOrEmpty(f)) Save(); else Write(f);
            }
            owner.open.Remove(this);
        }

        public void Save()
        {
            if (readOnly) throw new IOException(path + " was opened read-only");
            Write(path);
        }

        public void SaveCopyAs(object Filename) { Write(Convert.ToString(Filename)); }

        void Write(string file)
        {
            var sb = new StringBuilder(Magic + "\n");
            for (int i = 0; i < sheets.list.Count; i++)
            {
                Worksheet ws = sheets.list[i];
                sb.Append("sheet\t").Append(Escape(ws.Name)).Append(i == active ? "\tactive\n" : "\n");
                foreach (var kv in ws.cells.OrderBy(k => k.Key.Item1).ThenBy(k => k.Key.Item2))
                {
                    object v = kv.Value.Value;
                    sb.Append(Worksheet.Address(kv.Key.Item1, kv.Key.Item2)).Append('\t')
                      .Append(v is double ? "n\t" + ((double)v).ToString("R", CultureInfo.InvariantCulture)
                            : v is bool ? ((bool)v ? "b\t1" : "b\t0") : v == null ? "-\t" : "s\t" + Escape((string)v));
                    if (kv.Value.Comment != null) sb.Append('\t').Append(Escape(kv.Value.Comment));
                    sb.Append('\n');
                }
            }
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        static string Unescape(string s)
        {
            return Regex.Replace(s, @"\\(.)", m => m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value == "r" ? "\r"
                : m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value);
        }
    }

    public class Sheets : IEnumerable
    {
        internal readonly List<Worksheet> list = new List<Worksheet>();
        public int Count { get { return list.Count; } }
        // Index is 1-based, or a sheet name.
        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                // Sheet names match case-sensitively here, whereas Excel finds a sheet whatever
                // the case of its name. An unknown name or an index outside 1..Count throws
                // ArgumentException, where Excel raises a COMException.
                Worksheet ws = name != null ? list.FirstOrDefault(s => s.Name == name)
                    : Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= list.Count ? list[Convert.ToInt32(Index) - 1] : null;
                if (ws == null) throw new ArgumentException("No sheet " + Index);
                return ws;
            }
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    internal class Cell
    {
        public object Value;
        public string Comment;
    }

    public class Worksheet
    {
        // Key is (row, column), both 1-based.
        internal readonly Dictionary<Tuple<int, int>, Cell> cells = new Dictionary<Tuple<int, int>, Cell>();

        internal Worksheet(string name) { Name = name; }

        public string Name { get; private set; }

        public Range get_Range(object Cell1, object Cell2)
        {
            var a = Parse(Convert.ToString(Cell1));
            if (Cell2 != null && !(Cell2 is Missing) && !Parse(Convert.ToString(Cell2)).Equals(a))
                throw new NotSupportedException("The Excel stand-in addresses single cells only");
            return new Range(this, a.Item1, a.Item2);
        }

        internal static Tuple<int, int> Parse(string address)
        {
            Match m = Regex.Match(address ?? "", @"^\$?([A-Za-z]{1,3})\$?([0-9]+)$");
            if (!m.Success) throw new ArgumentException("Not a single A1-style cell: " + address);
            int col = 0;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant()) col = col * 26 + ch - 'A' + 1;
            return Tuple.Create(int.Parse(m.Groups[2].Value), col);
        }

        internal static string Address(int row, int col)
        {
            string s = "";
            for (; col > 0; col = (col - 1) / 26) s = (char)('A' + (col - 1) % 26) + s;
            return s + row;
        }

        internal Cell Get(int row, int col, bool create)
        {
            Cell c;
            if (!cells.TryGetValue(Tuple.Create(row, col), out c) && create) cells[Tuple.Create(row, col)] = c = new Cell();
            return c;
        }

        internal void Prune(int row, int col)
        {
            Cell c = Get(row, col, false);
            if (c != null && c.Value == null && c.Comment == null) cells.Remove(Tuple.Create(row, col));
        }

        // Removes a cell (col 0: the whole row) and moves the cells after it up, or left.
        internal void Delete(int row, int col, bool left)
        {
            var old = cells.ToList();
            cells.Clear();
            foreach (var kv in old)
            {
                int r = kv.Key.Item1, c = kv.Key.Item2;
                if (left ? r == row : col == 0 || c == col)
                {
                    int pos = left ? c : r, at = left ? col : row;
                    if (pos == at) continue;
                    if (pos > at) { if (left) c--; else r--; }
                }
                cells[Tuple.Create(r, c)] = kv.Value;
            }
        }

        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate, object PrToFileName)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0) return;
            PrintDocument d = Document(Int(From, 1), Int(To, int.MaxValue));
            if (ActivePrinter is string) d.PrinterSettings.PrinterName = (string)ActivePrinter;
            d.PrinterSettings.Copies = (short)Int(Copies, 1);
            if (Preview is bool && (bool)Preview) ShowPreview(d); else d.Print();
        }

        public void PrintPreview(object EnableChanges)
        {
            if (PrinterSettings.InstalledPrinters.Count > 0) ShowPreview(Document(1, int.MaxValue));
        }

        static int Int(object o, int dflt) { return o == null || o is Missing ? dflt : Convert.ToInt32(o); }

        static void ShowPreview(PrintDocument d)
        {
            using (var dlg = new PrintPreviewDialog { Document = d }) dlg.ShowDialog();
        }

        // One text line per row from row 1 to the last used row, the cells separated by tabs.
        PrintDocument Document(int fromPage, int toPage)
        {
            int rows = cells.Count == 0 ? 0 : cells.Keys.Max(k => k.Item1), cols = cells.Count == 0 ? 0 : cells.Keys.Max(k => k.Item2);
            var lines = Enumerable.Range(1, rows).Select(r => string.Join("\t", Enumerable.Range(1, cols).Select(c =>
            {
                Cell x = Get(r, c, false);
                return x == null || x.Value == null ? "" : Convert.ToString(x.Value);
            }))).ToList();
            int page = 1, next = 0;
            var doc = new PrintDocument { DocumentName = Name };
            var fmt = new StringFormat();
            fmt.SetTabStops(0, new float[] { 100 });
            doc.BeginPrint += (s, e) => { page = 1; next = 0; };
            doc.PrintPage += (s, e) =>
            {
                using (var font = new Font(FontFamily.GenericMonospace, 9))
                {
                    float h = font.GetHeight(e.Graphics);
                    int per = Math.Max(1, (int)(e.MarginBounds.Height / h));
                    for (; page < fromPage; page++) next += per;
                    for (int i = 0; i < per && next < lines.Count; i++, next++)
                        e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + i * h, fmt);
                    page++;
                    e.HasMorePages = next < lines.Count && page <= toPage;
                }
            };
            return doc;
        }
    }

    public class Range
    {
        readonly Worksheet ws;
        readonly int row, col; // col 0: the entire row

        internal Range(Worksheet ws, int row, int col) { this.ws = ws; this.row = row; this.col = col; }

        Cell Get(bool create)
        {
            if (col == 0) throw new NotSupportedException("The Excel stand-in reads and writes single cells only");
            return ws.Get(row, col, create);
        }

        public object Value2
        {
            get { Cell c = Get(false); return c == null ? null : c.Value; }
            set
            {
                object v = value;
                if (v is Missing || v is DBNull || (v is string && (string)v == "")) v = null;
                else if (v is DateTime) v = ((DateTime)v).ToOADate();
                else if (v != null && !(v is string) && !(v is bool))
                {
                    TypeCode t = Type.GetTypeCode(v.GetType());
                    v = t >= TypeCode.SByte && t <= TypeCode.Decimal ? (object)Convert.ToDouble(v, CultureInfo.InvariantCulture) : v.ToString();
                }
                Get(true).Value = v;
                ws.Prune(row, col);
            }
        }

        // Null when the cell has no comment, as in Excel.
        public Comment Comment
        {
            get { Cell c = Get(false); return c == null || c.Comment == null ? null : new Comment(ws, row, col); }
        }

        // Like Excel, fails when the cell already has a comment.
        public Comment AddComment(object Text)
        {
            Cell c = Get(true);
            if (c.Comment != null) throw new InvalidOperationException("Cell " + Worksheet.Address(row, col) + " already has a comment");
            c.Comment = Text == null || Text is Missing ? "" : Convert.ToString(Text);
            return new Comment(ws, row, col);
        }

        public Range EntireRow { get { return new Range(ws, row, 0); } }

        public object Delete(object Shift)
        {
            ws.Delete(row, col, col != 0 && Shift is XlDeleteShiftDirection && (XlDeleteShiftDirection)Shift == XlDeleteShiftDirection.xlShiftToLeft);
            return true;
        }
    }

    public class Comment
    {
        readonly Worksheet ws;
        readonly int row, col;

        internal Comment(Worksheet ws, int row, int col) { this.ws = ws; this.row = row; this.col = col; }

        public void Delete()
        {
            Cell c = ws.Get(row, col, false);
            if (c != null) c.Comment = null;
            ws.Prune(row, col);
        }
    }
}
