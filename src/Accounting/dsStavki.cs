/*
 * Builds a fixed set of named tables in the constructor and offers Add methods that each append
 * one row. Values pass by position through Dodadi, so every argument order must match its table's
 * column order. Once all tables exist, the constructor widens Stavki with every column name found
 * in any table, so a row copied there by name always finds its column. AddStavki is the exception:
 * it writes to Stavki alone, using Neto and the Tarifa and DDV columns gained from that widening.
 */
using System.Data;

namespace Accounting
{
    /// <summary>
    /// Podatocite za pecatenje na edna faktura. Sekoj Add... dodava eden red vo svojata tabela
    /// (dtbl...), koja ja vrzuva izveshtajot ReportLandscapePrint, i istiot red vo Stavki, koja gi
    /// sobira site redovi (kolonata Tabela kazhuva od koja tabela e redot), zashto izveshtaite na
    /// frmPrintingEx, frmPrintingPortrait i frmPrintingPortraitIzvoz ja vrzuvaat samo nea.
    /// Site koloni se tekst, osven onie na dtblConfigPecati (int).
    /// </summary>
    public class dsStavki : DataSet
    {
        #region Private Fields

        /// <summary>
        /// A union table. A row from any other table fills only its own columns here, and every
        /// other column stays DBNull.
        /// </summary>
        private DataTable m_Stavki;
        private DataTable m_dtblStavkiPoTipFaktura;
        private DataTable m_dtblFaktura;
        private DataTable m_dtblImage;
        private DataTable m_dtblKorisnik;
        private DataTable m_dtblTipFakturaIznosi;
        private DataTable m_dtblZiroSmetki;
        private DataTable m_dtblPresmetanDDV;
        private DataTable m_dtblConfigPecati;
        private DataTable m_dtblDomFaktJazik;
        private DataTable m_dtblIzvFaktJazik;
        private DataTable m_dtblDevizniZiroSmetki;
        private DataTable m_dtblIzvoznaKolicina;
        private DataTable m_dtblTools;

        #endregion

