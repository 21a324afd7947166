// Stand-in for Microsoft SQL Server, the database server the program reaches through
// System.Data.SqlClient: a TDS 7.4 server (MS-TDS) on 127.0.0.1 that runs the T-SQL it receives on
// SQLite, one file <dataFolder>/<database>.db per database. This file: listener and TDS protocol.
// Usage: SqlServer <port> <dataFolder> <user> <password>
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Program
{
    public static string Dir, User, Pass;

    static int Main(string[] a)
    {
        if (a.Length != 4 || !int.TryParse(a[0], out int port))
        {
            Console.Error.WriteLine("usage: SqlServer <port> <dataFolder> <user> <password>");
            return 2;
        }
        Dir = Path.GetFullPath(a[1]); User = a[2]; Pass = a[3];
        Directory.CreateDirectory(Dir);
        Engine.CreateDb("master", true);
        var l = new TcpListener(IPAddress.Loopback, port);
        l.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        while (true)
        {
            var c = l.AcceptTcpClient();
            new Thread(() => new Session(c).Run()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>One client connection: reads TDS messages, writes token streams.</summary>
class Session
{
    static readonly byte[] Coll = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly TcpClient tcp;
    readonly NetworkStream ns;
    readonly MemoryStream Out = new();
    public readonly BinaryWriter W;
    int pktSize = 4096;
    byte pktId;
    Engine eng;
    string initialDb;

    public Session(TcpClient c) { tcp = c; tcp.NoDelay = true; ns = c.GetStream(); W = new BinaryWriter(Out); }

    public void Run()
    {
        try
        {
            while (Read() is (var type, var status, var d))
            {
                if (type != 0x12 && type != 0x10 && type != 0x06 && eng == null) break;
                if ((status & 0x18) != 0 && eng != null && type != 0x06) { eng.Reset(initialDb); EnvB(18, [], []); }
                switch (type)
                {
                    case 0x12: // PRELOGIN: no encryption
                        // The reply always declares encryption not supported, whatever the client
                        // asks, unlike SQL Server, which can negotiate TLS during login.
                        W.Write(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                            11, 0, 0x08, 0x34, 0, 0, 2, 0, 0 });
                        break;
                    case 0x10: if (!Login(d)) { Flush(); return; } break;
                    case 0x01: eng.Batch(Encoding.Unicode.GetString(d, Hdr(d), d.Length - Hdr(d)), new(StringComparer.OrdinalIgnoreCase), false); break;
                    case 0x03: Rpc(d); break;
                    case 0x0E: Tm(d); break;
                    case 0x06: Done(0xFD, 0x20, 0, 0); break; // attention acknowledged
                    default: Error(50000, $"TDS packet type {type} is not supported."); Done(0xFD, 2, 0, 0); break;
                }
                Flush();
                if (type == 0x10) pktSize = Math.Clamp(pktSizeReq, 512, 32767);
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { eng?.Close(); tcp.Close(); }
    }

    (byte, byte, byte[])? Read()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        byte type = 0, first = 0;
        for (int n = 0; ; n++)
        {
            if (!Fill(h)) return null;
            if (n == 0) { type = h[0]; first = h[1]; }
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(body)) return null;
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, first, ms.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = ns.Read(b, n, b.Length - n)) <= 0) return false;
        return true;
    }

    void Flush()
    {
        var d = Out.ToArray();
        Out.SetLength(0);
        int o = 0;
        do
        {
            int n = Math.Min(pktSize - 8, d.Length - o);
            bool last = o + n >= d.Length;
            var pk = new byte[n + 8];
            new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, ++pktId, 0 }.CopyTo(pk, 0);
            Array.Copy(d, o, pk, 8, n);
            ns.Write(pk);
            o += n;
        } while (o < d.Length);
    }

    // ---- token writers ----
    public int Pos => (int)Out.Position;
    public void ClearMore(int pos) => Out.GetBuffer()[pos + 1] &= 0xFE;
    public void BV(string s) { s = s.Length > 255 ? s[..255] : s; W.Write((byte)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }
    public void Done(byte tok, int status, int cmd, long n) { W.Write(tok); W.Write((ushort)status); W.Write((ushort)cmd); W.Write(n); }
    public void EnvS(byte type, string nv, string ov) { W.Write((byte)0xE3); W.Write((ushort)(3 + 2 * (nv.Length + ov.Length))); W.Write(type); BV(nv); BV(ov); }
    public void EnvB(byte type, byte[] nv, byte[] ov)
    {
        W.Write((byte)0xE3); W.Write((ushort)(3 + nv.Length + ov.Length)); W.Write(type);
        W.Write((byte)nv.Length); W.Write(nv); W.Write((byte)ov.Length); W.Write(ov);
    }
    public void Error(int num, string msg, byte cls = 16)
    {
        var m = Encoding.Unicode.GetBytes(msg.Length > 4000 ? msg[..4000] : msg);
        const string srv = "SQLSTANDIN";
        W.Write((byte)0xAA); W.Write((ushort)(4 + 1 + 1 + 2 + m.Length + 1 + 2 * srv.Length + 1 + 4));
        W.Write(num); W.Write((byte)1); W.Write(cls); W.Write((ushort)(m.Length / 2)); W.Write(m); BV(srv); BV(""); W.Write(1);
    }
    public void ColType(char t, int p, int s)
    {
        switch (t)
        {
            case 'i': case 'l': case 's': case 't': W.Write((byte)0x26); W.Write((byte)(t == 'i' ? 4 : t == 'l' ? 8 : t == 's' ? 2 : 1)); break;
            case 'b': W.Write((byte)0x68); W.Write((byte)1); break;
            case 'f': case 'r': W.Write((byte)0x6D); W.Write((byte)(t == 'f' ? 8 : 4)); break;
            case 'm': W.Write((byte)0x6A); W.Write((byte)17); W.Write((byte)p); W.Write((byte)s); break;
            case 'd': W.Write((byte)0x6F); W.Write((byte)8); break;
            case 'x': W.Write((byte)0xA5); W.Write((ushort)(p > 8000 ? 0xFFFF : 8000)); break;
            default: W.Write((byte)0xE7); W.Write((ushort)(p > 4000 ? 0xFFFF : 8000)); W.Write(Coll); break;
        }
    }

    // ---- requests ----
    static int U16(byte[] d, int o) => d[o] | d[o + 1] << 8;
    static int Hdr(byte[] d) => d.Length >= 4 && BitConverter.ToInt32(d, 0) is int n && n >= 4 && n <= d.Length ? n : 0; // ALL_HEADERS
    int pktSizeReq = 4096;

    bool Login(byte[] d)
    {
        pktSizeReq = BitConverter.ToInt32(d, 8);
        string Str(int o) => Encoding.Unicode.GetString(d, U16(d, o), U16(d, o + 2) * 2);
        var pw = new byte[U16(d, 46) * 2];
        for (int i = 0; i < pw.Length; i++) { int b = d[U16(d, 44) + i] ^ 0xA5; pw[i] = (byte)(b << 4 & 0xF0 | b >> 4); }
        string user = Str(40), db = Str(68) is var x && x != "" ? x : "master";
        if (!user.Equals(Program.User, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != Program.Pass)
        {
            Error(18456, $"Login failed for user '{user}'.", 14); Done(0xFD, 2, 0, 0);
            return false;
        }
        eng = new Engine(this);
        try { eng.Open(db); }
        catch (SqlErr)
        {
            Error(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.", 11);
            Error(18456, $"Login failed for user '{user}'.", 14); Done(0xFD, 2, 0, 0);
            return false;
        }
        initialDb = db;
        EnvS(1, eng.Db, "master"); EnvB(7, Coll, []); EnvS(2, "us_english", ""); EnvS(4, pktSizeReq.ToString(), "4096");
        const string prog = "Microsoft SQL Server";
        W.Write((byte)0xAD); W.Write((ushort)(1 + 4 + 1 + 2 * prog.Length + 4)); W.Write((byte)1);
        W.Write(new byte[] { 0x74, 0, 0, 4 }); BV(prog); W.Write(new byte[] { 11, 0, 0x08, 0x34 });
        Done(0xFD, 0, 0, 0);
        return true;
    }

    void Rpc(byte[] d)
    {
        int p = Hdr(d);
        while (p < d.Length)
        {
            int nl = U16(d, p); p += 2;
            string proc;
            if (nl == 0xFFFF) { int id = U16(d, p); p += 2; proc = id == 10 ? "sp_executesql" : "proc#" + id; }
            else { proc = Encoding.Unicode.GetString(d, p, nl * 2); p += nl * 2; }
            p += 2; // option flags
            var vals = new List<object>();
            var ps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF && d[p] != 0xFE)
            {
                int n = d[p++];
                string name = Encoding.Unicode.GetString(d, p, n * 2);
                p += n * 2 + 1; // name, status flags
                var v = Value(d, ref p);
                if (vals.Count >= 2 && name != "") ps[name] = v;
                vals.Add(v);
            }
            if (p < d.Length) p++; // batch separator
            // Only sp_executesql with its SQL text as the first parameter runs; every other
            // procedure name or id gets error 2812, unlike SQL Server, which also runs stored
            // procedures and other special procedures such as sp_prepare.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || vals.Count == 0 || vals[0] is not string sql)
            {
                Error(2812, $"Could not find stored procedure '{proc}'."); Done(0xFE, 2, 0, 0);
                continue;
            }
            eng.Batch(sql, ps, true);
        }
    }

    void Tm(byte[] d)
    {
        int p = Hdr(d), req = U16(d, p);
        p += 2;
        string Name() { int n = d[p++]; var s = Encoding.Unicode.GetString(d, p, n * 2); p += n * 2; return s; }
        try
        {
            switch (req)
            {
                case 5: p++; Name(); eng.Begin(); break;
                case 7: case 8:
                    var nm = Name();
                    if (req == 7) eng.Commit(); else eng.Rollback(nm == "" ? null : nm);
                    if (p < d.Length && (d[p++] & 1) != 0) eng.Begin();
                    break;
                case 9: eng.Save(Name()); break;
                // Only begin, commit, rollback and save are handled; other transaction manager
                // requests, such as the distributed transaction ones SQL Server accepts, get error
                // 50000.
                default: throw new SqlErr(50000, $"Transaction manager request {req} is not supported.");
            }
            Done(0xFD, 0, 0, 0);
        }
        catch (SqlErr e) { Error(e.Num, e.Message); Done(0xFD, 2, 0, 0); }
    }

    /// <summary>Reads one RPC parameter: TYPE_INFO then its value (MS-TDS 2.2.5.4 / 2.2.5.5).</summary>
    static object Value(byte[] d, ref int p)
    {
        byte t = d[p++];
        int fixedLen = t switch { 0x30 or 0x32 => 1, 0x34 => 2, 0x38 or 0x3B or 0x7A or 0x3A => 4, 0x7F or 0x3E or 0x3C or 0x3D => 8, 0x1F => 0, _ => -1 };
        if (fixedLen >= 0) { var r = Scalar(t switch { 0x30 or 0x34 or 0x38 or 0x7F => 0x26, 0x32 => 0x68, 0x3B or 0x3E => 0x6D, 0x3C or 0x7A => 0x6E, _ => 0x6F }, d, p, fixedLen, 0); p += fixedLen; return fixedLen == 0 ? null : r; }
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: case 0x6A: case 0x6C: case 0x28: case 0x29: case 0x2A: case 0x2B:
            {
                int scale = 0;
                if (t is 0x6A or 0x6C) { p += 2; scale = d[p++]; }
                else if (t is 0x29 or 0x2A or 0x2B) scale = d[p++];
                else if (t != 0x28) p++;
                int len = d[p++];
                var r = len == 0 ? null : Scalar(t, d, p, len, scale);
                p += len;
                return r;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: case 0x63: case 0x23: case 0x22:
            {
                bool uni = t is 0xE7 or 0xEF or 0x63, chr = uni || t is 0xA7 or 0xAF or 0x23, lng = t is 0x63 or 0x23 or 0x22;
                int max = lng ? BitConverter.ToInt32(d, p) : U16(d, p);
                p += (lng ? 4 : 2) + (chr ? 5 : 0);
                byte[] b;
                if (max == 0xFFFF && !lng) // PLP
                {
                    ulong total = BitConverter.ToUInt64(d, p); p += 8;
                    if (total == ulong.MaxValue) return null;
                    var ms = new MemoryStream();
                    for (int n; (n = BitConverter.ToInt32(d, p)) != 0; p += n) { p += 4; ms.Write(d, p, n); }
                    p += 4;
                    b = ms.ToArray();
                }
                else
                {
                    int n = lng ? BitConverter.ToInt32(d, p) : U16(d, p);
                    p += lng ? 4 : 2;
                    if (lng ? n == -1 : n == 0xFFFF) return null;
                    b = d[p..(p + n)]; p += n;
                }
                return uni ? Encoding.Unicode.GetString(b) : chr ? Encoding.Latin1.GetString(b) : b;
            }
            // Parameter types not listed here, such as the table-valued or xml parameters SQL
            // Server accepts, throw instead of being read.
            default: throw new SqlErr(50000, $"Parameter data type 0x{t:X2} is not supported.");
        }
    }

    static object Scalar(int t, byte[] d, int p, int len, int scale)
    {
        var day0 = new DateTime(1900, 1, 1);
        DateTime Date3(int o) => new DateTime(1, 1, 1).AddDays(d[o] | d[o + 1] << 8 | d[o + 2] << 16);
        TimeSpan Time(int n) { long v = 0; for (int i = n - 1; i >= 0; i--) v = v << 8 | d[p + i]; return TimeSpan.FromTicks(v * (long)Math.Pow(10, 7 - scale)); }
        switch (t)
        {
            case 0x26: return len switch { 1 => (long)d[p], 2 => BitConverter.ToInt16(d, p), 4 => BitConverter.ToInt32(d, p), _ => BitConverter.ToInt64(d, p) };
            case 0x68: return d[p] != 0;
            case 0x6D: return len == 4 ? BitConverter.ToSingle(d, p) : BitConverter.ToDouble(d, p);
            case 0x6E: return (len == 4 ? BitConverter.ToInt32(d, p) : (long)BitConverter.ToInt32(d, p) << 32 | BitConverter.ToUInt32(d, p + 4)) / 10000m;
            case 0x6F: return len == 4 ? day0.AddDays(U16(d, p)).AddMinutes(U16(d, p + 2))
                : day0.AddDays(BitConverter.ToInt32(d, p)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, p + 4) * (TimeSpan.TicksPerSecond / 300.0)));
            case 0x24: return new Guid(d.AsSpan(p, 16));
            case 0x6A: case 0x6C:
            {
                var m = new System.Numerics.BigInteger(d.AsSpan(p + 1, len - 1), isUnsigned: true);
                decimal v = m <= (System.Numerics.BigInteger)decimal.MaxValue ? (decimal)m / (decimal)Math.Pow(10, scale) : (decimal)((double)m / Math.Pow(10, scale));
                return d[p] == 0 ? -v : v;
            }
            case 0x28: return Date3(p);
            case 0x29: return Time(len).ToString();
            default: return Date3(p + len - (t == 0x2B ? 5 : 3)) + Time(len - (t == 0x2B ? 5 : 3)); // datetime2 / datetimeoffset
        }
    }
}
