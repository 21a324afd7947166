/*
 * Loads one language's string table from Languages\<name>.xml beside the executable and answers
 * lookups from it, and reads the list of available languages from Languages.xml on first use.
 * Until Load succeeds, every lookup returns its own key and GetLanguageImagePath points at ".png"
 * with no name.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using evveVio.Base;
using ZalmeDor.IServices;

namespace ZalmeDor.Services
{
    /// <summary>
    /// Tabelite so stringovi se XML datoteki vo Languages\ do programot: Languages.xml gi
    /// nabrojuva jazicite, a &lt;Ime&gt;.xml gi drzi stringovite na eden jazik.
    /// </summary>
    public class LanguageService : ILanguageService, ILanguageManager
    {
        private Hashtable m_Strings = new Hashtable();
        private ArrayList m_Languages;
        private string m_LangName = "";

        public static string LanguagesPath
        {
            get { return Path.Combine(Application.StartupPath, "Languages"); }
        }

        public void Load(string langName)
        {
            // The new table is built separately and swapped in only after the whole file has been
            // read, so a failing Load leaves the previous strings and language name in place.
            Hashtable strings = new Hashtable();
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(LanguagesPath, langName + ".xml"));
            // GetElementsByTagName finds String elements at any depth; if several share an id, the
            // last one wins.
            foreach (XmlElement element in doc.DocumentElement.GetElementsByTagName("String"))
                strings[element.GetAttribute("id")] = element.InnerText;
            m_Strings = strings;
            m_LangName = langName;
        }

        /// <summary>
        /// Za kluch shto go nema vo tabelata go vrakja samiot kluch.
        /// </summary>
        public string GetString(string stringID)
        {
            string value = m_Strings[stringID] as string;
            return value != null ? value : stringID;
        }

        public string GetLanguageImagePath()
        {
            return Path.Combine(LanguagesPath, m_LangName + ".png");
        }

        public Hashtable Strings
        {
            get { return m_Strings; }
        }

        public ArrayList Languages
        {
            get
            {
                // Languages.xml is read once, on first access, and the same cached list is
                // returned afterwards.
                if (m_Languages == null)
                {
                    m_Languages = new ArrayList();
                    XmlDocument doc = new XmlDocument();
                    doc.Load(Path.Combine(LanguagesPath, "Languages.xml"));
                    foreach (XmlElement element in doc.DocumentElement.GetElementsByTagName("Language"))
                        m_Languages.Add(Language.FromXMLElemant(element));
                }
                return m_Languages;
            }
        }
    }
}
