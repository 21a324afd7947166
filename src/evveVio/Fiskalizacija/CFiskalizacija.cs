using System;
using System.Collections;
using System.Globalization;

namespace evveVio.Fiskalizacija
{
    /// <summary>
    /// Fiskalna smetka (Fiskalizacija) i storno smetka (Storniranje) za fiskalniot pechatach, po
    /// chekori: 1 ja otvora ("SMETKA" ili "STORNO";operator;lozinka;kasa), 2 dodava edna stavka
    /// ("STAVKA";ime;DDV %;cena;kolichina;D/N domashen proizvod), 3 plakjanje ("PLAKJANJE";nachin;
    /// iznos), 4 vkupno ("VKUPNO";iznos) i 5 ja zatvora ("ZATVORI") i ja zapishuva cela vo edna
    /// datoteka. Iznosot e zbirot na stavkite na taa smetka (vkupno na povikuvachot gi netira
    /// vratenite stavki). Domashen proizvod se oznachuva samo koga DALI_DOMASNI_PROIZODI e
    /// vkluchen; firma chij danochen broj ne pochnuva so MK ne e obvrznik za DDV, pa stavkite odat
    /// so 0 %.
    /// </summary>
    public class CFiskalizacija
    {
        #region Fields
        private CFiskalnaKomanda m_Komanda;
        private bool m_DaliDomProizvodi;
        private bool m_DaliMkFiskalData;
        private ArrayList m_Redovi = new ArrayList();
        private decimal m_Vkupno;
        #endregion

        public CFiskalizacija(string tip, string pat, bool daliDomProizvodi, bool daliMkFiskalData)
        {
            m_Komanda = new CFiskalnaKomanda(tip, pat);
            m_DaliDomProizvodi = daliDomProizvodi;
            m_DaliMkFiskalData = daliMkFiskalData;
        }

        public void Fiskalizacija(int cekor, string operatorBroj, string lozinka, string kasa, string proizvodIme, float tarifaProcent, float cena, float kolicina, string placanje, float vkupno, bool domasenProizvod)
        {
            Cekor("SMETKA", cekor, operatorBroj, lozinka, kasa, proizvodIme, tarifaProcent, cena, kolicina, placanje, domasenProizvod);
        }

        public void Storniranje(int cekor, string operatorBroj, string lozinka, string kasa, string proizvodIme, float tarifaProcent, float cena, float kolicina, string placanje, float vkupno, bool domasenProizvod)
        {
            Cekor("STORNO", cekor, operatorBroj, lozinka, kasa, proizvodIme, tarifaProcent, cena, kolicina, placanje, domasenProizvod);
        }

        private void Cekor(string smetka, int cekor, string operatorBroj, string lozinka, string kasa, string proizvodIme, float tarifaProcent, float cena, float kolicina, string placanje, bool domasenProizvod)
        {
            switch (cekor)
            {
                case 1:
                    m_Redovi.Clear();
                    m_Vkupno = 0;
                    m_Redovi.Add(CFiskalnaKomanda.Red(smetka, operatorBroj, lozinka, kasa));
                    break;
                case 2:
                    m_Vkupno += Math.Round((decimal)cena * (decimal)kolicina, 2, MidpointRounding.AwayFromZero);
                    m_Redovi.Add(CFiskalnaKomanda.Red("STAVKA", proizvodIme.Replace(";", ","),
                        CFiskalnaKomanda.Iznos(m_DaliMkFiskalData ? (decimal)tarifaProcent : 0),
                        CFiskalnaKomanda.Iznos((decimal)cena),
                        ((decimal)kolicina).ToString("0.000", CultureInfo.InvariantCulture),
                        (m_DaliDomProizvodi && domasenProizvod) ? "D" : "N"));
                    break;
                case 3:
                    m_Redovi.Add(CFiskalnaKomanda.Red("PLAKJANJE", placanje, CFiskalnaKomanda.Iznos(m_Vkupno)));
                    break;
                case 4:
                    m_Redovi.Add(CFiskalnaKomanda.Red("VKUPNO", CFiskalnaKomanda.Iznos(m_Vkupno)));
                    break;
                case 5:
                    m_Redovi.Add(CFiskalnaKomanda.Red("ZATVORI"));
                    m_Komanda.Zapisi((string[])m_Redovi.ToArray(typeof(string)));
                    break;
            }
        }
    }
}
