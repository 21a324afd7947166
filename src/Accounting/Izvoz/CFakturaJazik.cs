/*
 * Holds one language record for tblFakturaJazik as 29 string properties, with no checks on their
 * content. The constructor clears every field to the empty string through New and then creates its
 * own CDBFakturaJazik, and Save hands the whole object to it; the row is chosen by JazikOznaka.
 * Edit and Cancel do nothing and return true.
 */
using System;

namespace Accounting.Izvoz
{
    /// <summary>
    /// Plain data holder; its fields are reached only through the properties, and Save is the one
    /// member that sends data to the database.
    /// </summary>
    public class CFakturaJazik:IFakturaJazik, IDisposable
    {
        /// <summary>
        /// The language code; the database layer searches by it, so changing it and saving writes
        /// to a different row.
        /// </summary>
        private string m_JazikOznaka;
        private string m_FakturaJazik;
        private string m_Telefon;
        private string m_Telefax;
        private string m_FakturaBroj;
        private string m_Datum;
        private string m_RedenBroj;
        private string m_ProizvodOpis;
        private string m_EdinecanMerka;
        private string m_Kolicina;
        private string m_Cena;
        private string m_ProizvodRabat;
        private string m_ProizvodTotal;
        private string m_Total;
        private string m_ZiroSmetka;
        private string m_Banka;
        private string m_IBAN;
        private string m_SWIFT;
        private string m_Fakturant;
        private string m_Direktor;
        private string m_RabatDokument;
        /// <summary>
        /// Backs the VkupenBrutoRabat property despite its different spelling; it is saved to the
        /// VkupenBrutoRabat column.
        /// </summary>
        private string m_VkupnoBrutoRabat;
        private string m_Paleti;
        private string m_Paketi;
        private string m_BrutoKG;
        private string m_NetoKG;
        private string m_FreeVAT;
        private string m_DecimalSimbol;
        private string m_GroupSimbol;
        /// <summary>
        /// The data-access object used by Save; it is created once per instance in the constructor
        /// and never replaced.
        /// </summary>
        private CDBFakturaJazik m_dbm;

        #region Constructors
        public CFakturaJazik()
        {
            // New runs first and only resets the string fields; it does not touch m_dbm, so it can
            // also be called later to blank a record without losing its data-access object.
            this.New();
            m_dbm = new CDBFakturaJazik();
        }
        #endregion

        #region Properties

        public string JazikOznaka
        {
            get { return m_JazikOznaka; }
            set { m_JazikOznaka = value; }
        }

        public string FakturaJazik
        {
            get { return m_FakturaJazik; }
            set { m_FakturaJazik = value; }
        }

        public string Telefon
        {
            get { return m_Telefon; }
            set { m_Telefon = value; }
        }

        public string Telefax
        {
            get { return m_Telefax; }
            set { m_Telefax = value; }
        }

        public string FakturaBroj
        {
            get { return m_FakturaBroj; }
            set { m_FakturaBroj = value; }
        }

        public string Datum
        {
            get { return m_Datum; }
            set { m_Datum = value; }
        }

        public string RedenBroj
        {
            get { return m_RedenBroj; }
            set { m_RedenBroj = value; }
        }

        public string ProizvodOpis
        {
            get { return m_ProizvodOpis; }
            set { m_ProizvodOpis = value; }
        }

        public string EdinecanMerka
        {
            get { return m_EdinecanMerka; }
            set { m_EdinecanMerka = value; }
        }

        public string Kolicina
        {
            get { return m_Kolicina; }
            set { m_Kolicina = value; }
        }

        public string Cena
        {
            get { return m_Cena; }
            set { m_Cena = value; }
        }

        public string ProizvodTotal
        {
            get { return m_ProizvodTotal; }
            set { m_ProizvodTotal = value; }
        }

        public string Total
        {
            get { return m_Total; }
            set { m_Total = value; }
        }

        public string ZiroSmetka
        {
            get { return m_ZiroSmetka; }
            set { m_ZiroSmetka = value; }
        }

        public string Banka
        {
            get { return m_Banka; }
            set { m_Banka = value; }
        }

        public string IBAN
        {
            get { return m_IBAN; }
            set { m_IBAN = value; }
        }

