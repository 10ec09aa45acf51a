/*
 * Adds two achieved values to the indicator base class. Each is a decimal property with a string
 * twin that CConvert formats for XML. The completion percentage is derived from the value achieved
 * since the start.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace GwopTObj
{
    [XmlRoot(ElementName = "CPozycjaWskaznikProduktu", IsNullable = false)]
    public class CPozycjaWskaznikProduktu : CWskaznikBase
    {
        private decimal m_dWartoscOsiagnietaOdPoprzedniego = System.Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal WARTOSC_OSIAGNIETA_OD_POPRZEDNIEGO
        {
            get { return m_dWartoscOsiagnietaOdPoprzedniego; }
            set { m_dWartoscOsiagnietaOdPoprzedniego = value; }

        }

        [XmlElement("WARTOSC_OSIAGNIETA_OD_POPRZEDNIEGO")]
        public string WARTOSC_OSIAGNIETA_OD_POPRZEDNIEGO_2_XML
        {
            get { return CConvert.DecimalToString(m_dWartoscOsiagnietaOdPoprzedniego); }
            set { m_dWartoscOsiagnietaOdPoprzedniego = CConvert.StringToDecimal(value); }

        }

        private decimal m_dWartoscOsiagnietaOdPoczatku = System.Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal WARTOSC_OSIAGNIETA_OD_POCZATKU
        {
            get { return m_dWartoscOsiagnietaOdPoczatku; }
            set { m_dWartoscOsiagnietaOdPoczatku = value; }

        }

        [XmlElement("WARTOSC_OSIAGNIETA_OD_POCZATKU")]
        public string WARTOSC_OSIAGNIETA_OD_POCZATKU_2_XML
        {
            get { return CConvert.DecimalToString(m_dWartoscOsiagnietaOdPoczatku); }
            set { m_dWartoscOsiagnietaOdPoczatku = CConvert.StringToDecimal(value); }

        }
        [XmlIgnore]
        public decimal? STOPIEN_REALIZACJI
        {
            // Recomputed on every read and stored into the base field. For example, 30 achieved
            // against a target of 120 gives 30 / 120 * 100 = 25. A zero target yields 0 instead of
            // dividing by zero. The property has no setter and is marked XmlIgnore, so it is not
            // serialized.
            get { if (WARTOSC_DOCELOWA != 0) m_dStopienRealizacji = m_dWartoscOsiagnietaOdPoczatku / WARTOSC_DOCELOWA * 100; else m_dStopienRealizacji = 0; return m_dStopienRealizacji; }

        }

    }
}
