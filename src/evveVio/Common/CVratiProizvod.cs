using System;
using System.Collections;
using System.Data.SqlClient;
using Accounting;
using evveVio.SQLConnection;

namespace evveVio.Common
{
    /// <summary>
    /// Gi chita proizvodite od tblProizvod: eden po shifra ili lista po pochetok na shifrata ili
    /// po del od imeto.
    /// </summary>
    public class CVratiProizvod : CSQLConnection
    {
        private const string SELECT = "SELECT ProizvodSifra, ProizvodIme, Edmerka, Tarifa, ProdaznaCena, DomasenProizvod, AvtomatskaKolicina FROM tblProizvod ";

        /// <summary>
        /// Koga proizvodot go nema, vrakja prazen CProizvod (ProizvodSifra == ""), ne null.
        /// </summary>
        public CProizvod FindProizvod(string sifra)
        {
            SqlCommand cmd = new SqlCommand(SELECT + "WHERE ProizvodSifra = @ProizvodSifra", m_conn);
            cmd.Parameters.AddWithValue("@ProizvodSifra", sifra);
            ArrayList proizvodi = Citaj(cmd);
            return proizvodi.Count > 0 ? (CProizvod)proizvodi[0] : new CProizvod();
        }

        /// <summary>
        /// Proizvodite chija shifra pochnuva so znaci; so prazni znaci site proizvodi.
        /// </summary>
        public ArrayList FindProizvodiPoSifra(string znaci)
        {
            SqlCommand cmd = new SqlCommand(SELECT + "WHERE ProizvodSifra LIKE @Znaci ORDER BY ProizvodSifra", m_conn);
            cmd.Parameters.AddWithValue("@Znaci", znaci + "%");
            return Citaj(cmd);
        }

        /// <summary>
        /// Proizvodite chie ime gi sodrzhi znaci.
        /// </summary>
        public ArrayList FindProizvodiPoIme(string znaci)
        {
            SqlCommand cmd = new SqlCommand(SELECT + "WHERE ProizvodIme LIKE @Znaci ORDER BY ProizvodIme", m_conn);
            cmd.Parameters.AddWithValue("@Znaci", "%" + znaci + "%");
            return Citaj(cmd);
        }

        private ArrayList Citaj(SqlCommand cmd)
        {
            ArrayList proizvodi = new ArrayList();
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    CProizvod proizvod = new CProizvod();
                    proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                    proizvod.ProizvodIme = reader["ProizvodIme"].ToString().Trim();
                    proizvod.Edmerka.Edmerka = reader["Edmerka"].ToString().Trim();
                    proizvod.Tarifa.Tarifa = reader["Tarifa"].ToString().Trim();
                    proizvod.ProdaznaCena = Convert.ToSingle(reader["ProdaznaCena"]);
                    proizvod.DomasenProizvod = Convert.ToBoolean(reader["DomasenProizvod"]);
                    proizvod.AvtomatskaKolicina = Convert.ToBoolean(reader["AvtomatskaKolicina"]);
                    proizvodi.Add(proizvod);
                }
            }
            return proizvodi;
        }
    }
}
