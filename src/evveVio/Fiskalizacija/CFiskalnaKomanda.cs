using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Komandite za fiskalniot pechatach: edna tekstualna datoteka po zadacha vo papkata FISCPATH.
    /// Prviot red e "PECATAR;&lt;FISCPRINT&gt;", sekoj sleden red e edna komanda so polinjata odvoeni
    /// so ";" (UTF-8, redovi so CRLF). Datum dd.MM.yyyy, vreme HH:mm:ss, iznos so tochka i dve
    /// decimali. Imeto na datotekata e vremeto na zapishuvanje (yyyyMMddHHmmssfff.txt), so "_N" ako
    /// takva veke postoi. Ja koristat site klasi na fiskalniot pechatach.
    /// </summary>
    public class CFiskalnaKomanda
    {
        #region Fields
        private string m_FiscPrint;
        private string m_FiscPath;
        #endregion

        public CFiskalnaKomanda(string fiscPrint, string fiscPath)
        {
            m_FiscPrint = fiscPrint;
            // The setting is written with "\"; under Mono the existence check needs the platform's separator.
            m_FiscPath = fiscPath.Trim().Replace('\\', Path.DirectorySeparatorChar);
        }

        #region Formati
        public static string Red(params string[] polinja)
        {
            return string.Join(";", polinja);
        }

        public static string Datum(DateTime datum)
        {
            return datum.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
        }

        public static string Vreme(DateTime vreme)
        {
            return vreme.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string Iznos(decimal iznos)
        {
            return iznos.ToString("0.00", CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// Gi zapishuva komandite (redovi napraveni so Red) vo nova datoteka i ja vrakja nejzinata pateka.
        /// </summary>
        public string Zapisi(params string[] komandi)
        {
            string ime = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            string pateka = Path.Combine(m_FiscPath, ime + ".txt");
            for (int broj = 1; File.Exists(pateka); broj++)
            {
                pateka = Path.Combine(m_FiscPath, ime + "_" + broj + ".txt");
            }
            StringBuilder tekst = new StringBuilder(Red("PECATAR", m_FiscPrint) + "\r\n");
            foreach (string komanda in komandi)
            {
                tekst.Append(komanda + "\r\n");
            }
            File.WriteAllText(pateka, tekst.ToString(), new UTF8Encoding(false));
            return pateka;
        }
    }
}
