/*
 * Writes language records to the tblFakturaJazik table through the SQL connection m_conn inherited
 * from CSQLConnection. SaveFakturaJazik handles one record: inside one transaction it looks the
 * code up, then runs an UPDATE or an INSERT and commits. InsertFakturaJazik takes a collection
 * and, in one transaction, inserts only the codes not already present, leaving existing rows as
 * they are. Both bind every column as NVarChar text, roll back and show a message box on error,
 * and rely on m_conn being open, since nothing here opens or closes it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace Accounting.Izvoz
{
    /// <summary>
    /// Data-access class for tblFakturaJazik; all queries go through the connection held by the
    /// CSQLConnection base class. CFakturaJazik creates one of these per object and calls
    /// SaveFakturaJazik from its Save method.
    /// </summary>
    public class CDBFakturaJazik : CSQLConnection, IDBFakturaJazik, IDisposable
    {
        /// <summary>
        /// Adds no setup of its own; any connection setup is left to the base constructor.
        /// </summary>
        public CDBFakturaJazik()
            :base()
        {
        }

        #region IDBFakturaJazik Members

        /// <summary>
        /// Saves one language record, keyed by JazikOznaka: it updates the row if one exists and
        /// inserts it if not, in one transaction. Returns false when the save or its commit failed,
        /// after showing the message to the user.
        /// </summary>
        public bool SaveFakturaJazik(IFakturaJazik fakturaJAzik)
        {
            // Starts true and is set to false by either catch, so it ends true only when the query
            // and the commit both succeeded.
            bool success = true;
            // Declared outside the try so the outer catch can reach it; it stays null if
            // BeginTransaction itself throws, and the catch then skips the rollback.
            SqlTransaction transaction = null;

            try
            {
                // One command object serves the lookup and then the UPDATE or INSERT; its
                // Parameters collection keeps @Oznaka and then gains the other parameters.
                SqlCommand sqlCommand = new SqlCommand();
                // BeginTransaction below requires m_conn to be open already; nothing in this class
                // opens it.
                sqlCommand.Connection = m_conn;
                // The lookup and the UPDATE or INSERT run inside one transaction.
                transaction = m_conn.BeginTransaction();
                // SqlClient rejects a command on a connection with a pending local transaction
                // unless the command is enlisted in it, so this assignment is required.
                sqlCommand.Transaction = transaction;

                sqlCommand.CommandText = "SELECT * FROM tblFakturaJazik WHERE FakturaJazikOznaka = @Oznaka ";
                // A null code is looked up as an empty string, so a record whose JazikOznaka is
                // null matches the row whose code is empty.
                sqlCommand.Parameters.Add("@Oznaka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.JazikOznaka ?? string.Empty;

                // Only whether any row matches is used; no column values are read.
                SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();

                // If several rows share the same code, the UPDATE below changes every one of them,
                // since its WHERE uses the same code.
                if (sqlDataReader.HasRows == true)
                {
                    // The reader must be closed before the same connection runs the UPDATE,
                    // because SqlClient allows only one open reader per connection unless multiple
                    // active result sets are enabled.
                    sqlDataReader.Close();

                    // Overwrites all 28 data columns of the matching row with the record's values;
                    // the code column is used only in the WHERE. An empty property writes an empty
                    // string, not NULL.
                    sqlCommand.CommandText =
                        "UPDATE tblFakturaJazik SET " +
                            "FakturaJazik = @FakturaJazik, " +
                            "Telefon = @Telefon, " +
                            "Telefax = @Telefax, " +
                            "FakturaBroj = @FakturaBroj," +
                            "FakturaDatum = @Datum," +
                            "RedenBroj = @RedBroj," +
                            "ProizvodOpis = @ProizvodOpis," +
                            "EdinecnaMerka = @EdMerka," +
                            "Kolicina = @Kolicina," +
                            "Cena = @Cena," +
                            "ProizvodRabat = @ProizvodRabat," +
                            "ProizvodTotal = @ProizvodTotal," +
                            "Total = @Total," +
                            "ZiroSmetka = @ZiroSmetka," +
                            "Banka = @Banka," +
                            "IBAN = @IBAN," +
                            "SWIFT = @SWIFT," +
                            "Fakturant = @Fakturant," +
                            "Direktor = @Direktor," +
                            "RabatDokument = @RabatDokument," +
                            "VkupenBrutoRabat = @VkupenBrutoRabat," +
                            "Paleti = @Paleti," +
                            "Paketi = @Paketi," +
                            "BrutoKG = @BrutoKG," +
                            "NetoKG = @NetoKG," +
                            "FreeVAT = @FreeVAT, " +
                            "DecimalSimbol = @DecimalSimbol, " +
                            "GroupSimbol = @GroupSimbol " +

                        "WHERE FakturaJazikOznaka = @FakturaJazikOznaka ";

                    // SqlClient binds parameters by name, so the order of these Add calls need not
                    // follow the SET list. Several names differ from their columns: @Datum fills
                    // FakturaDatum, @RedBroj fills RedenBroj and @EdMerka fills EdinecnaMerka, so
                    // renaming one side means renaming the other in both branches.
                    sqlCommand.Parameters.Add("@FakturaJazik", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.FakturaJazik;
                    sqlCommand.Parameters.Add("@FakturaJazikOznaka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.JazikOznaka;
                    sqlCommand.Parameters.Add("@FakturaBroj", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.FakturaBroj;
                    sqlCommand.Parameters.Add("@Datum", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Datum;
                    sqlCommand.Parameters.Add("@Telefon", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Telefon;
                    sqlCommand.Parameters.Add("@Telefax", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Telefax;
                    sqlCommand.Parameters.Add("@RedBroj", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.RedenBroj;
                    sqlCommand.Parameters.Add("@ProizvodOpis", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.ProizvodOpis;
                    sqlCommand.Parameters.Add("@EdMerka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.EdinecanMerka;
                    sqlCommand.Parameters.Add("@Kolicina", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Kolicina;
                    sqlCommand.Parameters.Add("@Cena", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Cena;
                    sqlCommand.Parameters.Add("@ProizvodRabat", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.ProizvodRabat;
                    sqlCommand.Parameters.Add("@ProizvodTotal", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.ProizvodTotal;
                    sqlCommand.Parameters.Add("@Total", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Total;
                    sqlCommand.Parameters.Add("@ZiroSmetka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.ZiroSmetka;
                    sqlCommand.Parameters.Add("@Banka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Banka;
                    sqlCommand.Parameters.Add("@IBAN", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.IBAN;
                    sqlCommand.Parameters.Add("@SWIFT", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.SWIFT;
                    sqlCommand.Parameters.Add("@Fakturant", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Fakturant;
                    sqlCommand.Parameters.Add("@Direktor", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Direktor;
                    sqlCommand.Parameters.Add("@RabatDokument", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.RabatDokument;
                    sqlCommand.Parameters.Add("@VkupenBrutoRabat", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.VkupenBrutoRabat;
                    sqlCommand.Parameters.Add("@Paleti", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Paleti;
                    sqlCommand.Parameters.Add("@Paketi", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Paketi;
                    sqlCommand.Parameters.Add("@BrutoKG", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.BrutoKG;
                    sqlCommand.Parameters.Add("@NetoKG", System.Data.SqlDbType.NVarChar).Value =fakturaJAzik.NetoKG;
                    sqlCommand.Parameters.Add("@FreeVAT", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.FreeVAT;
                    sqlCommand.Parameters.Add("@DecimalSimbol", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.DecimalSimbol;
                    sqlCommand.Parameters.Add("@GroupSimbol", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.GroupSimbol;

                    // The affected-row count is ignored; the commit below follows either branch.
                    sqlCommand.ExecuteNonQuery();
                }
                else
                {
                    // Closed for the same reason as in the UPDATE branch, before the INSERT runs.
                    sqlDataReader.Close();

                    // Creates a new row carrying the code plus the same 28 columns the UPDATE
                    // writes; the column list and the VALUES list must stay in the same order,
                    // because INSERT pairs them by position, not by name.
                    sqlCommand.CommandText =
                        "INSERT INTO tblFakturaJazik (FakturaJazikOznaka, FakturaJazik, Telefon, Telefax, FakturaBroj, FakturaDatum, RedenBroj, " +
                                                        "ProizvodOpis, EdinecnaMerka, Kolicina, Cena, ProizvodRabat, ProizvodTotal, Total, ZiroSmetka, " +
                                                        "Banka, IBAN, SWIFT, Fakturant, Direktor, RabatDokument, VkupenBrutoRabat, Paleti, Paketi, BrutoKG, NetoKG, FreeVAT, " +
                                                        "DecimalSimbol, GroupSimbol " +
                                                       " ) " +
                            "VALUES (@FakturaJazikOznaka, @FakturaJazik, @Telefon, @Telefax, @FakturaBroj, @Datum, @RedBroj, @ProizvodOpis, " +
                                     "@EdMerka, @Kolicina, @Cena, @ProizvodRabat, @ProizvodTotal, @Total, @ZiroSmetka, @Banka, @IBAN, @SWIFT, " +
                                     "@Fakturant, @Direktor, @RabatDokument, @VkupenBrutoRabat, @Paleti, @Paketi, @BrutoKG, @NetoKG, @FreeVAT, @DecimalSimbol, @GroupSimbol) ";


                    // The same 29 bindings as the UPDATE branch; a property left at the empty
                    // string set by CFakturaJazik.New is stored as empty text.
                    sqlCommand.Parameters.Add("@FakturaJazik", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.FakturaJazik;
                    sqlCommand.Parameters.Add("@FakturaJazikOznaka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.JazikOznaka;
                    sqlCommand.Parameters.Add("@FakturaBroj", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.FakturaBroj;
                    sqlCommand.Parameters.Add("@Datum", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Datum;
                    sqlCommand.Parameters.Add("@Telefon", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Telefon;
                    sqlCommand.Parameters.Add("@Telefax", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Telefax;
                    sqlCommand.Parameters.Add("@RedBroj", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.RedenBroj;
                    sqlCommand.Parameters.Add("@ProizvodOpis", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.ProizvodOpis;
                    sqlCommand.Parameters.Add("@EdMerka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.EdinecanMerka;
                    sqlCommand.Parameters.Add("@Kolicina", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Kolicina;
                    sqlCommand.Parameters.Add("@Cena", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Cena;
                    sqlCommand.Parameters.Add("@ProizvodRabat", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.ProizvodRabat;
                    sqlCommand.Parameters.Add("@ProizvodTotal", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.ProizvodTotal;
                    sqlCommand.Parameters.Add("@Total", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Total;
                    sqlCommand.Parameters.Add("@ZiroSmetka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.ZiroSmetka;
                    sqlCommand.Parameters.Add("@Banka", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Banka;
                    sqlCommand.Parameters.Add("@IBAN", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.IBAN;
                    sqlCommand.Parameters.Add("@SWIFT", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.SWIFT;
                    sqlCommand.Parameters.Add("@Fakturant", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Fakturant;
                    sqlCommand.Parameters.Add("@Direktor", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Direktor;
                    sqlCommand.Parameters.Add("@RabatDokument", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.RabatDokument;
                    sqlCommand.Parameters.Add("@VkupenBrutoRabat", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.VkupenBrutoRabat;
                    sqlCommand.Parameters.Add("@Paleti", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Paleti;
                    sqlCommand.Parameters.Add("@Paketi", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.Paketi;
                    sqlCommand.Parameters.Add("@BrutoKG", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.BrutoKG;
                    sqlCommand.Parameters.Add("@NetoKG", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.NetoKG;
                    sqlCommand.Parameters.Add("@FreeVAT", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.FreeVAT;
                    sqlCommand.Parameters.Add("@DecimalSimbol", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.DecimalSimbol;
                    sqlCommand.Parameters.Add("@GroupSimbol", System.Data.SqlDbType.NVarChar).Value = fakturaJAzik.GroupSimbol;

            sqlCommand.ExecuteNonQuery();
                }
                try
                {
                    // Nothing is written permanently until this commit; before it, both the lookup
                    // and the write can still be undone.
                    transaction.Commit();
                }
                catch (Exception w1)
                {

                    transaction.Rollback();
                    // A failed commit is shown to the user and returns false.
                    MessageBox.Show(w1.Message.ToString());
                    success = false;
                }
                // Cleared after the commit attempt; once a transaction is committed or rolled back
                // its Connection is null, and the outer catch checks that before calling Rollback.
                transaction = null;

            }
            catch (Exception w2)
            {
                // Errors from the lookup, the UPDATE or the INSERT end up here. The method rolls
                // back, shows the message and returns false instead of throwing.
                if (transaction != null && transaction.Connection != null)
                    transaction.Rollback();
                // Shows the message only, without the stack trace; InsertFakturaJazik shows the
                // full exception text instead.
                MessageBox.Show(w2.Message.ToString());
                success = false;
            }
            return success;
        }



        /// <summary>
        /// Adds each record of the collection whose code is not yet in tblFakturaJazik, all in one
        /// transaction; records whose code already exists are skipped, not updated. When a code
        /// appears twice in the collection, the first one wins, because the count for the second
        /// sees the first insert within the same transaction. An empty collection commits an empty
        /// transaction. Nothing is returned, and errors appear only as message boxes.
        /// </summary>
        public void InsertFakturaJazik(CCollFakturaJazik collJazici)
        {
            // Declared outside the try so the outer catch can roll it back; it stays null if
            // BeginTransaction throws.
            SqlTransaction transact = null;
            try
            {

                transact = m_conn.BeginTransaction();
                SqlCommand cmd;

                foreach (CFakturaJazik objFakJazik in collJazici)
                {
                    // A new command is built for each record, so each record gets its own
                    // parameter set, enlisted in the shared transaction.
                    cmd = new SqlCommand();
                    cmd.Connection = m_conn;
                    cmd.Transaction = transact;
                    // The existence check and the INSERT run as one batch on the server: when the
                    // count for the code is 0 the row is inserted, otherwise the batch does
                    // nothing. For example, with rows 'MK' and 'EN' stored, a collection holding
                    // 'EN' and 'DE' adds only 'DE', and the stored 'EN' keeps its old values.
                    cmd.CommandText = "if  (SELECT count (tblFakturaJazik.FakturaJazikOznaka) FROM tblFakturaJazik WHERE tblFakturaJazik.FakturaJazikOznaka=@FakturaJazikOznaka) = 0 " +
                        "INSERT INTO tblFakturaJazik (FakturaJazikOznaka, FakturaJazik, Telefon, Telefax, FakturaBroj, FakturaDatum, RedenBroj, " +
                                                        "ProizvodOpis, EdinecnaMerka, Kolicina, Cena, ProizvodRabat, ProizvodTotal, Total, ZiroSmetka, " +
                                                        "Banka, IBAN, SWIFT, Fakturant, Direktor, RabatDokument, VkupenBrutoRabat, Paleti, Paketi, BrutoKG, NetoKG, FreeVAT, " +
                                                        "DecimalSimbol, GroupSimbol " +
                                                       " ) " +
                            "VALUES (@FakturaJazikOznaka, @FakturaJazik, @Telefon, @Telefax, @FakturaBroj, @Datum, @RedBroj, @ProizvodOpis, " +
                                     "@EdMerka, @Kolicina, @Cena, @ProizvodRabat, @ProizvodTotal, @Total, @ZiroSmetka, @Banka, @IBAN, @SWIFT, " +
                                     "@Fakturant, @Direktor, @RabatDokument, @VkupenBrutoRabat, @Paleti, @Paketi, @BrutoKG, @NetoKG, @FreeVAT, @DecimalSimbol, @GroupSimbol) ";


                    // Bound by name exactly as in SaveFakturaJazik; the same 29 parameters,
                    // including the renamed @Datum, @RedBroj and @EdMerka, must stay in step with
                    // that method.
                    cmd.Parameters.Add("@FakturaJazik", System.Data.SqlDbType.NVarChar).Value = objFakJazik.FakturaJazik;
                    cmd.Parameters.Add("@FakturaJazikOznaka", System.Data.SqlDbType.NVarChar).Value = objFakJazik.JazikOznaka;
                    cmd.Parameters.Add("@FakturaBroj", System.Data.SqlDbType.NVarChar).Value = objFakJazik.FakturaBroj;
                    cmd.Parameters.Add("@Datum", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Datum;
                    cmd.Parameters.Add("@Telefon", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Telefon;
                    cmd.Parameters.Add("@Telefax", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Telefax;
                    cmd.Parameters.Add("@RedBroj", System.Data.SqlDbType.NVarChar).Value = objFakJazik.RedenBroj;
                    cmd.Parameters.Add("@ProizvodOpis", System.Data.SqlDbType.NVarChar).Value = objFakJazik.ProizvodOpis;
                    cmd.Parameters.Add("@EdMerka", System.Data.SqlDbType.NVarChar).Value = objFakJazik.EdinecanMerka;
                    cmd.Parameters.Add("@Kolicina", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Kolicina;
                    cmd.Parameters.Add("@Cena", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Cena;
                    cmd.Parameters.Add("@ProizvodRabat", System.Data.SqlDbType.NVarChar).Value = objFakJazik.ProizvodRabat;
                    cmd.Parameters.Add("@ProizvodTotal", System.Data.SqlDbType.NVarChar).Value = objFakJazik.ProizvodTotal;
                    cmd.Parameters.Add("@Total", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Total;
                    cmd.Parameters.Add("@ZiroSmetka", System.Data.SqlDbType.NVarChar).Value = objFakJazik.ZiroSmetka;
                    cmd.Parameters.Add("@Banka", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Banka;
                    cmd.Parameters.Add("@IBAN", System.Data.SqlDbType.NVarChar).Value = objFakJazik.IBAN;
                    cmd.Parameters.Add("@SWIFT", System.Data.SqlDbType.NVarChar).Value = objFakJazik.SWIFT;
                    cmd.Parameters.Add("@Fakturant", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Fakturant;
                    cmd.Parameters.Add("@Direktor", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Direktor;
                    cmd.Parameters.Add("@RabatDokument", System.Data.SqlDbType.NVarChar).Value = objFakJazik.RabatDokument;
                    cmd.Parameters.Add("@VkupenBrutoRabat", System.Data.SqlDbType.NVarChar).Value = objFakJazik.VkupenBrutoRabat;
                    cmd.Parameters.Add("@Paleti", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Paleti;
                    cmd.Parameters.Add("@Paketi", System.Data.SqlDbType.NVarChar).Value = objFakJazik.Paketi;
                    cmd.Parameters.Add("@BrutoKG", System.Data.SqlDbType.NVarChar).Value = objFakJazik.BrutoKG;
                    cmd.Parameters.Add("@NetoKG", System.Data.SqlDbType.NVarChar).Value = objFakJazik.NetoKG;
                    cmd.Parameters.Add("@FreeVAT", System.Data.SqlDbType.NVarChar).Value = objFakJazik.FreeVAT;
                    cmd.Parameters.Add("@DecimalSimbol", System.Data.SqlDbType.NVarChar).Value = objFakJazik.DecimalSimbol;
                    cmd.Parameters.Add("@GroupSimbol", System.Data.SqlDbType.NVarChar).Value = objFakJazik.GroupSimbol;
                   
                    
                    // If this throws, the loop stops and control goes straight to the outer catch,
                    // which rolls back the inserts made so far.
                    cmd.ExecuteNonQuery();
                }
                try
                {
                    // The commit covers every record inserted by the loop, so the collection is
                    // added all together or not at all.
                    transact.Commit();
                }
                catch (Exception W1)
                {

                    // After a failed commit the inserts are rolled back and the method returns
                    // normally, so the caller can tell this case from success only by the message
                    // box.
                    transact.Rollback();
                    MessageBox.Show(W1.Message.ToString());
                }
                // Cleared after the commit attempt; the outer catch rolls back only while this
                // reference is set and the transaction is still open.
                transact = null;

            }
            catch (Exception W2)
            {
                if (transact != null && transact.Connection != null)
                    transact.Rollback();
                // Shows the whole exception text, including its type and stack trace, rather than
                // only the message.
                MessageBox.Show(W2.ToString());

            }


        }
        #endregion
        #region IDisposable Members

        /// <summary>
        /// Does nothing; the connection inherited from the base class is not closed or disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