        public dsStavki()
        {
            DataSetName = "dsStavki";
            // Stavkite, vkupniot iznos i iznosot so bukvi odat napred, za da se vidat na strana.
            m_Stavki = Tabela("Stavki", "Tabela", "Naziv", "Kolicina", "Cena", "Iznos", "Vkupno", "SoBukviIznos");
            // The column order in each call is the order Dodadi fills by position, so a reordered
            // or inserted column needs the matching Add method's arguments changed with it.
            m_dtblStavkiPoTipFaktura = Tabela("dtblStavkiPoTipFaktura", "RedenBroj", "Sifra", "Naziv", "Kolicina", "EdMerka",
                "Cena", "CenaBezDDV", "Tarifa", "DDV", "Rabat", "Iznos");
            m_dtblFaktura = Tabela("dtblFaktura", "Broj", "DatumDDO", "RokDatum", "FakturaNeto", "FakturaDDV", "Vkupno",
                "SoBukviOpis", "SoBukviIznos", "Firma", "FirmaAdresa", "FirmaMesto", "FirmaDrzava", "IspratnicaOpis",
                "Ispratnica", "RokPlakanje", "NacinPlakanje", "Fakturant", "Primil", "Direktor", "KomentarOpis", "Komentar");
            m_dtblKorisnik = Tabela("dtblKorisnik", "KorisnikIme", "KorisnikAdresa", "KorisnikMesto", "KorisnikTelefon",
                "KorisnikTelefax", "ZiroSmetkaIme", "DeponentnaBanka", "DanocenBroj", "OsnovenSud");
            m_dtblImage = Tabela("dtblImage", "Slika", "OznakaHeder", "Licenca");
            m_dtblZiroSmetki = Tabela("dtblZiroSmetki", "ZiroSmetka1", "ZiroSmetka2", "ZiroSmetka3", "ZiroSmetka4");
            // Created with no columns so the three flags can be typed int. They are added in the
            // order AddConfigPecatenje passes them.
            m_dtblConfigPecati = Tabela("dtblConfigPecati");
            foreach (string kolona in new string[] { "DaliDirektor", "DaliRabat", "DaliKorisnik" })
            {
                m_dtblConfigPecati.Columns.Add(kolona, typeof(int));
            }
            m_dtblPresmetanDDV = Tabela("dtblPresmetanDDV", "DDVOpis", "DDVIznos");
            m_dtblTipFakturaIznosi = Tabela("dtblTipFakturaIznosi", "NetoTransport", "DDVTransport", "RabatVkupno",
                "NetoTrosok", "DDVTrosok", "DDV1", "DDV2", "RabatProcent");
            m_dtblTools = Tabela("dtblTools", "Prazno");
            // The two language tables share most column names, so their rows land in the same
            // Stavki columns and differ only by the Tabela value.
            m_dtblDomFaktJazik = Tabela("dtblDomFaktJazik", "JazikFakturaBroj", "JazikDatum", "JazikDatumDDO",
                "JazikRedenBroj", "JazikKod", "JazikProizvodOpis", "JazikEdMerka", "JazikKolicina", "JazikCena",
                "JazikCenaBezDDV", "JazikTarifa", "JazikDDV", "JazikRabat", "JazikIznos", "JazikNeto", "JazikTransport",
                "JazikTransportDDV", "JazikManTrosoci", "JazikManTrosociDDV", "JazikTotal", "JazikRabatDokument",
                "JazikVkupenBrutoRabat", "JazikNacinPlacanje", "JazikRokPlacanje", "JazikNenavremeno", "JazikFakturant",
                "JazikPrimil", "JazikDirektor");
            m_dtblIzvFaktJazik = Tabela("dtblIzvFaktJazik", "JazikFakturaBroj", "JazikDatum", "JazikRedenBroj",
                "JazikProizvodOpis", "JazikEdMerka", "JazikKolicina", "JazikCena", "JazikRabat", "JazikIznos", "JazikTotal",
                "JazikZiroSmetka", "JazikBanka", "JazikIBAN", "JazikSWIFT", "JazikFakturant", "JazikDirektor",
                "JazikRabatDokument", "JazikVkupenBrutoRabat");
            m_dtblDevizniZiroSmetki = Tabela("dtblDevizniZiroSmetki", "DeviznaSmetka1", "DeviznaSmetka2", "DeviznaSmetka3",
                "DeviznaSmetka4", "DeviznaSmetka5", "DeviznaSmetka6", "DeviznaSmetka7", "DeviznaSmetka8");
            m_dtblIzvoznaKolicina = Tabela("dtblIzvoznaKolicina", "PaletiBroj", "PaketiBroj", "BrutoKg", "NetoKg",
                "JazikPaleti", "JazikPaketi", "JazikBrutoKg", "JazikNetoKg", "JazikFreeVAT");

            // Stavki gi ima kolonite na site tabeli (istoto ime e ista kolona), plus onie na AddStavki.
            foreach (DataTable tabela in Tables)
            {
                // Tables also holds Stavki itself, whose columns are already present. A name
                // shared by several tables, such as Naziv or Kolicina, is added once.
                foreach (DataColumn kolona in tabela.Columns)
                {
                    // This loop must run after every table is created, because a table added later
                    // would lack its columns in Stavki and Dodadi would throw on its first row.
                    if (!m_Stavki.Columns.Contains(kolona.ColumnName))
                    {
                        // This has the default string type, so the int flags of dtblConfigPecati
                        // are held as text in Stavki.
                        m_Stavki.Columns.Add(kolona.ColumnName);
                    }
                }
            }
            // Neto exists only in Stavki and is written only by AddStavki.
            m_Stavki.Columns.Add("Neto");
        }

        #region Public properties

        /// <summary>
        /// Only these ten tables have properties. dtblIzvFaktJazik, dtblDevizniZiroSmetki,
        /// dtblIzvoznaKolicina and dtblTools are reached by name through Tables or as rows of
        /// Stavki.
        /// </summary>
        public DataTable Stavki { get { return m_Stavki; } }
        public DataTable dtblStavkiPoTipFaktura { get { return m_dtblStavkiPoTipFaktura; } }
        public DataTable dtblFaktura { get { return m_dtblFaktura; } }
        public DataTable dtblImage { get { return m_dtblImage; } }
        public DataTable dtblKorisnik { get { return m_dtblKorisnik; } }
        public DataTable dtblTipFakturaIznosi { get { return m_dtblTipFakturaIznosi; } }
        public DataTable dtblZiroSmetki { get { return m_dtblZiroSmetki; } }
        public DataTable dtblPresmetanDDV { get { return m_dtblPresmetanDDV; } }
        public DataTable dtblConfigPecati { get { return m_dtblConfigPecati; } }
        public DataTable dtblDomFaktJazik { get { return m_dtblDomFaktJazik; } }

        #endregion

