/*
 * Holds the texts printed on the domestic invoice in one language, one per label, plus the decimal
 * and group separator symbols, and stores them as one row of tblDomasnaFakturaJazik.
 * CDBCollDFakturaJazik builds these objects while reading the table, and CDBDFakturaJazik writes
 * one back. Both map each property to the column of the same name, so renaming a property means
 * changing the reader and the writer's column list too. The constructor runs New, so a fresh
 * object has every field set to an empty string. Save then inserts or updates by JazikOznaka.
 */
using evveVio.Common;

namespace evveVio.ObjectDomasnaJazik
{
    /// <summary>
    /// Tekstovite na domashnata faktura na eden jazik, eden red vo tblDomasnaFakturaJazik po
    /// JazikOznaka. Site polinja se tekst i nikogash null (New gi prazni).
    /// </summary>
    public class CDFakturaJazik : IDFakturaJazik
    {
        #region Private Fields

        /// <summary>
        /// The language code and row key: Save updates the row whose FakturaJazikOznaka column
        /// equals it, or adds one when none does.
        /// </summary>
        private string m_JazikOznaka;
        private string m_FakturaJazik;
        private string m_FakturaBroj;
        private string m_Datum;
        private string m_DatumDDO;
        private string m_ZiroSmetka;
        private string m_Telefon;
        private string m_Telefax;
        private string m_DanocenBroj;
        private string m_RedenBroj;
        private string m_ProizvodOpis;
        private string m_EdinecanMerka;
        private string m_Kolicina;
        private string m_CenaSoDDV;
        private string m_CenaBezDDV;
        private string m_Tarifa;
        private string m_PresmetanDDV;
        private string m_ProizvodRabat;
        private string m_ProizvodTotal;
        private string m_NetoIznos;
        private string m_Transport;
        private string m_TransportDDV;
        private string m_ManTrosoci;
        private string m_ManTrosociDDV;
        private string m_PresmetanDDVTotal;
        private string m_Total;
        private string m_RabatDokument;
        private string m_VkupenBrutoRabat;
        private string m_Ispratnica;
        private string m_NacinPlacanje;
        private string m_RokPlacanje;
        private string m_Vednas;
        private string m_PoDena;
        private string m_PoDogovor;
        private string m_NenavremenoPl;
        private string m_SporSud;
        private string m_Komentar;
        private string m_Fakturant;
        private string m_Primil;
        private string m_Direktor;
        private string m_SoBukvi;
        /// <summary>
        /// Separator symbols, kept as text like the labels and read from the DecimalSimbol and
        /// GroupSimbol columns.
        /// </summary>
        private string m_DecimalSimbol;
        private string m_GroupSimbol;

        #endregion

        /// <summary>
        /// Runs New so no field starts as null. The reader then overwrites every field, and the
        /// writer passes each one to a query parameter.
        /// </summary>
        public CDFakturaJazik()
        {
            this.New();
        }

        #region Properties

