/*
 * Holds one set of planned income figures with two flags, and maps them to and from XML through
 * XmlSerializer. Each numeric value lives in a nullable private field that is exposed twice. A
 * typed property is ignored by the serializer and rejects negative values. A string property is
 * bound to the XML element and converts through CConvert_v2. Both properties of a pair read and
 * write the same field, so the typed side and the XML side always show the same value.
 */
using System;
using System.Xml.Serialization;


using GWOPConversion;

namespace QuabeNor
{
    /// <summary>
    /// The root element name differs from the class name, so documents written or read with this
    /// type as root must use SekcjaJ_CPlanowanyDochod.
    /// </summary>
    [XmlRootAttribute(ElementName = "SekcjaJ_CPlanowanyDochod", IsNullable = false)]
    public class CPlanowanyDochod
    {
        //Private & Public fields
        #region POLA
        // DEKLARACJA POL
        private bool m_bNieDotyczy = false;
        private bool m_bNieGenerujeDochodu;
        /// <summary>
        /// All numeric fields start as null, meaning no value has been entered, and stay null until
        /// a setter assigns one.
        /// </summary>
        private int? m_nNumerStrony = null;
        private decimal? m_dLukaFinansowa = null;
        private decimal? m_dKosztInwestycji = null;
        private decimal? m_dDochodNetto = null;
        private decimal? m_dKosztyKwal = null;
        private decimal? m_dMaxEFRR = null;
        #endregion
        // DOSTĘP DO WŁAŚCIWOŚCI
        #region XML_PUBLICPROPERTIES
        // 'NIE_DOTYCZY'
        [XmlElementAttribute("NIE_DOTYCZY")]
        public bool NIE_DOTYCZY
        {
            get { return m_bNieDotyczy; }
            set { m_bNieDotyczy = value; }
        }
        /// <summary>
        /// Read-only negation of NIE_DOTYCZY, excluded from the XML; it has no field of its own, so
        /// it changes whenever NIE_DOTYCZY does.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool NOT_NIE_DOTYCZY { get { return !m_bNieDotyczy; } }

        // 'PROJEKT_NIE_GENERUJE_DOCHODU'
        [XmlElementAttribute("PROJEKT_NIE_GENERUJE_DOCHODU")]
        public bool PROJEKT_NIE_GENERUJE_DOCHODU
        {
            get { return m_bNieGenerujeDochodu; }
            set { m_bNieGenerujeDochodu = value; }
        }
        /// <summary>
        /// Read-only negation of PROJEKT_NIE_GENERUJE_DOCHODU; with no setter and XmlIgnore it
        /// never appears in the XML.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool NOT_PROJEKT_NIE_GENERUJE_DOCHODU { get { return !m_bNieGenerujeDochodu; } }
        // 'NUMER_STRONY'
        [XmlIgnoreAttribute]
        public int? NUMER_STRONY
        {
            get
            {
                return m_nNumerStrony;
            }
            set
            {
                // The lifted comparison null < 0 is false, so null passes and clears the value. -1
                // throws a plain Exception, while 0 and 5 are stored. The same rule guards every
                // decimal setter below.
                if (value < 0 && value != null) throw new Exception("Wartość musi być dodatnia");
                m_nNumerStrony = value;
            }
        }
        /// <summary>
        /// Serialized form of NUMER_STRONY. Its setter writes the field directly, so values read
        /// from XML do not pass the non-negative check of the typed setter; the same holds for each
        /// _2_XML property below.
        /// </summary>
        [XmlElementAttribute("NUMER_STRONY")]
        public string NUMER_STRONY_2_XML
        {
            get { return CConvert_v2.NullableIntToString(m_nNumerStrony); }
            set { m_nNumerStrony = CConvert_v2.StringToNullableInt(value); }
        }
        // 'LUKA_FINANSOWA'
        [XmlIgnoreAttribute]
        public decimal? LUKA_FINANSOWA
        {
            get
            {
                return m_dLukaFinansowa;
            }
            set
            {
                if (value < 0 && value != null) throw new Exception("Wartość musi być dodatnia");
                m_dLukaFinansowa = value;
            }
        }
        [XmlElementAttribute("LUKA_FINANSOWA")]
        public string LUKA_FINANSOWA_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dLukaFinansowa); }
            set { m_dLukaFinansowa = CConvert_v2.StringToNullableDecimal(value); }
        }
        // 'KOSZT_INWESTYCJI'
        [XmlIgnoreAttribute]
        public decimal? KOSZT_INWESTYCJI
        {
            get
            {
                return m_dKosztInwestycji;
            }
            set
            {
                if (value < 0 && value != null) throw new Exception("Wartość musi być dodatnia");
                m_dKosztInwestycji = value;
            }
        }
        [XmlElementAttribute("KOSZT_INWESTYCJI")]
        public string KOSZT_INWESTYCJI_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dKosztInwestycji); }
            set { m_dKosztInwestycji = CConvert_v2.StringToNullableDecimal(value); }
        }
        // 'DOCHOD_NETTO'
        [XmlIgnoreAttribute]
        public decimal? DOCHOD_NETTO
        {
            get
            {
                return m_dDochodNetto;
            }
            set
            {
                if (value < 0 && value != null) throw new Exception("Wartość musi być dodatnia");
                m_dDochodNetto = value;
            }
        }
        [XmlElementAttribute("DOCHOD_NETTO")]
        public string DOCHOD_NETTO_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dDochodNetto); }
            set { m_dDochodNetto = CConvert_v2.StringToNullableDecimal(value); }
        }
        // 'KOSZTY_KWALIFIKOWALNE'
        [XmlIgnoreAttribute]
        public decimal? KOSZTY_KWALIFIKOWALNE
        {
            get
            {
                return m_dKosztyKwal;
            }
            set
            {
                if (value < 0 && value != null) throw new Exception("Wartość musi być dodatnia");
                m_dKosztyKwal = value;
            }
        }
        [XmlElementAttribute("KOSZTY_KWALIFIKOWALNE")]
        public string KOSZTY_KWALIFIKOWALNE_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dKosztyKwal); }
            set { m_dKosztyKwal = CConvert_v2.StringToNullableDecimal(value); }
        }
        // 'MAKSYMALNA_WIELKOSC_EFRR'
        [XmlIgnoreAttribute]
        public decimal? MAKSYMALNA_WIELKOSC_EFRR
        {
            get
            {
                return m_dMaxEFRR;
            }
            set
            {
                if (value < 0 && value != null) throw new Exception("Wartość musi być dodatnia");
                m_dMaxEFRR = value;
            }
        }
        [XmlElementAttribute("MAKSYMALNA_WIELKOSC_EFRR")]
        public string MAKSYMALNA_WIELKOSC_EFRR_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dMaxEFRR); }
            set { m_dMaxEFRR = CConvert_v2.StringToNullableDecimal(value); }
        }
        #endregion
    }
}