        #region Add methods

        /// <summary>
        /// Bypasses Dodadi, so the row goes to Stavki alone with Tabela set to "Stavki". Tarifa and
        /// DDV exist here only because dtblStavkiPoTipFaktura has them, so dropping them there
        /// would make this method throw.
        /// </summary>
        public void AddStavki(string proizvodIme, string kol, string cen, string nt, string tar, string pdv, string izn)
        {
            DataRow red = m_Stavki.NewRow();
            red["Tabela"] = m_Stavki.TableName;
            red["Naziv"] = proizvodIme;
            red["Kolicina"] = kol;
            red["Cena"] = cen;
            red["Neto"] = nt;
            red["Tarifa"] = tar;
            red["DDV"] = pdv;
            red["Iznos"] = izn;
            m_Stavki.Rows.Add(red);
        }

        public void AddStavkiPoTip(string redNum, string sifraNum, string naziv, string kolicina1, string merki,
            string proCena, string proCenaBezDDV, string tarifa1, string ddv, string rabat, string iznos)
        {
            Dodadi(m_dtblStavkiPoTipFaktura, redNum, sifraNum, naziv, kolicina1, merki, proCena, proCenaBezDDV, tarifa1, ddv, rabat, iznos);
        }

        public void AddFakturaGeneral(string broj, string isprat, string dtval, string rokval, string firma,
            string adresa, string mesto, string drza, string fakVodi, string stokataJaPrimil, string direktor,
            string mgsIZNOS, string ddvPRESMETAN, string vkupno, string rokPlakanja, string soBukviIznos, string soBukvi1,
            string nacinPlakanje, string komFaktura, string komFaktura1, string isprat1)
        {
            // Parameters are put back into column order. For example, dtval fills DatumDDO,
            // mgsIZNOS fills FakturaNeto, soBukvi1 fills SoBukviOpis before soBukviIznos, isprat1
            // fills IspratnicaOpis before isprat, and komFaktura1 fills KomentarOpis before
            // komFaktura.
            Dodadi(m_dtblFaktura, broj, dtval, rokval, mgsIZNOS, ddvPRESMETAN, vkupno, soBukvi1, soBukviIznos, firma,
                adresa, mesto, drza, isprat1, isprat, rokPlakanja, nacinPlakanje, fakVodi, stokataJaPrimil, direktor,
                komFaktura1, komFaktura);
        }

        public void AddFakturant(string ime, string adresa, string mesto, string telefon, string telefax,
            string ziroSmetkaIme, string deponentnaBanka, string danocenBroj, string osnovaSud)
        {
            Dodadi(m_dtblKorisnik, ime, adresa, mesto, telefon, telefax, ziroSmetkaIme, deponentnaBanka, danocenBroj, osnovaSud);
        }

        public void AddImage(string imageP, string oznakaHederProizvod, string licenseOpis)
        {
            Dodadi(m_dtblImage, imageP, oznakaHederProizvod, licenseOpis);
        }

        public void AddZiroSmetki(string ziro1, string ziro2, string ziro3, string ziro4)
        {
            Dodadi(m_dtblZiroSmetki, ziro1, ziro2, ziro3, ziro4);
        }

        public void AddConfigPecatenje(int daliDirektor, int daliRabat, int daliKorisnik)
        {
            // The ints keep their type in dtblConfigPecati, while the copy in Stavki stores them
            // in text columns of the same names.
            Dodadi(m_dtblConfigPecati, daliDirektor, daliRabat, daliKorisnik);
        }

        public void AddPresmetanDDV(string opis, string iznos)
        {
            Dodadi(m_dtblPresmetanDDV, opis, iznos);
        }

        public void AddIznosi(string netoTransport, string ddvTransport, string otstapkavkupno, string netoTrosok,
            string ddvTrosok, string ddvt1, string ddvt2, string odmetka)
        {
            // Mapped by position: otstapkavkupno fills RabatVkupno, ddvt1 and ddvt2 fill DDV1 and
            // DDV2, and odmetka fills RabatProcent.
            Dodadi(m_dtblTipFakturaIznosi, netoTransport, ddvTransport, otstapkavkupno, netoTrosok, ddvTrosok, ddvt1, ddvt2, odmetka);
        }

        public void AddTools(string prazno)
        {
            Dodadi(m_dtblTools, prazno);
        }

