/*
 * Holds one project's data for XmlSerializer under the root element PROJEKT and derives from it
 * the switches that turn form sections on or off. Contract and project numbers are stored as
 * separate parts and assembled on every read by String.Format with the static patterns. Several
 * properties come in pairs over one field: a serialized plain or _2_XML form that only stores the
 * value, and an XML-ignored form that also updates related state, such as clearing
 * PROJEKT_PLATNOSC_ZALICZKOWA_RODZAJ or copying number parts into PARENT. The PUNKT_nn_ENABLED,
 * Dzialanie and Priorytet9 members are computed from exact string comparisons and from substring
 * tests on PROJEKT_PRIORYTET and PROJEKT_DZIALANIE.
 */
using System;
using System.Xml.Serialization;
namespace GwopTObj
{
    /// <summary>
    /// Projekt
    /// </summary>
    [XmlRootAttribute("PROJEKT", IsNullable = false)]
    public class CProjekt
    {
        /// <summary>
        /// Five placeholders, filled in the order IDWP, REG, NRK, ROK, NR. Parts "A", "B", "C",
        /// "D", "E" give "A-B-C/D-E"; with all parts empty the separators remain, giving "--/-".
        /// </summary>
        public static String FORMAT_NUMER_UMOWY = "{0}-{1}-{2}/{3}-{4}";
        /// <summary>
        /// PLATNOSC_ZALICZKOWA is what FLAGA_PIERWSZY_WNIOSEK writes and what the PROJEKT_PLATNOSC
        /// setter checks, while FLAGA_ZALICZKOWA compares against the same text written as a
        /// literal, so both must be changed together.
        /// </summary>
        public static String PLATNOSC_ZALICZKOWA = "zaliczkowa";
        public static String PLATNOSC_NIE_DOTYCZY = "nie dotyczy";
        public static String PLATNOSC_POSREDNIA = "pośrednia";
        public static String PLATNOSC_KONCOWA = "końcowa";

        /// <summary>
        /// Four placeholders, filled in the order IDWP, REG, NRK, ROK, for PROJEKT_NUMER: "A", "B",
        /// "C", "D" give "A-B-C/D", and all-empty parts give "--/".
        /// </summary>
        public static String FORMAT_NUMER_PROJEKTU = "{0}-{1}-{2}/{3}";

        /// <summary>
        /// Not serialized, so after deserialization this stays null until something assigns it. The
        /// REG, NRK and ROK _DLA_FORM setters dereference it and throw NullReferenceException while
        /// it is null.
        /// </summary>
        [XmlIgnore]
        public CWnopT PARENT = null;

        [XmlIgnore]
        private String m_strPrior = "";

        private String m_strDzialanie = "";

        private String m_strPoddzialanie = "";

        private String m_strProjektNazwa = "";

        /// <summary>
        /// The getter creates an empty CDataZakres on first read, so callers and the serializer
        /// never get null. Assigning null only makes the next read create a fresh empty one.
        /// </summary>
        [XmlElement("WNIOSEK_ZA_DATY")]
        public OMObj.CDataZakres OWniosekZaDaty
        {
            get
            {
                if (m_oWniosekZa == null)
                    m_oWniosekZa = new OMObj.CDataZakres();
                return m_oWniosekZa;
            }
            set { m_oWniosekZa = value; }
        }
        private OMObj.CDataZakres m_oWniosekZa = null;

        /// <summary>
        /// Same lazy creation on first read as OWniosekZaDaty.
        /// </summary>
        [XmlElement("REALIZACJA_PROJEKTU_DATY")]
        public OMObj.CDataZakres ORealizacjaProjektuDaty
        {
            get
            {
                if (m_oRealizacjaMiedzy == null)
                    m_oRealizacjaMiedzy = new OMObj.CDataZakres();
                return m_oRealizacjaMiedzy;
            }
            set { m_oRealizacjaMiedzy = value; }
        }
        private OMObj.CDataZakres m_oRealizacjaMiedzy = null;

