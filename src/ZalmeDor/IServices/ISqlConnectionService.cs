/*
 * Declares a wrapper around one SqlClient connection: settable connection string, readable state,
 * and explicit Open and Close.
 */
using System.Data;


namespace ZalmeDor.IServices
{
	public interface ISqlConnectionService
	{
		string ConnectionString{get;set;}
		System.Data.SqlClient.SqlConnection SQLConnection{get;}
		ConnectionState State{get;}
		void Open();
		void Close();
	}
}
