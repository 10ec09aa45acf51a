/*
 * Groups a beneficiary's data for XML under BENEFICJENT: two COsoba contacts, a nested CBank, a
 * boolean flag, and name, phone, fax and e-mail strings. Each property passes straight through to
 * a private field, so the object is filled either by code or by XmlSerializer setting the elements
 * one by one.
 */
using System.Xml.Serialization;
using System.Xml;
using GWOPConversion;

namespace GWPIGObj
{
    [XmlRoot(
        ElementName = "BENEFICJENT",
        IsNullable = false)]
    public class CBeneficjent
    {
        #region Właściwości

        /// <summary>
        /// The constructor does not create this, so it stays null until assigned. XmlSerializer
        /// leaves a null element out when writing, and code that reads it must allow for null.
        /// </summary>
        private COsoba m_objOsobaPostepFinansowy;

        [XmlElement("OSOBA_POSTEP_FINANSOWY")]
        public COsoba OOsobaPostepFinansowy
        {
            get { return m_objOsobaPostepFinansowy; }
            set { m_objOsobaPostepFinansowy = value; }
        }


        private COsoba m_objOsobaPrzebiegRealizacji;

        [XmlElement("OSOBA_PRZEBIEG_REALIZACJI")]
        public COsoba OOsobaPrzebiegRealizacji
        {
            get { return m_objOsobaPrzebiegRealizacji; }
            set { m_objOsobaPrzebiegRealizacji = value; }
        }

        /// <summary>
        /// Also null until assigned, so a new CBeneficjent has no bank object at all, not even an
        /// empty CBank.
        /// </summary>
        private CBank m_objBank;

        [XmlElement("BANK")]
        public CBank OBank
        {
            get { return m_objBank; }
            set { m_objBank = value; }
        }


        private bool m_bFlagaJakWyzej;

        [XmlElement("FLAGA_JAK_WYZEJ")]
        public bool FLAGA_JAK_WYZEJ
        {
            get { return m_bFlagaJakWyzej; }
            set { m_bFlagaJakWyzej = value; }
        }
		

        /// <summary>
        /// The text fields start empty rather than null, so they are written as empty elements
        /// instead of being left out.
        /// </summary>
        private string m_strBeneficjentNazwa = "";

        [XmlElement("BENEFICJENT_NAZWA")]
        public string BENEFICJENT_NAZWA
        {
            get { return m_strBeneficjentNazwa; }
            set { m_strBeneficjentNazwa = value; }
        }



        private string m_strTelefon = "";

        [XmlElement("BENEFICJENT_TELEFON")]
        public string BENEFICJENT_TELEFON
        {
            get { return m_strTelefon; }
            set { m_strTelefon = value; }
        }


        private string m_strFaks = "";

        [XmlElement("BENEFICJENT_FAKS")]
        public string BENEFICJENT_FAKS
        {
            get { return m_strFaks; }
            set { m_strFaks = value; }
        }


        private string m_strEmail = "";

        [XmlElement("BENEFICJENT_EMAIL")]
        public string BENEFICJENT_EMAIL
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }

        #endregion

        #region Konstruktor

        public CBeneficjent()
        {
        }
        #endregion

    }
}
