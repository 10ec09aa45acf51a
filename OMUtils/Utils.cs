/*
 * Static helpers for forms and data. They bind a DataTable to a ComboBox, copy chosen rows into a
 * table with the same schema, write and read objects as UTF-8 XML with XmlSerializer, and check
 * the format of phone numbers, e-mail addresses, NIP, NRB and MM.RRRR dates.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace OMUtils
{
    public static class Utils
    {
        #region Kontrolki

        public static void PodlaczDataSet2Combo(ref ComboBox cb, DataTable t, string display, string value)
        {
            cb.DataSource = t;
            cb.DisplayMember = display;
            cb.ValueMember = value;
        }

        public static DataTable TablicaDataRow2DataTable(DataTable src, DataRow[] rows)
        {
            // Clone copies columns and constraints but no rows. ImportRow then copies each row
            // with its values and row state.
            DataTable t = src.Clone();
            foreach (DataRow row in rows)
            {
                t.ImportRow(row);
            }
            return t;
        }

        #endregion

        #region Serializacja

        public static void ZapiszObiektDoXML(string file, Type t, object o)
        {
            XmlSerializer serializer = new XmlSerializer(t);
            // The false argument overwrites any existing file rather than appending to it.
            using (StreamWriter writer = new StreamWriter(file, false, Encoding.UTF8))
            {
                serializer.Serialize(writer, o);
            }
        }

        public static object OtworzZXML(Type t, string file)
        {
            XmlSerializer serializer = new XmlSerializer(t);
            using (StreamReader reader = new StreamReader(file, Encoding.UTF8))
            {
                return serializer.Deserialize(reader);
            }
        }

        #endregion

        #region Sprawdzanie formatu (pusty napis sprawdzaja wywolujacy)

        public static bool CheckTelephone(string tel)
        {
            // Requires at least one digit among digits, spaces, parentheses and hyphens, with an
            // optional leading plus. For example, "+1 (23) 4-5" passes and "()" fails.
            return tel == null || tel == "" || Regex.IsMatch(tel, @"^\+?[0-9 ()\-]*[0-9][0-9 ()\-]*$");
        }

        public static bool CheckEmail(string email)
        {
            return email == null || email == "" || Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public static bool CheckNip(string nip)
        {
            if (nip == null || nip == "")
                return true;
            if (!Regex.IsMatch(nip, @"^[0-9]{10}$"))
                return false;
            int[] wagi = new int[] { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int suma = 0;
            for (int i = 0; i < 9; i++)
            {
                suma += wagi[i] * (nip[i] - '0');
            }
            // Example 1234563218: the weighted sum of the first nine digits is
            // 6+10+21+8+15+24+15+12+7 = 118, and 118 % 11 = 8 matches the last digit. A sum with
            // remainder 10 never matches a digit, so such numbers fail.
            return suma % 11 == nip[9] - '0';
        }

        public static bool CheckNRB(string nrb)
        {
            if (nrb == null || nrb == "")
                return true;
            // Only spaces are removed, so hyphens or other separators fail the 26-digit pattern.
            string numer = nrb.Replace(" ", "");
            if (!Regex.IsMatch(numer, @"^[0-9]{26}$"))
                return false;
            // PL = 2521, cyfry kontrolne na koniec
            string doSprawdzenia = numer.Substring(2) + "2521" + numer.Substring(0, 2);
            // The 30-digit number fits no integer type, so the remainder is taken digit by digit
            // and stays below 97. A final remainder of 1 is the mod-97 rule for a valid number.
            int reszta = 0;
            foreach (char c in doSprawdzenia)
            {
                reszta = (reszta * 10 + (c - '0')) % 97;
            }
            return reszta == 1;
        }

        public static bool CheckDataFormatMMRRRR(string data)
        {
            // "01.2024" passes, while "1.2024" and "13.2024" fail.
            return data == null || data == "" || Regex.IsMatch(data, @"^(0[1-9]|1[0-2])\.[0-9]{4}$");
        }

        #endregion
    }
}
