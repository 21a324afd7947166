/*
 * Stores, lists and deletes rows of tblUplati over the m_conn connection inherited from the base
 * class. SaveUplataFakturi inserts when UplataID is -1, which is what a new CUplataFakturi starts
 * with, and updates by UplataID otherwise. SaveUplataFakturi and DeleteUplata each run in their
 * own transaction, which is rolled back on failure. Errors are shown in a message box rather than
 * thrown, so callers see failure only as a false result or as a shorter list. m_conn must already
 * be open, because BeginTransaction and ExecuteReader are called on it directly.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Accounting
{
	public class CDBUplataFakturi: evveVio.SQLConnection.CSQLConnection
	{
		public CDBUplataFakturi()
		{
		}

		public bool SaveUplataFakturi( CUplataFakturi uplataFakturi)
		{
			bool state = true;

			SqlCommand cmd = new SqlCommand();
			cmd.Connection = m_conn;
			// BeginTransaction sits outside the try, so a failure here, such as a closed
			// connection, reaches the caller instead of the message box.
			SqlTransaction tran = m_conn.BeginTransaction();
			cmd.Transaction = tran;

			try
			{
				// A new payment with DokumentID 0 is skipped without any error: the empty
				// transaction still commits and the method returns true.
				if( uplataFakturi.UplataID == -1)
				{
					if(uplataFakturi.DokumentID != 0)
					{
						cmd.CommandText = "INSERT INTO tblUplati ( DokumentID, TipDokument, Broj, Datum, Iznos , Opis ) VALUES (  "
							+ "@DokumentID, @TipDokument, @Broj, "
							+ "@Datum, @Iznos, @Opis)";
						cmd.Parameters.Add( "@DokumentID", System.Data.SqlDbType.Int).Value = uplataFakturi.DokumentID;
						// Null text is written as an empty string, so a null field is never sent
						// as the parameter's value.
						cmd.Parameters.Add( "@TipDokument", System.Data.SqlDbType.NVarChar).Value = uplataFakturi.TipDokument ?? string.Empty;
						cmd.Parameters.Add( "@Broj", System.Data.SqlDbType.Int).Value = uplataFakturi.Broj;
						cmd.Parameters.Add( "@Datum", System.Data.SqlDbType.DateTime).Value = uplataFakturi.Datum;
						// The float amount is widened into a SqlDbType.Float parameter, and
						// ReturnAllUplatiFakturi narrows it back with Convert.ToSingle.
						cmd.Parameters.Add( "@Iznos", System.Data.SqlDbType.Float).Value = uplataFakturi.Iznos;
						cmd.Parameters.Add( "@Opis", System.Data.SqlDbType.NVarChar).Value = uplataFakturi.Opis ?? string.Empty;
						cmd.ExecuteNonQuery();
					}
				}
				else
				{
					cmd.CommandText = "UPDATE tblUplati SET DokumentID=@DokumentID,  TipDokument = @TipDokument, "
					+ "Broj = @Broj,  Datum = @Datum, Iznos = @Iznos, Opis = @Opis "
					+ " WHERE UplataID = @UplataID ";
					cmd.Parameters.Add( "@DokumentID", System.Data.SqlDbType.Int).Value = uplataFakturi.DokumentID;
					cmd.Parameters.Add( "@TipDokument", System.Data.SqlDbType.NVarChar).Value = uplataFakturi.TipDokument ?? string.Empty;
					cmd.Parameters.Add( "@Broj", System.Data.SqlDbType.Int).Value = uplataFakturi.Broj;
					cmd.Parameters.Add( "@Datum", System.Data.SqlDbType.DateTime).Value = uplataFakturi.Datum;
					cmd.Parameters.Add( "@Iznos", System.Data.SqlDbType.Float).Value = uplataFakturi.Iznos;
					cmd.Parameters.Add( "@Opis", System.Data.SqlDbType.NVarChar).Value = uplataFakturi.Opis ?? string.Empty;
					// The update does not check the affected row count, so an UplataID with no
					// matching row changes nothing and still returns true.
					cmd.Parameters.Add( "@UplataID", System.Data.SqlDbType.Int).Value = uplataFakturi.UplataID;
					cmd.ExecuteNonQuery();
				}
				tran.Commit();
				tran = null;
			}
			catch( Exception ex)
			{
				// SqlTransaction.Connection becomes null once the transaction has completed, so
				// Rollback is called only while it is still pending.
				if (tran.Connection != null)
					tran.Rollback();
				MessageBox.Show(ex.Message.ToString());
				state = false;
			}

			return state;
		}

		/// <summary>
		/// Returns the payments of document dokID as CUplataFakturi objects ordered by Datum, or an
		/// empty list when there are none or the query fails.
		/// </summary>
		public ArrayList ReturnAllUplatiFakturi( int dokID)
		{
			ArrayList arrUplataFakturi = new ArrayList();

			try
			{
				SqlCommand cmdUplati = new SqlCommand();
				cmdUplati.Connection = m_conn;
				cmdUplati.CommandText = "SELECT * FROM tblUplati WHERE DokumentID=@DokumentID ORDER BY Datum";
				cmdUplati.Parameters.Add( "@DokumentID", System.Data.SqlDbType.Int).Value = dokID;
				#region citaj od sql
				try
				{
					SqlDataReader dt = cmdUplati.ExecuteReader();
					try
					{
						if( dt.HasRows)
						{
							while( dt.Read())
							{
								CUplataFakturi uplataFakturi = new CUplataFakturi();
								uplataFakturi.UplataID = Convert.ToInt32( dt["UplataID"]);
								uplataFakturi.DokumentID = Convert.ToInt32( dt["DokumentID"]);
								// A database null in a text column reads as an empty string, while
								// a null in an int or date column makes the Convert call throw.
								uplataFakturi.TipDokument = dt["TipDokument"].ToString();
								uplataFakturi.Broj = Convert.ToInt32(dt["Broj"]);
								uplataFakturi.Datum = Convert.ToDateTime( dt["Datum"]);
								uplataFakturi.Iznos = Convert.ToSingle(dt["Iznos"]);
								uplataFakturi.Opis = dt["Opis"].ToString();

								arrUplataFakturi.Add( uplataFakturi);
							}
						}
					}
					catch( Exception ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
					// The reader is closed after both success and a caught read error, because an
					// open reader blocks further commands on the same connection.
					if( !dt.IsClosed)
					{
						dt.Close();
					}
				}
				catch( Exception ex)
				{
					MessageBox.Show(ex.ToString());
				}
				#endregion 
			}
			catch( Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
	
			return arrUplataFakturi;
		}

		/// <summary>
		/// Deletes one payment by its ID in its own transaction, and returns true even when no row
		/// matched.
		/// </summary>
		public bool DeleteUplata( int uplataID)
		{
			bool state = true;

			SqlCommand cmd = new SqlCommand();
			cmd.Connection = m_conn;
			SqlTransaction tran = m_conn.BeginTransaction();
			cmd.Transaction = tran;
			try
			{
				cmd.CommandText = "DELETE FROM tblUplati WHERE UplataID=@UplataID ";
				cmd.Parameters.Add( "@UplataID", System.Data.SqlDbType.Int).Value = uplataID;
				cmd.ExecuteNonQuery();
				
				tran.Commit();
				tran = null;
			}
			catch(Exception ex)
			{
				if (tran.Connection != null)
					tran.Rollback();
				MessageBox.Show(ex.Message.ToString());
				state = false;
			}
			return state;
		}

	}
}