        public string SWIFT
        {
            get { return m_SWIFT; }
            set { m_SWIFT = value; }
        }

        public string Fakturant
        {
            get { return m_Fakturant; }
            set { m_Fakturant = value; }
        }

        public string Direktor
        {
            get { return m_Direktor; }
            set { m_Direktor = value; }
        }

        public string ProizvodRabat
        {
            get { return m_ProizvodRabat; }
            set { m_ProizvodRabat = value; }
        }

        public string RabatDokument
        {
            get { return m_RabatDokument; }
            set { m_RabatDokument = value; }
        }

        public string VkupenBrutoRabat
        {
            get { return m_VkupnoBrutoRabat; }
            set { m_VkupnoBrutoRabat = value; }
        }

        public string Paleti
        {
            get { return m_Paleti; }
            set { m_Paleti = value; }
        }

        public string Paketi
        {
            get { return m_Paketi; }
            set { m_Paketi = value; }
        }

        public string BrutoKG
        {
            get { return m_BrutoKG; }
            set { m_BrutoKG = value; }
        }

        public string NetoKG
        {
            get { return m_NetoKG; }
            set { m_NetoKG = value; }
        }

        public string FreeVAT
        {
            get { return m_FreeVAT; }
            set { m_FreeVAT = value; }
        }

        #endregion

        #region InterfaceMethododIFakturaJazik

        /// <summary>
        /// Sets all 29 string fields to empty rather than null, so Save on a fresh object binds
        /// empty text for every column; it always returns true.
        /// </summary>
        public bool New()
        {
            m_JazikOznaka = string.Empty;
            m_FakturaJazik = string.Empty;
            m_Telefon = string.Empty;
            m_Telefax = string.Empty;
            m_FakturaBroj = string.Empty;
            m_Datum = string.Empty;
            m_RedenBroj = string.Empty;
            m_ProizvodOpis = string.Empty;
            m_EdinecanMerka = string.Empty;
            m_Kolicina = string.Empty;
            m_Cena = string.Empty;
            m_ProizvodRabat = string.Empty;
            m_ProizvodTotal = string.Empty;
            m_Total = string.Empty;
            m_ZiroSmetka = string.Empty;
            m_Banka = string.Empty;
            m_IBAN = string.Empty;
            m_SWIFT = string.Empty;
            m_Fakturant = string.Empty;
            m_Direktor = string.Empty;

            m_RabatDokument = string.Empty;
            m_VkupnoBrutoRabat = string.Empty;
            m_Paleti = string.Empty;
            m_Paketi = string.Empty;
            m_BrutoKG = string.Empty;
            m_NetoKG = string.Empty;
            m_FreeVAT = string.Empty;

            m_DecimalSimbol = string.Empty;
            m_GroupSimbol = string.Empty;
            return true;
        }
        
        /// <summary>
        /// Upserts through SaveFakturaJazik and returns its result, which is false after an error
        /// message. For example, loading code 'EN', changing JazikOznaka to 'GB' and saving finds
        /// no 'GB' row and inserts one, leaving the 'EN' row as it was.
        /// </summary>
        public bool Save()
        {
            return m_dbm.SaveFakturaJazik(this);
        }

        /// <summary>
        /// Returns true without changing anything; there is no edit state to enter.
        /// </summary>
        public bool Edit()
        {
            return true;
        }
        
        /// <summary>
        /// Returns true without restoring earlier values; to blank the fields, call New.
        /// </summary>
        public bool Cancel()
        {
            return true;
        }

        /// <summary>
        /// The character printed as the decimal separator for this language. It is stored as text,
        /// and its length is not checked.
        /// </summary>
        public string DecimalSimbol
        {
            get
            {
                return m_DecimalSimbol;
            }
            set
            {
                m_DecimalSimbol = value;
            }
        }

        /// <summary>
        /// Stored and saved like DecimalSimbol, to the GroupSimbol column, with no check on its
        /// length or content.
        /// </summary>
        public string GroupSimbol
        {
            get
            {
                return m_GroupSimbol;
            }
            set
            {
                m_GroupSimbol = value;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Does nothing; the CDBFakturaJazik held in m_dbm is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
