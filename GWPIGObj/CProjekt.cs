/*
 * Holds the project data of an application or agreement as an XmlSerializer object. Dates and
 * amounts are typed properties kept out of the XML, and each is paired with a string _2_XML
 * property that converts it through CConvert. The contract number and the project number are
 * assembled from part fields with format strings. The _DLA_FORM setters for REG, NRK and ROK pass
 * each value on: the project part goes to the contract part, and the contract part goes to PARENT,
 * so PARENT must be assigned before these setters are used. Get-only boolean helpers test the
 * priority and action texts for substrings.
 */
using System;


using GWOPConversion;

namespace GWPIGObj
{
    /// <summary>
    /// Only properties with both get and set and without XmlIgnore become child elements. Each
    /// typed date or amount therefore reaches the XML only through its string twin.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "PROJEKT", IsNullable = false)]
    public class CProjekt
    {
        #region D_FIELDS - (prywatne) pola



        // DATA OKRES REALIZACJI PROJEKTU OD
        private DateTime? m_dProjektWniosekOd = null;

        // DATA DO
        private DateTime? m_dProjektWniosekDo = null;
        /// <summary>
        /// Priorytet9 and PRIOR9_INNI read this text with Contains, so it must not be null when
        /// they are called. The empty default makes both report "not priority 9" and "other"
        /// respectively.
        /// </summary>
        private string m_strPrior = "";
        /// <summary>
        /// The DzialanieNN helpers test this text with Contains; setting it to null makes any of
        /// them throw.
        /// </summary>
        private string m_strDzialanie = "";
        /// <summary>
        /// Only stored and serialized; nothing in this class reads it.
        /// </summary>
        private string m_strPoddzialanie = "";

        // skrócona nazwa umowy
        private string m_strProjektNazwa = "";

        private string m_strProjektNumerUmowy = "";
        /// <summary>
        /// The five contract-number parts. PROJEKT_NUMER_UMOWY joins them in the order IDWP, REG,
        /// NRK, ROK, NR.
        /// </summary>
        private string m_strProjektNumerUmowy_IDWP = "";
        private string m_strProjektNumerUmowy_REG = "";
        private string m_strProjektNumerUmowy_NRK = "";
        private string m_strProjektNumerUmowy_ROK = "";
        private string m_strProjektNumerUmowy_NR = "";


        // flaga wniosek lub umowa - true - umowa / false - wniosek
        private bool m_bFlagaUmowa = true;

        // PLATNOŚĆ (zaliczkowa, pośrednia, końcowa)
        private string m_strProjektPlatnosc = PLATNOSC_ZALICZKOWA;

        // KWOTA KWALIFIKOWANA 
        private decimal m_dKwotaKwal = Convert.ToDecimal(0);

        // KWOTA WNIOSKOWANA DOFINANSOWANIA
        private decimal m_dKwotaWnioskowana = Convert.ToDecimal(0);

        /// <summary>
        /// These flags default to false. FLAGA_SPRAWOZDANIE_NOT and NOT_FLAGA_ZGODNOSC_POLITYKI
        /// expose the negated values of two of them.
        /// </summary>
        private bool m_bFlagaDecyzja;
        private bool m_bFlagaSprawozdanie;
        /// <summary>
        /// Shared by FLAGA_PIERWSZY_WNIOSEK, which also resets the payment kind, and by
        /// FLAGA_PIERWSZY_WNIOSEK_2_XML, which does not.
        /// </summary>
        private bool m_bFlagaPierwszyWniosek;
        private bool m_bFlagaZgodnoscZasadyPolitykWspolnoty;
        // OPIS ZGODNOŚCI Z ZASADAMI POLITYKI WSPÓLNOTY
        private string m_strZgodnoscOpis = "";

        /// <summary>
        /// Free text serialized as PROMOCJA; no checks are applied.
        /// </summary>
        private string m_strPromocja = "";


        // FORMAT 
        public static string FORMAT_NUMER_UMOWY = "{0}-{1}-{2}/{3}-{4}";

        // STAŁE PLATNOŚCI
        public static string PLATNOSC_ZALICZKOWA = "zaliczkowa";
        /// <summary>
        /// The payment kinds are plain strings, and PROJEKT_PLATNOSC accepts any text without
        /// comparing it to these values. New objects start with PLATNOSC_ZALICZKOWA.
        /// </summary>
        public static string PLATNOSC_NIE_DOTYCZY = "nie dotyczy";
        public static string PLATNOSC_POSREDNIA = "pośrednia";
        public static string PLATNOSC_KONCOWA = "końcowa";


