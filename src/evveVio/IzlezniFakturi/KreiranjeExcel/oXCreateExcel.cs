/*
 * Exposes the Excel-update screen as a menu command with a fixed ID, a string key, an icon loaded
 * from an embedded resource, and a settable Text. Execude opens frmCreateExcel as a modal dialog.
 * Any exception from the dialog, including a constructor failure when the config service is
 * missing, is shown as a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using evveVio.Base;
using evveVio.Base.Excel;
using ZalmeDor.IServices.MultiLang;
using Accounting;
using ZalmeDor.Services;
using ZalmeDor.LicenseManager;

namespace evveVio.IzlezniFakturi.KreiranjeExcel
{
	public class oXCreateExcel:IMenuCommand
	{
	
		private Image	m_Icon;
		string text = string.Empty;

		public oXCreateExcel()
		{
			// The resource name must match the embedded image's full manifest name.
			m_Icon= ResourceHelper.GetManifestResourceImage(GetType(),"evveVio.IzlezniFakturi.KreiranjeExcel.ExcelAzzuriranje.png");
		}

		
		#region IMenuCommand Members

		public string ID
		{
			get{ return "pr07p05";}
		}
		
		public string STR_ID
		{
			get{return "STR_CREATEEXCELDOX";}
		}

		public void Execude()
		{
			try
			{
				frmCreateExcel dfk=new frmCreateExcel();
				dfk.ShowDialog();
			}
			catch(Exception ex)
			{				
				MessageBox.Show(ex.Message,"melnoTro....",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		public Image Icon
		{
			get
			{ 
				return m_Icon;
			}
		}


		public string Text 
		{
			get
			{
				return text;
			}
			set 
			{
				text = value;
			}
		}
		
		#endregion
	}
}
