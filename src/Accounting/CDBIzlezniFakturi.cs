/*
 * Writes outgoing invoices to SQL Server through the connection m_conn, which this class uses but
 * does not declare. Each invoice is stored as a header row in tblIzleznaFaktura and one row per
 * line in tblIzleznaFakturaStavka, both keyed by the document id. Each method runs its writes in
 * one SqlTransaction on m_conn, so m_conn must already be open. A caught failure is rolled back,
 * shown in a message box and returned as false rather than thrown. Two saves also move stock: they
 * subtract line quantities from tblMagacinSintetika and log outgoing movement rows in
 * tblMagacinAnalitika. SaveIzleznaFakturaMagacin first gives back the stock that the document's
 * previous save took, then deletes and rewrites everything.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// Data-access class for outgoing invoices. Each public method opens its own SqlTransaction on
	/// the shared m_conn, so two of these calls on one connection must not overlap. Callers learn
	/// about failures only through the bool result; the message has already been shown to the user.
	/// </summary>
	internal class CDBIzlezniFakturi : CSQLConnection, IDisposable
    {
		/// <summary>
		/// Does no setup of its own. The connection used by every method is m_conn, which is not
		/// declared in this class.
		/// </summary>
		public CDBIzlezniFakturi()
		{
		}

		/// <summary>
		/// Turns any field into the text sent for NVarChar parameters. Convert.ToString(object)
		/// gives an empty string for null, so a missing value is stored as "" rather than as a
		/// database NULL. Formattable values use the current culture, so 1.5 can become "1,5" under
		/// a culture that uses a decimal comma.
		/// </summary>
		private static string Tekst(object Vrednost)
		{
			return Convert.ToString(Vrednost);
		}

		/// <summary>
		/// Saves the header and lines without touching stock. If a header with this DokumentID
		/// already exists, it is updated and its lines are replaced; otherwise both are inserted.
		/// The existence test, the header write and all line writes share one transaction, so a
		/// failure part way through leaves neither a half-written header nor a partial line set.
		/// </summary>
		public bool SaveIzlezFaktura(CIzleznaFaktura IzleznaFaktura)
		{
			bool Uspeh = true;
			// The line count is taken once. The loops below index Stavki from 0 to this count, so
			// the list must not change while the save runs.
			int Brstavki = IzleznaFaktura.Stavki.Count;
			SqlTransaction myTransaction = null;

			try
			{
				SqlCommand cmdCommand = new SqlCommand();
				cmdCommand.Connection = m_conn;

				cmdCommand.CommandText = "SELECT * FROM tblIzleznaFaktura WHERE DokumentID = @DokumentID ";
				// This parameter stays on cmdCommand for the whole method. The UPDATE, DELETE and
				// INSERT texts set later on the same command all reuse it, so it must not be
				// removed or renamed.
				cmdCommand.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
				
				// The transaction starts before the existence check, so the check and the writes
				// that depend on it are part of one unit of work.
				myTransaction = m_conn.BeginTransaction();
				// SqlClient refuses to run a command on a connection with a pending local
				// transaction unless the command carries that transaction, which is why every
				// command here, including the per-line ones, sets Transaction.
				cmdCommand.Transaction = myTransaction;
				// The reader is used only for HasRows, which is true when at least one header row
				// has this DokumentID.
				SqlDataReader drIzleznaFaktura = cmdCommand.ExecuteReader();

				if (drIzleznaFaktura.HasRows)
				{
					// The reader must be closed before cmdCommand runs again, because SqlClient
					// allows only one open reader per connection unless multiple active result
					// sets are enabled.
					drIzleznaFaktura.Close();

					// The UPDATE leaves the Broj column as stored; only the INSERT branch writes
					// Broj. Paleti, Paketi, BrutoKG and NetoKG are written here as well as in the
					// insert.
					cmdCommand.CommandText = "UPDATE tblIzleznaFaktura SET " +
						" Firma = @Firma" +
						", IspratnicaBroj = @IspratnicaBroj" +
                        ",Nalog=@Nalog" +
						", Datum = @Datum" +
						", DatumNaDDO = @DatumNaDDO" +
						", RokNaPlacanje = @RokNaPlacanje" +
						", ZiroSmetka = @ZiroSmetka" +
						", ZiroSmetkaIme = @ZiroSmetkaIme" +
						", DeponentnaBanka = @DeponentnaBanka" +
						", Placanje = @Placanje" +
						", RabatProcent=@FakturaRabatProcent" +
						", Transport=@Transport" +
						", ManipulativniTrosoci=@ManipulativniTrosoci" +
						", Komentar = @Komentar" +
						", Fakturant = @Fakturant" +
						", StokataJaPrimil = @StokataJaPrimil" +
						", Direktor = @Direktor" +
						", DDV = @DDV" +
						", IznosSoDDV = @Iznos" +
						", NetoBezDDV = @NetoBezDDV" +
						", TipNaIzleznaFaktura = @TipNaIzleznaFaktura" +
						", Posrednik = @Posrednik" +
						", Valuta = @Valuta" +
						", SredenKurs = @SredenKurs" +

						", Paleti = @Paleti" +
						", Paketi = @Paketi" +
						", BrutoKG = @BrutoKG" +
						", NetoKG = @NetoKG" +
						           
						" WHERE DokumentID = @DokumentID ";

					// These parameters are appended to the collection that already holds
					// @DokumentID, so the UPDATE text can refer to all of them.
					cmdCommand.Parameters.Add("@Firma", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FirmaSifra);
					cmdCommand.Parameters.Add("@IspratnicaBroj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.IspratnicaBroj);
					cmdCommand.Parameters.Add("@RokNaPlacanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.RokNaPlacanje);
					cmdCommand.Parameters.Add("@ZiroSmetka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaID);
					cmdCommand.Parameters.Add("@ZiroSmetkaIme", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaIme);
					cmdCommand.Parameters.Add("@DeponentnaBanka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DeponentnaBanka);
					cmdCommand.Parameters.Add("@Placanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Placanje);
					cmdCommand.Parameters.Add("@Komentar", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Komentar);
					cmdCommand.Parameters.Add("@Fakturant", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FakturantID);
					cmdCommand.Parameters.Add("@StokataJaPrimil", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.StokataJaPrimil);
					cmdCommand.Parameters.Add("@Direktor", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Direktor);
					cmdCommand.Parameters.Add("@Posrednik", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Posrednik);
					cmdCommand.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Valuta);

					// Nalog is sent as a Float. Text fields went through Tekst above, while these
					// numeric and date values are passed as they are.
					cmdCommand.Parameters.Add("@Nalog", SqlDbType.Float).Value = IzleznaFaktura.Nalog;
					cmdCommand.Parameters.Add("@Datum", SqlDbType.DateTime).Value = IzleznaFaktura.Datum;
					cmdCommand.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = IzleznaFaktura.DatumNaDDO;
					cmdCommand.Parameters.Add("@DDV", SqlDbType.Float).Value = IzleznaFaktura.DDV;
					// Column names and property names differ here: IznosSoDDV takes Iznos,
					// NetoBezDDV takes Neto, SredenKurs takes Kurs, and RabatProcent uses the
					// parameter named @FakturaRabatProcent.
					cmdCommand.Parameters.Add("@Iznos", SqlDbType.Float).Value = IzleznaFaktura.Iznos;
					cmdCommand.Parameters.Add("@NetoBezDDV", SqlDbType.Float).Value = IzleznaFaktura.Neto;
					cmdCommand.Parameters.Add("@FakturaRabatProcent", SqlDbType.Float).Value = IzleznaFaktura.RabatProcent;
					cmdCommand.Parameters.Add("@Transport", SqlDbType.Float).Value = IzleznaFaktura.Transport;
					cmdCommand.Parameters.Add("@ManipulativniTrosoci", SqlDbType.Float).Value = IzleznaFaktura.ManipulativniTrosoci;
					cmdCommand.Parameters.Add("@TipNaIzleznaFaktura", SqlDbType.Int).Value = IzleznaFaktura.TipNaIzleznaFaktura;
					cmdCommand.Parameters.Add("@SredenKurs", SqlDbType.Float).Value = IzleznaFaktura.Kurs;

					cmdCommand.Parameters.Add("@Paleti", SqlDbType.Int).Value = IzleznaFaktura.Paleti;
					cmdCommand.Parameters.Add("@Paketi", SqlDbType.Int).Value = IzleznaFaktura.Paketi;
					cmdCommand.Parameters.Add("@BrutoKG", SqlDbType.Float).Value = IzleznaFaktura.BrutoKG;
					cmdCommand.Parameters.Add("@NetoKG", SqlDbType.Float).Value = IzleznaFaktura.NetoKG;

					cmdCommand.ExecuteNonQuery();

					// All existing lines of the document are deleted and then rewritten from
					// Stavki, so lines removed in the UI disappear and RedenBroj is renumbered
					// from 1. The command still carries every header parameter, but this text uses
					// only @DokumentID.
					cmdCommand.CommandText = "DELETE FROM tblIzleznaFakturaStavka WHERE DokumentID=@DokumentID ";

					cmdCommand.ExecuteNonQuery();

					// With zero lines, the header keeps no lines, because the DELETE above has
					// already run.
					if(Brstavki!=0)
					{
					
						// redenbr counts only lines that are written, so the stored RedenBroj
						// values have no gaps.
						int redenbr=0;

						for (int i=0;i<Brstavki;i++)
						{
							CStavka iStavka = (CStavka)IzleznaFaktura.Stavki[i];

							// A line with an empty product code is treated as blank and skipped.
							// For codes "A", "", "B", the rows written are A with RedenBroj 1 and
							// B with RedenBroj 2.
							if (iStavka.Proizvod.ProizvodSifra != "")
							{
							
								redenbr++;

								// A fresh command is built for each line, so each INSERT has
								// exactly one set of parameters. It must be given the transaction,
								// as noted for cmdCommand.
								SqlCommand cmdIzleznaFakturaStavka = new SqlCommand();
								cmdIzleznaFakturaStavka.Connection = m_conn;
								cmdIzleznaFakturaStavka.Transaction = myTransaction;
								
								// The product's bool DomasenProizvod is turned into the text "1"
								// or "0" and placed in the SQL as an N'' literal.
								string DomasenProizvod = "1";
						
								if (!iStavka.Proizvod.DomasenProizvod)
								{
									DomasenProizvod = "0";
								}
						
								// Only the counter and the "1"/"0" flag are concatenated into the
								// SQL text. The RedenBroj value is written as a quoted string and
								// converted by the server to the column's type.
								cmdIzleznaFakturaStavka.CommandText = "INSERT INTO tblIzleznaFakturaStavka ( DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Kolicina " +
									",  ProdaznaCena, Edmerka, Tarifa, TarifaProcent, RabatProcent, DomasenProizvod ) " +
									"VALUES (@DokumentID, '" + redenbr.ToString() + "', @ProizvodSifra, " +
									"@ProizvodIme, @Kolicina , @ProdaznaCena" +
									", @Edmerka, " +
									"@Tarifa, " + 
		                            " @TarifaProcent , @RabatProcent" +
									", N'" + DomasenProizvod + "' )";

								cmdIzleznaFakturaStavka.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
								cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
								cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodIme);
								// The unit of measure is read through Proizvod.Edmerka, so that
								// object must not be null for any line with a product code.
								cmdIzleznaFakturaStavka.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.Edmerka.Edmerka);
								cmdIzleznaFakturaStavka.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = Tekst(iStavka.Tarifa);
								cmdIzleznaFakturaStavka.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
								cmdIzleznaFakturaStavka.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = iStavka.ProdaznaCena;
								cmdIzleznaFakturaStavka.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = iStavka.TarifaProcent;
								cmdIzleznaFakturaStavka.Parameters.Add("@RabatProcent", SqlDbType.Float).Value = iStavka.RabatProcent;

								cmdIzleznaFakturaStavka.ExecuteNonQuery();
							}
						}
					}
				}
				else
				{
					// Insert branch: no header exists yet, so the reader is closed for the same
					// one-reader rule and the header is created from scratch.
					drIzleznaFaktura.Close();

					// Unlike the UPDATE, this statement writes Broj, so Broj is set only when the
					// document is first saved by this method.
					cmdCommand.CommandText = "INSERT INTO tblIzleznaFaktura (DokumentID, Broj, Nalog," +
						"Firma, Datum, DatumNaDDO, RokNaPlacanje, ZiroSmetka, ZiroSmetkaIme, DeponentnaBanka, Placanje, RabatProcent," +
						"Transport, ManipulativniTrosoci, Komentar, Fakturant, StokataJaPrimil, DDV, IznosSoDDV, NetoBezDDV, Posrednik, " +
						"Direktor, IspratnicaBroj, TipNaIzleznaFaktura, Valuta, SredenKurs, Paleti, Paketi, BrutoKG, NetoKG) " +
						"VALUES ( @DokumentID" +  
						", @Broj" +
						", @Nalog, @Firma" +  
                        ", @Datum" +
						",@DatumNaDDO, @RokNaPlacanje, @ZiroSmetka, " +
						"@ZiroSmetkaIme, @DeponentnaBanka, @Placanje, @FakturaRabatProcent" +
						", @Transport, @ManipulativniTrosoci, @Komentar, @Fakturant" +
						", @StokataJaPrimil,  @DDV, " +
						" @Iznos, @NetoBezDDV, " +
						"@Posrednik, @Direktor, @IspratnicaBroj, @TipNaIzleznaFaktura" +
						", @Valuta, @SredenKurs" +
						", @Paleti, @Paketi, @BrutoKG, @NetoKG" +
						") ";

					cmdCommand.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Broj);
					cmdCommand.Parameters.Add("@Firma", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FirmaSifra);
					cmdCommand.Parameters.Add("@RokNaPlacanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.RokNaPlacanje);
					cmdCommand.Parameters.Add("@ZiroSmetka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaID);
					cmdCommand.Parameters.Add("@ZiroSmetkaIme", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaIme);
					cmdCommand.Parameters.Add("@DeponentnaBanka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DeponentnaBanka);
					cmdCommand.Parameters.Add("@Placanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Placanje);
					cmdCommand.Parameters.Add("@Komentar", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Komentar);
					cmdCommand.Parameters.Add("@Fakturant", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FakturantID);
					cmdCommand.Parameters.Add("@StokataJaPrimil", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.StokataJaPrimil);
					cmdCommand.Parameters.Add("@Posrednik", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Posrednik);
					cmdCommand.Parameters.Add("@Direktor", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Direktor);
					cmdCommand.Parameters.Add("@IspratnicaBroj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.IspratnicaBroj);
					cmdCommand.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Valuta);

					cmdCommand.Parameters.Add("@Nalog", SqlDbType.Float).Value = IzleznaFaktura.Nalog;
					cmdCommand.Parameters.Add("@Datum", SqlDbType.DateTime).Value = IzleznaFaktura.Datum;
					cmdCommand.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = IzleznaFaktura.DatumNaDDO;
					cmdCommand.Parameters.Add("@DDV", SqlDbType.Float).Value = IzleznaFaktura.DDV;
					cmdCommand.Parameters.Add("@Iznos", SqlDbType.Float).Value = IzleznaFaktura.Iznos;
					cmdCommand.Parameters.Add("@NetoBezDDV", SqlDbType.Float).Value = IzleznaFaktura.Neto;
					cmdCommand.Parameters.Add("@FakturaRabatProcent", SqlDbType.Float).Value = IzleznaFaktura.RabatProcent;
					cmdCommand.Parameters.Add("@Transport", SqlDbType.Float).Value = IzleznaFaktura.Transport;
					cmdCommand.Parameters.Add("@ManipulativniTrosoci", SqlDbType.Float).Value = IzleznaFaktura.ManipulativniTrosoci;
					cmdCommand.Parameters.Add("@TipNaIzleznaFaktura", SqlDbType.Int).Value = IzleznaFaktura.TipNaIzleznaFaktura;
					cmdCommand.Parameters.Add("@SredenKurs", SqlDbType.Float).Value = IzleznaFaktura.Kurs;
					cmdCommand.Parameters.Add("@Paleti", SqlDbType.Int).Value = IzleznaFaktura.Paleti;
					cmdCommand.Parameters.Add("@Paketi", SqlDbType.Int).Value = IzleznaFaktura.Paketi;
					cmdCommand.Parameters.Add("@BrutoKG", SqlDbType.Float).Value = IzleznaFaktura.BrutoKG;
					cmdCommand.Parameters.Add("@NetoKG", SqlDbType.Float).Value = IzleznaFaktura.NetoKG;

					cmdCommand.ExecuteNonQuery();

					// This line loop repeats the update branch's loop. The branch has no DELETE,
					// because a new document has no stored lines yet.
					if(Brstavki!=0)
					{
					
						int redenbr=0;

						for(int i=0; i<Brstavki; i++)
						{
							CStavka iStavka = (CStavka)IzleznaFaktura.Stavki[i];
							
							if(iStavka.Proizvod.ProizvodSifra != "")
							{
							
								redenbr++;

								SqlCommand cmdIzleznaFakturaStavka = new SqlCommand();
								cmdIzleznaFakturaStavka.Connection = m_conn;
								cmdIzleznaFakturaStavka.Transaction = myTransaction;
								
								string DomasenProizvod = "1";
						
								if (!iStavka.Proizvod.DomasenProizvod)
								{
									DomasenProizvod = "0";
								}
						
								cmdIzleznaFakturaStavka.CommandText = "INSERT INTO tblIzleznaFakturaStavka ( DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Kolicina " +
									",  ProdaznaCena, Edmerka, Tarifa, TarifaProcent, RabatProcent, DomasenProizvod ) " +
									"VALUES (@DokumentID, '" + redenbr.ToString() + "', @ProizvodSifra, " +
									"@ProizvodIme, @Kolicina, @ProdaznaCena, @Edmerka, " +
									"@Tarifa, " + 
		                            " @TarifaProcent, @RabatProcent" +
									", N'" + DomasenProizvod + "' )";
						
								cmdIzleznaFakturaStavka.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
								cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
								cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodIme);
								cmdIzleznaFakturaStavka.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.Edmerka.Edmerka);
								cmdIzleznaFakturaStavka.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = Tekst(iStavka.Tarifa);
								cmdIzleznaFakturaStavka.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
								cmdIzleznaFakturaStavka.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = iStavka.ProdaznaCena;
								cmdIzleznaFakturaStavka.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = iStavka.TarifaProcent;
								cmdIzleznaFakturaStavka.Parameters.Add("@RabatProcent", SqlDbType.Float).Value = iStavka.RabatProcent;

								cmdIzleznaFakturaStavka.ExecuteNonQuery();
							}
						}
					}
				}
				
				// Commit failures are caught here, rolled back, shown to the user and return false.
				// An exception thrown earlier goes to the outer catch, which rolls back and returns
				// false.
				try
				{
					myTransaction.Commit();
				}
				catch(Exception myException)
				{
					myTransaction.Rollback();
					MessageBox.Show(myException.Message.ToString());
					Uspeh = false;
				}
				
				// Clearing the reference tells the outer catch that no transaction remains to roll
				// back.
				myTransaction=null;
			

			}
		catch (Exception ex)
			{
			// SqlTransaction.Connection becomes null once the transaction has been committed or
			// rolled back, so this test skips a second rollback. It also covers a null transaction
			// when BeginTransaction itself failed.
			if (myTransaction != null && myTransaction.Connection != null)
				myTransaction.Rollback();
			MessageBox.Show(ex.Message.ToString());
			Uspeh = false;
		}
		// true only if every statement and the commit succeeded.
		return Uspeh;
	
	}

		/// <summary>
		/// Stock-moving save in which an existing document is updated in place rather than deleted
		/// and rewritten. The update branch subtracts the new quantities from tblMagacinSintetika
		/// but does not give back the quantities from the previous save and writes no
		/// tblMagacinAnalitika rows; only the insert branch logs movements. Its header statements
		/// include Magacin but not Paleti, Paketi, BrutoKG or NetoKG.
		/// </summary>
		public bool SaveIzleznaFakturaMagacin_staraSoUpdate(CIzleznaFaktura IzleznaFaktura)
		{
			bool Uspeh = true;
			int Brstavki = IzleznaFaktura.Stavki.Count;
			SqlTransaction myTransaction = null;

			try
			{
				SqlCommand cmdCommand = new SqlCommand();
				cmdCommand.Connection = m_conn;

				cmdCommand.CommandText = "SELECT * FROM tblIzleznaFaktura WHERE DokumentID = @DokumentID ";
				cmdCommand.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
				
				myTransaction = m_conn.BeginTransaction();
				cmdCommand.Transaction = myTransaction;
				SqlDataReader drIzleznaFaktura = cmdCommand.ExecuteReader();

				if (drIzleznaFaktura.HasRows)
				{
					drIzleznaFaktura.Close();

					// Magacin is stored as the warehouse code (MagacinSifra), while the stock
					// tables below are keyed by the numeric MagacinID.
					cmdCommand.CommandText = "UPDATE tblIzleznaFaktura SET " +
						" Firma = @Firma" +
						", IspratnicaBroj=@IspratnicaBroj" +
                        ",Nalog=@Nalog" +
						", Datum = @Datum" +
						", DatumNaDDO = @DatumNaDDO" +
						", RokNaPlacanje=@RokNaPlacanje" +
						", ZiroSmetka=@ZiroSmetka" +
						", ZiroSmetkaIme=@ZiroSmetkaIme" +
						", DeponentnaBanka=@DeponentnaBanka" +
						", Placanje=@Placanje" +
						", RabatProcent=@FakturaRabatProcent" +
						", Transport=@Transport" +
						", ManipulativniTrosoci=@ManipulativniTrosoci" +
						", Komentar=@Komentar" +
						", Fakturant=@Fakturant" +
						", StokataJaPrimil=@StokataJaPrimil" +
						", Direktor=@Direktor" +
						", DDV = @DDV" +
						", IznosSoDDV = @Iznos" +
						", NetoBezDDV = @NetoBezDDV" +
						", TipNaIzleznaFaktura = @TipNaIzleznaFaktura" +
						", Posrednik = @Posrednik" +
						", Valuta = @Valuta" +
						", SredenKurs = @SredenKurs" +
						", Magacin = @Magacin" +
						" WHERE DokumentID = @DokumentID ";

					cmdCommand.Parameters.Add("@Firma", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FirmaSifra);
					cmdCommand.Parameters.Add("@IspratnicaBroj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.IspratnicaBroj);
					cmdCommand.Parameters.Add("@RokNaPlacanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.RokNaPlacanje);
					cmdCommand.Parameters.Add("@ZiroSmetka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaID);
					cmdCommand.Parameters.Add("@ZiroSmetkaIme", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaIme);
					cmdCommand.Parameters.Add("@DeponentnaBanka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DeponentnaBanka);
					cmdCommand.Parameters.Add("@Placanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Placanje);
					cmdCommand.Parameters.Add("@Komentar", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Komentar);
					cmdCommand.Parameters.Add("@Fakturant", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FakturantID);
					cmdCommand.Parameters.Add("@StokataJaPrimil", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.StokataJaPrimil);
					cmdCommand.Parameters.Add("@Direktor", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Direktor);
					cmdCommand.Parameters.Add("@Posrednik", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Posrednik);
					cmdCommand.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Valuta);
					cmdCommand.Parameters.Add("@Magacin", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Magacin.MagacinSifra);

					cmdCommand.Parameters.Add("@Nalog", SqlDbType.Float).Value = IzleznaFaktura.Nalog;
					cmdCommand.Parameters.Add("@Datum", SqlDbType.DateTime).Value = IzleznaFaktura.Datum;
					cmdCommand.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = IzleznaFaktura.DatumNaDDO;
					cmdCommand.Parameters.Add("@DDV", SqlDbType.Float).Value = IzleznaFaktura.DDV;
					cmdCommand.Parameters.Add("@Iznos", SqlDbType.Float).Value = IzleznaFaktura.Iznos;
					cmdCommand.Parameters.Add("@NetoBezDDV", SqlDbType.Float).Value = IzleznaFaktura.Neto;
					cmdCommand.Parameters.Add("@FakturaRabatProcent", SqlDbType.Float).Value = IzleznaFaktura.RabatProcent;
					cmdCommand.Parameters.Add("@Transport", SqlDbType.Float).Value = IzleznaFaktura.Transport;
					cmdCommand.Parameters.Add("@ManipulativniTrosoci", SqlDbType.Float).Value = IzleznaFaktura.ManipulativniTrosoci;
					cmdCommand.Parameters.Add("@TipNaIzleznaFaktura", SqlDbType.Int).Value = IzleznaFaktura.TipNaIzleznaFaktura;
					cmdCommand.Parameters.Add("@SredenKurs", SqlDbType.Float).Value = IzleznaFaktura.Kurs;

					// The header is written first, so the line rows that follow always belong to a
					// header updated within the same transaction.
					cmdCommand.ExecuteNonQuery();

					// brisenje na stavkite
					cmdCommand.CommandText = "DELETE FROM tblIzleznaFakturaStavka WHERE DokumentID=@DokumentID ";

					cmdCommand.ExecuteNonQuery();
					// vnesuvanje na novi stavki
					if(Brstavki!=0)
					{
					
						int redenbr=0;

						for (int i=0;i<Brstavki;i++)
						{
							CStavka iStavka = (CStavka)IzleznaFaktura.Stavki[i];

							if (iStavka.Proizvod.ProizvodSifra != "")
							{
							
								redenbr++;

								SqlCommand cmdIzleznaFakturaStavka = new SqlCommand();
								cmdIzleznaFakturaStavka.Connection = m_conn;
								cmdIzleznaFakturaStavka.Transaction = myTransaction;
						
								// This line insert has no DomasenProizvod column, so that column
								// gets whatever the table supplies for a missing value.
								cmdIzleznaFakturaStavka.CommandText = "INSERT INTO tblIzleznaFakturaStavka ( DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Kolicina " +
									",ProdaznaCena, Edmerka, Tarifa, TarifaProcent, RabatProcent) " +
									"VALUES (@DokumentID, '" + redenbr.ToString() + "', @ProizvodSifra, " +
									"@ProizvodIme, @Kolicina , @ProdaznaCena, @Edmerka, " +
									"@Tarifa,  @TarifaProcent" +
									" , @RabatProcent )";

								cmdIzleznaFakturaStavka.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
								cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
								cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodIme);
								cmdIzleznaFakturaStavka.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.Edmerka.Edmerka);
								cmdIzleznaFakturaStavka.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = Tekst(iStavka.Tarifa);
								cmdIzleznaFakturaStavka.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
								cmdIzleznaFakturaStavka.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = iStavka.ProdaznaCena;
								cmdIzleznaFakturaStavka.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = iStavka.TarifaProcent;
								cmdIzleznaFakturaStavka.Parameters.Add("@RabatProcent", SqlDbType.Float).Value = iStavka.RabatProcent;

								cmdIzleznaFakturaStavka.ExecuteNonQuery();
							}

							// This test sits outside the product-code check, so stock is reduced
							// for any line whose LagerProizvod.Kolicina is non-zero, even when the
							// line was not written above. The amount subtracted is the line's own
							// Kolicina, not LagerProizvod.Kolicina.
							if (iStavka.LagerProizvod.Kolicina != 0)
							{
								SqlCommand cmdMagacinSintetika = new SqlCommand();
								cmdMagacinSintetika.Connection = m_conn;
								cmdMagacinSintetika.Transaction = myTransaction;
						
								// Example: stock 20 and a line quantity of 4 give 16. If no row
								// matches the product and warehouse, the UPDATE changes nothing
								// and raises no error, so stock can go unrecorded.
								cmdMagacinSintetika.CommandText = "UPDATE tblMagacinSintetika SET Kolicina = Kolicina - @Kolicina WHERE ProizvodSifra = @ProizvodSifra AND MagacinID = @MagacinID";

								cmdMagacinSintetika.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
								cmdMagacinSintetika.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
								cmdMagacinSintetika.Parameters.Add("@MagacinID", SqlDbType.Int).Value = IzleznaFaktura.Magacin.MagacinID;

								cmdMagacinSintetika.ExecuteNonQuery();
							}

						}
					}
				}
				else
				{
					drIzleznaFaktura.Close();

					// New header including Magacin; as in SaveIzlezFaktura, Broj is written only
					// on insert.
					cmdCommand.CommandText = "INSERT INTO tblIzleznaFaktura (DokumentID, Broj, Nalog," +
						"Firma, Datum, DatumNaDDO, RokNaPlacanje, ZiroSmetka, ZiroSmetkaIme, DeponentnaBanka, Placanje, RabatProcent," +
						"Transport, ManipulativniTrosoci, Komentar, Fakturant, StokataJaPrimil, DDV, IznosSoDDV, NetoBezDDV, Posrednik, " +
						"Direktor, IspratnicaBroj, TipNaIzleznaFaktura, Valuta, SredenKurs, Magacin ) " +
						"VALUES ( @DokumentID, @Broj" + 
						", @Nalog , @Firma, @Datum" +
						",@DatumNaDDO, @RokNaPlacanje, @ZiroSmetka, " +
						"@ZiroSmetkaIme,@DeponentnaBanka, @Placanje, @FakturaRabatProcent" +
						", @Transport,@ManipulativniTrosoci, @Komentar, @Fakturant, " +
						"@StokataJaPrimil,  @DDV," +
						" @Iznos, @NetoBezDDV," +
						"@Posrednik, @Direktor, @IspratnicaBroj, @TipNaIzleznaFaktura" +
						", @Valuta, @SredenKurs, " +
						"@Magacin) ";

					cmdCommand.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Broj);
					cmdCommand.Parameters.Add("@Firma", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FirmaSifra);
					cmdCommand.Parameters.Add("@RokNaPlacanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.RokNaPlacanje);
					cmdCommand.Parameters.Add("@ZiroSmetka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaID);
					cmdCommand.Parameters.Add("@ZiroSmetkaIme", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaIme);
					cmdCommand.Parameters.Add("@DeponentnaBanka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DeponentnaBanka);
					cmdCommand.Parameters.Add("@Placanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Placanje);
					cmdCommand.Parameters.Add("@Komentar", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Komentar);
					cmdCommand.Parameters.Add("@Fakturant", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FakturantID);
					cmdCommand.Parameters.Add("@StokataJaPrimil", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.StokataJaPrimil);
					cmdCommand.Parameters.Add("@Posrednik", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Posrednik);
					cmdCommand.Parameters.Add("@Direktor", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Direktor);
					cmdCommand.Parameters.Add("@IspratnicaBroj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.IspratnicaBroj);
					cmdCommand.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Valuta);
					cmdCommand.Parameters.Add("@Magacin", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Magacin.MagacinSifra);

					cmdCommand.Parameters.Add("@Nalog", SqlDbType.Float).Value = IzleznaFaktura.Nalog;
					cmdCommand.Parameters.Add("@Datum", SqlDbType.DateTime).Value = IzleznaFaktura.Datum;
					cmdCommand.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = IzleznaFaktura.DatumNaDDO;
					cmdCommand.Parameters.Add("@DDV", SqlDbType.Float).Value = IzleznaFaktura.DDV;
					cmdCommand.Parameters.Add("@Iznos", SqlDbType.Float).Value = IzleznaFaktura.Iznos;
				    cmdCommand.Parameters.Add("@NetoBezDDV", SqlDbType.Float).Value = IzleznaFaktura.Neto;
					cmdCommand.Parameters.Add("@FakturaRabatProcent", SqlDbType.Float).Value = IzleznaFaktura.RabatProcent;
					cmdCommand.Parameters.Add("@Transport", SqlDbType.Float).Value = IzleznaFaktura.Transport;
					cmdCommand.Parameters.Add("@ManipulativniTrosoci", SqlDbType.Float).Value = IzleznaFaktura.ManipulativniTrosoci;
					cmdCommand.Parameters.Add("@TipNaIzleznaFaktura", SqlDbType.Int).Value = IzleznaFaktura.TipNaIzleznaFaktura;				
					cmdCommand.Parameters.Add("@SredenKurs", SqlDbType.Float).Value = IzleznaFaktura.Kurs;

					cmdCommand.ExecuteNonQuery();

					if(Brstavki!=0)
					{
					
						int redenbr=0;

						for(int i=0; i<Brstavki; i++)
						{
							CStavka iStavka = (CStavka)IzleznaFaktura.Stavki[i];

							if (iStavka.Proizvod.ProizvodSifra != "")
							{
								redenbr++;

								SqlCommand cmdIzleznaFakturaStavka = new SqlCommand();
								cmdIzleznaFakturaStavka.Connection = m_conn;
								cmdIzleznaFakturaStavka.Transaction = myTransaction;

								cmdIzleznaFakturaStavka.CommandText = "INSERT INTO tblIzleznaFakturaStavka ( DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Kolicina " +
									",ProdaznaCena, Edmerka, Tarifa, TarifaProcent, RabatProcent) " +
									"VALUES (@DokumentID, '" + redenbr.ToString() + "', @ProizvodSifra, " +
									"@ProizvodIme, @Kolicina, @ProdaznaCena,  @Edmerka, " +
									"@Tarifa, @TarifaProcent" +
									", @RabatProcent )";
					
								cmdIzleznaFakturaStavka.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
								cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
								cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodIme);
								cmdIzleznaFakturaStavka.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.Edmerka.Edmerka);
								cmdIzleznaFakturaStavka.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = Tekst(iStavka.Tarifa);
								cmdIzleznaFakturaStavka.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
								cmdIzleznaFakturaStavka.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = iStavka.ProdaznaCena;
								cmdIzleznaFakturaStavka.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = iStavka.TarifaProcent;
								cmdIzleznaFakturaStavka.Parameters.Add("@RabatProcent", SqlDbType.Float).Value = iStavka.RabatProcent;

								cmdIzleznaFakturaStavka.ExecuteNonQuery();
							}

							// In the insert branch, each stocked line both lowers the warehouse
							// total and logs a movement row that SaveIzleznaFakturaMagacin can
							// later use to give the stock back.
							if (iStavka.LagerProizvod.Kolicina != 0)
							{
								// primarni stavki vo Magacin
								SqlCommand cmdMagacinSintetika = new SqlCommand();
								cmdMagacinSintetika.Connection = m_conn;
								cmdMagacinSintetika.Transaction = myTransaction;
						
								// Same subtraction as in the update branch, with a differently
								// named warehouse parameter.
								cmdMagacinSintetika.CommandText = "UPDATE tblMagacinSintetika SET Kolicina = Kolicina - @Kolicina WHERE ProizvodSifra = @ProizvodSifra AND MagacinID = @MagacinIDSintetika";

								cmdMagacinSintetika.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
								cmdMagacinSintetika.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
								cmdMagacinSintetika.Parameters.Add("@MagacinIDSintetika", SqlDbType.Int).Value = IzleznaFaktura.Magacin.MagacinID;

								cmdMagacinSintetika.ExecuteNonQuery();

								SqlCommand cmdMagacinAnalitika = new SqlCommand();
								cmdMagacinAnalitika.Connection = m_conn;
								cmdMagacinAnalitika.Transaction = myTransaction;
						
								// One movement row is written per sold line. It is tagged with
								// DokumentID and MagacinID: SaveIzleznaFakturaMagacin finds the
								// row by DokumentID, gives its stock back to that MagacinID and
								// deletes it.
								cmdMagacinAnalitika.CommandText = "INSERT INTO tblMagacinAnalitika ( " +  
									"MagacinID, ProizvodSifra, DatumOdKompjuterot, DatumNaKnizenje ," +
									"DatumNaDokumentot, VI, Kolicina, OstanataKolicina, NabavnaCena, " +
									"SrednaCena, PlanskaCena, ProdaznaCena, Nalog, DokumentID, " +
									"NumeracijaNADokumentot, Broj, ManuelInput, ManuelCorrection) " +
									"VALUES (" + 
									" @MagacinID, @ProizvodSifra, @DatumOdKompjuterot, @DatumNaKnizenje, " +
									"@DatumNaDokumentot, @VlezIzlez , @Kolicina, @OstanataKolicina, @NabavnaCena, " +
									"@SrednaCena, @PlanskaCena, @ProdaznaCena, @Nalog, @DokumentID, @Numeracija, " +
									"@Broj, @ManuelInput, @ManuelCorrection)";

								cmdMagacinAnalitika.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
								cmdMagacinAnalitika.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Broj);
								cmdMagacinAnalitika.Parameters.Add("@MagacinID", SqlDbType.Int).Value = IzleznaFaktura.Magacin.MagacinID;
								// DatumOdKompjuterot gets today's date with the time cut off.
								// DatumNaKnizenje takes DatumNaDDO and DatumNaDokumentot takes the
								// invoice Datum.
								cmdMagacinAnalitika.Parameters.Add("@DatumOdKompjuterot", SqlDbType.DateTime).Value =  DateTime.Now.Date;
								cmdMagacinAnalitika.Parameters.Add("@DatumNaKnizenje", SqlDbType.DateTime).Value = IzleznaFaktura.DatumNaDDO;
								cmdMagacinAnalitika.Parameters.Add("@DatumNaDokumentot", SqlDbType.DateTime).Value = IzleznaFaktura.Datum;
								// VI is set to "I" for every row written by this class. The
								// parameter name has no leading @, unlike the others.
								cmdMagacinAnalitika.Parameters.Add("VlezIzlez", SqlDbType.NChar).Value = "I";									
								cmdMagacinAnalitika.Parameters.Add("@Kolicina", SqlDbType.Float).Value = (iStavka.Kolicina);
								// OstanataKolicina starts equal to the moved quantity.
								cmdMagacinAnalitika.Parameters.Add("@OstanataKolicina", SqlDbType.Float).Value = iStavka.Kolicina;									
								// NabavnaCena, SrednaCena and PlanskaCena all take the same
								// LagerProizvod.SrednaCena value; ProdaznaCena takes ProdaznaCena0
								// from the stock record, not the invoice line price.
								cmdMagacinAnalitika.Parameters.Add("@NabavnaCena", SqlDbType.Float).Value = iStavka.LagerProizvod.SrednaCena;									
								cmdMagacinAnalitika.Parameters.Add("@SrednaCena", SqlDbType.Float).Value = iStavka.LagerProizvod.SrednaCena;									
								cmdMagacinAnalitika.Parameters.Add("@PlanskaCena", SqlDbType.Float).Value = iStavka.LagerProizvod.SrednaCena;									
								cmdMagacinAnalitika.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = iStavka.LagerProizvod.ProdaznaCena0;									
								cmdMagacinAnalitika.Parameters.Add("@Nalog", SqlDbType.Float).Value = IzleznaFaktura.Nalog;
								// DokumentID is sent as Int here but as NVarChar in the invoice
								// tables, so the document id must convert to an integer or this
								// insert throws and the whole save rolls back.
								cmdMagacinAnalitika.Parameters.Add("@DokumentID", SqlDbType.Int).Value = IzleznaFaktura.DocumentID;
								// A fixed numbering value is written on every movement row. Both
								// manual flags are false because the rows are produced by this
								// save, not entered by hand.
								cmdMagacinAnalitika.Parameters.Add("@Numeracija", SqlDbType.NChar).Value = "009".Trim();
								cmdMagacinAnalitika.Parameters.Add("@ManuelInput", SqlDbType.Bit).Value = false;
								cmdMagacinAnalitika.Parameters.Add("@ManuelCorrection", SqlDbType.Bit).Value = false;

								cmdMagacinAnalitika.ExecuteNonQuery();
							}
						}
					}
				}
				
				try
				{
					// Commit and its failure handling follow the same pattern as in
					// SaveIzlezFaktura.
					myTransaction.Commit();
				}
				catch(Exception myException)
				{
					myTransaction.Rollback();
					MessageBox.Show(myException.Message.ToString());
					Uspeh = false;
				}
				
				myTransaction=null;
			
			}
			catch(Exception ex)
			{
				// Skips rollback when the transaction was never begun or has already ended.
				if (myTransaction != null && myTransaction.Connection != null)
					myTransaction.Rollback();
				MessageBox.Show(ex.Message.ToString());
				Uspeh = false;
			}

			return Uspeh;
		
		}

		/// <summary>
		/// Stock-moving save that treats every save as undo-then-redo. It gives back the stock
		/// recorded for the document, deletes its header, lines and movement rows, and then writes
		/// all of them again from IzleznaFaktura. Example: a previous save took 5 of a product from
		/// warehouse 2; saving again with 3 adds 5 back and then subtracts 3, so the stock ends 3
		/// below its level before the first save. Saving a document for the first time simply skips
		/// the undo.
		/// </summary>
		public bool SaveIzleznaFakturaMagacin(CIzleznaFaktura IzleznaFaktura)
		{
			bool Uspeh = true;
			int Brstavki = IzleznaFaktura.Stavki.Count;
			SqlTransaction myTransaction = null;

			try
			{
				SqlCommand cmdCommand = new SqlCommand();
				cmdCommand.Connection = m_conn;
				// Serializable is the strictest isolation level. Every statement in this save runs
				// under it until commit or rollback, so concurrent work on the rows it reads or
				// writes waits instead of interleaving with the undo and redo.
				myTransaction = m_conn.BeginTransaction(IsolationLevel.Serializable);
				cmdCommand.Transaction = myTransaction;

				CVratiIzleznaFaktura dbVrati = new CVratiIzleznaFaktura();
				// The previously stored lines are read with this same transaction, so the read is
				// part of the unit of work and sees any rows this transaction has written.
				ArrayList arrIzleznaFakturaStavka = dbVrati.VratiStavkiVoFaktura(IzleznaFaktura.DocumentID, cmdCommand.Transaction);

				// A document with no stored lines has nothing to give back.
				if (arrIzleznaFakturaStavka.Count != 0)
				{
					// The undo adds each old line quantity back to the warehouse it was taken
					// from, the one named by this document's movement rows, even when the
					// invoice's warehouse was changed since the last save.
					foreach (CStavka iStavka in arrIzleznaFakturaStavka)
					{
						// primarni stavki vo Magacin
						SqlCommand cmdMagacinSintetika = new SqlCommand();
						cmdMagacinSintetika.Connection = m_conn;
						cmdMagacinSintetika.Transaction = myTransaction;
						// The subquery finds the warehouse through this document's
						// tblMagacinAnalitika rows, so this loop must run before those rows are
						// deleted further down. The quantity added back is the stored line
						// quantity, not the new one.
						cmdMagacinSintetika.CommandText = "UPDATE tblMagacinSintetika SET Kolicina = Kolicina + @Kolicina WHERE ProizvodSifra = @ProizvodSifra AND MagacinID IN (SELECT MagacinID FROM tblMagacinAnalitika WHERE DokumentID = @DokumentID AND ProizvodSifra = @ProizvodSifra)";
						cmdMagacinSintetika.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
						cmdMagacinSintetika.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
						// DokumentID is sent as Int to match the tblMagacinAnalitika rows written
						// below.
						cmdMagacinSintetika.Parameters.Add("@DokumentID", SqlDbType.Int).Value = IzleznaFaktura.DocumentID;
						cmdMagacinSintetika.ExecuteNonQuery();
					}
				}
				// sekundarni stavki
				cmdCommand.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);

				// The header is deleted rather than updated. The INSERT below recreates it, so
				// Broj and every other column come from the current object on each save.
				cmdCommand.CommandText = "DELETE FROM tblIzleznaFaktura WHERE DokumentID = @DokumentID ";
				cmdCommand.ExecuteNonQuery();

				cmdCommand.CommandText = "DELETE FROM tblIzleznaFakturaStavka WHERE DokumentID= @DokumentID ";
				// All old lines go as well; the rewrite below numbers the current lines from 1.
				cmdCommand.ExecuteNonQuery();

				// All movement rows of this document are removed, in whichever warehouse they are,
				// since the stock they took was given back above.
				cmdCommand.CommandText = "DELETE FROM tblMagacinAnalitika WHERE DokumentID = @DokumentID ";
				cmdCommand.ExecuteNonQuery();

				// This header insert is the only one in the class that writes both Magacin and the
				// Paleti, Paketi, BrutoKG and NetoKG columns.
				cmdCommand.CommandText = "INSERT INTO tblIzleznaFaktura (DokumentID, Broj, Nalog," +
					"Firma, Datum, DatumNaDDO, RokNaPlacanje, ZiroSmetka, ZiroSmetkaIme, DeponentnaBanka, Placanje, RabatProcent," +
					"Transport, ManipulativniTrosoci, Komentar, Fakturant, StokataJaPrimil, DDV, IznosSoDDV, NetoBezDDV, Posrednik, " +
					"Direktor, IspratnicaBroj, TipNaIzleznaFaktura, Valuta, SredenKurs, Magacin, Paleti, Paketi, BrutoKG, NetoKG) " +
					"VALUES ( @DokumentID, @Broj" +
					", @Nalog , @Firma, @Datum" +
					",@DatumNaDDO, @RokNaPlacanje, @ZiroSmetka, " +
					"@ZiroSmetkaIme,@DeponentnaBanka, @Placanje, @FakturaRabatProcent" +
					", @Transport,@ManipulativniTrosoci, @Komentar, @Fakturant" +
					", @StokataJaPrimil,  @DDV, " +
					" @Iznos, @NetoBezDDV, " +
					"@Posrednik, @Direktor, @IspratnicaBroj, @TipNaIzleznaFaktura" +
					", @Valuta, @SredenKurs, " +
					"@Magacin" +
					", @Paleti, @Paketi, @BrutoKG, @NetoKG" +
					") ";

				cmdCommand.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Broj);
				cmdCommand.Parameters.Add("@Firma", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FirmaSifra);
				cmdCommand.Parameters.Add("@RokNaPlacanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.RokNaPlacanje);
				cmdCommand.Parameters.Add("@ZiroSmetka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaID);
				cmdCommand.Parameters.Add("@ZiroSmetkaIme", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.ZiroSmetkaIme);
				cmdCommand.Parameters.Add("@DeponentnaBanka", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DeponentnaBanka);
				cmdCommand.Parameters.Add("@Placanje", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Placanje);
				cmdCommand.Parameters.Add("@Komentar", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Komentar);
				cmdCommand.Parameters.Add("@Fakturant", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.FakturantID);
				cmdCommand.Parameters.Add("@StokataJaPrimil", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.StokataJaPrimil);
				cmdCommand.Parameters.Add("@Posrednik", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Posrednik);
				cmdCommand.Parameters.Add("@Direktor", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Direktor);
				cmdCommand.Parameters.Add("@IspratnicaBroj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.IspratnicaBroj);
				cmdCommand.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Valuta);
				cmdCommand.Parameters.Add("@Magacin", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Magacin.MagacinSifra);

				cmdCommand.Parameters.Add("@Nalog", SqlDbType.Float).Value = IzleznaFaktura.Nalog;
				cmdCommand.Parameters.Add("@Datum", SqlDbType.DateTime).Value = IzleznaFaktura.Datum;
				cmdCommand.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = IzleznaFaktura.DatumNaDDO;
				cmdCommand.Parameters.Add("@DDV", SqlDbType.Float).Value = IzleznaFaktura.DDV;
				cmdCommand.Parameters.Add("@Iznos", SqlDbType.Float).Value = IzleznaFaktura.Iznos;
				cmdCommand.Parameters.Add("@NetoBezDDV", SqlDbType.Float).Value = IzleznaFaktura.Neto;
				cmdCommand.Parameters.Add("@FakturaRabatProcent", SqlDbType.Float).Value = IzleznaFaktura.RabatProcent;
				cmdCommand.Parameters.Add("@Transport", SqlDbType.Float).Value = IzleznaFaktura.Transport;
				cmdCommand.Parameters.Add("@ManipulativniTrosoci", SqlDbType.Float).Value = IzleznaFaktura.ManipulativniTrosoci;	
				cmdCommand.Parameters.Add("@TipNaIzleznaFaktura", SqlDbType.Int).Value = IzleznaFaktura.TipNaIzleznaFaktura;
				cmdCommand.Parameters.Add("@SredenKurs", SqlDbType.Float).Value = IzleznaFaktura.Kurs;

				cmdCommand.Parameters.Add("@Paleti", SqlDbType.Int).Value = IzleznaFaktura.Paleti;
				cmdCommand.Parameters.Add("@Paketi", SqlDbType.Int).Value = IzleznaFaktura.Paketi;
				cmdCommand.Parameters.Add("@BrutoKG", SqlDbType.Float).Value = IzleznaFaktura.BrutoKG;
				cmdCommand.Parameters.Add("@NetoKG", SqlDbType.Float).Value = IzleznaFaktura.NetoKG;

				cmdCommand.ExecuteNonQuery();

				// With zero current lines, the document ends with a header only, and the stock
				// given back above stays given back.
				if (Brstavki !=0)
				{
					int redenbr = 0;
					for(int i = 0; i < Brstavki; i++)
					{
						CStavka iStavka = (CStavka)IzleznaFaktura.Stavki[i];

						// Here the line row, the stock subtraction and the movement row are all
						// inside the product-code check, so a blank line does none of the three.
						// No LagerProizvod quantity test is applied, unlike the older method.
						if (iStavka.Proizvod.ProizvodSifra != "")
						{
							// redenbr is raised only for written lines, so RedenBroj has no gaps.
							redenbr++;
							SqlCommand cmdIzleznaFakturaStavka = new SqlCommand();
							cmdIzleznaFakturaStavka.Connection = m_conn;
							cmdIzleznaFakturaStavka.Transaction = myTransaction;
						
							cmdIzleznaFakturaStavka.CommandText = "INSERT INTO tblIzleznaFakturaStavka ( DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Kolicina " +
								",ProdaznaCena, Edmerka, Tarifa, TarifaProcent, RabatProcent) " +
								"VALUES (@DokumentID, '" + redenbr.ToString() + "', @ProizvodSifra, " +
								"@ProizvodIme, @Kolicina, @ProdaznaCena,  @Edmerka, " +
								"@Tarifa, @TarifaProcent" +
								", @RabatProcent )";
					
							cmdIzleznaFakturaStavka.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
							cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
							cmdIzleznaFakturaStavka.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodIme);
							cmdIzleznaFakturaStavka.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.Edmerka.Edmerka);
							cmdIzleznaFakturaStavka.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = Tekst(iStavka.Tarifa);
							cmdIzleznaFakturaStavka.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
							cmdIzleznaFakturaStavka.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = iStavka.ProdaznaCena;
							cmdIzleznaFakturaStavka.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = iStavka.TarifaProcent;
							cmdIzleznaFakturaStavka.Parameters.Add("@RabatProcent", SqlDbType.Float).Value = iStavka.RabatProcent;

							cmdIzleznaFakturaStavka.ExecuteNonQuery();

							// primarni stavki vo Magacin
							SqlCommand cmdMagacinSintetika = new SqlCommand();
							cmdMagacinSintetika.Connection = m_conn;
							cmdMagacinSintetika.Transaction = myTransaction;
						
							// Subtracts from the warehouse currently set on the invoice. That may
							// differ from the one the stock was given back to, which moves stock
							// between warehouses when the invoice's warehouse is changed.
							cmdMagacinSintetika.CommandText = "UPDATE tblMagacinSintetika SET Kolicina = Kolicina - @Kolicina WHERE ProizvodSifra = @ProizvodSifra AND MagacinID = @MagacinIDSintetika";

							cmdMagacinSintetika.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
							cmdMagacinSintetika.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
							cmdMagacinSintetika.Parameters.Add("@MagacinIDSintetika", SqlDbType.Int).Value = IzleznaFaktura.Magacin.MagacinID;

							cmdMagacinSintetika.ExecuteNonQuery();

							// The movement row written here is what the next save of this document
							// reads to find which warehouse to give stock back to, so its
							// MagacinID, ProizvodSifra and DokumentID must stay consistent with
							// the line.
							SqlCommand cmdMagacinAnalitika = new SqlCommand();
							cmdMagacinAnalitika.Connection = m_conn;
							cmdMagacinAnalitika.Transaction = myTransaction;
						
							cmdMagacinAnalitika.CommandText = "INSERT INTO tblMagacinAnalitika ( " +  
								"MagacinID, ProizvodSifra, DatumOdKompjuterot, DatumNaKnizenje ," +
								"DatumNaDokumentot, VI, Kolicina, OstanataKolicina, NabavnaCena, " +
								"SrednaCena, PlanskaCena, ProdaznaCena, Nalog, DokumentID, " +
								"NumeracijaNADokumentot, Broj, ManuelInput, ManuelCorrection) " +
								"VALUES (" + 
								" @MagacinID, @ProizvodSifra, @DatumOdKompjuterot, @DatumNaKnizenje, " +
								"@DatumNaDokumentot, @VlezIzlez , @Kolicina, @OstanataKolicina, @NabavnaCena, " +
								"@SrednaCena, @PlanskaCena, @ProdaznaCena, @Nalog, @DokumentID, @Numeracija, " +
								"@Broj, @ManuelInput, @ManuelCorrection)";

							cmdMagacinAnalitika.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
							cmdMagacinAnalitika.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.Broj);
							cmdMagacinAnalitika.Parameters.Add("@MagacinID", SqlDbType.Int).Value = IzleznaFaktura.Magacin.MagacinID;
							// Movement fields are filled the same way as in the older method:
							// today's date, posting and document dates from the invoice, and
							// average-cost prices from LagerProizvod.
							cmdMagacinAnalitika.Parameters.Add("@DatumOdKompjuterot", SqlDbType.DateTime).Value =  DateTime.Now.Date;
							cmdMagacinAnalitika.Parameters.Add("@DatumNaKnizenje", SqlDbType.DateTime).Value = IzleznaFaktura.DatumNaDDO;
							cmdMagacinAnalitika.Parameters.Add("@DatumNaDokumentot", SqlDbType.DateTime).Value = IzleznaFaktura.Datum;
							cmdMagacinAnalitika.Parameters.Add("VlezIzlez", SqlDbType.NChar).Value = "I";									
							cmdMagacinAnalitika.Parameters.Add("@Kolicina", SqlDbType.Float).Value = (iStavka.Kolicina);
							cmdMagacinAnalitika.Parameters.Add("@OstanataKolicina", SqlDbType.Float).Value = iStavka.Kolicina;									
							cmdMagacinAnalitika.Parameters.Add("@NabavnaCena", SqlDbType.Float).Value = iStavka.LagerProizvod.SrednaCena;									
							cmdMagacinAnalitika.Parameters.Add("@SrednaCena", SqlDbType.Float).Value = iStavka.LagerProizvod.SrednaCena;									
							cmdMagacinAnalitika.Parameters.Add("@PlanskaCena", SqlDbType.Float).Value = iStavka.LagerProizvod.SrednaCena;									
							cmdMagacinAnalitika.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = iStavka.LagerProizvod.ProdaznaCena0;									
							cmdMagacinAnalitika.Parameters.Add("@Nalog", SqlDbType.Float).Value = IzleznaFaktura.Nalog;
							// Int, like the undo step above, so the subquery there can match these
							// rows by DokumentID.
							cmdMagacinAnalitika.Parameters.Add("@DokumentID", SqlDbType.Int).Value = IzleznaFaktura.DocumentID;
							cmdMagacinAnalitika.Parameters.Add("@Numeracija", SqlDbType.NChar).Value = "009".Trim();
							cmdMagacinAnalitika.Parameters.Add("@ManuelInput", SqlDbType.Bit).Value = false;
							cmdMagacinAnalitika.Parameters.Add("@ManuelCorrection", SqlDbType.Bit).Value = false;

							cmdMagacinAnalitika.ExecuteNonQuery();
						}
					}
				}
				try
				{
					// Nothing is stored, and no stock changes, unless this commit succeeds.
					myTransaction.Commit();
				}
				catch(Exception myException)
				{
					myTransaction.Rollback();
					MessageBox.Show(myException.Message.ToString());
					Uspeh = false;
				}
				
				myTransaction=null;
			}
			catch(Exception ex)
			{
				// Rolls back an unfinished transaction; a finished one has a null Connection and
				// is left alone.
				if (myTransaction != null && myTransaction.Connection != null)
					myTransaction.Rollback();
				MessageBox.Show(ex.Message.ToString());
				Uspeh = false;
			}

			// false means the document, its lines and the stock are as they were before the call.
			return Uspeh;
		
		}
		
		/// <summary>
		/// Writes the document id of the given invoice into ArhivskiBroj on every row of tblArhiva.
		/// It does not add to the stored value; it overwrites it. When tblArhiva is empty nothing
		/// is written, and the method still returns true.
		/// </summary>
		public bool IncrementArhivskiBroj(IIzleznaFaktura IzleznaFaktura)
		{
			bool Uspeh = true;

			try
			{
				SqlCommand cmdCommand = new SqlCommand();
				cmdCommand.Connection = m_conn;
				// The SELECT runs outside any transaction and serves only to learn whether the
				// table has rows.
				cmdCommand.CommandText = "SELECT * FROM tblArhiva";

				SqlDataReader dtrArhiva = cmdCommand.ExecuteReader();
					bool imaRedovi = dtrArhiva.HasRows;
					// The row test is saved before the reader is closed, and the reader is closed
					// before the command is reused on the same connection.
					dtrArhiva.Close();
					if (imaRedovi)
					{
						// No WHERE clause, so every row of tblArhiva gets the same value.
						cmdCommand.CommandText = "UPDATE tblArhiva SET ArhivskiBroj = @ArhivskiBroj ";
						// The id is stored as text, after conversion by Tekst.
						cmdCommand.Parameters.Add("@ArhivskiBroj", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
					}     


				// The transaction starts after the reader is closed, and the command must be given
				// it before it can run again.
				SqlTransaction myTransaction = m_conn.BeginTransaction();
				cmdCommand.Transaction = myTransaction;


				try
				{
					// When the table had rows this is the UPDATE. Otherwise the command text is
					// still the SELECT, which runs again and changes nothing.
					cmdCommand.ExecuteNonQuery();

					myTransaction.Commit();
				}
				catch(Exception myException)
				{
					myTransaction.Rollback();
					MessageBox.Show(myException.Message.ToString());
					Uspeh = false;
				}
				
				myTransaction=null;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString());
				Uspeh = false;
			}

			return Uspeh;
		}

		/// <summary>
		/// Adds line rows for a document without touching the header, existing lines or stock. It
		/// does not delete stored lines first, so calling it twice for one document writes each
		/// line twice with the same RedenBroj values.
		/// </summary>
		public bool SaveIzleznaFakturaStavki(CIzleznaFaktura IzleznaFaktura)
		{
			bool Uspeh = true;
			int Brstavki = IzleznaFaktura.Stavki.Count;

			SqlCommand cmdCommand = new SqlCommand();
			cmdCommand.Connection = m_conn;
				
			// The transaction begins outside the try, so a failure here, such as a closed
			// connection, is thrown to the caller rather than shown and returned as false.
			SqlTransaction myTransaction = m_conn.BeginTransaction();
			cmdCommand.Transaction = myTransaction;

			try
			{
				if (Brstavki!=0)
				{
					
					int redenbr=0;

					for (int i=0;i<Brstavki;i++)
					{
						CStavka iStavka = (CStavka)IzleznaFaktura.Stavki[i];

						if (iStavka.Proizvod.ProizvodSifra != "")
						{
							redenbr++;

							// The ProdaznaCena column receives the line's CenaSoRabat here, while
							// the other saves store ProdaznaCena.
							cmdCommand.CommandText = "INSERT INTO tblIzleznaFakturaStavka ( DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Kolicina " +
								",ProdaznaCena, Edmerka, Tarifa, TarifaProcent, RabatProcent) " +
								"VALUES (@DokumentID, '" + redenbr.ToString() + "', @ProizvodSifra, " +
								"@ProizvodIme, @Kolicina , @CenaSoRabat" +
								",@Edmerka, " +
								"@Tarifa, @TarifaProcent, @RabatProcent )";

							// One command is reused for every line, so its parameters are cleared
							// each time and each INSERT carries exactly one set of values.
							cmdCommand.Parameters.Clear();
							cmdCommand.Parameters.Add("@DokumentID", SqlDbType.NVarChar).Value = Tekst(IzleznaFaktura.DocumentID);
							cmdCommand.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodSifra);
							cmdCommand.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.ProizvodIme);
							cmdCommand.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = Tekst(iStavka.Proizvod.Edmerka.Edmerka);
							cmdCommand.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = Tekst(iStavka.Tarifa);
							cmdCommand.Parameters.Add("@Kolicina", SqlDbType.Float).Value = iStavka.Kolicina;
							cmdCommand.Parameters.Add("@CenaSoRabat", SqlDbType.Float).Value = iStavka.CenaSoRabat;
							cmdCommand.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = iStavka.TarifaProcent;
							cmdCommand.Parameters.Add("@RabatProcent", SqlDbType.Float).Value = iStavka.RabatProcent;

							cmdCommand.ExecuteNonQuery();
						}
					}
				}
				// Commits once after all lines are written; with zero lines this commits an empty
				// transaction and returns true.
				myTransaction.Commit();
				myTransaction = null;
			}
			catch(Exception myException)
			{
				// Any failure before the commit undoes every line inserted in this call, so the
				// document gets all of its lines or none.
				myTransaction.Rollback();
				MessageBox.Show(myException.Message.ToString());
				Uspeh = false;
			}
			return Uspeh;
		}
		/// <summary>
		/// The body is empty, so disposing this object does no work of its own and leaves m_conn as
		/// it was.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
