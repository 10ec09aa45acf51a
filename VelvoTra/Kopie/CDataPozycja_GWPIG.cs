/*
 * Holds either one exact date or a from/to range for a single item, and XmlSerializer writes it
 * under DATA_POZYCJA. The typed properties treat the two forms as exclusive: setting the exact
 * date clears the range, setting either range end clears the exact date, and each getter returns
 * null while the other form is filled. The _2_XML twins read and write the raw fields through
 * CConvert with none of that logic. DATA_2_XLS packs both forms into one text cell and parses it
 * back.
 */
using System;
using GWOPConversion;



namespace VelvoTra
{
    /// <summary>
    /// The exact date starts as the creation time, so a fresh object reads as that single date, and
    /// its DATA_OD and DATA_DO read as null until a range end is set.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "DATA_POZYCJA", IsNullable = false)]
    public class CDataPozycja
    {
        #region D_FIELDS
        // data określona
        private DateTime? m_dData = DateTime.Now;
        // data OD
        private DateTime? m_dDataOD = null;
        // data DO
        private DateTime? m_dDataDO = null;

        #endregion

        #region D_PROPERTIES - obiekty COperationField są właściwościami KEY MAPPINGO wykorzystywanymi przez mapper do automatycznej serializacji i deserializacji wartości pol - właściwosci ograniczonych do pomocniczych get i get2XML lub set i set2XML

        /// <summary>
        /// Data określona
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? DATA
        {
            get
            {
                // A filled range start hides the exact date. If both raw fields were filled
                // through the XML twins, DATA and DATA_OD each read as null.
                if (m_dDataOD != null)
                {
                    return null;
                }
                else
                {
                    return m_dData;
                }
            }
            set
            {
                // Assigning the exact date wipes both range ends, even when the value is null.
                m_dData = value;
                m_dDataOD = null;
                m_dDataDO = null;
            }
        }
        /// <summary>
        /// pomocnicza właściwość do serializacji pola DATA
        /// </summary>
        [System.Xml.Serialization.XmlElement("DATA")]
        public string DATA_2_XML
        {
            get
            {
                // The raw field is written whether or not a range is set, so both forms can appear
                // in the XML together.
                return CConvert.NullableDateToString(m_dData);
            }
            set
            {
                m_dData = CConvert.StringToNullableDate(value);
            }
        }


        /// <summary>
        /// data od
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? DATA_OD
        {
            get
            {
                if (m_dData != null)
                {
                    return null;
                }
                else
                {
                    return m_dDataOD;
                }
            }
            set
            {
                // Only the exact date is cleared here; the end date keeps whatever it held.
                m_dDataOD = value;
                m_dData = null;
            }
        }
        /// <summary>
        /// pomocnicza właściwość do serializacji pola DATA_OD
        /// </summary>
        [System.Xml.Serialization.XmlElement("DATA_OD")]
        public string DATA_OD_2_XML
        {
            get
            {
                return CConvert.NullableDateToString(m_dDataOD);
            }
            set
            {
                m_dDataOD = CConvert.StringToNullableDate(value);
            }
        }
        /// <summary>
        /// data do
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? DATA_DO
        {
            get {
                // The end date reads as null whenever an exact date exists, even if a raw end date
                // is stored.
                if (m_dData != null)
                {
                    return null;
                }
                else
                {
                    return m_dDataDO;
                }
            }
            set
            {
                m_dDataDO = value;
                m_dData = null;
            }
        }
        /// <summary>
        /// pomocnicza właściwość do serializacji pola DATA_DO
        /// </summary>
        [System.Xml.Serialization.XmlElement("DATA_DO")]
        public string DATA_DO_2_XML
        {
            get
            {
                return CConvert.NullableDateToString(m_dDataDO);
            }
            set
            {
                m_dDataDO = CConvert.StringToNullableDate(value);
            }
        }
        #endregion

        // pomocnicza właściwość do serializacji i prezentacji w wydruku xls listy kredytów w postaci warsztowej - w jednej komórce (bo natywne klasy data w OP bazowych i inne zilustowane powyżej nie nadają się do tej reprezentacji)
        [System.Xml.Serialization.XmlIgnore]
        public string DATA_2_XLS
        {
            get
            {
                 // A filled exact date takes priority, and the cell shows it alone.
                 if (m_dData != null)
                {
                    return CConvert.NullableDateToString(m_dData);
                }
                else
                {
                    // Example: start A and end B give "A-B". Each side is whatever CConvert
                    // produces for that date, and for null ends that may be empty.
                    return CConvert.NullableDateToString(m_dDataOD) + "-" + CConvert.NullableDateToString(m_dDataDO);
                }
            }
            set
            {
                // A '-' in the text marks a range. A null value throws NullReferenceException
                // here.
                if (value.Contains("-"))
                {
                    char[] znaki ={ '-' };
                    if (value != "")
                    {
                        // "A-B" splits into "A" and "B". The exact date is cleared, the start is
                        // parsed from the first piece, and the end from the second piece if there
                        // is one.
                        Array arDaty = value.Split(znaki);
                        if (arDaty.Length > 0)
                        {
                            m_dData = null;
                            string sDataOD = arDaty.GetValue(0).ToString();
                            m_dDataOD = CConvert.StringToNullableDate(sDataOD);
                        }
                        if (arDaty.Length > 1)
                        {
                            string sDataDO = arDaty.GetValue(1).ToString();
                            m_dDataDO = CConvert.StringToNullableDate(sDataDO);
                        }

                    }
                }
                else
                {
                    // Text without a '-' is read as a single date, and the range is cleared, just
                    // as the DATA setter does.
                    m_dData = CConvert.StringToNullableDate(value);
                    m_dDataOD = null;
                    m_dDataDO = null;
                }
            }
        }
    
    
    }
}
