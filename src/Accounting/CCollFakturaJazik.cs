/*
 * Holds the invoice-language records read by a CDBCollFakturaJazik. Initialize and FindJazikPoIme
 * each reload that object and then take its list, so one of them must run before FindJazik or
 * enumeration. FindJazik scans the list by name, while Reset, MoveNext and Current form a separate
 * index cursor over it.
 */
namespace Accounting
{
  using System.Collections;
  using Accounting.Izvoz;
  
  public class CCollFakturaJazik : System.IDisposable, IEnumerator, IEnumerable
  {
    private ArrayList m_ALLJazici;
    private int m_nALLJazici = -1;
    private CDBCollFakturaJazik cdbcollJazik;
    
    public CCollFakturaJazik()
    {
      cdbcollJazik = new CDBCollFakturaJazik();
    }
    
    public void Initialize()
    {
      cdbcollJazik.RefreshDBColl();
      m_ALLJazici = cdbcollJazik.GetJazici;
    }
    
    public void Initialize(string connectionString)
    {
      cdbcollJazik.RefreshDBColl(connectionString);
      m_ALLJazici = cdbcollJazik.GetJazici;
    }
    
    public void FindJazikPoIme(string poznaci)
    {
      cdbcollJazik.FindPoIme(poznaci);
      m_ALLJazici = cdbcollJazik.GetJazici;
    }
    
    public CFakturaJazik FindJazik(string sJazik)
    {
      // The empty record is returned when nothing matches, so callers get a blank object and never
      // null. The loop does not stop at a hit, so with duplicate names the last one wins.
      CFakturaJazik fjazik = new CFakturaJazik();
      
      foreach(CFakturaJazik f in m_ALLJazici)
      {
        if(f.FakturaJazik == sJazik)
        {
          fjazik = f;
        }
      }
      
      return fjazik;
    }

    public void Dispose()
    {
    }

    public void Reset()
    {
      m_nALLJazici = -1;
    }

    /// <summary>
    /// The item MoveNext moved onto; foreach uses the list enumerator instead.
    /// </summary>
    public object Current
    {
      get
      {
        return m_ALLJazici[m_nALLJazici];
      }
    }

    public bool MoveNext()
    {
      bool bPomegjajaDvizenje = true;

      // The index starts before the first item, so the first call moves onto it.
      if (m_nALLJazici < m_ALLJazici.Count - 1)
      {
        m_nALLJazici++;
      }
      else
      {
        bPomegjajaDvizenje = false;
      }

      return bPomegjajaDvizenje;
    }

    public IEnumerator GetEnumerator()
    {
      return m_ALLJazici.GetEnumerator();
    }
  }
}
