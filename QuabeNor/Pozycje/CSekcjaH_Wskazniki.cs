/*
 * Holds one indicator row with text fields, a code and yearly decimal values, serialized by
 * XmlSerializer under the element name CSekcjaH_Wskaznik. Each yearly value sits in a nullable
 * field with a typed property hidden from XML and a string property that carries it through
 * CConvert_v2; both share the field. The row is owned by a CSekcjaH_WskaznikiLista through PARENT,
 * and LP_DLA_FORM derives the row number from the row's position in that owner's SekcjaH_Wskazniki
 * collection.
 */
using System;
using System.Xml.Serialization;

using GWOPConversion;

namespace QuabeNor.Pozycje
{    
    [XmlRootAttribute(ElementName = "CSekcjaH_Wskaznik", IsNullable = false)]
    public class CSekcjaH_Wskazniki
    {
        #region POLA
        /// <summary>
        /// Not serialized, so after loading it stays null until the owner assigns it; reading
        /// LP_DLA_FORM while it is null throws a NullReferenceException.
        /// </summary>
        [XmlIgnoreAttribute]
        public QuabeNor.CSekcjaH_WskaznikiLista PARENT;

        //Private & Public fields
        //POLA WYPELNIANE PRZEZ MODEL
        private string m_strLP = "";
        private string m_strTresc = "";
        private string m_strJM = "";
        private string m_strZrodloInformacji = "";
        /// <summary>
        /// Yearly values start at zero rather than null, so a new row carries zero into each ROK_
        /// element until a setter assigns something else, including null.
        /// </summary>
        private decimal? m_dRok0  = Convert.ToDecimal(0);
        private decimal? m_dRok07 = Convert.ToDecimal(0);
        private decimal? m_dRok08 = Convert.ToDecimal(0);
        private decimal? m_dRok09 = Convert.ToDecimal(0);
        private decimal? m_dRok10 = Convert.ToDecimal(0);
        private decimal? m_dRok11 = Convert.ToDecimal(0);
        private decimal? m_dRok12 = Convert.ToDecimal(0);
        private decimal? m_dRok13 = Convert.ToDecimal(0);
        private decimal? m_dRok14 = Convert.ToDecimal(0);
        private decimal? m_dRok15 = Convert.ToDecimal(0);
        private string m_strKOD = "";
        #endregion
        
        /// <summary>
        /// Stored row number; it is written to XML as it is and refreshed only when LP_DLA_FORM is
        /// read.
        /// </summary>
        [XmlElementAttribute("LP")]
        public string LP
        {
            get { return m_strLP; }
            set { m_strLP = value; }
        }
        /// <summary>
        /// Edytujemy aby w kolekcji oraz przy edycji LP nigdy nie byłoby pomylek
        /// Numer LP jest przypisywany przez kolejnosc w kolekcji. Dziala jak funkcja.
        /// </summary>
        [XmlIgnoreAttribute]
        public string LP_DLA_FORM
        {
            // Reading the row number also writes it into LP, so the serialized LP only matches the
            // row's position as of the last read. Example: the third row in the collection has
            // index 2 and gets "3". After a row above it is removed, LP keeps "3" until
            // LP_DLA_FORM is read again and stores "2".
            get { LP = (PARENT.SekcjaH_Wskazniki.IndexOf(this) + 1).ToString(); return LP; }
        }
        [XmlElementAttribute("TRESC")]
        public string TRESC
        {
            get { return m_strTresc; }
            set { m_strTresc = value; }
        }
        [XmlElementAttribute("JM")]
        public string JM
        {
            get { return m_strJM; }
            set { m_strJM = value; }
        }
        [XmlElementAttribute("ZRODLO_INFORMACJI")]
        public string ZRODLO_INFORMACJI
        {
            get { return m_strZrodloInformacji; }
            set { m_strZrodloInformacji = value; }
        }
        /// <summary>
        /// Unlike the income figures in CPlanowanyDochod, these setters have no sign check, so
        /// negative values and null are stored as given.
        /// </summary>
        [XmlIgnoreAttribute]
        public decimal? ROK_0
        {
            get { return m_dRok0; }
            set { m_dRok0 = value; }
        }
        /// <summary>
        /// String side of ROK_0. XML text is parsed by CConvert_v2 into the same field that ROK_0
        /// reads, so this pair, like each ROK_ pair below, stays in step.
        /// </summary>
        [XmlElementAttribute("ROK_0")]
        public string ROK_0_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok0); }
            set { m_dRok0 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_07
        {
            get { return m_dRok07; }
            set { m_dRok07 = value; }
        }
        [XmlElementAttribute("ROK_07")]
        public string ROK_07_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok07); }
            set { m_dRok07 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_08
        {
            get { return m_dRok08; }
            set { m_dRok08 = value; }
        }
        [XmlElementAttribute("ROK_08")]
        public string ROK_08_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok08); }
            set { m_dRok08 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_09
        {
            get { return m_dRok09; }
            set { m_dRok09 = value; }
        }
        [XmlElementAttribute("ROK_09")]
        public string ROK_09_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok09); }
            set { m_dRok09 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_10
        {
            get { return m_dRok10; }
            set { m_dRok10 = value; }
        }
        [XmlElementAttribute("ROK_10")]
        public string ROK_10_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok10); }
            set { m_dRok10 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_11
        {
            get { return m_dRok11; }
            set { m_dRok11 = value; }
        }
        [XmlElementAttribute("ROK_11")]
        public string ROK_11_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok11); }
            set { m_dRok11 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_12
        {
            get { return m_dRok12; }
            set { m_dRok12 = value; }
        }
        [XmlElementAttribute("ROK_12")]
        public string ROK_12_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok12); }
            set { m_dRok12 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_13
        {
            get { return m_dRok13; }
            set { m_dRok13 = value; }
        }
        [XmlElementAttribute("ROK_13")]
        public string ROK_13_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok13); }
            set { m_dRok13 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_14
        {
            get { return m_dRok14; }
            set { m_dRok14 = value; }
        }
        [XmlElementAttribute("ROK_14")]
        public string ROK_14_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok14); }
            set { m_dRok14 = CConvert_v2.StringToNullableDecimal(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? ROK_15
        {
            get { return m_dRok15; }
            set { m_dRok15 = value; }
        }
        [XmlElementAttribute("ROK_15")]
        public string ROK_15_2_XML
        {
            get { return CConvert_v2.NullableDecimalToString(m_dRok15); }
            set { m_dRok15 = CConvert_v2.StringToNullableDecimal(value); }
        }
        /// <summary>
        /// Plain text code with no format check; it starts empty like the other strings.
        /// </summary>
        [XmlElementAttribute("KOD")]
        public string KOD
        {
            get { return m_strKOD; }
            set { m_strKOD = value; }
        }
    }
}
