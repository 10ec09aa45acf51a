/*
 * Holds a position's date either as one date or as a from–to range, and maps it to XML elements
 * and to one spreadsheet text. The typed setters keep the two forms apart by clearing the other
 * form, and the getters hide one form while the other is set. The XML string properties write the
 * raw fields directly and clear nothing, so an object loaded from XML can carry both forms.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace VelvoTra
{
    [XmlRoot(ElementName = "DATA_POZYCJA", IsNullable = false)]
    public class CDataPozycja
    {
        /// <summary>
        /// Starts as the current moment, so a new object is in single-date form until a range value
        /// is set.
        /// </summary>
        private Nullable<DateTime> m_dData = System.DateTime.Now;
        [XmlIgnore]
        public Nullable<DateTime> DATA
        {
            // Returns null whenever a range start is stored, even if a single date is stored too,
            // which can happen after XML load.
            get { if (m_dDataOD.HasValue == true) { return null; } return m_dData; }
            set { m_dData = value; m_dDataOD = null; m_dDataDO = null; }
        }
        [XmlElement("DATA")]
        public string DATA_2_XML
        {
            get { return CConvert.NullableDateToString(m_dData); }
            set { m_dData = CConvert.StringToNullableDate(value); }
        }

        private Nullable<DateTime> m_dDataOD = null;
        [XmlIgnore]
        public Nullable<DateTime> DATA_OD
        {
            get { if (m_dData.HasValue == true) { return null; } return m_dDataOD; }
            set { m_dDataOD = value; m_dData = null; }
        }
        [XmlElement("DATA_OD")]
        public string DATA_OD_2_XML
        {
            get { return CConvert.NullableDateToString(m_dDataOD); }
            set { m_dDataOD = CConvert.StringToNullableDate(value); }
        }

        private Nullable<DateTime> m_dDataDO = null;
        [XmlIgnore]
        public Nullable<DateTime> DATA_DO
        {
            get { if (m_dData.HasValue == true) { return null; } return m_dDataDO; }
            set { m_dDataDO = value; m_dData = null; }
        }
        [XmlElement("DATA_DO")]
        public string DATA_DO_2_XML
        {
            get { return CConvert.NullableDateToString(m_dDataDO); }
            set { m_dDataDO = CConvert.StringToNullableDate(value); }
        }

        [XmlIgnore]
        public string DATA_2_XLS
        {
            get {
                if (m_dData.HasValue == true) { return CConvert.NullableDateToString(m_dData); }
                // Range form joins start and end with a dash, e.g. start A and end B give "A-B".
                return CConvert.NullableDateToString(m_dDataOD) + "-" + CConvert.NullableDateToString(m_dDataDO);
            }
            set {
                // Text without a dash is one date and switches to single-date form; text with a
                // dash is split into range start and end.
                if (value.Contains("-") == false)
                {
                    m_dData = CConvert.StringToNullableDate(value);
                    m_dDataOD = null; m_dDataDO = null;
                }
                else
                {
                    char[] delimitator = {'-'};
                    Array arDaty;
                    string data;
                    if (value != "")
                    {
                        arDaty = value.Split(delimitator);
                        // Split cuts at every dash, so only the first two pieces are read, as
                        // start and end; for "A-B" start is A and end is B, and for "A-" the end
                        // piece is empty.
                        if (arDaty.Length > 0) { m_dData = null; data = arDaty.GetValue(0).ToString(); m_dDataOD = CConvert.StringToNullableDate(data); }
                        if (arDaty.Length > 1) { data = arDaty.GetValue(1).ToString(); m_dDataDO = CConvert.StringToNullableDate(data); }
                    }
                }
            }
        }
    }
}
