/*
 * Writes an official cash withdrawal for the fiscal printer as a one-command file through
 * CFiskalnaKomanda.
 */
using System;

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Sluzhbeno vadenje na pari od fiskalniot pechatach: "VADENJE;iznos".
    /// </summary>
    public class CSluzbenVnesNaPari
    {
        private CFiskalnaKomanda m_Komanda;

        public CSluzbenVnesNaPari(string fiscPrint, string fiscPath)
        {
            m_Komanda = new CFiskalnaKomanda(fiscPrint, fiscPath);
        }

        public void SluzbenoVadenjeNaPari(decimal iznos)
        {
            // The amount always gets a point and two decimals, e.g. 1234.5 becomes 1234.50.
            m_Komanda.Zapisi(CFiskalnaKomanda.Red("VADENJE", CFiskalnaKomanda.Iznos(iznos)));
        }
    }
}