        public void AddDomasnaFakturaJazik(string fakturaBroj, string datum, string datumDDO, string sifra, string kod,
            string proizvodOpis, string edinecOpis, string kolicina, string cena, string cenaBDDV, string tarifaOpis,
            string proDDV, string proizvodRabat, string proizvodTotal, string neto, string tran, string tranDDV,
            string manip, string manipDDV, string total, string rabatDokument, string vkupenBRutoRabat, string platena,
            string rokPlacanja, string faktnavremeno, string fakturant, string primil, string direktor)
        {
            // There are 28 values for 28 columns. sifra fills JazikRedenBroj, proizvodTotal fills
            // JazikIznos, platena fills JazikNacinPlacanje and faktnavremeno fills
            // JazikNenavremeno.
            Dodadi(m_dtblDomFaktJazik, fakturaBroj, datum, datumDDO, sifra, kod, proizvodOpis, edinecOpis, kolicina, cena,
                cenaBDDV, tarifaOpis, proDDV, proizvodRabat, proizvodTotal, neto, tran, tranDDV, manip, manipDDV, total,
                rabatDokument, vkupenBRutoRabat, platena, rokPlacanja, faktnavremeno, fakturant, primil, direktor);
        }

        public void AddIzvoznaFakturaJazik(string fakturaBroj, string datum, string redenBroj, string proizvodOpis,
            string edinecOpis, string kolicina, string cena, string proizvodRabat, string proizvodTotal, string total,
            string ziroSmetka, string banka, string iban, string swift, string fakturant, string direktor,
            string rabatDokument, string vkupenBRutoRabat)
        {
            // This table shares names with dtblDomFaktJazik but not positions. JazikRabatDokument
            // is 17th here and 21st there, so each Add must follow its own table's order.
            Dodadi(m_dtblIzvFaktJazik, fakturaBroj, datum, redenBroj, proizvodOpis, edinecOpis, kolicina, cena,
                proizvodRabat, proizvodTotal, total, ziroSmetka, banka, iban, swift, fakturant, direktor, rabatDokument,
                vkupenBRutoRabat);
        }

        public void AddDevizniZiroSmetki(string deviznaSmetka1, string deviznaSmetka2, string deviznaSmetka3, string deviznaSmetka4, string deviznaSmetka5, string deviznaSmetka6, string deviznaSmetka7, string deviznaSmetka8)
        {
            Dodadi(m_dtblDevizniZiroSmetki, deviznaSmetka1, deviznaSmetka2, deviznaSmetka3, deviznaSmetka4, deviznaSmetka5, deviznaSmetka6, deviznaSmetka7, deviznaSmetka8);
        }

        public void AddIzvoznaKolicina(string paletiBroj, string paketiBroj, string brutoKgIznos, string netoKgIznos,
            string paleti, string paketi, string brutoKg, string netoKg, string freeVat)
        {
            // The four numbers come first, followed by the five captions, with freeVat in
            // JazikFreeVAT.
            Dodadi(m_dtblIzvoznaKolicina, paletiBroj, paketiBroj, brutoKgIznos, netoKgIznos, paleti, paketi, brutoKg, netoKg, freeVat);
        }

        #endregion

        #region Private methods

        private DataTable Tabela(string ime, params string[] koloni)
        {
            // Table names must be unique in the DataSet, because Tables.Add throws
            // DuplicateNameException on a repeated name.
            DataTable tabela = Tables.Add(ime);
            foreach (string kolona in koloni)
            {
                // Columns.Add with only a name creates a string column.
                tabela.Columns.Add(kolona);
            }
            return tabela;
        }

        /// <summary>
        /// Vrednostite odat po redot na kolonite na tabelata; istiot red odi i vo Stavki.
        /// </summary>
        private void Dodadi(DataTable tabela, params object[] vrednosti)
        {
            // Values fill columns by position. More values than columns throws here, before Stavki
            // is touched, and fewer values leave the trailing columns DBNull.
            tabela.Rows.Add(vrednosti);
            DataRow red = m_Stavki.NewRow();
            red["Tabela"] = tabela.TableName;
            for (int i = 0; i < vrednosti.Length; i++)
            {
                // The copy goes by column name, so each value lands in the shared Stavki column.
                // For example, AddPresmetanDDV("A", "100") gives a Stavki row with Tabela
                // "dtblPresmetanDDV", DDVOpis "A", DDVIznos "100" and all other columns DBNull.
                red[tabela.Columns[i].ColumnName] = vrednosti[i];
            }
            m_Stavki.Rows.Add(red);
        }

        #endregion
    }
}
