/*
 * Prints a fiscal report without reset: the constructor passes the FISCPRINT and FISCPATH setting
 * values to a report object, and PecatiIzvestaj runs it only when the license check passes.
 */
using System;
using evveVio.Base;
using ZalmeDor.Core.Services;
using ZalmeDor.Services;
using ZalmeDor.LicenseManager;

namespace evveVio.Fiskalizacija
{
	public class CPecatiBezNuliranje
	{
		CIzvestajBEZNuliranje izvestajBezNuliranje;
		private string m_FiscalPath="";
		public CPecatiBezNuliranje()
		{
			// Construction fails with an exception when no configuration service is registered.
			IConfigFunction iConfigFunctions = (IConfigFunction)ProgramServices.Services.GetService(typeof(IConfigFunction));
			if (iConfigFunctions == null) throw new Exception("iConfigFunctions");
			IConfigObject ioConfigFiscalPath;
			ioConfigFiscalPath = null;
			
			ioConfigFiscalPath = iConfigFunctions.GetConfig("FISCPATH");	
			IConfigObject ioFiscPrintConfig = null;
			ioFiscPrintConfig	=iConfigFunctions.GetConfig("FISCPRINT"); 
			izvestajBezNuliranje = new CIzvestajBEZNuliranje(ioFiscPrintConfig.Vrednost, ioConfigFiscalPath.Vrednost);
			if (ioConfigFiscalPath != null)
			{
				m_FiscalPath =ioConfigFiscalPath.Vrednost.Trim();	
			}		
		}		
		public void PecatiIzvestaj()
		{
			// Without a license nothing is printed and no error is raised.
			if (LicenseCheker.isLicense())
			{
				izvestajBezNuliranje.IzvestajBEZNuliranje();
			}
		}
	}
}
