using System;

namespace evveVio.Common
{
    /// <summary>
    /// Zaokruzhuvanje na iznosi na dve decimali, polovina nagore (2.345 dava 2.35).
    /// </summary>
    public class CZaokruziDecimali
    {
        public float ZaokruziNaDveDecimali(float iznos)
        {
            return (float)Math.Round((decimal)iznos, 2, MidpointRounding.AwayFromZero);
        }
    }
}
