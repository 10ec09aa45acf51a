/*
 * Describes one row of obtained income: a description and a non-negative amount, with the amount
 * written to XML as text. The row's ordinal is not stored but worked out from where the row sits
 * in the inherited PARENT's DochodUzyskany list.
 */
using System;
using System.Xml.Serialization;
using OMObj;

namespace GwopTObj
{
    [XmlRootAttribute("POZYCJA_DOCHOD_UZYSKANY", IsNullable = false)]
    public class CPozycjaDochodUzyskany : CWniosekPozycjaBase
    {

        #region private fields
        private string m_strOpisWiersza = "";
        private decimal m_dWartosc = Convert.ToDecimal(0);
        #endregion

        #region pola getter setter
        [XmlElementAttribute("OPIS")]
        public string OPIS
        {
            get { return m_strOpisWiersza; }
            set { m_strOpisWiersza = value; }
        }
        [XmlIgnoreAttribute]
        public decimal WARTOSC
        {
            get { return m_dWartosc; }
            set {
                // Zero is accepted and only negatives throw; WARTOSC_2_XML writes the field
                // directly, so values loaded from XML skip this check.
                if (value < 0)
                {
                    throw new Exception("Wartość musi być dodatnia");
                }
                m_dWartosc = value; }
        }
        [XmlElementAttribute("WARTOSC")]
        public string WARTOSC_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dWartosc); }
            set { m_dWartosc = GWOPConversion.CConvert.StringToDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public string LP
        {
            get
            {
                if (this.PARENT == null)
                {
                    return "";
                }
                // One-based: the third row in DochodUzyskany gives "3", and a row missing from
                // that list gets IndexOf -1 and so "0".
                return ((PARENT.DochodUzyskany.IndexOf(this)) + 1).ToString();
            }
        }
        #endregion
    }
}