        // wskaźnik na obiekt nadrzędny
        [System.Xml.Serialization.XmlIgnore]
        public CWniosek PARENT;

        // FORMAT PROJEKTU (DAWNIEJ NUMER WNIOSKU w INSTYTUCJA)
        public static string FORMAT_NUMER_PROJEKTU = "{0}-{1}-{2}/{3}";
        /// <summary>
        /// The four project-number parts. PROJEKT_NUMER joins them with FORMAT_NUMER_PROJEKTU, and
        /// the REG, NRK and ROK form setters also copy them into the contract number.
        /// </summary>
        private string m_strProjektNumerProjektu_IDWP = "";
        private string m_strProjektNumerProjektu_REG = "";
        private string m_strProjektNumerProjektu_NRK = "";
        private string m_strProjektNumerProjektu_ROK = "";
        #endregion

        #region D_PROPERTIES - obiekty Property są właściwościami KEY MAPPINGO wykorzystywanymi przez mapper do automatycznej serializacji i deserializacji wartości pol - właściwosci ograniczonych do pomocniczych get i get2XML lub set i set2XML

        /// <summary>
        ///  PROJEKT_WNIOSEK_DATA_OD
        ///  UWAGA: daty powinny być daty typu DateTime - serializacja i prezentacja w CLIENTCIE w formatach zradeneych w aplikacji
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? PROJEKT_WNIOSEK_DATA_OD
        {
            get
            {
                return m_dProjektWniosekOd;
            }
            set
            {
                m_dProjektWniosekOd = value;
            }
        }

        /// <summary>
        /// pomocnicza właściwość do serializacji pola 
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_WNIOSEK_DATA_OD")]
        public string PROJEKT_WNIOSEK_DATA_OD_2_XML
        {
            get
            {
                // The XML holds the date as text in whatever format CConvert uses, and the setter
                // parses it back through CConvert. The DateTime? property above is what the rest
                // of the code reads.
                return CConvert.NullableDateToString(m_dProjektWniosekOd);
            }
            set
            {
                m_dProjektWniosekOd = CConvert.StringToNullableDate(value);
            }
        }

        /// <summary>
        /// PROJEKT_WNISOEK_DATA_DO
        /// UWAGA: daty powinny być daty typu DateTime - serializacja i prezentacja w CLIENTCIE w formatach zradeneych w aplikacji
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime? PROJEKT_WNIOSEK_DATA_DO
        {
            get
            {
                return m_dProjektWniosekDo;
            }
            set
            {
                m_dProjektWniosekDo = value;
            }
        }
        /// <summary>
        /// pomocnicza właściwość do serializacji pola 
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_WNIOSEK_DATA_DO")]
        public string PROJEKT_WNIOSEK_DATA_DO_2_XML
        {
            get
            {
                // Same text conversion as the start date, applied to the end date.
                return CConvert.NullableDateToString(m_dProjektWniosekDo);
            }
            set
            {
                m_dProjektWniosekDo = CConvert.StringToNullableDate(value);
            }
        }

       

        /// <summary>
        /// Priorytet
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_PRIORYTET")]
        public string PROJEKT_PRIORYTET
        {
            get
            {
                return m_strPrior;
            }
            set
            {
                m_strPrior = value;
            }
        }

        /// <summary>
        /// Działanie
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_DZIALANIE")]
        public string PROJEKT_DZIALANIE
        {
            get
            {
                return m_strDzialanie;
            }
            set
            {
                m_strDzialanie = value;
            }
        }


        /// <summary>
        /// Poddziałanie
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_PODDZIALANIE")]
        public string PROJEKT_PODDZIALANIE
        {
            get
            {
                return m_strPoddzialanie;
            }
            set
            {
                m_strPoddzialanie = value;
            }
        }

        /// <summary>
        /// Skrócona nazwa projektu, realizowanego w ramach umowy
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_NAZWA")]
        public string PROJEKT_NAZWA
        {
            get
            {
                return m_strProjektNazwa;
            }
            set
            {
                m_strProjektNazwa = value;
            }
        }



