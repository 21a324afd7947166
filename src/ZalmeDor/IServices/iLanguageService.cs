/*
 * Declares loading a language by name, string lookup by ID, an image path, and the string
 * Hashtable.
 */
using System.Collections;
using System.Windows.Forms;

namespace ZalmeDor.IServices
{
	public interface ILanguageService
	{
		void Load(string langName);
		string GetString(string stringID);
		string GetLanguageImagePath();
		Hashtable Strings{get;}
	}
}
