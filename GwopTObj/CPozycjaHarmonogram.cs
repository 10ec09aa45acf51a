/*
 * Represents one schedule row keyed by a year and a Roman-numeral quarter, with two non-negative
 * amounts written to XML as text through GWOPConversion.CConvert_v2. Rows are kept in order by
 * building the following quarter with DajNastepnaPozycje and by testing adjacency with KolejnyPo.
 * Both work only from the quarter text, which KwartalPoNapisie turns into a number.
 */
using System;
using System.Xml.Serialization;

namespace GwopTObj
{
    [XmlRootAttribute("CPozycjaHarmonogram", IsNullable = false)]
    public class CPozycjaHarmonogram 
    {

        #region private fields
        private string m_strRok = "";
        private string m_strKwartal = "";
        private decimal m_dWartosc = Convert.ToDecimal(0);
        private decimal m_dWartoscWNOP = Convert.ToDecimal(0);
        #endregion

        #region pola getter setter
        [XmlElementAttribute("ROK")]
        public string ROK
        {
            get { return m_strRok; }
            set { m_strRok = value; }
        }
        [XmlElementAttribute("KWARTAL")]
        public string KWARTAL
        {
            get { return m_strKwartal; }
            set { m_strKwartal = value; }
        }
        [XmlIgnoreAttribute]
        public decimal WARTOSC
        {
            get { return m_dWartosc; }
            set
            {
                // Zero passes and only negatives throw; WARTOSC_WNOP checks the same way, and both
                // XML setters write their fields without this check.
                if (value < 0)
                {
                    throw new Exception("Wartość musi być dodatnia");
                }
                m_dWartosc = value;
            }
        }
        [XmlElementAttribute("WARTOSC")]
        public string WARTOSC_2_XML { 
            get{return GWOPConversion.CConvert_v2.DecimalToString(m_dWartosc);}
            set{m_dWartosc = GWOPConversion.CConvert_v2.StringToDecimal(value);}
        }
        [XmlIgnoreAttribute]
        public decimal WARTOSC_WNOP
        {
            get { return m_dWartoscWNOP; }
            set
            {
                if (value < 0)
                {
                    throw new Exception("Wartość musi być dodatnia");
                }
                m_dWartoscWNOP = value;
            }
        }
        [XmlElementAttribute("WARTOSC_WNOP")]
        public string WARTOSC_WNOP_2_XML
        {
            get { return GWOPConversion.CConvert_v2.DecimalToString(m_dWartoscWNOP); }
            set { m_dWartoscWNOP = GWOPConversion.CConvert_v2.StringToDecimal(value); }
        }
        

        #endregion

        #region kwestia tabeli i jej porzadku
        /// <summary>
        /// The new row gets only ROK and KWARTAL, and both of its amounts start at zero. Example:
        /// ROK "2020" with KWARTAL "IV" gives ROK "2021" with KWARTAL "I".
        /// </summary>
        internal CPozycjaHarmonogram DajNastepnaPozycje()
        {
            CPozycjaHarmonogram objResult = new CPozycjaHarmonogram();
            objResult.ROK = DajNastepnaPozycje_ROK();
            objResult.KWARTAL = DajNastepnaPozycje_KWARTAL();
            return objResult;
        }
        private string DajNastepnaPozycje_KWARTAL()
        {
            if (KWARTAL == "I")
            {
                return "II";
            }
            else if (KWARTAL == "II")
            {
                return "III";
            }
            else if (KWARTAL == "III")
            {
                return "IV";
            }
            else if (KWARTAL == "IV")
            {
                return "I";
            }
            return "";
        }
        private string DajNastepnaPozycje_ROK()
        {
            if (KWARTAL == "IV")
            {
                // The year moves on only when the quarter wraps from IV; a non-numeric ROK makes
                // Convert.ToInt32 throw FormatException here.
                return Convert.ToString(Convert.ToInt32(ROK) + 1);
            }
            return ROK;
            
        }

        public int KwartalPoNapisie()
        {
            if (KWARTAL == "I")
            {
                return 1;
            }
            else if (KWARTAL == "II")
            {
                return 2;
            }
            else if (KWARTAL == "III")
            {
                return 3;
            }
            // Any text that is not I, II or III, including an empty string, counts as quarter 4.
            return 4;
            
        }
        /// <summary>
        /// Compares to objects and returns true if object is next to previous
        /// </summary>
        internal bool KolejnyPo(CPozycjaHarmonogram poprzednia)
        {
            // A missing year or quarter on either row means the two rows are never treated as
            // consecutive.
            if (this.ROK == "" || this.KWARTAL == "" || poprzednia.ROK == "" || poprzednia.KWARTAL == "")
            {
                return false;
            }
            // Within the same year exactly one quarter step is required: 2020 III after 2020 II
            // passes, while 2020 IV after 2020 II fails. A non-numeric or out-of-range ROK makes
            // Convert.ToInt16 throw.
            if ((Convert.ToInt16(this.ROK) == Convert.ToInt16(poprzednia.ROK)) && (this.KwartalPoNapisie()!=(poprzednia.KwartalPoNapisie()+1)))
            {
                return false;
            }
            if (Convert.ToInt16(this.ROK) < Convert.ToInt16(poprzednia.ROK))
            {
                return false;
            }
            if (Convert.ToInt16(this.ROK) > (Convert.ToInt16(poprzednia.ROK)+1))
            {
                return false;
            }
            if (Convert.ToInt16(this.ROK) == Convert.ToInt16(poprzednia.ROK) + 1)
            {
                if (!((this.KwartalPoNapisie() == 1) && (poprzednia.KwartalPoNapisie() == 4)))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
