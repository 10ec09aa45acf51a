/*
 * Wraps a nullable decimal that defaults to 0. The value is written to XML as the string element
 * WARTOSC, and it is converted in both directions by CConvert_v2.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace GWPBaseObj
{
    [XmlRoot(ElementName="WARTOSC", IsNullable = false)]
    public class OMDecimal
    {
        private  decimal? m_dWartosc = Convert.ToDecimal(0);

        public OMDecimal()
        {
        }

        #region WARTOŚĆ
        [XmlIgnore()]
        public Nullable<decimal> WARTOSC
        {
            get { return m_dWartosc; }
            set
            {
                // Null and zero are accepted; for example -1 throws, while 0 is stored.
                if (value < 0 && value != null) 
                {
                    throw new Exception("Wartość musi być dodatnia"); 
                }
                
                m_dWartosc = value;
            }
        }


        [System.Xml.Serialization.XmlElement("WARTOSC")]
        public string WARTOSC_2_XML
        {

            get { return CConvert_v2.NullableDecimalToString(m_dWartosc); }
            set
            {
                // This setter writes the field directly, so it skips the negativity check in
                // WARTOSC.
                m_dWartosc = CConvert_v2.StringToNullableDecimal(value);
            }
        }



        #endregion
    }
}
