/*
 * Describes a result indicator. The name, unit, base value and target value come from
 * CWskaznikBase; this class adds the value reached and a completion percentage. The decimal values
 * are kept out of the XML, and string twins convert them through CConvert. STOPIEN_REALIZACJI
 * works out the percentage when it is read, and it caches the result in the same field that the
 * XML setter fills.
 */
using System;
using GWOPConversion;


namespace GWPIGObj
{
    /// <summary>
    /// WSKAZNIK REZULTATU
    /// </summary>
   [System.Xml.Serialization.XmlRoot(ElementName = "POZYCJA_WSKAZNIK_REZULTATU", IsNullable = false)]
    public class CPozycjaWskaznikRezultatu : CWskaznikBase
    {
        // wartość osiągniętą w wyniku realizacji
        private decimal m_dWartoscOsiagnietaWWynikuRealizacji = Convert.ToDecimal(0);
        // stopien realizacji
        private decimal? m_dStopienRealizacji = null;

        /// <summary>
        /// Wartość wskażnika osiągnieta w wyniku relizacji projektu
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI
        {
            get
            {
                return m_dWartoscOsiagnietaWWynikuRealizacji;
            }
            set
            {
                m_dWartoscOsiagnietaWWynikuRealizacji = value;

            }
        }

        /// <summary>
        /// Pole pomocnicze do przekazania danych do raportu - serializacji
        /// UWAGA: Seralizacja
        /// </summary>
        [System.Xml.Serialization.XmlElement("WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI")]
        public string WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dWartoscOsiagnietaWWynikuRealizacji);
            }	
            set
            {
                m_dWartoscOsiagnietaWWynikuRealizacji = CConvert.StringToDecimal(value);
            }
        }


        /// <summary>
        /// stopien realizacji
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal? STOPIEN_REALIZACJI
        {
            get
            {
                if (WARTOSC_DOCELOWA - WARTOSC_BAZOWA != 0)
                {
                    // The percentage is measured on the span from base to target. For example,
                    // base 10, target 30 and reached 20 give (20 - 10) / (30 - 10) * 100 = 50, and
                    // reached 35 gives 125, because the result is not capped. When target equals
                    // base, no division is done and the last cached value is returned, which is
                    // null on a fresh object.
                    m_dStopienRealizacji = ((WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI - WARTOSC_BAZOWA) / (WARTOSC_DOCELOWA - WARTOSC_BAZOWA)) * 100;
                }
                return m_dStopienRealizacji;
            }
          
        }


        /// <summary>
        /// pomocnicza właściwość do serializacji pola STOPIEN REALIZACJI
        /// </summary>
        [System.Xml.Serialization.XmlElement("STOPIEN_REALIZACJI")]
        public string STOPIEN_REALIZACJI_2_XML
        {
            get
            {
                // Reading for XML goes through STOPIEN_REALIZACJI, so the percentage is
                // recalculated before it is written.
                return CConvert.NullableDecimalToString(STOPIEN_REALIZACJI);
            }
            set
            {
                // A value loaded from XML only survives a later read when target and base are
                // equal; otherwise the getter overwrites it with a fresh calculation.
                m_dStopienRealizacji = CConvert.StringToNullableDecimal(value);
            }
        }
    }
}
