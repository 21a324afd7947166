/*
 * Writes one CPocetenLager back to tblMagacinSintetika on the shared connection inherited from
 * CSQLConnection. SaveLager first looks for a row with the same warehouse and product code, then
 * reuses the same command, with its parameters cleared, for either an UPDATE of the quantity and
 * all price columns or an INSERT of a new row. Failures are shown in a MessageBox and reported
 * through the bool result.
 */
using System;
using System.Windows.Forms;
// SQL .net provider (optimized for MS Sql Server)
using System.Data.SqlClient;
using System.Data;

// Connection, Transaction
using evveVio.SQLConnection;

namespace evveVio.PocetenLager
{
    public class CDBPocetenLager : CSQLConnection
    {
        public CDBPocetenLager()
        {

        }
        /// <summary>
        /// Upsert keyed on (MagacinID, ProizvodSifra): it updates the row if one exists, otherwise
        /// it inserts one, in one transaction. Returns false when the save or its commit failed.
        /// </summary>
        public bool SaveLager(CPocetenLager Lager)
        {           
            bool saveLager=true;
            // Stays null until BeginTransaction succeeds, so the outer catch can tell whether
            // there is a transaction to roll back.
            SqlTransaction myTransaction = null;
            try
            {
                SqlCommand cmdSql = new SqlCommand();
                cmdSql.Connection = CSQLConnection.m_conn;
                // Transaction: the lookup and the write below run inside it.
                myTransaction = CSQLConnection.m_conn.BeginTransaction();
                cmdSql.Transaction = myTransaction;
                cmdSql.CommandText = "SELECT * FROM tblMagacinSintetika WHERE MagacinID = @MagacinID AND ProizvodSifra = @ProizvodSifra ";
                cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = Lager.MagacinID;
                // A null product code is matched, and later stored, as an empty string.
                cmdSql.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Lager.Proizvod.ProizvodSifra ?? string.Empty;
                
                SqlDataReader reader = cmdSql.ExecuteReader();
                // Clearing the parameters lets the same names be added again for the write command
                // without a duplicate-name error.
                cmdSql.Parameters.Clear();
                if (reader.HasRows)
                {
                    // The reader must be closed before ExecuteNonQuery runs on the same
                    // connection, which allows only one open reader by default.
                    reader.Close();
                    cmdSql.CommandText = "UPDATE tblMagacinSintetika SET " +
                    "Kolicina = @Kolicina, " +
                    "NabavnaCena = @NabavnaCena, " +
                    "SrednaCena = @SrednaCena, " +
                    "PlanskaCena = @PlanskaCena, " +
                    "ProdaznaCena0 = @ProdaznaCena0, " +
                    "ProdaznaCena1 = @ProdaznaCena1, " +
                    "ProdaznaCena2 = @ProdaznaCena2, " +
                    "MaloprodaznaCena = @MaloprodaznaCena" +
                    " WHERE MagacinID =  @MagacinID AND ProizvodSifra = @ProizvodSifra";
                    cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = Lager.MagacinID;
                    cmdSql.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Lager.Proizvod.ProizvodSifra ?? string.Empty;
                    // Each float goes into a Float parameter, which is a double, so the widening
                    // is exact but shows float rounding: 0.1F is stored as 0.100000001490116.
                    cmdSql.Parameters.Add("@Kolicina", SqlDbType.Float).Value = Lager.Kolicina;
                    cmdSql.Parameters.Add("@NabavnaCena", SqlDbType.Float).Value = Lager.NabavnaCena;
                    cmdSql.Parameters.Add("@SrednaCena", SqlDbType.Float).Value = Lager.SrednaCena;
                    cmdSql.Parameters.Add("@PlanskaCena", SqlDbType.Float).Value = Lager.PlanskaCena;
                    cmdSql.Parameters.Add("@ProdaznaCena0", SqlDbType.Float).Value = Lager.ProdaznaCena0;
                    cmdSql.Parameters.Add("@ProdaznaCena1", SqlDbType.Float).Value = Lager.ProdaznaCena1;
                    cmdSql.Parameters.Add("@ProdaznaCena2", SqlDbType.Float).Value = Lager.ProdaznaCena2;
                    cmdSql.Parameters.Add("@MaloprodaznaCena", SqlDbType.Float).Value = Lager.MaloprodaznaCena;
                    cmdSql.ExecuteNonQuery();
                }
                else //ne postoi zapis za toj proizvod - INSERT SINTETIKA
                {
                    // The reader is closed on this branch as well, so the INSERT can run on the
                    // same connection.
                    reader.Close();
                    cmdSql.CommandText = "INSERT INTO tblMagacinSintetika " +
                    "(MagacinID, ProizvodSifra, Kolicina, NabavnaCena, SrednaCena, PlanskaCena, ProdaznaCena0, ProdaznaCena1, ProdaznaCena2, MaloprodaznaCena) " +
                    "VALUES (@MagacinID, @ProizvodSifra, @Kolicina, @NabavnaCena, @SrednaCena, @PlanskaCena,  @ProdaznaCena0, @ProdaznaCena1, @ProdaznaCena2, @MaloprodaznaCena )";
                    cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = Lager.MagacinID;
                    cmdSql.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Lager.Proizvod.ProizvodSifra ?? string.Empty;
                    cmdSql.Parameters.Add("@Kolicina", SqlDbType.Float).Value = Lager.Kolicina;
                    cmdSql.Parameters.Add("@NabavnaCena", SqlDbType.Float).Value = Lager.NabavnaCena;
                    cmdSql.Parameters.Add("@SrednaCena", SqlDbType.Float).Value = Lager.SrednaCena;
                    cmdSql.Parameters.Add("@PlanskaCena", SqlDbType.Float).Value = Lager.PlanskaCena;
                    cmdSql.Parameters.Add("@ProdaznaCena0", SqlDbType.Float).Value = Lager.ProdaznaCena0;
                    cmdSql.Parameters.Add("@ProdaznaCena1", SqlDbType.Float).Value = Lager.ProdaznaCena1;
                    cmdSql.Parameters.Add("@ProdaznaCena2", SqlDbType.Float).Value = Lager.ProdaznaCena2;
                    cmdSql.Parameters.Add("@MaloprodaznaCena", SqlDbType.Float).Value = Lager.MaloprodaznaCena;
                    cmdSql.ExecuteNonQuery();
                }
                try
                {
                    myTransaction.Commit();
                }
                catch (Exception ex)
                {
                    myTransaction.Rollback();
                    MessageBox.Show(ex.Message.ToString());
                    saveLager = false;
                }
                // Setting the transaction to null after a commit or rollback keeps the outer catch
                // from trying to roll back a second time.
                myTransaction = null;
                // End Transaction
            }
            catch (Exception ex)
            {
                // A transaction still pending is undone, so nothing of a failed save stays.
                if (myTransaction != null && myTransaction.Connection != null)
                    myTransaction.Rollback();
                MessageBox.Show(ex.Message.ToString());
                saveLager = false;
            }
            return saveLager;
        }
    }

}
