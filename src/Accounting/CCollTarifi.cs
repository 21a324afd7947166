/*
 * Loads every tax rate from tblTarifa into a list of CTarifa objects for foreach, highest
 * percentage first. Until Initialize runs, the list is empty.
 */
using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
    /// <summary>
    /// Site danochni tarifi od tblTarifa, za izbor na tarifata na stavkata.
    /// </summary>
    public class CCollTarifi : CSQLConnection, IEnumerable
    {
        private ArrayList m_AllTarifi = new ArrayList();

        public void Initialize()
        {
            // The list is replaced rather than appended to, so repeated Initialize calls never
            // duplicate rates.
            m_AllTarifi = new ArrayList();
            SqlCommand cmd = new SqlCommand("SELECT Tarifa, Procent FROM tblTarifa ORDER BY Procent DESC", m_conn);
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    CTarifa tarifa = new CTarifa();
                    tarifa.Tarifa = reader["Tarifa"].ToString().Trim();
                    // Convert.ToSingle throws on a NULL Procent (DBNull), so every row must hold a
                    // percentage for loading to finish.
                    tarifa.Procent = System.Convert.ToSingle(reader["Procent"]);
                    m_AllTarifi.Add(tarifa);
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_AllTarifi.GetEnumerator();
        }
    }
}
