/*
 * Loads invoice-language rows from tblFakturaJazik into a list of CFakturaJazik objects, which
 * GetJazici hands out. RefreshDBColl() and FindPoIme run on the shared connection inherited from
 * CSQLConnection, while RefreshDBColl(string) opens, closes and disposes a connection of its own.
 * Each load first replaces the list with a new empty one, then copies every column as trimmed text
 * into a new object per row. Errors are caught and shown in a message box rather than thrown, so
 * after a failure the list holds only the rows read before it, or none.
 */
namespace Accounting
{
  using System;
  using System.Collections;
  using System.Data.SqlClient;
  using System.Windows.Forms;
  using Accounting.Izvoz;
  using evveVio.SQLConnection;
 
  public class CDBCollFakturaJazik : CSQLConnection, IDisposable
  {
    /// <summary>
    /// Every load replaces this list rather than clearing it, so a list obtained earlier through
    /// GetJazici keeps its old rows.
    /// </summary>
    private ArrayList m_al;
    private int m_NoOfElements;
    
    public CDBCollFakturaJazik()
    {

    }

    public void RefreshDBColl()
    {
      m_al = new ArrayList();

      try
      {
        SqlCommand cm = new SqlCommand();
        // This uses the static connection from CSQLConnection without opening it here.
        // ExecuteReader needs the connection open, and this method does not open it.
        cm.Connection = CSQLConnection.m_conn;
        // Rows are sorted by language name, so the list and any scan over it follow that order.
        cm.CommandText = "SELECT * FROM tblFakturaJazik ORDER BY FakturaJazik";
        
        try
        {
          // There are three nested try blocks. A failure while reading rows lands in the inner
          // catch, which shows only the message, and the reader is still closed below. A failure
          // in ExecuteReader skips the close because no reader exists, and the outer catches show
          // the full exception text.
          SqlDataReader dr = cm.ExecuteReader();

          try
          {
            // An empty table leaves the list empty rather than null.
            if (dr.HasRows)
            {
              while (dr.Read())
              {
                CFakturaJazik fakturaJazik = new CFakturaJazik();
                // Each column value goes through ToString and Trim, so a database NULL (DBNull)
                // becomes an empty string and surrounding whitespace is removed. Two property
                // names differ from their columns: Datum comes from FakturaDatum and EdinecanMerka
                // from EdinecnaMerka. This block is repeated in all three loaders, so any column
                // change must be made in each.
                fakturaJazik.JazikOznaka = dr["FakturaJazikOznaka"].ToString().Trim();
                fakturaJazik.FakturaJazik = dr["FakturaJazik"].ToString().Trim();
                fakturaJazik.Telefon = dr["Telefon"].ToString().Trim();
                fakturaJazik.Telefax = dr["Telefax"].ToString().Trim();
                fakturaJazik.FakturaBroj = dr["FakturaBroj"].ToString().Trim();
                fakturaJazik.Datum = dr["FakturaDatum"].ToString().Trim();
                fakturaJazik.RedenBroj = dr["RedenBroj"].ToString().Trim();
                fakturaJazik.ProizvodOpis = dr["ProizvodOpis"].ToString().Trim();
                fakturaJazik.EdinecanMerka = dr["EdinecnaMerka"].ToString().Trim();
                fakturaJazik.Kolicina = dr["Kolicina"].ToString().Trim();
                fakturaJazik.Cena = dr["Cena"].ToString().Trim();
                fakturaJazik.ProizvodRabat = dr["ProizvodRabat"].ToString().Trim();
                fakturaJazik.ProizvodTotal = dr["ProizvodTotal"].ToString().Trim();
                fakturaJazik.Total = dr["Total"].ToString().Trim();
                fakturaJazik.ZiroSmetka = dr["ZiroSmetka"].ToString().Trim();
                fakturaJazik.Banka = dr["Banka"].ToString().Trim();
                fakturaJazik.IBAN = dr["IBAN"].ToString().Trim();
                fakturaJazik.SWIFT = dr["SWIFT"].ToString().Trim();
                fakturaJazik.Fakturant = dr["Fakturant"].ToString().Trim();
                fakturaJazik.Direktor = dr["Direktor"].ToString().Trim();
                fakturaJazik.RabatDokument = dr["RabatDokument"].ToString().Trim();
                fakturaJazik.VkupenBrutoRabat = dr["VkupenBrutoRabat"].ToString().Trim();
                fakturaJazik.Paleti = dr["Paleti"].ToString().Trim();
                fakturaJazik.Paketi = dr["Paketi"].ToString().Trim();
                fakturaJazik.BrutoKG = dr["BrutoKG"].ToString().Trim();
                fakturaJazik.NetoKG = dr["NetoKG"].ToString().Trim();
                fakturaJazik.FreeVAT = dr["FreeVAT"].ToString().Trim();
                fakturaJazik.DecimalSimbol = dr["DecimalSimbol"].ToString().Trim();
                fakturaJazik.GroupSimbol = dr["GroupSimbol"].ToString().Trim();
                            
                m_al.Add(fakturaJazik);
                              
                m_NoOfElements++;
              }
            }                      
          }
          catch (Exception e)
          {
            MessageBox.Show(e.Message.ToString());
          }

          // This runs whether or not the reading loop threw, since the inner catch swallows the
          // error.
          if (!dr.IsClosed)
            dr.Close();
        }
        catch (Exception e)
        {
          MessageBox.Show(e.ToString());
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.ToString());
      }
    }

	
    /// <summary>
    /// This overload runs the same query and row mapping as RefreshDBColl(), but on a connection
    /// created from connString that it owns from open to dispose.
    /// </summary>
    public void RefreshDBColl(string connString)
    {
      m_al = new ArrayList();

      // The connection is built outside the try, so a malformed connection string throws to the
      // caller instead of reaching a message box.
      SqlConnection conn = new SqlConnection(connString);
      SqlCommand cm = conn.CreateCommand();
      cm.Connection = conn;
      cm.CommandText = "SELECT * FROM tblFakturaJazik ORDER BY FakturaJazik";
      
      try
      {
        // If Open fails, the catch below shows the error and the State check further down finds
        // the connection not open, so only Dispose runs.
        conn.Open();

        SqlDataReader dr = cm.ExecuteReader();

        try
        {
          if (dr.HasRows)
          {
            while (dr.Read())
            {
              CFakturaJazik fakturaJazik = new CFakturaJazik();
              fakturaJazik.JazikOznaka = dr["FakturaJazikOznaka"].ToString().Trim();
              fakturaJazik.FakturaJazik = dr["FakturaJazik"].ToString().Trim();
              fakturaJazik.Telefon = dr["Telefon"].ToString().Trim();
              fakturaJazik.Telefax = dr["Telefax"].ToString().Trim();
              fakturaJazik.FakturaBroj = dr["FakturaBroj"].ToString().Trim();
              fakturaJazik.Datum = dr["FakturaDatum"].ToString().Trim();
              fakturaJazik.RedenBroj = dr["RedenBroj"].ToString().Trim();
              fakturaJazik.ProizvodOpis = dr["ProizvodOpis"].ToString().Trim();
              fakturaJazik.EdinecanMerka = dr["EdinecnaMerka"].ToString().Trim();
              fakturaJazik.Kolicina = dr["Kolicina"].ToString().Trim();
              fakturaJazik.Cena = dr["Cena"].ToString().Trim();
              fakturaJazik.ProizvodRabat = dr["ProizvodRabat"].ToString().Trim();
              fakturaJazik.ProizvodTotal = dr["ProizvodTotal"].ToString().Trim();
              fakturaJazik.Total = dr["Total"].ToString().Trim();
              fakturaJazik.ZiroSmetka = dr["ZiroSmetka"].ToString().Trim();
              fakturaJazik.Banka = dr["Banka"].ToString().Trim();
              fakturaJazik.IBAN = dr["IBAN"].ToString().Trim();
              fakturaJazik.SWIFT = dr["SWIFT"].ToString().Trim();
              fakturaJazik.Fakturant = dr["Fakturant"].ToString().Trim();
              fakturaJazik.Direktor = dr["Direktor"].ToString().Trim();
              fakturaJazik.RabatDokument = dr["RabatDokument"].ToString().Trim();
              fakturaJazik.VkupenBrutoRabat = dr["VkupenBrutoRabat"].ToString().Trim();
              fakturaJazik.Paleti = dr["Paleti"].ToString().Trim();
              fakturaJazik.Paketi = dr["Paketi"].ToString().Trim();
              fakturaJazik.BrutoKG = dr["BrutoKG"].ToString().Trim();
              fakturaJazik.NetoKG = dr["NetoKG"].ToString().Trim();
              fakturaJazik.FreeVAT = dr["FreeVAT"].ToString().Trim();
              fakturaJazik.DecimalSimbol = dr["DecimalSimbol"].ToString().Trim();
              fakturaJazik.GroupSimbol = dr["GroupSimbol"].ToString().Trim();

              m_al.Add(fakturaJazik);
                              
              m_NoOfElements++;
            }
          }                      
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message.ToString());
        }

        if (!dr.IsClosed)
          dr.Close();
      }
      catch (Exception e)
      {
        MessageBox.Show(e.ToString());
      }

