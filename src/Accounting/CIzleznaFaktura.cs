/*
 * Holds one outgoing invoice in memory: header data, a list of CStavka items, warehouse and
 * package details, and derived totals. PraznaFaktura sets every field to an empty default and is
 * run by the constructor. PresmetajJaFakturata then rebuilds the totals from the items, the
 * invoice discount and the transport and handling costs. Neto and DDV store values before the
 * discount and apply RabatProcent when read or written, so RabatProcent must be set before them.
 * The save methods hand the whole object to a CDBIzlezniFakturi created in the constructor.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using evveVio.IzlezniFakturi;
using evveVio.Magacin;

namespace Accounting
{
    public class CIzleznaFaktura : IIzleznaFaktura
    {
        
        private int m_DocumentID;
        private string m_FirmaSifra;
        private string m_FirmaIme;
        private float m_Nalog;
        private string m_IspratnicaBroj;
        private string m_Broj;
        private DateTime m_Datum;
        private DateTime m_DatumNaDDO;
        private int m_RokNaPlacanje;
        /// <summary>
        /// Stored before the invoice discount; the Neto property multiplies it by (1 -
        /// RabatProcent/100) when read and divides by the same factor when written.
        /// </summary>
        private float m_Neto;
        private float m_RabatProcent;
        private string m_ZiroSmetkaID;
        private string m_ZiroSmetkaIme;
        private string m_DeponentnaBanka;
        private string m_FakturantID;
        private string m_FakturantIme;
        private float m_NetoBezDDV;
        private float m_DDV;
        private string m_Placanje;
        private string m_StokataJaPrimil;

        private string m_StokataJaPredal;
        private string m_Direktor;
        private string m_Komentar;
        private string m_Valuta;
        private float m_Kurs;
        private float m_ManipulativniTrosoci;
        private float m_Transport;
        private bool m_Fiskalizirana;
        private ArrayList m_Stavki;
        private int m_TipNaIzleznaFaktura;
        private string m_Posrednik;
        private string m_PosrednikIme;
        /// <summary>
        /// Iznos, Vkupno and VkupenRabatNaFaktura are totals written by PresmetajJaFakturata;
        /// Vkupno and VkupenRabatNaFaktura have no setters, so only this class changes them.
        /// </summary>
        private float m_Iznos;
        private float m_Vkupno;
        private float m_VkupenRabatNaFaktura;
        private CMagacin m_Magacin;
        private CDBIzlezniFakturi m_dbm;
        private int m_Paleti;
        private int m_Paketi;
        private float m_BrutoKG;
        private float m_NetoKG;

        /// <summary>
        /// Filled only by ConfigStatus from the DOMASNA_VALUTA setting; it stays empty when that
        /// setting is missing.
        /// </summary>
        private string m_domasnaValuta = string.Empty;

        public CIzleznaFaktura()
        {
            PraznaFaktura();
            // Created after PraznaFaktura, which does not touch m_dbm, so later calls to
            // PraznaFaktura keep the same database helper.
            m_dbm = new CDBIzlezniFakturi();
        }

        /// <summary>
        /// Reads the home currency from the configuration.
        /// </summary>
        private void ConfigStatus()
        {
            //Domasna Valuta
            evveVio.Base.IConfigFunction iConfigFunctions = (evveVio.Base.IConfigFunction)ZalmeDor.Services.ProgramServices.Services.GetService(typeof(evveVio.Base.IConfigFunction));
            // A missing configuration service throws, whereas a missing setting only leaves the
            // home currency empty.
            if (iConfigFunctions == null)
            {
                throw new Exception("iConfigFunctions");
            }
            evveVio.Base.IConfigObject iConfigObject = null;
            iConfigObject = iConfigFunctions.GetConfig("DOMASNA_VALUTA");
            if (iConfigObject != null)
            {
                m_domasnaValuta = iConfigObject.Vrednost;
            }
        }

        /// <summary>
        /// Gets or sets the document ID.
        /// </summary>
        /// <value>The document ID.</value>
        public int DocumentID
        {
            get { return m_DocumentID; }
            set { m_DocumentID = value; }
        }

        /// <summary>
        /// The getter returns the list itself, so items added through it are counted by the next
        /// PresmetajJaFakturata.
        /// </summary>
        public ArrayList Stavki
        {
            get { return m_Stavki; }
            set { m_Stavki = value; }
        }

        /// <summary>
        /// Gets or sets the firma sifra.
        /// </summary>
        /// <value>The firma sifra.</value>
        public string FirmaSifra
        {
            get { return m_FirmaSifra; }
            set { m_FirmaSifra = value; }
        }

        /// <summary>
        /// Gets or sets the firma ime.
        /// </summary>
        /// <value>The firma ime.</value>
        public string FirmaIme
        {
            get { return m_FirmaIme; }
            set { m_FirmaIme = value; }
        }

        /// <summary>
        /// Gets or sets the nalog.
        /// </summary>
        /// <value>The nalog.</value>
        public float Nalog
        {
            get { return m_Nalog; }
            set { m_Nalog = value; }
        }

        /// <summary>
        /// Gets or sets the ispratnica broj.
        /// </summary>
        /// <value>The ispratnica broj.</value>
        public string IspratnicaBroj
        {
            get { return m_IspratnicaBroj; }
            set { m_IspratnicaBroj = value; }
        }


        /// <summary>
        /// Gets or sets the broj.
        /// </summary>
        /// <value>The broj.</value>
        public string Broj
        {
            get { return m_Broj; }
            set { m_Broj = value; }
        }


        /// <summary>
        /// Gets or sets the datum.
        /// </summary>
        /// <value>The datum.</value>
        public DateTime Datum
        {
            get { return m_Datum; }
            set { m_Datum = value; }
        }


        /// <summary>
        /// Gets or sets the datum na DDO.
        /// </summary>
        /// <value>The datum na DDO.</value>
        public DateTime DatumNaDDO
        {
            get { return m_DatumNaDDO; }
            set { m_DatumNaDDO = value; }
        }


        /// <summary>
        /// Gets or sets the rok na placanje.
        /// </summary>
        /// <value>The rok na placanje.</value>
        public int RokNaPlacanje
        {
            get { return m_RokNaPlacanje; }
            set { m_RokNaPlacanje = value; }
        }


        /// <summary>
        /// Gets or sets the neto.
        /// </summary>
        /// <value>The neto.</value>
        public float Neto
        {
            // Example: with m_Neto 200 and RabatProcent 10 this returns 200 * 0.9 = 180; setting
            // Neto to 180 stores 180 / 0.9 = 200. The setter uses the current RabatProcent, so a
            // discount changed afterwards changes the value read back.
            get { return m_Neto * (1 - m_RabatProcent / 100); }
            set { m_Neto = value / (1 - m_RabatProcent / 100); }
        }

        public float Iznos
        {
            get { return m_Iznos; }
            set { m_Iznos = value; }
        }

        /// <summary>
        /// Gets or sets the rabat procent.
        /// </summary>
        /// <value>The rabat procent.</value>
        public float RabatProcent
        {
            get { return m_RabatProcent; }
            set { m_RabatProcent = value; }
        }

        public float VkupenRabatNaFaktura
        {
            get { return m_VkupenRabatNaFaktura; }
        }

        public string ZiroSmetkaID
        {
            get { return m_ZiroSmetkaID; }
            set { m_ZiroSmetkaID = value; }
        }

        public string ZiroSmetkaIme
        {
            get { return m_ZiroSmetkaIme; }
            set { m_ZiroSmetkaIme = value; }
        }


        ///<summary>
        ///Gets or sets the deponentna banka.
        ///</summary>
        public string DeponentnaBanka
        {
            get { return m_DeponentnaBanka; }
            set { m_DeponentnaBanka = value; }
        }

        /// <summary>
        /// Gets or sets the neto bez DDV.
        /// </summary>
        /// <value>The neto bez DDV.</value>
        public float NetoBezDDV
        {
            get { return m_NetoBezDDV; }
            set { m_NetoBezDDV = value; }
        }


        /// <summary>
        /// Gets or sets the DDV.
        /// </summary>
        /// <value>The DDV.</value>
        public float DDV
        {
            // Same scaling as Neto: a stored 50 with RabatProcent 20 reads as 40. With
            // RabatProcent 100 the factor is zero, so reads give 0 and the setter divides a float
            // by zero, which gives infinity or NaN rather than an exception.
            get { return m_DDV * (1 - m_RabatProcent / 100); }
            set { m_DDV = value / (1 - m_RabatProcent / 100); }
        }

        public float Vkupno
        {
            get { return m_Vkupno; }
        }


        /// <summary>
        /// Gets or sets the placanje.
        /// </summary>
        /// <value>The placanje.</value>
        public string Placanje
        {
            get { return m_Placanje; }
            set { m_Placanje = value; }
        }


        /// <summary>
        /// Gets or sets the stokata ja primil.
        /// </summary>
        /// <value>The stokata ja primil.</value>
        public string StokataJaPrimil
        {
            get { return m_StokataJaPrimil; }
            set { m_StokataJaPrimil = value; }
        }

        public string StokataJaPredal
        {
            get { return m_StokataJaPredal; }
            set { m_StokataJaPredal = value; }
        }

        /// <summary>
        /// Gets or sets the komentar.
        /// </summary>
        /// <value>The komentar.</value>
        public string Komentar
        {
            get { return m_Komentar; }
            set { m_Komentar = value; }
        }


        /// <summary>
        /// Gets or sets the valuta.
        /// </summary>
        /// <value>The valuta.</value>
        public string Valuta
        {
            get { return m_Valuta; }
            set { m_Valuta = value; }
        }


        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="CIzleznaFaktura"/> is fiskalizirana.
        /// </summary>
        /// <value><c>true</c> if fiskalizirana; otherwise, <c>false</c>.</value>
        public bool Fiskalizirana
        {
            get { return m_Fiskalizirana; }
            set { m_Fiskalizirana = value; }
        }

        public float Transport
        {
            get { return m_Transport; }
            set { m_Transport = value; }
        }

        /// <summary>
        /// Reads and writes the same field as Transport; both names give one value.
        /// </summary>
        public float TransportSoDDV
        {
            get { return m_Transport; }
            set { m_Transport = value; }
        }

        public float TransportBezDDV
        {
            // Example: a stored 118 reads as 100, and setting 100 stores 118, apart from float
            // rounding in the last digit.
            get { return m_Transport / (float) 1.18; }
            set { m_Transport = value*(float) 1.18; }
        }

        public float ManipulativniTrosoci
        {
            get { return m_ManipulativniTrosoci; }
            set { m_ManipulativniTrosoci = value; }
        }

        public float ManipulativniTrosociSoDDV
        {
            get { return m_ManipulativniTrosoci; }
            set { m_ManipulativniTrosoci = value; }
        }

        public float ManipulativniTrosociBezDDV
        {
            // Same arithmetic as TransportBezDDV, applied to the handling costs.
            get { return m_ManipulativniTrosoci/(float) 1.18; }
            set { m_ManipulativniTrosoci = value*(float) 1.18; }
        }

        public float DDV_Transport
        {
            // Takes 18/100 of the amount divided by 1.18: a stored 118 gives 100 * 0.18 = 18, so
            // this plus TransportBezDDV equals Transport.
            get { return (m_Transport/(float) 1.18*18/100); }
        }

        public float DDV_ManTrosok
        {
            // Same arithmetic as DDV_Transport: a stored 59 in handling costs gives 9.
            get { return (m_ManipulativniTrosoci/(float) 1.18*18/100); }
        }

        public string FakturantID
        {
            get { return m_FakturantID; }
            set { m_FakturantID = value; }
        }

        public string FakturantIme
        {
            get { return m_FakturantIme; }
            set { m_FakturantIme = value; }
        }

        public string Direktor
        {
            get { return m_Direktor; }
            set { m_Direktor = value; }
        }

        public int TipNaIzleznaFaktura
        {
            get { return m_TipNaIzleznaFaktura; }
            set { m_TipNaIzleznaFaktura = value; }
        }

        public string Posrednik
        {
            get { return m_Posrednik; }
            set { m_Posrednik = value; }
        }

        public string PosrednikIme
        {
            get { return m_PosrednikIme; }
            set { m_PosrednikIme = value; }
        }

        public float Kurs
        {
            get { return m_Kurs; }
            set { m_Kurs = value; }
        }

        public CMagacin Magacin
        {
            get { return m_Magacin; }
            set { m_Magacin = value; }
        }

        public int Paleti
        {
            get { return m_Paleti; }
            set { m_Paleti = value; }
        }

        public int Paketi
        {
            get { return m_Paketi; }
            set { m_Paketi = value; }
        }

        public float BrutoKG
        {
            get { return m_BrutoKG; }
            set { m_BrutoKG = value; }
        }

        public float NetoKG
        {
            get { return m_NetoKG; }
            set { m_NetoKG = value; }
        }

        /// <summary>
        /// Resets the invoice fields to empty values. Dates become the current time, and Stavki and
        /// Magacin get new objects, so lists handed out earlier are no longer linked. m_dbm and
        /// m_domasnaValuta are left as they are.
        /// </summary>
        public void PraznaFaktura()
        {
            m_DocumentID = 0;
            m_FirmaSifra = "";
            m_FirmaIme = "";
            m_IspratnicaBroj = "";

            m_Nalog = 0;
            m_Broj = "";
            m_Datum = DateTime.Now;
            m_DatumNaDDO = DateTime.Now;
            m_RokNaPlacanje = 0;

            m_Neto = 0;
            m_RabatProcent = 0;
            m_NetoBezDDV = 0;
            m_DDV = 0;
            m_ZiroSmetkaID = "";
            m_ZiroSmetkaIme = "";
            m_DeponentnaBanka = "";

            m_Placanje = "";

            m_ManipulativniTrosoci = 0;
            m_Transport = 0;
            m_StokataJaPrimil = "";
            m_StokataJaPredal = "";

            m_Direktor = "";

            m_Komentar = "";

            m_FakturantID = "";
            m_FakturantIme = "";

            m_Valuta = "";
            m_Kurs = 0;
            m_Fiskalizirana = false;

            m_TipNaIzleznaFaktura = 0;
            m_Posrednik = "";
            m_PosrednikIme = "";
            m_Iznos = 0;
            m_Vkupno = 0;
            m_Stavki = new ArrayList();
            m_VkupenRabatNaFaktura = 0;
            m_Magacin = new CMagacin();
            m_Paleti = 0;
            m_Paketi = 0;
            m_BrutoKG = 0;
            m_NetoKG = 0;
        }


        /// <summary>
        /// Recomputes the totals from zero, so repeated calls over the same items give the same
        /// result; an empty item list leaves all five totals at zero.
        /// </summary>
        public void PresmetajJaFakturata(string domValuta)
        {
            m_Iznos = 0;
            m_Neto = 0;
            m_DDV = 0;
            m_Vkupno = 0;
            m_VkupenRabatNaFaktura = 0;
            bool isVoValuta;
            foreach (CStavka stavka in m_Stavki)
            {
                isVoValuta = false;
                // The comparison does not depend on the item, so every item gets the same
                // IsDenarska value, set before that item's amounts are read.
                if (Valuta == domValuta)
                {
                    isVoValuta = true;
                }
                stavka.IsDenarska = isVoValuta;
                m_Iznos += stavka.Iznos;
                m_Neto += stavka.Neto;
                // m_Neto and m_DDV are summed before the invoice discount; the Neto and DDV
                // getters apply it later.
                m_DDV += stavka.DDVPoStavka;
                m_Vkupno += stavka.NetoBezRabat;
                // Combines the item discount and the invoice discount by multiplying: NetoBezRabat
                // 100, invoice 10 percent and item 20 percent give 100 * (1 - 0.9 * 0.8) = 28.
                m_VkupenRabatNaFaktura += stavka.NetoBezRabat*(1 - (1 - m_RabatProcent/100)*(1 - stavka.RabatProcent/100));
            }

            // Only the item amounts take the invoice discount; transport and handling costs are
            // added in full. Example: items 1000, discount 5 percent, transport 50 and handling 20
            // give 950 + 70 = 1020.
            m_Iznos = m_Iznos*(1 - m_RabatProcent/100) + m_Transport + m_ManipulativniTrosoci;

            // Vkupno adds transport and handling costs to the item amounts taken before any
            // discount.
            m_Vkupno = m_Vkupno + m_Transport + m_ManipulativniTrosoci;
        }


        /// <summary>
        /// Always returns true and changes nothing.
        /// </summary>
        public bool New()
        {
            return true;
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns>bool</returns>
        public bool Save()
        {
            // Passes this instance to the helper and returns its result; the three save methods
            // below do the same with their own helper calls.
            return m_dbm.SaveIzlezFaktura(this);
        }

        public bool SaveFakturaMagacin()
        {
            return m_dbm.SaveIzleznaFakturaMagacin(this);
        }

        public bool IncrementArhiva()
        {
            return m_dbm.IncrementArhivskiBroj(this);
        }

        public bool SaveStavki()
        {
            return m_dbm.SaveIzleznaFakturaStavki(this);
        }
    } //End of CIzleznaFaktura class
}
