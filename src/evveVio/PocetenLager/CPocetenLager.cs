/*
 * Holds one product's stock record in a warehouse: the warehouse ID, the product object, an
 * address code, the quantity and several float prices. The constructor calls NovPocetenLager,
 * which zeroes every value and creates a new CProizvod. So Proizvod is never null on a new
 * instance, and the loading classes can set ProizvodSifra, ProdaznaCena and the product's unit and
 * tariff fields through it directly.
 */
using Accounting;

namespace evveVio.PocetenLager
{
    public class CPocetenLager : IPocetenLager
    {
        private int m_MagacinID;
        /// <summary>
        /// The loaders and SaveLager read and write fields through this object without creating it,
        /// so it relies on being set by NovPocetenLager.
        /// </summary>
        private CProizvod m_Proizvod;
        private string m_AdresaSifra;
        private float m_Kolicina;
        private float m_NabavnaCena;
        private float m_Srednacena;
        private float m_PlanskaCena;
        private float m_ProdaznaCena0;
        private float m_ProdaznaCena1;
        private float m_ProdaznaCena2;
        /// <summary>
        /// Set from the MaloprodaznaCena column when a record is loaded from tblMagacinSintetika,
        /// and written back by SaveLager.
        /// </summary>
        private float m_Maloprodaznacena;
        private float m_Transport;

        public CPocetenLager()
        {
            NovPocetenLager();
        }

        public int MagacinID
        {
            get { return m_MagacinID; }
            set { m_MagacinID = value; }
        }
        public CProizvod Proizvod
        {
            get { return m_Proizvod; }
            set { m_Proizvod = value; }
        }
        public string AdresaSifra
        {
            get { return m_AdresaSifra; }
            set { m_AdresaSifra = value; }
        }
        public float Kolicina
        {
            get { return m_Kolicina; }
            set { m_Kolicina = value; }
        }
        public float NabavnaCena
        {
            get { return m_NabavnaCena; }
            set { m_NabavnaCena = value; }
        }
        public float SrednaCena
        {
            get { return m_Srednacena; }
            set { m_Srednacena = value; }
        }
        public float PlanskaCena
        {
            get { return m_PlanskaCena; }
            set { m_PlanskaCena = value; }
        }
        public float ProdaznaCena0
        {
            get { return m_ProdaznaCena0; }
            set { m_ProdaznaCena0 = value; }
        }
        public float ProdaznaCena1
        {
            get { return m_ProdaznaCena1; }
            set { m_ProdaznaCena1 = value; }
        }
        public float ProdaznaCena2
        {
            get { return m_ProdaznaCena2; }
            set { m_ProdaznaCena2 = value; }
        }
        public float MaloprodaznaCena
        {
            get { return m_Maloprodaznacena; }
            set { m_Maloprodaznacena = value; }
        }
        public float Transport
        {
            get { return m_Transport; }
            set { m_Transport = value; }
        }
        /// <summary>
        /// Called on an existing instance, it resets every value and also replaces the product
        /// object, so a reference held to the old CProizvod no longer follows this record.
        /// </summary>
        public void NovPocetenLager()
        {
            m_MagacinID = 0;
            m_Proizvod = new CProizvod();
            m_AdresaSifra = string.Empty;
            m_Kolicina = 0.0F;
            m_NabavnaCena = 0.0F;
            m_Srednacena = 0.0F;
            m_PlanskaCena = 0.0F;
            m_ProdaznaCena0 = 0.0F;
            m_ProdaznaCena1 = 0.0F;
            m_ProdaznaCena2 = 0.0F;
            m_Maloprodaznacena =0.0F;
            m_Transport = 0.0F;
        }
    }
}
