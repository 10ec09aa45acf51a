/*
 * Holds a name and an optional date for XML under INSTYTUCJE_ZESTAWIENIE_PODPIS, plus an NCRC
 * attribute that starts at "N". Code uses the date as DateTime?, and CConvert's nullable-date
 * helpers convert it to and from a string element.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using GWOPConversion;

namespace GWPIGObj
{
    [XmlRoot(
        ElementName = "INSTYTUCJE_ZESTAWIENIE_PODPIS",
        IsNullable = false)]
    public class CInstytucjeZestawienieDokumentow
    {
        #region Właściwości

        private string m_strImieNazwisko = "";

        [XmlElement("IMIE_NAZWISKO")]
        public string IMIE_NAZWISKO
        {
            get { return m_strImieNazwisko; }
            set { m_strImieNazwisko = value; }
        }


        /// <summary>
        /// Starts null, so a new object has no date until one is set or read from XML.
        /// </summary>
        private DateTime? m_strData=null;

        [XmlIgnore]
        public DateTime? ZESTAWIENIE_DATA
        {
            get { return m_strData; }
            set { m_strData = value; }
        }

        [XmlElement("DATA")]
        public string ZESTAWIENIE_DATA_2_XML
        {
            get { return CConvert.NullableDateToString(m_strData); }
            set { m_strData = CConvert.StringToNullableDate(value); }
        }


        [XmlAttribute("NCRC")]
        public string NCRC = "N";

        #endregion

        #region Konstruktor

        public CInstytucjeZestawienieDokumentow()
        {
        }
        #endregion

    }
}
