/*
 * Menu command that, on each execution, builds a new printer object, so configuration is read
 * afresh, then prints the no-reset fiscal report and shows any failure in an error dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using evveVio.Base;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;

namespace evveVio.Fiskalizacija
{
	/// <summary>
	/// Summary description for oXIzvestajBezNuliranje.
	/// </summary>
	public class oXIzvestajBezNuliranje : IMenuCommand
	{
		private Image m_Icon;
		private string text = string.Empty;
		public oXIzvestajBezNuliranje()
		{
		}

		public string ID { get{ return ("pr10p01"); } }
		public string STR_ID { get { return ("STR_IZVESTAJBEZNULIRANJE"); } }

		public void Execude()
		{
			try
			{
				CPecatiBezNuliranje	pecatiBezNuliranje= new CPecatiBezNuliranje();
				pecatiBezNuliranje.PecatiIzvestaj();
			}
			catch(Exception ex)
			{
				// Errors from configuration lookup, construction or printing all end up here,
				// shown under a fixed dialog title.
				MessageBox.Show(ex.Message,"oXFakturiranje....",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		public Image Icon { get { return (m_Icon); } }
		public string Text { get { return (text); } set { text = value; } }
	}
}
