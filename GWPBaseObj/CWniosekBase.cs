/*
 * Holds the values shared by every document object that XmlSerializer reads and writes. Four
 * strings are written as the attributes KONTROLA, STATUS_WYDRUKU, APP_WERSJA and APLIKACJA. The
 * MODYFIKOWANO flag and FILE_NAME are marked XmlIgnore, so they exist only at run time and never
 * reach the XML. Each property passes straight through to its backing field with no checks.
 */
using System.Xml.Serialization;

namespace GWPBaseObj
{
    public class CWniosekBase
    {
        /// <summary>
        /// Static and not readonly, so assigning it changes the default status of instances created
        /// after that, because the initializer of m_strStatusWydruku reads it at construction.
        /// </summary>
        public static string STATUS_WYDRUKU_PROBNY = "wydruk próbny";

        /// <summary>
        /// Starts as an empty string rather than null, so an unset value is still written as an
        /// empty attribute instead of being left out.
        /// </summary>
        private string m_strSumaKontrolna = "";

        #region SumaKontrolna
        [XmlAttributeAttribute("KONTROLA")]
        public string SumaKontrolna
        {
            get
            {
                return m_strSumaKontrolna;
            }
            set
            {
                m_strSumaKontrolna = value;
            }
        }
        #endregion

        /// <summary>
        /// XmlSerializer builds objects through the default constructor, so a freshly deserialized
        /// object also reads true here until code resets it.
        /// </summary>
        [XmlIgnore]
        public bool MODYFIKOWANO = true;

        private string m_strFileName = "";
        [XmlIgnore]
        public string FILE_NAME
        {
            get
            {
                return m_strFileName;
            }
            set
            {
                m_strFileName = value;
            }
        }

        private string m_strStatusWydruku = STATUS_WYDRUKU_PROBNY;
        private string m_strAPPWersja = "";
        private string m_strApp = "";

        #region STATUS_WYDRUKU
        [XmlAttribute("STATUS_WYDRUKU")]
        public string STATUS_WYDRUKU
        {
            get
            {
                return m_strStatusWydruku;
            }
            set
            {
                m_strStatusWydruku = value;
            }
        }
        #endregion

        #region WERSJA_APP
        [XmlAttributeAttribute("APP_WERSJA")]
        public string APP_WERSJA
        {
            get
            {
                return m_strAPPWersja;
            }
            set
            {
                m_strAPPWersja = value;
            }
        }
        #endregion

        #region APLIKACJA
        [XmlAttributeAttribute("APLIKACJA")]
        public string APLIKACJA
        {
            get
            {
                return m_strApp;
            }
            set
            {
                m_strApp = value;
            }
        }
        #endregion
    }
}
