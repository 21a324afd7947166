/*
 * Declares the contract for an invoice record. It holds header values such as firm, numbers and
 * dates, many float money fields and the item list Stavki. It also carries currency and Kurs, a
 * CMagacin, packing counts and weights, and the New and Save operations. Members are read-write
 * except VkupenRabatNaFaktura, Vkupno, DDV_ManTrosok and DDV_Transport, which callers can only
 * read, so an implementation must produce these from its other state.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;

using evveVio.Magacin;
using evveVio.PocetenLager;


namespace Accounting
{
	public interface IIzleznaFaktura
	{
		int DocumentID
		{
			get;
			set;
		}

		string FirmaSifra
		{
			get;
			set;
		}

		string FirmaIme
		{
			get;
			set;
		}

		float Nalog
		{
			get;
			set;
		}

		string IspratnicaBroj
		{
			get;
			set;
		}

		string Broj
		{
			get;
			set;
		}

		System.DateTime Datum
		{
			get;
			set;
		}

		System.DateTime DatumNaDDO
		{
			get;
			set;
		}
 
		int RokNaPlacanje
		{
			get;
			set;
		}

		float Neto
		{
			get;
			set;
		}

		float RabatProcent
		{
			get;
			set;
		}

		/// <summary>
		/// This member is get-only, so it cannot be assigned through the interface and must be
		/// produced by the implementation.
		/// </summary>
		float VkupenRabatNaFaktura
		{
			get;
		}

		string ZiroSmetkaID
		{
			get;
			set;
		}

		string ZiroSmetkaIme
		{
			get;
			set;
		}

		string DeponentnaBanka
		{
			get;
			set;
		}
		
		float Transport
		{
			get;
			set;
		}

		float TransportSoDDV
		{
			get;
			set;
		}

		float TransportBezDDV
		{
			get;
			set;
		}
		
		float ManipulativniTrosoci
		{
			get;
			set;
		}

		float ManipulativniTrosociBezDDV
		{
			get;
			set;
		}

		float ManipulativniTrosociSoDDV
		{
			get;
			set;
		}

		float NetoBezDDV
		{
			get;
			set;
		}

		float DDV
		{
			get;
			set;
		}

		float Vkupno
		{
			get;
		}

		string Placanje
		{
			get;
			set;
		}

		string StokataJaPrimil
		{
			get;
			set;
		}

		string StokataJaPredal
		{
			get;
			set;
		}

		string FakturantID
		{
			get;
			set;
		}

		string FakturantIme
		{
			get;
			set;
		}
		
		string Direktor
		{
			get;
			set;
		}

		string Komentar
		{
			get;
			set;
		}

		bool Fiskalizirana
		{
			get;
			set;
		}
		
		/// <summary>
		/// Stavki is an untyped ArrayList, so the interface does not fix the item type and readers
		/// must cast each element.
		/// </summary>
		ArrayList Stavki
		{
			get;
			set;
		}

		int TipNaIzleznaFaktura
		{
			get;
			set;
		}
		
		string Posrednik
		{
			get;
			set;
		}

		string PosrednikIme
		{
			get;
			set;
		}

		float DDV_ManTrosok
		{
			get;
		}
		
		float DDV_Transport
		{
			get;
		}

		string Valuta
		{
			get;
			set;
		}

		float Kurs
		{
			get;
			set;
		}

		evveVio.Magacin.CMagacin Magacin
		{
			get;
			set;
		}

		int Paleti
		{
			get;
			set;
		}

		int Paketi
		{
			get;
			set;
		}

		float BrutoKG
		{
			get;
			set;
		}

		float NetoKG
		{
			get;
			set;
		}

		/// <summary>
		/// New and Save report their outcome only as a bool, leaving error handling to the
		/// implementation.
		/// </summary>
		bool New();
		
		bool Save();
	}
	
}
