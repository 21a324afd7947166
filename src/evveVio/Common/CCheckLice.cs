/*
 * Looks up people in tblLice over the inherited m_conn: either one name by code, or the full list
 * as CLice objects ordered by code, with values trimmed.
 */
using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Gi chita licata (fakturanti, operatori) od tblLice.
    /// </summary>
    public class CCheckLice : CSQLConnection
    {
        public CSuccesfullNajde FindLice(string lice)
        {
            CSuccesfullNajde najde = new CSuccesfullNajde();
            SqlCommand cmd = new SqlCommand("SELECT LiceIme FROM tblLice WHERE Lice = @Lice", m_conn);
            cmd.Parameters.AddWithValue("@Lice", lice ?? "");
            object ime = cmd.ExecuteScalar();
            // ExecuteScalar returns null only when no row matches. A row with a NULL LiceIme still
            // counts as found, and Opis is set to an empty string.
            if (ime != null)
            {
                najde.Successful = true;
                najde.Opis = ime.ToString().Trim();
            }
            return najde;
        }

        public ArrayList FindAllLica()
        {
            ArrayList lica = new ArrayList();
            SqlCommand cmd = new SqlCommand("SELECT Lice, LiceIme FROM tblLice ORDER BY Lice", m_conn);
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    CLice lice = new CLice();
                    // NULL columns become empty strings through ToString.
                    lice.Lice = reader["Lice"].ToString().Trim();
                    lice.LiceIme = reader["LiceIme"].ToString().Trim();
                    lica.Add(lice);
                }
            }
            // No rows give an empty list, never null.
            return lica;
        }
    }
}
