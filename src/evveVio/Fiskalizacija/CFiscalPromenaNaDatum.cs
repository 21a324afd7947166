/*
 * Sets the fiscal printer's date and time by writing a one-command file through CFiskalnaKomanda.
 */
using System;

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Go postavuva datumot i vremeto na fiskalniot pechatach: "DATUM;dd.MM.yyyy;HH:mm:ss".
    /// </summary>
    public class CFiscalPromenaNaDatum
    {
        private CFiskalnaKomanda m_Komanda;

        public CFiscalPromenaNaDatum(string fiscPrint, string fiscPath)
        {
            m_Komanda = new CFiskalnaKomanda(fiscPrint, fiscPath);
        }

        public void PromenaNaDatum(DateTime datum, DateTime vreme)
        {
            // Only the date of datum and the time of vreme are written, so each argument may hold
            // anything in its other part.
            m_Komanda.Zapisi(CFiskalnaKomanda.Red("DATUM", CFiskalnaKomanda.Datum(datum), CFiskalnaKomanda.Vreme(vreme)));
        }
    }
}
