// Stand-in for Microsoft SQL Server's query engine: splits T-SQL batches into statements, rewrites
// narrowly what SQLite lacks (IF/ELSE, TOP, IDENTITY, GETDATE, CONVERT, '+' on strings, ...) and runs
// them on SQLite; datetimes are stored as text 'yyyy-MM-dd HH:mm:ss.fff' so they compare and sort.
using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

class SqlErr(int num, string msg) : Exception(msg) { public readonly int Num = num; }

class Tk(char k, string t)
{
    public readonly char K = k; // s string, i quoted name, v @variable, d number, w word, o operator, g GO line
    public readonly string T = t;
    public string U => T.ToUpperInvariant();
    public string Id => K == 'i' ? T[1..^1] : T;
}

class St { public List<Tk> T, Cond; public St Then, Else; public List<St> Block; }

class Engine(Session S)
{
    const string Fmt = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly HashSet<Engine> Live = new(); // sessions with a database open; also the lock for database files
    static long txSeq;
    static readonly HashSet<string> Start = new(StringComparer.OrdinalIgnoreCase) { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER",
        "USE", "DECLARE", "EXEC", "EXECUTE", "COMMIT", "ROLLBACK", "BEGIN", "SET", "PRINT", "IF", "TRUNCATE", "SAVE" };
    static readonly HashSet<string> NotAfter = new(StringComparer.OrdinalIgnoreCase) { "ON", "ELSE", "THEN", "OF", "FOR", "AFTER", "BEFORE", "INSTEAD",
        "UNION", "ALL", "EXCEPT", "INTERSECT", "AS", "OR", "CONFLICT", "TABLE", "VIEW", "INDEX", "TRIGGER", "NOT", "EXISTS", "INTO", "DO", ",", "(" };
    static readonly Regex Rx = new(@"(\s+|--[^\n]*|/\*[\s\S]*?\*/)|([Nn]?'(?:[^']|'')*')|(\[(?:[^\]]|\]\])*\]|""(?:[^""]|"""")*"")|(@@?[\w#$@]+)|((?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)|([\p{L}_#][\w$#]*)|(<>|!=|<=|>=|\|\||.)", RegexOptions.Compiled);
    static readonly Regex DateRx = new(@"^'\d{4}-\d\d-\d\d(?:[ T]\d\d:\d\d(?::\d\d(?:\.\d{1,7})?)?)?'$");
    static readonly Dictionary<string, Regex> Likes = new();

    SqliteConnection conn;
    sqlite3 H => conn.Handle;
    public string Db;
    bool nocount;
    int tranCount, lastDone;
    long txId;
    byte doneTok;
    Dictionary<string, object> P = new();
    byte[] Tx => BitConverter.GetBytes(txId);

    // ---- databases ----
    static string PathOf(string name)
    {
        // A name with any character other than letters, digits, '_' and '-', such as a space,
        // fails here with error 911, even in CREATE DATABASE; SQL Server accepts such names when
        // they are delimited.
        if (!Regex.IsMatch(name, @"^[\p{L}\p{N}_\-]{1,100}$")) throw new SqlErr(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        return Directory.GetFiles(Program.Dir, "*.db").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase))
            ?? Path.Combine(Program.Dir, name + ".db");
    }

    static string Cs(string file, SqliteOpenMode mode) => new SqliteConnectionStringBuilder { DataSource = file, Mode = mode, Pooling = false }.ToString();

    public static void CreateDb(string name, bool ifMissing)
    {
        lock (Live)
        {
            var f = PathOf(name);
            if (File.Exists(f)) { if (ifMissing) return; throw new SqlErr(1801, $"Database '{name}' already exists. Choose a different database name."); }
            using var c = new SqliteConnection(Cs(f, SqliteOpenMode.ReadWriteCreate));
            c.Open();
            raw.sqlite3_exec(c.Handle, "PRAGMA journal_mode=WAL");
        }
    }

    void DropDb(string name, bool ifExists)
    {
        lock (Live)
        {
            var f = PathOf(name);
            if (!File.Exists(f)) { if (ifExists) return; throw new SqlErr(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission."); }
            if (name.Equals("master", StringComparison.OrdinalIgnoreCase) || Live.Any(e => name.Equals(e.Db, StringComparison.OrdinalIgnoreCase)))
                throw new SqlErr(3702, $"Cannot drop database \"{name}\" because it is currently in use.");
            foreach (var x in new[] { f, f + "-wal", f + "-shm" }) File.Delete(x);
        }
    }

    public void Open(string name)
    {
        var f = PathOf(name);
        if (!File.Exists(f)) throw new SqlErr(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
        if (tranCount > 0) throw new SqlErr(3902, "Cannot change database inside a transaction.");
        Close();
        conn = new SqliteConnection(Cs(f, SqliteOpenMode.ReadWrite));
        conn.Open();
        raw.sqlite3_busy_timeout(H, 30000);
        raw.sqlite3_exec(H, "PRAGMA foreign_keys=ON");
        Functions(conn);
        lock (Live) { Db = Path.GetFileNameWithoutExtension(f); Live.Add(this); }
    }

    public void Close() { lock (Live) Live.Remove(this); conn?.Dispose(); Db = null; }

    public void Reset(string db)
    {
        if (tranCount > 0) { raw.sqlite3_exec(H, "ROLLBACK"); tranCount = 0; }
        nocount = false;
        if (!db.Equals(Db, StringComparison.OrdinalIgnoreCase)) Open(db);
    }

    void Functions(SqliteConnection c)
    {
        c.CreateCollation("NOCASE", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        c.CreateFunction("todt", (object v) => v == null ? null : ToDate(v).ToString(Fmt, Inv));
        c.CreateFunction("len", (object v) => v == null ? null : (long?)ToStr(v).TrimEnd(' ').Length);
        c.CreateFunction("tleft", (object v, long n) => v == null ? null : ToStr(v)[..(int)Math.Clamp(n, 0, ToStr(v).Length)]);
        c.CreateFunction("tright", (object v, long n) => v == null ? null : ToStr(v)[^(int)Math.Clamp(n, 0, ToStr(v).Length)..]);
        c.CreateFunction("charindex", (object a, object b) => a == null || b == null ? null : (long?)ToStr(b).IndexOf(ToStr(a), StringComparison.OrdinalIgnoreCase) + 1);
        c.CreateFunction("year", (object v) => v == null ? null : (long?)ToDate(v).Year);
        c.CreateFunction("month", (object v) => v == null ? null : (long?)ToDate(v).Month);
        c.CreateFunction("day", (object v) => v == null ? null : (long?)ToDate(v).Day);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant());
        c.CreateFunction("trancount", () => (long)tranCount);
        c.CreateFunction("object_id", (string n) => Query($"SELECT rowid FROM sqlite_master WHERE name = '{n.Replace("[", "").Replace("]", "").Replace("dbo.", "").Replace("'", "''")}' COLLATE NOCASE"));
        c.CreateFunction("like", (object p, object v) => Like(p, v, null));
        c.CreateFunction("like", (object p, object v, object e) => Like(p, v, e));
    }

    /// <summary>T-SQL LIKE: case-insensitive, with % _ and [...] classes.</summary>
    static bool? Like(object p, object v, object esc)
    {
        if (p == null || v == null) return null;
        string pat = ToStr(p), key = pat + "\0" + esc;
        Regex rx;
        lock (Likes)
            if (!Likes.TryGetValue(key, out rx))
            {
                var sb = new System.Text.StringBuilder("^");
                for (int i = 0; i < pat.Length; i++)
                {
                    char ch = pat[i];
                    if (esc != null && ch.ToString() == ToStr(esc) && i + 1 < pat.Length) sb.Append(Regex.Escape(pat[++i].ToString()));
                    else if (ch == '%') sb.Append(".*");
                    else if (ch == '_') sb.Append('.');
                    else if (ch == '[' && pat.IndexOf(']', i + 1) is int j && j > i)
                    {
                        var cls = pat[(i + 1)..j];
                        sb.Append('[').Append(cls.StartsWith('^') ? "^" + Regex.Escape(cls[1..]).Replace("\\-", "-") : Regex.Escape(cls).Replace("\\-", "-")).Append(']');
                        i = j;
                    }
                    else sb.Append(Regex.Escape(ch.ToString()));
                }
                if (Likes.Count > 1000) Likes.Clear();
                Likes[key] = rx = new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            }
        return rx.IsMatch(ToStr(v));
    }

    // ---- transactions ----
    public void Begin()
    {
        if (tranCount > 0) { tranCount++; return; } // nested BEGIN only counts, as @@TRANCOUNT does
        // BEGIN IMMEDIATE takes SQLite's single write lock for the whole database file, so a
        // second session's BEGIN TRANSACTION waits, up to the 30-second busy timeout, even when
        // the two would touch different rows; SQL Server locks rows or pages instead.
        Exec("BEGIN IMMEDIATE");
        tranCount = 1;
        txId = Interlocked.Increment(ref txSeq);
        S.EnvB(8, Tx, []);
    }

    public void Commit()
    {
        if (tranCount == 0) throw new SqlErr(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (tranCount > 1) { tranCount--; return; }
        Exec("COMMIT");
        tranCount = 0;
        S.EnvB(9, [], Tx);
    }

    public void Rollback(string save)
    {
        if (tranCount == 0) throw new SqlErr(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (save != null)
            try { Exec($"ROLLBACK TO \"{save}\""); return; } catch (SqlErr) { } // not a savepoint name: roll back all
        Exec("ROLLBACK");
        tranCount = 0;
        S.EnvB(10, [], Tx);
    }

    public void Save(string name)
    {
        if (tranCount == 0) throw new SqlErr(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
        Exec($"SAVEPOINT \"{name}\"");
    }

    void Exec(string sql)
    {
        if (raw.sqlite3_exec(H, sql) != 0) throw Err();
    }

    // ---- batches ----
    public void Batch(string sql, Dictionary<string, object> ps, bool rpc)
    {
        P = ps; doneTok = (byte)(rpc ? 0xFF : 0xFD); lastDone = -1;
        bool err = false;
        try
        {
            var t = Tokenize(sql);
            for (int p = 0; p < t.Count;)
                if (Parse(t, ref p) is St st)
                    try { Exec(st); }
                    catch (SqlErr e) when (e.Num is 2627 or 515 or 547) // statement-level errors: the batch goes on
                    {
                        S.Error(e.Num, e.Message);
                        Done(2, 0, 0);
                        err = true;
                    }
        }
        catch (Exception e)
        {
            var se = e as SqlErr ?? (e is OverflowException ? new SqlErr(8115, "Arithmetic overflow error converting expression to data type int.") : new SqlErr(50000, e.Message));
            S.Error(se.Num, se.Message);
            Done(2, 0, 0);
            err = true;
        }
        if (tranCount > 0 && raw.sqlite3_get_autocommit(H) != 0) { tranCount = 0; S.EnvB(10, [], Tx); }
        if (rpc) { S.W.Write((byte)0x79); S.W.Write(0); S.Done(0xFE, err ? 2 : 0, 0, 0); }
        else if (lastDone < 0) S.Done(0xFD, 0, 0, 0);
        else S.ClearMore(lastDone);
    }

    void Done(int status, int cmd, long n) { lastDone = S.Pos; S.Done(doneTok, status | 1, cmd, n); }

    static List<Tk> Tokenize(string s)
    {
        var all = Rx.Matches(s).Select(m => new Tk("?_sivdwo"[Enumerable.Range(1, 7).First(g => m.Groups[g].Success)], m.Value)).ToList();
        var t = new List<Tk>();
        for (int i = 0; i < all.Count; i++)
        {
            var k = all[i];
            if (k.K == '_') continue;
            bool lineStart = i == 0 || all[i - 1].K == '_' && (i == 1 || all[i - 1].T.Contains('\n'));
            bool lineEnd = i + 1 == all.Count || all[i + 1].K == '_' && (i + 2 == all.Count || all[i + 1].T.Contains('\n'));
            t.Add(k.K == 'w' && k.U == "GO" && lineStart && lineEnd ? new Tk('g', "GO") : k);
        }
        return t;
    }

    static SqlErr Syntax(List<Tk> t, int p) => new(102, $"Incorrect syntax near '{(p < t.Count ? t[p].T : "end of batch")}'.");

    /// <summary>One statement: IF cond stmt [ELSE stmt], BEGIN ... END, or a simple statement ending at
    /// ';', GO, ELSE/END, or at a keyword that starts a new statement.</summary>
    static St Parse(List<Tk> t, ref int p)
    {
        while (p < t.Count && (t[p].T == ";" || t[p].K == 'g')) p++;
        if (p >= t.Count) return null;
        string u = t[p].K == 'w' ? t[p].U : "", u1 = p + 1 < t.Count ? t[p + 1].U : "";
        if (u == "IF")
        {
            int s = ++p, d = 0;
            for (; p < t.Count; p++)
                if (t[p].T == "(") d++;
                else if (t[p].T == ")") d--;
                else if (d == 0 && p > s && t[p].K == 'w' && Start.Contains(t[p].T)) break;
            var st = new St { Cond = t.GetRange(s, p - s), Then = Parse(t, ref p) ?? throw Syntax(t, p) };
            int q = p;
            while (q < t.Count && t[q].T == ";") q++;
            if (q < t.Count && t[q].U == "ELSE") { p = q + 1; st.Else = Parse(t, ref p) ?? throw Syntax(t, p); }
            return st;
        }
        if (u == "BEGIN" && u1 is not ("TRAN" or "TRANSACTION" or "DISTRIBUTED"))
        {
            var b = new St { Block = new() };
            for (p++; ;)
            {
                while (p < t.Count && t[p].T == ";") p++;
                if (p >= t.Count) throw Syntax(t, p);
                if (t[p].U == "END") { p++; return b; }
                b.Block.Add(Parse(t, ref p));
            }
        }
        int s0 = p, depth = 0, cas = 0, end;
        bool updPend = false, insPend = false;
        if (u == "SET" && p + 2 < t.Count && t[p + 2].U is "ON" or "OFF") p += 3; // SET option ON|OFF may be followed directly by a statement
        for (; ; p++)
        {
            if (p >= t.Count) { end = p; break; }
            var k = t[p];
            if (k.T == "(") depth++;
            else if (k.T == ")") depth--;
            if (depth > 0 || k.K != 'w' && k.K != 'g' && k.T != ";") continue;
            if (k.T == ";") { end = p++; break; }
            if (k.K == 'g') { end = p; break; }
            string w = k.U, prev = p > s0 ? t[p - 1].U : "";
            if (w == "CASE") cas++;
            else if (w == "END" && cas > 0) { cas--; continue; }
            if (w == "END" || w == "ELSE" && cas == 0) { end = p; break; }
            if (p > s0 && Start.Contains(w) && !NotAfter.Contains(prev) && !(w == "SET" && (updPend || prev is "DELETE" or "UPDATE")) && !(w == "SELECT" && insPend)) { end = p; break; }
            if (w == "UPDATE") updPend = true;
            if (w == "SET") updPend = false;
            if (w == "INSERT") insPend = true;
            if (w is "VALUES" or "SELECT" or "DEFAULT" or "EXEC") insPend = false;
        }
        if (end == s0) throw Syntax(t, s0);
        return new St { T = t.GetRange(s0, end - s0) };
    }

    void Exec(St s)
    {
        if (s.Block != null) foreach (var x in s.Block) Exec(x);
        else if (s.Cond != null)
        {
            if (Query("SELECT CASE WHEN " + Rewrite(s.Cond) + " THEN 1 ELSE 0 END") is 1L) Exec(s.Then);
            else if (s.Else != null) Exec(s.Else);
        }
        else Simple(s.T);
    }

    void Simple(List<Tk> t)
    {
        string U(int i) => i < t.Count ? t[i].Id.ToUpperInvariant() : "";
        string Name(int i) => i < t.Count ? t[i].Id : throw Syntax(t, i);
        switch (U(0))
        {
            case "USE":
                var old = Db;
                Open(Name(1));
                S.EnvS(1, Db, old);
                break;
            case "CREATE" when U(1) == "DATABASE": CreateDb(Name(2), false); break;
            case "DROP" when U(1) == "DATABASE": if (U(2) == "IF") DropDb(Name(4), true); else DropDb(Name(2), false); break;
            case "BEGIN": Begin(); break;
            case "COMMIT": Commit(); break;
            case "ROLLBACK": Rollback(t.Count > 1 && U(1) is not ("TRAN" or "TRANSACTION" or "WORK") ? Name(1) : t.Count > 2 ? Name(2) : null); break;
            case "SAVE": Save(Name(2)); break;
            // PRINT sends nothing to the client here; SQL Server returns the printed text to the
            // client as an informational message.
            case "PRINT": break;
            case "SET":
                // Only SET NOCOUNT takes effect, and SET @variable fails with error 50000, while
                // SQL Server assigns local variables with SET.
                if (U(1) == "NOCOUNT") nocount = U(2) == "ON";
                else if (t.Count > 1 && t[1].K == 'v') throw new SqlErr(50000, "SET @variable is not supported by this server.");
                break; // other SET options have no effect here
            // SQL Server supports DECLARE for local variables; here every DECLARE fails, so values
            // can enter a batch only as its parameters.
            case "DECLARE": throw new SqlErr(50000, "DECLARE is not supported by this server; use parameters.");
            // Every procedure name gives error 2812 here, system procedures such as sp_executesql
            // included; SQL Server runs any stored procedure that exists.
            case "EXEC" or "EXECUTE": throw new SqlErr(2812, $"Could not find stored procedure '{Name(1)}'.");
            default: Run(Rewrite(t), true, U(0)); return;
        }
        Done(0, 0, 0);
    }

    // ---- T-SQL -> SQLite ----
    static int Close(List<Tk> t, int open)
    {
        for (int d = 0, i = open; i < t.Count; i++)
            if (t[i].T == "(") d++;
            else if (t[i].T == ")" && --d == 0) return i;
        throw Syntax(t, open);
    }

    string Rewrite(List<Tk> src)
    {
        var t = new List<Tk>(src);
        var r = new List<string>();
        var tops = new List<(int depth, string n)>();
        Tk At(int j) => j >= 0 && j < t.Count ? t[j] : new Tk('o', "");
        bool StrVar(Tk k) => k.K == 'v' && P.TryGetValue(k.T, out var v) && v is string;
        bool create = At(0).U == "CREATE" && At(1).U == "TABLE", ident = false, skipPk = false, text = false;
        int depth = 0, colStart = -1;
        for (int i = 0; i < t.Count; i++)
        {
            var k = t[i];
            string u = k.K == 'w' ? k.U : "", nx = At(i + 1).T, nu = At(i + 1).U;
            if (k.K == 's') { var q = k.T[0] == '\'' ? k.T : k.T[1..]; r.Add(DateRx.IsMatch(q) ? "'" + DateTime.Parse(q[1..^1], Inv).ToString(Fmt, Inv) + "'" : q); continue; }
            if (k.K == 'v') { r.Add(k.U switch { "@@IDENTITY" => "last_insert_rowid()", "@@ROWCOUNT" => "changes()", "@@TRANCOUNT" => "trancount()", _ => k.T }); continue; }
            if ((k.K == 'w' || k.K == 'i') && nx == ".")
            {
                if (At(i + 2).T == ".") { i += 2; continue; } // db..object
                if (k.Id.Equals("dbo", StringComparison.OrdinalIgnoreCase)) { i++; continue; }
                if (At(i + 2).Id.Equals("dbo", StringComparison.OrdinalIgnoreCase) && At(i + 3).T == ".") { i++; continue; } // db.dbo.object
                if (u == "SYS" && At(i + 2).U == "DATABASES") { r.Add("sysdatabases"); i += 2; continue; }
            }
            switch (k.T)
            {
                case "(": depth++; r.Add("("); if (create && depth == 1) colStart = r.Count; continue;
                case ")":
                    if (create && depth == 1 && text) { r.Add("COLLATE NOCASE"); text = false; }
                    int tp = tops.FindLastIndex(x => x.depth == depth);
                    if (tp >= 0) { r.Add("LIMIT " + tops[tp].n); tops.RemoveAt(tp); }
                    depth--; r.Add(")"); continue;
                case "," when create && depth == 1:
                    if (text) r.Add("COLLATE NOCASE"); // text columns compare as SQL Server's default collation does
                    r.Add(","); colStart = r.Count; skipPk = text = false; continue;
                // '+' becomes string concatenation only when a neighbouring token is a string
                // literal or a string parameter, so two text columns joined with '+' are still
                // added numerically by SQLite, while SQL Server concatenates them.
                case "+" when At(i - 1).K == 's' || At(i + 1).K == 's' || StrVar(At(i - 1)) || StrVar(At(i + 1)): r.Add("||"); continue;
            }
            if (create && depth == 1 && r.Count == colStart + 1) text = Regex.IsMatch(k.Id, "^(n?(var)?char|n?text|sysname)$", RegexOptions.IgnoreCase);
            if (k.K != 'w') { r.Add(k.T); continue; }
            switch (u)
            {
                case "ISNULL" when nx == "(": r.Add("ifnull"); continue;
                case "GETDATE" or "GETUTCDATE" or "SYSDATETIME" when nx == "(" && At(i + 2).T == ")":
                    var now = u == "GETUTCDATE" ? "strftime('%Y-%m-%d %H:%M:%f','now')" : "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
                    r.Add(At(i - 1).U == "DEFAULT" ? "(" + now + ")" : now); i += 2; continue;
                case "SCOPE_IDENTITY" when nx == "(": r.Add("last_insert_rowid"); continue;
                case "LEFT" or "RIGHT" when nx == "(": r.Add("t" + k.T); continue;
                case "CLUSTERED" or "NONCLUSTERED": continue;
                case "COLLATE" when create: i++; continue;
                case "ON" or "TEXTIMAGE_ON" when create && depth == 0 && At(i + 1).Id.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase): i++; continue;
                case "WITH" when nx == "(" && At(i + 2).U == "NOLOCK": i += 3; continue;
                case "DELETE" when i == 0 && nu != "FROM": r.Add("DELETE FROM"); continue;
                case "INSERT" when i == 0 && nu != "INTO": r.Add("INSERT INTO"); continue;
                case "MAX" when At(i - 1).T == "(" && nx == ")" && Regex.IsMatch(At(i - 2).U, "(CHAR|BINARY)$"): r.RemoveAt(r.Count - 1); depth--; i++; continue;
                case "TOP" when At(i - 1).U is "SELECT" or "DISTINCT":
                    if (nx == "(") { tops.Add((depth, At(i + 2).T)); i = Close(t, i + 1); } else { tops.Add((depth, nx)); i++; }
                    // PERCENT is dropped, so TOP 10 PERCENT returns at most 10 rows here rather
                    // than the tenth of the rows that SQL Server returns.
                    if (At(i + 1).U == "PERCENT") i++;
                    continue;
                case "IDENTITY" when create && colStart >= 0:
                    r.RemoveRange(colStart + 1, r.Count - colStart - 1);
                    r.Add("INTEGER PRIMARY KEY AUTOINCREMENT");
                    ident = skipPk = true;
                    // The seed and increment of IDENTITY(seed, increment) are skipped and the
                    // declared type is replaced, so new ids follow SQLite's AUTOINCREMENT,
                    // starting at 1 and rising by 1 whatever the arguments; SQL Server honours
                    // both.
                    if (nx == "(") i = Close(t, i + 1);
                    continue;
                case "PRIMARY" when skipPk && nu == "KEY": i++; continue;
                case "CONVERT" when nx == "(":
                {
                    int j = Close(t, i + 1), c = i + 2;
                    for (int d = 0; c < j && !(d == 0 && t[c].T == ","); c++) d += t[c].T == "(" ? 1 : t[c].T == ")" ? -1 : 0;
                    int e = c + 1;
                    for (int d = 0; e < j && !(d == 0 && t[e].T == ","); e++) d += t[e].T == "(" ? 1 : t[e].T == ")" ? -1 : 0;
                    var rep = new List<Tk> { new('w', "CAST"), new('o', "(") };
                    rep.AddRange(t.GetRange(c + 1, e - c - 1)); rep.Add(new('w', "AS")); rep.AddRange(t.GetRange(i + 2, c - i - 2)); rep.Add(new('o', ")"));
                    t.RemoveRange(i, j - i + 1); t.InsertRange(i, rep);
                    i--; continue;
                }
                case "CAST" when nx == "(":
                {
                    int j = Close(t, i + 1), a = -1;
                    for (int x = i + 2, d = 0; x < j; x++) { d += t[x].T == "(" ? 1 : t[x].T == ")" ? -1 : 0; if (d == 0 && t[x].U == "AS") a = x; }
                    // CAST to DATE also goes through todt, which keeps the time of day, so a value
                    // with a time still carries that time here; SQL Server drops the time for
                    // DATE.
                    if (a > 0 && At(a + 1).U is "DATETIME" or "DATE" or "SMALLDATETIME" or "DATETIME2" or "DATETIMEOFFSET") { r.Add("todt"); t.RemoveRange(a, j - a); }
                    else r.Add("CAST");
                    continue;
                }
            }
            r.Add(k.T);
        }
        foreach (var tp in tops) r.Add("LIMIT " + tp.n);
        if (ident) // the IDENTITY column is the key: drop a table-level PRIMARY KEY (...)
            for (int j = 0, d = 0; j + 1 < r.Count; j++)
            {
                d += r[j] == "(" ? 1 : r[j] == ")" ? -1 : 0;
                if (d != 1 || !r[j].Equals("PRIMARY", StringComparison.OrdinalIgnoreCase) || !r[j + 1].Equals("KEY", StringComparison.OrdinalIgnoreCase)) continue;
                int s = j >= 2 && r[j - 2].Equals("CONSTRAINT", StringComparison.OrdinalIgnoreCase) ? j - 2 : j, e = r.IndexOf(")", j);
                if (r[s - 1] == ",") s--;
                r.RemoveRange(s, e - s + 1);
                break;
            }
        return string.Join(" ", r);
    }

    // ---- running on SQLite ----
    SqlErr Err()
    {
        string m = raw.sqlite3_errmsg(H).utf8_to_string();
        Match x;
        if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(.+)")).Success) return new(208, $"Invalid object name '{x.Groups[1]}'.");
        if ((x = Regex.Match(m, @"no such column: (.+)")).Success) return new(207, $"Invalid column name '{x.Groups[1]}'.");
        if ((x = Regex.Match(m, @"(?:table|view|index|trigger) ""?([^"" ]+)""? already exists")).Success) return new(2714, $"There is already an object named '{x.Groups[1]}' in the database.");
        // Every UNIQUE failure is reported as error 2627 on a PRIMARY KEY, including failures on
        // unique constraints and unique indexes; SQL Server names the UNIQUE KEY constraint, or
        // raises error 2601 for a unique index.
        if (m.StartsWith("UNIQUE constraint failed")) return new(2627, $"Violation of PRIMARY KEY constraint. Cannot insert duplicate key ({m}).");
        if ((x = Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success) return new(515, $"Cannot insert the value NULL into column '{x.Groups[2]}', table '{x.Groups[1]}'; column does not allow nulls. INSERT fails.");
        if (m.Contains("constraint failed")) return new(547, $"The statement conflicted with a constraint ({m}).");
        if ((x = Regex.Match(m, "near \"(.*)\": syntax error")).Success) return new(102, $"Incorrect syntax near '{x.Groups[1]}'.");
        return new(50000, m);
    }

    object Query(string sql) => Run(sql, false, "");

    /// <summary>Runs SQLite SQL; sends result sets and DONE tokens, or returns the first value.</summary>
    object Run(string sql, bool send, string kind)
    {
        if (Regex.IsMatch(sql, @"\bsysdatabases\b", RegexOptions.IgnoreCase)) RefreshSysDb();
        object first = null;
        for (string rest = sql; rest != null && rest.Trim().Length > 0;)
        {
            if (raw.sqlite3_prepare_v2(H, rest, out sqlite3_stmt st, out rest) != 0) throw Err();
            if (st == null || st.IsInvalid) continue;
            using (st)
            {
                for (int i = 1, n = raw.sqlite3_bind_parameter_count(st); i <= n; i++)
                {
                    var nm = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                    if (nm == null || !P.TryGetValue(nm, out var v)) throw new SqlErr(137, $"Must declare the scalar variable \"{nm}\".");
                    Bind(st, i, v);
                }
                int nc = raw.sqlite3_column_count(st), rc;
                var rows = new List<object[]>();
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var row = new object[nc];
                    for (int i = 0; i < nc; i++)
                        row[i] = raw.sqlite3_column_type(st, i) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                            raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                            raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                            raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                            _ => null
                        };
                    rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Err();
                if (!send) { first ??= rows.Count > 0 && nc > 0 ? rows[0][0] : null; continue; }
                if (nc > 0)
                {
                    Send(Enumerable.Range(0, nc).Select(i => raw.sqlite3_column_name(st, i).utf8_to_string()).ToArray(),
                         Enumerable.Range(0, nc).Select(i => raw.sqlite3_column_decltype(st, i).utf8_to_string()).ToArray(), rows);
                    Done(nocount ? 0 : 0x10, 0xC1, rows.Count);
                }
                else
                {
                    int cmd = kind switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                    Done(cmd != 0 && !nocount ? 0x10 : 0, cmd, cmd != 0 ? raw.sqlite3_changes(H) : 0);
                }
            }
        }
        return first;
    }

    static void Bind(sqlite3_stmt st, int i, object v)
    {
        switch (v)
        {
            case null: raw.sqlite3_bind_null(st, i); break;
            case string s: raw.sqlite3_bind_text(st, i, s); break;
            case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
            case long or int or short or byte: raw.sqlite3_bind_int64(st, i, Convert.ToInt64(v)); break;
            case double or float: raw.sqlite3_bind_double(st, i, Convert.ToDouble(v)); break;
            case decimal m: if (m == decimal.Truncate(m) && Math.Abs(m) < long.MaxValue) raw.sqlite3_bind_int64(st, i, (long)m); else raw.sqlite3_bind_double(st, i, (double)m); break;
            case DateTime d: raw.sqlite3_bind_text(st, i, d.ToString(Fmt, Inv)); break;
            case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
            default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, Inv)); break;
        }
    }

    void RefreshSysDb()
    {
        Exec("CREATE TEMP TABLE IF NOT EXISTS sysdatabases(name nvarchar(128), dbid int, crdate datetime, filename nvarchar(260)); DELETE FROM temp.sysdatabases");
        // dbid is the file's position in name order, so creating or dropping one database can
        // change the dbid of others; SQL Server keeps a database's id fixed.
        var files = Directory.GetFiles(Program.Dir, "*.db").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray();
        string Q(string s) => "'" + s.Replace("'", "''") + "'";
        if (files.Length > 0)
            Exec("INSERT INTO temp.sysdatabases VALUES " + string.Join(",", files.Select((f, i) =>
                $"({Q(Path.GetFileNameWithoutExtension(f))},{i + 1},{Q(File.GetCreationTime(f).ToString(Fmt, Inv))},{Q(f)})")));
    }

    // ---- result sets ----
    /// <summary>Column kind from the declared type (or from the values when there is none):
    /// i int, l bigint, s smallint, t tinyint, b bit, f float, r real, m decimal, d datetime, x binary, n nvarchar.</summary>
    static (char t, int p, int s) Kind(string decl, List<object> vals)
    {
        var d = Regex.Replace((decl ?? "").ToLowerInvariant(), @"[\[\]""\s]", "");
        var m = Regex.Match(d, @"\((\d+)\s*(?:,\s*(\d+))?\)");
        var nn = vals.Where(v => v != null).ToList();
        int len = nn.Select(v => v is byte[] b ? b.Length : ToStr(v).Length).DefaultIfEmpty(0).Max();
        // A column with no declared type takes its type from the values in this one result, so the
        // same expression can come back as int in one result and as bigint or nvarchar in another,
        // and an empty or all-NULL column is nvarchar; SQL Server types expressions independently
        // of the data.
        char t = d == "" ? (nn.Count == 0 ? 'n' : nn.All(v => v is long) ? (nn.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? 'i' : 'l')
                : nn.All(v => v is long or double) ? 'f' : nn.All(v => v is string s && DateRx.IsMatch("'" + s + "'")) ? 'd' : nn.Any(v => v is byte[]) ? 'x' : 'n')
            : d.Contains("date") || d.Contains("time") ? 'd' : d.Contains("bigint") ? 'l' : d.Contains("smallint") ? 's' : d.Contains("tinyint") ? 't'
            : d.Contains("int") ? 'i' : d.StartsWith("bit") || d.StartsWith("bool") ? 'b' : d.Contains("real") ? 'r' : d.Contains("float") || d.Contains("double") ? 'f'
            : d.Contains("money") || d.Contains("dec") || d.Contains("numeric") ? 'm' : d.Contains("binary") || d.Contains("image") || d.Contains("blob") ? 'x' : 'n';
        if (t != 'm') return (t, len, 0);
        if (d.Contains("money")) return ('m', d.StartsWith("small") ? 10 : 19, 4);
        return ('m', m.Success ? Math.Clamp(int.Parse(m.Groups[1].Value), 1, 38) : 18, m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0);
    }

    static SqlErr ConvErr(object v, string to) => new(245, $"Conversion failed when converting the value '{v}' to data type {to}.");
    static long ToLong(object v) => v switch
    {
        long l => l, double d => (long)Math.Truncate(d), string s when long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l) => l,
        string s when double.TryParse(s, NumberStyles.Float, Inv, out var d) => (long)Math.Truncate(d), _ => throw ConvErr(v, "int")
    };
    static double ToDouble(object v) => v switch
    {
        long l => l, double d => d, string s when double.TryParse(s, NumberStyles.Float, Inv, out var d) => d,
        string s when bool.TryParse(s, out var b) => b ? 1 : 0, _ => throw ConvErr(v, "float")
    };
    static decimal ToDec(object v) => v switch { long l => l, double d => (decimal)d, string s when decimal.TryParse(s, NumberStyles.Float, Inv, out var m) => m, _ => throw ConvErr(v, "decimal") };
    static DateTime ToDate(object v) => v switch
    {
        DateTime t => t, string s when DateTime.TryParse(s, Inv, DateTimeStyles.None, out var t) => t,
        string s when DateTime.TryParseExact(s.Trim(), ["dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "yyyyMMdd"], Inv, DateTimeStyles.None, out var t) => t,
        long l => new DateTime(1900, 1, 1).AddDays(l), double d => new DateTime(1900, 1, 1).AddDays(d), _ => throw ConvErr(v, "datetime")
    };
    static string ToStr(object v) => v switch { double d => d.ToString("R", Inv), byte[] b => Convert.ToHexString(b), _ => Convert.ToString(v, Inv) };

    void Send(string[] names, string[] decls, List<object[]> rows)
    {
        int n = names.Length;
        var ty = new (char t, int p, int s)[n];
        for (int i = 0; i < n; i++)
        {
            ty[i] = Kind(decls[i], rows.Select(r => r[i]).ToList());
            foreach (var r in rows) // convert first, so a failure leaves no half-written result
                if (r[i] != null)
                    r[i] = ty[i].t switch
                    {
                        'i' => checked((int)ToLong(r[i])), 'l' => ToLong(r[i]), 's' => checked((short)ToLong(r[i])), 't' => checked((byte)ToLong(r[i])),
                        'b' => ToDouble(r[i]) != 0, 'f' => ToDouble(r[i]), 'r' => (float)ToDouble(r[i]), 'm' => Math.Round(ToDec(r[i]), ty[i].s),
                        'd' => ToDate(r[i]), 'x' => r[i] as byte[] ?? System.Text.Encoding.UTF8.GetBytes(ToStr(r[i])), _ => ToStr(r[i])
                    };
        }
        var W = S.W;
        W.Write((byte)0x81); W.Write((ushort)n);
        for (int i = 0; i < n; i++) { W.Write(0); W.Write((ushort)1); S.ColType(ty[i].t, ty[i].p, ty[i].s); S.BV(names[i] ?? ""); }
        foreach (var r in rows)
        {
            W.Write((byte)0xD1);
            for (int i = 0; i < n; i++)
            {
                var (t, p, sc) = ty[i];
                bool plp = t == 'n' && p > 4000 || t == 'x' && p > 8000;
                switch (r[i])
                {
                    case null: if (plp) W.Write(ulong.MaxValue); else if (t is 'n' or 'x') W.Write((ushort)0xFFFF); else W.Write((byte)0); break;
                    case int v: W.Write((byte)4); W.Write(v); break;
                    case long v: W.Write((byte)8); W.Write(v); break;
                    case short v: W.Write((byte)2); W.Write(v); break;
                    case byte v: W.Write((byte)1); W.Write(v); break;
                    case bool v: W.Write((byte)1); W.Write(v); break;
                    case double v: W.Write((byte)8); W.Write(v); break;
                    case float v: W.Write((byte)4); W.Write(v); break;
                    case decimal v:
                        var mag = new BigInteger(Math.Abs(v) * (decimal)Math.Pow(10, sc)).ToByteArray();
                        Array.Resize(ref mag, 16);
                        W.Write((byte)17); W.Write((byte)(v < 0 ? 0 : 1)); W.Write(mag);
                        break;
                    case DateTime v:
                        W.Write((byte)8); W.Write((v.Date - new DateTime(1900, 1, 1)).Days);
                        W.Write((uint)Math.Min(25919999, Math.Round(v.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0))));
                        break;
                    default:
                        var b = r[i] as byte[] ?? System.Text.Encoding.Unicode.GetBytes((string)r[i]);
                        if (plp) { W.Write((ulong)b.Length); if (b.Length > 0) { W.Write(b.Length); W.Write(b); } W.Write(0); }
                        else { W.Write((ushort)b.Length); W.Write(b); }
                        break;
                }
            }
        }
    }
}
