/*
 * Reads and writes one configuration row at a time, by ImeID, in tblKonfiguracija or
 * tblKonfiguracijaDefault. The four public methods only pick the table and call Read or Save,
 * which run on CSQLConnection.Connection, so that connection must already be open.
 */
using System.Data.SqlClient;
using evveVio.Base;
using evveVio.SQLConnection;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Podesuvanjata na programot vo tabelata tblKonfiguracija, a nivnite pochetni vrednosti vo
    /// tblKonfiguracijaDefault.
    /// </summary>
    public class ConfigFunction : IConfigFunction
    {
        public IConfigObject GetConfig(string ImeID)
        {
            return Read("tblKonfiguracija", ImeID);
        }

        public IConfigObject GetDefaultConfig(string ImeID)
        {
            return Read("tblKonfiguracijaDefault", ImeID);
        }

        public bool SaveConfig(IConfigObject configObject)
        {
            return Save("tblKonfiguracija", configObject);
        }

        public bool SaveDefaultConfig(IConfigObject configObject)
        {
            return Save("tblKonfiguracijaDefault", configObject);
        }

        private IConfigObject Read(string table, string imeID)
        {
            // The table name is pasted into the SQL text and only ever comes from the two
            // constants in this class; ImeID is passed as a parameter.
            SqlCommand cmd = new SqlCommand("SELECT ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje FROM " + table + " WHERE ImeID = @ImeID", CSQLConnection.Connection);
            cmd.Parameters.AddWithValue("@ImeID", imeID);
            using (SqlDataReader reader = cmd.ExecuteReader())
            {
                // No matching row returns null rather than an empty object, so callers must check
                // for null.
                if (!reader.Read())
                    return null;
                CConfigObject configObject = new CConfigObject();
                configObject.ImeID = reader.GetString(0);
                // NULL Vrednost and NULL Opis become empty strings. Tip, Dolzina and Ogranicuvanje
                // are read with GetInt32, so a NULL in any of them throws.
                configObject.Vrednost = reader.IsDBNull(1) ? "" : reader.GetString(1);
                configObject.Type = (ConfigObjectEnumeration)reader.GetInt32(2);
                configObject.Dolzina = reader.GetInt32(3);
                configObject.Opis = reader.IsDBNull(4) ? "" : reader.GetString(4);
                configObject.Ogranicuvanje = reader.GetInt32(5);
                return configObject;
            }
        }

        /// <summary>
        /// Postoechko podesuvanje ja menuva samo vrednosta; novo se vnesuva so site polinja.
        /// </summary>
        private bool Save(string table, IConfigObject configObject)
        {
            try
            {
                // The UPDATE runs first and changes only Vrednost, so Tip, Dolzina, Opis and
                // Ogranicuvanje of an existing row keep their stored values.
                SqlCommand cmd = new SqlCommand("UPDATE " + table + " SET Vrednost = @Vrednost WHERE ImeID = @ImeID", CSQLConnection.Connection);
                cmd.Parameters.AddWithValue("@ImeID", configObject.ImeID);
                cmd.Parameters.AddWithValue("@Vrednost", configObject.Vrednost);
                // Zero affected rows means no row has this ImeID. The same command is reused for
                // the INSERT: it keeps @ImeID and @Vrednost and adds the other four parameters.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO " + table + " (ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje) VALUES (@ImeID, @Vrednost, @Tip, @Dolzina, @Opis, @Ogranicuvanje)";
                    cmd.Parameters.AddWithValue("@Tip", (int)configObject.Type);
                    cmd.Parameters.AddWithValue("@Dolzina", configObject.Dolzina);
                    cmd.Parameters.AddWithValue("@Opis", configObject.Opis);
                    cmd.Parameters.AddWithValue("@Ogranicuvanje", configObject.Ogranicuvanje);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (SqlException)
            {
                // Only SqlException becomes false; any other exception, such as one from a
                // connection that is not open, still propagates to the caller.
                return false;
            }
        }
    }
}
