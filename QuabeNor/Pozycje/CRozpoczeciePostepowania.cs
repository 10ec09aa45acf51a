/*
 * Describes one proceedings-start entry, a number and an optional date, held in a list on a
 * CSekcjaE. The date is stored once as a nullable DateTime and reaches the XML only as text
 * through DATA_2_XML, which CConvert_v2 converts.
 */
using GWOPConversion;
using System;
using System.Xml.Serialization;

namespace QuabeNor.Pozycje
{
    [XmlRootAttribute(ElementName = "CSekcjaE_RozpoczeciePostepowania", IsNullable = false)]
    public class CRozpoczeciePostepowania
    {
        /// <summary>
        /// Not serialized, so after deserialization it stays null until code assigns it, and LP
        /// dereferences it.
        /// </summary>
        [XmlIgnore]
        public CSekcjaE PARENT;
        [XmlIgnore]
        public string LP
        {
            get { return PARENT.SekcjaE_RozpoczeciePostepowania.IndexOf(this).ToString(); }
        }

        private string m_strNumer = "";
        [XmlElement("NUMER")]
        public string NUMER
        {
            set { m_strNumer = value; }
            get { return m_strNumer; }
        }

        private Nullable<DateTime> m_dData = null;
        [XmlIgnore]
        public Nullable<DateTime> DATA 
        {
            set { m_dData = value; }
            get { return m_dData; }
        }

        [XmlElement("DATA")]
        public string DATA_2_XML
        {
            set { m_dData = CConvert_v2.StringToNullableDate(value); }
            get { return CConvert_v2.NullableDateToString(m_dData); }
        }

    }
}