        /// <summary>
        /// NUMER UMOWY 
        /// UWAGA: ze względu na to że pose to typ string - nie może być warunku walidacyjnego zgłoszeń zależnego od wypełnienia (tzn. jeżeli NIE MA UMOWY DO ZGŁOSZENIA DATY UMOWY NIE SĄ WYMAGANE W TEN SPOSÓB LEPIEJ? NIŻ PARAMETRAMI INSTYTUCJA - jestto o tyle problematyczne że nie ma reguły na pojęcie NIE MA PROJEKTU WDRAŻANEGO
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_NUMER_UMOWY")]
        public string PROJEKT_NUMER_UMOWY
        {
            get
            {
                // Built on every read from the parts. For example, IDWP "X", REG "R", NRK "N", ROK
                // "Y" and NR "7" give "X-R-N/Y-7". With all parts empty the result is "--/-", not
                // an empty string, so emptiness has to be checked on the parts.
                return String.Format(FORMAT_NUMER_UMOWY, m_strProjektNumerUmowy_IDWP, m_strProjektNumerUmowy_REG,
                     m_strProjektNumerUmowy_NRK, m_strProjektNumerUmowy_ROK, m_strProjektNumerUmowy_NR);
            }
            set
            {
                // When XML is read, this setter receives the composed number and stores it in a
                // separate field. The parts are restored from their own elements, which the getter
                // then joins again.
                m_strProjektNumerUmowy = value;
            }
        }

        /// <summary>
        /// IDWP sekcji NUMER UMOWY
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_NUMER_UMOWY_IDWP")]
        public string PROJEKT_NUMER_UMOWY_IDWP
        {
            get
            {
                return m_strProjektNumerUmowy_IDWP;
            }
            set
            {
                m_strProjektNumerUmowy_IDWP = value;
            }
        }


        /// <summary>
        /// sekcja REG NUMER UMOWY
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_NUMER_UMOWY_REG")]
        public string PROJEKT_NUMER_UMOWY_REG
        {
            get
            {
                return m_strProjektNumerUmowy_REG;
            }
            set
            {
                m_strProjektNumerUmowy_REG = value;
            }
        }
        /// <summary>
        /// sekcja REG NUMER UMOWY
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_NUMER_UMOWY_REG_DLA_FORM
        {
            get
            {
                return m_strProjektNumerUmowy_REG;
            }
            set
            {
                // pojedynczy i pierwszy proj przychodzi z propozycją nowego wniosku (tzn. z danymi REG, RIK  w inst i tym samym w proj)
                // nie może być sytuacji że odświeżając proj mam odczytać z niego wartość innych pól w inst
                // odwołanie się w propery do parenta jest rozwiązaniem zamiast modyfikacji logiki w main
                m_strProjektNumerUmowy_REG = value;
                // The local part is set first, then the value is copied into the parent's
                // application-number REG part. If PARENT is null this line throws
                // NullReferenceException after the local field has already changed.
                PARENT.INSTYTUCJE_NUMER_WNIOSKU_REG = value;
            }
        }

        /// <summary>
        /// sekcja NRK NUMER UMOWY
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_NUMER_UMOWY_NRK")]
        public string PROJEKT_NUMER_UMOWY_NRK
        {
            get
            {
                return m_strProjektNumerUmowy_NRK;
            }
            set
            {
                m_strProjektNumerUmowy_NRK = value;
            }
        }
        /// <summary>
        /// sekcja NRK NUMER UMOWY
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_NUMER_UMOWY_NRK_DLA_FORM
        {
            get
            {
                return m_strProjektNumerUmowy_NRK;
            }
            set
            {
                // jak wyżej
                m_strProjektNumerUmowy_NRK = value;
                // Needs PARENT in the same way. The plain PROJEKT_NUMER_UMOWY_NRK setter, which
                // XML loading uses, does not touch the parent.
                PARENT.INSTYTUCJE_NUMER_WNIOSKU_NRK = value;
            }
        }

        /// <summary>
        /// sekcja ROK NUMER UMOWY
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_NUMER_UMOWY_ROK")]
        public string PROJEKT_NUMER_UMOWY_ROK
        {
            get
            {
                return m_strProjektNumerUmowy_ROK;
            }
            set
            {
                m_strProjektNumerUmowy_ROK = value;
            }
        }
        /// <summary>
        /// sekcja ROK NUMER UMOWY
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_NUMER_UMOWY_ROK_DLA_FORM
        {
            get
            {
                return m_strProjektNumerUmowy_ROK;
            }
            set
            {
                // jak wyżej
                m_strProjektNumerUmowy_ROK = value;
                // Same parent copy for the year part; a null PARENT throws here.
                PARENT.INSTYTUCJE_NUMER_WNIOSKU_ROK = value;
            }
        }

