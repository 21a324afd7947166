/*
 * IUplataFakturi describes one payment tied to a document, and CUplataFakturi implements it with
 * plain fields for CDBUplataFakturi to fill and store. The constructor marks each instance as
 * unsaved: UplataID -1 makes SaveUplataFakturi insert, and DokumentID 0 makes that insert be
 * skipped until a document is set.
 */
using System;

namespace Accounting
{
	public interface IUplataFakturi
	{
		int UplataID
		{
			get;
			set;
		}

		int DokumentID
		{
			get;
			set;
		}

		string TipDokument
		{
			get;
			set;
		}

		int Broj
		{
			get;
			set;
		}

		System.DateTime Datum
		{
			get;
			set;
		}
		
		float Iznos
		{
			get;
			set;
		}
	
		string Opis
		{
			get;
			set;
		}

		bool Korekcija
		{
			get;
			set;
		}
	}

	public class CUplataFakturi:IUplataFakturi
	{
		private int m_UplataID;
		private int m_DokumentID;
		private string m_TipNaDokument;
		private int m_Broj;
		private DateTime m_Datum;
		private float m_Iznos;
		private string m_Opis;
		/// <summary>
		/// Korekcija is neither written nor read by CDBUplataFakturi, so it exists only in memory.
		/// </summary>
		private bool m_Korekcija;

		public CUplataFakturi()
		{
			NovaUplata();
		}
		private void NovaUplata()
		{
			m_UplataID = -1;
			m_DokumentID = 0;
			m_TipNaDokument = string.Empty;
			m_Broj = 0;
			// The date defaults to the current local time, so a payment saved without setting
			// Datum is stamped with its creation moment.
			m_Datum = System.DateTime.Now;
			m_Iznos = 0;
			m_Opis = string.Empty;
			m_Korekcija = false;
		}
		public int UplataID
		{
			get{ return m_UplataID;}
			set{ m_UplataID = value;}
		}

		public int DokumentID
		{
			get{ return m_DokumentID;}
			set{ m_DokumentID = value;}
		}

		public string TipDokument
		{
			get{ return m_TipNaDokument;}
			set{ m_TipNaDokument = value;}
		}

		public int Broj
		{
			get{ return m_Broj;}
			set{ m_Broj = value;}
		}

		public DateTime Datum
		{
			get{ return m_Datum;}
			set{ m_Datum = value;}
		}
		
		public float Iznos
		{
			get{ return m_Iznos;}
			set{ m_Iznos = value;}
		}
	
		public string Opis
		{
			get{ return m_Opis;}
			set{ m_Opis = value;}
		}

		public bool Korekcija
		{
			get{ return m_Korekcija;}
			set{ m_Korekcija = value;}
		}
	}	
}
