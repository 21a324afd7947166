using System.Collections;

namespace evveVio.ObjectDomasnaJazik
{
    /// <summary>
    /// Site jazici na domashnata faktura; Initialize gi vchituva od bazata, foreach gi dava kako
    /// CDFakturaJazik. Domashen bliznak na Accounting.CCollFakturaJazik.
    /// </summary>
    public class CCollDFakturaJazik : IEnumerable
    {
        private ArrayList m_ALLJazici = new ArrayList();
        private CDBCollDFakturaJazik cdbcollJazik = new CDBCollDFakturaJazik();

        public void Initialize()
        {
            cdbcollJazik.RefreshDBColl();
            m_ALLJazici = cdbcollJazik.GetJazici;
        }

        public IEnumerator GetEnumerator()
        {
            return m_ALLJazici.GetEnumerator();
        }
    }
}