        /// <summary>
        /// sekcja NR NUMER UMOWY
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_NUMER_UMOWY_NR")]
        public string PROJEKT_NUMER_UMOWY_NR
        {
            get
            {
                return m_strProjektNumerUmowy_NR;
            }
            set
            {
                // NR has no form twin, so this part is never copied to the parent.
                m_strProjektNumerUmowy_NR = value;
            }
        }


        /// <summary>
        /// FLAGA WNIOSEK czy umowa (wejściowe konfiguracje obj)  - true - umowa / false - wniosek
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_UMOWA")]
        public bool FLAGA_UMOWA  // SERIALIZACJA
        {
            get
            {
                return m_bFlagaUmowa;
            }
            set
            {
                // Defaults to true, so a new object counts as an agreement until it is set to
                // false.
                m_bFlagaUmowa = value;
            }
        }


        /// <summary>
        /// FLAGA DECYZJA
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_DECYZJA")]
        public bool FLAGA_DECYZJA  // SERIALIZACJA
        {
            get
            {
                return m_bFlagaDecyzja;
            }
            set
            {
                m_bFlagaDecyzja = value;
            }
        }

        


        [System.Xml.Serialization.XmlElement("FLAGA_SPRAWOZDANIE")]
        public bool FLAGA_SPRAWOZDANIE  // SERIALIZACJA
        {
            get
            {
                return m_bFlagaSprawozdanie;
            }
            set
            {
                m_bFlagaSprawozdanie = value;
            }
        }
        /// <summary>
        /// FLAGA_SPRAWOZDANIE_NOT
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool FLAGA_SPRAWOZDANIE_NOT
        {
            get
            {
                // Read-only negation of the report flag. It has no setter and is kept out of the
                // XML.
                return !m_bFlagaSprawozdanie;
            }
        }
        /// <summary>
        /// FLAGA_PIERWSZY_WNIOSEK
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool FLAGA_PIERWSZY_WNIOSEK
        {
            get
            {
                return m_bFlagaPierwszyWniosek;
            }
            set
            {
                m_bFlagaPierwszyWniosek = value;
                // The flag is stored first. Setting it to true then forces the payment kind back
                // to PLATNOSC_ZALICZKOWA, while false leaves the payment as it was. For example,
                // payment "końcowa" followed by setting true gives "zaliczkowa".
                if (value == true)
                {
                    PROJEKT_PLATNOSC = PLATNOSC_ZALICZKOWA;
                }
            }
        }


        /// <summary>
        /// FLAGA_PIERWSZY_WNIOSEK
        /// UWAGA serializacja
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_PIERWSZY_WNIOSEK")]
        public bool FLAGA_PIERWSZY_WNIOSEK_2_XML  // SERIALIZACJA
        {
            get
            {
                return m_bFlagaPierwszyWniosek;
            }
            set
            {
                // Used when XML is read. It stores the flag without resetting the payment, so a
                // loaded flag of true and a loaded payment of "końcowa" both keep their values.
                m_bFlagaPierwszyWniosek = value;
            }
        }


      
        
