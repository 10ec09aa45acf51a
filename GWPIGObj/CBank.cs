/*
 * Holds a beneficiary's bank details for XML under a BANK element: an account number, a bank name,
 * a second account string and one boolean flag, which is also exposed inverted.
 */
using System.Xml.Serialization;
using System.Xml;
using GWOPConversion;

namespace GWPIGObj
{
    [XmlRoot(
        ElementName = "BANK",
        IsNullable = false)]
    public class CBank
    {
        #region Właściwości

        private string m_strNumerRachunku = "";

        [XmlElement("BANK_RACHUNEK")]
        public string BANK_RACHUNEK
        {
            get { return m_strNumerRachunku; }
            set { m_strNumerRachunku = value; }
        }


        private string m_strNazwa = "";

        [XmlElement("BANK_NAZWA")]
        public string BANK_NAZWA
        {
            get { return m_strNazwa; }
            set { m_strNazwa = value; }
        }

        /// <summary>
        /// Starts true, so NOT_FLAGA_NRB reads false on a new object until either property is set.
        /// </summary>
        private bool m_bFlagaNRB = true;

        [XmlElement("FLAGA_NRB")]
        public bool FLAGA_NRB
        {
            get { return m_bFlagaNRB; }
            set { m_bFlagaNRB = value; }
        }

        /// <summary>
        /// An inverted view of the same field, kept out of XML so only FLAGA_NRB is written.
        /// Setting this to true stores false in m_bFlagaNRB, so the two properties can never
        /// disagree.
        /// </summary>
        [XmlIgnore]
        public bool NOT_FLAGA_NRB
        {
            get { return !m_bFlagaNRB; }
            set { m_bFlagaNRB = !value; }
        }


        private string m_strNumerRachunkuInny="";

        [XmlElement("BANK_RACHUNEK_INNY")]
        public string BANK_RACHUNEK_INNY
        {
            get { return m_strNumerRachunkuInny; }
            set { m_strNumerRachunkuInny = value; }
        }

        #endregion

        #region Konstruktor

        public CBank()
        {
        }
        #endregion

    }
}