      if (conn.State == System.Data.ConnectionState.Open)
        conn.Close();

      // The command and connection are released even after a caught failure, since every exception
      // inside the try is swallowed.
      cm.Dispose();
      conn.Dispose();
    }
            
		
    /// <summary>
    /// Loads only the rows whose FakturaJazik starts with poZnaci, using the shared connection like
    /// RefreshDBColl().
    /// </summary>
    public void FindPoIme(string poZnaci)
    {
      m_al = new ArrayList();

      try
      {
        SqlCommand cm = new SqlCommand();
        cm.Connection = CSQLConnection.m_conn;
        // The prefix is passed as a parameter and the '%' is appended in SQL, so poZnaci "En"
        // becomes the pattern En% and matches names beginning with En. Any % or _ inside poZnaci
        // still acts as a LIKE wildcard. There is no ORDER BY here, so row order is up to the
        // server.
        cm.CommandText = "SELECT * FROM tblFakturaJazik WHERE FakturaJazik LIKE @poZnaci + '%' ";
        // A null prefix becomes empty, giving the pattern %, which matches every row with a
        // non-null FakturaJazik.
        cm.Parameters.AddWithValue("@poZnaci", poZnaci ?? string.Empty);

        try
        {
          SqlDataReader dr = cm.ExecuteReader();

          try
          {
            if (dr.HasRows)
            {
              while (dr.Read())
              {
                CFakturaJazik fakturaJazik = new CFakturaJazik();
                fakturaJazik.JazikOznaka = dr["FakturaJazikOznaka"].ToString().Trim();
                fakturaJazik.FakturaJazik = dr["FakturaJazik"].ToString().Trim();
                fakturaJazik.Telefon = dr["Telefon"].ToString().Trim();
                fakturaJazik.Telefax = dr["Telefax"].ToString().Trim();
                fakturaJazik.FakturaBroj = dr["FakturaBroj"].ToString().Trim();
                fakturaJazik.Datum = dr["FakturaDatum"].ToString().Trim();
                fakturaJazik.RedenBroj = dr["RedenBroj"].ToString().Trim();
                fakturaJazik.ProizvodOpis = dr["ProizvodOpis"].ToString().Trim();
                fakturaJazik.EdinecanMerka = dr["EdinecnaMerka"].ToString().Trim();
                fakturaJazik.Kolicina = dr["Kolicina"].ToString().Trim();
                fakturaJazik.Cena = dr["Cena"].ToString().Trim();
                fakturaJazik.ProizvodRabat = dr["ProizvodRabat"].ToString().Trim();
                fakturaJazik.ProizvodTotal = dr["ProizvodTotal"].ToString().Trim();
                fakturaJazik.Total = dr["Total"].ToString().Trim();
                fakturaJazik.ZiroSmetka = dr["ZiroSmetka"].ToString().Trim();
                fakturaJazik.Banka = dr["Banka"].ToString().Trim();
                fakturaJazik.IBAN = dr["IBAN"].ToString().Trim();
                fakturaJazik.SWIFT = dr["SWIFT"].ToString().Trim();
                fakturaJazik.Fakturant = dr["Fakturant"].ToString().Trim();
                fakturaJazik.Direktor = dr["Direktor"].ToString().Trim();
                fakturaJazik.RabatDokument = dr["RabatDokument"].ToString().Trim();
                fakturaJazik.VkupenBrutoRabat = dr["VkupenBrutoRabat"].ToString().Trim();
                fakturaJazik.Paleti = dr["Paleti"].ToString().Trim();
                fakturaJazik.Paketi = dr["Paketi"].ToString().Trim();
                fakturaJazik.BrutoKG = dr["BrutoKG"].ToString().Trim();
                fakturaJazik.NetoKG = dr["NetoKG"].ToString().Trim();
                fakturaJazik.FreeVAT = dr["FreeVAT"].ToString().Trim();
                fakturaJazik.DecimalSimbol = dr["DecimalSimbol"].ToString().Trim();
                fakturaJazik.GroupSimbol = dr["GroupSimbol"].ToString().Trim();
                            
                m_al.Add(fakturaJazik);
                              
                m_NoOfElements++;
              }
            }                      
          }
          catch (Exception e)
          {
            MessageBox.Show(e.Message.ToString());
          }

          if (!dr.IsClosed)
            dr.Close();
        }
        catch (Exception e)
        {
          MessageBox.Show(e.ToString());
        }
      }
      catch (Exception e)
      {
        MessageBox.Show(e.ToString());
      }
    }
	
    public void Dispose()
    {

    }
	
    /// <summary>
    /// Returns the live list, not a copy. It is null until one of the loaders has run.
    /// </summary>
    public ArrayList GetJazici
    {
      get
      {
        return m_al;
      }
    }
  }
}
