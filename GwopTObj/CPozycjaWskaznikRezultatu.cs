/*
 * Result indicator that adds the value achieved by the project to the shared indicator fields, and
 * derives how far that value has moved from the base value toward the target value.
 */
using System.Xml.Serialization;
using OMDictionaries;
using GWOPConversion;

namespace GwopTObj
{
    [XmlRoot(ElementName = "CPozycjaWskaznikRezultatu", IsNullable = false)]
    public class CPozycjaWskaznikRezultatu : CWskaznikBase
    {
        private decimal m_dWartoscOsiagnietaWWynikuRealizacji = System.Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI
        {
            get { return m_dWartoscOsiagnietaWWynikuRealizacji; }
            set { m_dWartoscOsiagnietaWWynikuRealizacji = value; }
        }
        [XmlElement("WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI")]
        public string WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI_2_XML
        {
            get { return CConvert.DecimalToString(m_dWartoscOsiagnietaWWynikuRealizacji); }
            set { m_dWartoscOsiagnietaWWynikuRealizacji = CConvert.StringToDecimal(value); }
        }
        [XmlIgnore]
        public decimal? STOPIEN_REALIZACJI
        {
            get
            {
                // Percentage of the distance from base to target, for example base 10, target 30
                // and achieved 20 give (20 - 10) / (30 - 10) * 100 = 50. When target equals base,
                // nothing is computed and the value last stored (computed, loaded from XML, or
                // null) is returned. Computed values are also written to the field, so
                // STOPIEN_REALIZACJI_2_XML serializes them.
                if (WARTOSC_DOCELOWA - WARTOSC_BAZOWA != 0)
                {
                    m_dStopienRealizacji = (WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI - WARTOSC_BAZOWA) / (WARTOSC_DOCELOWA - WARTOSC_BAZOWA) * 100;
                }
                return m_dStopienRealizacji;
            }
        }
    }
}
