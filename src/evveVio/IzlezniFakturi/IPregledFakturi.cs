/*
 * Declares settable filter values for a listing: FirmaSifra, Posrednik and Lice, the OdDatum to
 * DoDatum range, the NadSuma threshold, PodrediPo and the SiteBezUplata flag.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace evveVio.IzlezniFakturi
{
	public interface IPregledFakturi
	{
		string FirmaSifra
		{
			get;
			set;
		}

		string Posrednik
		{
			get;
			set;
		}

		string Lice
		{
			get;
			set;
		}

		DateTime OdDatum
		{
			get;
			set;
		}

		DateTime DoDatum
		{
			get;
			set;
		}

		float NadSuma
		{
			get;
			set;
		}
		
		string PodrediPo
		{
			get;
			set;
		}

		bool SiteBezUplata
		{
			get;
			set;
		}
	}
}
