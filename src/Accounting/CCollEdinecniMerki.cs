/*
 * Loads every unit of measure from tblEdinecnaMerka into a list that foreach walks as
 * CEdinecnaMerka objects, sorted by name. Initialize must run first, because until then the list
 * is empty.
 */
using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
    /// <summary>
    /// Site edinechni merki od tblEdinecnaMerka, za izbor na merkata na stavkata.
    /// </summary>
    public class CCollEdinecniMerki : CSQLConnection, IEnumerable
    {
        private ArrayList m_AllMerki = new ArrayList();

        public void Initialize()
        {
            // A new list is made here, so a second Initialize replaces the earlier units instead
            // of adding to them.
            m_AllMerki = new ArrayList();
            SqlCommand cmd = new SqlCommand("SELECT Edmerka FROM tblEdinecnaMerka ORDER BY Edmerka", m_conn);
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    CEdinecnaMerka merka = new CEdinecnaMerka();
                    // Trim removes padding around the stored name, so the combo box shows and
                    // matches the bare unit.
                    merka.Edmerka = reader["Edmerka"].ToString().Trim();
                    m_AllMerki.Add(merka);
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_AllMerki.GetEnumerator();
        }
    }
}
