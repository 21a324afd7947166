/*
 * Declares one invoice-language record as string properties, named like the fields the loaders in
 * CDBCollFakturaJazik fill on CFakturaJazik, plus parameterless New, Save, Edit and Cancel methods
 * that return bool.
 */
namespace Accounting.Izvoz
{
  public interface IFakturaJazik
	{
    string JazikOznaka
    {
      get;
      set;
    }
		
    string FakturaJazik
    {
      get;
      set;
    }
		
    string Telefon
    {
      get;
      set;
    }
    
		string Telefax
    {
      get;
      set;
    }
    
		string FakturaBroj
    {
      get;
      set;
    }
		
    /// <summary>
    /// The loaders fill this from the FakturaDatum column.
    /// </summary>
    string Datum
    {
      get;
      set;
    }
    
		string RedenBroj
    {
      get;
      set;
    }
    
		string ProizvodOpis
    {
      get;
      set;
    }
		
    /// <summary>
    /// Its source column is spelled EdinecnaMerka.
    /// </summary>
    string EdinecanMerka
    {
      get;
      set;
    }
    
		/// <summary>
		/// Numeric-sounding members such as this one are strings too. The loaders store trimmed
		/// column text, with NULL turned into an empty string.
		/// </summary>
		string Kolicina
    {
      get;
      set;
    }
		
    string Cena
    {
      get;
      set;
    }
    
		string ProizvodRabat
    {
      get;
      set;
    }
    
		string ProizvodTotal
    {
      get;
      set;
    }
    
		string Total
    {
      get;
      set;
    }

		string ZiroSmetka
    {
      get;
      set;
    }
		
    string Banka
    {
      get;
      set;
    }
    
		string IBAN
    {
      get;
      set;
    }
    
		string SWIFT
    {
      get;
      set;
    }

		string Fakturant
    {
      get;
      set;
    }
		
    string Direktor
    {
      get;
      set;
    }

		string RabatDokument
    {
      get;
      set;
    }
		
    string VkupenBrutoRabat
    {
      get;
      set;
    }

		string Paleti
    {
      get;
      set;
    }
    
		string Paketi
    {
      get;
      set;
    }
		
    string BrutoKG
    {
      get;
      set;
    }
    
		string NetoKG
    {
      get;
      set;
    }
		
    string FreeVAT
    {
      get;
      set;
    }
    
		string DecimalSimbol
    {
      get;
      set;
    }
    
		string GroupSimbol
    {
      get;
      set;
    }
	
    /// <summary>
    /// Each of these takes no arguments and reports its outcome only as a bool.
    /// </summary>
    bool New();
		bool Save();
		bool Edit();
    bool Cancel();
  }
}
