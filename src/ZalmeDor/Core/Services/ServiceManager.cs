/*
 * Maps each service interface type to one service instance in a Hashtable, filled by
 * InitializeServices and read through GetService; looking up a type that was never registered, or
 * any lookup before InitializeServices runs, returns null.
 */
using System;
using System.Collections;
using ZalmeDor.IServices;
using ZalmeDor.Services;

namespace ZalmeDor.Core.Services
{
    /// <summary>
    /// Lokator na servisite na programot: sekoj servis e registriran pod tipot na negoviot interfejs.
    /// </summary>
    public class ServiceManager
    {
        protected static ProgramServices m_Services;
        private Hashtable m_ServicesTable = new Hashtable();

        protected void InitializeServices()
        {
            LanguageService languageService = new LanguageService();
            m_ServicesTable[typeof(ILanguageService)] = languageService;
            // The same LanguageService object is stored under both interfaces, so strings loaded
            // through one are seen through the other.
            m_ServicesTable[typeof(ILanguageManager)] = languageService;
            m_ServicesTable[typeof(IMenuService)] = new MenuService();
            m_ServicesTable[typeof(ISqlConnectionService)] = new SqlConnectionService();
            m_ServicesTable[typeof(evveVio.Base.IConfigFunction)] = new ConfigFunction();
        }

        public object GetService(Type serviceType)
        {
            return m_ServicesTable[serviceType];
        }
    }
}
