/*
 * Read-only view of one language's domestic invoice texts, implemented by CDFakturaJazik, whose
 * matching properties also have setters. It lists 42 of the class's 43 text properties.
 * GroupSimbol is absent, so code typed to this interface cannot reach the group separator.
 */
namespace evveVio.ObjectDomasnaJazik
{
    /// <summary>
    /// Tekstovite (natpisite) na domashnata faktura na eden jazik i znacite za decimali i grupi.
    /// Domashen bliznak na Accounting.Izvoz.IFakturaJazik.
    /// </summary>
    public interface IDFakturaJazik
    {
        /// <summary>
        /// The language code, matched against FakturaJazikOznaka when the object is saved.
        /// </summary>
        string JazikOznaka { get; }
        string FakturaJazik { get; }
        string FakturaBroj { get; }
        string Datum { get; }
        string DatumDDO { get; }
        string ZiroSmetka { get; }
        string Telefon { get; }
        string Telefax { get; }
        string DanocenBroj { get; }
        string RedenBroj { get; }
        string ProizvodOpis { get; }
        string EdinecanMerka { get; }
        string Kolicina { get; }
        string CenaSoDDV { get; }
        string CenaBezDDV { get; }
        string Tarifa { get; }
        string PresmetanDDV { get; }
        string ProizvodRabat { get; }
        string ProizvodTotal { get; }
        string NetoIznos { get; }
        string Transport { get; }
        string TransportDDV { get; }
        string ManTrosoci { get; }
        string ManTrosociDDV { get; }
        string PresmetanDDVTotal { get; }
        string Total { get; }
        string RabatDokument { get; }
        string VkupenBrutoRabat { get; }
        string Ispratnica { get; }
        string NacinPlacanje { get; }
        string RokPlacanje { get; }
        string Vednas { get; }
        string PoDena { get; }
        string PoDogovor { get; }
        string NenavremenoPl { get; }
        string SporSud { get; }
        string Komentar { get; }
        string Fakturant { get; }
        string Primil { get; }
        string Direktor { get; }
        string SoBukvi { get; }
        /// <summary>
        /// The decimal separator as a string, not a char, since the stored value is trimmed text of
        /// unchecked length.
        /// </summary>
        string DecimalSimbol { get; }
    }
}
