/*
 * Holds the header of an invoice on top of CDocument, keeping each value in a protected field
 * behind a plain read-write property. The constructor puts every field it sets into a known empty
 * state: blank text, zero numbers, false for Rasknizena and DateTime.MinValue for both dates.
 * Setters only assign, so nothing is validated or recalculated when a value changes. NetoBezDDV,
 * DDV and IznosSoDDV are read-only and are worked out again on every read, so they follow Neto and
 * RabatProc at once without any refresh call.
 */
using System;

namespace evveVio.Base
{
    /// <summary>
    /// Invoice header. The three totals are computed only from Neto and RabatProc; RabatIznos,
    /// Carina, Transport and DrugiTrosoci do not enter them.
    /// </summary>
    public class CFaktura : CDocument, IFaktura
    {

        /// <summary>
        /// These fields are protected, so a derived class can write them directly. Because every
        /// setter here only assigns, that has the same effect as going through the properties.
        /// </summary>
        protected int m_Paket;
        protected float m_Nalog;
        protected string m_Magacin;
        protected int m_NoInt;

        protected string m_Skonto;
        protected string m_Akonto;

        protected DateTime m_Datum;
        protected DateTime m_DatumNaDDO;
        protected int m_RokNaPlacanje;

        /// <summary>
        /// These are single-precision floats and hold only about seven significant digits. For
        /// example, 123456.78 is stored as 123456.78125. The totals widen to double only for the
        /// arithmetic and are then cast back to float.
        /// </summary>
        protected float m_Neto;
        protected float m_RabatProc;
        protected float m_RabatIznos;
        protected float m_Carina;
        protected float m_Transport;
        protected float m_DrugiTrosoci;

        protected string m_Placanje;
        protected string m_Magacioner;
        protected string m_StokataJaPrimil;
        protected string m_StokataJaPredal;
        protected string m_Komentar;
        protected string m_Valuta;
        protected float m_SredenKurs;

        /// <summary>
        /// The receipt number and its ID are kept apart, and nothing here checks that they refer to
        /// the same document.
        /// </summary>
        protected string m_PriemnicaBroj;
        protected int m_PriemnicaID;

        protected bool m_Rasknizena;

        /// <summary>
        /// Resetting every field here means a new instance never returns null text from these
        /// properties until a caller assigns null itself.
        /// </summary>
        public CFaktura()
        {
            m_Paket = 0;
            m_Nalog = 0;
            m_Magacin = "";
            m_NoInt = 0;
            // m_Broj is not declared in this class, but it is reset here along with the other
            // fields.
            m_Broj = "";
            m_Skonto = "";
            m_Akonto = "";
            // new DateTime().Date is DateTime.MinValue, not today, so callers must set Datum and
            // DatumNaDDO themselves.
            m_Datum = new DateTime().Date;
            m_DatumNaDDO = new DateTime().Date;
            m_RokNaPlacanje = 0;

            // All amounts start at zero, so a fresh invoice reports 0 for NetoBezDDV and
            // IznosSoDDV.
            m_Neto = 0;
            m_RabatProc = 0;
            m_RabatIznos = 0;
            m_Carina = 0;
            m_Transport = 0;
            m_DrugiTrosoci = 0;

            m_Placanje = "";
            m_Magacioner = "";
            m_StokataJaPrimil = "";
            m_StokataJaPredal = "";
            m_Komentar = "";
            m_Valuta = "";
            m_SredenKurs = 0;

            m_PriemnicaBroj = string.Empty;
            m_PriemnicaID = 0;

            m_Rasknizena = false;
        }


        #region IFaktura Members

        public int Paket
        {
            get
            {
                return m_Paket;
            }
            set
            {
                m_Paket = value;
            }
        }

        public float Nalog
        {
            get
            {
                return m_Nalog;
            }
            set
            {
                m_Nalog = value;
            }
        }

        public string Magacin
        {
            get
            {
                return m_Magacin;
            }
            set
            {
                m_Magacin = value;
            }
        }

        public int NoInt
        {
            get
            {
                return m_NoInt;
            }
            set
            {
                m_NoInt = value;
            }
        }


        public string Skonto
        {
            get
            {
                return m_Skonto;
            }
            set
            {
                m_Skonto = value;
            }
        }

        public string Akonto
        {
            get
            {
                return m_Akonto;
            }
            set
            {
                m_Akonto = value;
            }
        }

        /// <summary>
        /// Datum, DatumNaDDO and RokNaPlacanje are not linked. RokNaPlacanje is never added to
        /// Datum here, so a due date must be worked out by the caller.
        /// </summary>
        public DateTime Datum
        {
            get
            {
                return m_Datum;
            }
            set
            {
                m_Datum = value;
            }
        }

        public DateTime DatumNaDDO
        {
            get
            {
                return m_DatumNaDDO;
            }
            set
            {
                m_DatumNaDDO = value;
            }
        }

