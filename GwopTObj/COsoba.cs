/*
 * Carries four string fields for XmlSerializer under the root element OSOBA. Each field has its
 * element name set explicitly and starts as an empty string rather than null, so an object that
 * was never filled still writes all four elements, each of them empty.
 */
using System;
using System.Xml.Serialization;

namespace GwopTObj
{
	/// <summary>
	/// osoba odpowiedzialna za przygotowanie danych na temat wniosku
	/// </summary>
    [XmlRootAttribute("OSOBA", IsNullable = false)]
	public class COsoba
	{
        /// <summary>
        /// XmlSerializer calls this public parameterless constructor when it reads an OSOBA
        /// element.
        /// </summary>
        public COsoba() { }

        [XmlElement("OSOBA_IMIE_NAZWISKO")]
        public String OSOBA_IMIE_NAZWISKO
        {
            get { return m_strImieNazwisko; }
            set { m_strImieNazwisko = value; }
        }
        private String m_strImieNazwisko = "";
        
        [XmlElement("OSOBA_TELEFON")]
        public String OSOBA_TELEFON
        {
            get { return m_strTelefon; }
            set { m_strTelefon = value; }
        }
        private String m_strTelefon = "";

        [XmlElement("OSOBA_FAKS")]
        public String OSOBA_FAKS
        {
            get { return m_strFaks; }
            set { m_strFaks = value; }
        }
        private String m_strFaks = "";

        [XmlElement("OSOBA_EMAIL")]
        public String OSOBA_EMAIL
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }
        private String m_strEmail = "";
	}
}