        /// <summary>
        /// Same lazy creation on first read as OWniosekZaDaty.
        /// </summary>
        [XmlElement("KWALIFIKOWALKOSC_WYDATKOW_DATY")]
        public OMObj.CDataZakres OKwalifikowlanoscWydatkowDaty
        {
            get
            {
                if (m_oKwalifikowalnoscWydatkowMiedzy == null)
                    m_oKwalifikowalnoscWydatkowMiedzy = new OMObj.CDataZakres();
                return m_oKwalifikowalnoscWydatkowMiedzy;
            }
            set { m_oKwalifikowalnoscWydatkowMiedzy = value; }
        }
        private OMObj.CDataZakres m_oKwalifikowalnoscWydatkowMiedzy = null;

        [XmlElement("PROJEKT_PRIORYTET")]
        public String PROJEKT_PRIORYTET
        {
            set { m_strPrior = value; }
            get { return m_strPrior; }
        }

        [XmlElement("PROJEKT_DZIALANIE")]
        public String PROJEKT_DZIALANIE
        {
            set { m_strDzialanie = value; }
            get { return m_strDzialanie; }
        }


        [XmlElement("PROJEKT_PODDZIALANIE")]
        public String PROJEKT_PODDZIALANIE
        {
            set { m_strPoddzialanie = value; }
            get { return m_strPoddzialanie; }
        }
     

        [XmlElement("PROJEKT_NAZWA")]
        public String PROJEKT_NAZWA
        {
            set { m_strProjektNazwa = value; }
            get { return m_strProjektNazwa; }
        }

        /// <summary>
        /// The read value comes only from the five parts through FORMAT_NUMER_UMOWY, not from
        /// whatever was assigned here. To change the number that is read and serialized, set the
        /// _IDWP, _REG, _NRK, _ROK and _NR parts instead.
        /// </summary>
        [XmlElement("PROJEKT_NUMER_UMOWY")]
        public String PROJEKT_NUMER_UMOWY
        {
            set { m_strProjektNumerUmowy = value; }
            get
            {
                return String.Format(FORMAT_NUMER_UMOWY,
                    PROJEKT_NUMER_UMOWY_IDWP,
                    PROJEKT_NUMER_UMOWY_REG,
                    PROJEKT_NUMER_UMOWY_NRK,
                    PROJEKT_NUMER_UMOWY_ROK,
                    PROJEKT_NUMER_UMOWY_NR);
            }
        }

        [XmlElement("PROJEKT_NUMER_UMOWY_IDWP")]
        public String PROJEKT_NUMER_UMOWY_IDWP
        {
            set { m_strProjektNumerUmowy_IDWP = value; }
            get { return m_strProjektNumerUmowy_IDWP; }
        }

        [XmlElement("PROJEKT_NUMER_UMOWY_REG")]
        public String PROJEKT_NUMER_UMOWY_REG
        {
            set { m_strProjektNumerUmowy_REG = value; }
            get { return m_strProjektNumerUmowy_REG; }
        }

        /// <summary>
        /// Besides storing the contract REG part, the setter copies the value into
        /// PARENT.INSTYTUCJE_NUMER_WNIOSKU_REG so the two stay equal. PARENT must be set before
        /// this setter is used.
        /// </summary>
        [XmlIgnore]
        public String PROJEKT_NUMER_UMOWY_REG_DLA_FORM
        {
            set
            {
                m_strProjektNumerUmowy_REG = value;
                PARENT.INSTYTUCJE_NUMER_WNIOSKU_REG = value;
            }
            get { return m_strProjektNumerUmowy_REG; }
        }

        [XmlElement("PROJEKT_NUMER_UMOWY_NRK")]
        public String PROJEKT_NUMER_UMOWY_NRK
        {
            set { m_strProjektNumerUmowy_NRK = value; }
            get { return m_strProjektNumerUmowy_NRK; }
        }