        public int RokNaPlacanje
        {
            get
            {
                return m_RokNaPlacanje;
            }
            set
            {
                m_RokNaPlacanje = value;
            }
        }

        public float Neto
        {
            get
            {
                return m_Neto;
            }
            set
            {
                m_Neto = value;
            }
        }

        /// <summary>
        /// Read as a percentage by the totals, so 10 means ten percent, not 0.10. Values outside 0
        /// to 100 are accepted as they are.
        /// </summary>
        public float RabatProc
        {
            get
            {
                return m_RabatProc;
            }
            set
            {
                m_RabatProc = value;
            }
        }

        /// <summary>
        /// Stored separately from RabatProc. Setting one never updates the other.
        /// </summary>
        public float RabatIznos
        {
            get
            {
                return m_RabatIznos;
            }
            set
            {
                m_RabatIznos = value;
            }
        }

        public float Carina
        {
            get
            {
                return m_Carina;
            }
            set
            {
                m_Carina = value;
            }
        }

        public float Transport
        {
            get
            {
                return m_Transport;
            }
            set
            {
                m_Transport = value;
            }
        }

        public float DrugiTrosoci
        {
            get
            {
                return m_DrugiTrosoci;
            }
            set
            {
                m_DrugiTrosoci = value;
            }
        }



        /// <summary>
        /// RabatProc is a percentage, and the sum is done in double before casting back. For
        /// example, Neto 200 with RabatProc 10 gives 200 * 0.9 = 180. A RabatProc above 100 gives a
        /// negative result.
        /// </summary>
        public float NetoBezDDV
        {
            // A RabatProc of 0 returns Neto unchanged, and 100 gives 0. As a further case, Neto
            // 1000 with RabatProc 12.5 gives 1000 * 0.875 = 875.
            get { return (float)((double)m_Neto * (1 - (double)m_RabatProc / 100)); }
        }

        /// <summary>
        /// IznosSoDDV adds a literal 0 and does not read this property, so changing DDV alone would
        /// not change IznosSoDDV.
        /// </summary>
        public float DDV
        {
            // Fixed at 0 in this class, so IznosSoDDV always equals NetoBezDDV.
            get { return 0; }
        }

        public float IznosSoDDV
        {
            // m_Neto is not cast here, but C# promotes it to double because the other operand is
            // double. The arithmetic is therefore the same as in NetoBezDDV, and the two results
            // match exactly.
            get
            {
                // Same formula as NetoBezDDV plus a zero tax. Neto 200 with RabatProc 10 again
                // gives 180.
                return (float)(m_Neto * (1 - (double)m_RabatProc / 100) + 0);
            }
        }

        public string Placanje
        {
            get
            {
                return m_Placanje;
            }
            set
            {
                m_Placanje = value;
            }
        }

        public string Magacioner
        {
            get
            {
                return m_Magacioner;
            }
            set
            {
                m_Magacioner = value;
            }
        }

        public string StokataJaPrimil
        {
            get
            {
                return m_StokataJaPrimil;
            }
            set
            {
                m_StokataJaPrimil = value;
            }
        }

        public string StokataJaPredal
        {
            get
            {
                return m_StokataJaPredal;
            }
            set
            {
                m_StokataJaPredal = value;
            }
        }

        public string Komentar
        {
            get
            {
                return m_Komentar;
            }
            set
            {
                m_Komentar = value;
            }
        }

        /// <summary>
        /// Valuta and SredenKurs are stored side by side. No amount in this class is converted by
        /// the rate, so any conversion happens outside it.
        /// </summary>
        public string Valuta
        {
            get
            {
                return m_Valuta;
            }
            set
            {
                m_Valuta = value;
            }
        }

        /// <summary>
        /// Starts at 0 like every other numeric field, so a product with it stays 0 until a rate is
        /// set.
        /// </summary>
        public float SredenKurs
        {
            get
            {
                return m_SredenKurs;
            }
            set
            {
                m_SredenKurs = value;
            }
        }

        /// <summary>
        /// Starts as empty text and PriemnicaID as 0 until a linked document is assigned.
        /// </summary>
        public string PriemnicaBroj
        {
            get
            {
                return m_PriemnicaBroj;
            }
            set
            {
                m_PriemnicaBroj = value;
            }
        }

        public int PriemnicaID
        {
            get
            {
                return m_PriemnicaID;
            }
            set
            {
                m_PriemnicaID = value;
            }
        }

        /// <summary>
        /// The setter has no guard, so the flag can be set back to false at any time, and setting
        /// it changes no other field.
        /// </summary>
        public bool Rasknizena
        {
            get
            {
                return m_Rasknizena;
            }
            set
            {
                m_Rasknizena = value;
            }
        }
        #endregion
    }
}
