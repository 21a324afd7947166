using System;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
    /// <summary>
    /// Go chita arhivskiot broj od tblArhiva: DocumentID na poslednata zapishana faktura, koj
    /// CIzleznaFaktura.IncrementArhiva go zapishuva po snimanjeto na nova faktura.
    /// </summary>
    public class CVratiArhivskiBroj : CSQLConnection
    {
        public int VratiArhivskiBroj()
        {
            object broj = new SqlCommand("SELECT ArhivskiBroj FROM tblArhiva", m_conn).ExecuteScalar();
            return (broj == null || broj == DBNull.Value) ? 0 : Convert.ToInt32(broj);
        }
    }
}
