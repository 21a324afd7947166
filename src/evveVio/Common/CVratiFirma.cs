/*
 * Reads client companies from tblKomintent into CKomintent objects, either one by its code or all
 * of them ordered by code. Both public methods build a SqlCommand on the inherited m_conn from the
 * shared SELECT prefix and pass it to Citaj, which runs it and maps each row to an object with
 * trimmed text.
 */
using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Gi chita komintentite od tblKomintent.
    /// </summary>
    public class CVratiFirma : CSQLConnection
    {
        /// <summary>
        /// Ends in a space so a WHERE or ORDER BY clause can be appended directly.
        /// </summary>
        private const string SELECT = "SELECT Firma, Ime, Adresa, Mesto, PostenskiBroj, Drzava FROM tblKomintent ";

        /// <summary>
        /// Koga komintentot go nema, vrakja prazen CKomintent (Firma == ""), ne null.
        /// </summary>
        public CKomintent FindFirmaGeneralii(string firmaSifra)
        {
            SqlCommand cmd = new SqlCommand(SELECT + "WHERE Firma = @Firma", m_conn);
            // A null code is sent as "", so the query runs normally, matches nothing and falls
            // through to the empty CKomintent.
            cmd.Parameters.AddWithValue("@Firma", firmaSifra ?? "");
            ArrayList firmi = Citaj(cmd);
            // If several rows share the code, only the first one read is returned.
            return firmi.Count > 0 ? (CKomintent)firmi[0] : new CKomintent();
        }

        public ArrayList FindAllFirmi()
        {
            return Citaj(new SqlCommand(SELECT + "ORDER BY Firma", m_conn));
        }

        private ArrayList Citaj(SqlCommand cmd)
        {
            ArrayList firmi = new ArrayList();
            // ExecuteReader needs m_conn open; the using disposes the reader so the connection is
            // free for the next command.
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    CKomintent komintent = new CKomintent();
                    // A database NULL turns into "" through ToString, and Trim drops column
                    // padding, so every field ends up a non-null string.
                    komintent.Firma = reader["Firma"].ToString().Trim();
                    komintent.Ime = reader["Ime"].ToString().Trim();
                    komintent.Adresa = reader["Adresa"].ToString().Trim();
                    komintent.Mesto = reader["Mesto"].ToString().Trim();
                    komintent.PostenskiBroj = reader["PostenskiBroj"].ToString().Trim();
                    komintent.Drzava = reader["Drzava"].ToString().Trim();
                    firmi.Add(komintent);
                }
            }
            return firmi;
        }
    }
}
