/*
 * Holds a name and an optional date for a signature entry, with an NCRC attribute that defaults to
 * "N". Code works with the date as DateTime?, but the serializer ignores that property and moves
 * the date in and out of XML only as text through GWOPConversion.CConvert.
 */
using System;
using System.Xml.Serialization;

namespace GwopTObj
{
    [XmlRootAttribute("INSTYTUCJE_ZESTAWIENIE_PODPIS", IsNullable = false)]
    public class CInstytucjeZestawienieDokumentow
    {
        private string m_strImieNazwisko = "";
        private DateTime? m_strData = null;
        [XmlAttributeAttribute("NCRC")]
        public string NCRC = "N";

        [XmlElementAttribute("IMIE_NAZWISKO")]
        public string IMIE_NAZWISKO
        {
            get { return m_strImieNazwisko; }
            set { m_strImieNazwisko = value; }
        }
        [XmlIgnoreAttribute]
        public DateTime? ZESTAWIENIE_DATA
        {
            get { return m_strData; }
            set { m_strData = value; }
        }
        [XmlElementAttribute("DATA")]
        public string ZESTAWIENIE_DATA_2_XML
        {
            get { return GWOPConversion.CConvert.NullableDateToString(m_strData); }
            set { m_strData = GWOPConversion.CConvert.StringToNullableDate(value); }
        }
    }
}
