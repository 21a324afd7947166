/*
 * Contract for saving an IFakturaJazik, reporting the outcome as a bool.
 */
namespace Accounting.Izvoz
{
  public interface IDBFakturaJazik
	{
    bool SaveFakturaJazik(IFakturaJazik fakturaJazik);
	}
}
