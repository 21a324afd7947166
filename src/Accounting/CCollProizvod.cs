using System.Collections;
using evveVio.Common;

namespace Accounting
{
    /// <summary>
    /// Listata na proizvodi za izbor vo prodazhbata: site (Initialize) ili poslednoto prebaruvanje
    /// po shifra ili po ime. Foreach odi niz CProizvod.
    /// </summary>
    public class CCollProizvod : IEnumerable
    {
        private ArrayList m_ALLProizvodi = new ArrayList();
        private CVratiProizvod m_VratiProizvod = new CVratiProizvod();

        public void Initialize()
        {
            m_ALLProizvodi = m_VratiProizvod.FindProizvodiPoSifra("");
        }

        public void FindProizvodPoSifra(string znaci)
        {
            m_ALLProizvodi = m_VratiProizvod.FindProizvodiPoSifra(znaci);
        }

        public void FindProizvodPoIme(string znaci)
        {
            m_ALLProizvodi = m_VratiProizvod.FindProizvodiPoIme(znaci);
        }

        public IEnumerator GetEnumerator()
        {
            return m_ALLProizvodi.GetEnumerator();
        }
    }
}
