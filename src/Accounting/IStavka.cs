/*
 * Declares one item line of a document: a CProizvod with quantity, price and rabat values, tax
 * flags and a CPocetenLager link.
 */
using evveVio.PocetenLager;

namespace Accounting
{
	public interface IStavka
	{
		int StavkaID
		{
			get;
			set;
		}

		int DokumentID
		{
			get;
			set;
		}
	
		CProizvod Proizvod
		{
			get;
			set;
		}

		float Kolicina
		{
			get;
			set;
		}

		/// <summary>
		/// The get-only members here, such as Neto, Iznos and Tarifa, cannot be set through the
		/// interface, so implementations must compute them.
		/// </summary>
		float CenaSoRabat
		{
			get;
		}
		
		float ProdaznaCena
		{
			get;
			set;
		}


		float ProdaznaCenaSoDDV
		{
			get;
			set;
		}

		float ProdaznaCenaBezDDV
		{
			get;
			set;
		}


		float RabatProcent
		{
			get;
			set;
		}

		float RabatPoStavka
		{
			get;
		}

		float NetoBezRabat
		{
			get;
		}

		float Neto
		{
			get;
		}

		bool ArtikalDDV
		{
			get;
			set;
		}

		float PresmetanDDV
		{
			get;
		}

		float Iznos
		{
			get;
		}

		string Tarifa
		{
			get;
		}

		float TarifaProcent
		{
			get;
		}

		bool IsDenarska
		{
			get;
			set;
		}

		CPocetenLager LagerProizvod
		{
			get;
			set;

		}
	
	}
}