        /// <summary>
        /// Plain get/set pairs with no checks: a setter stores null or untrimmed text exactly as
        /// given, and Save writes it that way. Only the reader trims.
        /// </summary>
        public string JazikOznaka { get { return m_JazikOznaka; } set { m_JazikOznaka = value; } }
        public string FakturaJazik { get { return m_FakturaJazik; } set { m_FakturaJazik = value; } }
        public string FakturaBroj { get { return m_FakturaBroj; } set { m_FakturaBroj = value; } }
        public string Datum { get { return m_Datum; } set { m_Datum = value; } }
        public string DatumDDO { get { return m_DatumDDO; } set { m_DatumDDO = value; } }
        public string ZiroSmetka { get { return m_ZiroSmetka; } set { m_ZiroSmetka = value; } }
        public string Telefon { get { return m_Telefon; } set { m_Telefon = value; } }
        public string Telefax { get { return m_Telefax; } set { m_Telefax = value; } }
        public string DanocenBroj { get { return m_DanocenBroj; } set { m_DanocenBroj = value; } }
        public string RedenBroj { get { return m_RedenBroj; } set { m_RedenBroj = value; } }
        public string ProizvodOpis { get { return m_ProizvodOpis; } set { m_ProizvodOpis = value; } }
        public string EdinecanMerka { get { return m_EdinecanMerka; } set { m_EdinecanMerka = value; } }
        public string Kolicina { get { return m_Kolicina; } set { m_Kolicina = value; } }
        /// <summary>
        /// Every property is a string, even those named like amounts such as CenaSoDDV or Total;
        /// nothing here parses or computes them.
        /// </summary>
        public string CenaSoDDV { get { return m_CenaSoDDV; } set { m_CenaSoDDV = value; } }
        public string CenaBezDDV { get { return m_CenaBezDDV; } set { m_CenaBezDDV = value; } }
        public string Tarifa { get { return m_Tarifa; } set { m_Tarifa = value; } }
        public string PresmetanDDV { get { return m_PresmetanDDV; } set { m_PresmetanDDV = value; } }
        public string ProizvodRabat { get { return m_ProizvodRabat; } set { m_ProizvodRabat = value; } }
        public string ProizvodTotal { get { return m_ProizvodTotal; } set { m_ProizvodTotal = value; } }
        public string NetoIznos { get { return m_NetoIznos; } set { m_NetoIznos = value; } }
        public string Transport { get { return m_Transport; } set { m_Transport = value; } }
        public string TransportDDV { get { return m_TransportDDV; } set { m_TransportDDV = value; } }
        public string ManTrosoci { get { return m_ManTrosoci; } set { m_ManTrosoci = value; } }
        public string ManTrosociDDV { get { return m_ManTrosociDDV; } set { m_ManTrosociDDV = value; } }
        public string PresmetanDDVTotal { get { return m_PresmetanDDVTotal; } set { m_PresmetanDDVTotal = value; } }
        public string Total { get { return m_Total; } set { m_Total = value; } }
        public string RabatDokument { get { return m_RabatDokument; } set { m_RabatDokument = value; } }
        public string VkupenBrutoRabat { get { return m_VkupenBrutoRabat; } set { m_VkupenBrutoRabat = value; } }
        public string Ispratnica { get { return m_Ispratnica; } set { m_Ispratnica = value; } }
        public string NacinPlacanje { get { return m_NacinPlacanje; } set { m_NacinPlacanje = value; } }
        public string RokPlacanje { get { return m_RokPlacanje; } set { m_RokPlacanje = value; } }
        public string Vednas { get { return m_Vednas; } set { m_Vednas = value; } }
        public string PoDena { get { return m_PoDena; } set { m_PoDena = value; } }
        public string PoDogovor { get { return m_PoDogovor; } set { m_PoDogovor = value; } }
        public string NenavremenoPl { get { return m_NenavremenoPl; } set { m_NenavremenoPl = value; } }
        public string SporSud { get { return m_SporSud; } set { m_SporSud = value; } }
        public string Komentar { get { return m_Komentar; } set { m_Komentar = value; } }
        public string Fakturant { get { return m_Fakturant; } set { m_Fakturant = value; } }
        public string Primil { get { return m_Primil; } set { m_Primil = value; } }
        public string Direktor { get { return m_Direktor; } set { m_Direktor = value; } }
        public string SoBukvi { get { return m_SoBukvi; } set { m_SoBukvi = value; } }
        public string DecimalSimbol { get { return m_DecimalSimbol; } set { m_DecimalSimbol = value; } }
        public string GroupSimbol { get { return m_GroupSimbol; } set { m_GroupSimbol = value; } }

        #endregion

        #region Methods

        /// <summary>
        /// Gi prazni site tekstovi, za nov jazik.
        /// </summary>
        public bool New()
        {
            // Resets all 43 fields, key included. After New the object no longer refers to its old
            // row, and Save adds or updates the row for whatever code is set next.
            m_JazikOznaka = string.Empty;
            m_FakturaJazik = string.Empty;
            m_FakturaBroj = string.Empty;
            m_Datum = string.Empty;
            m_DatumDDO = string.Empty;
            m_ZiroSmetka = string.Empty;
            m_Telefon = string.Empty;
            m_Telefax = string.Empty;
            m_DanocenBroj = string.Empty;
            m_RedenBroj = string.Empty;
            m_ProizvodOpis = string.Empty;
            m_EdinecanMerka = string.Empty;
            m_Kolicina = string.Empty;
            m_CenaSoDDV = string.Empty;
            m_CenaBezDDV = string.Empty;
            m_Tarifa = string.Empty;
            m_PresmetanDDV = string.Empty;
            m_ProizvodRabat = string.Empty;
            m_ProizvodTotal = string.Empty;
            m_NetoIznos = string.Empty;
            m_Transport = string.Empty;
            m_TransportDDV = string.Empty;
            m_ManTrosoci = string.Empty;
            m_ManTrosociDDV = string.Empty;
            m_PresmetanDDVTotal = string.Empty;
            m_Total = string.Empty;
            m_RabatDokument = string.Empty;
            m_VkupenBrutoRabat = string.Empty;
            m_Ispratnica = string.Empty;
            m_NacinPlacanje = string.Empty;
            m_RokPlacanje = string.Empty;
            m_Vednas = string.Empty;
            m_PoDena = string.Empty;
            m_PoDogovor = string.Empty;
            m_NenavremenoPl = string.Empty;
            m_SporSud = string.Empty;
            m_Komentar = string.Empty;
            m_Fakturant = string.Empty;
            m_Primil = string.Empty;
            m_Direktor = string.Empty;
            m_SoBukvi = string.Empty;
            m_DecimalSimbol = string.Empty;
            m_GroupSimbol = string.Empty;
            // Always true, so callers can ignore the result.
            return true;
        }

        /// <summary>
        /// Go zapishuva jazikot: ako oznakata ja ima vo bazata, redot se menuva, inaku se dodava.
        /// False znachi deka zapishuvanjeto ne uspealo (porakata e vekje pokazhana).
        /// </summary>
        public bool Save()
        {
            // Creates a new writer on each call. The writer uses the connection shared by all
            // CSQLConnection classes, so that connection must be open. Returns false after showing
            // the error when the write fails.
            return new CDBDFakturaJazik().SaveDFakturaJazik(this);
        }

        #endregion
    }
}
