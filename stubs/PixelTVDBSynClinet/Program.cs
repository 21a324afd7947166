// Stand-in for PixelTVDBSynClinet.exe, the vendor tool that creates (/new) or updates (/syn) a
// company/year database. It runs every PixelTVdbArchive/*.sql beside it, in name order, split on GO
// lines, with the connection details (UserID, Password) of the Database.xml in its parent folder.
// On /syn, objects and rows that already exist are skipped.
// Usage: PixelTVDBSynClinet.exe [/quiet] /new|/syn /<server> /<database>
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

static class Program
{
    static int Main(string[] args)
    {
        var flags = args.Select(a => a.TrimStart('/')).ToList();
        bool quiet = flags.Remove("quiet"), isNew = flags.Remove("new"), syn = flags.Remove("syn");
        if (flags.Count != 2 || isNew == syn)
        {
            Console.Error.WriteLine("usage: PixelTVDBSynClinet [/quiet] /new|/syn /<server> /<database>");
            return 2;
        }
        string server = flags[0], db = flags[1], dir = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', '/')); // the program starts it by a backslash path
        try
        {
            var xml = new XmlDocument();
            xml.Load(Path.Combine(Path.GetDirectoryName(dir.TrimEnd('/', '\\')), "Database.xml"));
            string Get(string name) => xml.SelectSingleNode("/Connection/" + name)?.InnerText.Trim() ?? "";
            var cs = new SqlConnectionStringBuilder { DataSource = server, InitialCatalog = "master", Pooling = false };
            if (Get("Authentisation") == "WIN") cs.IntegratedSecurity = true;
            else { cs.UserID = Get("UserID"); cs.Password = Get("Password"); }
            if (isNew)
                using (var c = new SqlConnection(cs.ConnectionString))
                {
                    c.Open();
                    new SqlCommand("CREATE DATABASE [" + db.Replace("]", "]]") + "]", c).ExecuteNonQuery();
                }
            cs.InitialCatalog = db;
            using (var c = new SqlConnection(cs.ConnectionString))
            {
                c.Open();
                foreach (var file in Directory.GetFiles(Path.Combine(dir, "PixelTVdbArchive"), "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase))
                {
                    if (!quiet) Console.WriteLine(Path.GetFileName(file));
                    foreach (var part in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    {
                        if (part.Trim().Length == 0) continue;
                        try { new SqlCommand(part, c).ExecuteNonQuery(); }
                        catch (SqlException e) when (syn && e.Errors.Cast<SqlError>().All(x => x.Number == 2714 || x.Number == 2627 || x.Number == 1913)) { } // already there
                    }
                }
            }
            if (!quiet) Console.WriteLine("database " + db + (isNew ? " created" : " updated"));
            return 0;
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("PixelTVDBSynClinet: " + e.Message);
            return 1;
        }
    }
}
