/*
 * Holds one record of strings and a single boolean for XmlSerializer under the root element CBank,
 * with every XML element name fixed by an attribute rather than taken from the property name. ID
 * is kept out of the XML, so it lives only in memory. NOT_FLAGA_NRB is an inverted view of the
 * same field as FLAGA_NRB, so setting either one changes the other.
 */
using System;
using System.Xml.Serialization;
using ODBC = System.Data.Odbc;

namespace GwopTObj
{
	/// <summary>
	/// Rachunek bankowy
	/// </summary>
    [XmlRootAttribute("CBank", IsNullable = false)]
	public class CBank
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor so it can create the object
		/// before filling it from XML.
		/// </summary>
		public CBank() { }

        [XmlIgnore]
        public String ID
        {
            set { m_strID = value; }
            get { return m_strID; }
        }
        private String m_strID = "";

        [XmlElement("POSIADACZ")]
        public String POSIADACZ_RACHUNKU
        {
            set { m_strPosiadaczRachunku = value; }
            get { return m_strPosiadaczRachunku; }
        }
        private String m_strPosiadaczRachunku = "";

        [XmlElement("NUMER")]
        public String BANK_RACHUNEK
        {
            set { m_strNumerRachunku = value; }
            get { return m_strNumerRachunku; }
        }
        private String m_strNumerRachunku = "";

        [XmlElement("BANK")]
        public String BANK_NAZWA
        {
            set { m_strNazwa = value; }
            get { return m_strNazwa; }
        }
        private String m_strNazwa = "";

        [XmlElement("FLAGA_NRB")]
        public bool FLAGA_NRB
        {
            set { m_bFlagaNRB = value; }
            get { return m_bFlagaNRB; }
        }
        /// <summary>
        /// Starts true, so NOT_FLAGA_NRB reads false until one of the two properties is set.
        /// </summary>
        private bool m_bFlagaNRB = true;

        [XmlIgnore]
        public bool NOT_FLAGA_NRB
        {
            set { m_bFlagaNRB = !value; }
            get { return !m_bFlagaNRB; }
        }

        [XmlElement("BANK_RACHUNEK_INNY")]
        public String BANK_RACHUNEK_INNY
        {
            set { m_strNumerRachunkuInny = value; }
            get { return m_strNumerRachunkuInny; }
        }
        private String m_strNumerRachunkuInny = "";
	}
}
