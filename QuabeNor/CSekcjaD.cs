/*
 * Holds section D of an application and one party record as XML-serializable objects. CSekcjaD
 * keeps three CTripleChoice answers, each paired with a justification text. NormalizujNapisy
 * rewrites line breaks in the three texts, and Sprawdz appends a CError to the caller's list for
 * each unanswered choice or empty text. CPodmiot stores a party's identity and contact strings
 * plus a CAdres, and exposes the address parts as flat, non-serialized properties that read and
 * write through OAdres. The choice and address getters create a missing child object on first
 * read, so callers never get null from them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using GWPBaseObj;
using BravaTor;
using QuabeNor.Pozycje;
using GWOPConversion;

namespace QuabeNor
{
    [XmlRootAttribute(ElementName="SekcjaD", IsNullable = false)]
    public class CSekcjaD 
    {
        /// <summary>
        /// The three answers start null and are built by their getters on first read; a null
        /// assigned through a setter is replaced by a fresh CTripleChoice on the next read.
        /// </summary>
        private CTripleChoice m_oWplywNaSrodowisko;
        private CTripleChoice m_oWplywPolitykaRownosciSzans;
        private CTripleChoice m_oWplywPolitykaSpoleczenstwaInformacyjnego;

        /// <summary>
        /// Justifications start as empty strings, which lets NormalizujNapisy call Replace and
        /// Sprawdz compare with "" without a null test, as long as nothing assigns null.
        /// </summary>
        private string m_strUzasadnienieSrod = "";
        private string m_strUzasadnieniePolitykaRownosciSzans = "";
        private string m_strUzasadnieniePolitykaSpolInf = "";
        
        [XmlElement("WPLYW_NA_SRODOWISKO")]
        public CTripleChoice OWplywNaSrodowisko
        {
            get
            {
                // Lazy creation means Sprawdz can call CosZaznaczono on this answer even when the
                // XML had no WPLYW_NA_SRODOWISKO element.
                if (m_oWplywNaSrodowisko == null) m_oWplywNaSrodowisko = new CTripleChoice();
                return  m_oWplywNaSrodowisko;
            }
            set
            {
                m_oWplywNaSrodowisko = value;
            }
        }

        [XmlElement("UZASADNIENIE_WPLYW_SRODOWISKO")]
        public string UZASADNIENIE_WPLYW_SRODOWISKO
        {
            get { return m_strUzasadnienieSrod; }
            set { m_strUzasadnienieSrod = value; }
        }

        [XmlElement("WPLYW_NA_POLITYKE_ROWNOSCI_SZANS")]
        public CTripleChoice OWplywPolitykaRownosciSzans
        {
            get
            {
                if (m_oWplywPolitykaRownosciSzans == null) m_oWplywPolitykaRownosciSzans = new CTripleChoice();
                return  m_oWplywPolitykaRownosciSzans;
            }
            set
            {
                m_oWplywPolitykaRownosciSzans = value;
            }
        }

        [XmlElement("UZASADNIENIE_WPLYW_POLITYKA_ROWNOSCI_SZANS")]
        public string UZASADNIENIE_WPLYW_POLITYKA_ROWNOSCI_SZANS
        {
            get { return m_strUzasadnieniePolitykaRownosciSzans; }
            set { m_strUzasadnieniePolitykaRownosciSzans = value; }
        }

        [XmlElement("WPLYW_NA_POLITYKE_SPOLECZENSTWA_INFORMACYJNEGO")]
        public CTripleChoice OWplywPolitykaSpoleczenstwaInformacyjnego
        {
            get
            {
                if (m_oWplywPolitykaSpoleczenstwaInformacyjnego == null) m_oWplywPolitykaSpoleczenstwaInformacyjnego = new CTripleChoice();
                return  m_oWplywPolitykaSpoleczenstwaInformacyjnego;
            }
            set
            {
                m_oWplywPolitykaSpoleczenstwaInformacyjnego = value;
            }
        }

        [XmlElement("UZASADNIENIE_WPLYW_POLITYKA_SPOLECZENSTWA_INFORMACYJNEGO")]
        public string UZASADNIENIE_WPLYW_POLITYKA_SPOLECZENSTWA_INFORMACYJNEGO
        {
            get { return m_strUzasadnieniePolitykaSpolInf; }
            set { m_strUzasadnieniePolitykaSpolInf = value; }
        }

        /// <summary>
        /// Turns each \n into \r\n in the three justifications, for example "a\nb" becomes
        /// "a\r\nb". The choice objects are left as they are.
        /// </summary>
        internal void NormalizujNapisy()
        {
            this.UZASADNIENIE_WPLYW_POLITYKA_ROWNOSCI_SZANS = this.UZASADNIENIE_WPLYW_POLITYKA_ROWNOSCI_SZANS.Replace("\n", "\r\n");
            this.UZASADNIENIE_WPLYW_POLITYKA_SPOLECZENSTWA_INFORMACYJNEGO = this.UZASADNIENIE_WPLYW_POLITYKA_SPOLECZENSTWA_INFORMACYJNEGO.Replace("\n", "\r\n");
            this.UZASADNIENIE_WPLYW_SRODOWISKO = this.UZASADNIENIE_WPLYW_SRODOWISKO.Replace("\n", "\r\n");
        }

        /// <summary>
        /// Runs six independent checks in D.1, D.2, D.3 order, a choice check and then a text check
        /// for each subsection. It adds a CError to lista for every check that fails, so a fully
        /// empty section yields six entries. Each error carries a label name, the short message,
        /// the message prefixed with the subsection number, and the sekcjaD type passed in.
        /// </summary>
        internal void Sprawdz(ref List<CError> lista, ref List<CError> ostrzezenia, ref Type sekcjaD)
        {
            String komunikat = "";

            // Reading the property here creates an empty CTripleChoice if none was set, and that
            // object then reports that nothing is selected.
            if (!OWplywNaSrodowisko.CosZaznaczono())
            {
                komunikat = "Nie wybrano zadnej z opcji";
                lista.Add(new CError("labelD1check", komunikat, "SEKCJA D.1. : " + komunikat, sekcjaD));
            }

            // Only an exactly empty string fails here; text made only of spaces or line breaks
            // passes.
            if (UZASADNIENIE_WPLYW_SRODOWISKO == "")
            {
                komunikat = "Brak opisu";
                lista.Add(new CError("label1", komunikat, "SEKCJA D.1. : " + komunikat, sekcjaD));
            }

            if (!OWplywPolitykaRownosciSzans.CosZaznaczono())
            {
                komunikat = "Nie wybrano zadnej z opcji";
                lista.Add(new CError("labelD2check", komunikat, "SEKCJA D.2. : " + komunikat, sekcjaD));
            }

            if (UZASADNIENIE_WPLYW_POLITYKA_ROWNOSCI_SZANS == "")
            {
                komunikat = "Brak opisu";
                lista.Add(new CError("label2", komunikat, "SEKCJA D.2. : " + komunikat, sekcjaD));
            }

            if (!OWplywPolitykaSpoleczenstwaInformacyjnego.CosZaznaczono())
            {
                komunikat = "Nie wybrano zadnej z opcji";
                lista.Add(new CError("labelD3check", komunikat, "SEKCJA D.3. : " + komunikat, sekcjaD));
            }

            if (UZASADNIENIE_WPLYW_POLITYKA_SPOLECZENSTWA_INFORMACYJNEGO == "")
            {
                komunikat = "Brak opisu";
                lista.Add(new CError("label4", komunikat, "SEKCJA D.3. : " + komunikat, sekcjaD));
            }
        }
    }
    /// <summary>
    /// A party record. All text fields default to empty strings, and the address is held in a
    /// CAdres created on demand.
    /// </summary>
    [XmlRootAttribute(ElementName="PODMIOT", IsNullable = false)]
    public class CPodmiot 
    {
        private string m_strNazwa = "";
        private string m_strForma = "";
        private string m_strTel = "";
        private string m_strFaks = "";
        private string m_strEmail = "";
        private string m_strDokRej = "";
        private string m_strNip = "";
        private string m_strRegon = "";
        private string m_strSeriaDowodOsobisty = "";
        private string m_strReprezentowanaInstytucja = "";
        private string m_strStanowisko = "";

        [XmlElement("NAZWA")]
        public string NAZWA
        {
            get { return m_strNazwa; }
            set { m_strNazwa = value; }
        }
        
        [XmlElement("FORMA")]
        public string FORMA
        {
            get { return m_strForma; }
            set { m_strForma = value; }
        }
        
        [XmlElement("TEL")]
        public string TEL
        {
            get { return m_strTel; }
            set { m_strTel = value; }
        }
        
        [XmlElement("FAKS")]
        public string FAKS
        {
            get { return m_strFaks; }
            set { m_strFaks = value; }
        }
        
        [XmlElement("EMAIL")]
        public string EMAIL
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }

        [XmlElement("DOKREJ")]
        public string DOKREJ
        {
            get { return m_strDokRej; }
            set { m_strDokRej = value; }
        }

        [XmlElement("NIP")]
        public string NIP
        {
            get { return m_strNip; }
            set { m_strNip = value; }
        }

        [XmlElement("REGON")]
        public string REGON
        {
            get { return m_strRegon; }
            set { m_strRegon = value; }
        }
        
        [XmlElement("SERIA_DO")]
        public string SERIA_DO
        {
            get { return m_strSeriaDowodOsobisty; }
            set { m_strSeriaDowodOsobisty = value; }
        }

        [XmlElement("REPREZENTOWANA_INSTYTUCJA")]
        public string REPREZENTOWANA_INSTYTUCJA
        {
            get { return m_strReprezentowanaInstytucja; }
            set { m_strReprezentowanaInstytucja = value; }
        }

        [XmlElement("STANOWISKO")]
        public string STANOWISKO
        {
            get { return m_strStanowisko; }
            set { m_strStanowisko = value; }
        }

        /// <summary>
        /// Address object, null until OAdres is first read or assigned.
        /// </summary>
        CAdres m_objAdres;

        [XmlElement("ADRES")]
        public CAdres OAdres
        {
            get
            {
                if (m_objAdres == null) m_objAdres = new CAdres();
                return  m_objAdres;
            }
            set
            {
                m_objAdres = value;
            }
        }

        /// <summary>
        /// Grid-facing column that only reads the composed WOJ_POW_GMI_TEKST from the address. Its
        /// setter discards the value, so edits to this column never reach OAdres.
        /// </summary>
        [XmlIgnore]
        public string ADRES_WOJPOWGMI_DLA_DGV
        {
            set { }
            get { return OAdres.WOJ_POW_GMI_TEKST; }
        }

        /// <summary>
        /// This property and the _DLA_DGV properties after it pass reads and writes straight to the
        /// matching CAdres field. They are kept out of XML because the address is already
        /// serialized under ADRES.
        /// </summary>
        [XmlIgnore]
        public string ADRES_MIASTO_DLA_DGV
        {
            set { OAdres.MIASTO = value; }
            get { return OAdres.MIASTO; }
        }

        [XmlIgnore]
        public string ADRES_KOD_DLA_DGV
        {
            set { OAdres.KODPOCZTOWY = value; }
            get { return OAdres.KODPOCZTOWY; }
        }

        [XmlIgnore]
        public string ADRES_ULICA_DLA_DGV
        {
            set { OAdres.ULICA = value; }
            get { return OAdres.ULICA; }
        }

        [XmlIgnore]
        public string ADRES_NRLOKALU_DLA_DGV
        {
            set { OAdres.NRLOKALU = value; }
            get { return OAdres.NRLOKALU; }
        }

        [XmlIgnore]
        public string ADRES_NRDOMU_DLA_DGV
        {
            set { OAdres.NRDOMU = value; }
            get { return OAdres.NRDOMU; }
        }

        // podprocedura wywolywana przed zasileniem tej klasy danymi
        public void Inicjuj()
        {
            // Replaces any existing address with a new empty CAdres, so address data set before
            // this call is dropped.
            OAdres = new CAdres();
        }
            
    }
}
