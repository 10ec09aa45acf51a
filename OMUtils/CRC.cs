/*
 * Computes an object's checksum. The object is serialized with XmlSerializer for the given type,
 * and the KONTROLA attribute is removed from the root element so a stored checksum does not change
 * its own result. Line endings are then unified and the text's UTF-8 bytes are hashed with MD5.
 * The _v2 variant gives the same result.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace OMUtils
{
    public static class CRC
    {
        private const string ATRYBUT_SUMY = "KONTROLA";

        /// <summary>
        /// Suma kontrolna obiektu: skrót jego postaci XML bez atrybutu KONTROLA
        /// </summary>
        public static string WyliczSumeKontrolna(Type t, object o)
        {
            XmlSerializer serializer = new XmlSerializer(t);
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, o);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(writer.ToString());
            doc.DocumentElement.RemoveAttribute(ATRYBUT_SUMY);
            string tekst = doc.OuterXml.Replace("\r\n", "\n").Replace("\r", "\n");

            using (MD5 md5 = MD5.Create())
            {
                byte[] skrot = md5.ComputeHash(Encoding.UTF8.GetBytes(tekst));
                // BitConverter gives pairs such as "0A-1F". Dropping the dashes leaves 32
                // uppercase hex digits.
                return BitConverter.ToString(skrot).Replace("-", "");
            }
        }

        public static string WyliczSumeKontrolna_v2(Type t, object o)
        {
            return WyliczSumeKontrolna(t, o);
        }
    }
}