        /// <summary>
        /// Same pattern as the REG form setter, writing PARENT.INSTYTUCJE_NUMER_WNIOSKU_NRK.
        /// </summary>
        [XmlIgnore]
        public String PROJEKT_NUMER_UMOWY_NRK_DLA_FORM
        {
            set
            {
                m_strProjektNumerUmowy_NRK = value;
                PARENT.INSTYTUCJE_NUMER_WNIOSKU_NRK = value;
            }
            get { return m_strProjektNumerUmowy_NRK; }
        }

        [XmlElement("PROJEKT_NUMER_UMOWY_ROK")]
        public String PROJEKT_NUMER_UMOWY_ROK
        {
            set { m_strProjektNumerUmowy_ROK = value; }
            get { return m_strProjektNumerUmowy_ROK; }
        }

        /// <summary>
        /// Same pattern as the REG form setter, writing PARENT.INSTYTUCJE_NUMER_WNIOSKU_ROK.
        /// </summary>
        [XmlIgnore]
        public String PROJEKT_NUMER_UMOWY_ROK_DLA_FORM
        {
            set
            {
                m_strProjektNumerUmowy_ROK = value;
                PARENT.INSTYTUCJE_NUMER_WNIOSKU_ROK = value;
            }
            get { return m_strProjektNumerUmowy_ROK; }
        }

        [XmlElement("PROJEKT_NUMER_UMOWY_NR")]
        public String PROJEKT_NUMER_UMOWY_NR
        {
            set { m_strProjektNumerUmowy_NR = value; }
            get { return m_strProjektNumerUmowy_NR; }
        }

        /// <summary>
        /// FLAGA_UMOWA and FLAGA_DECYZJA are stored independently and nothing here keeps them
        /// exclusive; they start as true and false.
        /// </summary>
        [XmlElement("FLAGA_UMOWA")]
        public bool FLAGA_UMOWA
        {
            set { m_bFlagaUmowa = value; }
            get { return m_bFlagaUmowa; }
        }

        [XmlElement("FLAGA_DECYZJA")]
        public bool FLAGA_DECYZJA
        {
            set { m_bFlagaDecyzja = value; }
            get { return m_bFlagaDecyzja; }
        }

        //zapłrow - funkcja sprawozdawcza
        [XmlIgnore]
        public bool FLAGA_SPRAWOZDANIE
        {
            // This is an exact, case-sensitive comparison, so a value that differs in spacing or
            // case, or a null PROJEKT_PLATNOSC, gives false.
            get { return PROJEKT_PLATNOSC == "funkcja sprawozdawcza"; }
        }

        //zapłrow - funkcja sprawozdawcza 
        [XmlIgnore]
        public bool FLAGA_SPRAWOZDANIE_NOT
        {
            get { return !FLAGA_SPRAWOZDANIE; }
        }

        //zapłpjt - rozliczenie wydatków PJB
        [XmlIgnore]
        public bool FLAGA_ROZLICZENIE_PJB
        {
            // Same exact comparison as FLAGA_SPRAWOZDANIE, against the PJB settlement text.
            get { return PROJEKT_PLATNOSC == "rozliczenie wydatków Państwowej Jednostki Budżetowej"; }
        }

        //zapłpjt - rozliczenie wydatków PJB 
        [XmlIgnore]
        public bool FLAGA_ROZLICZENIE_PJB_NOT
        {
            get { return !FLAGA_ROZLICZENIE_PJB; }
        }

        //Wymagane dla sekcji 13

        [XmlIgnore]
        public bool PUNKT_13_ENABLED
        {
            get
            {
                // The trailing "&& true" does not change the result. The section is on unless the
                // payment is "funkcja sprawozdawcza" or the kind is "pierwsza zaliczkowa".
                // Example: payment "zaliczkowa" with kind "pierwsza zaliczkowa" gives false, while
                // payment "końcowa" with kind "" gives true.
                return
                    FLAGA_SPRAWOZDANIE_NOT &&
                    FLAGA_PIERWSZA_ZALICZKOWA_NOT &&
                    true;
            }
        }

