/*
 * Declares an integer ID getter and two string lookups taking one string each.
 */
namespace evveVio.Base
{
   public interface IDokumentNumber
    {
        int GetDokumentID();
        string GetDokumentBroj(string enumeracija);
        string GetVidNaCrinskaDeklaracija(string enumeracija);
    }
}
