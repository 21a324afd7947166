using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using evveVio.Base;

namespace evveVio.Database
{
    /// <summary>
    /// Go chita i zapishuva Database.xml (koren Connection, po eden element za sekoe pole na CXML)
    /// do programot.
    /// </summary>
    public class CGetAndSetXML
    {
        private static XmlSerializer m_Serializer = new XmlSerializer(typeof(CXML), new XmlRootAttribute("Connection"));

        public static string XMLPath
        {
            get { return Path.Combine(Application.StartupPath, "Database.xml"); }
        }

        public CXML GetFromXML()
        {
            using (FileStream stream = File.OpenRead(XMLPath))
            {
                return (CXML)m_Serializer.Deserialize(stream);
            }
        }

        public void SetToXML(CXML xml)
        {
            using (FileStream stream = File.Create(XMLPath))
            {
                m_Serializer.Serialize(stream, xml);
            }
        }
    }
}
