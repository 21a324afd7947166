/*
 * Declares the stock record members that CPocetenLager implements: warehouse ID, product, address
 * code, quantity, the price fields and transport.
 */
namespace evveVio.PocetenLager
{
    public interface IPocetenLager
    {
        int MagacinID { get; set; }//MagacinID
        /// <summary>
        /// The product's ProizvodSifra, together with MagacinID, is the key SaveLager uses to find
        /// a stored row.
        /// </summary>
        Accounting.CProizvod Proizvod { get; set; }//ProizvodSifra
        string AdresaSifra { get; set; }//AdresaSifra
        float Kolicina { get; set; }
        float NabavnaCena { get; set; }
        float SrednaCena { get; set; }
        float PlanskaCena { get; set; }
        float ProdaznaCena0 { get; set; }
        float ProdaznaCena1 { get; set; }
        float ProdaznaCena2 { get; set; }
        float MaloprodaznaCena { get; set; }
        float Transport { get; set; }

    }
}
