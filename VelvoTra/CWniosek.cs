/*
 * Models one application form for XML round-tripping. Typed date and amount properties are marked
 * XmlIgnore and shadowed by string twins that convert through CConvert. Each table lives in a
 * lazily created list, mirrored by an array property whose setter re-parents the loaded rows. Init
 * methods seed the preset rows that the flag-based lookups and the validations later require.
 * Adding or removing a task edits the financial-progress, material-progress and document lists
 * together and then renumbers them. Sprawdz runs the section checks, returning errors and
 * appending warnings to the caller's list, and PrzedZapisem numbers the document rows before
 * saving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using GWPBaseObj;
using BravaTor;
using OMUtils;

using GWOPConversion;

namespace VelvoTra
{
    /// <summary>
    /// Serialized under the WNIOSEK root element with IsNullable false, so a null instance is not
    /// written as an xsi:nil element. Every property carries an explicit XmlElement, XmlAttribute
    /// or XmlIgnore attribute, and these decide the element and attribute names in the file.
    /// </summary>
    [XmlRootAttribute("WNIOSEK", IsNullable = false)]
    public class CWniosek : CWniosekBase
    {
        /// <summary>
        /// Backing list for the financial-progress table. It stays null until first read through
        /// PostepFinansowy, and InicjujPostepFinansowy replaces it wholesale. Row order carries
        /// meaning: task rows, each followed directly by its personnel row, come first and the
        /// preset summary rows come after. DodajZadanie, PostepFinansowy_UsunZadanie,
        /// PrzenumerujZadania and SprawdzZestawienieDokumentów all rely on that pairing.
        /// </summary>
        private List<CPostepFinansowyPozycja> m_listPostepFinansowy;
        /// <summary>
        /// The two funding-source lists are filled by their Inicjuj methods with one row per source
        /// flag plus a closing summary row. They are searched by flag, never by position.
        /// </summary>
        private List<CInstytucjeZrodlaSfinansowania> m_listInstytucjeZrodlaFinansowania;
        private List<CZrodlaFinansowaniaPozycja> m_listZrodlaFinansowania;

        /// <summary>
        /// Backing fields for the attachment options, all starting false. The table attachment
        /// field in the ZAŁĄCZNIKI region starts true instead, so a new form has the document list
        /// enabled through ENABLED_DLA_ZESTAWIENIA.
        /// </summary>
        private bool m_bZalacznikiWydruk = false;
        private bool m_bZalacznikiBrakWydatkow = false;
        private bool m_bZalacznikiSzczegolowaCharakterystyka = false;
        private bool m_bZalacznikiWyciag = false;
        private bool m_bZalacznikiRapKas = false;
        /// <summary>
        /// Gate for SprawdzNip. While it is false, BENEFICJENT_NIP is accepted without any format
        /// validation.
        /// </summary>
        private bool m_bWalidujNip = false;

        private List<CHarmonogramPlatnosciPozycja> m_listHarmonogram;
        /// <summary>
        /// Rebuilt from scratch on every read of HarmonogramDlaKSI, so it only holds the last
        /// computed result and is never read as a source of data.
        /// </summary>
        private List<CHarmonogramDoKSI> m_listHarmonogramDlaKSI;

        /// <summary>
        /// The document list mixes several row kinds told apart by flags: task headers, task
        /// documents, per-task RAZEM rows, an all-tasks summary, the indirect-costs header, its
        /// documents, its summary and an overall summary. The insertion helpers compute positions
        /// from these flags, so the relative order must be preserved when the list is edited
        /// directly.
        /// </summary>
        private List<CZestawienieDokumentowPozycja> m_listZestawienieDokumentow;

        /// <summary>
        /// One material-progress row per task, kept in task order. PrzenumerujZadania relabels
        /// these rows purely by their position.
        /// </summary>
        private List<CPostepRzeczowyPozycja> m_listPostepRzeczowy;

        private List<CUzyskanyPrzychodPozycja> m_listUzyskanyPrzychod;

        private List<CRozliczenieKwotyPozycja> m_listRozliczenieKwoty;

        private List<CKorektyFinansowePozycja> m_listKorektyFinansowe;

        /// <summary>
        /// Pattern for composed numbers. The four literal separators add four characters, so the
        /// length check of 26 in SprawdzNumer leaves 22 characters for the five parts together.
        /// </summary>
        public static string FORMAT_NUMER_UMOWY = "{0}-{1}-{2}/{3}-{4}";

        // INSTYTUCJA POŚREDNICZĄCA
        #region INSTYTUCJA POŚREDNICZĄCA
        private System.Nullable<System.DateTime> m_dtInstytucjeDataWplywu = null;
        /// <summary>
        /// Typed view of the receipt date for code, where null means no date. The XML form goes
        /// through the string twin below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Nullable<System.DateTime> INSTYTUCJE_DATA_WPLYWU
        {
            get
            {
                return m_dtInstytucjeDataWplywu;
            }
            set
            {
                m_dtInstytucjeDataWplywu = value;
            }
        }
        /// <summary>
        /// Serialized as an attribute through CConvert's nullable-date helpers. The setter writes
        /// the field directly, so loading restores the stored value without passing through
        /// INSTYTUCJE_DATA_WPLYWU.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_DATA_WPLYWU")]
        public string INSTYTUCJE_DATA_WPLYWU_2_XML
        {
            get
            {
                return CConvert.NullableDateToString(m_dtInstytucjeDataWplywu);
            }
            set
            {
                m_dtInstytucjeDataWplywu = CConvert.StringToNullableDate(value);
            }
        }

        private string m_strInstytucjePodpis = "";
        [XmlAttribute("INSTYTUCJE_PODPIS")]
        public string INSTYTUCJE_PODPIS
        {
            get
            {
                return m_strInstytucjePodpis;
            }
            set
            {
                m_strInstytucjePodpis = value;
            }
        }

        private string m_strInstytucjeNumerWniosku = "";
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU")]
        public string INSTYTUCJE_NUMER_WNIOSKU
        {
            // Builds the application number from the project's IDWP part plus this object's own
            // REG, NRK, ROK and NR parts, using FORMAT_NUMER_UMOWY. For parts A, B, C, D and E the
            // result is A-B-C/D-E.
            get
            {
                return string.Format(FORMAT_NUMER_UMOWY, m_strProjektNumerUmowy_IDWP, m_strInstytucjeNumerWnioskuREG, m_strInstytucjeNumerWnioskuNRK, m_strInstytucjeNumerWnioskuROK, m_strInstytucjeNumerWnioskuNR);
            }
            set
            {
                m_strInstytucjeNumerWniosku = value;
            }
        }
        /// <summary>
        /// The *_DLA_FORM setters in the PROJEKT region write REG, NRK and ROK here at the same
        /// moment as the matching contract-number parts. NR has no such mirror and is set only
        /// through its own property.
        /// </summary>
        private string m_strInstytucjeNumerWnioskuREG = "";
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_REG")]
        public string INSTYTUCJE_NUMER_WNIOSKU_REG
        {
            get
            {
                return m_strInstytucjeNumerWnioskuREG;
            }
            set
            {
                m_strInstytucjeNumerWnioskuREG = value;
            }
        }

        private string m_strInstytucjeNumerWnioskuNRK = "";
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_NRK")]
        public string INSTYTUCJE_NUMER_WNIOSKU_NRK
        {
            get
            {
                return m_strInstytucjeNumerWnioskuNRK;
            }
            set
            {
                m_strInstytucjeNumerWnioskuNRK = value;
            }
        }

        private string m_strInstytucjeNumerWnioskuROK = "";
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_ROK")]
        public string INSTYTUCJE_NUMER_WNIOSKU_ROK
        {
            get
            {
                return m_strInstytucjeNumerWnioskuROK;
            }
            set
            {
                m_strInstytucjeNumerWnioskuROK = value;
            }
        }

        private string m_strInstytucjeNumerWnioskuNR = "";
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_NR")]
        public string INSTYTUCJE_NUMER_WNIOSKU_NR
        {
            get
            {
                return m_strInstytucjeNumerWnioskuNR;
            }
            set
            {
                m_strInstytucjeNumerWnioskuNR = value;
            }
        }

        /// <summary>
        /// Amount for position 9a. SprawdzKwoty requires INSTYTUCJE_9B not to exceed it. Unlike
        /// KWOTA_KWALI, this setter accepts negative values.
        /// </summary>
        private decimal m_dInstytucjeKwotaWydatkowKwalifikowanych = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_KWALI
        {
            get
            {
                return m_dInstytucjeKwotaWydatkowKwalifikowanych;
            }
            set
            {
                m_dInstytucjeKwotaWydatkowKwalifikowanych = value;
            }
        }
        /// <summary>
        /// Attribute form of 9a. The setter assigns the backing field directly, the same pattern
        /// every _2_XML property in this class follows.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_KWOTA_KWALI")]
        public string INSTYTUCJE_KWOTA_KWALI_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dInstytucjeKwotaWydatkowKwalifikowanych);
            }
            set
            {
                m_dInstytucjeKwotaWydatkowKwalifikowanych = CConvert.StringToDecimal(value);
            }
        }

        /// <summary>
        /// Amount for position 10a, the upper bound for INSTYTUCJE_10B in SprawdzKwoty.
        /// </summary>
        private decimal m_dInstytucjeKwotaWydatkowUznanychDoRefundacji = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_WYDATKOW_DO_REFUNDACJI
        {
            get
            {
                return m_dInstytucjeKwotaWydatkowUznanychDoRefundacji;
            }
            set
            {
                m_dInstytucjeKwotaWydatkowUznanychDoRefundacji = value;
            }
        }
        [XmlAttribute("INSTYTUCJE_KWOTA_WYDATKOW_DO_REFUNDACJI")]
        public string INSTYTUCJE_KWOTA_WYDATKOW_DO_REFUNDACJI_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dInstytucjeKwotaWydatkowUznanychDoRefundacji);
            }
            set
            {
                m_dInstytucjeKwotaWydatkowUznanychDoRefundacji = CConvert.StringToDecimal(value);
            }
        }

        private decimal m_dInstytucjePlatnoscZaliczkowa = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA
        {
            get
            {
                return m_dInstytucjePlatnoscZaliczkowa;
            }
            set
            {
                m_dInstytucjePlatnoscZaliczkowa = value;
            }
        }
        [XmlAttribute("INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA")]
        public string INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dInstytucjePlatnoscZaliczkowa);
            }
            set
            {
                m_dInstytucjePlatnoscZaliczkowa = CConvert.StringToDecimal(value);
            }
        }

        private System.Nullable<System.DateTime> m_dtInstytucjeDataZatwierdzenia = null;
        [XmlIgnore]
        public System.Nullable<System.DateTime> INSTYTUCJE_DATA_ZATWIERDZENIA
        {
            get
            {
                return m_dtInstytucjeDataZatwierdzenia;
            }
            set
            {
                m_dtInstytucjeDataZatwierdzenia = value;
            }
        }
        [XmlAttribute("INSTYTUCJE_DATA_ZATWIERDZENIA")]
        public string INSTYTUCJE_DATA_ZATWIERDZENIA_2_XML
        {
            get
            {
                return CConvert.NullableDateToString(m_dtInstytucjeDataZatwierdzenia);
            }
            set
            {
                m_dtInstytucjeDataZatwierdzenia = CConvert.StringToNullableDate(value);
            }
        }

        /// <summary>
        /// Position 9b must not exceed INSTYTUCJE_KWOTA_KWALI. For example, 9a = 1000 with 9b =
        /// 1200 makes SprawdzKwoty add an error on numericUpDown1, while 9b = 1000 passes because
        /// the test is strictly greater.
        /// </summary>
        private decimal m_dInstytucjeKwota9b = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal INSTYTUCJE_9B
        {
            get
            {
                return m_dInstytucjeKwota9b;
            }
            set
            {
                m_dInstytucjeKwota9b = value;
            }
        }
        [XmlAttribute("INSTYTUCJE_9B")]
        public string INSTYTUCJE_9B_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dInstytucjeKwota9b);
            }
            set
            {
                m_dInstytucjeKwota9b = CConvert.StringToDecimal(value);
            }
        }

        /// <summary>
        /// Position 10b sits between two bounds checked in SprawdzKwoty: at most 10a and at most
        /// 10c. With 10a = 500, 10b = 400 and 10c = 300, the first test passes and the second
        /// fails.
        /// </summary>
        private decimal m_dInstytucjeKwota10b = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal INSTYTUCJE_10B
        {
            get
            {
                return m_dInstytucjeKwota10b;
            }
            set
            {
                m_dInstytucjeKwota10b = value;
            }
        }
        [XmlAttribute("INSTYTUCJE_10B")]
        public string INSTYTUCJE_10B_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dInstytucjeKwota10b);
            }
            set
            {
                m_dInstytucjeKwota10b = CConvert.StringToDecimal(value);
            }
        }

        /// <summary>
        /// Position 10c must be at least 10b. It is compared only with 10b, never with 10a, so 10c
        /// may exceed 10a.
        /// </summary>
        private decimal m_dInstytucjeKwota10c = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal INSTYTUCJE_10C
        {
            get
            {
                return m_dInstytucjeKwota10c;
            }
            set
            {
                m_dInstytucjeKwota10c = value;
            }
        }
        [XmlAttribute("INSTYTUCJE_10C")]
        public string INSTYTUCJE_10C_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dInstytucjeKwota10c);
            }
            set
            {
                m_dInstytucjeKwota10c = CConvert.StringToDecimal(value);
            }
        }

        #endregion

        //ZAŁĄCZNIKI
        #region ZAŁĄCZNIKI
        private bool m_bZalacznikiTabela = true;
        /// <summary>
        /// Defaults to true through m_bZalacznikiTabela. ENABLED_DLA_ZESTAWIENIA returns this value
        /// unchanged for the form.
        /// </summary>
        [XmlElement("ZALACZNIK_TABELA")]
        public bool ZALACZNIK_TABELA
        {
            get
            {
                return m_bZalacznikiTabela;
            }
            set
            {
                m_bZalacznikiTabela = value;
            }
        }
        [XmlElement("ZALACZNIK_WYDRUK")]
        public bool ZALACZNIK_WYDRUK
        {
            get
            {
                return m_bZalacznikiWydruk;
            }
            set
            {
                m_bZalacznikiWydruk = value;
            }
        }

        /// <summary>
        /// When true, SprawdzZalaczniki demands an empty document list and zero period spending in
        /// the total financial row, and SprawdzProjekt stops warning about a zero KWOTA_KWALI.
        /// </summary>
        [XmlElement("ZALACZNIK_BRAK_WYDATKOW")]
        public bool ZALACZNIK_BRAK_WYDATKOW
        {
            get
            {
                return m_bZalacznikiBrakWydatkow;
            }
            set
            {
                m_bZalacznikiBrakWydatkow = value;
            }
        }

        [XmlElement("ZALACZNIK_SZCZEGOLOWA_CHARAKTERYSTYKA")]
        public bool ZALACZNIK_SZCZEGOLOWA_CHARAKTERYSTYKA
        {
            get
            {
                return m_bZalacznikiSzczegolowaCharakterystyka;
            }
            set
            {
                m_bZalacznikiSzczegolowaCharakterystyka = value;
            }
        }

        [XmlElement("ZALACZNIK_WYCIAG")]
        public bool ZALACZNIK_WYCIAG
        {
            get
            {
                return m_bZalacznikiWyciag;
            }
            set
            {
                m_bZalacznikiWyciag = value;
            }
        }

        [XmlElement("ZALACZNIK_RAPORT_KASOWY")]
        public bool ZALACZNIK_RAPORT_KASOWY
        {
            get
            {
                return m_bZalacznikiRapKas;
            }
            set
            {
                m_bZalacznikiRapKas = value;
            }
        }
        #endregion

        // BENEFICJENT
        #region BENEFICJENT
        string m_strBeneficjentNazwa = "";
        [XmlElement("BENEFICJENT_NAZWA")]
        public string BENEFICJENT_NAZWA
        {
            get
            {
                return m_strBeneficjentNazwa;
            }
            set
            {
                m_strBeneficjentNazwa = value;
            }
        }

        string m_strBeneficjentNIP = "";
        /// <summary>
        /// Serialized as an attribute, while the other beneficiary fields are elements. SprawdzNip
        /// checks it only when m_bWalidujNip is true, and an empty value passes there.
        /// </summary>
        [XmlAttribute("BENEFICJENT_NIP")]
        public string BENEFICJENT_NIP
        {
            get
            {
                return m_strBeneficjentNIP;
            }
            set
            {
                m_strBeneficjentNIP = value;
            }
        }

        /// <summary>
        /// Contact for financial progress. SprawdzBeneficjenta requires first name, surname, phone
        /// and e-mail to be non-empty, while fax is not checked. SprawdzEmail and SprawdzTelefon
        /// also run the Utils format checks on this e-mail and phone.
        /// </summary>
        string m_strBeneficjentOsobaPostepFinansowy_IMIE = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_FINANSOWY_IMIE")]
        public string BENEFICJENT_OSOBA_POSTEP_FINANSOWY_IMIE
        {
            get
            {
                return m_strBeneficjentOsobaPostepFinansowy_IMIE;
            }
            set
            {
                m_strBeneficjentOsobaPostepFinansowy_IMIE = value;
            }
        }

        string m_strBeneficjentOsobaPostepFinansowy_NAZWISKO = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_FINANSOWY_NAZWISKO")]
        public string BENEFICJENT_OSOBA_POSTEP_FINANSOWY_NAZWISKO
        {
            get
            {
                return m_strBeneficjentOsobaPostepFinansowy_NAZWISKO;
            }
            set
            {
                m_strBeneficjentOsobaPostepFinansowy_NAZWISKO = value;
            }
        }

        string m_strBeneficjentOsobaPostepFinansowy_TELEFON = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_FINANSOWY_TELEFON")]
        public string BENEFICJENT_OSOBA_POSTEP_FINANSOWY_TELEFON
        {
            get
            {
                return m_strBeneficjentOsobaPostepFinansowy_TELEFON;
            }
            set
            {
                m_strBeneficjentOsobaPostepFinansowy_TELEFON = value;
            }
        }

        string m_strBeneficjentOsobaPostepFinansowy_FAX = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_FINANSOWY_FAX")]
        public string BENEFICJENT_OSOBA_POSTEP_FINANSOWY_FAX
        {
            get
            {
                return m_strBeneficjentOsobaPostepFinansowy_FAX;
            }
            set
            {
                m_strBeneficjentOsobaPostepFinansowy_FAX = value;
            }
        }

        string m_strBeneficjentOsobaPostepFinansowy_EMAIL = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_FINANSOWY_EMAIL")]
        public string BENEFICJENT_OSOBA_POSTEP_FINANSOWY_EMAIL
        {
            get
            {
                return m_strBeneficjentOsobaPostepFinansowy_EMAIL;
            }
            set
            {
                m_strBeneficjentOsobaPostepFinansowy_EMAIL = value;
            }
        }

        /// <summary>
        /// Contact for material progress, with the same four required fields as the financial
        /// contact. Its errors are reported against label8 instead of label2.
        /// </summary>
        string m_strBeneficjentOsobaPostepRzeczowy_IMIE = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_RZECZOWY_IMIE")]
        public string BENEFICJENT_OSOBA_POSTEP_RZECZOWY_IMIE
        {
            get
            {
                return m_strBeneficjentOsobaPostepRzeczowy_IMIE;
            }
            set
            {
                m_strBeneficjentOsobaPostepRzeczowy_IMIE = value;
            }
        }

        string m_strBeneficjentOsobaPostepRzeczowy_NAZWISKO = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_RZECZOWY_NAZWISKO")]
        public string BENEFICJENT_OSOBA_POSTEP_RZECZOWY_NAZWISKO
        {
            get
            {
                return m_strBeneficjentOsobaPostepRzeczowy_NAZWISKO;
            }
            set
            {
                m_strBeneficjentOsobaPostepRzeczowy_NAZWISKO = value;
            }
        }

        string m_strBeneficjentOsobaPostepRzeczowy_TELEFON = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_RZECZOWY_TELEFON")]
        public string BENEFICJENT_OSOBA_POSTEP_RZECZOWY_TELEFON
        {
            get
            {
                return m_strBeneficjentOsobaPostepRzeczowy_TELEFON;
            }
            set
            {
                m_strBeneficjentOsobaPostepRzeczowy_TELEFON = value;
            }
        }

        string m_strBeneficjentOsobaPostepRzeczowy_FAX = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_RZECZOWY_FAX")]
        public string BENEFICJENT_OSOBA_POSTEP_RZECZOWY_FAX
        {
            get
            {
                return m_strBeneficjentOsobaPostepRzeczowy_FAX;
            }
            set
            {
                m_strBeneficjentOsobaPostepRzeczowy_FAX = value;
            }
        }

        string m_strBeneficjentOsobaPostepRzeczowy_EMAIL = "";
        [XmlElement("BENEFICJENT_OSOBA_POSTEP_RZECZOWY_EMAIL")]
        public string BENEFICJENT_OSOBA_POSTEP_RZECZOWY_EMAIL
        {
            get
            {
                return m_strBeneficjentOsobaPostepRzeczowy_EMAIL;
            }
            set
            {
                m_strBeneficjentOsobaPostepRzeczowy_EMAIL = value;
            }
        }

        /// <summary>
        /// Declaration text preset on every new object. Because it is an XML element, loading a
        /// file replaces it with whatever text the file stores.
        /// </summary>
        string m_strBeneficjentOświadczenieFormula = "Ja, niżej podpisany, niniejszym oświadczam, że informacje zawarte we wniosku są zgodne z prawdą, a wydatki wykazane we wniosku są zgodne z zatwierdzonym budżetem projektu, zostały zapłacone oraz nie są współfinansowane z innych wspólnotowych instrumentów finansowych. Jestem świadomy odpowiedzialności karnej wynikającej z art. 271 kodeksu karnego, dotyczącej poświadczania nieprawdy co do okoliczności mającej znaczenie prawne.";
        [XmlElement("BENEFICJENT_OSWIADCZENIE_FORMULA")]
        public string BENEFICJENT_OSWIADCZENIE_FORMULA
        {
            get
            {
                return m_strBeneficjentOświadczenieFormula;
            }
            set
            {
                m_strBeneficjentOświadczenieFormula = value;
            }
        }

        string m_strBeneficjentOświadczenieMiejscowosc = "";
        [XmlElement("BENEFICJENT_OSWIADCZENIE_MIEJSCOWOSC")]
        public string BENEFICJENT_OSWIADCZENIE_MIEJSCOWOSC
        {
            get
            {
                return m_strBeneficjentOświadczenieMiejscowosc;
            }
            set
            {
                m_strBeneficjentOświadczenieMiejscowosc = value;
            }
        }

        /// <summary>
        /// Set to the current time at construction. Loading from XML overwrites it through the
        /// string twin below, which uses the non-nullable CConvert date helpers.
        /// </summary>
        System.DateTime m_strBeneficjentOświadczenieData = System.DateTime.Now;
        [XmlIgnore]
        public System.DateTime BENEFICJENT_OSWIADCZENIE_DATA
        {
            get
            {
                return m_strBeneficjentOświadczenieData;
            }
            set
            {
                m_strBeneficjentOświadczenieData = value;
            }
        }
        [XmlElement("BENEFICJENT_OSWIADCZENIE_DATA")]
        public string BENEFICJENT_OSWIADCZENIE_DATA_2_XML
        {
            get
            {
                return CConvert.DateToString(m_strBeneficjentOświadczenieData);
            }
            set
            {
                m_strBeneficjentOświadczenieData = CConvert.StringToDate(value);
            }
        }

        /// <summary>
        /// Address fields. SprawdzBeneficjenta requires street, town and postcode, while house and
        /// flat numbers are not checked.
        /// </summary>
        string m_strBeneficjentSiedzibaUlica = "";
        [XmlElement("BENEFICJENT_SIEDZIBA_ULICA")]
        public string BENEFICJENT_SIEDZIBA_ULICA
        {
            get
            {
                return m_strBeneficjentSiedzibaUlica;
            }
            set
            {
                m_strBeneficjentSiedzibaUlica = value;
            }
        }

        string m_strBeneficjentSiedzibaNrDomu = "";
        [XmlElement("BENEFICJENT_SIEDZIBA_NRDOMU")]
        public string BENEFICJENT_SIEDZIBA_NRDOMU
        {
            get
            {
                return m_strBeneficjentSiedzibaNrDomu;
            }
            set
            {
                m_strBeneficjentSiedzibaNrDomu = value;
            }
        }

        string m_strBeneficjentSiedzibaNrLokalu = "";
        [XmlElement("BENEFICJENT_SIEDZIBA_NRLOKALU")]
        public string BENEFICJENT_SIEDZIBA_NRLOKALU
        {
            get
            {
                return m_strBeneficjentSiedzibaNrLokalu;
            }
            set
            {
                m_strBeneficjentSiedzibaNrLokalu = value;
            }
        }

        string m_strBeneficjentSiedzibaMiejscowosc = "";
        [XmlElement("BENEFICJENT_SIEDZIBA_MIEJSCOWOSC")]
        public string BENEFICJENT_SIEDZIBA_MIEJSCOWOSC
        {
            get
            {
                return m_strBeneficjentSiedzibaMiejscowosc;
            }
            set
            {
                m_strBeneficjentSiedzibaMiejscowosc = value;
            }
        }

        string m_strBeneficjentSiedzibaKod = "";
        [XmlElement("BENEFICJENT_SIEDZIBA_KOD")]
        public string BENEFICJENT_SIEDZIBA_KOD
        {
            get
            {
                return m_strBeneficjentSiedzibaKod;
            }
            set
            {
                m_strBeneficjentSiedzibaKod = value;
            }
        }

        #endregion        

        /// <summary>
        /// Runs every section check against cWniosek in a set sequence and returns the blocking
        /// errors. Warnings are appended to ostrzezenia, which must be non-null and is not cleared
        /// first, so repeated calls accumulate entries. Each typeXForm argument is stored in the
        /// CError objects it produces, linking each message to the form that owns the named
        /// control.
        /// </summary>
        public static List<CError> Sprawdz(CWniosek cWniosek, Type typeBeneficjentForm, Type typeProjektForm, Type typeFinanse,
            Type typeHarmonogramForm, Type typeInformacjeForm, Type typeInstytucjeForm, Type typeZalacznikiForm, ref List<CError> ostrzezenia)
        {
            List<CError> lista = new List<CError>();

            // The call order fixes the message order in both lists: beneficiary, project, finance,
            // schedule, information, then attachments.
            cWniosek.SprawdzBeneficjenta(ref lista, typeBeneficjentForm, typeInstytucjeForm);
            cWniosek.SprawdzProjekt(ref lista, typeProjektForm, ref ostrzezenia);
            cWniosek.SprawdzFinanse(ref lista, ref ostrzezenia, typeFinanse);
            cWniosek.SprawdzHarmonogram(ref lista, typeHarmonogramForm);
            cWniosek.SprawdzInformacje(ref lista, typeInformacjeForm);
            // ostrzezenia is passed as SprawdzZalaczniki's lista parameter, so attachment findings
            // land among the warnings and never block.
            cWniosek.SprawdzZalaczniki(ref ostrzezenia, typeZalacznikiForm);

            return lista;
        }

        /// <summary>
        /// Active only when the no-expenses option is chosen. It then counts task and indirect
        /// document rows and reads WYDATKI_OKRES of the total financial row. That row must already
        /// exist through InicjujPostepFinansowy or loading, or the property access throws.
        /// </summary>
        void SprawdzZalaczniki(ref List<CError> lista, Type typeZalacznikiForm)
        {
            if (ZALACZNIK_BRAK_WYDATKOW)
            {
                if (ZestawienieDokumentow_Dokumenty_Policz() > 0)
                {
                    string blad = "W załączniku 1 wykazano wydatki, a w sekcji Załączniki wybrano brak wydatków";
                    lista.Add(new CError("radioButtonBrak", blad, "ZAŁĄCZNIKI: " + blad, typeZalacznikiForm));
                }
                if (DajWierszPostepFinansowy_KosztyOgolem().WYDATKI_OKRES > 0)
                {
                    string blad = "W tabeli 4 wykazano wydatki, a w sekcji Załączniki wybrano brak wydatków";
                    lista.Add(new CError("radioButtonBrak", blad, "ZAŁĄCZNIKI: " + blad, typeZalacznikiForm));
                }
            }
        }

        /// <summary>
        /// Corrective actions must be described exactly when the project is marked non-compliant.
        /// Unchecked compliance with empty DZIALANIA_NAPRAWCZE fails, and checked compliance with
        /// non-empty text fails too. The tests compare against "", so whitespace-only text counts
        /// as filled.
        /// </summary>
        void SprawdzInformacje(ref List<CError> lista, Type typeInformacjeForm)
        {
            if (!this.CZY_REALIZACJA_ZGODNA_Z_ZASADAMI_POLITYKI_WSPOLNOTY && this.DZIALANIA_NAPRAWCZE == "")
            {
                lista.Add(new CError("checkBox1", "Brak działań naprawczych w przypadku niezgodności z zasadami polityk wspólnoty", "INFORMACJE: Brak działań naprawczych w przypadku niezgodności z zasadami polityk wspólnoty", typeInformacjeForm));
            }

            if (this.CZY_REALIZACJA_ZGODNA_Z_ZASADAMI_POLITYKI_WSPOLNOTY && this.DZIALANIA_NAPRAWCZE != "")
            {
                lista.Add(new CError("checkBox1", "Wprowadzono działania naprawcze mimo zgodności z zasadami polityk wspólnoty", "INFORMACJE: Wprowadzono działania naprawcze mimo zgodności z zasadami polityk wspólnoty", typeInformacjeForm));
            }

            if (this.PLANOWANY_PRZEBIEG_REALIZACJI == "")
            {
                lista.Add(new CError("labelErr11", "Nie uzupełniono zakładki 11", "INFORMACJE: Nie uzupełniono zakładki 11", typeInformacjeForm));
            }

        }

        /// <summary>
        /// Checks each payment row for reversed dates and for overlap with the row before it, then
        /// checks HARMONOGRAM_FLAGA against whether any rows exist. Rows are compared in list
        /// order, so the schedule must be entered chronologically or later rows report overlaps.
        /// </summary>
        void SprawdzHarmonogram(ref List<CError> lista, Type typeHarmonogramForm)
        {
            // Carries the previous row's end date. It starts at an early constant so the first row
            // is compared only against that.
            DateTime tmpDateTime = new DateTime(1900, 1, 1);

            foreach (CHarmonogramPlatnosciPozycja pozycja in this.Harmonogram)
            {
                // One-based row number for the messages. IndexOf returns the position of the first
                // matching reference.
                int numerWiersza = this.Harmonogram.IndexOf(pozycja) + 1;

                if (pozycja.DATA_OD > pozycja.DATA_DO)
                    lista.Add(new CError("label_harmonogtram_error", "Błędne daty w harmonogramie dla wiersza " + numerWiersza, "HARMONOGRAM: Błędne daty w harmonogramie dla wiersza " + numerWiersza, typeHarmonogramForm));

                // Only the date parts are compared, so times of day are dropped. Because the test
                // is <=, a row starting on the same day the previous one ended counts as an
                // overlap: a previous end on day 10 forces the next start to day 11 or later.
                DateTime d1 = new DateTime(pozycja.DATA_OD.Year, pozycja.DATA_OD.Month, pozycja.DATA_OD.Day);
                DateTime d2 = new DateTime(tmpDateTime.Year, tmpDateTime.Month, tmpDateTime.Day);

                if (d1 <= d2)
                    lista.Add(new CError("label_harmonogtram_error", "Zakres dat w wierszu " + numerWiersza + " nachodzi na poprzedni wiersz", "HARMONOGRAM: Zakres dat w wierszu " + numerWiersza + " nachodzi na poprzedni wiersz", typeHarmonogramForm));

                // Updated even when this row failed the checks above, so each row is always
                // compared with its immediate predecessor.
                tmpDateTime = pozycja.DATA_DO;
            }

            if (this.HARMONOGRAM_FLAGA && this.Harmonogram.Count == 0)
            {
                string err = "Zaznaczono flagę Harmonogram a nie został on uzupełniony";
                lista.Add(new CError("checkBox1",err , "HARMONOGRAM: " + err, typeHarmonogramForm));
            }

            if (this.HARMONOGRAM_FLAGA == false && this.Harmonogram.Count != 0)
            {
                string err = "Nie zaznaczono flagi Harmonogram a został on uzupełniony";
                lista.Add(new CError("checkBox1", err, "HARMONOGRAM: " + err, typeHarmonogramForm));
            }

            // A requested amount with no schedule rows is an error whatever HARMONOGRAM_FLAGA
            // says. It can therefore appear alongside the flag mismatch error above.
            if (this.KWOTA_WNIOSKOWANA > 0 && Harmonogram.Count == 0)
            {
                string err = "Jesli uzupełniono pole 2.10 (Wnioskowana kwota) należy uzupełnić również harmonogram";
                lista.Add(new CError("label_harmonogtram_error", err, "HARMONOGRAM: " + err, typeHarmonogramForm));
            }
        }

        /// <summary>
        /// Financial checks. The first three compare the "of which" rows with the total, column by
        /// column, and only warn. The flag and list consistency checks, the document checks and the
        /// settlement check add errors.
        /// </summary>
        void SprawdzFinanse(ref List<CError> lista, ref List<CError> ostrzezenia, Type typeFinanse)
        {
            // Each of these lookups returns null when its row is missing, and the comparisons
            // below would then throw. The preset rows from InicjujPostepFinansowy, or equivalent
            // rows loaded from XML, must therefore be present.
            CPostepFinansowyPozycja Ogolem = this.DajWierszPostepFinansowy_KosztyOgolem();
            CPostepFinansowyPozycja tempVAT = this.DajWierszPostepFinansowy_VAT();
            CPostepFinansowyPozycja tempCross = this.DajWierszPostepFinansowy_Cross();
            CPostepFinansowyPozycja tempNiepieniężny = this.DajWierszPostepFinansowy_Niepieniezny();
            CPostepFinansowyPozycja tempPomocPubliczna = this.DajWierszPostepFinansowy_PomocPubliczna();
            // The four sub-rows are summed, not compared one by one. A total of 100 with VAT 30,
            // cross-financing 20, in-kind 40 and public aid 20 gives 110 > 100 and a warning, even
            // though no single sub-row exceeds the total.
            if (Ogolem.WYDATKI_KWAL_POCZATEK < (tempVAT.WYDATKI_KWAL_POCZATEK + tempCross.WYDATKI_KWAL_POCZATEK + tempNiepieniężny.WYDATKI_KWAL_POCZATEK + tempPomocPubliczna.WYDATKI_KWAL_POCZATEK))
            {
                CError tmpError = new CError();
                tmpError.ControlName = "label_postep_finansowy_blad";
                tmpError.ErrorDescriptionForCTRL = "Wartość w wierszu „w tym VAT”, „w tym cross-financing”, „w tym wkład niepieniężny” , „w tym objęte pomocą publiczną”  nie może być większa od wartości z wiersza „Ogółem”";
                tmpError.ErrorDecription = "FINANSE: " + tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeFinanse;
                ostrzezenia.Add(tmpError);
            }
            // Same sum rule for the current-period column.
            if (Ogolem.WYDATKI_OKRES < (tempVAT.WYDATKI_OKRES + tempCross.WYDATKI_OKRES + tempNiepieniężny.WYDATKI_OKRES + tempPomocPubliczna.WYDATKI_OKRES))
            {
                CError tmpError = new CError();
                tmpError.ControlName = "label_postep_finansowy_blad";
                tmpError.ErrorDescriptionForCTRL = "Wartość w wierszu „w tym VAT”, „w tym cross-financing”, „w tym wkład niepieniężny” , „w tym objęte pomocą publiczną” nie może być większa od wartości z wiersza „Ogółem”";
                tmpError.ErrorDecription = "FINANSE: " + tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeFinanse;
                ostrzezenia.Add(tmpError);
            }
            // Same sum rule for the requested column.
            if (Ogolem.WYDATKI_WNIOSKOWANE < (tempVAT.WYDATKI_WNIOSKOWANE + tempCross.WYDATKI_WNIOSKOWANE + tempNiepieniężny.WYDATKI_WNIOSKOWANE + tempPomocPubliczna.WYDATKI_WNIOSKOWANE))
            {
                CError tmpError = new CError();
                tmpError.ControlName = "label_postep_finansowy_blad";
                tmpError.ErrorDescriptionForCTRL ="Wartość w wierszu „w tym VAT”, „w tym cross-financing”, „w tym wkład niepieniężny” , „w tym objęte pomocą publiczną”  nie może być większa od wartości z wiersza „Ogółem”";
                tmpError.ErrorDecription = "FINANSE: "+tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeFinanse;
                ostrzezenia.Add(tmpError);
            }

            // The income flag and the income list must agree: unchecked with rows, or checked with
            // no rows, are both errors.
            if (!this.UZYSKANY_PRZYCHOD_FLAGA && this.UzyskanyPrzychod.Count > 0)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "checkBoxUP";
                tmpError.ErrorDescriptionForCTRL = "Odznaczono check box 'Uzyskany przychód' a na liście znajdują się elementy";
                tmpError.ErrorDecription = "FINANSE: " + tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeFinanse;
                lista.Add(tmpError);
            }
            if (this.UZYSKANY_PRZYCHOD_FLAGA && this.UzyskanyPrzychod.Count == 0)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "checkBoxUP";
                tmpError.ErrorDescriptionForCTRL = OPIS_BLEDU_FLAGA_PRZYCHOD_BRAK_ELEMENTOW;
                tmpError.ErrorDecription = "FINANSE: " + tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeFinanse;
                lista.Add(tmpError);
            }

            // The corrections flag and list must agree in both directions, mirroring the income
            // check above.
            if (this.KOREKTY_FINANSOWE_FLAGA && this.KorektyFinansowe.Count == 0)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "checkBoxKorekty";
                tmpError.ErrorDescriptionForCTRL = OPIS_BLEDU_FLAGA_KOREKTY_BRAK_ELEMENTOW;
                tmpError.ErrorDecription = "FINANSE: " + tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeFinanse;
                lista.Add(tmpError);
            }
            if (!this.KOREKTY_FINANSOWE_FLAGA && this.KorektyFinansowe.Count != 0)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "checkBoxKorekty";
                tmpError.ErrorDescriptionForCTRL = "Odznaczono check box 'Korekty finansowe' a lista nie jest pusta";
                tmpError.ErrorDecription = "FINANSE: " + tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeFinanse;
                lista.Add(tmpError);
            }
            // błędy na zestawieniach

            if (!this.ZESTAWIENIE_DOKUMENTOW_RPW_FLAGA && this.ZestawienieDokumentow_Dokumenty_Policz_Posrednie() > 0)
                lista.Add(new CError("checkBoxZestawienieRzeczywisteKoszty", "Na zestawieniu dokumentów znajdują sie koszty pośrednie mimo braku flagi kosztów poniesionych w rzeczywistości", "FINANSE: Na zestawieniu dokumentów znajdują sie koszty pośrednie mimo braku flagi kosztów poniesionych w rzeczywistości", typeFinanse));
            // Counterpart of the preceding check: flag set but no indirect document rows. Together
            // the two checks make the flag equivalent to having at least one indirect document
            // row.
            if (this.ZESTAWIENIE_DOKUMENTOW_RPW_FLAGA && this.ZestawienieDokumentow_Dokumenty_Policz_Posrednie() == 0)
                lista.Add(new CError("checkBoxZestawienieRzeczywisteKoszty", OPIS_BLEDU_ZESTAWIENIE_DOKUMENTOW_BRAK_POSREDNICH, "FINANSE: " + OPIS_BLEDU_ZESTAWIENIE_DOKUMENTOW_BRAK_POSREDNICH, typeFinanse));

            // Runs only while the corrections flag is set. Each correction's NR_WNIOSKU must pass
            // SprawdzNumer, so it must be non-null with length 26 and no underscore. The message
            // row number is the one-based list position.
            if (this.KOREKTY_FINANSOWE_FLAGA)
                foreach (CKorektyFinansowePozycja pozycja in this.KorektyFinansowe)
                    if (!SprawdzNumer(pozycja.NR_WNIOSKU))
                        lista.Add(new CError("label_korekty_error", "Błędny numer wniosku na korekcie finansowej - wiersz" + (this.KorektyFinansowe.IndexOf(pozycja) + 1).ToString(), "KOREKTY FINANSOWE: Błędny numer wniosku - wiersz" + (this.KorektyFinansowe.IndexOf(pozycja) + 1).ToString(), typeFinanse));


            // Both helpers append to the same error list. The first one depends on the task and
            // personnel pairing in PostepFinansowy.
            SprawdzZestawienieDokumentów(ref lista, typeFinanse);

            SprawdzDokumenty(ref lista, typeFinanse);

            // A non-zero current amount in the settlement table is an error unless advance payment
            // is selected. RozliczenieKwotyWypelniono needs the KRB row created by
            // InicjujRozliczenieKwoty or loaded from XML.
            if (this.RozliczenieKwotyWypelniono() && this.PROJEKT_PLATNOSC != PLATNOSC_ZALICZKOWA)
            {
                string blad = "Tabela Rozliczenie kwoty dofinansowania powinna być pusta jeśli nie wybrano płatności zaliczkowej";
                lista.Add(new CError("labelRozliczenieError", blad, "ROZLICZENIE KWOTY DOFINANSOWANIA: " + blad, typeFinanse));
            }
        }

        /// <summary>
        /// For every task or indirect document row, gross must be at least net and at least the
        /// eligible amount. Messages use LP_DLA_RAPORT, which ZestawienieDokumentow_WyliczLP
        /// assigns, so the row numbers shown reflect the last renumbering.
        /// </summary>
        private void SprawdzDokumenty(ref List<CError> lista, Type typeFinanse)
        {
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                string numerWiersza = pozycja.LP_DLA_RAPORT;
                if (pozycja.FLAGA_KOSZTY_POSREDNIE_DOKUMENT || pozycja.FLAGA_ZADANIE_DOKUMENT)
                {
                    // Example: gross 100 with net 120 fails this test. Gross 100, net 80 and
                    // eligible 110 passes this test and fails only the next one.
                    if (pozycja.KWOTA_BRUTTO < pozycja.KWOTA_NETTO && pozycja.KWOTA_BRUTTO != null && pozycja.KWOTA_NETTO != null)
                    {
                        lista.Add(new CError("label_zestawienie_dokumentow_error", "Kwota brutto nie moze być niższa od kwoty netto - wiersz " + numerWiersza.ToString(), "ZESTAWIENIE DOKUMENTÓW: Kwota brutto nie moze być niższa od kwoty netto - wiersz " + numerWiersza.ToString(), typeFinanse));
                    }
                    if (pozycja.KWOTA_BRUTTO < pozycja.KWOTA_KWAL && pozycja.KWOTA_BRUTTO != null && pozycja.KWOTA_KWAL != null)
                    {
                        lista.Add(new CError("label_zestawienie_dokumentow_error", "Kwota brutto nie moze być niższa od kwoty wydatków kwalifikowalnych - wiersz " + numerWiersza.ToString(), "ZESTAWIENIE DOKUMENTÓW: Kwota brutto nie moze być niższa od kwoty wydatków kwalifikowalnych - wiersz " + numerWiersza.ToString(), typeFinanse));
                    }

                }
            }
        }

        /// <summary>
        /// Works on the financial-progress table, not the document list. Each task row is compared
        /// with the row right after it, which DodajZadanie makes its personnel row. The personnel
        /// row may not exceed its task in requested, current-period or from-start eligible
        /// spending.
        /// </summary>
        private void SprawdzZestawienieDokumentów(ref List<CError> lista, Type typeFinanse)
        {
            int indexPozycja;
            CPostepFinansowyPozycja pozycjaPostepFinansowy;

            foreach (CPostepFinansowyPozycja pozycjaZadanie in this.PostepFinansowy)
            {
                // IndexOf + 1 is the list index of the row following the task, not a display
                // number. Every task row must have its personnel row immediately after it for this
                // to read the right row.
                indexPozycja = this.PostepFinansowy.IndexOf(pozycjaZadanie) + 1;
                if (pozycjaZadanie.FLAGA_ZADANIE)
                {
                    pozycjaPostepFinansowy = this.PostepFinansowy[indexPozycja];
                    if (pozycjaZadanie.WYDATKI_WNIOSKOWANE < pozycjaPostepFinansowy.WYDATKI_WNIOSKOWANE)
                        lista.Add(new CError("label_postep_finansowy_blad", "Wydatki wnioskowane w wierszu określającym wydatki personelu większe od wydatków wnioskowanych dla zadania - " + pozycjaZadanie.OPIS, "FINANSE: Wydatki wnioskowane w wierszu określającym wydatki personelu większe od wydatków wnioskowanych dla zadania - " + pozycjaZadanie.OPIS, typeFinanse));
                    if (pozycjaZadanie.WYDATKI_OKRES < pozycjaPostepFinansowy.WYDATKI_OKRES)
                        lista.Add(new CError("label_postep_finansowy_blad", "Wydatki poniesione w wierszu określającym wydatki personelu większe od wydatków poniesionych dla zadania - " + pozycjaZadanie.OPIS, "FINANSE: Wydatki poniesione w wierszu określającym wydatki personelu większ od wydatków poniesionych dla zadania - " + pozycjaZadanie.OPIS, typeFinanse));
                    if (pozycjaZadanie.WYDATKI_KWAL_POCZATEK < pozycjaPostepFinansowy.WYDATKI_KWAL_POCZATEK)
                        lista.Add(new CError("label_postep_finansowy_blad", "Wydatki kwalifikowane w wierszu określającym wydatki personelu większe od wydatków kwalifikowane dla zadania - " + pozycjaZadanie.OPIS, "FINANSE: Wydatki poniesione w wierszu określającym wydatki personelu większe od wydatków kwalifikowane dla zadania - " + pozycjaZadanie.OPIS, typeFinanse));
                }
            }
        }



        /// <summary>
        /// Used for the contract number and for correction application numbers. Only the length and
        /// the absence of an underscore are tested, so any 26 characters without an underscore
        /// pass. A null argument throws on the Length access.
        /// </summary>
        private static bool SprawdzNumer(string p)
        {
            if (p.Length != 26)
                return false;
            if (p.Contains("_") == true)
                return false;
            return true;
        }

        /// <summary>
        /// Project section. The period checks run first, then the required selections and texts.
        /// Two findings are only warnings: a zero eligible amount when no-expenses is not chosen,
        /// and a zero requested amount with advance payment.
        /// </summary>
        void SprawdzProjekt(ref List<CError> lista, Type typeProjektForm, ref List<CError> ostrzezenia)
        {
            SprawdzDataWniosekZa(ref lista, typeProjektForm);

            // PROJEKT_NUMER_UMOWY is composed from its five part fields, so this checks their
            // combined length plus the four separators.
            if (!SprawdzNumer(PROJEKT_NUMER_UMOWY))
                lista.Add(new CError("maskedTextBoxNUM_NR", "Błędny numer umowy ", "PROJEKT: Błędny numer umowy ", typeProjektForm));
            if (this.PROJEKT_PRIORYTET == "")
                lista.Add(new CError("comboBoxPrior", "Nie wybrano priorytetu", "PROJEKT: Nie wybrano priorytetu", typeProjektForm));
            if (this.PROJEKT_DZIALANIE == "")
                lista.Add(new CError("comboBoxDzialanie", "Nie wybrano działania", "PROJEKT: Nie wybrano działania", typeProjektForm));
            if (this.PROJEKT_NAZWA == "")
                lista.Add(new CError("textBoxNazwaProjektu", "Brak nazwy projektu", "PROJEKT: Brak nazwy projektu", typeProjektForm));

            // Only the order of the two realization dates is checked here. Their outer calendar
            // bounds are checked in SprawdzDataWniosekZa.
            if (this.PROJEKT_REAL_OD > this.PROJEKT_REAL_DO)
                lista.Add(new CError("dateTimePickerRDO", "Błędne daty realizacji projektu", "PROJEKT: Błędne daty realizacji projektu", typeProjektForm));
            if (this.PROJEKT_PLATNOSC == "")
                lista.Add(new CError("comboBox1", "Nie wybrano płatności", "PROJEKT: Nie wybrano płatności", typeProjektForm));

            if (this.KWOTA_KWALI == 0 && !this.ZALACZNIK_BRAK_WYDATKOW)
                ostrzezenia.Add(new CError("numericUpDownKwota", "Zerowa kwota wydatków kwalifikowanych objętych wnioskiem", "PROJEKT: Zerowa kwota wydatków kwalifikowanych objętych wnioskiem", typeProjektForm));

            if (this.PROJEKT_PLATNOSC == PLATNOSC_ZALICZKOWA && this.KWOTA_WNIOSKOWANA == 0)
                ostrzezenia.Add(new CError("numericUpDownKwotaWnioskowana", OPIS_BLEDU_BRAK_KWOTY_WNIOSKOWANEJ, "PROJEKT: " + OPIS_BLEDU_BRAK_KWOTY_WNIOSKOWANEJ, typeProjektForm));
        }
        /// <summary>
        /// Message texts shared between the checks above. The same string fills both the control
        /// description and the prefixed list description.
        /// </summary>
        private static string OPIS_BLEDU_ZESTAWIENIE_DOKUMENTOW_BRAK_POSREDNICH = "Na zestawieniu dokumentów brakuje kosztów pośrednich mimo , że check box został zaznaczony";
        private static string OPIS_BLEDU_BRAK_KWOTY_WNIOSKOWANEJ = "Nie wprowadzono wnioskowanej kwoty mimo zaznaczenia płatności zaliczkowej";
        private static string OPIS_BLEDU_FLAGA_PRZYCHOD_BRAK_ELEMENTOW = "Check box 'uzyskany przychód' został zaznaczony, a lista jest pusta";
        private static string OPIS_BLEDU_FLAGA_KOREKTY_BRAK_ELEMENTOW = "Check box 'korekty finansowe' został zaznaczony, a lista jest pusta";
        /// <summary>
        /// Keeps the project realization window inside constant calendar bounds. The reporting
        /// period (WNIOSEK_ZA) must lie inside the realization window, with its start not after its
        /// end. Full DateTime values are compared, time of day included, unlike the date-only
        /// comparison in SprawdzHarmonogram.
        /// </summary>
        private void SprawdzDataWniosekZa(ref List<CError> lista, Type typeProjektForm)
        {
            if (this.PROJEKT_REAL_OD < new DateTime(2006, 12, 12))
            {
                CError tmpError = new CError();
                tmpError.ControlName = "dateTimePickerROD";
                tmpError.ErrorDescriptionForCTRL = "Data rozpoczęcia realizacji projektu nie może być wcześniejsza niż 12 grudnia 2006 roku";
                tmpError.ErrorDecription = "PROJEKT: " + tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeProjektForm;
                lista.Add(tmpError);
            }
            if (this.PROJEKT_REAL_DO > new DateTime(2015, 12, 31))
            {
                CError tmpError = new CError();
                tmpError.ControlName = "dateTimePickerRDO";
                tmpError.ErrorDescriptionForCTRL = "Data zakończenia realizacji projektu nie może być późniejsza niż 31 grudnia 2015 roku";
                tmpError.ErrorDecription = "PROJEKT: " + tmpError.ErrorDescriptionForCTRL;
                tmpError.TypeForm = typeProjektForm;
                lista.Add(tmpError);
            }

            if (this.PROJEKT_WNIOSEK_ZA_OD > this.PROJEKT_WNIOSEK_ZA_DO)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "dateTimePickerWniosekOD";
                tmpError.ErrorDescriptionForCTRL = "data OD poźniejsza niż data DO";
                tmpError.ErrorDecription = "PROJEKT: błędne daty w zakładce 'Wnisek za okres' ";
                tmpError.TypeForm = typeProjektForm;
                lista.Add(tmpError);
            }
            if (this.PROJEKT_WNIOSEK_ZA_OD < this.PROJEKT_REAL_OD)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "dateTimePickerWniosekOD";
                tmpError.ErrorDescriptionForCTRL = "data 'Wnisek za okres OD'  wcześniejsza niż data 'Okres realizacji projektu OD' ";
                tmpError.ErrorDecription = "PROJEKT: błędne daty w zakładce 'Wnisek za okres' ";
                tmpError.TypeForm = typeProjektForm;
                lista.Add(tmpError);
            }
            if (this.PROJEKT_WNIOSEK_ZA_DO > this.PROJEKT_REAL_DO)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "dateTimePickerProjektWniosekZaDO";
                tmpError.ErrorDescriptionForCTRL = "data 'Wnisek za okres DO' poźniejsza niż data 'Okres realizacji projektu DO' ";
                tmpError.ErrorDecription = "PROJEKT: błędne daty na zakładce 'Wniosek za okres' ";
                tmpError.TypeForm = typeProjektForm;
                lista.Add(tmpError);
            }
        }

        /// <summary>
        /// Beneficiary section: format checks first, then required fields, then the
        /// intermediate-institution amounts. NIP and amount findings carry typeInstytucjeForm, so
        /// they belong to that form rather than the beneficiary form. Empty tests compare against
        /// "" exactly, so a value made of spaces passes.
        /// </summary>
        void SprawdzBeneficjenta(ref List<CError> lista, Type typeBeneficjentForm, Type typeInstytucjeForm)
        {

            SprawdzEmail(ref lista, typeBeneficjentForm);
            SprawdzNip(ref lista, typeInstytucjeForm);
            SprawdzTelefon(ref lista, typeBeneficjentForm);

            if (this.BENEFICJENT_NAZWA == "")
                lista.Add(new CError("bENEFICJENT_NAZWATextBox", "Nie uzupełniono nazwy beneficjenta", "BENEFICJENT: Nie uzupełniono nazwy beneficjenta", typeBeneficjentForm));
            if (this.BENEFICJENT_SIEDZIBA_ULICA == "")
                lista.Add(new CError("label17", "Nie uzupełniono ulicy", "BENEFICJENT - ADRES: Nie uzupełniono ulicy", typeBeneficjentForm));
            if (this.BENEFICJENT_SIEDZIBA_MIEJSCOWOSC == "")
                lista.Add(new CError("label17", "Nie uzupełniono miejscowości", "BENEFICJENT - ADRES: Nie uzupełniono miejscowości", typeBeneficjentForm));
            if (this.BENEFICJENT_SIEDZIBA_KOD == "")
                lista.Add(new CError("label17", "Nie uzupełniono kodu", "BENEFICJENT - ADRES: Nie uzupełniono kodu", typeBeneficjentForm));

            if (this.BENEFICJENT_OSOBA_POSTEP_FINANSOWY_IMIE == "")
            {
                string err = "Brak imienia";
                lista.Add(new CError("label2", err, "BENEFICJENT - POSTĘP FINANSOWY: " + err, typeBeneficjentForm));
            }
            if (this.BENEFICJENT_OSOBA_POSTEP_FINANSOWY_NAZWISKO == "")
            {
                string err = "Brak nazwiska";
                lista.Add(new CError("label2", err, "BENEFICJENT - POSTĘP FINANSOWY: " + err, typeBeneficjentForm));
            }
            if (this.BENEFICJENT_OSOBA_POSTEP_FINANSOWY_TELEFON == "")
            {
                string err = "Brak telefonu";
                lista.Add(new CError("label2", err, "BENEFICJENT - POSTĘP FINANSOWY: " + err, typeBeneficjentForm));
            }
            if (this.BENEFICJENT_OSOBA_POSTEP_FINANSOWY_EMAIL == "")
            {
                string err = "Brak e-maila";
                lista.Add(new CError("label2", err, "BENEFICJENT - POSTĘP FINANSOWY: " + err, typeBeneficjentForm));
            }


            if (this.BENEFICJENT_OSOBA_POSTEP_RZECZOWY_IMIE == "")
            {
                string err = "Brak imienia";
                lista.Add(new CError("label8", err, "BENEFICJENT - POSTĘP RZECZOWY: " + err, typeBeneficjentForm));
            }
            if (this.BENEFICJENT_OSOBA_POSTEP_RZECZOWY_NAZWISKO == "")
            {
                string err = "Brak nazwiska";
                lista.Add(new CError("label8", err, "BENEFICJENT - POSTĘP RZECZOWY: " + err, typeBeneficjentForm));
            }
            if (this.BENEFICJENT_OSOBA_POSTEP_RZECZOWY_TELEFON == "")
            {
                string err = "Brak telefonu";
                lista.Add(new CError("label8", err, "BENEFICJENT - POSTĘP RZECZOWY: " + err, typeBeneficjentForm));
            }
            if (this.BENEFICJENT_OSOBA_POSTEP_RZECZOWY_EMAIL == "")
            {
                string err = "Brak e-maila";
                lista.Add(new CError("label8", err, "BENEFICJENT - POSTĘP RZECZOWY: " + err, typeBeneficjentForm));
            }

            if (this.BENEFICJENT_OSWIADCZENIE_MIEJSCOWOSC == "")
            {
                string err = "Nie uzupełniono Miejscowości";
                lista.Add(new CError("textBox7", err, "BENEFICJENT - OŚWIADCZENIE BENEFICJENTA: " + err, typeBeneficjentForm));
            }

            SprawdzKwoty(ref lista, typeInstytucjeForm);


        }

        /// <summary>
        /// Applies three ordering rules among positions 9a, 9b, 10a, 10b and 10c: 9b ≤ 9a, 10b ≤
        /// 10a and 10c ≥ 10b. Each failed rule adds exactly one error, so at most three are added.
        /// </summary>
        private void SprawdzKwoty(ref List<CError> lista, Type typeInstytucjeForm)
        {
            if (this.INSTYTUCJE_9B > this.INSTYTUCJE_KWOTA_KWALI)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "numericUpDown1";
                tmpError.ErrorDescriptionForCTRL = "błędna kwota w pozycji 9b - musi być mniejsza lub równa od 9a ";
                tmpError.ErrorDecription = "INSTYTUCJE POŚREDNICZĄCE: błędna kwota w pozycji 9b - musi być mniejsza lub równa od 9a ";
                tmpError.TypeForm = typeInstytucjeForm;
                lista.Add(tmpError);
            }

            if (this.INSTYTUCJE_10B > this.INSTYTUCJE_KWOTA_WYDATKOW_DO_REFUNDACJI)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "numericUpDownUznane";
                tmpError.ErrorDescriptionForCTRL = "błędna kwota w pozycji 10b - musi być mniejsza lub równa od 10a ";
                tmpError.ErrorDecription = "INSTYTUCJE POŚREDNICZĄCE: błędna kwota w pozycji 10b - musi być mniejsza lub równa od 10a ";
                tmpError.TypeForm = typeInstytucjeForm;
                lista.Add(tmpError);
            }

            if (this.INSTYTUCJE_10C < this.INSTYTUCJE_10B)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "numericUpDown3";
                tmpError.ErrorDescriptionForCTRL = "błędna kwota w pozycji 10c - musi być wieksza lub równa od 10b ";
                tmpError.ErrorDecription = "INSTYTUCJE POŚREDNICZĄCE: błędna kwota w pozycji 10c - musi być wieksza lub równa od 10b ";
                tmpError.TypeForm = typeInstytucjeForm;
                lista.Add(tmpError);
            }
        }

        /// <summary>
        /// Returns at once unless m_bWalidujNip is true, and an empty NIP is never passed to
        /// Utils.CheckNip.
        /// </summary>
        private void SprawdzNip(ref List<CError> lista, Type typeInstytucjeForm)
        {
            if (this.m_bWalidujNip == false)
                return;

            if (this.BENEFICJENT_NIP != "" && Utils.CheckNip(this.BENEFICJENT_NIP) == false)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "textBoxNIP";
                tmpError.ErrorDescriptionForCTRL = "błędny NIP beneficjenta - niezgodny z formatem (XXXXXXXXXX)";
                tmpError.ErrorDecription = "INSTYTUCJE POŚREDNICZĄCE: Błędny NIP - niezgodny z formatem (XXXXXXXXXX)";
                tmpError.TypeForm = typeInstytucjeForm;
                lista.Add(tmpError);
            }
        }

        /// <summary>
        /// Runs Utils.CheckEmail on both contact e-mails independently of the empty-field checks in
        /// SprawdzBeneficjenta, so one field can produce both kinds of message.
        /// </summary>
        private void SprawdzEmail(ref List<CError> lista, Type typeBeneficjentForm)
        {
            if (Utils.CheckEmail(this.BENEFICJENT_OSOBA_POSTEP_RZECZOWY_EMAIL) == false)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "textBox1";
                tmpError.ErrorDescriptionForCTRL = "błędny format adresu email";
                tmpError.ErrorDecription = "BENEFICJENT: Błędny adres email osoby odpowiedzialnej za postęp rzeczowy";
                tmpError.TypeForm = typeBeneficjentForm;
                lista.Add(tmpError);
            }

            if (Utils.CheckEmail(this.BENEFICJENT_OSOBA_POSTEP_FINANSOWY_EMAIL) == false)
            {
                CError tmpError = new CError();
                tmpError.ControlName = "bENEFICJENT_OSOBA_POSTEP_RZECZOWY_EMAILTextBox";
                tmpError.ErrorDescriptionForCTRL = "błędny format adresu email";
                tmpError.ErrorDecription = "BENEFICJENT: Błędny adres email osoby odpowiedzialnej za postęp finansowy";
                tmpError.TypeForm = typeBeneficjentForm;
                lista.Add(tmpError);
            }
        }

        /// <summary>
        /// Runs Utils.CheckTelephone on both contact phones, independent of the empty-phone checks
        /// in SprawdzBeneficjenta.
        /// </summary>
        private void SprawdzTelefon(ref List<CError> lista, Type typeBeneficjentForm)
        {
            if (Utils.CheckTelephone(this.BENEFICJENT_OSOBA_POSTEP_RZECZOWY_TELEFON) == false)
            {
                lista.Add(new CError("textBox3", "Błędny numer telefonu", "BENEFICJENT: Błędny numer telefonu", typeBeneficjentForm));
            }

            if (Utils.CheckTelephone(this.BENEFICJENT_OSOBA_POSTEP_FINANSOWY_TELEFON) == false)
            {
                lista.Add(new CError("bENEFICJENT_OSOBA_POSTEP_FINANSOWY_TELEFONTextBox", "Błędny numer telefonu", "BENEFICJENT: Błędny numer telefonu", typeBeneficjentForm));
            }
        }

        // POSTĘP FINANSOWY
        #region POSTĘP FINANSOWY
        public static string PLATNOSC_ZALICZKOWA = "zaliczkowa";
        /// <summary>
        /// Payment-type values are compared as plain strings. PROJEKT_PLATNOSC defaults to the
        /// advance value, and choosing PLATNOSC_NIE_DOTYCZY makes its setter zero the requested
        /// amount.
        /// </summary>
        public static string PLATNOSC_NIE_DOTYCZY = "nie dotyczy";
        /// <summary>
        /// Never returns null, because the backing list is created on first access. Assigning a new
        /// list replaces it without setting PARENT on its rows.
        /// </summary>
        [XmlIgnore]
        public List<CPostepFinansowyPozycja> PostepFinansowy
        {
            get
            {
                if (m_listPostepFinansowy == null)
                {
                    m_listPostepFinansowy = new List<CPostepFinansowyPozycja>();
                }

                return m_listPostepFinansowy;
            }
            set
            {
                m_listPostepFinansowy = value;
            }
        }

        /// <summary>
        /// XML view of the table. The getter returns a fresh array snapshot of the list. The setter
        /// clears the list and re-adds each loaded row with PARENT set to this, while a null array
        /// leaves the current rows untouched.
        /// </summary>
        [XmlElement("POSTEP_FINANSOWY")]
        public CPostepFinansowyPozycja[] PostepFinansowyPozycje2XML
        {
            get
            {
                CPostepFinansowyPozycja[] pozycje = new CPostepFinansowyPozycja[this.PostepFinansowy.Count];
                this.PostepFinansowy.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CPostepFinansowyPozycja[] pozycje = (CPostepFinansowyPozycja[])value;

                if (m_listPostepFinansowy == null)
                    m_listPostepFinansowy = new List<CPostepFinansowyPozycja>();

                m_listPostepFinansowy.Clear();

                foreach (CPostepFinansowyPozycja pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    m_listPostepFinansowy.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Replaces the list with six preset rows in order: indirect, total, VAT, cross-financing,
        /// in-kind and public aid. Existing rows, tasks included, are discarded. DodajZadanie
        /// derives the next task number from the row count on top of these six rows.
        /// </summary>
        public void InicjujPostepFinansowy()
        {
            m_listPostepFinansowy = new List<CPostepFinansowyPozycja>();

            CPostepFinansowyPozycja wierszWydatkiPosrednie = new CPostepFinansowyPozycja();
            wierszWydatkiPosrednie.FLAGA_WYDATKI_POSREDNIE = true;
            wierszWydatkiPosrednie.OPIS = CPostepFinansowyPozycja.OPIS_WYDATKI_POSREDNIE;
            wierszWydatkiPosrednie.LP_2_RAP = CPostepFinansowyPozycja.LP_WYDATKI_POSREDNIE;
            wierszWydatkiPosrednie.PARENT = this;
            m_listPostepFinansowy.Add(wierszWydatkiPosrednie);

            CPostepFinansowyPozycja wierszWydatkiOgolem = new CPostepFinansowyPozycja();
            wierszWydatkiOgolem.FLAGA_WYDATKI_OGOLEM = true;
            wierszWydatkiOgolem.OPIS = CPostepFinansowyPozycja.OPIS_WYDATKI_OGOLEM;
            wierszWydatkiOgolem.LP_2_RAP = CPostepFinansowyPozycja.LP_WYDATKI_OGOLEM;
            wierszWydatkiOgolem.PARENT = this;
            m_listPostepFinansowy.Add(wierszWydatkiOgolem);

            CPostepFinansowyPozycja wierszVat = new CPostepFinansowyPozycja();
            wierszVat.FLAGA_VAT = true;
            wierszVat.OPIS = CPostepFinansowyPozycja.OPIS_VAT;
            wierszVat.LP_2_RAP = CPostepFinansowyPozycja.LP_VAT;
            wierszVat.PARENT = this;
            m_listPostepFinansowy.Add(wierszVat);

            CPostepFinansowyPozycja wierszCross = new CPostepFinansowyPozycja();
            wierszCross.FLAGA_CROSS = true;
            wierszCross.OPIS = CPostepFinansowyPozycja.OPIS_CROSS;
            wierszCross.LP_2_RAP = CPostepFinansowyPozycja.LP_CROSS;
            wierszCross.PARENT = this;
            m_listPostepFinansowy.Add(wierszCross);

            CPostepFinansowyPozycja wierszNiepieniezny = new CPostepFinansowyPozycja();
            wierszNiepieniezny.FLAGA_WKLAD_NIEPIENIEZNY = true;
            wierszNiepieniezny.OPIS = CPostepFinansowyPozycja.OPIS_WKLAD_NIEPIENIEZNY;
            wierszNiepieniezny.LP_2_RAP = CPostepFinansowyPozycja.LP_WKLAD_NIEPIENIEZNY;
            wierszNiepieniezny.PARENT = this;
            m_listPostepFinansowy.Add(wierszNiepieniezny);
            
            CPostepFinansowyPozycja wierszPomocPubliczna = new CPostepFinansowyPozycja();
            wierszPomocPubliczna.FLAGA_POMOC_PUBLICZNA = true;
            wierszPomocPubliczna.OPIS = CPostepFinansowyPozycja.OPIS_POMOC_PUBLICZNA;
            wierszPomocPubliczna.LP_2_RAP = CPostepFinansowyPozycja.LP_POMOC_PUBLICZNA;
            wierszPomocPubliczna.PARENT = this;
            m_listPostepFinansowy.Add(wierszPomocPubliczna);

        }

        /// <summary>
        /// Adds task n+1, where n is the current task count. It creates a task row and its
        /// personnel row in the financial table, a matching material-progress row, and a task block
        /// in the document list. Returns the new financial task row.
        /// </summary>
        public CPostepFinansowyPozycja DodajZadanie()
        {
            // The next task number comes from the row count. Six preset rows give (6-5)/2+1 = 1,
            // and after one task 8 rows give (8-5)/2+1 = 2, because integer division drops the
            // half.
            int numer_zadanie = (this.PostepFinansowy.Count - 5) / 2 + 1;

            CPostepFinansowyPozycja wierszZadanie = new CPostepFinansowyPozycja();
            wierszZadanie.FLAGA_ZADANIE = true;
            wierszZadanie.OPIS = "Zadanie " + numer_zadanie.ToString();
            wierszZadanie.LP_2_RAP =  "1." + numer_zadanie.ToString() + ".";
            wierszZadanie.PARENT = this;

            CPostepFinansowyPozycja wierzPersonel = new CPostepFinansowyPozycja();
            wierzPersonel.FLAGA_WYDATKI_PERSONELU = true;
            wierzPersonel.OPIS = CPostepFinansowyPozycja.OPIS_WYDATKI_PERSONELU;
            wierzPersonel.LP_2_RAP = "1." + numer_zadanie.ToString() + ".1.";
            wierzPersonel.PARENT = this;

            // Tasks occupy the head of the list in pairs, so task n goes at index 2(n-1). Task 2
            // is inserted at 2 and its personnel row at 3, ahead of the preset rows.
            int tempIndex = (numer_zadanie - 1) * 2;
            m_listPostepFinansowy.Insert(tempIndex, wierszZadanie);
            m_listPostepFinansowy.Insert(tempIndex + 1, wierzPersonel);

            // Material progress gets one row per task, appended at the end. PrzenumerujZadania
            // later relabels these rows by position.
            CPostepRzeczowyPozycja tmpPostepRzeczowaPozycja = new CPostepRzeczowyPozycja();
            tmpPostepRzeczowaPozycja.OPIS = "Zadanie "+numer_zadanie.ToString();
            tmpPostepRzeczowaPozycja.PARENT = this;

            this.PostepRzeczowy.Add(tmpPostepRzeczowaPozycja);

            // Inserts the task's header and RAZEM rows just before the all-tasks summary of the
            // document list.
            this.DodajZestawienieDokumentow(numer_zadanie);            

            return wierszZadanie;
        }

        /// <summary>
        /// Sums the period spending of every row flagged as the total. With the layout from
        /// InicjujPostepFinansowy that is a single row, and an empty list gives 0.
        /// </summary>
        public decimal PostepFinansowy_WydatkiCalkowite_WydatkiBiezace()
        {
            decimal sum = new decimal(0);
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_WYDATKI_OGOLEM)
                    sum += pozycja.WYDATKI_OKRES;
            }
            return sum;
        }

        /// <summary>
        /// Same as above for the from-start eligible column of the total row.
        /// </summary>
        public decimal PostepFinansowy_WydatkiCalkowite_WydatkiPoczatek()
        {
            decimal sum = new decimal(0);
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_WYDATKI_OGOLEM)
                    sum += pozycja.WYDATKI_KWAL_POCZATEK;
            }
            return sum;
        }

        /// <summary>
        /// Same summing pattern for the cross-financing row, current-period column.
        /// </summary>
        public decimal PostepFinansowy_WydatkiCrossFinancing_Biezace()
        {
            decimal sum = new decimal(0);
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_CROSS)
                    sum += pozycja.WYDATKI_OKRES;
            }
            return sum;
        }

        /// <summary>
        /// Cross-financing row, from-start column, again returning 0 when no such row exists.
        /// </summary>
        public decimal PostepFinansowy_WydatkiCrossFinancing_Poczatek()
        {
            decimal sum = new decimal(0);
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_CROSS)
                    sum += pozycja.WYDATKI_KWAL_POCZATEK;
            }
            return sum;
        }



        /// <summary>
        /// Linear search by flag that returns the first flagged row, or null when the table was
        /// never initialised or loaded. The sibling lookups below follow the same pattern for their
        /// own flags.
        /// </summary>
        public CPostepFinansowyPozycja DajWierszPostepFinansowy_KosztyPosrednie()
        {
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_WYDATKI_POSREDNIE)
                    return pozycja;
            }
            return null;
        }

        public CPostepFinansowyPozycja DajWierszPostepFinansowy_KosztyOgolem()
        {
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_WYDATKI_OGOLEM)
                    return pozycja;
            }

            return null;
        }
        public CPostepFinansowyPozycja DajWierszPostepFinansowy_VAT()
        {
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_VAT)
                    return pozycja;
            }
            return null;
        }
        public CPostepFinansowyPozycja DajWierszPostepFinansowy_Cross()
        {
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_CROSS)
                    return pozycja;
            }
            return null;
        }
        public CPostepFinansowyPozycja DajWierszPostepFinansowy_Niepieniezny()
        {
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_WKLAD_NIEPIENIEZNY)
                    return pozycja;
            }
            return null;
        }
        private CPostepFinansowyPozycja DajWierszPostepFinansowy_PomocPubliczna()
        {
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_POMOC_PUBLICZNA)
                    return pozycja;
            }
            return null;
        }

        /// <summary>
        /// Matches by exact OPIS text such as "Zadanie 2". The result for a given label changes
        /// after PrzenumerujZadania relabels the tasks.
        /// </summary>
        internal CPostepFinansowyPozycja DajWierszPostepFinansowy_Zadanie(string p)
        {
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.OPIS == p)
                    return pozycja;
            }
            return null;
        }

        /// <summary>
        /// Removes the given task and its personnel row, the material-progress row with the same
        /// OPIS, and the task's block in the document list, then renumbers the remaining tasks in
        /// all three lists. The argument must be a task row, because the row after it is removed as
        /// its pair.
        /// </summary>
        public void PostepFinansowy_UsunZadanie(CPostepFinansowyPozycja pozycja)
        {
            // OPIS is captured before removal because the other two lists are matched by this
            // label.
            string opis = pozycja.OPIS;
            string nazwa = pozycja.TRESC;
            int pozycja_index = this.PostepFinansowy.IndexOf(pozycja);

            // The later index is removed first. Removing pozycja_index first would shift the
            // personnel row into that slot, and the second RemoveAt would then delete the
            // following row instead.
            this.PostepFinansowy.RemoveAt(pozycja_index + 1);
            this.PostepFinansowy.RemoveAt(pozycja_index);

            PostepRzeczowy_UsunZadanie(opis);
            ZestawienieDokumentow_UsunZadanie_WedlugOpisu(opis);

            // przenumeruj zadania
            this.PrzenumerujZadania();

        }

        /// <summary>
        /// Walks each list in order and rewrites the labels. In the financial table the counter
        /// advances on each personnel row, so a task and its personnel row share a number:
        /// remaining tasks labelled 1 and 3 become 1 and 2, with LP 1.1./1.1.1. and 1.2./1.2.1.
        /// Material progress is relabelled by position, and documents only on task header rows.
        /// </summary>
        private void PrzenumerujZadania()
        {
            int nrZadania = 1;
            foreach (CPostepFinansowyPozycja pozycja in this.PostepFinansowy)
            {
                if (pozycja.FLAGA_ZADANIE)
                {
                    pozycja.OPIS = string.Format("Zadanie {0}", nrZadania);
                    pozycja.LP_2_RAP = string.Format("1.{0}.", nrZadania);
                }
                if (pozycja.FLAGA_WYDATKI_PERSONELU)
                {
                    pozycja.LP_2_RAP = string.Format("1.{0}.1.", nrZadania);
                    nrZadania++;
                }
            }
            nrZadania = 1;
            foreach (CPostepRzeczowyPozycja pozycja in this.PostepRzeczowy)
            {
                pozycja.OPIS = string.Format("Zadanie {0}", nrZadania);                
                nrZadania++;
            }
            nrZadania = 1;
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_ZADANIE)
                {
                    pozycja.OPIS = string.Format("Zadanie {0}", nrZadania);                    
                    nrZadania++;
                }
            }
        }
        #endregion

        // INSTYTUCJE ŹRÓDŁ FINANSOWANIA
        #region INSTYTUCJE ŹRÓDŁ FINANSOWANIA

        [XmlIgnore]
        public List<CInstytucjeZrodlaSfinansowania> InstytucjeZrodlaFinansowania
        {
            // Lazily creates the backing list, so this getter never returns null.
            get
            {
                if (m_listInstytucjeZrodlaFinansowania == null)
                {
                    m_listInstytucjeZrodlaFinansowania = new List<CInstytucjeZrodlaSfinansowania>();
                }

                return m_listInstytucjeZrodlaFinansowania;
            }
            set
            {
                m_listInstytucjeZrodlaFinansowania = value;
            }
        }

        /// <summary>
        /// Same snapshot and re-parent pattern as PostepFinansowyPozycje2XML. Here the setter goes
        /// through the lazy getter, so the list exists before Clear is called.
        /// </summary>
        [XmlElement("INSTYTUCJE_ZRODLA_FINANSOWANIA")]
        public CInstytucjeZrodlaSfinansowania[] InstytucjeZrodlaFinansowaniaPozycje2XML
        {
            get
            {
                CInstytucjeZrodlaSfinansowania[] pozycje = new CInstytucjeZrodlaSfinansowania[this.InstytucjeZrodlaFinansowania.Count];
                this.InstytucjeZrodlaFinansowania.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CInstytucjeZrodlaSfinansowania[] pozycje = (CInstytucjeZrodlaSfinansowania[])value;

                this.InstytucjeZrodlaFinansowania.Clear();

                foreach (CInstytucjeZrodlaSfinansowania pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    this.InstytucjeZrodlaFinansowania.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Appends ten rows without clearing: nine source rows, then a summary row flagged
        /// FLAGA_SUMA that gets no LP. A second call would add duplicates, and the flag lookups
        /// would keep returning the first copy.
        /// </summary>
        public void InicjujInstytucjeZrodlaFinansowania()
        {
            CInstytucjeZrodlaSfinansowania wierszSW = new CInstytucjeZrodlaSfinansowania();
            wierszSW.FLAGA_SW = true;
            wierszSW.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_SW;
            wierszSW.LP = CInstytucjeZrodlaSfinansowania.LP_SW;
            wierszSW.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszSW);

            CInstytucjeZrodlaSfinansowania wierszKSP = new CInstytucjeZrodlaSfinansowania();
            wierszKSP.FLAGA_KSP = true;
            wierszKSP.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP;
            wierszKSP.LP = CInstytucjeZrodlaSfinansowania.LP_KSP;
            wierszKSP.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszKSP);

            CInstytucjeZrodlaSfinansowania wierszBP = new CInstytucjeZrodlaSfinansowania();
            wierszBP.FLAGA_BP = true;
            wierszBP.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_BP;
            wierszBP.LP = CInstytucjeZrodlaSfinansowania.LP_BP;
            wierszBP.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszBP);

            CInstytucjeZrodlaSfinansowania wierszBJS = new CInstytucjeZrodlaSfinansowania();
            wierszBJS.FLAGA_BJST = true;
            wierszBJS.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_BJST;
            wierszBJS.LP = CInstytucjeZrodlaSfinansowania.LP_BJST;
            wierszBJS.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszBJS);

            CInstytucjeZrodlaSfinansowania wierszIKS = new CInstytucjeZrodlaSfinansowania();
            wierszIKS.FLAGA_I = true;
            wierszIKS.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_I;
            wierszIKS.LP = CInstytucjeZrodlaSfinansowania.LP_I;
            wierszIKS.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszIKS);

            CInstytucjeZrodlaSfinansowania wierszFP = new CInstytucjeZrodlaSfinansowania();
            wierszFP.FLAGA_IFP = true;
            wierszFP.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_IFP;
            wierszFP.LP = CInstytucjeZrodlaSfinansowania.LP_IFP;
            wierszFP.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszFP);

            CInstytucjeZrodlaSfinansowania wierszPFRON = new CInstytucjeZrodlaSfinansowania();
            wierszPFRON.FLAGA_IPFRON = true;
            wierszPFRON.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_OIFRON;
            wierszPFRON.LP = CInstytucjeZrodlaSfinansowania.LP_OIFRON;
            wierszPFRON.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszPFRON);

            CInstytucjeZrodlaSfinansowania wierszP = new CInstytucjeZrodlaSfinansowania();
            wierszP.FLAGA_P = true;
            wierszP.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_P;
            wierszP.LP = CInstytucjeZrodlaSfinansowania.LP_P;
            wierszP.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszP);

            CInstytucjeZrodlaSfinansowania wierszPRW = new CInstytucjeZrodlaSfinansowania();
            wierszPRW.FLAGA_PP = true;
            wierszPRW.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_PP;
            wierszPRW.LP = CInstytucjeZrodlaSfinansowania.LP_PP;
            wierszPRW.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszPRW);

            CInstytucjeZrodlaSfinansowania wierszSUMA = new CInstytucjeZrodlaSfinansowania();
            wierszSUMA.FLAGA_SUMA = true;
            wierszSUMA.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_PODSUMOWANIE;
            wierszSUMA.PARENT = this;
            this.InstytucjeZrodlaFinansowania.Add(wierszSUMA);
        }

        /// <summary>
        /// Returns the FLAGA_KSP row, the same row as InstytucjeZrodlaFinansowania_DajWierszKSP.
        /// Several lookups here share a flag: IKSP and IKS both read FLAGA_I, PP and PRW read
        /// FLAGA_PP, and SUMA and the Ogolem lookup read FLAGA_SUMA.
        /// </summary>
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszKST()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_KSP)
                    return pozycja;
            }
            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszIKSP()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_I)
                    return pozycja;
            }
            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszP()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_P)
                    return pozycja;
            }
            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszSW()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_SW)
                    return pozycja;
            }
            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszPP()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_PP)
                    return pozycja;
            }
            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszSUMA()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_SUMA)
                    return pozycja;
            }
            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszKSP()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_KSP)
                    return pozycja;
            }

            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszBP()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_BP)
                    return pozycja;
            }

            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszBJS()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_BJST)
                    return pozycja;
            }

            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszIKS()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_I)
                    return pozycja;
            }

            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszPRW()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_PP)
                    return pozycja;
            }

            return null;
        }
        public CInstytucjeZrodlaSfinansowania InstytucjeZrodlaFinansowania_DajWierszInstytucjeZrodlaFinansowaniaOgolem()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in this.InstytucjeZrodlaFinansowania)
            {
                if (pozycja.FLAGA_SUMA)
                    return pozycja;
            }

            return null;
        }


        /// <summary>
        /// These accessors dereference the row returned by their lookup. They throw
        /// NullReferenceException when InicjujInstytucjeZrodlaFinansowania has not run and no rows
        /// were loaded from XML.
        /// </summary>
        public decimal InstytucjeZrodlaFinansowania_KSP_WydatkiKwalifikowane()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszKSP().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal InstytucjeZrodlaFinansowania_KSP_WydatkiPoczatek()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszKSP().WARTOSC_POCZATEK;
        }
        public decimal InstytucjeZrodlaFinansowania_BP_WydatkiKwalifikowane()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszBP().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal InstytucjeZrodlaFinansowania_BP_WydatkiPoczatek()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszBP().WARTOSC_POCZATEK;
        }
        public decimal InstytucjeZrodlaFinansowania_BJS_WydatkiKwalifikowane()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszBJS().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal InstytucjeZrodlaFinansowania_BJS_WydatkiPoczatek()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszBJS().WARTOSC_POCZATEK;
        }
        public decimal InstytucjeZrodlaFinansowania_IKS_WydatkiKwalifikowane()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszIKS().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal InstytucjeZrodlaFinansowania_IKS_WydatkiPoczatek()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszIKS().WARTOSC_POCZATEK;
        }
        public decimal InstytucjeZrodlaFinansowania_PRW_WydatkiKwalifikowane()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszPRW().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal InstytucjeZrodlaFinansowania_PRW_WydatkiPoczatek()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszPRW().WARTOSC_POCZATEK;
        }
        public decimal InstytucjeZrodlaFinansowania_OGOLEM_WydatkiKwalifikowane()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszInstytucjeZrodlaFinansowaniaOgolem().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal InstytucjeZrodlaFinansowania_OGOLEM_WydatkiPoczatek()
        {
            return this.InstytucjeZrodlaFinansowania_DajWierszInstytucjeZrodlaFinansowaniaOgolem().WARTOSC_POCZATEK;
        }

        #endregion

        // ZRÓDŁA FINANSOWANIA
        #region ZRÓDŁA FINANSOWANIA

        [XmlIgnore]
        public List<CZrodlaFinansowaniaPozycja> ZrodlaFinansowania
        {
            // Lazily creates the backing list, so this getter never returns null.
            get
            {
                if (m_listZrodlaFinansowania == null)
                {
                    m_listZrodlaFinansowania = new List<CZrodlaFinansowaniaPozycja>();
                }

                return m_listZrodlaFinansowania;
            }
            set
            {
                m_listZrodlaFinansowania = value;
            }
        }

        /// <summary>
        /// Same snapshot and re-parent pattern as the other array properties. A null array leaves
        /// the existing rows in place.
        /// </summary>
        [XmlElement("ZRODLA_FINANSOWANIA")]
        public CZrodlaFinansowaniaPozycja[] ZrodlaFinansowaniaPozycje2XML
        {
            get
            {
                CZrodlaFinansowaniaPozycja[] pozycje = new CZrodlaFinansowaniaPozycja[this.ZrodlaFinansowania.Count];
                this.ZrodlaFinansowania.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CZrodlaFinansowaniaPozycja[] pozycje = (CZrodlaFinansowaniaPozycja[])value;

                this.ZrodlaFinansowania.Clear();

                foreach (CZrodlaFinansowaniaPozycja pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    this.ZrodlaFinansowania.Add(pozycja);
                }
            }
        }
        /// <summary>
        /// Appends nine rows: the same source kinds as the institution table minus the SW row,
        /// ending with a summary row without LP. Like that method, it does not clear the list
        /// first.
        /// </summary>
        public void InicjujZrodlaFinansowania()
        {
            CZrodlaFinansowaniaPozycja wierszKSP = new CZrodlaFinansowaniaPozycja();
            wierszKSP.FLAGA_KSP = true;
            wierszKSP.OPIS = CZrodlaFinansowaniaPozycja.OPIS_KSP;
            wierszKSP.LP = CZrodlaFinansowaniaPozycja.LP_KSP;
            wierszKSP.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszKSP);

            CZrodlaFinansowaniaPozycja wierszBP = new CZrodlaFinansowaniaPozycja();
            wierszBP.FLAGA_BP = true;
            wierszBP.OPIS = CZrodlaFinansowaniaPozycja.OPIS_BP;
            wierszBP.LP = CZrodlaFinansowaniaPozycja.LP_BP;
            wierszBP.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszBP);

            CZrodlaFinansowaniaPozycja wierszBJS = new CZrodlaFinansowaniaPozycja();
            wierszBJS.FLAGA_BJST = true;
            wierszBJS.OPIS = CZrodlaFinansowaniaPozycja.OPIS_BJST;
            wierszBJS.LP = CZrodlaFinansowaniaPozycja.LP_BJST;
            wierszBJS.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszBJS);

            CZrodlaFinansowaniaPozycja wierszIKS = new CZrodlaFinansowaniaPozycja();
            wierszIKS.FLAGA_I = true;
            wierszIKS.OPIS = CZrodlaFinansowaniaPozycja.OPIS_I;
            wierszIKS.LP = CZrodlaFinansowaniaPozycja.LP_I;
            wierszIKS.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszIKS);

            CZrodlaFinansowaniaPozycja wierszFP = new CZrodlaFinansowaniaPozycja();
            wierszFP.FLAGA_IFP = true;
            wierszFP.OPIS = CZrodlaFinansowaniaPozycja.OPIS_IFP;
            wierszFP.LP = CZrodlaFinansowaniaPozycja.LP_IFP;
            wierszFP.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszFP);

            CZrodlaFinansowaniaPozycja wierszPFRON = new CZrodlaFinansowaniaPozycja();
            wierszPFRON.FLAGA_IPFRON = true;
            wierszPFRON.OPIS = CZrodlaFinansowaniaPozycja.OPIS_OIFRON;
            wierszPFRON.LP = CZrodlaFinansowaniaPozycja.LP_OIFRON;
            wierszPFRON.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszPFRON);

            CZrodlaFinansowaniaPozycja wierszP = new CZrodlaFinansowaniaPozycja();
            wierszP.FLAGA_P = true;
            wierszP.OPIS = CZrodlaFinansowaniaPozycja.OPIS_P;
            wierszP.LP = CZrodlaFinansowaniaPozycja.LP_P;
            wierszP.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszP);

            CZrodlaFinansowaniaPozycja wierszPRW = new CZrodlaFinansowaniaPozycja();
            wierszPRW.FLAGA_PP = true;
            wierszPRW.OPIS = CZrodlaFinansowaniaPozycja.OPIS_PP;
            wierszPRW.LP = CZrodlaFinansowaniaPozycja.LP_PP;
            wierszPRW.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszPRW);

            CZrodlaFinansowaniaPozycja wierszSUMA = new CZrodlaFinansowaniaPozycja();
            wierszSUMA.FLAGA_SUMA = true;
            wierszSUMA.OPIS = CZrodlaFinansowaniaPozycja.OPIS_PODSUMOWANIE;
            wierszSUMA.PARENT = this;
            this.ZrodlaFinansowania.Add(wierszSUMA);
        }

        /// <summary>
        /// Several of these internal lookups share a flag. KST and KSP read FLAGA_KSP, IKSP and IKS
        /// read FLAGA_I, PRYW, PP and PRW read FLAGA_PP, and SUMA and the Ogolem lookup read
        /// FLAGA_SUMA. Each returns null when no row carries the flag.
        /// </summary>
        internal CZrodlaFinansowaniaPozycja DajWierszKST()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_KSP)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszIKSP()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_I)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszP()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_P)
                    return pozycja;
            }
            return null;
        }

        internal CZrodlaFinansowaniaPozycja DajWierszPRYW()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_PP)
                    return pozycja;
            }
            return null;
        }

        internal CZrodlaFinansowaniaPozycja DajWierszPP()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_PP)
                    return pozycja;
            }
            return null;
        }

        internal CZrodlaFinansowaniaPozycja DajWierszSUMA()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_SUMA)
                    return pozycja;
            }
            return null;
        }

        public CZrodlaFinansowaniaPozycja DajWierszKSP()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_KSP)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszBP()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_BP)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszBJS()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_BJST)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszFP()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_IFP)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszPFRON()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_IPFRON)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszIKS()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_I)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszPRW()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_PP)
                    return pozycja;
            }
            return null;
        }
        internal CZrodlaFinansowaniaPozycja DajWierszZrodlaFinansowaniaOgolem()
        {
            foreach (CZrodlaFinansowaniaPozycja pozycja in this.ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_SUMA)
                    return pozycja;
            }
            return null;
        }


        /// <summary>
        /// Dereferences the lookup result, so the funding-source rows must exist. The accessors
        /// below follow the same rule.
        /// </summary>
        public decimal ZrodlaFinansowania_KSP_WydatkiKwalifikowane()
        {
            return this.DajWierszKSP().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal ZrodlaFinansowania_KSP_WydatkiPoczatek()
        {
            return this.DajWierszKSP().WARTOSC_POCZATEK;
        }
        public decimal ZrodlaFinansowania_BP_WydatkiKwalifikowane()
        {
            return this.DajWierszBP().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal ZrodlaFinansowania_BP_WydatkiPoczatek()
        {
            return this.DajWierszBP().WARTOSC_POCZATEK;
        }
        public decimal ZrodlaFinansowania_BJS_WydatkiKwalifikowane()
        {
            return this.DajWierszBJS().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal ZrodlaFinansowania_BJS_WydatkiPoczatek()
        {
            return this.DajWierszBJS().WARTOSC_POCZATEK;
        }
        public decimal ZrodlaFinansowania_IKS_WydatkiKwalifikowane()
        {
            return this.DajWierszIKS().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal ZrodlaFinansowania_IKS_WydatkiPoczatek()
        {
            return this.DajWierszIKS().WARTOSC_POCZATEK;
        }
        public decimal ZrodlaFinansowania_PRW_WydatkiKwalifikowane()
        {
            return this.DajWierszPRW().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal ZrodlaFinansowania_PRW_WydatkiPoczatek()
        {
            return this.DajWierszPRW().WARTOSC_POCZATEK;
        }
        public decimal ZrodlaFinansowania_OGOLEM_WydatkiKwalifikowane()
        {
            return this.DajWierszZrodlaFinansowaniaOgolem().WARTOSC_OKRES_ROZLICZENIOWY;
        }
        public decimal ZrodlaFinansowania_OGOLEM_WydatkiPoczatek()
        {
            return this.DajWierszZrodlaFinansowaniaOgolem().WARTOSC_POCZATEK;
        }

        #endregion

        // HARMONOGRAM PŁATNOŚCI
        #region HARMONOGRAM PŁATNOŚCI

        [XmlIgnore]
        public List<CHarmonogramPlatnosciPozycja> Harmonogram
        {
            // Lazily creates the backing list, so this getter never returns null.
            get
            {
                if (m_listHarmonogram == null)
                {
                    m_listHarmonogram = new List<CHarmonogramPlatnosciPozycja>();
                }

                return m_listHarmonogram;
            }
            set
            {
                m_listHarmonogram = value;
            }
        }

        /// <summary>
        /// Same snapshot and re-parent pattern. Rows keep their file order, which
        /// SprawdzHarmonogram compares pairwise.
        /// </summary>
        [XmlElement("HARMONOGRAM_PLATNOSCI")]
        public CHarmonogramPlatnosciPozycja[] HarmonogramPozycje2XML
        {
            get
            {
                CHarmonogramPlatnosciPozycja[] pozycje = new CHarmonogramPlatnosciPozycja[this.Harmonogram.Count];
                this.Harmonogram.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CHarmonogramPlatnosciPozycja[] pozycje = (CHarmonogramPlatnosciPozycja[])value;

                this.Harmonogram.Clear();

                foreach (CHarmonogramPlatnosciPozycja pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    this.Harmonogram.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Appends an empty row with PARENT set. SprawdzHarmonogram expects the rows in
        /// chronological order, so callers that append must keep dates increasing.
        /// </summary>
        public void DodajHarmonogramPozycja()
        {
            CHarmonogramPlatnosciPozycja tmpPozycja = new CHarmonogramPlatnosciPozycja();
            tmpPozycja.PARENT = this;
            this.Harmonogram.Add(tmpPozycja);
        }

        /// <summary>
        /// Builds four zero-valued buckets for consecutive quarters, starting with the quarter that
        /// contains PROJEKT_WNIOSEK_ZA_DO. For an end date in November of year Y, the buckets are
        /// quarter 4 of Y and quarters 1, 2 and 3 of Y+1.
        /// </summary>
        Hashtable InicjujHarmonogramDlaKSI()
        {
            Hashtable tempListHarmonogram = new Hashtable();

            sbyte kwartal = 0;
            int rok = 0;

            DajKwartalRokDlaDaty(this.PROJEKT_WNIOSEK_ZA_DO, out kwartal, out rok);

            for (int i = 4; i > 0; i--)
            {
                CHarmonogramDoKSI tmpHarmonogram = new CHarmonogramDoKSI();
                tmpHarmonogram.ROK = rok;
                tmpHarmonogram.KWARTAL = kwartal;
                tmpHarmonogram.WARTOSC = 0;

                // The key is the quarter digit followed by the year with no separator. Since the
                // quarter is always one digit, the key stays distinct for any year.
                tempListHarmonogram.Add(tmpHarmonogram.KWARTAL.ToString() + tmpHarmonogram.ROK.ToString(), tmpHarmonogram);

                // After quarter 4 the counter wraps to 1 and the year advances, so the window can
                // span two calendar years.
                kwartal++;
                if (kwartal == 5)
                {
                    kwartal = 1;
                    rok++;
                }
            }

            return tempListHarmonogram;
        }

        /// <summary>
        /// Recomputed on every read. Each payment row's DATA_DO selects a quarter, and its
        /// PLANOWANE_WYDATKI is added to the matching bucket; rows ending outside the four-quarter
        /// window are ignored. With the window starting in quarter 1, rows ending in May and June
        /// both add to the quarter-2 bucket.
        /// </summary>
        [XmlIgnore]
        public List<CHarmonogramDoKSI> HarmonogramDlaKSI
        {
            get
            {
                m_listHarmonogramDlaKSI = new List<CHarmonogramDoKSI>();

                Hashtable tempListHarmonogram = this.InicjujHarmonogramDlaKSI();

                sbyte kwartal;
                int rok;

                foreach (CHarmonogramPlatnosciPozycja pozycja in this.Harmonogram)
                {
                    kwartal = 0;
                    rok = 0;

                    DajKwartalRokDlaDaty(pozycja.DATA_DO, out kwartal, out rok);

                    CHarmonogramDoKSI pozycjaHarmonogram = null;
                    // The lookup builds the same quarter-plus-year key as
                    // InicjujHarmonogramDlaKSI, so the two key formats must change together.
                    if (tempListHarmonogram.Contains(kwartal.ToString() + rok.ToString()))
                    {
                        pozycjaHarmonogram = (CHarmonogramDoKSI)tempListHarmonogram[kwartal.ToString() + rok.ToString()];
                    }

                    if (pozycjaHarmonogram != null)
                        pozycjaHarmonogram.WARTOSC += pozycja.PLANOWANE_WYDATKI;
                }
                // Hashtable enumeration order is not defined, so the values are copied out and
                // then sorted on ROK*10+KWARTAL. Quarter 4 of year Y gives 10Y+4, which stays
                // below 10(Y+1)+1 for quarter 1 of the next year.
                foreach (object Tkey in tempListHarmonogram.Keys)
                {
                    this.m_listHarmonogramDlaKSI.Add((CHarmonogramDoKSI)tempListHarmonogram[Tkey]);
                }
                // kolejność kwartałów: od najpóźniejszego, eksport KSI zapisuje pozycje od końca
                this.m_listHarmonogramDlaKSI.Sort(delegate(CHarmonogramDoKSI a, CHarmonogramDoKSI b) { return (b.ROK * 10 + b.KWARTAL).CompareTo(a.ROK * 10 + a.KWARTAL); });

                // Returns the freshly built list. Edits to it are lost on the next read, because
                // the getter builds a new list each time.
                return m_listHarmonogramDlaKSI;
            }
        }

        /// <summary>
        /// Maps months 1–3 to quarter 1, 4–6 to 2, 7–9 to 3 and 10–12 to 4, so month 5 gives 2. The
        /// four ranges cover every month, so kwartal never stays 0.
        /// </summary>
        void DajKwartalRokDlaDaty(DateTime dateTime, out sbyte kwartal, out int rok)
        {
            kwartal = 0;
            rok = dateTime.Year;

            if (dateTime.Month < 4)
                kwartal = 1;
            if (dateTime.Month > 3 && dateTime.Month < 7)
                kwartal = 2;
            if (dateTime.Month > 6 && dateTime.Month < 10)
                kwartal = 3;
            if (dateTime.Month > 9)
                kwartal = 4;
        }

        /// <summary>
        /// Defaults to true. SprawdzHarmonogram requires the flag to match whether schedule rows
        /// exist, so a new form with no rows fails until rows are added or the flag is cleared.
        /// </summary>
        private bool m_bHarmonogram = true;
        [XmlElement("HARMONOGRAM_FLAGA")]
        public bool HARMONOGRAM_FLAGA
        {
            get
            {
                return m_bHarmonogram;
            }
            set
            {
                m_bHarmonogram = value;
            }
        }
        /// <summary>
        /// Read-only alias of HARMONOGRAM_FLAGA, kept out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool ENABLED_DLA_FORM
        {
            get
            {
                return this.HARMONOGRAM_FLAGA;
            }
        }

        #endregion

        // ZESTAWIENIE DOKUMENTÓW
        #region ZESTAWIENIE DOKUMENTÓW
        [XmlIgnore]
        public List<CZestawienieDokumentowPozycja> ZestawienieDokumentow
        {
            // Lazily creates the backing list, so this getter never returns null.
            get
            {
                if (m_listZestawienieDokumentow == null)
                {
                    m_listZestawienieDokumentow = new List<CZestawienieDokumentowPozycja>();
                }

                return m_listZestawienieDokumentow;
            }
            set
            {
                m_listZestawienieDokumentow = value;
            }
        }

        /// <summary>
        /// Same snapshot and re-parent pattern. The row order from the file is kept as is, and the
        /// insertion helpers depend on that order.
        /// </summary>
        [XmlElement("ZESTAWIENIE_DOKUMENTOW")]
        public CZestawienieDokumentowPozycja[] ZestawienieDokumentowPozycje2XML
        {
            get
            {
                CZestawienieDokumentowPozycja[] pozycje = new CZestawienieDokumentowPozycja[this.ZestawienieDokumentow.Count];
                this.ZestawienieDokumentow.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CZestawienieDokumentowPozycja[] pozycje = (CZestawienieDokumentowPozycja[])value;

                this.ZestawienieDokumentow.Clear();

                foreach (CZestawienieDokumentowPozycja pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    this.ZestawienieDokumentow.Add(pozycja);
                }
            }
        }
        /// <summary>
        /// Inserts a task header and its RAZEM row at the index returned by
        /// DajIndeksOstatniegoZadaniaZestawienieDokumentow, after the last task block. For [Zadanie
        /// 1, doc, doc, RAZEM, all-tasks summary, …] that index is 4, so Zadanie 2 lands at 4, its
        /// RAZEM at 5, and the summary moves to 6.
        /// </summary>
        void DodajZestawienieDokumentow(int numer_zadania)
        {
            CZestawienieDokumentowPozycja tmpWierszPodsumowanieZadan = null;
            int indexInsert = DajIndeksOstatniegoZadaniaZestawienieDokumentow(ref tmpWierszPodsumowanieZadan);
            
            CZestawienieDokumentowPozycja tmpWierszZadanie = new CZestawienieDokumentowPozycja();
            tmpWierszZadanie.OPIS = "Zadanie "+ numer_zadania.ToString();
            tmpWierszZadanie.PARENT = this;
            tmpWierszZadanie.FLAGA_ZADANIE = true;
            this.ZestawienieDokumentow.Insert(indexInsert, tmpWierszZadanie);

            CZestawienieDokumentowPozycja tmpWierszZadaniePodsumowanie = new CZestawienieDokumentowPozycja();
            tmpWierszZadaniePodsumowanie.OPIS = "RAZEM: ";
            tmpWierszZadaniePodsumowanie.PARENT = this;
            tmpWierszZadaniePodsumowanie.FLAGA_ZADANIE_PODSUMOWANIE = true;
            this.ZestawienieDokumentow.Insert(indexInsert + 1, tmpWierszZadaniePodsumowanie);
        }

        public CZestawienieDokumentowPozycja DodajDokumentDoZestawienia(CZestawienieDokumentowPozycja item)
        {
            return this.DodajDokumentDoZestawienia(item, -1);
        }
        /// <summary>
        /// A negative gdzie_wstawic means after the documents already under item; a non-negative
        /// value is used as the insert index as given. The new row holds only its flag and PARENT
        /// and is returned for the caller to fill.
        /// </summary>
        public CZestawienieDokumentowPozycja DodajDokumentDoZestawienia(CZestawienieDokumentowPozycja item, int gdzie_wstawic)
        {
            int indexInsert = gdzie_wstawic;
            if (gdzie_wstawic < 0)
                indexInsert = DajIndeksDoWstawieniaDokumentuDoZadania(item);

            CZestawienieDokumentowPozycja tmpWierszDokument = new CZestawienieDokumentowPozycja();
            tmpWierszDokument.FLAGA_ZADANIE_DOKUMENT = true;
            tmpWierszDokument.PARENT = this;
            this.ZestawienieDokumentow.Insert(indexInsert, tmpWierszDokument);

            return tmpWierszDokument;
        }

        /// <summary>
        /// Starts at item, normally a task header, and steps forward over document rows, returning
        /// the first index that is not a document. With the header at 0, documents at 1 and 2 and
        /// RAZEM at 3, it returns 3. There is no bounds check, so a non-document row must follow;
        /// the task's RAZEM row provides it.
        /// </summary>
        int DajIndeksDoWstawieniaDokumentuDoZadania(CZestawienieDokumentowPozycja item)
        {
            int indexPozycja = this.ZestawienieDokumentow.IndexOf(item);

            while (true)
            {
                CZestawienieDokumentowPozycja pozycja = this.ZestawienieDokumentow[indexPozycja + 1];
                if (pozycja.FLAGA_ZADANIE_DOKUMENT == false)
                    return indexPozycja + 1;
                indexPozycja++;
            }
        }

        /// <summary>
        /// Counts task headers, task documents and per-task RAZEM rows up to the all-tasks summary,
        /// which it returns through podsumowanie. The count equals the summary's index only because
        /// task blocks are kept at the head of the list. With no summary present, podsumowanie is
        /// left unchanged and all task rows are counted.
        /// </summary>
        public int DajIndeksOstatniegoZadaniaZestawienieDokumentow(ref CZestawienieDokumentowPozycja podsumowanie)
        {
            int index = 0;

            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_ZADANIE_PODSUMOWANIE_WSZYSTKICH)
                {
                    podsumowanie = pozycja;
                    break;
                }
                if (pozycja.FLAGA_ZADANIE_DOKUMENT || pozycja.FLAGA_ZADANIE || pozycja.FLAGA_ZADANIE_PODSUMOWANIE)
                    index++;
            }
            return index;
        }

        /// <summary>
        /// Finds the all-tasks summary, or creates one at the index just after the task blocks. On
        /// a list with no task rows the count is 0, so the new row goes to index 0.
        /// </summary>
        internal CZestawienieDokumentowPozycja DajWierszZestawienieDokumentowPodsumowanieZadan()
        {
            CZestawienieDokumentowPozycja wierszRazem = null;
            int indexInsert = DajIndeksOstatniegoZadaniaZestawienieDokumentow(ref wierszRazem);

            if (wierszRazem == null)
            {
                wierszRazem = new CZestawienieDokumentowPozycja();
                wierszRazem.FLAGA_ZADANIE_PODSUMOWANIE_WSZYSTKICH = true;
                wierszRazem.PARENT = this;
                wierszRazem.OPIS = "Koszty bezpośrednie razem:";
                this.ZestawienieDokumentow.Insert(indexInsert, wierszRazem);
            }

            return wierszRazem;
        }

        /// <summary>
        /// Returns early when an indirect-costs header already exists, so repeated calls add
        /// nothing. Otherwise it appends the header, the indirect summary and the overall summary,
        /// then inserts the all-tasks summary after the task blocks. On an empty list the resulting
        /// order is all-tasks summary, header, indirect summary, overall summary.
        /// </summary>
        public void InicjujZestawienieDokumentow()
        {
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK)
                {
                    return;
                }
            }


            CZestawienieDokumentowPozycja tmpCostasiPWierszNaglowek = new CZestawienieDokumentowPozycja();
            tmpCostasiPWierszNaglowek.OPIS = CZestawienieDokumentowPozycja.OPIS_KOSZTY_POSREDNIE_NAGLOWEK;
            tmpCostasiPWierszNaglowek.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK = true;
            tmpCostasiPWierszNaglowek.PARENT = this;
            this.ZestawienieDokumentow.Add(tmpCostasiPWierszNaglowek);


            DajWierszZestawienieDokumentowPodsumowaniePosrednich();
            DajWierszZestawienieDokumentowPodsumowanieWszystkich();
            DajWierszZestawienieDokumentowPodsumowanieZadan();
        }

        public CZestawienieDokumentowPozycja DodajDokumentDoKosztowPosrednich(CZestawienieDokumentowPozycja item)
        {
            return this.DodajDokumentDoKosztowPosrednich(item, -1);
        }
        /// <summary>
        /// A negative gdzie_wstawic places the new indirect document after the documents already
        /// following item, which is normally the indirect header.
        /// </summary>
        public CZestawienieDokumentowPozycja DodajDokumentDoKosztowPosrednich(CZestawienieDokumentowPozycja item, int gdzie_wstawic)
        {
            int indexInsert = gdzie_wstawic;
            if (gdzie_wstawic < 0)
                indexInsert = DajIndeksDoWstawieniaDokumentuDoPosrednich(item);

            CZestawienieDokumentowPozycja tmpWierszDokument = new CZestawienieDokumentowPozycja();
            tmpWierszDokument.FLAGA_KOSZTY_POSREDNIE_DOKUMENT = true;
            tmpWierszDokument.PARENT = this;
            this.ZestawienieDokumentow.Insert(indexInsert, tmpWierszDokument);

            return tmpWierszDokument;
        }

        /// <summary>
        /// Steps forward from the row after item, past indirect document rows, and returns the
        /// first other index, or Count when the list ends. With the header at 5, documents at 6 and
        /// 7 and the summary at 8, it returns 8.
        /// </summary>
        int DajIndeksDoWstawieniaDokumentuDoPosrednich(CZestawienieDokumentowPozycja item)
        {
            int indexPozycja = this.ZestawienieDokumentow.IndexOf(item);
            indexPozycja++;
            if (indexPozycja == this.ZestawienieDokumentow.Count)
                return indexPozycja;

            while (true)
            {
                if (indexPozycja == this.ZestawienieDokumentow.Count)
                    return indexPozycja;
                CZestawienieDokumentowPozycja pozycja = this.ZestawienieDokumentow[indexPozycja];
                if (pozycja.FLAGA_KOSZTY_POSREDNIE_DOKUMENT == false)
                    return indexPozycja;
                indexPozycja++;
            }
        }

        /// <summary>
        /// Returns the last row flagged as the indirect summary, because the loop keeps overwriting
        /// its result. When none exists, a new one is appended at the end of the list, not next to
        /// the header.
        /// </summary>
        internal CZestawienieDokumentowPozycja DajWierszZestawienieDokumentowPodsumowaniePosrednich()
        {
            CZestawienieDokumentowPozycja wierszPozycjaPodsumowaniePosrednich = null;
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE)
                    wierszPozycjaPodsumowaniePosrednich = pozycja;
            }

            if (wierszPozycjaPodsumowaniePosrednich == null)
            {
                wierszPozycjaPodsumowaniePosrednich = new CZestawienieDokumentowPozycja();
                wierszPozycjaPodsumowaniePosrednich.FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE = true;
                wierszPozycjaPodsumowaniePosrednich.OPIS = "Koszty pośrednie razem:";
                wierszPozycjaPodsumowaniePosrednich.PARENT = this;
                this.ZestawienieDokumentow.Add(wierszPozycjaPodsumowaniePosrednich);
            }

            return wierszPozycjaPodsumowaniePosrednich;
        }

        /// <summary>
        /// Same find-or-append rule for the overall summary row flagged FLAGA_PODSUMOWANIE.
        /// </summary>
        internal CZestawienieDokumentowPozycja DajWierszZestawienieDokumentowPodsumowanieWszystkich()
        {
            CZestawienieDokumentowPozycja wierszPozycjaPodsumowanieWszystkich = null;
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_PODSUMOWANIE)
                    wierszPozycjaPodsumowanieWszystkich = pozycja;
            }

            if (wierszPozycjaPodsumowanieWszystkich == null)
            {
                wierszPozycjaPodsumowanieWszystkich = new CZestawienieDokumentowPozycja();
                wierszPozycjaPodsumowanieWszystkich.FLAGA_PODSUMOWANIE = true;
                wierszPozycjaPodsumowanieWszystkich.OPIS = "Koszty razem:";
                wierszPozycjaPodsumowanieWszystkich.PARENT = this;
                this.ZestawienieDokumentow.Add(wierszPozycjaPodsumowanieWszystkich);
            }

            return wierszPozycjaPodsumowanieWszystkich;
        }
        public bool SprawdzCzyIsniejaPozycjeZestawieniaDokumentow()
        {
            return true;
        }

        /// <summary>
        /// Matches task labels shown as OPIS plus TRESC in parentheses: OPIS "Zadanie 2" with TRESC
        /// "X" matches "Zadanie 2 (X)". The indirect-costs header text is handled separately and
        /// matched by flag instead.
        /// </summary>
        public CZestawienieDokumentowPozycja DajWierszZadanieZestawienieDokumentow(string nazwa_zadania)
        {
            // sprawdz czy to nie nazwa zadania
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (nazwa_zadania == CZestawienieDokumentowPozycja.OPIS_KOSZTY_POSREDNIE_NAGLOWEK)
                {
                    if (pozycja.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK)
                        return pozycja;
                }
                else if ((pozycja.OPIS + string.Format(" ({0})", pozycja.TRESC)) == nazwa_zadania)
                {
                    return pozycja;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches only task header rows by exact OPIS, which is the form
        /// PostepFinansowy_UsunZadanie passes in.
        /// </summary>
        public CZestawienieDokumentowPozycja DajWierszZadanieZestawienieDokumentow_WedlugOpisu(string opis)
        {
            // sprawdz czy to opis zadania
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_ZADANIE && pozycja.OPIS == opis)
                {
                    return pozycja;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes every task and indirect document row and keeps headers and summaries. Rows are
        /// gathered first and removed afterwards, because changing a List&lt;T&gt; inside its
        /// foreach throws InvalidOperationException. Eligible and VAT amounts are zeroed on each
        /// row before it is removed.
        /// </summary>
        public void UsunDokumentyZZestawienia()
        {
            System.Collections.ArrayList tempList = new System.Collections.ArrayList();
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_KOSZTY_POSREDNIE_DOKUMENT || pozycja.FLAGA_ZADANIE_DOKUMENT)
                {
                    pozycja.KWOTA_KWAL = new decimal(0);
                    pozycja.KWOTA_VAT = new decimal(0);
                    tempList.Add(pozycja);
                }
            }
            foreach (CZestawienieDokumentowPozycja pozycja in tempList)
            {
                this.ZestawienieDokumentow.Remove(pozycja);
            }
        }
        /// <summary>
        /// Zeroes the row's gross, eligible, VAT and net amounts, then detaches it from the list.
        /// </summary>
        public void UsunDokumentZZestawienia(CZestawienieDokumentowPozycja pozycja)
        {
            pozycja.KWOTA_BRUTTO = new decimal(0);
            pozycja.KWOTA_KWAL = new decimal(0);
            pozycja.KWOTA_VAT = new decimal(0);
            pozycja.KWOTA_NETTO = new decimal(0);
            this.ZestawienieDokumentow.Remove(pozycja);
        }

        /// <summary>
        /// Counts task and indirect document rows together. SprawdzZalaczniki treats any positive
        /// count as declared expenses.
        /// </summary>
        public int ZestawienieDokumentow_Dokumenty_Policz()
        {
            int i = 0;
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_KOSZTY_POSREDNIE_DOKUMENT || pozycja.FLAGA_ZADANIE_DOKUMENT)
                    i++;
            }
            return i;
        }
        /// <summary>
        /// Counts indirect document rows only. SprawdzFinanse compares this count with
        /// ZESTAWIENIE_DOKUMENTOW_RPW_FLAGA.
        /// </summary>
        private int ZestawienieDokumentow_Dokumenty_Policz_Posrednie()
        {
            int i = 0;
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (pozycja.FLAGA_KOSZTY_POSREDNIE_DOKUMENT)
                    i++;
            }
            return i;
        }
        /// <summary>
        /// Defaults to true, so a new form needs at least one indirect document row or
        /// SprawdzFinanse reports OPIS_BLEDU_ZESTAWIENIE_DOKUMENTOW_BRAK_POSREDNICH.
        /// </summary>
        private bool m_bZestawienieRzeczywisciePoniesioneWydatki = true;
        [XmlElement("ZESTAWIENIE_DOKUMENTOW_RPW_FLAGA")]
        public bool ZESTAWIENIE_DOKUMENTOW_RPW_FLAGA
        {
            get
            {
                return m_bZestawienieRzeczywisciePoniesioneWydatki;
            }
            set
            {
                m_bZestawienieRzeczywisciePoniesioneWydatki = value;
            }
        }
        /// <summary>
        /// Removes the task found by its "OPIS (TRESC)" label, plus the non-task rows that follow
        /// it up to the next task header. Rows are collected in a first pass and removed in a
        /// second, for the same enumeration reason as UsunDokumentyZZestawienia.
        /// </summary>
        void ZestawienieDokumentow_UsunZadanie(string opis, string nazwa)
        {
            CZestawienieDokumentowPozycja wierszZadanie = this.DajWierszZadanieZestawienieDokumentow(opis);
            if (wierszZadanie == null)
                return;

            int wierszIndex = this.ZestawienieDokumentow.IndexOf(wierszZadanie);

            System.Collections.ArrayList tmpList = new System.Collections.ArrayList();
            tmpList.Add(wierszZadanie);
            bool flaga = true;

            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (flaga && this.ZestawienieDokumentow.IndexOf(pozycja) > wierszIndex)
                {
                    if (pozycja.FLAGA_ZADANIE == false)
                        tmpList.Add(pozycja);
                    if (pozycja.FLAGA_ZADANIE == true)
                        flaga = false;
                }
            }

            foreach (CZestawienieDokumentowPozycja pozycja in tmpList)
            {
                this.ZestawienieDokumentow.Remove(pozycja);
            }
        }
        /// <summary>
        /// Removes a task header found by OPIS, together with its document and RAZEM rows. Scanning
        /// stops at the next task header or the all-tasks summary, so other blocks and the indirect
        /// section stay. For [Z1, d, R, Z2, d, R, S], removing Z1 collects Z1, d and R and stops at
        /// Z2.
        /// </summary>
        void ZestawienieDokumentow_UsunZadanie_WedlugOpisu(string opis)
        {
            CZestawienieDokumentowPozycja wierszZadanie = this.DajWierszZadanieZestawienieDokumentow_WedlugOpisu(opis);
            if (wierszZadanie == null)
                return;

            int wierszIndex = this.ZestawienieDokumentow.IndexOf(wierszZadanie);

            System.Collections.ArrayList tmpList = new System.Collections.ArrayList();
            tmpList.Add(wierszZadanie);
            bool flaga = true;

            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if (flaga && this.ZestawienieDokumentow.IndexOf(pozycja) > wierszIndex)
                {
                    if (pozycja.FLAGA_ZADANIE_DOKUMENT || pozycja.FLAGA_ZADANIE_PODSUMOWANIE)
                        tmpList.Add(pozycja);
                    if (pozycja.FLAGA_ZADANIE || pozycja.FLAGA_ZADANIE_PODSUMOWANIE_WSZYSTKICH)
                        flaga = false;
                }
            }

            foreach (CZestawienieDokumentowPozycja pozycja in tmpList)
            {
                this.ZestawienieDokumentow.Remove(pozycja);
            }
        }
        /// <summary>
        /// Numbers documents 1, 2, 3 and so on across all task blocks and then the indirect
        /// section, in list order. Headers and summaries keep their LP_DLA_RAPORT. Two documents
        /// under task 1, one under task 2 and one indirect document get 1, 2, 3 and 4.
        /// </summary>
        public void ZestawienieDokumentow_WyliczLP()
        {
            int indexLP = 1;
            foreach (CZestawienieDokumentowPozycja pozycja in this.ZestawienieDokumentow)
            {
                if(pozycja.FLAGA_ZADANIE_DOKUMENT || pozycja.FLAGA_KOSZTY_POSREDNIE_DOKUMENT)    
                {
                    pozycja.LP_DLA_RAPORT = indexLP.ToString();
                    indexLP++;
                }
            }
        }
        /// <summary>
        /// Read-only mirror of ZALACZNIK_TABELA for enabling the document list, kept out of the
        /// XML.
        /// </summary>
        [XmlIgnore]
        public bool ENABLED_DLA_ZESTAWIENIA
        {
            get
            {
                if (this.ZALACZNIK_TABELA == false)
                    return false;
                else
                    return true;
            }
        }

        #endregion

        // POSTĘP RZECZOWY
        #region POSTĘP RZECZOWY
        [XmlIgnore]
        public List<CPostepRzeczowyPozycja> PostepRzeczowy
        {
            // Lazily creates the backing list, so this getter never returns null.
            get
            {
                if (m_listPostepRzeczowy == null)
                {
                    m_listPostepRzeczowy = new List<CPostepRzeczowyPozycja>();
                }

                return m_listPostepRzeczowy;
            }
            set
            {
                m_listPostepRzeczowy = value;
            }
        }

        /// <summary>
        /// Same snapshot and re-parent pattern. PrzenumerujZadania relabels these rows by their
        /// loaded order.
        /// </summary>
        [XmlElement("POSTEP_RZECZOWY")]
        public CPostepRzeczowyPozycja[] PostepRzeczowyPozycje2XML
        {
            get
            {
                CPostepRzeczowyPozycja[] pozycje = new CPostepRzeczowyPozycja[this.PostepRzeczowy.Count];
                this.PostepRzeczowy.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CPostepRzeczowyPozycja[] pozycje = (CPostepRzeczowyPozycja[])value;

                this.PostepRzeczowy.Clear();

                foreach (CPostepRzeczowyPozycja pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    this.PostepRzeczowy.Add(pozycja);
                }
            }
        }
        /// <summary>
        /// Removes the row whose OPIS matches. When several rows match, the loop keeps the index of
        /// the last one.
        /// </summary>
        private void PostepRzeczowy_UsunZadanie(string opis)
        {
            int indexZadania = 0;
            foreach (CPostepRzeczowyPozycja pozycja in this.PostepRzeczowy)
            {
                if (pozycja.OPIS == opis)
                {
                    indexZadania = this.PostepRzeczowy.IndexOf(pozycja);
                }
            }
            this.PostepRzeczowy.RemoveAt(indexZadania);
        }
        #endregion

        // INFORMACJE
        #region INFORMACJE
        private string m_strPlanowanyPrzebiegRealizacji = "";
        /// <summary>
        /// Required by SprawdzInformacje, which reports an empty value against labelErr11.
        /// </summary>
        [XmlElement("PLANOWANY_PRZEBIEG_REALIZACJI")]
        public string PLANOWANY_PRZEBIEG_REALIZACJI
        {
            get
            {
                return m_strPlanowanyPrzebiegRealizacji;
            }
            set
            {
                m_strPlanowanyPrzebiegRealizacji = value;
            }
        }

        private string m_strTrudnosci = "";
        [XmlElement("TRUDNOSCI")]
        public string TRUDNOSCI
        {
            get
            {
                return m_strTrudnosci;
            }
            set
            {
                m_strTrudnosci = value;
            }
        }

        /// <summary>
        /// Defaults to true. SprawdzInformacje pairs it with DZIALANIA_NAPRAWCZE and requires that
        /// text to be empty exactly when this flag is true.
        /// </summary>
        private bool m_bCzyZgodnyZZasadami = true;
        [XmlElement("CZY_REALIZACJA_ZGODNA_Z_ZASADAMI_POLITYKI_WSPOLNOTY")]
        public bool CZY_REALIZACJA_ZGODNA_Z_ZASADAMI_POLITYKI_WSPOLNOTY
        {
            get
            {
                return m_bCzyZgodnyZZasadami;
            }
            set
            {
                m_bCzyZgodnyZZasadami = value;
            }
        }

        private string m_strOpisDzialanNaprawczych = "";
        [XmlElement("DZIALANIA_NAPRAWCZE")]
        public string DZIALANIA_NAPRAWCZE
        {
            get
            {
                return m_strOpisDzialanNaprawczych;
            }
            set
            {
                m_strOpisDzialanNaprawczych = value;
            }
        }

        #endregion

        // UZYSKANY_PRZYCHOD
        #region UZYSKANY_PRZYCHOD
        [XmlIgnore]
        public List<CUzyskanyPrzychodPozycja> UzyskanyPrzychod
        {
            // Lazily creates the backing list, so this getter never returns null.
            get
            {
                if (m_listUzyskanyPrzychod == null)
                {
                    m_listUzyskanyPrzychod = new List<CUzyskanyPrzychodPozycja>();
                }

                return m_listUzyskanyPrzychod;
            }
            set
            {
                m_listUzyskanyPrzychod = value;
            }
        }

        /// <summary>
        /// Same snapshot and re-parent pattern as the other array properties.
        /// </summary>
        [XmlElement("UZYSKANY_PRZYCHOD")]
        public CUzyskanyPrzychodPozycja[] UzyskanyPrzychodPozycje2XML
        {
            get
            {
                CUzyskanyPrzychodPozycja[] pozycje = new CUzyskanyPrzychodPozycja[this.UzyskanyPrzychod.Count];
                this.UzyskanyPrzychod.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CUzyskanyPrzychodPozycja[] pozycje = (CUzyskanyPrzychodPozycja[])value;

                if (this.UzyskanyPrzychod == null)
                    this.UzyskanyPrzychod = new List<CUzyskanyPrzychodPozycja>();

                this.UzyskanyPrzychod.Clear();

                foreach (CUzyskanyPrzychodPozycja pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    this.UzyskanyPrzychod.Add(pozycja);
                }
            }
        }
        public void DodajUzyskanyPrzychod()
        {
            DodajUzyskanyPrzychod(null);
        }
        /// <summary>
        /// With null, a new empty row is appended. Otherwise the new row goes before pozycja, which
        /// must be in the list: IndexOf returns -1 otherwise, and Insert(-1, …) throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void DodajUzyskanyPrzychod(CUzyskanyPrzychodPozycja pozycja)
        {
            CUzyskanyPrzychodPozycja tmpPozycja = new CUzyskanyPrzychodPozycja();
            tmpPozycja.PARENT = this;

            if (pozycja == null)
            {
                this.UzyskanyPrzychod.Add(tmpPozycja);
                return;
            }

            int tempIndex = this.UzyskanyPrzychod.IndexOf(pozycja);
            this.UzyskanyPrzychod.Insert(tempIndex, tmpPozycja);
        }

        /// <summary>
        /// Defaults to true, so a new form with no income rows fails SprawdzFinanse until a row is
        /// added or the flag is cleared.
        /// </summary>
        private bool m_bUzyskanyPrzychod = true;
        [XmlElement("UZYSKANY_PRZYCHOD_FLAGA")]
        public bool UZYSKANY_PRZYCHOD_FLAGA
        {
            get
            {
                return m_bUzyskanyPrzychod;
            }
            set
            {
                m_bUzyskanyPrzychod = value;
            }
        }
        /// <summary>
        /// Sums WARTOSC over all income rows, giving 0 for an empty list. The sum does not depend
        /// on UZYSKANY_PRZYCHOD_FLAGA.
        /// </summary>
        [XmlIgnore]
        public decimal UZYSKANY_PRZYCHOD_SUMA
        {
            get
            {
                decimal sum = new decimal(0);
                foreach (CUzyskanyPrzychodPozycja pozycja in this.UzyskanyPrzychod)
                {
                    sum += pozycja.WARTOSC;
                }
                return sum;
            }
        }

        #endregion

        // ROZLICZENIE KWOTY
        #region ROZLICZENIE KWOTY
        [XmlIgnore]
        public List<CRozliczenieKwotyPozycja> RozliczenieKwoty
        {
            // Lazily creates the backing list, so this getter never returns null.
            get
            {
                if (m_listRozliczenieKwoty == null)
                {
                    m_listRozliczenieKwoty = new List<CRozliczenieKwotyPozycja>();
                }

                return m_listRozliczenieKwoty;
            }
            set
            {
                m_listRozliczenieKwoty = value;
            }
        }

        /// <summary>
        /// Same snapshot and re-parent pattern as the other array properties.
        /// </summary>
        [XmlElement("ROZLICZENIE_KWOTY")]
        public CRozliczenieKwotyPozycja[] RozliczenieKwotyPozycje2XML
        {
            get
            {
                CRozliczenieKwotyPozycja[] pozycje = new CRozliczenieKwotyPozycja[this.RozliczenieKwoty.Count];
                this.RozliczenieKwoty.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CRozliczenieKwotyPozycja[] pozycje = (CRozliczenieKwotyPozycja[])value;

                this.RozliczenieKwoty.Clear();

                foreach (CRozliczenieKwotyPozycja pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    this.RozliczenieKwoty.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Appends six rows in order CWP, SZ, KR, KRB, PROCENT_R and KWOTA_POZOSTALA, without
        /// clearing. The lookups below and RozliczenieKwotyWypelniono find them by flag.
        /// </summary>
        public void InicjujRozliczenieKwoty()
        {
            CRozliczenieKwotyPozycja wierszCWP = new CRozliczenieKwotyPozycja();
            wierszCWP.PARENT = this;
            wierszCWP.FLAGA_CWP = true;
            wierszCWP.OPIS = CRozliczenieKwotyPozycja.OPIS_CWP;
            wierszCWP.LP = CRozliczenieKwotyPozycja.LP_CWP;
            this.RozliczenieKwoty.Add(wierszCWP);

            CRozliczenieKwotyPozycja wierszSZ = new CRozliczenieKwotyPozycja();
            wierszSZ.PARENT = this;
            wierszSZ.FLAGA_SZ = true;
            wierszSZ.OPIS = CRozliczenieKwotyPozycja.OPIS_SZ;
            wierszSZ.LP = CRozliczenieKwotyPozycja.LP_SZ;
            this.RozliczenieKwoty.Add(wierszSZ);

            CRozliczenieKwotyPozycja wierszKR = new CRozliczenieKwotyPozycja();
            wierszKR.PARENT = this;
            wierszKR.FLAGA_KR = true;
            wierszKR.OPIS = CRozliczenieKwotyPozycja.OPIS_KR;
            wierszKR.LP = CRozliczenieKwotyPozycja.LP_KR;
            this.RozliczenieKwoty.Add(wierszKR);

            CRozliczenieKwotyPozycja wierszKRB = new CRozliczenieKwotyPozycja();
            wierszKRB.PARENT = this;
            wierszKRB.FLAGA_KRB = true;
            wierszKRB.OPIS = CRozliczenieKwotyPozycja.OPIS_KRB;
            wierszKRB.LP = CRozliczenieKwotyPozycja.LP_KRB;
            this.RozliczenieKwoty.Add(wierszKRB);

            CRozliczenieKwotyPozycja wierszPROCENT_R = new CRozliczenieKwotyPozycja();
            wierszPROCENT_R.PARENT = this;
            wierszPROCENT_R.FLAGA_PROCENT_R = true;
            wierszPROCENT_R.OPIS = CRozliczenieKwotyPozycja.OPIS_PROCENT_R;
            wierszPROCENT_R.LP = CRozliczenieKwotyPozycja.LP_PROCENT_R;
            this.RozliczenieKwoty.Add(wierszPROCENT_R);

            CRozliczenieKwotyPozycja wierszKWOTA_POZOSTALA = new CRozliczenieKwotyPozycja();
            wierszKWOTA_POZOSTALA.PARENT = this;
            wierszKWOTA_POZOSTALA.FLAGA_KWOTA_POZOSTALA = true;
            wierszKWOTA_POZOSTALA.OPIS = CRozliczenieKwotyPozycja.OPIS_KWOTA_POZOSTALA;
            wierszKWOTA_POZOSTALA.LP = CRozliczenieKwotyPozycja.LP_KWOTA_POZOSTALA;
            this.RozliczenieKwoty.Add(wierszKWOTA_POZOSTALA);
        }

        /// <summary>
        /// Each lookup returns the first row with its flag, or null. The KRB row is reached through
        /// both DajWierszRozliczany and DajWierszRozliczenieKwoty_KwotaBiezacyWniosek.
        /// </summary>
        internal CRozliczenieKwotyPozycja DajWierszProcentRozliczenia()
        {
            foreach (CRozliczenieKwotyPozycja pozycja in this.RozliczenieKwoty)
            {
                if (pozycja.FLAGA_PROCENT_R)
                    return pozycja;
            }
            return null;
        }
        internal CRozliczenieKwotyPozycja DajWierszZaliczka()
        {
            foreach (CRozliczenieKwotyPozycja pozycja in this.RozliczenieKwoty)
            {
                if (pozycja.FLAGA_SZ)
                    return pozycja;
            }
            return null;
        }
        internal CRozliczenieKwotyPozycja DajWierszRozliczono()
        {
            foreach (CRozliczenieKwotyPozycja pozycja in this.RozliczenieKwoty)
            {
                if (pozycja.FLAGA_KR)
                    return pozycja;
            }
            return null;
        }
        internal CRozliczenieKwotyPozycja DajWierszRozliczany()
        {
            foreach (CRozliczenieKwotyPozycja pozycja in this.RozliczenieKwoty)
            {
                if (pozycja.FLAGA_KRB)
                    return pozycja;
            }
            return null;
        }
        internal CRozliczenieKwotyPozycja DajWierszKwotaPozostala()
        {
            foreach (CRozliczenieKwotyPozycja pozycja in this.RozliczenieKwoty)
            {
                if (pozycja.FLAGA_KWOTA_POZOSTALA)
                    return pozycja;
            }
            return null;
        }
        public CRozliczenieKwotyPozycja DajWierszRozliczenieKwoty_CWP()
        {
            foreach (CRozliczenieKwotyPozycja pozycja in this.RozliczenieKwoty)
            {
                if (pozycja.FLAGA_CWP)
                    return pozycja;
            }
            return null;
        }
        public CRozliczenieKwotyPozycja DajWierszRozliczenieKwoty_KwotaBiezacyWniosek()
        {
            foreach (CRozliczenieKwotyPozycja pozycja in this.RozliczenieKwoty)
            {
                if (pozycja.FLAGA_KRB)
                    return pozycja;
            }
            return null;
        }

        private decimal m_dKwotaOdsetki = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal KWOTA_ODSETKI
        {
            get
            {
                return m_dKwotaOdsetki;
            }
            set
            {
                m_dKwotaOdsetki = value;
            }
        }
        [XmlElement("KWOTA_ODSETKI")]
        public string KWOTA_ODSETKI_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dKwotaOdsetki);
            }
            set
            {
                m_dKwotaOdsetki = CConvert.StringToDecimal(value);
            }
        }

        /// <summary>
        /// These methods read KWOTA_OGOLEM from a looked-up row and throw NullReferenceException
        /// when the settlement rows were never created or loaded.
        /// </summary>
        public decimal RozliczenieKwoty_DotychczasRozliczone()
        {
            CRozliczenieKwotyPozycja pozycja = this.DajWierszRozliczono();
            return pozycja.KWOTA_OGOLEM;
        }
        public decimal RozliczenieKwoty_Zaliczka_Ogolem()
        {
            CRozliczenieKwotyPozycja pozycja = this.DajWierszZaliczka();
            return pozycja.KWOTA_OGOLEM;
        }
        public decimal RozliczenieKwoty_CWP_Ogolem()
        {
            CRozliczenieKwotyPozycja pozycja = this.DajWierszRozliczenieKwoty_CWP();
            return pozycja.KWOTA_OGOLEM;
        }

        /// <summary>
        /// True only when the current-application (KRB) row has a non-zero total. The other
        /// settlement rows are not consulted.
        /// </summary>
        private bool RozliczenieKwotyWypelniono()
        {
            if (this.DajWierszRozliczenieKwoty_KwotaBiezacyWniosek().KWOTA_OGOLEM != 0)
                return true;
            return false;
        }
        #endregion

        // PROJEKT
        #region PROJEKT
        private System.DateTime m_dtProjektWniosekOd = System.DateTime.Now;
        /// <summary>
        /// Reporting-period start, defaulting to the construction time. SprawdzDataWniosekZa
        /// requires it to fall within the realization period and not after PROJEKT_WNIOSEK_ZA_DO.
        /// </summary>
        [XmlIgnore]
        public System.DateTime PROJEKT_WNIOSEK_ZA_OD
        {
            get
            {
                return m_dtProjektWniosekOd;
            }
            set
            {
                m_dtProjektWniosekOd = value;
            }
        }
        [XmlElement("PROJEKT_WNIOSEK_ZA_OD")]
        public string PROJEKT_WNIOSEK_ZA_OD_2_XML
        {
            get
            {
                return CConvert.DateToString(m_dtProjektWniosekOd);
            }
            set
            {
                m_dtProjektWniosekOd = CConvert.StringToDate(value);
            }
        }

        private System.DateTime m_dtProjektWniosekDo = System.DateTime.Now;
        /// <summary>
        /// Reporting-period end. It also anchors the first quarter of HarmonogramDlaKSI.
        /// </summary>
        [XmlIgnore]
        public System.DateTime PROJEKT_WNIOSEK_ZA_DO
        {
            get
            {
                return m_dtProjektWniosekDo;
            }
            set
            {
                m_dtProjektWniosekDo = value;
            }
        }
        [XmlElement("PROJEKT_WNIOSEK_ZA_DO")]
        public string PROJEKT_WNIOSEK_ZA_DO_2_XML
        {
            get
            {
                return CConvert.DateToString(m_dtProjektWniosekDo);
            }
            set
            {
                m_dtProjektWniosekDo = CConvert.StringToDate(value);
            }
        }

        /// <summary>
        /// Required by SprawdzProjekt, which tests it against "" and reports against comboBoxPrior.
        /// </summary>
        private string m_strPrior = "";
        [XmlElement("PROJEKT_PRIORYTET")]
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
        private string m_strDzialanie = "";
        [XmlElement("PROJEKT_DZIALANIE")]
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
        private string m_strPoddzialanie = "";
        [XmlElement("PROJEKT_PODDZIALANIE")]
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
        private string m_strProjektNazwa = "";
        [XmlElement("PROJEKT_NAZWA")]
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
        /// The getter composes the number from the five part fields with FORMAT_NUMER_UMOWY. That
        /// composed string is what the XML receives and what SprawdzProjekt checks for length 26.
        /// </summary>
        private string m_strProjektNumerUmowy = "";
        [XmlElement("PROJEKT_NUMER_UMOWY")]
        public string PROJEKT_NUMER_UMOWY
        {
            get
            {
                return string.Format(FORMAT_NUMER_UMOWY, m_strProjektNumerUmowy_IDWP, m_strProjektNumerUmowy_REG, m_strProjektNumerUmowy_NRK, m_strProjektNumerUmowy_ROK, m_strProjektNumerUmowy_NR);
            }
            set
            {
                m_strProjektNumerUmowy = value;
            }
        }
        /// <summary>
        /// IDWP is shared: it is the first part of both the contract number and
        /// INSTYTUCJE_NUMER_WNIOSKU.
        /// </summary>
        private string m_strProjektNumerUmowy_IDWP = "";
        [XmlElement("PROJEKT_NUMER_UMOWY_IDWP")]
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
        private string m_strProjektNumerUmowy_REG = "";
        [XmlElement("PROJEKT_NUMER_UMOWY_REG")]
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
        /// Form binding that writes the REG part into both the contract number and the application
        /// number, keeping the two in step. XML loading uses the plain properties, so loading does
        /// not mirror the value.
        /// </summary>
        [XmlIgnore]
        public string PROJEKT_NUMER_UMOWY_REG_DLA_FORM
        {
            get
            {
                return this.PROJEKT_NUMER_UMOWY_REG;
            }
            set
            {
                this.PROJEKT_NUMER_UMOWY_REG = value;
                this.INSTYTUCJE_NUMER_WNIOSKU_REG = value;
            }
        }
        private string m_strProjektNumerUmowy_NRK = "";
        [XmlElement("PROJEKT_NUMER_UMOWY_NRK")]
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
        /// Same mirroring for the NRK part.
        /// </summary>
        [XmlIgnore]
        public string PROJEKT_NUMER_UMOWY_NRK_DLA_FORM
        {
            get
            {
                return this.PROJEKT_NUMER_UMOWY_NRK;
            }
            set
            {
                this.PROJEKT_NUMER_UMOWY_NRK = value;
                this.INSTYTUCJE_NUMER_WNIOSKU_NRK = value;
            }
        }
        private string m_strProjektNumerUmowy_ROK = "";
        [XmlElement("PROJEKT_NUMER_UMOWY_ROK")]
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
        /// Same mirroring for the ROK part.
        /// </summary>
        [XmlIgnore]
        public string PROJEKT_NUMER_UMOWY_ROK_DLA_FORM
        {
            get
            {
                return this.PROJEKT_NUMER_UMOWY_ROK;
            }
            set
            {
                this.PROJEKT_NUMER_UMOWY_ROK = value;
                this.INSTYTUCJE_NUMER_WNIOSKU_ROK = value;
            }
        }

        /// <summary>
        /// NR has no mirrored form property, so the application number's NR part is set only
        /// through INSTYTUCJE_NUMER_WNIOSKU_NR.
        /// </summary>
        private string m_strProjektNumerUmowy_NR = "";
        [XmlElement("PROJEKT_NUMER_UMOWY_NR")]
        public string PROJEKT_NUMER_UMOWY_NR
        {
            get
            {
                return m_strProjektNumerUmowy_NR;
            }
            set
            {
                m_strProjektNumerUmowy_NR = value;
            }
        }

        /// <summary>
        /// Realization start, defaulting to the construction time. SprawdzDataWniosekZa checks it
        /// against a constant lower bound, and SprawdzProjekt checks it is not after
        /// PROJEKT_REAL_DO.
        /// </summary>
        private System.DateTime m_dtProjektRealOd = System.DateTime.Now;
        [XmlIgnore]
        public System.DateTime PROJEKT_REAL_OD
        {
            get
            {
                return m_dtProjektRealOd;
            }
            set
            {
                m_dtProjektRealOd = value;
            }
        }
        [XmlElement("PROJEKT_REAL_OD")]
        public string PROJEKT_REAL_OD_2_XML
        {
            get
            {
                return CConvert.DateToString(m_dtProjektRealOd);
            }
            set
            {
                m_dtProjektRealOd = CConvert.StringToDate(value);
            }
        }
        private System.DateTime m_dtProjektRealDo = System.DateTime.Now;
        [XmlIgnore]
        public System.DateTime PROJEKT_REAL_DO
        {
            get
            {
                return m_dtProjektRealDo;
            }
            set
            {
                m_dtProjektRealDo = value;
            }
        }
        [XmlElement("PROJEKT_REAL_DO")]
        public string PROJEKT_REAL_DO_2_XML
        {
            get
            {
                return CConvert.DateToString(m_dtProjektRealDo);
            }
            set
            {
                m_dtProjektRealDo = CConvert.StringToDate(value);
            }
        }
        /// <summary>
        /// The setter rejects negative eligible amounts with a plain Exception, but
        /// KWOTA_KWALI_2_XML writes the field directly, so values loaded from XML skip that check.
        /// A value of zero triggers a warning in SprawdzProjekt unless ZALACZNIK_BRAK_WYDATKOW is
        /// set.
        /// </summary>
        private decimal m_dKwotaKwal = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal KWOTA_KWALI
        {
            get
            {
                return m_dKwotaKwal;
            }
            set
            {
                if (value < new decimal(0))
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dKwotaKwal = value;
            }
        }
        [XmlElement("KWOTA_KWALI")]
        public string KWOTA_KWALI_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dKwotaKwal);
            }
            set
            {
                m_dKwotaKwal = CConvert.StringToDecimal(value);
            }
        }
        /// <summary>
        /// Same negative check for the requested amount. The PROJEKT_PLATNOSC setter also writes
        /// the backing field directly, so values it copies skip this check.
        /// </summary>
        private decimal m_dKwotaWnioskowana = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal KWOTA_WNIOSKOWANA
        {
            get
            {
                return m_dKwotaWnioskowana;
            }
            set
            {
                if (value < new decimal(0))
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dKwotaWnioskowana = value;
            }
        }
        [XmlElement("KWOTA_WNIOSKOWANA")]
        public string KWOTA_WNIOSKOWANA_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dKwotaWnioskowana);
            }
            set
            {
                m_dKwotaWnioskowana = CConvert.StringToDecimal(value);
            }
        }
        /// <summary>
        /// New forms default to advance payment. Static fields are initialised before any instance
        /// exists, so PLATNOSC_ZALICZKOWA is already set here.
        /// </summary>
        private string m_strProjektPlatnosc = PLATNOSC_ZALICZKOWA;
        [XmlIgnore]
        public string PROJEKT_PLATNOSC
        {
            get
            {
                return m_strProjektPlatnosc;
            }
            // Choosing "nie dotyczy" zeroes the requested amount. Any other value copies
            // PLANOWANA_KWOTA_WNIOSKOWANA from the first schedule row when rows exist, and
            // otherwise leaves the amount unchanged. If schedule row 1 plans 5000, choosing
            // advance payment sets KWOTA_WNIOSKOWANA to 5000.
            set
            {
                m_strProjektPlatnosc = value;
                if (m_strProjektPlatnosc == PLATNOSC_NIE_DOTYCZY)
                    m_dKwotaWnioskowana = 0;
                else
                    if (Harmonogram.Count > 0)
                {
                    CHarmonogramPlatnosciPozycja tmpWierszHarmonogram = Harmonogram[0];
                    m_dKwotaWnioskowana = tmpWierszHarmonogram.PLANOWANA_KWOTA_WNIOSKOWANA;
                }
            }
        }
        /// <summary>
        /// The XML twin writes only the field, so loading restores the payment type without
        /// recomputing KWOTA_WNIOSKOWANA from the schedule.
        /// </summary>
        [XmlElement("PROJEKT_PLATNOSC")]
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
        #endregion

        // KOREKTY FINANSOWE
        #region KOREKTY FINANSOWE
        [XmlIgnore]
        public List<CKorektyFinansowePozycja> KorektyFinansowe
        {
            // Lazily creates the backing list, so this getter never returns null.
            get
            {
                if (m_listKorektyFinansowe == null)
                {
                    m_listKorektyFinansowe = new List<CKorektyFinansowePozycja>();
                }

                return m_listKorektyFinansowe;
            }
            set
            {
                m_listKorektyFinansowe = value;
            }
        }

        /// <summary>
        /// Same snapshot and re-parent pattern as the other array properties.
        /// </summary>
        [XmlElement("KOREKTY_FINANSOWE")]
        public CKorektyFinansowePozycja[] KorektyFinansowePozycje2XML
        {
            get
            {
                CKorektyFinansowePozycja[] pozycje = new CKorektyFinansowePozycja[this.KorektyFinansowe.Count];
                this.KorektyFinansowe.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                CKorektyFinansowePozycja[] pozycje = (CKorektyFinansowePozycja[])value;

                this.KorektyFinansowe.Clear();

                foreach (CKorektyFinansowePozycja pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    this.KorektyFinansowe.Add(pozycja);
                }
            }
        }

        public void DodajKorekteFinansowa()
        {
            CKorektyFinansowePozycja pozycja = new CKorektyFinansowePozycja();
            pozycja.PARENT = this;
            this.KorektyFinansowe.Add(pozycja);
        }
        /// <summary>
        /// Inserts a new empty correction before pos. pos must be in the list, otherwise IndexOf
        /// gives -1 and Insert throws ArgumentOutOfRangeException.
        /// </summary>
        public void DodajKorekteFinansowa(CKorektyFinansowePozycja pos)
        {
            int tempIndex = this.KorektyFinansowe.IndexOf(pos);
            CKorektyFinansowePozycja pozycja = new CKorektyFinansowePozycja();
            pozycja.PARENT = this;
            this.KorektyFinansowe.Insert(tempIndex, pozycja);
        }

        /// <summary>
        /// Defaults to true, so a new form without corrections fails SprawdzFinanse until a row is
        /// added or the flag is cleared. While it is true, each row's NR_WNIOSKU also goes through
        /// SprawdzNumer.
        /// </summary>
        private bool m_bKorektyFinansowe = true;
        [XmlElement("KOREKTY_FINANSOWE_FLAGA")]
        public bool KOREKTY_FINANSOWE_FLAGA
        {
            get
            {
                return m_bKorektyFinansowe;
            }
            set
            {
                m_bKorektyFinansowe = value;
            }
        }
        /// <summary>
        /// Sums WARTOSC over all correction rows, giving 0 for an empty list, regardless of
        /// KOREKTY_FINANSOWE_FLAGA.
        /// </summary>
        [XmlIgnore]
        public decimal KOREKTY_FINANSOWE_SUMA
        {
            get
            {
                decimal sum = new decimal(0);
                foreach (CKorektyFinansowePozycja pozycja in this.KorektyFinansowe)
                {
                    sum += pozycja.WARTOSC;
                }
                return sum;
            }
        }

        #endregion

        // INNE
        #region INNE
        private int m_nWersja = WERSJA;
        /// <summary>
        /// Loaded forms report the version written in their file. New forms take the current
        /// WERSJA, because the field initialiser reads that static value.
        /// </summary>
        [XmlAttribute("WERSJA")]
        public int Wersja
        {
            get
            {
                return m_nWersja;
            }
            set
            {
                m_nWersja = value;
            }
        }

        public static int WERSJA = 1; // zmienia się jeśli jest zmieniona struktura xml

        public static string APP = "GWOP POKL";        

        /// <summary>
        /// Call before serializing. It renumbers the document rows so LP_DLA_RAPORT matches the
        /// current order, and SprawdzDokumenty messages show those same numbers.
        /// </summary>
        public void PrzedZapisem()
        {
            this.ZestawienieDokumentow_WyliczLP();
        }
        #endregion

        /// <summary>
        /// Replaces each \n with \r\n in the free-text fields and in every material-progress STAN.
        /// Every field touched must be non-null, since string.Replace is called on it directly.
        /// </summary>
        internal void NormalizeStrings()
        {
            this.PLANOWANY_PRZEBIEG_REALIZACJI = this.PLANOWANY_PRZEBIEG_REALIZACJI.Replace("\n", "\r\n");
            this.TRUDNOSCI = this.TRUDNOSCI.Replace("\n", "\r\n");
            this.DZIALANIA_NAPRAWCZE = this.DZIALANIA_NAPRAWCZE.Replace("\n", "\r\n");
            this.PROJEKT_NAZWA = this.PROJEKT_NAZWA.Replace("\n", "\r\n");
            this.BENEFICJENT_NAZWA = this.BENEFICJENT_NAZWA.Replace("\n", "\r\n");

            foreach (CPostepRzeczowyPozycja p in this.PostepRzeczowy)
            {
                p.STAN = p.STAN.Replace("\n", "\r\n");
            }
        }
    }
}
