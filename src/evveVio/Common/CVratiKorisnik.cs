/*
 * Loads the company's own data from tblKorisnik into a CKorisnik, trimming every text column. The
 * query has no WHERE, so if the table holds several rows, only the first one read is returned.
 */
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Gi chita podatocite na firmata od tblKorisnik (eden red).
    /// </summary>
    public class CVratiKorisnik : CSQLConnection
    {
        /// <summary>
        /// null koga podatocite na firmata ne se vneseni.
        /// </summary>
        public CKorisnik FindKorisnik()
        {
            SqlCommand cmd = new SqlCommand("SELECT Ime, Adresa, Mesto, Telefon, Telefax, DanocenBroj, Email, OsnovenSud FROM tblKorisnik", m_conn);
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                // An empty table gives null here, unlike the lookups that return an empty object,
                // so callers must check for null.
                if (!reader.Read())
                    return null;
                CKorisnik korisnik = new CKorisnik();
                korisnik.Ime = reader["Ime"].ToString().Trim();
                korisnik.Adresa = reader["Adresa"].ToString().Trim();
                korisnik.Mesto = reader["Mesto"].ToString().Trim();
                korisnik.Telefon = reader["Telefon"].ToString().Trim();
                korisnik.Telefax = reader["Telefax"].ToString().Trim();
                korisnik.DanocenBroj = reader["DanocenBroj"].ToString().Trim();
                // The Email column is stored in the lower-case property email.
                korisnik.email = reader["Email"].ToString().Trim();
                korisnik.OsnovenSud = reader["OsnovenSud"].ToString().Trim();
                return korisnik;
            }
        }
    }
}
