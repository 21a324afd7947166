/*
 * Loads stock rows from SQL Server into an ArrayList of CPocetenLager, with one method per query:
 * all products or one warehouse from ViewPocetenLager, whole records from tblMagacinSintetika, a
 * filtered list from ViewLagerLista, and prefix searches by product code or name. Each method
 * first replaces m_all with a new empty list, then fills it row by row from a data reader. The
 * reader runs on the shared connection CSQLConnection.m_conn in every method except the
 * connection-string overload, which opens and closes its own connection. Errors are caught and
 * shown in a MessageBox instead of being thrown, so a caller only sees a shorter or empty list.
 * Callers read the result afterwards through GetPocetenLager.
 */
using System;
using System.Collections;
// SQL .net provider (optimized for MS Sql Server)
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

// Connection, Transaction
using evveVio.SQLConnection;

namespace evveVio.PocetenLager
{
    public class CDBCollPocetenLager : CSQLConnection
    {
        /// <summary>
        /// Rebuilt as a new list by every load method; the items are CPocetenLager objects.
        /// </summary>
        private ArrayList m_all;
        /// <summary>
        /// Incremented once for each row added, but no load method sets it back to zero, so it
        /// counts rows across all loads since construction.
        /// </summary>
        private int m_NoOfElements;
        public CDBCollPocetenLager()
        {

        }
        /// <summary>
        /// The OR MagacinID IS NULL condition also returns view rows with no warehouse, so every
        /// product appears even without stock in this warehouse.
        /// </summary>
        public void RefreshDBCollAllProizvodi(int magacinID)
        {
            // The list is created before any query, so if the query fails the caller gets an empty
            // list, not the previous result.
            m_all = new ArrayList();
            try
            {
                SqlCommand cmdSql = new SqlCommand();
                // This method does not open the shared connection, so it must already be open when
                // called.
                cmdSql.Connection = CSQLConnection.m_conn;
                cmdSql.CommandText = "SELECT * FROM ViewPocetenLager WHERE MagacinID = @MagacinID OR MagacinID IS NULL";
                cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = magacinID;
                try
                {
                    SqlDataReader reader = cmdSql.ExecuteReader();
                    try
                    {
                        // With no rows the loop is skipped and m_all stays empty.
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CPocetenLager thisLager = new CPocetenLager();
                                // A NULL column reads as DBNull, whose ToString is empty;
                                // Convert.ToInt32 throws on DBNull. This check maps the NULL
                                // warehouse rows allowed by the query to MagacinID 0.
                                if (reader["MagacinID"].ToString() != string.Empty)
                                {
                                    thisLager.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                }
                                else
                                {
                                    thisLager.MagacinID = 0;
                                }
                                // A product with no stock row has a NULL Kolicina, stored here as
                                // 0.
                                if (reader["Kolicina"].ToString() != string.Empty)
                                {
                                    thisLager.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                                }
                                else
                                {
                                    thisLager.Kolicina = 0.0F;
                                }
                                thisLager.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                thisLager.Proizvod.ProizvodIme = reader["ProizvodIme"].ToString().Trim();
                                // Each row gets its own new CPocetenLager, so later changes to one
                                // list entry do not affect the others.
                                m_all.Add(thisLager);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception exept)
                    {
                        MessageBox.Show(exept.Message.ToString());
                    }
                    // Closing the reader frees the shared connection for its next command, because
                    // by default a connection allows one open reader. If ExecuteReader threw, this
                    // is skipped and the outer catch reports the error.
                    if (!reader.IsClosed)
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString()); //Error reading from SQL Server
                }
            }
            catch (Exception stex)
            {
                MessageBox.Show(stex.ToString());
            }
        }
        /// <summary>
        /// Reads only rows of this warehouse, with no NULL warehouse rows, and also fills the
        /// product's sale price, unit and tariff for use in lookups.
        /// </summary>
        public void RefreshDBCollAllProizvodiVoMagacin(int magacinID)
        {
            m_all = new ArrayList();
            try
            {
                SqlCommand cmdSql = new SqlCommand();
                cmdSql.Connection = CSQLConnection.m_conn;
                cmdSql.CommandText = "SELECT * FROM ViewPocetenLager WHERE MagacinID = @MagacinID";
                cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = magacinID;
                try
                {
                    SqlDataReader reader = cmdSql.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CPocetenLager thisLager = new CPocetenLager();
                                if (reader["MagacinID"].ToString() != string.Empty)
                                {
                                    thisLager.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                }
                                else
                                {
                                    thisLager.MagacinID = 0;
                                }
                                if (reader["Kolicina"].ToString() != string.Empty)
                                {
                                    thisLager.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                                }
                                else
                                {
                                    thisLager.Kolicina = 0.0F;
                                }
                                // The view's ProdaznaCena goes to the product object, not to the
                                // record's own ProdaznaCena0 to ProdaznaCena2 fields, which stay 0
                                // here.
                                if (reader["ProdaznaCena"].ToString() != string.Empty)
                                {
                                    thisLager.Proizvod.ProdaznaCena = Convert.ToSingle(reader["ProdaznaCena"]);
                                }
                                else
                                {
                                    thisLager.Proizvod.ProdaznaCena = 0.0F;
                                }
                                thisLager.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                thisLager.Proizvod.ProizvodIme = reader["ProizvodIme"].ToString().Trim();
                                // Edmerka and Tarifa are objects inside the product; only their
                                // text fields are set.
                                thisLager.Proizvod.Edmerka.Edmerka = reader["Edmerka"].ToString().Trim();
                                thisLager.Proizvod.Tarifa.Tarifa = reader["Tarifa"].ToString().Trim();
                                m_all.Add(thisLager);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception exept)
                    {
                        MessageBox.Show(exept.Message.ToString());
                    }
                    if (!reader.IsClosed)
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString()); //Error reading from SQL Server
                }
            }
            catch (Exception stex)
            {
                MessageBox.Show(stex.ToString());
            }
        }
        /// <summary>
        /// Reads every row of tblMagacinSintetika for all warehouses. Unlike the view methods it
        /// has no NULL checks, so a NULL in any numeric column makes Convert throw, which ends the
        /// loop and keeps the rows read so far.
        /// </summary>
        public void RefreshDBColl()
        {
            m_all = new ArrayList();
            try
            {
                SqlCommand cmdSql = new SqlCommand();
                cmdSql.Connection = CSQLConnection.m_conn;
                // This table gives the stored quantities and prices but no product name, so
                // Proizvod gets only ProizvodSifra.
                cmdSql.CommandText = "SELECT * FROM tblMagacinSintetika";

                try
                {
                    SqlDataReader reader = cmdSql.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CPocetenLager thisLager = new CPocetenLager();
                                thisLager.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                thisLager.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();                                
                                // Convert.ToSingle narrows to float with about 7 significant
                                // digits: for example a stored 1234567.89 becomes 1234567.875.
                                thisLager.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                                thisLager.SrednaCena = Convert.ToSingle(reader["SrednaCena"]);
                                thisLager.NabavnaCena = Convert.ToSingle(reader["NabavnaCena"]);
                                thisLager.PlanskaCena = Convert.ToSingle(reader["PlanskaCena"]);
                                thisLager.ProdaznaCena0 = Convert.ToSingle(reader["ProdaznaCena0"]);
                                thisLager.ProdaznaCena1 = Convert.ToSingle(reader["ProdaznaCena1"]);
                                thisLager.ProdaznaCena2 = Convert.ToSingle(reader["ProdaznaCena2"]);
                                thisLager.MaloprodaznaCena = Convert.ToSingle(reader["MaloprodaznaCena"]);
                                m_all.Add(thisLager);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception exept)
                    {
                        MessageBox.Show(exept.Message.ToString());
                    }
                    if (!reader.IsClosed)
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString()); //Error reading from SQL Server
                }
            }
            catch (Exception stex)
            {
                MessageBox.Show(stex.ToString());
            }
        }
        /// <summary>
        /// Same reading as RefreshDBColl() but limited to one warehouse through the parameter.
        /// </summary>
        public void RefreshDBColl(int magacinID)
        {
            m_all = new ArrayList();
            try
            {
                SqlCommand cmdSql = new SqlCommand();
                cmdSql.Connection = CSQLConnection.m_conn;
                cmdSql.CommandText = "SELECT * FROM tblMagacinSintetika WHERE MagacinID = @MagacinID";
                cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = magacinID;
                
                try
                {
                    SqlDataReader reader = cmdSql.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CPocetenLager thisLager = new CPocetenLager();
                                thisLager.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                thisLager.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                thisLager.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                                thisLager.SrednaCena = Convert.ToSingle(reader["SrednaCena"]);
                                thisLager.NabavnaCena = Convert.ToSingle(reader["NabavnaCena"]);
                                thisLager.PlanskaCena = Convert.ToSingle(reader["PlanskaCena"]);
                                thisLager.ProdaznaCena0 = Convert.ToSingle(reader["ProdaznaCena0"]);
                                thisLager.ProdaznaCena1 = Convert.ToSingle(reader["ProdaznaCena1"]);
                                thisLager.ProdaznaCena2 = Convert.ToSingle(reader["ProdaznaCena2"]);
                                thisLager.MaloprodaznaCena = Convert.ToSingle(reader["MaloprodaznaCena"]);
                                m_all.Add(thisLager);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception exept)
                    {
                        MessageBox.Show(exept.Message.ToString());
                    }
                    if (!reader.IsClosed)
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString()); //Error reading from SQL Server
                }
            }
            catch (Exception stex)
            {
                MessageBox.Show(stex.ToString());
            }
        }

        /// <summary>
        /// Same query as RefreshDBColl(int), but on a connection built from connString, so it
        /// neither uses nor needs m_conn to be open.
        /// </summary>
        public void RefreshDBColl(string connString, int magacinID)
        {
            m_all = new ArrayList();
            // The SqlConnection is created outside the try block, so a malformed connection string
            // throws to the caller instead of being shown in a message.
            SqlConnection cmdConn = new SqlConnection(connString);
            SqlCommand cmdSql = cmdConn.CreateCommand();

            cmdSql.Connection = cmdConn;
            cmdSql.CommandText = "SELECT * FROM tblMagacinSintetika WHERE MagacinID = @MagacinID";
            cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = magacinID;

            try
            {
                // Open sits inside the try block, so an unreachable server is shown as a message
                // and leaves m_all empty.
                cmdConn.Open();
                SqlDataReader reader = cmdSql.ExecuteReader();

                try
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            CPocetenLager thisLager = new CPocetenLager();
                            thisLager.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                            thisLager.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                            thisLager.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                            thisLager.SrednaCena = Convert.ToSingle(reader["SrednaCena"]);
                            thisLager.NabavnaCena = Convert.ToSingle(reader["NabavnaCena"]);
                            thisLager.PlanskaCena = Convert.ToSingle(reader["PlanskaCena"]);
                            thisLager.ProdaznaCena0 = Convert.ToSingle(reader["ProdaznaCena0"]);
                            thisLager.ProdaznaCena1 = Convert.ToSingle(reader["ProdaznaCena1"]);
                            thisLager.ProdaznaCena2 = Convert.ToSingle(reader["ProdaznaCena2"]);
                            thisLager.MaloprodaznaCena = Convert.ToSingle(reader["MaloprodaznaCena"]);
                            m_all.Add(thisLager);
                            m_NoOfElements++;
                        }
                    }
                }
                catch (Exception exept)
                {
                    MessageBox.Show(exept.Message.ToString());
                }
                // Only this reader uses cmdConn, but closing it before the connection ends the
                // read cleanly.
                if (!reader.IsClosed)
                    reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString()); //Error reading from SQL Server
            }
          
            // This cleanup runs whether the read succeeded or failed, since both catch blocks
            // return here; the state check skips Close when Open never succeeded.
            if (cmdConn.State == ConnectionState.Open)
                cmdConn.Close();
            cmdSql.Dispose();
            cmdConn.Dispose();
        }
        public void RefreshDBColl(int magacinID, string sifra, string tarifa, bool nullKolicina)
        {
            m_all = new ArrayList();
            String foSifra = String.Empty;
            String foTarifa = String.Empty;
            String foKolicina = String.Empty;
            // The test is against "" and not null, so a null sifra still adds the clause, and null
            // + "%" gives the pattern "%", which matches every code.
            if (sifra != "")
            {
                foSifra = " AND ProizvodSifra LIKE @Sifra";
            }
            // A null tarifa also passes this test and is sent as an empty string through the ?? on
            // the parameter.
            if (tarifa != "")
            {
                foTarifa = " AND Tarifa = @Tarifa";
            }
            if (nullKolicina == false)
            {
                foKolicina = " AND Kolicina != 0";
            }
            // Only fixed clause text is joined into the SQL; the values given by the caller go in
            // as parameters.
            string setFilter = foSifra + foTarifa + foKolicina;

            try
            {
                SqlCommand cmdSql = new SqlCommand();
                cmdSql.Connection = CSQLConnection.m_conn;
                cmdSql.CommandText = String.Format("SELECT * FROM ViewLagerLista WHERE MagacinID = @MagacinID{0}", setFilter);
                cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = magacinID;
                // A parameter is added only when its clause is present, so the names in the SQL
                // and the parameter collection always match.
                if (foSifra != String.Empty)
                    cmdSql.Parameters.Add("@Sifra", SqlDbType.NVarChar).Value = sifra + "%";
                if (foTarifa != String.Empty)
                    cmdSql.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = tarifa ?? String.Empty;

                try
                {
                    SqlDataReader reader = cmdSql.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CPocetenLager thisLager = new CPocetenLager();
                                // ViewLagerLista must supply all the tblMagacinSintetika price
                                // columns read below; this method has no NULL checks either.
                                thisLager.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                thisLager.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                thisLager.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                                thisLager.SrednaCena = Convert.ToSingle(reader["SrednaCena"]);
                                thisLager.NabavnaCena = Convert.ToSingle(reader["NabavnaCena"]);
                                thisLager.PlanskaCena = Convert.ToSingle(reader["PlanskaCena"]);
                                thisLager.ProdaznaCena0 = Convert.ToSingle(reader["ProdaznaCena0"]);
                                thisLager.ProdaznaCena1 = Convert.ToSingle(reader["ProdaznaCena1"]);
                                thisLager.ProdaznaCena2 = Convert.ToSingle(reader["ProdaznaCena2"]);
                                thisLager.MaloprodaznaCena = Convert.ToSingle(reader["MaloprodaznaCena"]);
                                m_all.Add(thisLager);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception exept)
                    {
                        MessageBox.Show(exept.Message.ToString());
                    }
                    if (!reader.IsClosed)
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString()); //Error reading from SQL Server
                }
            }
            catch (Exception stex)
            {
                MessageBox.Show(stex.ToString());
            }
        }
        /// <summary>
        /// Prefix search on product code within one warehouse: poZnaci "10" matches codes such as
        /// "10", "100" and "10A".
        /// </summary>
        public void FindPoSifra(string poZnaci, int magacinID)
        {
            m_all = new ArrayList();
            try
            {
                SqlCommand cmdSql = new SqlCommand();
                cmdSql.Connection = CSQLConnection.m_conn;
                // Unlike RefreshDBCollAllProizvodi there is no IS NULL condition, so only products
                // with a row for this warehouse are returned.
                cmdSql.CommandText = "SELECT * FROM ViewPocetenLager WHERE MagacinID = @MagacinID AND ProizvodSifra LIKE @PoZnaci ";
                cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = magacinID;
                // An empty poZnaci becomes "%", which returns every product in the warehouse.
                cmdSql.Parameters.Add("@PoZnaci", SqlDbType.NVarChar).Value = poZnaci + "%";

                try
                {
                    SqlDataReader reader = cmdSql.ExecuteReader();

                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CPocetenLager thisLager = new CPocetenLager();
                                if (reader["MagacinID"].ToString() != string.Empty)
                                {
                                    thisLager.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                }
                                else
                                {
                                    thisLager.MagacinID = 0;
                                }
                                if (reader["Kolicina"].ToString() != string.Empty)
                                {
                                    thisLager.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                                }
                                else
                                {
                                    thisLager.Kolicina = 0.0F;
                                }
                                // A NULL sale price becomes 0 instead of making Convert throw.
                                if (reader["ProdaznaCena"].ToString() != string.Empty)
                                {
                                    thisLager.Proizvod.ProdaznaCena = Convert.ToSingle(reader["ProdaznaCena"]);
                                }
                                else
                                {
                                    thisLager.Proizvod.ProdaznaCena = 0.0F;
                                }
                                thisLager.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                thisLager.Proizvod.ProizvodIme = reader["ProizvodIme"].ToString().Trim();
                                thisLager.Proizvod.Edmerka.Edmerka = reader["Edmerka"].ToString().Trim();
                                thisLager.Proizvod.Tarifa.Tarifa = reader["Tarifa"].ToString().Trim();
                                m_all.Add(thisLager);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception exept)
                    {
                        MessageBox.Show(exept.Message.ToString());
                    }
                    if (!reader.IsClosed)
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString()); //Error reading from SQL Server
                }
            }
            catch (Exception stex)
            {
                MessageBox.Show(stex.ToString());
            }
        }
        /// <summary>
        /// Same as FindPoSifra but matches the start of the product name instead of the code.
        /// </summary>
        public void FindPoIme(string poZnaci, int magacinID)
        {
            m_all = new ArrayList();
            try
            {
                SqlCommand cmdSql = new SqlCommand();
                cmdSql.Connection = CSQLConnection.m_conn;
                cmdSql.CommandText = "SELECT * FROM ViewPocetenLager WHERE MagacinID = @MagacinID AND ProizvodIme LIKE @PoZnaci ";
                cmdSql.Parameters.Add("@MagacinID", SqlDbType.Int).Value = magacinID;
                // Matching follows the database collation, so whether "mle" finds "Mleko" depends
                // on the server's case rules.
                cmdSql.Parameters.Add("@PoZnaci", SqlDbType.NVarChar).Value = poZnaci + "%";

                try
                {
                    SqlDataReader reader = cmdSql.ExecuteReader();

                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CPocetenLager thisLager = new CPocetenLager();
                                if (reader["MagacinID"].ToString() != string.Empty)
                                {
                                    thisLager.MagacinID = Convert.ToInt32(reader["MagacinID"]);
                                }
                                else
                                {
                                    thisLager.MagacinID = 0;
                                }
                                if (reader["Kolicina"].ToString() != string.Empty)
                                {
                                    thisLager.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                                }
                                else
                                {
                                    thisLager.Kolicina = 0.0F;
                                }
                                if (reader["ProdaznaCena"].ToString() != string.Empty)
                                {
                                    thisLager.Proizvod.ProdaznaCena = Convert.ToSingle(reader["ProdaznaCena"]);
                                }
                                else
                                {
                                    thisLager.Proizvod.ProdaznaCena = 0.0F;
                                }
                                thisLager.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                thisLager.Proizvod.ProizvodIme = reader["ProizvodIme"].ToString().Trim();
                                thisLager.Proizvod.Edmerka.Edmerka = reader["Edmerka"].ToString().Trim();
                                thisLager.Proizvod.Tarifa.Tarifa = reader["Tarifa"].ToString().Trim();
                                m_all.Add(thisLager);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception exept)
                    {
                        MessageBox.Show(exept.Message.ToString());
                    }
                    if (!reader.IsClosed)
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString()); //Error reading from SQL Server
                }
            }
            catch (Exception stex)
            {
                MessageBox.Show(stex.ToString());
            }
        }
        /// <summary>
        /// Returns the list itself, not a copy, so the caller and this object share it until the
        /// next load creates a new one.
        /// </summary>
        public ArrayList GetPocetenLager
        {
            get { return m_all; }
        }
    }
}
