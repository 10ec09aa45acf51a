/*
 * Holds section F: a not-applicable flag, two permit flags and an optional date, serialized as
 * SekcjaF. No setter here links the three flags, so any combination can be stored.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using OMUtils;
using GWOPConversion;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Xml;

namespace QuabeNor
{
    [XmlRoot(ElementName = "SekcjaF", IsNullable = false)]
    public class CSekcjaF
    {
        #region stac
        private bool m_bNieDotyczy = false;
        private bool m_bUzyskaniePozwolenia = false;
        private bool m_bNieUzyskaniePozwolenia = false;
        /// <summary>
        /// Null means no date. The XML goes through DATA_2_XML because the nullable value itself is
        /// not serialized.
        /// </summary>
        private DateTime? m_dData = null;
        #endregion

        #region oknieg1
        [XmlElement("NIE_DOTYCZY")]
        public bool NIE_DOTYCZY
        {
            get { return (m_bNieDotyczy); }
            set { m_bNieDotyczy = value; }
        }

        /// <summary>
        /// Read-only inverse of NIE_DOTYCZY for binding. It is not serialized and cannot be set.
        /// </summary>
        [XmlIgnore]
        public bool NOT_NIE_DOTYCZY
        {
            get { return (!m_bNieDotyczy); }
        }

        [XmlElement("UZYSKANIE_POZWOLENIA")]
        public bool UZYSKANIE_POZWOLENIA
        {
            get { return (m_bUzyskaniePozwolenia); }
            set { m_bUzyskaniePozwolenia = value; }
        }

        [XmlElement("NIE_UZYSKANIE_POZWOLENIA")]
        public bool NIE_UZYSKANIE_POZWOLENIA
        {
            get { return m_bNieUzyskaniePozwolenia; }
            set { m_bNieUzyskaniePozwolenia = value; }
        }
        #endregion

        #region oknieg2
        [XmlIgnore]
        public DateTime? DATA
        {
            get { return (m_dData); }
            set { m_dData = value; }
        }

        /// <summary>
        /// Text form of m_dData for XML. Loading converts the string back, so DATA and DATA_2_XML
        /// always share one field.
        /// </summary>
        [XmlElement("DATA")]
        public string DATA_2_XML
        {
            get { return (CConvert_v2.NullableDateToString(m_dData)); }
            set { m_dData = CConvert_v2.StringToNullableDate(value); }
        }
        #endregion
    }

}