        //Wymagane dla sekcji 14

        [XmlIgnore]
        public bool PUNKT_14_ENABLED
        {
            get
            {
                // This condition differs from sections 13 and 15–17: it turns off for kind
                // "rozliczenie zaliczki" and for the PJB settlement, but stays on for "pierwsza
                // zaliczkowa". Example: payment "zaliczkowa" with kind "pierwsza zaliczkowa" gives
                // true here while PUNKT_13_ENABLED is false.
                return (
                    FLAGA_ROZLICZENIE_ZALICZKI_NOT &&
                    FLAGA_SPRAWOZDANIE_NOT &&
                    FLAGA_ROZLICZENIE_PJB_NOT);

            }
        }

        //Wymagane dla sekcji 15
        [XmlIgnore]
        public bool PUNKT_15_ENABLED
        {
            // Same condition as PUNKT_13_ENABLED; PUNKT_16_ENABLED and PUNKT_17_ENABLED repeat it
            // as well.
            get
            {
                return (
                    FLAGA_SPRAWOZDANIE_NOT &&
                    FLAGA_PIERWSZA_ZALICZKOWA_NOT &&
                    true);
            }
        }

        //Wymagane dla sekcji 16
        [XmlIgnore]
        public bool PUNKT_16_ENABLED
        {
            get
            {
                return (
                    FLAGA_SPRAWOZDANIE_NOT &&
                    FLAGA_PIERWSZA_ZALICZKOWA_NOT && 
                    true);
            }
        }

        //Wymagane dla sekcji 17
        [XmlIgnore]
        public bool PUNKT_17_ENABLED
        {
            get
            {
                return (
                    FLAGA_SPRAWOZDANIE_NOT &&
                    FLAGA_PIERWSZA_ZALICZKOWA_NOT && 
                    true);
            }
        }

        //Wymagane dla sekcji 25
        [XmlIgnore]
        public bool PUNKT_25_ENABLED
        {
            // Sections 25 and 22 depend only on the payment not being "funkcja sprawozdawcza"; the
            // kind plays no part.
            get
            {
                return (
                    FLAGA_SPRAWOZDANIE_NOT &&
                    true);
            }
        }

        //Wymagane dla sekcji 22
        [XmlIgnore]
        public bool PUNKT_22_ENABLED
        {
            get
            {
                return (
                    FLAGA_SPRAWOZDANIE_NOT &&
                    true);
            }
        }

        //zapłrow  - zaliczkowa
        [XmlIgnore]
        public bool FLAGA_ZALICZKOWA
        {
            get { return PROJEKT_PLATNOSC == "zaliczkowa"; }
        }

        //zapłecendu -  pierwsza zaliczkowa
        [XmlIgnore]
        public bool FLAGA_PIERWSZA_ZALICZKOWA
        {
            // This reads the kind, not PROJEKT_PLATNOSC. Because the PROJEKT_PLATNOSC setter
            // clears the kind for any other payment, it can be true through that setter only while
            // the payment is PLATNOSC_ZALICZKOWA. The _2_XML setters, however, can load any
            // combination.
            get { return PROJEKT_PLATNOSC_ZALICZKOWA_RODZAJ == "pierwsza zaliczkowa"; }
        }

        //zapłecendu - pierwsza zaliczkowa
        [XmlIgnore]
        public bool FLAGA_PIERWSZA_ZALICZKOWA_NOT
        {
            get { return !FLAGA_PIERWSZA_ZALICZKOWA; }
        }

