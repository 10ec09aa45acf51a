/*
 * Holds one row of earned income: a description written to XML as OPIS and a decimal WARTOSC.
 * WARTOSC is excluded from XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace GWPIGObj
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
                // Negative values throw; zero is accepted despite the message.
                if (value < 0)
                {
                    throw new Exception("Wartość musi być dodatnia");
                }
                m_dWartosc = value; }
        }
        #endregion
    }
}
