/*
 * Holds one contact person's name, phone, fax and e-mail as four strings that XmlSerializer reads
 * and writes under the root element OSOBA, with one child element per property. Each property
 * passes straight through to its field with no checks, so any string given to a setter is stored
 * as is.
 */
namespace GWPIGObj
{
    [System.Xml.Serialization.XmlRoot(ElementName = "OSOBA", IsNullable = false)]
    public class COsoba
    {
        #region D_FIELDS - (prywatne) pola
        // OSOBA (imie i nazwisko)
        private string m_strImieNazwisko = "";
        /// <summary>
        /// Every contact field starts as an empty string rather than null, so a fresh object still
        /// writes an empty element for each field; XmlSerializer leaves out string elements whose
        /// value is null.
        /// </summary>
        private string m_strTelefon = "";
        private string m_strFaks = "";
        private string m_strEmail = "";
        #endregion

            #region D_PROPERTIES - obiekty Property są właściwościami KEY MAPPINGO wykorzystywanymi przez mapper do automatycznej serializacji i deserializacji wartości pol - właściwosci ograniczonych do pomocniczych get i get2XML lub set i set2XML



        /// <summary>
        /// Imie i nazwisko
        /// Uwaga: Serializacja
        /// </summary>
            [System.Xml.Serialization.XmlElement("OSOBA_IMIE_NAZWISKO")]
        public string OSOBA_IMIE_NAZWISKO
        {
            // Getter and setter only pass the field through; trimming, formatting and validation
            // of the text are left to the caller.
            get
            {
                return m_strImieNazwisko;
            }
            set
            {
                m_strImieNazwisko = value;
            }
        }
            /// <summary>
            /// telefon
            /// Uwaga: Serializacja
            /// </summary>
            [System.Xml.Serialization.XmlElement("OSOBA_TELEFON")]
        public string OSOBA_TELEFON
        {
            get
            {
                return m_strTelefon;
            }
            set
            {
                m_strTelefon = value;
            }
        }
            /// <summary>
            /// fax
            /// Uwaga: Serializacja
            /// </summary>
            [System.Xml.Serialization.XmlElement("OSOBA_FAKS")]
        public string OSOBA_FAKS
        {
            get
            {
                return m_strFaks;
            }
            set
            {
                m_strFaks = value;
            }
        }

            /// <summary>
            /// email
            /// Uwaga: Serializacja
            /// </summary>
            [System.Xml.Serialization.XmlElement("OSOBA_EMAIL")]
            public string OSOBA_EMAIL
            {
                get
                {
                    return m_strEmail;
                }
                set
                {
                    m_strEmail = value;
                }
            }
            #endregion
    }
}
