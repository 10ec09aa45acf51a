/*
 * Holds an optional date range whose two ends are each stored once as DateTime?. Each end is
 * exposed twice: a typed property for code, which XML ignores, and a string property that
 * XmlSerializer writes and reads as DATA_OD or DATA_DO. The string property converts through
 * CConvert_v2, and because both views share one field, each always reflects the other.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace OMObj
{
    [XmlRoot(ElementName = "CDataZakres", IsNullable = false)]
    public class CDataZakres
    {
        private DateTime? m_dDataOd;
        [XmlIgnore]
        public DateTime? DATA_OD
        {
            get
            {
                return m_dDataOd;
            }
            set
            {
                m_dDataOd = value;
            }
        }
        /// <summary>
        /// This string property, not DATA_OD, is what round-trips through XML. Setting it during
        /// loading replaces the typed value through the converter.
        /// </summary>
        [XmlElement("DATA_OD")]
        public String DATA_OD_2_XML
        {
            get
            {
                return CConvert_v2.NullableDateToString(m_dDataOd);
            }
            set
            {
                m_dDataOd = CConvert_v2.StringToNullableDate(value);
            }
        }
        private DateTime? m_dDataDo;
        [XmlIgnore]
        public DateTime? DATA_DO
        {
            get
            {
                return m_dDataDo;
            }
            set
            {
                m_dDataDo = value;
            }
        }
        [XmlElement("DATA_DO")]
        public String DATA_DO_2_XML
        {
            get
            {
                return CConvert_v2.NullableDateToString(m_dDataDo);
            }
            set
            {
                m_dDataDo = CConvert_v2.StringToNullableDate(value);
            }
        }

    }
}
