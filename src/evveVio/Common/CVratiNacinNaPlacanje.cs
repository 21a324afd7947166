/*
 * Reads payment methods from tblNacinNaPlacanje as CPlacanje objects: one by code, the one flagged
 * as default, or all of them sorted by code. Each public method builds its command on m_conn from
 * the shared SELECT prefix and passes it to Citaj, which maps every row with trimmed text.
 */
using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Gi chita nachinite na plakjanje od tblNacinNaPlacanje.
    /// </summary>
    public class CVratiNacinNaPlacanje : CSQLConnection
    {
        private const string SELECT = "SELECT Placanje, PlacanjeIme FROM tblNacinNaPlacanje ";

        /// <summary>
        /// Reports through CSuccesfullNajde: when no row has the code, Successful stays false and
        /// Opis stays ""; otherwise Opis is the PlacanjeIme of the first match.
        /// </summary>
        public CSuccesfullNajde FindPlacanje(string placanje)
        {
            CSuccesfullNajde najde = new CSuccesfullNajde();
            SqlCommand cmd = new SqlCommand(SELECT + "WHERE Placanje = @Placanje", m_conn);
            // A null code is sent as "", which simply finds nothing.
            cmd.Parameters.AddWithValue("@Placanje", placanje ?? "");
            ArrayList placanja = Citaj(cmd);
            if (placanja.Count > 0)
            {
                najde.Successful = true;
                najde.Opis = ((CPlacanje)placanja[0]).PlacanjeIme;
            }
            return najde;
        }

        /// <summary>
        /// Nachinot oznachen so DefaultPlacanje; null koga nema takov.
        /// </summary>
        public CPlacanje ReturnDefaultPlacanje()
        {
            SqlCommand cmd = new SqlCommand(SELECT + "WHERE DefaultPlacanje = @DefaultPlacanje", m_conn);
            // Passing true matches rows whose default flag is set; if several are flagged, the
            // first row read wins.
            cmd.Parameters.AddWithValue("@DefaultPlacanje", true);
            ArrayList placanja = Citaj(cmd);
            return placanja.Count > 0 ? (CPlacanje)placanja[0] : null;
        }

        public ArrayList FindAllPlacanja()
        {
            return Citaj(new SqlCommand(SELECT + "ORDER BY Placanje", m_conn));
        }

        private ArrayList Citaj(SqlCommand cmd)
        {
            ArrayList placanja = new ArrayList();
            // The reader is disposed before returning, so m_conn can run the next command.
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    CPlacanje placanje = new CPlacanje();
                    placanje.Placanje = reader["Placanje"].ToString().Trim();
                    placanje.PlacanjeIme = reader["PlacanjeIme"].ToString().Trim();
                    placanja.Add(placanje);
                }
            }
            return placanja;
        }
    }
}
