/*
 * Loads outgoing invoices and their line items from SQL Server into ArrayLists that callers read
 * through the three getter properties. RefreshDBColl() fills the general list with every invoice
 * whose type is not 2. The overload taking a CPregledFakturi builds a parameterized WHERE and
 * ORDER BY from the filter and fills a separate list. The two Find methods fill the item list for
 * one document ID, reading either a view or the item table. Every query runs on the connection
 * inherited from CSQLConnection, maps each row field by field into CIzleznaFaktura or CStavka
 * objects, and shows any exception in a message box instead of throwing, so callers get an empty
 * or partial list rather than an error.
 */
using System;
using SqlClient = System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using evveVio.SQLConnection;
using evveVio.IzlezniFakturi;

namespace Accounting
{
    class CDBCollIzlezniFakturi : CSQLConnection, IDisposable
    {
        /// <summary>
        /// m_al holds the invoices from RefreshDBColl(), m_alStavki the items from whichever Find
        /// method ran last, and m_allFilterFakturi the result of the filtered overload. Each stays
        /// null until its method first runs, because the constructor sets none of them.
        /// </summary>
        private ArrayList m_al;
        private ArrayList m_alStavki;
        private ArrayList m_allFilterFakturi;
        
        public ArrayList GetFakturi
        {
            get { return m_al; }
        }
        /// <summary>
        /// Counts every row mapped by any of the load methods since construction, because each of
        /// them increments it and none resets it.
        /// </summary>
        private int m_NoOfElements;
        
        /// <summary>
        /// Returns the list object itself, not a copy; a later Find call assigns a new list, so a
        /// reference taken earlier keeps the older items.
        /// </summary>
        public ArrayList GetStavkiVoFaktura
        {
            get
            {
                return m_alStavki;
            }
        }
        
        public ArrayList GetFilterFakturi
        {
            get 
            {
                return m_allFilterFakturi;
            }
        }
        public CDBCollIzlezniFakturi()
        {
        }
        
