/*
 * Builds a CSluzbenVnesNaPari from the FISCPRINT and FISCPATH configuration values and passes an
 * amount to it only when the license check passes.
 */
using System;

using oCommon = ZalmeDor.Services;


namespace evveVio.Fiskalizacija
{
    public class CImplementSluzbenoVadenjeNaPari
    {
        private CSluzbenVnesNaPari _sluzbeVadenjeNaPari;

        private string m_FiscalPath = "";
        public CImplementSluzbenoVadenjeNaPari()
        {

            // Fetches the configuration service from the shared service registry; construction
            // fails with an exception if it is not registered.
            evveVio.Base.IConfigFunction iConfigFunctions = (evveVio.Base.IConfigFunction)ZalmeDor.Services.ProgramServices.Services.GetService(typeof(evveVio.Base.IConfigFunction));

            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }

            evveVio.Base.IConfigObject cLocalPath = null;
            cLocalPath = iConfigFunctions.GetConfig("FISCPATH");

            evveVio.Base.IConfigObject cFiscalPrint = null;
            cFiscalPrint = iConfigFunctions.GetConfig("FISCPRINT");

            // The print setting is passed first and the path second.
            _sluzbeVadenjeNaPari = new CSluzbenVnesNaPari(cFiscalPrint.Vrednost, cLocalPath.Vrednost);

            if (cLocalPath != null)
            {
                m_FiscalPath = cLocalPath.Vrednost.Trim();
            }
        }

        public void PecatiIzvestaj(decimal iznos)
        {
            // If the license check fails, the call returns silently and nothing reports it.
            if (ZalmeDor.LicenseManager.LicenseCheker.isLicense())
            {
                _sluzbeVadenjeNaPari.SluzbenoVadenjeNaPari(iznos);
            }
        }
    }
}
