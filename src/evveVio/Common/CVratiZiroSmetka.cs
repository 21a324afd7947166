/*
 * Lists the company's bank accounts from tblZiroSmetka, either all of them or only one account
 * type, always ordered by ZiroSmetkaID. Both public overloads hand their SQL to the private
 * FindZiroSmetki. It adds the @TipSmetka parameter only when a type is given and maps each row to
 * a CZiroSmetka by column position.
 */
using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Gi vrakja zhiro smetkite na firmata od tblZiroSmetka.
    /// </summary>
    public class CVratiZiroSmetka : CSQLConnection
    {
        public ArrayList FindAllZiroSmetki()
        {
            return FindZiroSmetki("SELECT ZiroSmetkaID, ZiroSmetka, DeponentnaBanka, TipSmetka, IBAN, SWIFT FROM tblZiroSmetka ORDER BY ZiroSmetkaID", null);
        }

        public ArrayList FindZiroSmetki(bool tipSmetka)
        {
            return FindZiroSmetki("SELECT ZiroSmetkaID, ZiroSmetka, DeponentnaBanka, TipSmetka, IBAN, SWIFT FROM tblZiroSmetka WHERE TipSmetka = @TipSmetka ORDER BY ZiroSmetkaID", tipSmetka);
        }

        /// <summary>
        /// tipSmetka is an object so that null can mean no filter; the boxed bool is added only for
        /// the filtered query.
        /// </summary>
        private ArrayList FindZiroSmetki(string command, object tipSmetka)
        {
            ArrayList ziroSmetki = new ArrayList();
            SqlCommand cmd = new SqlCommand(command, m_conn);
            if (tipSmetka != null)
                cmd.Parameters.AddWithValue("@TipSmetka", tipSmetka);
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    CZiroSmetka ziroSmetka = new CZiroSmetka();
                    // The ordinals follow the SELECT column order, so both queries must list their
                    // columns identically. ID, account number and type are read with no NULL check
                    // and must be non-NULL, while the bank, IBAN and SWIFT columns become "" when
                    // they are NULL.
                    ziroSmetka.ZiroSmetkaID = reader.GetInt32(0);
                    ziroSmetka.ZiroSmetka = reader.GetString(1);
                    ziroSmetka.DeponentnaBanka = reader.IsDBNull(2) ? "" : reader.GetString(2);
                    ziroSmetka.TipSmetka = reader.GetBoolean(3);
                    ziroSmetka.IBAN = reader.IsDBNull(4) ? "" : reader.GetString(4);
                    ziroSmetka.SWIFT = reader.IsDBNull(5) ? "" : reader.GetString(5);
                    ziroSmetki.Add(ziroSmetka);
                }
            }
            return ziroSmetki;
        }
    }
}
