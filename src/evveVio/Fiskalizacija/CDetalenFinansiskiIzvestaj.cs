/*
 * Asks the fiscal printer for a detailed financial report over a date range by writing one command
 * line through CFiskalnaKomanda.
 */
using System;

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Detalen finansiski izveshtaj na fiskalniot pechatach za period: "IZVESTAJ;DETALEN;od;do".
    /// </summary>
    public class CDetalenFinansiskiIzvestaj
    {
        private CFiskalnaKomanda m_Komanda;

        public CDetalenFinansiskiIzvestaj(string fiscPrint, string fiscPath)
        {
            // fiscPrint and fiscPath go straight to CFiskalnaKomanda; this class adds only the
            // report command.
            m_Komanda = new CFiskalnaKomanda(fiscPrint, fiscPath);
        }

        public void DetalenFinansiski(DateTime odDatum, DateTime doDatum)
        {
            // Both dates are formatted by CFiskalnaKomanda.Datum, the start date first and the end
            // date second.
            m_Komanda.Zapisi(CFiskalnaKomanda.Red("IZVESTAJ", "DETALEN", CFiskalnaKomanda.Datum(odDatum), CFiskalnaKomanda.Datum(doDatum)));
        }
    }
}
