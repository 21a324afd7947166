/*
 * Holds one invoice line item and works out its amounts from quantity, stored price, discount
 * percent and tax percent on every read instead of storing them. While ArtikalDDV is true, the
 * stored price counts as tax-inclusive. The tax percent used throughout is TarifaProcent only when
 * IsDenarska is true, and 0 otherwise. The constructor sets defaults through PraznaStavka and
 * creates the CProizvod and CPocetenLager objects that loaders write into directly.
 */
using evveVio.PocetenLager;
using SqlClient = System.Data.SqlClient;
namespace Accounting
{
    public class CStavka : IStavka
    {
        private int m_StavkaID;
        private int m_DokumentID;
        private CProizvod m_Proizvod;
        private float m_Kolicina;
        private float m_ProdaznaCena;   //може да стои и безДДВ и со ДДВ
        private float m_RabatProcent;
        private bool  m_ArtikalDDV;
        private string m_Tarifa;
        private float m_TarifaProcent;
        private bool  m_IsDenarska;
        private float m_Procent;
        private CPocetenLager m_LagerProizvod;

        public CStavka()
        {
            PraznaStavka();
        }

        /// <summary>
        /// m_Procent is rewritten on every read and read nowhere else.
        /// </summary>
        public float Procent
        {
            get
            {
                m_Procent = m_TarifaProcent;
                if (!IsDenarska)
                    m_Procent = 0;
                return m_Procent;
            }
        }
        public int StavkaID
        {
            get { return m_StavkaID; }
            set { m_StavkaID = value; }
        }

        public int DokumentID
        {
            get { return m_DokumentID; }
            set { m_DokumentID = value; }
        }

        public CProizvod Proizvod
        {
            get { return m_Proizvod; }
            set { m_Proizvod = value; }
        }

        public float Kolicina
        {
            get { return m_Kolicina; }
            set { m_Kolicina = value; }
        }

        public float ProdaznaCena
        {
            get
            {
                return m_ProdaznaCena;
            }
            set
            {
                m_ProdaznaCena = value;    
            }
        }

        public float CenaSoRabat
        {
            get
            {
                return m_ProdaznaCena*(1-m_RabatProcent/100);
            }
            
        }
        public float RabatProcent
        {
            get { return m_RabatProcent; }
            set { m_RabatProcent = value; }
        }

        public float RabatPoStavka
        {
            get
            {
                return m_Kolicina * m_ProdaznaCena * m_RabatProcent / 100;
            }
        }
        public float NetoBezRabat
        {
            get
            {
                return m_Kolicina * m_ProdaznaCena;
            }
        }
        /// <summary>
        /// Example: Kolicina 2, ProdaznaCena 118, RabatProcent 10, Procent 18 and ArtikalDDV true
        /// give Iznos 212.4, Neto 212.4 / 1.18 = 180, DDVPoStavka 32.4, RabatPoStavka 23.6 and
        /// NetoBezRabat 236.
        /// </summary>
        public float Neto
        {
            get
            {
                if (ArtikalDDV == true)
                {
                    return Iznos / (1 + Procent / 100);
                }
                else
                    return Iznos;

            }
        }

        public bool ArtikalDDV
        {
            get
            {
                return m_ArtikalDDV;
            }
            set
            {
                m_ArtikalDDV = value;
            } 
        }
       
        public float PresmetanDDV
        {
            get
            {
                if (this.ArtikalDDV == true)
                {
                    // Tax on one unit after discount, not multiplied by Kolicina: with the numbers
                    // above, 118 × 0.9 × 0.18 / 1.18 = 16.2.
                    return this.m_ProdaznaCena * (1 - m_RabatProcent / 100) * (this.Procent / 100) / (1 + this.Procent / 100);
                }
                else
                    return 0;
            }
        }
       
        public float DDVPoStavka
        {
            get
            {
                if (ArtikalDDV == true)
                {
                    return Iznos / (1 + Procent / 100) * Procent / 100;
                }
                else
                    return 0;
            }
        }
        public float Iznos
        {
            get
            {
                return m_Kolicina * m_ProdaznaCena * (1 - m_RabatProcent / 100);
            }
        }
        public string Tarifa
        {
            get
            {
                return m_Tarifa;
            }
            set
            {
                m_Tarifa = value;
            }
        }
        public float TarifaProcent
        {
            get
            { 
                return m_TarifaProcent;
            }
            set
            {
                 m_TarifaProcent = value;
            } 
        }
        /// <summary>
        /// Reads and writes the same field as ProdaznaCena, with no conversion.
        /// </summary>
        public float ProdaznaCenaSoDDV
        {
            get
            {
                return this.m_ProdaznaCena;
            }
            set
            {
                this.m_ProdaznaCena = value;
            }
        }

        /// <summary>
        /// Converts through the current ArtikalDDV and Procent in both directions: with Procent 18,
        /// setting 100 stores 118. Set ArtikalDDV, TarifaProcent and IsDenarska before this
        /// property, because changing them later reinterprets the price already stored.
        /// </summary>
        public float ProdaznaCenaBezDDV
        {
            get
            {
                if (this.m_ArtikalDDV == true)
                {
                    return this.m_ProdaznaCena / (1 + this.Procent / 100);
                } 
                else
                {
                    return this.m_ProdaznaCena;
                }
            }

            set
            {
                if (m_ArtikalDDV == true)
                {
                    this.m_ProdaznaCena = value * (1 + this.Procent / 100);
                } 
                else
                {
                    this.m_ProdaznaCena = value;
                }
            }
        }
        public bool IsDenarska
        {
            get
            {
                return m_IsDenarska;
            }
            set
            {
                m_IsDenarska = value;
            }
        }

        public CPocetenLager LagerProizvod
        {
            get { return m_LagerProizvod; }
            set { m_LagerProizvod = value; }
        } 
        /// <summary>
        /// The defaults make a new item a tax-inclusive denar item with zero amounts, and they
        /// create Proizvod and LagerProizvod so neither is null after construction.
        /// </summary>
        private void PraznaStavka()
        {
            m_StavkaID = 0;
            m_DokumentID = 0;
            m_Proizvod = new CProizvod();
            m_Kolicina = 0;
            m_ProdaznaCena = 0;
            m_RabatProcent = 0;
            m_ArtikalDDV = true;
            m_Tarifa = "";
            m_TarifaProcent = 0;
            m_IsDenarska = true;
            m_LagerProizvod = new CPocetenLager();
        }
    }
}
