/*
 * Declares a read-write contract for one line of a document: integer keys and counters, string
 * codes and names, and single-precision amounts, with no behavior of its own. Every property has
 * both get and set, so implementations decide whether each value is stored or computed.
 */
namespace evveVio.Base
{
   public interface IStavka
    {

        int DokumentID
        {
            get;
            set;
        }

        int RedenBroj
        {
            get;
            set;
        }

        int Paket
        {
            get;
            set;
        }

        string ProizvodSifra
        {
            get;
            set;
        }

        string ProizvodIme
        {
            get;
            set;
        }

        string ProizvodBarkod
        {
            get;
            set;
        }

        string Edmerka
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Amounts are float, holding about seven significant digits: 1234567.89 is stored as
        /// 1234567.875, so large values lose cents.
        /// </summary>
        float Kolicina
        {
            get;
            set;
        }

        float NabavnaCena
        {
            get;
            set;
        }

        float SrednaCena
        {
            get;
            set;
        }

        float ProdazanCena
        {
            get;
            set;
        }

        float ProdazanCena1
        {
            get;
            set;
        }

        float ProdazanCena2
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
            set;
        }

        float NetoBezRabat
        {
            get;
            set;
        }

        /// <summary>
        /// Tarifa is a string beside its numeric TarifaProcent; nothing here keeps the two
        /// consistent.
        /// </summary>
        string Tarifa
        {
            get;
            set;
        }

        float TarifaProcent
        {
            get;
            set;
        }

        string Grupa
        {
            get;
            set;
        }

        float Carina
        {
            get;
            set;
        }

        float Danok
        {
            get;
            set;
        }

        float DrugiTrosoci
        {
            get;
            set;
        }

        string Magacin
        {
            get;
            set;
        }
    }
}
