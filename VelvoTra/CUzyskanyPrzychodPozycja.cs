/*
 * Holds one row of revenue obtained: a description and a non-negative amount. The amount is
 * serialized through a CConvert string twin that bypasses the sign check. LP is not stored; it is
 * worked out on each read from the row's position in the parent's UzyskanyPrzychod list.
 */
using System;

namespace VelvoTra
{
    using System.Drawing;
    using System.Xml.Serialization;
    using GWOPConversion;

    [XmlRoot(ElementName="UZYSKANY_PRZYCHOD_POZYCJA", IsNullable = false)]
	public class CUzyskanyPrzychodPozycja : CWniosekPozycjaBase
	{
		#region METODY I ATRYBUTY STATYCZNE
		public static System.Drawing.Color KOLOR = Color.FromArgb(229, 181, 25);
		#endregion
		//
		#region ATRYBUTY

		private String m_strOpisWiersza = "";
		private decimal m_dWartosc = System.Convert.ToDecimal(0);
		#endregion ATRYBUTY
		//
		public CUzyskanyPrzychodPozycja()
		{ }	
		//
        [XmlElement("OPIS")]
        public String OPIS
        {
			get { return this.m_strOpisWiersza; }
			set { this.m_strOpisWiersza = value; }
        }

        [XmlIgnore()]
        public Decimal WARTOSC
        {
            get
            {
                return m_dWartosc;
            }
            set
            {
                // Only negatives throw; zero is accepted, and the old value is kept on failure.
                if (value < 0)
                    throw new Exception("Wartość musi być dodatnia");
                m_dWartosc = value;
            }
        }

        [XmlElement("WARTOSC")]
        public String WARTOSC_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dWartosc);
            }
            set
            {
                // The XML path skips the sign check, so a negative amount in a file loads as is.
                m_dWartosc = CConvert.StringToDecimal(value);
            }
        }

        [XmlIgnore()]
        public String LP
        {
            get
            {
                // A row not yet attached to a parent has no number and shows an empty string.
                if (this.PARENT == null)
                {
                    return "";
                }
                else
                {
                    // One-based position. For example, the third row gives IndexOf 2, shown as
                    // "3". A row that is not in the list gives IndexOf -1, shown as "0".
                    return (PARENT.UzyskanyPrzychod.IndexOf(this) + 1).ToString();
                }
            }
        }

	}
}
