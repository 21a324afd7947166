/*
 * Saves a CKomintent into tblKomintent, keyed by Firma, over the inherited m_conn; database errors
 * are not caught here.
 */
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Zapishuva komintent vo tblKomintent: postoechkiot (po Firma) go menuva, nov go dodava.
    /// </summary>
    public class CDBKomintent : CSQLConnection
    {
        public void SaveKomintent(CKomintent komintent)
        {
            SqlCommand cmd = new SqlCommand("UPDATE tblKomintent SET Ime = @Ime, Adresa = @Adresa, Mesto = @Mesto WHERE Firma = @Firma", m_conn);
            cmd.Parameters.AddWithValue("@Firma", komintent.Firma);
            cmd.Parameters.AddWithValue("@Ime", komintent.Ime);
            cmd.Parameters.AddWithValue("@Adresa", komintent.Adresa);
            cmd.Parameters.AddWithValue("@Mesto", komintent.Mesto);
            // No updated row means the Firma is new, so the same command is reused for an INSERT
            // that also adds PostenskiBroj and Drzava. An existing row keeps its stored
            // PostenskiBroj and Drzava, because the UPDATE leaves them out.
            if (cmd.ExecuteNonQuery() == 0)
            {
                cmd.CommandText = "INSERT INTO tblKomintent (Firma, Ime, Adresa, Mesto, PostenskiBroj, Drzava) VALUES (@Firma, @Ime, @Adresa, @Mesto, @PostenskiBroj, @Drzava)";
                cmd.Parameters.AddWithValue("@PostenskiBroj", komintent.PostenskiBroj);
                cmd.Parameters.AddWithValue("@Drzava", komintent.Drzava);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