        //zapłecendu - rozliczenie zaliczki
        [XmlIgnore]
        public bool FLAGA_ROZLICZENIE_ZALICZKI
        {
            // Like FLAGA_PIERWSZA_ZALICZKOWA, this reads the kind; when it is true,
            // PUNKT_14_ENABLED is false.
            get { return PROJEKT_PLATNOSC_ZALICZKOWA_RODZAJ == "rozliczenie zaliczki"; }
        }

        //zapłrow - rozliczenie zaliczki 
        [XmlIgnore]
        public bool FLAGA_ROZLICZENIE_ZALICZKI_NOT
        {
            get { return !FLAGA_ROZLICZENIE_ZALICZKI; }
        }

        //zapłrow  - p.3
        [XmlIgnore]
        public bool FLAGA_PIERWSZY_WNIOSEK
        {
            // Setting true also sets PROJEKT_PLATNOSC to PLATNOSC_ZALICZKOWA through its setter,
            // which leaves the kind untouched because the value equals that constant. Setting
            // false changes only the flag and keeps the current payment.
            set
            {
                m_bFlagaPierwszyWniosek = value;
                if (value)
                {
                    PROJEKT_PLATNOSC = PLATNOSC_ZALICZKOWA;
                }
            }
            get { return m_bFlagaPierwszyWniosek; }
        }


        /// <summary>
        /// This is the serializer's path: it stores the flag alone without touching
        /// PROJEKT_PLATNOSC, so the loaded payment does not depend on the order in which the two
        /// elements appear in the XML.
        /// </summary>
        [XmlElement("FLAGA_PIERWSZY_WNIOSEK")]
        public bool FLAGA_PIERWSZY_WNIOSEK_2_XML
        {
            get { return m_bFlagaPierwszyWniosek; }
            set
            {
                m_bFlagaPierwszyWniosek = value;
            }
        }


        //zapłrow
        [XmlIgnore]
        public String PROJEKT_PLATNOSC
        {
            set
            {
                m_strProjektPlatnosc = value;
                // Any other value, including null or "", clears the kind. Example: switching from
                // "zaliczkowa" to "końcowa" resets the kind "rozliczenie zaliczki" to "", which
                // also makes FLAGA_ROZLICZENIE_ZALICZKI false and PUNKT_14_ENABLED depend only on
                // the payment.
                if (value != PLATNOSC_ZALICZKOWA)
                {
                    PROJEKT_PLATNOSC_ZALICZKOWA_RODZAJ = "";
                }
            }
            get { return m_strProjektPlatnosc; }
        }

        [XmlElement("PROJEKT_PLATNOSC")]
        public String PROJEKT_PLATNOSC_2_XML
        {
            // Bypasses the clearing done by PROJEKT_PLATNOSC, so deserialization keeps the payment
            // and the kind exactly as they appear in the XML.
            get { return m_strProjektPlatnosc; }
            set
            {
                m_strProjektPlatnosc = value;
            }
        }

        //zpłecendu
        [XmlIgnore]
        public String PROJEKT_PLATNOSC_ZALICZKOWA_RODZAJ
        {
            set { m_strProjektPlatnoscZaliczkowaRodzaj = value; }
            get { return m_strProjektPlatnoscZaliczkowaRodzaj; }
        }

        [XmlElement("PROJEKT_PLATNOSC_ZALICZKOWA_RODZAJ")]
        public String PROJEKT_PLATNOSC_ZALICZKOWA_RODZAJ_2_XML
        {
            get { return m_strProjektPlatnoscZaliczkowaRodzaj; }
            set
            {
                m_strProjektPlatnoscZaliczkowaRodzaj = value;
            }
        }

        //zapłrow - p.5a

        [XmlIgnore]
        public decimal KWOTA_KWALI
        {
            set
            {
                // Only negatives are rejected, with a plain Exception; zero passes.
                if (value < 0)
                {
                    throw new Exception("Wartość musi być dodatnia");
                }
                m_dKwotaKwal = value;
            }
            get { return m_dKwotaKwal; }
        }

