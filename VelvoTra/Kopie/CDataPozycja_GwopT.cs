/*
 * Holds one payment date that is either a single day or a from-to range, kept in three nullable
 * fields. The typed setters keep the two forms exclusive by clearing the other side, and the typed
 * getters hide whichever form is inactive. The same state makes the round trip to XML as three
 * text elements and to spreadsheets as one string through DATA_2_XLS: a single date, or two dates
 * joined by '-'.
 */
using System;
using System.Xml.Serialization;

namespace VelvoTra
{
    [XmlRootAttribute("DATA_POZYCJA", IsNullable = false)]
    public class CDataPozycja
    {
        #region private fields
        /// <summary>
        /// A new entry starts as a single date set to the current local time, so DATA stays
        /// non-null until a range is set.
        /// </summary>
        private DateTime? m_dData = DateTime.Now;
        private DateTime? m_dDataOD = null;
        private DateTime? m_dDataDO = null;
        #endregion
        #region getter setter
        [XmlIgnoreAttribute]
        public DateTime? DATA
        {
            get
            {
                // A set range start takes precedence: DATA reads null whenever m_dDataOD is set,
                // even if m_dData still holds a value.
                if (m_dDataOD != null)
                {                    
                    return null;
                }
                return m_dData;
            }
            set
            {
                m_dData = value;
                m_dDataOD = null;
                m_dDataDO = null;
            }
        }
        [XmlElementAttribute("DATA")]
        public string DATA_2_XML
        {
            get { return GWOPConversion.CConvert.NullableDateToString(m_dData); }
            set
            {
                // Unlike the DATA setter, this leaves the range fields alone; the DATA_OD and
                // DATA_DO XML setters clear m_dData whenever they carry a value.
                m_dData = GWOPConversion.CConvert.StringToNullableDate(value);
            }
        }

        [XmlIgnoreAttribute]
        public DateTime? DATA_OD
        {
            get
            {
                if (m_dData != null)
                {
                    return null;
                }
                return m_dDataOD;
            }
            set
            {
                // Setting either end of the range clears the single date but keeps the other end,
                // so a full range takes two assignments.
                m_dDataOD = value;
                m_dData = null;
            }
        }
        [XmlElementAttribute("DATA_OD")]
        public string DATA_OD_2_XML
        {
            get { return GWOPConversion.CConvert.NullableDateToString(m_dDataOD); }
            set
            {
                m_dDataOD = GWOPConversion.CConvert.StringToNullableDate(value);
                if (m_dDataOD != null) m_dData = null;
            }
        }
        [XmlIgnoreAttribute]
        public DateTime? DATA_DO
        {
            get
            {
                if (m_dData != null)
                {
                    return null;
                }
                return m_dDataDO;
            }
            set
            {
                m_dDataDO = value;
                m_dData = null;
            }
        }
        [XmlElementAttribute("DATA_DO")]
        public string DATA_DO_2_XML
        {
            get { return GWOPConversion.CConvert.NullableDateToString(m_dDataDO); }
            set
            {
                m_dDataDO = GWOPConversion.CConvert.StringToNullableDate(value);
                if (m_dDataDO != null) m_dData = null;
            }
        }
        [XmlIgnoreAttribute]
        public string DATA_2_XLS
        {
            get
            {
                // A single date is written as one converted date; otherwise the from and to values
                // are each passed through NullableDateToString, nulls included, and joined with
                // '-'.
                if (m_dData != null)
                {
                    return GWOPConversion.CConvert.NullableDateToString(m_dData);
                }
                else
                {
                    return GWOPConversion.CConvert.NullableDateToString(m_dDataOD) + "-" + GWOPConversion.CConvert.NullableDateToString(m_dDataDO);
                }
            }
            set
            {
                // Text without '-' is read as one date and clears the range. Text with '-' is
                // split on '-', the first two pieces become from and to, and any further pieces
                // are ignored.
                if (!value.Contains("-"))
                {
                    m_dData = GWOPConversion.CConvert.StringToNullableDate(value);
                    m_dDataOD = null;
                    m_dDataDO = null;
                }
                else
                {
                    char[] m_cChar = { '-' };
                    if (value != "")
                    {
                        Array arrValues = value.Split(m_cChar);
                        if (arrValues.Length > 0)
                        {
                            m_dData = null;
                            string m_strDatOD = arrValues.GetValue(0).ToString();
                            m_dDataOD = GWOPConversion.CConvert.StringToNullableDate(m_strDatOD);
                        }
                        if (arrValues.Length > 1)
                        {
                            string m_strDatDO = arrValues.GetValue(1).ToString();
                            m_dDataDO = GWOPConversion.CConvert.StringToNullableDate(m_strDatDO);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
