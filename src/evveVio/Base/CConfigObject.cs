/*
 * Holds one configuration entry as text plus a type tag, a description and two integer limits, and
 * turns the text into a typed value on demand. The constructor resets every field except the type,
 * which keeps its default, the first enum member String. ObjectVrednost reads Vrednost and Type
 * together on each call, so they can be set in any order but both must be set before it is read.
 */
using System;

namespace evveVio.Base
{
    public class CConfigObject : IConfigObject
    {
        private string m_ImeID;
        private string m_Vrednost;
        private ConfigObjectEnumeration m_Type;
        private int m_Dolzina;
        private string m_Opis;
        private object m_ObjectVrednost;
        private int m_Ogranicuvanje;

        //Construktor

        public CConfigObject()
        {
            NovaKonfiguracija();
        }

        /// <summary>
        /// Called only from the constructor; m_Type is left alone, so a fresh object reports String
        /// and ObjectVrednost returns the empty string.
        /// </summary>
        private void NovaKonfiguracija()
        {
            m_ImeID = "";
            m_Vrednost = "";
            m_Dolzina = 0;
            m_Opis = "";
            m_ObjectVrednost = null;
            m_Ogranicuvanje = 0;
        }

        //Propertys

        public string ImeID
        {
            get
            {
                return m_ImeID;
            }
            set
            {
                m_ImeID = value;
            }
        }

        public int Dolzina
        {
            get
            {
                return m_Dolzina;
            }
            set
            {
                m_Dolzina = value;
            }
        }

        public string Opis
        {
            get
            {
                return m_Opis;
            }
            set
            {
                m_Opis = value;
            }
        }

        public string Vrednost
        {
            get
            {
                return m_Vrednost; //String
            }
            set
            {
                m_Vrednost = value;
            }
        }

        public ConfigObjectEnumeration Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        public int Ogranicuvanje
        {
            get
            {
                return m_Ogranicuvanje;
            }
            set
            {
                m_Ogranicuvanje = value;
            }
        }

        /// <summary>
        /// Prikazuva vrednost na accordirajot strongly type
        /// </summary> 
        public object ObjectVrednost
        {
            get
            {
                // Starting from the raw string means a Type outside the four cases also returns
                // the unparsed text.
                object objectVrednost = m_Vrednost;
                switch (m_Type)
                {
                    case ConfigObjectEnumeration.String:
                        objectVrednost = m_Vrednost;
                        break;
                    // Parsing runs on every read and nothing is cached in m_ObjectVrednost: with
                    // Type Int, Vrednost "42" gives the boxed int 42, while the default empty
                    // Vrednost makes int.Parse throw FormatException.
                    case ConfigObjectEnumeration.Int:
                        objectVrednost = int.Parse(m_Vrednost);
                        break;
                    // float.Parse and double.Parse follow the current culture, so whether "1.5" or
                    // "1,5" parses depends on the machine's settings.
                    case ConfigObjectEnumeration.Float:
                        objectVrednost = float.Parse(m_Vrednost);
                        break;
                    case ConfigObjectEnumeration.Double:
                        objectVrednost = double.Parse(m_Vrednost);
                        break;
                }
                return objectVrednost;
            }
        }

    }
}
