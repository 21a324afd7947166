/*
 * Declares menu building for a given language into either MainMenu or MenuStrip, plus a Hashtable
 * of menu commands.
 */
using System.Collections;
using System.Windows.Forms;

namespace ZalmeDor.IServices
{
	public interface IMenuService
	{
		void BuildMenu(MainMenu mainMenu, string language);
		void BuildMenu(MenuStrip mainMenu, string language);
		Hashtable MenuCommandsTable{get;}
	}
}
