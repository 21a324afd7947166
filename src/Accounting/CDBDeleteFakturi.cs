using System;
using SqlClient = System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace Accounting
{
    public class CDBDeleteFakturi:CSQLConnection
    {
        public CDBDeleteFakturi()
        {
        } //end constructor

        /// <summary>
        /// Removes an invoice with its line items and payments in one transaction and returns false
        /// if anything fails. Expects m_conn to be open already, because BeginTransaction is called
        /// before the try block.
        /// </summary>
        public bool DeleteFakturi(int documentID)
        {
            bool IsReturn = true;
            SqlClient.SqlCommand cmd     = new SqlClient.SqlCommand();
            cmd.Connection               = m_conn;
            SqlClient.SqlTransaction tr  = m_conn.BeginTransaction();
            cmd.Transaction              = tr;
            try
            {
                cmd.Parameters.Add("@DokumentID", System.Data.SqlDbType.Int).Value = documentID;
                // Items and payments go first so that rows referring to the invoice are gone
                // before its header row is deleted.
                cmd.CommandText = "DELETE FROM tblIzleznaFakturaStavka WHERE DokumentID=@DokumentID ";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM tblUplati WHERE DokumentID=@DokumentID ";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM tblIzleznaFaktura WHERE DokumentID=@DokumentID ";
                cmd.ExecuteNonQuery();
                tr.Commit();
                tr = null;
            }
            catch (Exception e)
            {
                // Any failed statement undoes the deletes already run, so an invoice is never left
                // partly deleted; a transaction the server has already rolled back has no
                // connection left. The error is shown to the user instead of being rethrown.
                if (tr.Connection != null)
                    tr.Rollback();
                MessageBox.Show(e.Message.ToString());
                IsReturn = false;
            }
            return IsReturn;
        }//end DeleteFakturi
    }//end class CDBDeleteFakturi
}