        /// <summary>
        /// The new list is assigned before the query runs, so after a failed query GetFakturi
        /// returns an empty list rather than the earlier result.
        /// </summary>
        public void RefreshDBColl()
        {
            m_al = new ArrayList();
            // The nested try blocks separate failures: the innermost catch covers reading and
            // mapping rows, the middle one ExecuteReader, and the outer one building the command.
            // Each catch only shows a message.
            try
            {
                SqlClient.SqlCommand cmd = new SqlClient.SqlCommand();
                // The inherited connection is neither opened nor closed here, so it must already
                // be open when this method is called, or ExecuteReader throws and the middle catch
                // reports it.
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblIzleznaFaktura  WHERE TipNaIzleznaFaktura != @TipNaIzleznaFaktura";
                // Rows whose TipNaIzleznaFaktura equals 2 are left out. The value goes in as an
                // Int parameter, not as text in the query.
                cmd.Parameters.Add("@TipNaIzleznaFaktura", System.Data.SqlDbType.Int).Value = 2;
                try
                {
                    SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CIzleznaFaktura Faktura = new CIzleznaFaktura();
                                // Columns converted without an empty-text check must hold values:
                                // Convert throws InvalidCastException on DBNull. The inner catch
                                // reports that error and ends the loop, leaving the rows read so
                                // far in m_al.
                                Faktura.DocumentID = Convert.ToInt32(reader["DokumentID"]);
                                Faktura.Nalog = Convert.ToSingle(reader["Nalog"]);
                                // Text columns go through ToString, which gives an empty string
                                // for DBNull, so a NULL text column becomes an empty string after
                                // Trim.
                                Faktura.Broj = (reader["Broj"].ToString().Trim());
                                Faktura.FirmaSifra = (reader["Firma"].ToString().Trim());
                                Faktura.IspratnicaBroj = (reader["IspratnicaBroj"].ToString().Trim());
                                Faktura.Datum = Convert.ToDateTime(reader["Datum"]);
                                Faktura.DatumNaDDO = Convert.ToDateTime(reader["DatumNaDDO"]);
                                Faktura.Placanje = (reader["Placanje"].ToString().Trim());
                                Faktura.ZiroSmetkaID = (reader["ZiroSmetka"].ToString().Trim());
                                Faktura.ZiroSmetkaIme = (reader["ZiroSmetkaIme"].ToString().Trim());
                                Faktura.DeponentnaBanka = (reader["DeponentnaBanka"].ToString().Trim());
                                Faktura.RabatProcent = Convert.ToSingle(reader["RabatProcent"]);
                                Faktura.RokNaPlacanje = Convert.ToInt32(reader["RokNaPlacanje"]);
                                Faktura.Transport = Convert.ToSingle(reader["Transport"]);
                                Faktura.ManipulativniTrosoci = Convert.ToSingle(reader["ManipulativniTrosoci"]);
                                Faktura.Komentar = (reader["Komentar"].ToString().Trim());
                                Faktura.FakturantID = (reader["Fakturant"].ToString().Trim());
                                Faktura.StokataJaPrimil = (reader["StokataJaPrimil"].ToString().Trim());
                                Faktura.Direktor = (reader["Direktor"].ToString().Trim());
                                Faktura.Iznos = Convert.ToSingle(reader["IznosSoDDV"]);
                                Faktura.DDV = Convert.ToSingle(reader["DDV"]);
                                Faktura.Neto = Convert.ToSingle(reader["NetoBezDDV"]);
                                Faktura.TipNaIzleznaFaktura = Convert.ToInt32(reader["TipNaIzleznaFaktura"]);
                                Faktura.Posrednik = (reader["Posrednik"].ToString().Trim());
                                Faktura.Valuta = (reader["Valuta"].ToString().Trim());
                                // SredenKurs, Paleti, Paketi, BrutoKG and NetoKG may be NULL:
                                // their ToString() is then empty, so they map to 0 instead of
                                // reaching Convert, which would throw.
                                if (reader["SredenKurs"].ToString() != "")
                                {
                                    Faktura.Kurs = Convert.ToSingle(reader["SredenKurs"]);
                                }
                                else
                                {
                                    Faktura.Kurs = 0;
                                }
                                // Only the warehouse code of the Magacin object is filled; its
                                // other members keep the values the new invoice gives them.
                                Faktura.Magacin.MagacinSifra = (reader["Magacin"].ToString().Trim());
                                if (reader["Paleti"].ToString() != "")
                                {
                                    Faktura.Paleti = Convert.ToInt32(reader["Paleti"]);
                                }
                                else
                                {
                                    Faktura.Paleti = 0;
                                }
                                if (reader["Paketi"].ToString() != "")
                                {
                                    Faktura.Paketi = Convert.ToInt32(reader["Paketi"]);
                                }
                                else
                                {
                                    Faktura.Paketi = 0;
                                }
                                if (reader["BrutoKG"].ToString() != "")
                                {
                                    Faktura.BrutoKG = Convert.ToSingle(reader["BrutoKG"]);
                                }
                                else
                                {
                                    Faktura.BrutoKG = 0;
                                }
                                if (reader["NetoKG"].ToString() != "")
                                {
                                    Faktura.NetoKG = Convert.ToSingle(reader["NetoKG"]);
                                }
                                else
                                {
                                    Faktura.NetoKG = 0;
                                }
                                m_al.Add(Faktura);
                                // Incremented after Add, so a row whose mapping throws is neither
                                // stored nor counted.
                                m_NoOfElements++;
                            } //end while
                        } // end if reader rows
                    }//try
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    // The reader is closed even when mapping failed, because the inner catch does
                    // not rethrow. Closing it lets the connection run the next command.
                    if (!(reader.IsClosed))
                        reader.Close();
                }//try 
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }//try 
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Builds a query from the filter. Each non-empty field adds a condition ending in " AND",
        /// and the trailing " AND" is then cut. The sort columns from PodrediPo are appended as
        /// ORDER BY. Results go to m_allFilterFakturi and leave m_al untouched.
        /// </summary>
        public void RefreshDBColl(CPregledFakturi filterFakturi)
        {
            m_allFilterFakturi = new ArrayList();
            string uslov1 = string.Empty;
            string uslov2 = string.Empty;
            string uslov3 = string.Empty;
            string uslov4 = string.Empty;
            string uslov5 = string.Empty;
            string podrediPo = string.Empty;

            // The Firma, Lice and Posrednik conditions use placeholders, and their parameters are
            // added further down under the same tests, so each of these placeholders in the text
            // has a value.
            if (filterFakturi.FirmaSifra != "")
                uslov1 = " Firma = @FirmaSifra AND";
            if (filterFakturi.Lice != "")
                uslov2 = " Fakturant = @Lice AND";
            if (filterFakturi.Posrednik != "")
                uslov3 = " Posrednik=@Posrednik AND";
            // These tests compare ToShortDateString() output with fixed strings, so whether a date
            // condition is added depends on the current culture's short date format.
            if (filterFakturi.OdDatum.ToShortDateString() != "01.01.1755")
                uslov4 = " DatumNaDDO>=@OdDatum AND";
            if (filterFakturi.DoDatum.ToShortDateString() != "01.01.1755")
                uslov5 = " DatumNaDDO<=@DoDatum AND";

            // KoloniZaPodreduvanje quotes each column name, so the PodrediPo text reaches the SQL
            // only as bracketed identifiers, each optionally followed by ASC or DESC.
            podrediPo = " ORDER BY " + KoloniZaPodreduvanje(filterFakturi.PodrediPo);

            string uslov = uslov1 + uslov2 + uslov3 + uslov4 + uslov5;
            // With only FirmaSifra and Lice set, uslov is " Firma = @FirmaSifra AND Fakturant =
            // @Lice AND". Dropping the last four characters removes " AND" and gives "WHERE Firma
            // = @FirmaSifra AND Fakturant = @Lice". With no filter set the string is empty and no
            // WHERE is added.
            if (uslov.Length > 4)
            {
                uslov = "WHERE" + uslov.Substring(0, uslov.Length - 4);
            }

            try
            {
                SqlClient.SqlCommand cmd = new SqlClient.SqlCommand();
                cmd.Connection = m_conn;
                // The WHERE text, which may be empty, and then the ORDER BY clause follow the
                // table name.
                cmd.CommandText = string.Format("SELECT * FROM tblIzleznaFaktura {0}{1}", uslov, podrediPo);

                if (filterFakturi.FirmaSifra != "")
                    cmd.Parameters.Add("@FirmaSifra", System.Data.SqlDbType.NVarChar).Value = filterFakturi.FirmaSifra;
                if (filterFakturi.Lice != "")
                    cmd.Parameters.Add("@Lice", System.Data.SqlDbType.NVarChar).Value = filterFakturi.Lice;
                if (filterFakturi.Posrednik != "")
                    cmd.Parameters.Add("@Posrednik", System.Data.SqlDbType.NVarChar).Value = filterFakturi.Posrednik;
                cmd.Parameters.Add("@PodrediPo", System.Data.SqlDbType.NVarChar).Value = filterFakturi.PodrediPo;
                if (filterFakturi.OdDatum.ToShortDateString() != "  .  .")
                    cmd.Parameters.Add("@OdDatum", System.Data.SqlDbType.DateTime).Value = filterFakturi.OdDatum;
                if (filterFakturi.DoDatum.ToShortDateString() != "  .  .")
                    cmd.Parameters.Add("@DoDatum", System.Data.SqlDbType.DateTime).Value = filterFakturi.DoDatum;

                try
                {
                    // Same three-level error handling as the unfiltered load: mapping errors end
                    // the loop and keep the rows already added, and every failure is shown, not
                    // thrown.
                    SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Rows map as in RefreshDBColl() with the same NULL rules, except
                                // that the warehouse code is not read here.
                                CIzleznaFaktura Faktura = new CIzleznaFaktura();
                                Faktura.DocumentID = Convert.ToInt32(reader["DokumentID"]);
                                Faktura.Nalog = Convert.ToSingle(reader["Nalog"]);
                                Faktura.Broj = (reader["Broj"].ToString().Trim());
                                Faktura.FirmaSifra = (reader["Firma"].ToString().Trim());
                                Faktura.IspratnicaBroj = (reader["IspratnicaBroj"].ToString().Trim());
                                Faktura.Datum = Convert.ToDateTime(reader["Datum"]);
                                Faktura.DatumNaDDO = Convert.ToDateTime(reader["DatumNaDDO"]);
                                Faktura.Placanje = (reader["Placanje"].ToString().Trim());
                                Faktura.ZiroSmetkaID = (reader["ZiroSmetka"].ToString().Trim());
                                Faktura.ZiroSmetkaIme = (reader["ZiroSmetkaIme"].ToString().Trim());
                                Faktura.DeponentnaBanka = (reader["DeponentnaBanka"].ToString().Trim());
                                Faktura.RabatProcent = Convert.ToSingle(reader["RabatProcent"]);
                                Faktura.RokNaPlacanje = Convert.ToInt32(reader["RokNaPlacanje"]);
                                Faktura.Transport = Convert.ToSingle(reader["Transport"]);
                                Faktura.ManipulativniTrosoci = Convert.ToSingle(reader["ManipulativniTrosoci"]);
                                Faktura.Komentar = (reader["Komentar"].ToString().Trim());
                                Faktura.FakturantID = (reader["Fakturant"].ToString().Trim());
                                Faktura.StokataJaPrimil = (reader["StokataJaPrimil"].ToString().Trim());
                                Faktura.Direktor = (reader["Direktor"].ToString().Trim());
                                Faktura.Iznos = Convert.ToSingle(reader["IznosSoDDV"]);
                                Faktura.DDV = Convert.ToSingle(reader["DDV"]);
                                Faktura.Neto = Convert.ToSingle(reader["NetoBezDDV"]);
                                Faktura.TipNaIzleznaFaktura = Convert.ToInt32(reader["TipNaIzleznaFaktura"]);
                                Faktura.Posrednik = (reader["Posrednik"].ToString().Trim());
                                Faktura.Valuta = (reader["Valuta"].ToString().Trim());
                                if (reader["SredenKurs"].ToString() != "")
                                {
                                    Faktura.Kurs = Convert.ToSingle(reader["SredenKurs"]);
                                }
                                else
                                {
                                    Faktura.Kurs = 0;
                                }
                                if (reader["Paleti"].ToString() != "")
                                {
                                    Faktura.Paleti = Convert.ToInt32(reader["Paleti"]);
                                }
                                else
                                {
                                    Faktura.Paleti = 0;
                                }
                                if (reader["Paketi"].ToString() != "")
                                {
                                    Faktura.Paketi = Convert.ToInt32(reader["Paketi"]);
                                }
                                else
                                {
                                    Faktura.Paketi = 0;
                                }
                                if (reader["BrutoKG"].ToString() != "")
                                {
                                    Faktura.BrutoKG = Convert.ToSingle(reader["BrutoKG"]);
                                }
                                else
                                {
                                    Faktura.BrutoKG = 0;
                                }
                                if (reader["NetoKG"].ToString() != "")
                                {
                                    Faktura.NetoKG = Convert.ToSingle(reader["NetoKG"]);
                                }
                                else
                                {
                                    Faktura.NetoKG = 0;
                                }
                                m_allFilterFakturi.Add(Faktura);
                                m_NoOfElements++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!(reader.IsClosed))
                        reader.Close();
                }//try
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }//try
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
     
        /// <summary>
        /// Turns a comma-separated sort list into quoted column names. Each part is trimmed, and a
        /// final ASC or DESC word in any case is split off and uppercased. One pair of outer
        /// brackets is removed with "]]" unescaped, and QuoteIdentifier then wraps the name in
        /// brackets again. For example, "Datum desc, [Broj]" becomes "[Datum] DESC, [Broj]". A null
        /// input gives an empty string.
        /// </summary>
        private static string KoloniZaPodreduvanje(string podrediPo)
        {
            if (podrediPo == null)
                return string.Empty;
            SqlClient.SqlCommandBuilder builder = new SqlClient.SqlCommandBuilder();
            string[] delovi = podrediPo.Split(',');
            for (int i = 0; i < delovi.Length; i++)
            {
                string del = delovi[i].Trim();
                string nasoka = string.Empty;
                int prazno = del.LastIndexOf(' ');
                // A direction is recognised only after a space, so a part with no space, such as
                // "desc" alone, is quoted as a column name.
                if (prazno > 0)
                {
                    string kraj = del.Substring(prazno + 1);
                    if (kraj.Equals("ASC", StringComparison.OrdinalIgnoreCase) || kraj.Equals("DESC", StringComparison.OrdinalIgnoreCase))
                    {
                        nasoka = " " + kraj.ToUpperInvariant();
                        del = del.Substring(0, prazno).TrimEnd();
                    }
                }
                // Stripping existing brackets first keeps "[Broj]" from being quoted a second time
                // as "[[Broj]]]".
                if (del.Length > 1 && del.StartsWith("[") && del.EndsWith("]"))
                    del = del.Substring(1, del.Length - 2).Replace("]]", "]");
                delovi[i] = builder.QuoteIdentifier(del) + nasoka;
            }
            return string.Join(", ", delovi);
        }

        /// <summary>
        /// Replaces m_alStavki with the items of one document read from
        /// viewFakturaStavkiSoProizvodi. FindStavkiSVVoFakturata fills the same list from
        /// tblIzleznaFakturaStavka, so GetStavkiVoFaktura returns the result of whichever ran last.
        /// </summary>
        public void FindStavkiVoFaktura(int docID)
        {
            m_alStavki = new ArrayList();
            try
            {
                SqlClient.SqlCommand cmd = new SqlClient.SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM viewFakturaStavkiSoProizvodi WHERE DokumentID=@DokumentID";
                cmd.Parameters.Add("@DokumentID", System.Data.SqlDbType.Int).Value = docID;
                try
                {
                    SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CStavka StavkaFaktura        = new CStavka();
                                // Proizvod is written through without being created here; the
                                // CStavka constructor creates it.
                                StavkaFaktura.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                StavkaFaktura.Proizvod.ProizvodIme = reader["ProizvodIme"].ToString().Trim();
                                StavkaFaktura.Kolicina       = Convert.ToSingle(reader["Kolicina"]);
                                StavkaFaktura.Proizvod.Edmerka.Edmerka = reader["Edmerka"].ToString().Trim(); 
                                StavkaFaktura.Tarifa         = reader["Tarifa"].ToString().Trim();
                                StavkaFaktura.TarifaProcent = Convert.ToSingle(reader["TarifaProcent"]);
                                StavkaFaktura.RabatProcent   = Convert.ToSingle(reader["RabatProcent"]);
                                StavkaFaktura.ProdaznaCena   = Convert.ToSingle(reader["ProdaznaCena"]);
                                // A NULL StavkaDomasenProizvod leaves DomasenProizvod as the new
                                // CProizvod has it; only a non-empty value is converted.
                                if (reader["StavkaDomasenProizvod"].ToString() != "")
                                {
                                    StavkaFaktura.Proizvod.DomasenProizvod = Convert.ToBoolean(reader["StavkaDomasenProizvod"]);
                                }

                                m_alStavki.Add(StavkaFaktura);
                                m_NoOfElements++;
                            } //end while
                        } // end if reader rows
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!(reader.IsClosed))
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Maps items like FindStavkiVoFaktura but reads tblIzleznaFakturaStavka, where the flag
        /// comes from DomasenProizvod rather than StavkaDomasenProizvod.
        /// </summary>
        public void FindStavkiSVVoFakturata(int docID)
        {
            m_alStavki = new ArrayList();
            try
            {
                SqlClient.SqlCommand cmd = new SqlClient.SqlCommand();
                cmd.Connection = m_conn;
                cmd.CommandText = "SELECT * FROM tblIzleznaFakturaStavka WHERE DokumentID=@DokumentID";
                cmd.Parameters.Add("@DokumentID", System.Data.SqlDbType.Int).Value = docID;
                try
                {
                    SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                    try
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                CStavka StavkaFaktura = new CStavka();
                                StavkaFaktura.Proizvod.ProizvodSifra = reader["ProizvodSifra"].ToString().Trim();
                                StavkaFaktura.Proizvod.ProizvodIme = reader["ProizvodIme"].ToString().Trim();
                                StavkaFaktura.Kolicina = Convert.ToSingle(reader["Kolicina"]);
                                StavkaFaktura.Proizvod.Edmerka.Edmerka = reader["Edmerka"].ToString().Trim();
                                StavkaFaktura.Tarifa = reader["Tarifa"].ToString().Trim();
                                StavkaFaktura.TarifaProcent = Convert.ToSingle(reader["TarifaProcent"]);
                                StavkaFaktura.RabatProcent = Convert.ToSingle(reader["RabatProcent"]);
                                StavkaFaktura.ProdaznaCena = Convert.ToSingle(reader["ProdaznaCena"]);
                                if (reader["DomasenProizvod"].ToString() != "")
                                {
                                    StavkaFaktura.Proizvod.DomasenProizvod = Convert.ToBoolean(reader["DomasenProizvod"]);
                                }
                                m_alStavki.Add(StavkaFaktura);
                                m_NoOfElements++;
                            } //end while
                        } // end if reader rows
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!(reader.IsClosed))
                        reader.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
           
        }

        #endregion
    }
}
