/*
 * Reads saved outgoing invoices and their items from SQL Server over the m_conn connection
 * inherited from CSQLConnection. Each method builds a SqlCommand, runs a reader, maps the first
 * row or all rows into CIzleznaFaktura or CStavka objects, and closes the reader. Exceptions are
 * caught and shown in a message box rather than thrown. The caller then gets the same default
 * result (null, 0, false or an empty list) that a missing row gives.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using evveVio.Magacin;
using evveVio.SQLConnection;

namespace Accounting
{
    public class CVratiIzleznaFaktura : CSQLConnection
    {
        public CVratiIzleznaFaktura()
        {
        }


        //vraka objekt tipa Izlezna Faktura

        public CIzleznaFaktura VratiIzleznaFaktura(int fakturaID)
        {
            // IDs of zero or less skip the query and return null.
            CIzleznaFaktura vrati = null;
            if (fakturaID > 0)
            {
                try
                {
                    var cmdIzlez = new SqlCommand();
                    cmdIzlez.Connection = m_conn;
                    cmdIzlez.CommandText = "SELECT * FROM tblIzleznaFaktura  WHERE DokumentID = @DokumentID";
                    cmdIzlez.Parameters.Add("@DokumentID", SqlDbType.Int).Value = fakturaID;
                    try
                    {
                        // If ExecuteReader itself fails, the middle catch shows the error and no
                        // reader exists, so the close step below is skipped.
                        SqlDataReader drIzlez = cmdIzlez.ExecuteReader();

                        try
                        {
                            if (drIzlez.HasRows)
                            {
                                // Only the first matching row is read.
                                drIzlez.Read();

                                // The object is filled completely before being assigned to vrati,
                                // so a conversion error partway through leaves vrati null rather
                                // than half filled.
                                var tmpIzleznaFaktura = new CIzleznaFaktura();
                                tmpIzleznaFaktura.DocumentID = Convert.ToInt32(drIzlez["DokumentID"]);
                                tmpIzleznaFaktura.Nalog = Convert.ToSingle(drIzlez["Nalog"]);
                                // Text columns are trimmed, so leading and trailing spaces from
                                // the stored values are removed.
                                tmpIzleznaFaktura.Broj = drIzlez["Broj"].ToString().Trim();
                                tmpIzleznaFaktura.FirmaSifra = drIzlez["Firma"].ToString().Trim();
                                tmpIzleznaFaktura.IspratnicaBroj = drIzlez["IspratnicaBroj"].ToString().Trim();
                                // Convert.ToDateTime and Convert.ToSingle throw on a NULL column
                                // (DBNull), and that exception lands in the catch below.
                                tmpIzleznaFaktura.Datum = Convert.ToDateTime(drIzlez["Datum"]);
                                tmpIzleznaFaktura.DatumNaDDO = Convert.ToDateTime(drIzlez["DatumNaDDO"]);
                                tmpIzleznaFaktura.Placanje = drIzlez["Placanje"].ToString().Trim();
                                tmpIzleznaFaktura.ZiroSmetkaID = drIzlez["ZiroSmetka"].ToString().Trim();
                                tmpIzleznaFaktura.ZiroSmetkaIme = drIzlez["ZiroSmetkaIme"].ToString().Trim();
                                tmpIzleznaFaktura.DeponentnaBanka = drIzlez["DeponentnaBanka"].ToString().Trim();
                                // RabatProcent is assigned before DDV and Neto because their
                                // setters divide by (1 - RabatProcent/100). With a stored
                                // NetoBezDDV of 900 and RabatProcent 10, the private net becomes
                                // 1000 and Neto reads back 900.
                                tmpIzleznaFaktura.RabatProcent = Convert.ToSingle(drIzlez["RabatProcent"]);
                                tmpIzleznaFaktura.RokNaPlacanje = Convert.ToInt32(drIzlez["RokNaPlacanje"]);
                                tmpIzleznaFaktura.Transport = Convert.ToSingle(drIzlez["Transport"]);
                                tmpIzleznaFaktura.ManipulativniTrosoci = Convert.ToSingle(drIzlez["ManipulativniTrosoci"]);
                                tmpIzleznaFaktura.Komentar = drIzlez["Komentar"].ToString().Trim();
                                tmpIzleznaFaktura.FakturantID = drIzlez["Fakturant"].ToString().Trim();
                                tmpIzleznaFaktura.StokataJaPrimil = drIzlez["StokataJaPrimil"].ToString().Trim();
                                tmpIzleznaFaktura.Direktor = drIzlez["Direktor"].ToString().Trim();
                                // The IznosSoDDV column goes to Iznos and NetoBezDDV to Neto; the
                                // NetoBezDDV property itself keeps the 0 set by PraznaFaktura.
                                tmpIzleznaFaktura.Iznos = Convert.ToSingle(drIzlez["IznosSoDDV"]);
                                tmpIzleznaFaktura.DDV = Convert.ToSingle(drIzlez["DDV"]);
                                tmpIzleznaFaktura.Neto = Convert.ToSingle(drIzlez["NetoBezDDV"]);
                                tmpIzleznaFaktura.TipNaIzleznaFaktura = Convert.ToInt32(drIzlez["TipNaIzleznaFaktura"]);
                                tmpIzleznaFaktura.Posrednik = drIzlez["Posrednik"].ToString().Trim();
                                tmpIzleznaFaktura.Valuta = drIzlez["Valuta"].ToString().Trim();
                                // DBNull.ToString() gives an empty string, so a NULL SredenKurs,
                                // Paleti, Paketi, BrutoKG or NetoKG becomes 0 instead of throwing.
                                if (drIzlez["SredenKurs"].ToString() != "")
                                    tmpIzleznaFaktura.Kurs = Convert.ToSingle(drIzlez["SredenKurs"]);
                                else
                                    tmpIzleznaFaktura.Kurs = 0;

                                if (drIzlez["Paleti"].ToString() != "")
                                {
                                    tmpIzleznaFaktura.Paleti = Convert.ToInt32(drIzlez["Paleti"]);
                                }
                                else
                                {
                                    tmpIzleznaFaktura.Paleti = 0;
                                }
                                if (drIzlez["Paketi"].ToString() != "")
                                {
                                    tmpIzleznaFaktura.Paketi = Convert.ToInt32(drIzlez["Paketi"]);
                                }
                                else
                                {
                                    tmpIzleznaFaktura.Paketi = 0;
                                }
                                if (drIzlez["BrutoKG"].ToString() != "")
                                {
                                    tmpIzleznaFaktura.BrutoKG = Convert.ToSingle(drIzlez["BrutoKG"]);
                                }
                                else
                                {
                                    tmpIzleznaFaktura.BrutoKG = 0;
                                }
                                if (drIzlez["NetoKG"].ToString() != "")
                                {
                                    tmpIzleznaFaktura.NetoKG = Convert.ToSingle(drIzlez["NetoKG"]);
                                }
                                else
                                {
                                    tmpIzleznaFaktura.NetoKG = 0;
                                }
                                vrati = tmpIzleznaFaktura;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors while reading or converting are only shown; execution
                            // continues to close the reader and return vrati.
                            MessageBox.Show(ex.Message.ToString());
                        }
                        // Reached whether or not mapping failed, because the catch above takes
                        // every exception.
                        if (!drIzlez.IsClosed)
                            drIzlez.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            return vrati;
        }

        public float VratiFakturaKurs(int fakturaID)
        {
            // Same pattern as VratiIzleznaFaktura but selects only SredenKurs. A missing row, a
            // NULL value, an ID of zero or less, or any error all give 0.
            var vrati = 0F;
            if (fakturaID > 0)
            {
                try
                {
                    var cmdIzlez = new SqlCommand();
                    cmdIzlez.Connection = m_conn;
                    cmdIzlez.CommandText = "SELECT SredenKurs FROM tblIzleznaFaktura  WHERE DokumentID = @DokumentID";
                    cmdIzlez.Parameters.Add("@DokumentID", SqlDbType.Int).Value = fakturaID;
                    try
                    {
                        SqlDataReader drIzlez = cmdIzlez.ExecuteReader();

                        try
                        {
                            if (drIzlez.HasRows)
                            {
                                drIzlez.Read();
                                if (drIzlez["SredenKurs"].ToString() != "")
                                {
                                    vrati = Convert.ToSingle(drIzlez["SredenKurs"]);
                                }
                                else
                                {
                                    vrati = 0;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message.ToString());
                        }
                        if (!drIzlez.IsClosed)
                            drIzlez.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            return vrati;
        }

        public float VratiKolicinaPoStavka(int docID, string proizvodSifra)
        {
            // Returns Kolicina of the first row for this document and product code; if the product
            // appears in several rows only one is seen, and with no row the result is 0. docID is
            // not checked for being positive.
            var vrati = 0F;
            try
            {
                var myCommand = new SqlCommand();
                myCommand.Connection = m_conn;
                myCommand.CommandText = "SELECT * FROM tblIzleznaFakturaStavka WHERE DokumentID = @DokumentID AND ProizvodSifra = @ProizvodSifra ";
                myCommand.Parameters.Add("@DokumentID", SqlDbType.Int).Value = docID;
                // A null product code is sent as an empty string, because SqlClient reports a
                // parameter whose value is null, rather than DBNull, as not supplied.
                myCommand.Parameters.AddWithValue("@ProizvodSifra", proizvodSifra ?? string.Empty);
                try
                {
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    try
                    {
                        if (myReader.HasRows)
                        {
                            myReader.Read();
                            // A NULL Kolicina makes Convert.ToSingle throw; the catch shows it and
                            // the result stays 0.
                            vrati = Convert.ToSingle(myReader["Kolicina"]);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!myReader.IsClosed)
                        myReader.Close();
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

            return vrati;
        }

        /** Proverava dali postoi stavka so odredena primarna sifra vo izlezna faktura
         * @param Integer docID
         * @param String sifra
       * @return bool */


        public bool ProveriPostoiStavkaVoFaktura(int docID, string proizvodSifra)
        {
            // Runs the same query as VratiKolicinaPoStavka but only asks whether any row came
            // back, so one or more matches give true; errors show a message and give false.
            var vrati = false;
            try
            {
                var myCommand = new SqlCommand();
                myCommand.Connection = m_conn;
                myCommand.CommandText = "SELECT * FROM tblIzleznaFakturaStavka WHERE DokumentID = @DokumentID AND ProizvodSifra = @ProizvodSifra ";
                myCommand.Parameters.Add("@DokumentID", SqlDbType.Int).Value = docID;
                myCommand.Parameters.AddWithValue("@ProizvodSifra", proizvodSifra ?? string.Empty);

                try
                {
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    try
                    {
                        // Read is never called; HasRows alone answers the question.
                        if (myReader.HasRows)
                        {
                            vrati = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!myReader.IsClosed)
                        myReader.Close();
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

            return vrati;
        }


        /** vraka gi stavkite na izleznata faktura so odredenoto docID *****/

        public ArrayList VratiStavkiVoFaktura(int docID)
        {
            // Builds one CStavka per row for the document, in the order the server returns them;
            // an empty list means either no rows or an error.
            var stavki = new ArrayList();

            try
            {
                var myCommand = new SqlCommand();
                myCommand.Connection = m_conn;
                // docID is an int, so the text placed between the quotes holds only digits and
                // possibly a leading minus sign.
                myCommand.CommandText = "SELECT * FROM tblIzleznaFakturaStavka WHERE DokumentID='" + docID + "'";
                try
                {
                    SqlDataReader myReader = myCommand.ExecuteReader();

                    try
                    {
                        if (myReader.HasRows)
                        {
                            while (myReader.Read())
                            {
                                var tmpStavka = new CStavka();
                                // Proizvod and its Edmerka are written through directly, so
                                // CStavka must already hold them. Only these eight columns are
                                // copied, and the item's other values keep their defaults.
                                tmpStavka.Proizvod.ProizvodSifra = myReader["ProizvodSifra"].ToString().Trim();
                                tmpStavka.Proizvod.ProizvodIme = myReader["ProizvodIme"].ToString().Trim();
                                tmpStavka.Kolicina = Convert.ToSingle(myReader["Kolicina"]);
                                tmpStavka.Proizvod.Edmerka.Edmerka = myReader["Edmerka"].ToString().Trim();
                                tmpStavka.Tarifa = myReader["Tarifa"].ToString().Trim();
                                tmpStavka.TarifaProcent = Convert.ToSingle(myReader["TarifaProcent"]);
                                tmpStavka.RabatProcent = Convert.ToSingle(myReader["RabatProcent"]);
                                tmpStavka.ProdaznaCena = Convert.ToSingle(myReader["ProdaznaCena"]);

                                stavki.Add(tmpStavka);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A conversion error on one row stops the loop, so the list keeps the
                        // items read before it.
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!myReader.IsClosed)
                        myReader.Close();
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

            return stavki;
        }

        public ArrayList VratiStavkiVoFaktura(int docID, SqlTransaction trans)
        {
            // Same mapping as the overload above, for callers that read inside an open
            // transaction.
            var stavki = new ArrayList();

            try
            {
                var myCommand = new SqlCommand();
                myCommand.Connection = m_conn;
                // SqlClient requires a command on a connection with a pending local transaction to
                // carry that transaction, or ExecuteReader throws; trans must belong to m_conn.
                myCommand.Transaction = trans;
                myCommand.CommandText = "SELECT * FROM tblIzleznaFakturaStavka WHERE DokumentID='" + docID + "'";
                try
                {
                    SqlDataReader myReader = myCommand.ExecuteReader();

                    try
                    {
                        if (myReader.HasRows)
                        {
                            while (myReader.Read())
                            {
                                var tmpStavka = new CStavka();
                                tmpStavka.Proizvod.ProizvodSifra = myReader["ProizvodSifra"].ToString().Trim();
                                tmpStavka.Proizvod.ProizvodIme = myReader["ProizvodIme"].ToString().Trim();
                                tmpStavka.Kolicina = Convert.ToSingle(myReader["Kolicina"]);
                                tmpStavka.Proizvod.Edmerka.Edmerka = myReader["Edmerka"].ToString().Trim();
                                tmpStavka.Tarifa = myReader["Tarifa"].ToString().Trim();
                                tmpStavka.TarifaProcent = Convert.ToSingle(myReader["TarifaProcent"]);
                                tmpStavka.RabatProcent = Convert.ToSingle(myReader["RabatProcent"]);
                                tmpStavka.ProdaznaCena = Convert.ToSingle(myReader["ProdaznaCena"]);

                                stavki.Add(tmpStavka);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString());
                    }
                    if (!myReader.IsClosed)
                        myReader.Close();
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

            return stavki;
        }
    } //End of CVratiIzleznaFaktura class
} //End of Accounting namespace
