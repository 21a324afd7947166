using System;
using System.Data.SqlClient;
using Accounting;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Ja chita danochnata tarifa od tblTarifa.
    /// </summary>
    public class CVratiTarifa : CSQLConnection
    {
        /// <summary>
        /// Koga tarifata ja nema, vrakja prazna CTarifa (Tarifa == ""), ne null.
        /// </summary>
        public CTarifa VratiTarifaPoSifra(string tarifa)
        {
            CTarifa najdena = new CTarifa();
            SqlCommand cmd = new SqlCommand("SELECT Tarifa, Procent FROM tblTarifa WHERE Tarifa = @Tarifa", m_conn);
            cmd.Parameters.AddWithValue("@Tarifa", tarifa);
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                if (reader.Read())
                {
                    najdena.Tarifa = reader["Tarifa"].ToString().Trim();
                    najdena.Procent = Convert.ToSingle(reader["Procent"]);
                }
            }
            return najdena;
        }
    }
}
