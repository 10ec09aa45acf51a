/*
 * Holds one flexibility-instrument record that XmlSerializer reads and writes as a
 * SekcjaJ_CInstrumentElastycznosci element. The nullable share is stored once, in m_dUdzial, and
 * exposed two ways: typed through UDZIAL for code, and as text through UDZIAL_2_XML, which
 * CConvert_v2 converts for the XML element.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace QuabeNor
{
    [XmlRootAttribute(ElementName = "SekcjaJ_CInstrumentElastycznosci", IsNullable = false)]
    public class CInstrumentElastycznosci
    {
        //DOTYCZY, RODZAJ, OPIS, UDZIAL
        private bool m_bDotyczy = false;
        [XmlElement("DOTYCZY")]
        public bool DOTYCZY { set { m_bDotyczy = value; } get { return m_bDotyczy; } }
        /// <summary>
        /// Derived inverse of DOTYCZY; it is left out of the XML and has no setter or stored state
        /// of its own.
        /// </summary>
        [XmlIgnore]
        public bool NOT_DOTYCZY { get { return !m_bDotyczy; } }

        private string m_strRodzaj = "";
        [XmlElement("RODZAJ")]
        public string RODZAJ { set { m_strRodzaj = value; } get { return m_strRodzaj; } }

        private string m_strOpis = "";
        [XmlElement("OPIS")]
        public string OPIS { set { m_strOpis = value; } get { return m_strOpis; } }

        private Nullable<decimal> m_dUdzial = null;
        [XmlIgnore]
        public Nullable<decimal> UDZIAL 
        { 
            set
            {
                // Null clears the share and zero is accepted, while a value such as -1 throws.
                if (value < 0 && value != null) { throw new Exception("Wartość musi być dodatnia"); }
                m_dUdzial = value;
            } get { return m_dUdzial; } 
        }
        [XmlElement("UDZIAL")]
        public string UDZIAL_2_XML
        {
            set { m_dUdzial = CConvert_v2.StringToNullableDecimal(value); }
            get { return CConvert_v2.NullableDecimalToString(m_dUdzial); }
        }

        internal void NormalizujNapisy()
        {
            m_strOpis = m_strOpis.Replace("\n", "\r\n");
            m_strRodzaj = m_strRodzaj.Replace("\n", "\r\n");
        }
    }
}