        [XmlElement("KWOTA_KWALI")]
        public String KWOTA_KWALI_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaKwal); }
            set
            {
                // The value is written straight to the field, so the non-negative check in
                // KWOTA_KWALI does not apply to amounts loaded from XML.
                m_dKwotaKwal = GWOPConversion.CConvert.StringToDecimal(value);
            }
        }
        
        //zapłrow - p.5c

        [XmlIgnore]
        public decimal KWOTA_WNIOSKOWANA
        {
            // Same non-negative check as KWOTA_KWALI.
            set
            {
                if (value < 0)
                {
                    throw new Exception("Wartość musi być dodatnia");
                }
                m_dKwotaWnioskowana = value;
            }
            get { return m_dKwotaWnioskowana; }
        }

        [XmlElement("KWOTA_WNIOSKOWANA")]
        public String KWOTA_WNIOSKOWANA_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaWnioskowana); }
            set
            {
                // As with KWOTA_KWALI_2_XML, this skips the non-negative check.
                m_dKwotaWnioskowana = GWOPConversion.CConvert.StringToDecimal(value);
            }
        }

        //płatnosct - p.5d

        [XmlIgnore]
        public decimal UMOWA_KWOTA_DOFINANSOWANIA
        {
            // Same non-negative check as KWOTA_KWALI; the _2_XML setter below skips it.
            set
            {
                if (value < 0)
                {
                    throw new Exception("Wartość musi być dodatnia");
                }
                m_dUmowaKwotaDofinanswowania = value;
            }
            get { return m_dUmowaKwotaDofinanswowania; }
        }

        [XmlElement("UMOWA_KWOTA_DOFINANSOWANIA")]
        public String UMOWA_KWOTA_DOFINANSOWANIA_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dUmowaKwotaDofinanswowania); }
            set
            {
                m_dUmowaKwotaDofinanswowania = GWOPConversion.CConvert.StringToDecimal(value);
            }
        }

        //płatnosct - p.5d - słownie

        [XmlElement("UMOWA_KWOTA_DOFINANSOWANIA_SLOWNIE")]
        public String UMOWA_KWOTA_DOFINANSOWANIA_SLOWNIE
        {
            // Stored as given and never derived from UMOWA_KWOTA_DOFINANSOWANIA, so the two can
            // disagree unless both are set together.
            set { m_strUmowaKwotaDofinanswowania = value; }
            get { return m_strUmowaKwotaDofinanswowania; }
        }

        //płatnosct - p.5d - % kosztów kwalifikowalnych 

        [XmlIgnore]
        public decimal UMOWA_KWOTA_DOFINANSOWANIA_PROCENT
        {
            set
            {
                // Only negatives are rejected; nothing caps the value, so a percentage above 100
                // is accepted.
                if (value < 0)
                {
                    throw new Exception("Wartość musi być dodatnia");
                }
                m_dUmowaKwotaDofinanswowaniaProcent = value;
            }
            get { return m_dUmowaKwotaDofinanswowaniaProcent; }
        }

        [XmlElement("UMOWA_KWOTA_DOFINANSOWANIA_PROCENT")]
        public String UMOWA_KWOTA_DOFINANSOWANIA_PROCENT_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dUmowaKwotaDofinanswowaniaProcent); }
            set
            {
                // As with the other amounts, this skips the non-negative check.
                m_dUmowaKwotaDofinanswowaniaProcent = GWOPConversion.CConvert.StringToDecimal(value);
            }
        }

        public bool Priorytet9()
        {
            // This is a substring test, so any PROJEKT_PRIORYTET text containing "9.", such as
            // "9.1", matches. It throws NullReferenceException if PROJEKT_PRIORYTET was set to
            // null.
            return PROJEKT_PRIORYTET.Contains("9.");
        }

        [XmlIgnore]
        public bool PRIOR9_INNI
        {
            get { return !Priorytet9(); }
        }

        /// <summary>
        /// The Dzialanie properties are read-only, and XmlSerializer skips read-only non-collection
        /// properties, so they are not written. Each one is a substring test, so any
        /// PROJEKT_DZIALANIE that contains the code matches, including longer codes that contain
        /// it.
        /// </summary>
        public bool Dzialanie41
        {
            get { return PROJEKT_DZIALANIE.Contains("4.1"); }
        }

        public bool Dzialanie42
        {
            get { return PROJEKT_DZIALANIE.Contains("4.2"); }
        }

        public bool Dzialanie44
        {
            get { return PROJEKT_DZIALANIE.Contains("4.4"); }
        }

        public bool Dzialanie45
        {
            get { return PROJEKT_DZIALANIE.Contains("4.5"); }
        }

        public bool Dzialanie51
        {
            get { return PROJEKT_DZIALANIE.Contains("5.1"); }
        }

        public bool Dzialanie61
        {
            get { return PROJEKT_DZIALANIE.Contains("6.1"); }
        }

        public bool Dzialanie82
        {
            get { return PROJEKT_DZIALANIE.Contains("8.2"); }
        }

        public bool Dzialanie84
        {
            get { return PROJEKT_DZIALANIE.Contains("8.4"); }
        }

        //zapłecendu - sekcja "zgodność z zasadami"

        [XmlElement("FLAGA_ZGODNOSC_POLITYKI")]
        public bool FLAGA_ZGODNOSC_POLITYKI
        {
            set { m_bFlagaZgodnoscZasadyPolitykWspolnoty = value; }
            get { return m_bFlagaZgodnoscZasadyPolitykWspolnoty; }
        }

        /// <summary>
        /// A read-only inverse of FLAGA_ZGODNOSC_POLITYKI; it has no setter, so it is not
        /// serialized.
        /// </summary>
        public bool NOT_FLAGA_ZGODNOSC_POLITYKI
        {
            get { return !m_bFlagaZgodnoscZasadyPolitykWspolnoty; }
        }

        [XmlElement("ZGODNOSC_OPIS")]
        public String ZGODNOSC_OPIS
        {
            set { m_strZgodnoscOpis = value; }
            get { return m_strZgodnoscOpis; }
        }

        [XmlElement("PROMOCJA")]
        public String PROMOCJA
        {
            set { m_strPromocja = value; }
            get { return m_strPromocja; }
        }

        #region numer umowy
        private String m_strProjektNumerUmowy = "";

        private String m_strProjektNumerUmowy_IDWP = "";
        private String m_strProjektNumerUmowy_REG = "";
        private String m_strProjektNumerUmowy_NRK = "";
        private String m_strProjektNumerUmowy_ROK = "";
        private String m_strProjektNumerUmowy_NR = "";

        #endregion

        #region numer projektu

        [XmlElement("PROJEKT_IDWP")]
        public String PROJEKT_IDWP
        {
            set { m_strProjektNumerProjektu_IDWP = value; }
            get { return m_strProjektNumerProjektu_IDWP; }
        }

        /// <summary>
        /// Unlike the REG, NRK and ROK form setters, this one only stores the project part and
        /// copies nothing into the contract number or PARENT.
        /// </summary>
        [XmlIgnore]
        public String PROJEKT_IDWP_DLA_FORM
        {
            set { m_strProjektNumerProjektu_IDWP = value; }
            get { return m_strProjektNumerProjektu_IDWP; }
        }

        [XmlElement("PROJEKT_REG")]
        public String PROJEKT_REG
        {
            set { m_strProjektNumerProjektu_REG = value; }
            get { return m_strProjektNumerProjektu_REG; }
        }

        [XmlIgnore]
        public String PROJEKT_REG_DLA_FORM
        {
            // One edit updates three places: the project REG part, then, through
            // PROJEKT_NUMER_UMOWY_REG_DLA_FORM, the contract REG part and
            // PARENT.INSTYTUCJE_NUMER_WNIOSKU_REG. If PARENT is null, it throws only after the
            // first two assignments have already taken effect.
            set
            {
                PROJEKT_REG = value;
                PROJEKT_NUMER_UMOWY_REG_DLA_FORM = value;
            }
            get { return PROJEKT_REG; }
        }

        [XmlElement("PROJEKT_NRK")]
        public String PROJEKT_NRK
        {
            set { m_strProjektNumerProjektu_NRK = value; }
            get { return m_strProjektNumerProjektu_NRK; }
        }

        [XmlIgnore]
        public String PROJEKT_NRK_DLA_FORM
        {
            // Same three-way chain as PROJEKT_REG_DLA_FORM, for the NRK part.
            set
            {
                PROJEKT_NRK = value;
                PROJEKT_NUMER_UMOWY_NRK_DLA_FORM = value;
            }
            get { return PROJEKT_NRK; }
        }

        [XmlElement("PROJEKT_ROK")]
        public String PROJEKT_ROK
        {
            set { m_strProjektNumerProjektu_ROK = value; }
            get { return m_strProjektNumerProjektu_ROK; }
        }

        [XmlIgnore]
        public String PROJEKT_ROK_DLA_FORM
        {
            // Same three-way chain as PROJEKT_REG_DLA_FORM, for the ROK part.
            set
            {
                PROJEKT_ROK = value;
                PROJEKT_NUMER_UMOWY_ROK_DLA_FORM = value;
            }
            get { return PROJEKT_ROK; }
        }

        [XmlIgnore]
        public String PROJEKT_NUMER
        {
            // The setter writes m_strProjektNumerUmowy, the same field the PROJEKT_NUMER_UMOWY
            // setter writes, and the getter does not read it; the result is built from the four
            // project parts. Example: IDWP "A", REG "B", NRK "C", ROK "D" gives "A-B-C/D".
            set { m_strProjektNumerUmowy = value; }
            get
            {
                return String.Format(FORMAT_NUMER_PROJEKTU,
                   PROJEKT_IDWP,
                   PROJEKT_REG,
                   PROJEKT_NRK,
                   PROJEKT_ROK);
            }
        }

        private String m_strProjektNumerProjektu_IDWP = "";
        private String m_strProjektNumerProjektu_REG = "";
        private String m_strProjektNumerProjektu_NRK = "";
        private String m_strProjektNumerProjektu_ROK = "";


        #endregion

        #region rodzaj patności

        /// <summary>
        /// The contract flag starts true and the decision flag false, so a new project reads as
        /// covered by a contract.
        /// </summary>
        private bool m_bFlagaUmowa = true;

        private bool m_bFlagaDecyzja = false;

        /// <summary>
        /// FLAGA_SPRAWOZDANIE does not read this field; it is computed from PROJEKT_PLATNOSC.
        /// </summary>
        private bool m_bFlagaSprawozdanie = false;

        private bool m_bFlagaPierwszyWniosek = false;

        private String m_strProjektPlatnosc = "";

        private String m_strProjektPlatnoscZaliczkowaRodzaj = "";

        private bool m_bFlagaZgodnoscZasadyPolitykWspolnoty = false;

        #endregion

        #region kwoty

        /// <summary>
        /// Convert.ToDecimal(0) is plain decimal zero; all the amounts start at 0 and reach the XML
        /// as text through CConvert.DecimalToString.
        /// </summary>
        private decimal m_dKwotaKwal = Convert.ToDecimal(0);

        private decimal m_dKwotaWnioskowana = Convert.ToDecimal(0);

        private decimal m_dUmowaKwotaDofinanswowania = Convert.ToDecimal(0);

        private String m_strUmowaKwotaDofinanswowania = "";

        private decimal m_dUmowaKwotaDofinanswowaniaProcent = Convert.ToDecimal(0);

        #endregion

        private String m_strZgodnoscOpis = "";

        private String m_strPromocja = "";
    }
}
