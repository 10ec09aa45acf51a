/*
 * Holds one row of a progress table that is read and written as XML. Its flags mark what kind of
 * row it is, and its four expense amounts are left out of XML serialization. Each amount setter
 * rejects negative values. On any row except the total row, each setter then asks the object
 * reached through PARENT to recalculate its totals. DajWgPozycjiSlownika builds a row from a
 * dictionary entry by testing that entry's name, and Wyzeruj clears the amounts through the same
 * setters, so the recalculation runs for each of them.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;
using OMDictionaries;

namespace GWPIGObj {
    [XmlRoot(ElementName = "POZYCJA_POSTEP_RZECZOWO_FINANSOWY", IsNullable = false)]
    public class CPozycjaPostepRzeczowoFinansowy : CWniosekPozycjaBase {
        private string m_strOpisWiersza = "";
        /// <summary>
        /// Default row text used until TRESC is assigned or deserialized.
        /// </summary>
        private string m_strTrescWiersza = "<nazwa zadania>";
        private string m_strStanRealizacji = "";
        /// <summary>
        /// Marks the total row: changes to its amounts do not call the parent's recalculation
        /// methods.
        /// </summary>
        private bool m_bFlagaRazem = false;
        private bool m_bFlagaZadanie = false;
        private bool m_bFlagaZadanieInne = false;
        private bool m_bFlagaGrunty = false;
        private bool m_bFlagaMieszkania = false;
        private bool m_bFlagaPosrednie = false;
        private bool m_bFlagaCross = false;
        /// <summary>
        /// All four amounts start at zero, and the setters keep them at zero or above.
        /// </summary>
        private decimal m_dWydatkiHarmonogramOgolem = Convert.ToDecimal(0);
        private decimal m_dWydatkiHarmonogramKwalifikowane = Convert.ToDecimal(0);
        private decimal m_dWydatkiPoczatekOgolem = Convert.ToDecimal(0);
        private decimal m_dWydatkiPoczatekKwalifikowane = Convert.ToDecimal(0);
 
        [XmlElement("OPIS")]
        public string OPIS {
            get { return m_strOpisWiersza; }
            set { m_strOpisWiersza = value; }
        }
        [XmlElement("TRESC")]
        public string TRESC {
            get { return m_strTrescWiersza; }
            set { m_strTrescWiersza = value; }
        }
        [XmlElement("FLAGA_RAZEM")]
        public bool FLAGA_RAZEM {
            get { return m_bFlagaRazem; }
            set { m_bFlagaRazem = value; }
        }
        [XmlElement("FLAGA_ZADANIE")]
        public bool FLAGA_ZADANIE {
            get { return m_bFlagaZadanie; }
            set { m_bFlagaZadanie = value; }
        }
        [XmlElement("FLAGA_ZADANIE_INNE")]
        public bool FLAGA_ZADANIE_INNE {
            get { return m_bFlagaZadanieInne; }
            set { m_bFlagaZadanieInne = value; }
        }
        [XmlElement("FLAGA_GRUNTY")]
        public bool FLAGA_GRUNTY {
            get { return m_bFlagaGrunty; }
            set { m_bFlagaGrunty = value; }
        }
        [XmlElement("FLAGA_MIESZKANIA")]
        public bool FLAGA_MIESZKANIA {
            get { return m_bFlagaMieszkania; }
            set { m_bFlagaMieszkania = value; }
        }
        [XmlElement("FLAGA_POSREDNIE")]
        public bool FLAGA_POSREDNIE {
            get { return m_bFlagaPosrednie; }
            set { m_bFlagaPosrednie = value; }
        }
        [XmlElement("FLAGA_CROSS")]
        public bool FLAGA_CROSS {
            get { return m_bFlagaCross; }
            set { m_bFlagaCross = value; }
        }
        [XmlElement("STAN")]
        public string STAN {
            get { return m_strStanRealizacji; }
            set { m_strStanRealizacji = value; }
        }
        /// <summary>
        /// Not serialized through this property by XmlSerializer; only the OPIS, TRESC, STAN and
        /// FLAGA_* elements are written for this class.
        /// </summary>
        [XmlIgnore]
        public decimal WYDATKI_HARMONOGRAM_OGOLEM {
            get { return m_dWydatkiHarmonogramOgolem; }
            set {
                // The check runs before storing, so a rejected value leaves the old amount in
                // place and no recalculation happens; zero is accepted.
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dWydatkiHarmonogramOgolem = value;
                // For an ordinary row, both parent recalculations run after every single change,
                // in this order.
                if (!FLAGA_RAZEM) {
                    PARENT.PostepRzeczowoFinansowyWyliczRazem();
                    PARENT.PostepRzeczowoFinansowyWyliczRazemP9();
                }
            }
        }
        [XmlIgnore]
        public decimal WYDATKI_HARMONOGRAM_KWALIFIKOWANE {
            get { return m_dWydatkiHarmonogramKwalifikowane; }
            set {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dWydatkiHarmonogramKwalifikowane = value;
                if (!FLAGA_RAZEM) {
                    PARENT.PostepRzeczowoFinansowyWyliczRazem();
                    PARENT.PostepRzeczowoFinansowyWyliczRazemP9();
                }
            }
        }
        [XmlIgnore]
        public decimal WYDATKI_POCZATEK_OGOLEM {
            get { return m_dWydatkiPoczatekOgolem; }
            set {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dWydatkiPoczatekOgolem = value;
                if (!FLAGA_RAZEM) {
                    PARENT.PostepRzeczowoFinansowyWyliczRazem();
                    PARENT.PostepRzeczowoFinansowyWyliczRazemP9();
                }
            }
        }
        [XmlIgnore]
        public decimal WYDATKI_POCZATEK_KWALIFIKOWANE {
            get { return m_dWydatkiPoczatekKwalifikowane; }
            set {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dWydatkiPoczatekKwalifikowane = value;
                if (!FLAGA_RAZEM) {
                    PARENT.PostepRzeczowoFinansowyWyliczRazem();
                    PARENT.PostepRzeczowoFinansowyWyliczRazemP9();
                }
            }
        }
        /// <summary>
        /// The name is upper-cased before each test. RAZEM must match exactly once spaces are
        /// removed, so "Ra zem" sets FLAGA_RAZEM. The other tests are substring matches, so one
        /// name can set several flags. OPIS, TRESC and STAN keep their defaults, and
        /// FLAGA_ZADANIE_INNE stays false.
        /// </summary>
        internal static CPozycjaPostepRzeczowoFinansowy DajWgPozycjiSlownika(CSlownikElement element) {
            CPozycjaPostepRzeczowoFinansowy p = new CPozycjaPostepRzeczowoFinansowy();
            if (element.NAZWA.ToUpper().Replace(" ", "") == "RAZEM") { p.FLAGA_RAZEM = true; }
            if (element.NAZWA.ToUpper().Contains("ZAKUP GRUNTÓW")) { p.FLAGA_GRUNTY = true; }
            if (element.NAZWA.ToUpper().Contains("MIESZKALNICTWO")) { p.FLAGA_MIESZKANIA = true; }
            if (element.NAZWA.ToUpper().Contains("WYDATKI ZWIĄZANE Z KOSZTAMI")) { p.FLAGA_POSREDNIE = true; }
            if (element.NAZWA.ToUpper().Contains("CROSS-FINANCING")) { p.FLAGA_CROSS = true; }
            // A row counts as a task only when no other classifying flag was set; for example
            // "RAZEM" yields FLAGA_ZADANIE false.
            p.FLAGA_ZADANIE = !(p.FLAGA_POSREDNIE || p.FLAGA_CROSS || p.FLAGA_GRUNTY || p.FLAGA_MIESZKANIA || p.FLAGA_POSREDNIE || p.FLAGA_RAZEM);
            return p;
        }
        /// <summary>
        /// Each assignment goes through its setter, so on a non-total row the parent recalculates
        /// four times, once after each amount is zeroed.
        /// </summary>
        internal void Wyzeruj() {
            WYDATKI_HARMONOGRAM_KWALIFIKOWANE = 0;
            WYDATKI_HARMONOGRAM_OGOLEM = 0;
            WYDATKI_POCZATEK_OGOLEM = 0;
            WYDATKI_POCZATEK_KWALIFIKOWANE = 0;
        }
    }
}
