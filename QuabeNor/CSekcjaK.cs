/*
 * Holds the promotion text of section K, which XmlSerializer writes as the PROMOCJA element under
 * a SekcjaK root.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;
using BravaTor;

namespace QuabeNor
{
    [XmlRootAttribute(ElementName = "SekcjaK", IsNullable = false)]
    public class CSekcjaK
    {
        private string m_strPromocja = "";
        [XmlElement("PROMOCJA")]
        public string PROMOCJA
        {
            set { m_strPromocja = value; }
            get { return m_strPromocja; }
        }

        /// <summary>
        /// Turns each bare line feed in the stored text into CR LF.
        /// </summary>
        internal void NormalizujNapisy()
        {
            m_strPromocja = m_strPromocja.Replace("\n", "\r\n");
        }
    }
}
