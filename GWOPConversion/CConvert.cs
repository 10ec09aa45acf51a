/*
 * Converts booleans, dates and decimals to and from a fixed text form: booleans as "T" or "N",
 * dates as dot-separated year, month and day, and decimals as whole hundredths, with the literal
 * "NULL" standing for a missing nullable value. Each ToString method has a matching parse method,
 * so the output of one reads back through the other.
 */
namespace GWOPConversion
{
    using System;

    public static class CConvert
    {
        /// <summary>
        /// Only StringToDate splits on this array, while DateToString writes its dots literally, so
        /// changing this array alone stops dates from round-tripping.
        /// </summary>
        public static char[] SEPARATOR = new char[] { '.' };

        public static string BoolToString(bool bValue)
        {
            return (bValue ? "T" : "N");
        }

        public static string DateToString(DateTime m_dtData)
        {
            // Zero-padding keeps each part a fixed width: four digits for the year and two each
            // for the month and day.
            return m_dtData.Year.ToString("0000") + "." + m_dtData.Month.ToString("00") + '.' + m_dtData.Day.ToString("00");
        }

        public static string DecimalToString(decimal m_dWartosc)
        {
            // Stores the value as hundredths: 12.345 becomes 1234.5, which Convert.ToInt64 rounds
            // to the even 1234. A value beyond the Int64 range throws OverflowException.
            return Convert.ToInt64((m_dWartosc * 100M)).ToString();
        }

        public static string NullableDateToString(DateTime? m_dtData)
        {
            if (m_dtData == null)
            {
                return "NULL";
            }
            return DateToString(m_dtData.Value);
        }

        public static string NullableDecimalToString(decimal? m_dWartosc)
        {
            if (m_dWartosc.HasValue)
            {
                return Convert.ToInt64((m_dWartosc * 100M)).ToString();
            }
            return "NULL";
        }

        public static bool StringToBool(string strValue)
        {
            // The comparison is case-sensitive, so any string other than exactly "T", including
            // null, reads as false.
            return (strValue == "T");
        }

        public static DateTime StringToDate(string wartosc)
        {
            // Split runs outside the try, so a null string is not wrapped. Fewer than three parts
            // makes GetValue throw inside the try, and non-numeric or out-of-range parts fail
            // there too.
            Array array = wartosc.Split(SEPARATOR);
            try
            {
                int year = Convert.ToInt32(array.GetValue(0));
                int month = Convert.ToInt32(array.GetValue(1));
                int day = Convert.ToInt32(array.GetValue(2));
                return new DateTime(year, month, day);
            }
            catch (Exception exception1)
            {
                // The original exception is not kept as the inner exception; only its message
                // follows the fixed prefix.
                throw new Exception("Błąd konwersji: " + exception1.Message);
            }
        }

        public static decimal StringToDecimal(string wartosc)
        {
            // This is the inverse of DecimalToString: "1234" becomes 12.34. Parsing follows the
            // current culture.
            return Convert.ToDecimal((Convert.ToDecimal(wartosc) / 100M));
        }

        public static DateTime? StringToNullableDate(string wartosc)
        {
            // Empty text is treated like "NULL" here, whereas StringToDecimal would throw a
            // FormatException on it.
            if (wartosc == "NULL" || wartosc == "")
            {
                return null;
            }

            return StringToDate(wartosc);
        }

        public static decimal? StringToNullableDecimal(string wartosc)
        {
            if (wartosc == "NULL" || wartosc == "")
            {
                return null;
            }

            return Convert.ToDecimal((Convert.ToDecimal(wartosc) / 100M));
        }
    }
}