        /// <summary>
        /// PŁATNOŚĆ
        /// </summary>
         [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_PLATNOSC 
        {
            get
            {
                // The same field as PROJEKT_PLATNOSC_2_XML. Only that twin is written to XML.
                return m_strProjektPlatnosc;
            }
            set
            {
                m_strProjektPlatnosc = value;
            }
        }


         /// <summary>
        /// PLATNOSC
        /// UWAGA Serializacja
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_PLATNOSC")]
        public string PROJEKT_PLATNOSC_2_XML  
        {
            get
            {
                return m_strProjektPlatnosc;
            }
            set
            {
                m_strProjektPlatnosc = value;
            }
        }




        /// <summary>
        /// KWOTA KWALIFIKOWANA
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal KWOTA_KWALI
        {
            get
            {
                return m_dKwotaKwal;
            }
            set
            {
                // Zero passes and only negative values throw a plain System.Exception; on a throw
                // the stored amount stays unchanged.
                if (value < 0)
                {
                    throw new System.Exception("Wartość musi być dodatnia");
                }
                m_dKwotaKwal = value;
            }
        }


        /// <summary>
        /// KWOTA_KWALI - pomocnicza właściwość formatująca powyzsze do obsługi serializacji
        /// UWAGA Serializacja
        /// </summary>
        [System.Xml.Serialization.XmlElement("KWOTA_KWALI")]
        public string KWOTA_KWALI_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dKwotaKwal);
            }
            set
            {
                // The XML path stores whatever CConvert parses and does not run the negative-value
                // check of KWOTA_KWALI.
                m_dKwotaKwal = CConvert.StringToDecimal(value);
            }
        }



        /// <summary>
        /// KWOTA WNIOSKOWANA DOFINANSOWANIA
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal KWOTA_WNIOSKOWANA
        {
            get
            {
                return m_dKwotaWnioskowana;
            }
            set
            {
                // Same rule as the eligible amount: negatives throw and leave the field as it was.
                if (value < 0)
                {
                    throw new System.Exception("Wartość musi być dodatnia");
                }
                m_dKwotaWnioskowana = value;
            }
        }


        /// <summary>
        /// KWOTA_WNIOSKOWANA - pomocnicza właściwość formatująca powyzsze do obsługi serializacji
        /// UWAGA Serializacja
        /// </summary>
        [System.Xml.Serialization.XmlElement("KWOTA_WNIOSKOWANA")]
        public string KWOTA_WNIOSKOWANA_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dKwotaWnioskowana);
            }
            set
            {
                // The XML path sets the field directly and skips the negative-value check.
                m_dKwotaWnioskowana = CConvert.StringToDecimal(value);
            }
        }


        /// <summary>
        /// powiązanie z pryorytetami
        /// </summary>
        public bool Priorytet9()
        {
            // This is a substring test, so "9.1" matches and so does "19.1". A null
            // PROJEKT_PRIORYTET throws.
            return (PROJEKT_PRIORYTET.Contains("9."));
        }

        /// <summary>
        /// priorytet inny niż 9
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool PRIOR9_INNI
        {
            get
            {
                // Just the negation of Priorytet9, with the same substring behaviour.
                return !Priorytet9();
            }
        }

        /// <summary>
        /// wszystkie działania         
        /// uwaga  public bool *Dzialanie41() nie jest serializowana
        /// </summary>
        public bool Dzialanie41
        {
            get
            {
                // Get-only, so XmlSerializer leaves it out of the XML even without XmlIgnore.
                // Because it uses Contains, "4.1" also matches texts such as "4.12" or "14.1".
                return (PROJEKT_DZIALANIE.Contains("4.1"));
            }
        }


        public bool Dzialanie42
        {
            get
            {
                // Same substring test and the same get-only exclusion from XML as Dzialanie41.
                return (PROJEKT_DZIALANIE.Contains("4.2"));
            }
        }

        public bool Dzialanie44
        {
            get
            {
                // Substring test for "4.4"; "4.45" would also match.
                return (PROJEKT_DZIALANIE.Contains("4.4"));

            }
        }

        public bool Dzialanie45
        {
            get
            {
                return (PROJEKT_DZIALANIE.Contains("4.5"));
            }
        }

        public bool Dzialanie51
        {
            get
            {
                // Same pattern for "5.1"; it throws if PROJEKT_DZIALANIE is null.
                return (PROJEKT_DZIALANIE.Contains("5.1"));
            }
        }

        public bool Dzialanie61
        {
            get
            {
                return (PROJEKT_DZIALANIE.Contains("6.1"));
            }
        }

        public bool Dzialanie82
        {
            get
            {
                // Same pattern for "8.2".
                return (PROJEKT_DZIALANIE.Contains("8.2"));
            }
        }

        public bool Dzialanie84
        {
            get
            {
                // Same pattern for "8.4".
                return (PROJEKT_DZIALANIE.Contains("8.4"));
            }
        }

        /// <summary>
        /// ZGODNOSC FLAGA 
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_ZGODNOSC_POLITYKI")]
        public bool FLAGA_ZGODNOSC_POLITYKI
        {
            get
            {
                return m_bFlagaZgodnoscZasadyPolitykWspolnoty;
            }
            set
            {
                m_bFlagaZgodnoscZasadyPolitykWspolnoty = value;
            }
        }

        /// <summary>
        /// ZGODNOSC OPIS
        /// </summary>
        [System.Xml.Serialization.XmlElement("ZGODNOSC_OPIS")]
        public string ZGODNOSC_OPIS
        {
            get
            {
                return m_strZgodnoscOpis;
            }
            set
            {
                m_strZgodnoscOpis = value;
            }
        }

        [System.Xml.Serialization.XmlElement("PROMOCJA")]
        public string PROMOCJA
        {
            get
            {
                return m_strPromocja;
            }
            set
            {
                m_strPromocja = value;
            }
        }

        /// <summary>
        /// Read-only negation of FLAGA_ZGODNOSC_POLITYKI. It has no setter, so it is not
        /// serialized.
        /// </summary>
        public bool NOT_FLAGA_ZGODNOSC_POLITYKI
        {
            get
            {
                return !m_bFlagaZgodnoscZasadyPolitykWspolnoty;
            }
        }









        /// <summary>
        /// numer projektu IDWP
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_IDWP")]
        public string PROJEKT_IDWP
        {
            get
            {
                return m_strProjektNumerProjektu_IDWP;
            }
            set
            {
                m_strProjektNumerProjektu_IDWP = value;
            }
        }
        /// <summary>
        /// Unlike the REG, NRK and ROK form setters, this one only changes the project part and
        /// copies nothing into the contract number or the parent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_IDWP_DLA_FORM
        {
            get
            {
                return m_strProjektNumerProjektu_IDWP;
            }
            set
            {
                m_strProjektNumerProjektu_IDWP = value;
            }
        }


        /// <summary>
        /// numer projektu REG
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_REG")]
        public string PROJEKT_REG
        {
            get
            {
                return m_strProjektNumerProjektu_REG;
            }
            set
            {
                m_strProjektNumerProjektu_REG = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_REG_DLA_FORM
        {
            get
            {
                return m_strProjektNumerProjektu_REG;
            }
            set
            {
                m_strProjektNumerProjektu_REG = value;
                // This starts a chain: the contract REG form setter then copies the value into
                // PARENT. Setting "R" therefore updates the project part, the contract part and
                // the parent's REG, and it requires PARENT to be set.
                PROJEKT_NUMER_UMOWY_REG_DLA_FORM = value;
            }
        }


        /// <summary>
        /// numer projektu NRK
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_NRK")]
        public string PROJEKT_NRK
        {
            get
            {
                return m_strProjektNumerProjektu_NRK;
            }
            set
            {
                m_strProjektNumerProjektu_NRK = value;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_NRK_DLA_FORM
        {
            get
            {
                return m_strProjektNumerProjektu_NRK;
            }
            set
            {
                m_strProjektNumerProjektu_NRK = value;
                // Same chain for NRK: project part, then contract part, then parent.
                PROJEKT_NUMER_UMOWY_NRK_DLA_FORM = value;
            }
        }
        /// <summary>
        /// numer projektu ROK
        /// </summary>
        [System.Xml.Serialization.XmlElement("PROJEKT_ROK")]
        public string PROJEKT_ROK
        {
            get
            {
                return m_strProjektNumerProjektu_ROK;
            }
            set
            {
                m_strProjektNumerProjektu_ROK = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_ROK_DLA_FORM
        {
            get
            {
                return m_strProjektNumerProjektu_ROK;
            }
            set
            {
                m_strProjektNumerProjektu_ROK = value;
                // Same chain for ROK, and it also depends on PARENT.
                PROJEKT_NUMER_UMOWY_ROK_DLA_FORM = value;
            }
        }

        /// <summary>
        /// NUMER PROJEKTU
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PROJEKT_NUMER
        {
            get
            {
                // Joins the four parts. For example, "X", "R", "N" and "Y" give "X-R-N/Y", and all
                // parts empty give "--/". The property is kept out of the XML, so the parts carry
                // the number.
                return String.Format(FORMAT_NUMER_PROJEKTU, m_strProjektNumerProjektu_IDWP, m_strProjektNumerProjektu_REG,
                     m_strProjektNumerProjektu_NRK, m_strProjektNumerProjektu_ROK);
            }
            set
            {
                m_strProjektNumerUmowy = value;
            }
        }
        #endregion

        // konstruktor
        public CProjekt()
        {


        }






    }
}
