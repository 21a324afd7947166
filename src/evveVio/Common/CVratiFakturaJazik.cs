using Accounting;
using Accounting.Izvoz;
using evveVio.ObjectDomasnaJazik;

namespace evveVio.Common
{
    /// <summary>
    /// Go naogja zapishaniot jazik na fakturata po negovata oznaka, bez razlika na golemi i mali
    /// bukvi. Koga go nema, vrakja prazen jazik (JazikOznaka == ""), ne null.
    /// </summary>
    public class CVratiFakturaJazik
    {
        public CDFakturaJazik FindDomasnaFakturaJazik(string jazikOznaka)
        {
            CCollDFakturaJazik jazici = new CCollDFakturaJazik();
            jazici.Initialize();
            foreach (CDFakturaJazik jazik in jazici)
            {
                if (string.Compare(jazik.JazikOznaka, jazikOznaka.Trim(), true) == 0)
                {
                    return jazik;
                }
            }
            return new CDFakturaJazik();
        }

        public CFakturaJazik FindIzvoznaFakturaJazik(string jazikOznaka)
        {
            CCollFakturaJazik jazici = new CCollFakturaJazik();
            jazici.Initialize();
            foreach (CFakturaJazik jazik in jazici)
            {
                if (string.Compare(jazik.JazikOznaka, jazikOznaka.Trim(), true) == 0)
                {
                    return jazik;
                }
            }
            return new CFakturaJazik();
        }
    }
}
