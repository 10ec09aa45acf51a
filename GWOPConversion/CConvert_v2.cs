/*
 * Uses the same hundredths and "NULL" text format as CConvert, but writes zero as an empty string
 * and reads an empty string back as zero, so a stored blank means 0 rather than a missing value.
 * Decimal and int values round-trip: null goes to "NULL" and back to null, 0 to "" and back to 0,
 * and 12.34 to "1234" and back to 12.34. Date conversions delegate to CConvert and keep its rule
 * that an empty string means null.
 */
using System;

namespace GWOPConversion
{
    public class CConvert_v2
    {
        /// <summary>String na dziesiętną</summary>
        public static decimal StringToDecimal(string wartosc)
        {
            // Unlike CConvert.StringToDecimal, a blank returns 0 instead of failing to parse.
            if (wartosc == "")
                return 0;
            return Convert.ToDecimal(Convert.ToDecimal(wartosc) / 100);
        }
        /// <summary>Z dziesiętnej na string</summary>
        public static string DecimalToString(decimal m_dWartosc)
        {
            // Zero becomes "", so StringToDecimal reads it back as 0.
            if (m_dWartosc == 0)
                return "";
            return Convert.ToInt64(m_dWartosc * 100).ToString();
        }
        /// <summary>Z dziesiętnej(NULLABLE) na string</summary>
        public static string NullableDecimalToString(decimal? m_dWartosc)
        {
            if (m_dWartosc == null)
                return "NULL";

            // Only a present value gets this far; zero maps to "", so StringToNullableDecimal
            // returns 0 rather than null.
            if (m_dWartosc == 0 && m_dWartosc != null)
                return "";

            // The value is scaled to whole hundredths and rounded the same way as in
            // CConvert.DecimalToString.
            return Convert.ToInt64(m_dWartosc * 100).ToString();

        }
        /// <summary>String na dziesiętną(NULLABLE)</summary>
        public static decimal? StringToNullableDecimal(string wartosc)
        {
            if (wartosc == "NULL")
                return null;
            if (wartosc == "")
                return 0;

            return Convert.ToDecimal(Convert.ToDecimal(wartosc) / 100);
        }
        // <summary>String na date(NULLABLE)</summary>
        public static DateTime? StringToNullableDate(string wartosc)
        {
            if (wartosc == "NULL" || wartosc == "")
            { return null; }
            // "NULL" and blank are filtered out first because CConvert.StringToDate would throw on
            // either.
            return CConvert.StringToDate(wartosc);
        }
        /// <summary>Z daty(NULLABLE) na string</summary>
        public static string NullableDateToString(DateTime? m_dtData)
        {
            if (m_dtData == null)
                return "NULL";

            return CConvert.DateToString((DateTime)m_dtData);
        }
        /// <summary>Z int'a(NULLABLE) na string</summary>
        public static string NullableIntToString(int? m_nWartosc)
        {
            if (m_nWartosc == null)
                return "NULL";
            if (m_nWartosc == 0 && m_nWartosc != null)
                return "";
            // Integers are written as they are, not scaled by 100 like decimals.
            return m_nWartosc.ToString();
        }
        ///<summary>String na Int(NULLABLE)</summary>
       public static int? StringToNullableInt(string wartosc)
        {
            if (wartosc == "NULL")
                return null;
            if (wartosc == "")
                return 0;
            // Non-numeric text throws FormatException, and values outside the Int32 range throw
            // OverflowException.
            return Convert.ToInt32(wartosc);

        }

    }
}
