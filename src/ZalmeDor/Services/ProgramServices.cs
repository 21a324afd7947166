/*
 * Hands out a single lazily created ProgramServices, a ServiceManager whose services are
 * initialized on first access.
 */
using ZalmeDor.Core.Services;
using ZalmeDor.IServices;


namespace ZalmeDor.Services
{
	public class ProgramServices : ServiceManager
	{
		static ProgramServices()
		{
		}
	
		/// <summary>
		/// Private, so instances can only come from the Services property.
		/// </summary>
		private ProgramServices()
		{
		
	
		}


		public static ProgramServices Services
		{
			get
			{
				if (m_Services == null)
				{
					m_Services = new ProgramServices();
					// Runs once, right after construction and before the instance is first
					// returned.
					m_Services.InitializeServices();
				}
				return m_Services;
			}
		}
	}
	
}
