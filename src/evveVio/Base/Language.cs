/*
 * Stores a language's name, encoding name, code page and display name, fixed after construction,
 * and converts it to and from a small XML element. ToXML writes a Language element with four text
 * children; FromXMLElemant reads such an element back by child name, so the pair round-trips as
 * long as the code page is written as digits. ToString returns Name.
 */
using System.Xml;

namespace evveVio.Base
{
    public class Language : ILanguage
    {
        private int m_CodePage = 0;
        private string m_Name = "";
        private string m_EncodingName = "";
        private string m_DispalyName = "";

        public Language(string name, string encodingName, int codePage, string displayName)
        {
            m_Name = name;
            m_EncodingName = encodingName;
            m_CodePage = codePage;
            m_DispalyName = displayName;
        }
        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public string EncodingName
        {
            get
            {
                return m_EncodingName;
            }

        }

        public int CodePage
        {
            get
            {
                return m_CodePage;
            }
        }

        public string DisplayName
        {
            get
            {
                return m_DispalyName;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public void ToXML(XmlWriter xmlWriter)
        {
            // Emits a Language element with Name, EncodingName, CodePage and DisplayName children
            // in that order, code page 1252 as the text 1252; the caller owns the writer and must
            // flush or close it.
            xmlWriter.WriteStartElement("Language");
            xmlWriter.WriteStartElement("Name");
            xmlWriter.WriteString(Name);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("EncodingName");
            xmlWriter.WriteString(EncodingName);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("CodePage");
            xmlWriter.WriteString(CodePage.ToString());
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("DisplayName");
            xmlWriter.WriteString(DisplayName);
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();

        }

        public static Language FromXMLElemant(XmlElement xmlElemnat)
        {
            Language lang = null;
            
            // Returns null when the element is null or not named Language, so callers must check
            // the result.
            if (xmlElemnat != null)
            {
                if (xmlElemnat.Name == "Language")
                {
                    string name = "";
                    string encodingName = "";
                    string codePage = "";
                    string displayName = "";

                    // Each child node is cast to XmlElement, so a text or comment node among the
                    // children throws InvalidCastException; other element names are skipped and a
                    // repeated name keeps its last value.
                    foreach (XmlElement elemnt in xmlElemnat.ChildNodes)
                    {
                        if (elemnt != null)
                        {
                            if(elemnt.Name == "Name")
                            {
                                name = elemnt.InnerText;
                            }
                            else if(elemnt.Name == "EncodingName")
                            {
                                encodingName = elemnt.InnerText;
                            }
                            else if(elemnt.Name == "CodePage")
                            {
                                codePage = elemnt.InnerText;
                            }
                            else if(elemnt.Name == "DisplayName")
                            {
                                displayName = elemnt.InnerText;
                            }
                        }
                    }
                    // A missing or empty CodePage child leaves codePage empty and int.Parse throws
                    // FormatException; the other three default to empty strings.
                    lang = new Language(name, encodingName, int.Parse(codePage), displayName);
                }
            }
            return lang;
        }

    }
}
