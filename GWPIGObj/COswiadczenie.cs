/*
 * Holds a declaration block for XML under OSWIADCZENIE: three formula texts, a storage string, two
 * VAT flags, a place and a date. The formula texts start with the values of the public static
 * *_TEKST strings, and any matching element in loaded XML overwrites them. Code uses the date as a
 * DateTime, and CConvert turns it into a string element and back.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using GWOPConversion;

namespace GWPIGObj
{
    [XmlRoot(
        ElementName = "OSWIADCZENIE",
        IsNullable = false)]
    public class COswiadczenie
    {
        #region Właściwości

        /// <summary>
        /// Reading a static field from an instance initializer forces the static initializers to
        /// have run first, so a new object never starts with a null formula.
        /// </summary>
        private string m_strFormulaZgodnosc = FORMULA_ZGODNOSC_TEKST;

        [XmlElement("FORMULA_ZGODNOSC")]
        public string FORMULA_ZGODNOSC
        {
            get { return m_strFormulaZgodnosc; }
            set { m_strFormulaZgodnosc = value; }
        }


        private string m_strFormulaVATOdliczanie = FORMULA_VAT_ODLICZANIE_TEKST;

        [XmlElement("FORMULA_VAT_ODLICZANIE")]
        public string FORMULA_VAT_ODLICZANIE
        {
            get { return m_strFormulaVATOdliczanie; }
            set { m_strFormulaVATOdliczanie = value; }
        }


        private string m_strFormulaVATOdzyskanie = FORMULA_VAT_ODZYSKANIE_TEKST;

        [XmlElement("FORMULA_VAT_ODZYSKANIE")]
        public string FORMULA_VAT_ODZYSKANIE
        {
            get { return m_strFormulaVATOdzyskanie; }
            set { m_strFormulaVATOdzyskanie = value; }
        }

        private string m_strPrzechowywanie = "";

        [XmlElement("PRZECHOWYWANIE")]
        public string PRZECHOWYWANIE
        {
            get { return m_strPrzechowywanie; }
            set { m_strPrzechowywanie = value; }
        }

        /// <summary>
        /// FLAGA_VAT_ODLICZANIE starts true and FLAGA_VAT_ODZYSKANIE starts false. They are
        /// separate fields, and setting one does not change the other.
        /// </summary>
        private bool m_bFlagaVATOdliczanie=true;

        [XmlElement("FLAGA_VAT_ODLICZANIE")]
        public bool FLAGA_VAT_ODLICZANIE
        {
            get { return m_bFlagaVATOdliczanie; }
            set { m_bFlagaVATOdliczanie = value; }
        }


        private bool m_bFlagaVATOdzyskanie;

        [XmlElement("FLAGA_VAT_ODZYSKANIE")]
        public bool FLAGA_VAT_ODZYSKANIE
        {
            get { return m_bFlagaVATOdzyskanie; }
            set { m_bFlagaVATOdzyskanie = value; }
        }
		

        private string m_strOświadczenieMiejscowosc = "";

        [XmlElement("OSWIADCZENIE_MIEJSCOWOSC")]
        public string OSWIADCZENIE_MIEJSCOWOSC
        {
            get { return m_strOświadczenieMiejscowosc; }
            set { m_strOświadczenieMiejscowosc = value; }
        }



        /// <summary>
        /// Set to the local time when the object is constructed. XmlSerializer calls a setter only
        /// for elements that are present, so XML without OSWIADCZENIE_DATA leaves the construction
        /// time in place.
        /// </summary>
        private DateTime m_strOswiadczenieData = DateTime.Now;

        [XmlIgnore]
        public DateTime OSWIADCZENIE_DATA
        {
            get { return m_strOswiadczenieData; }
            set { m_strOswiadczenieData = value; }
        }

        [XmlElement("OSWIADCZENIE_DATA")]
        public string OSWIADCZENIE_DATA_2_XML
        {
            get { return CConvert.DateToString(m_strOswiadczenieData); }
            set { m_strOswiadczenieData = CConvert.StringToDate(value); }
        }


        #endregion

        #region Konstruktor

        public COswiadczenie()
        {
        }
        #endregion

        /// <summary>
        /// These texts are public, static and mutable. Changing one affects only objects
        /// constructed afterwards, because each instance reads it once in its field initializer.
        /// </summary>
        public static string FORMULA_ZGODNOSC_TEKST="Ja, niżej podpisany, niniejszym oświadczam, że informacje zawarte we wniosku są zgodne z prawdą, a – w przypadku, gdy wniosek dotyczy rozliczenia poniesionych wydatków - wydatki wykazane we wniosku zostały zapłacone. Jestem świadomy odpowiedzialności karnej wynikającej z art. 271 kodeksu karnego, dotyczącej poświadczania nieprawdy co do okoliczności mającej znaczenie prawne.";

        public static string FORMULA_VAT_ODLICZANIE_TEKST = "nie mam prawnej możliwości odzyskania lub odliczenia poniesionego ostatecznie kosztu podatku VAT. Jednocześnie zobowiązuję się do zwrotu zrefundowanej w ramach projektu części poniesionego podatku VAT, jeżeli zaistnieją przesłanki umożliwiające odzyskanie lub odliczenie tego podatku.";

        public static string FORMULA_VAT_ODZYSKANIE_TEKST = "mogę lub będę mógł odzyskać bądź odliczyć koszt podatku VAT poniesiony w związku z realizacją projektu.";

    }
}
