/*
 * Reads every row of tblDomasnaFakturaJazik, ordered by the FakturaJazik column, into a list of
 * CDFakturaJazik objects, one per row. Each column is copied as trimmed text onto the property of
 * the same name. RefreshDBColl fills the list over the shared connection inherited from
 * CSQLConnection, which must already be open. GetJazici then hands out that list, so callers such
 * as CCollDFakturaJazik must call RefreshDBColl first or they get an empty list. Errors are shown
 * in a message box rather than thrown.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.SQLConnection;

namespace evveVio.ObjectDomasnaJazik
{
    /// <summary>
    /// Gi chita jazicite na domashnata faktura od tblDomasnaFakturaJazik, po eden CDFakturaJazik
    /// za red, so skratenite tekstovi.
    /// </summary>
    public class CDBCollDFakturaJazik : CSQLConnection
    {
        /// <summary>
        /// Rows from the last read. It starts empty, so GetJazici before any RefreshDBColl returns
        /// zero items.
        /// </summary>
        private ArrayList m_al = new ArrayList();

        public void RefreshDBColl()
        {
            // A fresh list rather than Clear, so a list handed out by an earlier GetJazici keeps
            // its rows when the table is read again.
            m_al = new ArrayList();
            try
            {
                SqlCommand cm = new SqlCommand("SELECT * FROM tblDomasnaFakturaJazik ORDER BY FakturaJazik", m_conn);
                using (SqlDataReader dr = cm.ExecuteReader())
                {
                    // Each Read moves to the next row; an empty table leaves the list empty
                    // without error.
                    while (dr.Read())
                    {
                        CDFakturaJazik fakturaJazik = new CDFakturaJazik();
                        // A NULL column becomes an empty string, since DBNull.ToString returns
                        // one, and Trim strips padding, so 'MK   ' is stored as 'MK'. A column
                        // missing from the table makes the indexer throw, which ends the read in
                        // the catch below.
                        fakturaJazik.JazikOznaka = dr["FakturaJazikOznaka"].ToString().Trim();
                        fakturaJazik.FakturaJazik = dr["FakturaJazik"].ToString().Trim();
                        fakturaJazik.FakturaBroj = dr["FakturaBroj"].ToString().Trim();
                        fakturaJazik.Datum = dr["Datum"].ToString().Trim();
                        fakturaJazik.DatumDDO = dr["DatumDDO"].ToString().Trim();
                        fakturaJazik.ZiroSmetka = dr["ZiroSmetka"].ToString().Trim();
                        fakturaJazik.Telefon = dr["Telefon"].ToString().Trim();
                        fakturaJazik.Telefax = dr["Telefax"].ToString().Trim();
                        fakturaJazik.DanocenBroj = dr["DanocenBroj"].ToString().Trim();
                        fakturaJazik.RedenBroj = dr["RedenBroj"].ToString().Trim();
                        fakturaJazik.ProizvodOpis = dr["ProizvodOpis"].ToString().Trim();
                        fakturaJazik.EdinecanMerka = dr["EdinecanMerka"].ToString().Trim();
                        fakturaJazik.Kolicina = dr["Kolicina"].ToString().Trim();
                        fakturaJazik.CenaSoDDV = dr["CenaSoDDV"].ToString().Trim();
                        fakturaJazik.CenaBezDDV = dr["CenaBezDDV"].ToString().Trim();
                        fakturaJazik.Tarifa = dr["Tarifa"].ToString().Trim();
                        fakturaJazik.PresmetanDDV = dr["PresmetanDDV"].ToString().Trim();
                        fakturaJazik.ProizvodRabat = dr["ProizvodRabat"].ToString().Trim();
                        fakturaJazik.ProizvodTotal = dr["ProizvodTotal"].ToString().Trim();
                        fakturaJazik.NetoIznos = dr["NetoIznos"].ToString().Trim();
                        fakturaJazik.Transport = dr["Transport"].ToString().Trim();
                        fakturaJazik.TransportDDV = dr["TransportDDV"].ToString().Trim();
                        fakturaJazik.ManTrosoci = dr["ManTrosoci"].ToString().Trim();
                        fakturaJazik.ManTrosociDDV = dr["ManTrosociDDV"].ToString().Trim();
                        fakturaJazik.PresmetanDDVTotal = dr["PresmetanDDVTotal"].ToString().Trim();
                        fakturaJazik.Total = dr["Total"].ToString().Trim();
                        fakturaJazik.RabatDokument = dr["RabatDokument"].ToString().Trim();
                        fakturaJazik.VkupenBrutoRabat = dr["VkupenBrutoRabat"].ToString().Trim();
                        fakturaJazik.Ispratnica = dr["Ispratnica"].ToString().Trim();
                        fakturaJazik.NacinPlacanje = dr["NacinPlacanje"].ToString().Trim();
                        fakturaJazik.RokPlacanje = dr["RokPlacanje"].ToString().Trim();
                        fakturaJazik.Vednas = dr["Vednas"].ToString().Trim();
                        fakturaJazik.PoDena = dr["PoDena"].ToString().Trim();
                        fakturaJazik.PoDogovor = dr["PoDogovor"].ToString().Trim();
                        fakturaJazik.NenavremenoPl = dr["NenavremenoPl"].ToString().Trim();
                        fakturaJazik.SporSud = dr["SporSud"].ToString().Trim();
                        fakturaJazik.Komentar = dr["Komentar"].ToString().Trim();
                        fakturaJazik.Fakturant = dr["Fakturant"].ToString().Trim();
                        fakturaJazik.Primil = dr["Primil"].ToString().Trim();
                        fakturaJazik.Direktor = dr["Direktor"].ToString().Trim();
                        fakturaJazik.SoBukvi = dr["SoBukvi"].ToString().Trim();
                        fakturaJazik.DecimalSimbol = dr["DecimalSimbol"].ToString().Trim();
                        fakturaJazik.GroupSimbol = dr["GroupSimbol"].ToString().Trim();
                        // The object is added only after all of its columns are copied, so a
                        // failure mid-row leaves no half-filled object in the list.
                        m_al.Add(fakturaJazik);
                    }
                }
            }
            catch (Exception e)
            {
                // The error is only shown. After a failure mid-read the list keeps the rows read
                // before it, and holds none if the query itself failed.
                MessageBox.Show(e.Message);
            }
        }

        public ArrayList GetJazici
        {
            // Returns the list itself, not a copy, until the next refresh replaces it.
            get { return m_al; }
        }
    }
}
