/*
 * Writes bank accounts to tblZiroSmetka over the shared connection, choosing insert or update by
 * ZiroSmetkaID, and deletes them by ID. Nothing is caught here; frmZiroSmetki catches and shows
 * the errors.
 */
using System.Data.SqlClient;
using evveVio.Common;
using evveVio.SQLConnection;

namespace evveVio.ZiroSmetki
{
    /// <summary>
    /// Snimanje i brishenje na zhiro smetkite vo tblZiroSmetka.
    /// </summary>
    public class CDBZiroSmetki : CSQLConnection
    {
        /// <summary>
        /// Nova smetka (ZiroSmetkaID 0) se vnesuva i go dobiva svojot ID, postoechkata se menuva.
        /// </summary>
        public void Save(CZiroSmetka ziroSmetka)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = m_conn;
            cmd.Parameters.AddWithValue("@ZiroSmetka", ziroSmetka.ZiroSmetka);
            cmd.Parameters.AddWithValue("@DeponentnaBanka", ziroSmetka.DeponentnaBanka);
            cmd.Parameters.AddWithValue("@TipSmetka", ziroSmetka.TipSmetka);
            cmd.Parameters.AddWithValue("@IBAN", ziroSmetka.IBAN);
            cmd.Parameters.AddWithValue("@SWIFT", ziroSmetka.SWIFT);
            if (ziroSmetka.ZiroSmetkaID == 0)
            {
                cmd.CommandText = "INSERT INTO tblZiroSmetka (ZiroSmetka, DeponentnaBanka, TipSmetka, IBAN, SWIFT) VALUES (@ZiroSmetka, @DeponentnaBanka, @TipSmetka, @IBAN, @SWIFT); SELECT CAST(SCOPE_IDENTITY() AS int)";
                // SCOPE_IDENTITY returns the identity created by this INSERT. Writing it back
                // means a second Save of the same object updates the row instead of inserting it
                // again.
                ziroSmetka.ZiroSmetkaID = (int)cmd.ExecuteScalar();
            }
            else
            {
                cmd.CommandText = "UPDATE tblZiroSmetka SET ZiroSmetka = @ZiroSmetka, DeponentnaBanka = @DeponentnaBanka, TipSmetka = @TipSmetka, IBAN = @IBAN, SWIFT = @SWIFT WHERE ZiroSmetkaID = @ZiroSmetkaID";
                // Added only on this path, since the INSERT has no ID parameter. An ID with no
                // matching row updates nothing and raises no error.
                cmd.Parameters.AddWithValue("@ZiroSmetkaID", ziroSmetka.ZiroSmetkaID);
                cmd.ExecuteNonQuery();
            }
        }

        public void Delete(int ziroSmetkaID)
        {
            SqlCommand cmd = new SqlCommand("DELETE FROM tblZiroSmetka WHERE ZiroSmetkaID = @ZiroSmetkaID", m_conn);
            cmd.Parameters.AddWithValue("@ZiroSmetkaID", ziroSmetkaID);
            // Deleting an ID that no longer exists affects no rows and is not reported.
            cmd.ExecuteNonQuery();
        }
    }
}
