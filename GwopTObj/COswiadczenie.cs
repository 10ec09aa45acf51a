/*
 * Holds the fields of a declaration for XmlSerializer under the root element COswiadczenie: three
 * text fields that start out holding the static default texts, a free-text field, two booleans, a
 * place and a date. The date lives in one DateTime field that is exposed twice. OSWIADCZENIE_DATA
 * is for code and is skipped by the serializer. OSWIADCZENIE_DATA_2_XML is the one the serializer
 * reads and writes, as a string converted through GWOPConversion.CConvert. Nothing links the two
 * VAT flags, so both can be true or both false at once.
 */
using System;
using System.Xml.Serialization;

namespace GwopTObj
{
	/// <summary>
	/// Oświadczenie
	/// </summary>
    [XmlRootAttribute("COswiadczenie", IsNullable = false)]
    public class COswiadczenie
    {
        /// <summary>
        /// These are public static and not readonly, so any code can replace them; a replacement
        /// affects only objects created afterwards, because each instance takes the current
        /// reference in its field initializer.
        /// </summary>
        public static String FORMULA_ZGODNOSC_TEKST = "Ja, niżej podpisany, niniejszym oświadczam, że informacje zawarte we wniosku są zgodne z prawdą, a wydatki wykazane we wniosku zostały zapłacone. Jestem świadomy odpowiedzialności karnej wynikającej z art. 271 kodeksu karnego, dotyczącej poświadczania nieprawdy, co do okoliczności mającej znaczenie prawne.";
        public static String FORMULA_VAT_ODLICZANIE_TEKST = "nie mam prawnej możliwości odzyskania lub odliczenia poniesionego ostatecznie kosztu podatku VAT. Jednocześnie zobowiązuję się do zwrotu zrefundowanej w ramach projektu części poniesionego podatku VAT, jeżeli zaistnieją przesłanki umożliwiające odzyskanie lub odliczenie tego podatku.";
        public static String FORMULA_VAT_ODZYSKANIE_TEKST = "mogę lub będę mógł odzyskać bądź odliczyć koszt podatku VAT poniesiony w związku z realizacją projektu.";

        public COswiadczenie() { }

        [XmlElement("FORMULA_ZGODNOSC")]
        public String FORMULA_ZGODNOSC
        {
            get { return m_strFormulaZgodnosc; }
            set { m_strFormulaZgodnosc = value; }
        }
        /// <summary>
        /// Because it starts from the static text, a new object already carries the full wording,
        /// and XML that omits FORMULA_ZGODNOSC leaves this default in place.
        /// </summary>
        private String m_strFormulaZgodnosc = FORMULA_ZGODNOSC_TEKST;
        [XmlElement("FORMULA_VAT_ODLICZANIE")]
        public String FORMULA_VAT_ODLICZANIE
        {
            get { return m_strFormulaVATOdliczanie; }
            set { m_strFormulaVATOdliczanie = value; }
        }
        private String m_strFormulaVATOdliczanie = FORMULA_VAT_ODLICZANIE_TEKST;
        [XmlElement("FORMULA_VAT_ODZYSKANIE")]
        public String FORMULA_VAT_ODZYSKANIE
        {
            get { return m_strFormulaVATOdzyskanie; }
            set { m_strFormulaVATOdzyskanie = value; }
        }
        private String m_strFormulaVATOdzyskanie = FORMULA_VAT_ODZYSKANIE_TEKST;

        [XmlElement("PRZECHOWYWANIE")]
        public String PRZECHOWYWANIE
        {
            get { return m_strPrzechowywanie; }
            set { m_strPrzechowywanie = value; }
        }
        private String m_strPrzechowywanie = "";

        [XmlElement("FLAGA_VAT_ODLICZANIE")]
        public bool FLAGA_VAT_ODLICZANIE
        {
            get { return m_bFlagaVATOdliczanie; }
            set { m_bFlagaVATOdliczanie = value; }
        }
        /// <summary>
        /// Defaults are true for FLAGA_VAT_ODLICZANIE and false for FLAGA_VAT_ODZYSKANIE; neither
        /// setter touches the other flag.
        /// </summary>
        private bool m_bFlagaVATOdliczanie = true;

        [XmlElement("FLAGA_VAT_ODZYSKANIE")]
        public bool FLAGA_VAT_ODZYSKANIE
        {
            get { return m_bFlagaVATOdzyskanie; }
            set { m_bFlagaVATOdzyskanie = value; }
        }
        private bool m_bFlagaVATOdzyskanie = false;

        [XmlElement("OSWIADCZENIE_MIEJSCOWOSC")]
        public String OSWIADCZENIE_MIEJSCOWOSC
        {
            get { return m_strOświadczenieMiejscowosc; }
            set { m_strOświadczenieMiejscowosc = value; }
        }
        private String m_strOświadczenieMiejscowosc = "";

        [XmlIgnore]
        public DateTime OSWIADCZENIE_DATA
        {
            get { return m_strOswiadczenieData; }
            set { m_strOswiadczenieData = value; }
        }
        /// <summary>
        /// Initialized to the moment of construction, so an object deserialized from XML that lacks
        /// OSWIADCZENIE_DATA keeps the time at which it was created.
        /// </summary>
        private DateTime m_strOswiadczenieData = DateTime.Now;

        [XmlElement("OSWIADCZENIE_DATA")]
        public String OSWIADCZENIE_DATA_2_XML
        {
            // Conversion runs on every read, so the serialized text always reflects the current
            // OSWIADCZENIE_DATA; the text format and how parsing treats bad input are decided by
            // CConvert.
            get { return GWOPConversion.CConvert.DateToString(m_strOswiadczenieData); }
            set
            {
                m_strOswiadczenieData = GWOPConversion.CConvert.StringToDate(value);
            }
        }
    }
}
