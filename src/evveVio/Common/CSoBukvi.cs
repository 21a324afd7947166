using System;
using System.Collections.Generic;

namespace evveVio.Common
{
    /// <summary>
    /// Iznosot so bukvi na makedonski, vo denari i deni, na primer 1234,56 ->
    /// "илјада двесте триесет и четири денари и педесет и шест дени".
    /// </summary>
    public class CSoBukvi
    {
        #region Private Fields

        private static readonly string[] m_edinici = { "", "еден", "два", "три", "четири", "пет", "шест", "седум", "осум", "девет",
            "десет", "единаесет", "дванаесет", "тринаесет", "четиринаесет", "петнаесет", "шеснаесет", "седумнаесет",
            "осумнаесет", "деветнаесет" };
        private static readonly string[] m_desetki = { "", "", "дваесет", "триесет", "четириесет", "педесет", "шеесет",
            "седумдесет", "осумдесет", "деведесет" };
        private static readonly string[] m_stotki = { "", "сто", "двесте", "триста", "четиристотини", "петстотини",
            "шестотини", "седумстотини", "осумстотини", "деветстотини" };

        #endregion

        /// <summary>
        /// Iznosot se zaokruzhuva na dve decimali; denite se ispushtaat koga se nula.
        /// </summary>
        public string VratiSoBukvi(double iznos)
        {
            decimal zaokruzen = Math.Round(Math.Abs((decimal)iznos), 2, MidpointRounding.AwayFromZero);
            long denari = (long)Math.Truncate(zaokruzen);
            int deni = (int)((zaokruzen - denari) * 100);

            string soBukvi = (iznos < 0 ? "минус " : "") + (denari == 0 ? "нула" : Broj(denari)) +
                (EdninaPoBroj(denari) ? " денар" : " денари");
            if (deni != 0)
            {
                soBukvi += " и " + Broj(deni) + " дени";
            }
            return soBukvi;
        }

        #region Private methods

        /// <summary>
        /// Broj pogolem od nula so zborovi. "и" stoi samo pred poslednoto chlenche: 1234 ->
        /// "илјада двесте триесет и четири", 1200 -> "илјада и двесте", 21000 ->
        /// "дваесет и една илјада".
        /// </summary>
        private string Broj(long broj)
        {
            List<string> delovi = new List<string>();
            long milioni = broj / 1000000;
            long iljadi = broj / 1000 % 1000;
            if (milioni > 0)
            {
                delovi.Add(Broj(milioni) + (EdninaPoBroj(milioni) ? " милион" : " милиони"));
            }
            if (iljadi == 1)
            {
                delovi.Add("илјада");
            }
            else if (iljadi > 0)
            {
                // илјада e od zhenski rod: една, две.
                string zborovi = Broj(iljadi);
                if (zborovi.EndsWith("еден"))
                {
                    zborovi = zborovi.Substring(0, zborovi.Length - 4) + "една";
                }
                else if (zborovi.EndsWith("два"))
                {
                    zborovi = zborovi.Substring(0, zborovi.Length - 3) + "две";
                }
                delovi.Add(zborovi + (EdninaPoBroj(iljadi) ? " илјада" : " илјади"));
            }
            int stotki = (int)(broj % 1000 / 100);
            int ostatok = (int)(broj % 100);
            if (stotki > 0)
            {
                delovi.Add(m_stotki[stotki]);
            }
            if (ostatok >= 20)
            {
                delovi.Add(m_desetki[ostatok / 10]);
                ostatok = ostatok % 10;
            }
            if (ostatok > 0)
            {
                delovi.Add(m_edinici[ostatok]);
            }
            if (delovi.Count > 1)
            {
                delovi[delovi.Count - 1] = "и " + delovi[delovi.Count - 1];
            }
            return string.Join(" ", delovi.ToArray());
        }

        /// <summary>
        /// Po broj shto zavrshuva na еден (1, 21, 101, no ne 11) imenkata e vo ednina.
        /// </summary>
        private bool EdninaPoBroj(long broj)
        {
            return broj % 10 == 1 && broj % 100 != 11;
        }

        #endregion
    }
}
