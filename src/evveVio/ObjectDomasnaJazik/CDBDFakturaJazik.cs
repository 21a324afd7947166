/*
 * Saves one language's invoice texts as a single row of tblDomasnaFakturaJazik, keyed by
 * FakturaJazikOznaka. A count query on that key decides between UPDATE and INSERT. The same
 * command, with its parameters already bound, then runs the chosen statement over the shared
 * connection. Failures are shown to the user and reported as false.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace evveVio.ObjectDomasnaJazik
{
    /// <summary>
    /// Zapishuvanje na tekstovite na domashnata faktura vo tblDomasnaFakturaJazik, eden red po
    /// jazik so kluch FakturaJazikOznaka; kolonite se vikaat kako svojstvata na CDFakturaJazik.
    /// </summary>
    public class CDBDFakturaJazik : CSQLConnection
    {
        public bool SaveDFakturaJazik(CDFakturaJazik fakturaJazik)
        {
            bool success = true;
            // Column names, with the key at index 0. One counter walks this array and vrednosti
            // together, so each name must sit at the same index as its value; add or move a column
            // in both arrays at once.
            string[] koloni =
            {
                "FakturaJazikOznaka", "FakturaJazik", "FakturaBroj", "Datum", "DatumDDO", "ZiroSmetka",
                "Telefon", "Telefax", "DanocenBroj", "RedenBroj", "ProizvodOpis", "EdinecanMerka",
                "Kolicina", "CenaSoDDV", "CenaBezDDV", "Tarifa", "PresmetanDDV", "ProizvodRabat",
                "ProizvodTotal", "NetoIznos", "Transport", "TransportDDV", "ManTrosoci", "ManTrosociDDV",
                "PresmetanDDVTotal", "Total", "RabatDokument", "VkupenBrutoRabat", "Ispratnica",
                "NacinPlacanje", "RokPlacanje", "Vednas", "PoDena", "PoDogovor", "NenavremenoPl",
                "SporSud", "Komentar", "Fakturant", "Primil", "Direktor", "SoBukvi", "DecimalSimbol",
                "GroupSimbol"
            };
            string[] vrednosti =
            {
                fakturaJazik.JazikOznaka, fakturaJazik.FakturaJazik, fakturaJazik.FakturaBroj,
                fakturaJazik.Datum, fakturaJazik.DatumDDO, fakturaJazik.ZiroSmetka, fakturaJazik.Telefon,
                fakturaJazik.Telefax, fakturaJazik.DanocenBroj, fakturaJazik.RedenBroj,
                fakturaJazik.ProizvodOpis, fakturaJazik.EdinecanMerka, fakturaJazik.Kolicina,
                fakturaJazik.CenaSoDDV, fakturaJazik.CenaBezDDV, fakturaJazik.Tarifa,
                fakturaJazik.PresmetanDDV, fakturaJazik.ProizvodRabat, fakturaJazik.ProizvodTotal,
                fakturaJazik.NetoIznos, fakturaJazik.Transport, fakturaJazik.TransportDDV,
                fakturaJazik.ManTrosoci, fakturaJazik.ManTrosociDDV, fakturaJazik.PresmetanDDVTotal,
                fakturaJazik.Total, fakturaJazik.RabatDokument, fakturaJazik.VkupenBrutoRabat,
                fakturaJazik.Ispratnica, fakturaJazik.NacinPlacanje, fakturaJazik.RokPlacanje,
                fakturaJazik.Vednas, fakturaJazik.PoDena, fakturaJazik.PoDogovor,
                fakturaJazik.NenavremenoPl, fakturaJazik.SporSud, fakturaJazik.Komentar,
                fakturaJazik.Fakturant, fakturaJazik.Primil, fakturaJazik.Direktor, fakturaJazik.SoBukvi,
                fakturaJazik.DecimalSimbol, fakturaJazik.GroupSimbol
            };
            try
            {
                SqlCommand sqlCommand = new SqlCommand("SELECT COUNT(*) FROM tblDomasnaFakturaJazik WHERE FakturaJazikOznaka = @FakturaJazikOznaka", m_conn);
                for (int i = 0; i < koloni.Length; i++)
                {
                    // Every column gets a parameter here even though the count query uses only the
                    // key, so the later UPDATE or INSERT finds all of them on the same command.
                    sqlCommand.Parameters.AddWithValue("@" + koloni[i], vrednosti[i]);
                }
                // A count above zero means the language already has a row, so that row is changed;
                // zero means a new row is added.
                if (Convert.ToInt32(sqlCommand.ExecuteScalar()) > 0)
                {
                    string set = string.Empty;
                    // Starts at 1 so the key appears only in WHERE, not in SET. For the first two
                    // columns this builds 'FakturaJazik = @FakturaJazik, FakturaBroj =
                    // @FakturaBroj'.
                    for (int i = 1; i < koloni.Length; i++)
                    {
                        set += (i > 1 ? ", " : "") + koloni[i] + " = @" + koloni[i];
                    }
                    sqlCommand.CommandText = "UPDATE tblDomasnaFakturaJazik SET " + set + " WHERE FakturaJazikOznaka = @FakturaJazikOznaka";
                }
                else
                {
                    // Joining with ', @' puts '@' before every name but the first, which gets it
                    // from the literal before it, giving '@FakturaJazikOznaka, @FakturaJazik,
                    // ...'.
                    sqlCommand.CommandText = "INSERT INTO tblDomasnaFakturaJazik (" + string.Join(", ", koloni) +
                        ") VALUES (@" + string.Join(", @", koloni) + ")";
                }
                sqlCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                // False tells the caller of Save that the row was not written; the message has
                // already been shown.
                success = false;
            }
            return success;
        }
    }
}
