/*
 * Holds one beneficiary's data as an XML-serializable object: a name or a surname and first name,
 * address, phone, fax, e-mail, two contact persons, bank accounts and a flag. One boolean field
 * backs three properties, so the XML element and both form-facing views always agree. The address
 * and the bank-account list are created on first read, while the two COsoba references stay null
 * until something assigns them.
 */
using System.Xml.Serialization;
using OMObj;

namespace GwopTObj
{
    [XmlRootAttribute("BENEFICJENT", IsNullable = false)]
    public class CBeneficjent
    {
 
        #region private fields
        private string m_strBeneficjentNazwa = "";
        private string m_strBeneficjentNazwiskoImie = "";
        /// <summary>
        /// Starts true, meaning a name is given; BENEFICJENT_PODANO_NAZWE,
        /// BENEFICJENT_PODANO_NAZWE_DLA_FORM and BENEFICJENT_PODANO_IMIE_DLA_FORM all read and
        /// write this one field.
        /// </summary>
        private bool m_bNazwa = true; 
        private CAdres m_objAdres;
        private string m_strTelefon = "";
        private string m_strFaks = "";
        private string m_strEmail = "";
        private COsoba m_objOsobaPostepFinansowy;
        private COsoba m_objOsobaPrzebiegRealizacji;
        private CBankLista m_objRachunkiBankowe;
        private bool m_bFlagaJakWyzej;
        #endregion

        #region pola getter setter
        [XmlElementAttribute("BENEFICJENT_NAZWA", IsNullable = false)]
        public string BENEFICJENT_NAZWA {
            get { return m_strBeneficjentNazwa; }
            set { m_strBeneficjentNazwa = value; }
        }
        [XmlElementAttribute("BENEFICJENT_NAZWISKO_IMIE", IsNullable = false)]
        public string BENEFICJENT_NAZWISKO_IMIE
        {
            get { return m_strBeneficjentNazwiskoImie; }
            set { m_strBeneficjentNazwiskoImie = value; }
        }
        [XmlElementAttribute("BENEFICJENT_PODANO_NAZWE")]
        public bool BENEFICJENT_PODANO_NAZWE {
            get { return m_bNazwa; }
            set { m_bNazwa = value; }
        }
        [XmlIgnoreAttribute]
        public bool BENEFICJENT_PODANO_NAZWE_DLA_FORM {
            get { return m_bNazwa; }
            set { m_bNazwa = value; }
        }
        /// <summary>
        /// Inverted view of m_bNazwa for forms: setting this to true stores false, so
        /// BENEFICJENT_PODANO_NAZWE then reads and serializes as false.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool BENEFICJENT_PODANO_IMIE_DLA_FORM {
            get { return !m_bNazwa; }
            set { m_bNazwa = !value; }
        }
        [XmlElementAttribute("ADRES")]
        public CAdres OAdres
        {
            // Lazily created, so this getter never returns null; the serializer reads it while
            // writing, so an ADRES element is written even when no address was ever assigned.
            get {
                if (m_objAdres == null)
                {
                    m_objAdres = new CAdres();
                }
                return m_objAdres;
            }
            set { m_objAdres = value; }
        }
        [XmlElementAttribute("BENEFICJENT_TELEFON")]
        public string BENEFICJENT_TELEFON {
            get { return m_strTelefon; }
            set { m_strTelefon = value; }
        }
        [XmlElementAttribute("BENEFICJENT_FAKS")]
        public string BENEFICJENT_FAKS {
            get { return m_strFaks; }
            set { m_strFaks = value; }
        }
        [XmlElementAttribute("BENEFICJENT_EMAIL")]
        public string BENEFICJENT_EMAIL
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }
        /// <summary>
        /// Not lazily created, unlike OAdres and ORachunkiBankowe, so this and
        /// OOsobaPrzebiegRealizacji can return null and callers must check before use.
        /// </summary>
        [XmlElementAttribute("OSOBA_POSTEP_FINANSOWY")]
        public COsoba OOsobaPostepFinansowy
        {
            get { return m_objOsobaPostepFinansowy; }
            set { m_objOsobaPostepFinansowy = value; }
        }
        [XmlElementAttribute("OSOBA_PRZEBIEG_REALIZACJI")]
        public COsoba OOsobaPrzebiegRealizacji
        {
            get { return m_objOsobaPrzebiegRealizacji; }
            set { m_objOsobaPrzebiegRealizacji = value; }
        }
        [XmlElementAttribute("RACHUNKI_BANKOWE")]
        public CBankLista ORachunkiBankowe
        {
            // Same lazy creation as OAdres: a fresh empty CBankLista is stored on first read and
            // the same instance is returned afterwards.
            get {
                if (m_objRachunkiBankowe == null)
                {
                    m_objRachunkiBankowe = new CBankLista();
                }
                return m_objRachunkiBankowe;
            }
            set { m_objRachunkiBankowe = value; }
        }
        [XmlElementAttribute("FLAGA_JAK_WYZEJ")]
        public bool FLAGA_JAK_WYZEJ
        {
            get { return m_bFlagaJakWyzej; }
            set { m_bFlagaJakWyzej = value; }
        }

 
#endregion
    }
}
