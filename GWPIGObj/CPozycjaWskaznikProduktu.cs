/*
 * Holds a product indicator row with two achieved values, both left out of XML, and derives from
 * them a percentage of the target value inherited from CWskaznikBase.
 */
using System;
using System.Xml.Serialization;

namespace GWPIGObj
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


        private decimal m_dWartoscOsiagnietaOdPoczatku = System.Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal WARTOSC_OSIAGNIETA_OD_POCZATKU
        {
            get { return m_dWartoscOsiagnietaOdPoczatku; }
            set { m_dWartoscOsiagnietaOdPoczatku = value; }

        }

        [XmlIgnore]
        public decimal STOPIEN_REALIZACJI
        {
            // Percentage of the target reached since the start, for example 30 / 120 * 100 = 25. A
            // zero target returns 0, which avoids the DivideByZeroException that decimal division
            // would throw.
            get { if (WARTOSC_DOCELOWA != 0) return m_dWartoscOsiagnietaOdPoczatku / WARTOSC_DOCELOWA * 100; else return 0; }

        }

    }
}
