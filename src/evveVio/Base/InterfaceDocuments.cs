/*
 * Declares two separate document contracts: IDocument, with an ID, a read-only Tip and a Broj, and
 * IFaktura, with dates, amounts and text fields. IFaktura does not extend IDocument, so a type
 * needing both must implement each. Its three totals are get-only while every other member is
 * read-write.
 */
using System;

namespace evveVio.Base
{
   public interface IDocument
    {
        int DocumentID
        {
            get;
            set;
        }

        /// <summary>
        /// Tip has no setter, so implementations fix it rather than callers assigning it.
        /// </summary>
        int Tip
        {
            get;
        }

        string Broj
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Фатура 
    /// </summary>
   public interface IFaktura
    {

        int Paket
        {
            get;
            set;
        }

        float Nalog
        {
            get;
            set;
        }

        string Magacin
        {
            get;
            set;
        }

        int NoInt
        {
            get;
            set;
        }


        /// <summary>
        /// Skonto and Akonto are typed as strings, unlike the float members around them.
        /// </summary>
        string Skonto
        {
            get;
            set;
        }

        string Akonto
        {
            get;
            set;
        }

        DateTime Datum
        {
            get;
            set;
        }

        DateTime DatumNaDDO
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

        float RabatProc
        {
            get;
            set;
        }

        float RabatIznos
        {
            get;
            set;
        }

        float Carina
        {
            get;
            set;
        }

        float Transport
        {
            get;
            set;
        }

        float DrugiTrosoci
        {
            get;
            set;
        }



        /// <summary>
        /// NetoBezDDV, DDV and IznosSoDDV cannot be set by callers, so implementations must produce
        /// them themselves.
        /// </summary>
        float NetoBezDDV
        {
            get;
        }

        float DDV
        {
            get;
        }

        float IznosSoDDV
        {
            get;
        }

        string Placanje
        {
            get;
            set;
        }

        string Magacioner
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

        string Komentar
        {
            get;
            set;
        }
        
        string Valuta
        {
            get;
            set;
        }

        float SredenKurs
        {
            get;
            set;
        }

        /// <summary>
        /// The Priemnica link is held twice, as the string PriemnicaBroj and the int PriemnicaID;
        /// nothing here ties one to the other.
        /// </summary>
        string PriemnicaBroj { get; set; }
        int PriemnicaID {get;set;}

        bool Rasknizena { get; set; }



    }











}
