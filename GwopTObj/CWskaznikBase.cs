/*
 * Holds the fields shared by all indicators: a name, a unit of measure, a code, base and target
 * values, and a stored degree of realization. The name comes either from free text or from a
 * dictionary, and the unit from the dictionary or as an individual unit. The _DLA_FORM setters
 * keep the two name sources apart: choosing one clears the other name and its paired unit.
 * Decimals go to and from XML through string properties using CConvert.
 */
using System;
using System.Xml.Serialization;
using OMDictionaries;
using GWOPConversion;

namespace GwopTObj {
    public class CWskaznikBase : CWniosekPozycjaBase {
        private string m_strNazwaWskaznika = "";
        private string m_strJM = "";
        private string m_strJMI = "";
        private string m_strKOD = "";
        private decimal m_dWartoscBazowa = Convert.ToDecimal(0);
        private decimal m_dWartoscDocelowa = Convert.ToDecimal(0);
        private string m_strNazwaWskaznikaSlownik = "";
        /// <summary>
        /// Null until a derived class computes it or it is loaded from XML.
        /// </summary>
        protected decimal? m_dStopienRealizacji = null;

        /// <summary>
        /// Joins both name sources; because the form setters clear one of them, the result is
        /// whichever name is in use. The empty setter exists because XmlSerializer serializes only
        /// properties with a public setter; a value read from XML is discarded.
        /// </summary>
        [XmlAttribute("NAZWA_WSKAZNIKA_TEKST")]
        public string NAZWA_WSKAZNIKA_TEKST {
            get { return m_strNazwaWskaznika + m_strNazwaWskaznikaSlownik; }
            
            set { }
        }
        /// <summary>
        /// Joins the dictionary and individual units in the same way; the value read back from XML
        /// is also ignored.
        /// </summary>
        [XmlAttribute("JEDNOSTKA_TEKST")]
        public string JEDNOSTKA_TEKST {
            get { return m_strJM + m_strJMI; }
            
            set { }
        }
        [XmlElement("NAZWA_WSKAZNIKA")]
        public string NAZWA_WSKAZNIKA {
            get { return m_strNazwaWskaznika; }
            set { m_strNazwaWskaznika = value; }
        }

        /// <summary>
        /// A non-empty free-text name clears the dictionary name and the dictionary unit, leaving
        /// the individual unit paired with it. An empty value clears nothing. The XML property
        /// NAZWA_WSKAZNIKA does not clear anything.
        /// </summary>
        [XmlIgnore]
        public string NAZWA_WSKAZNIKA_DLA_FORM
        {
            get { return m_strNazwaWskaznika; }
            set 
            {
                m_strNazwaWskaznika = value;
                if (value != "")
                {
                    NAZWA_WSKAZNIKA_SLOWNIK = "";
                    JEDNOSTKA_MIARY_WSKAZNIKA = "";
                }
            }
        }

        [XmlElement("JEDNOSTKA_MIARY_WSKAZNIKA")]
        public string JEDNOSTKA_MIARY_WSKAZNIKA {
            get { return m_strJM; }
            set { m_strJM = value; }
        }
        [XmlElement("JEDNOSTKA_MIARY_WSKAZNIKA_INDYWIDUALNEGO")]
        public string JEDNOSTKA_MIARY_WSKAZNIKA_INDYWIDUALNEGO {
            get { return m_strJMI; }
            set { m_strJMI = value; }
        }
        [XmlElement("KOD")]
        public string KOD {
            get { return m_strKOD; }
            set { m_strKOD = value; }
        }
        [XmlIgnore]
        public decimal WARTOSC_BAZOWA {
            get { return m_dWartoscBazowa; }
            set { m_dWartoscBazowa = value; }
        }
        [XmlElement("WARTOSC_BAZOWA")]
        public string WARTOSC_BAZOWA_2_XML {
            get { return CConvert.DecimalToString(m_dWartoscBazowa); }
            set { m_dWartoscBazowa = CConvert.StringToDecimal(value); }
        }
        [XmlIgnore]
        public decimal WARTOSC_DOCELOWA {
            get { return m_dWartoscDocelowa; }
            set { m_dWartoscDocelowa = value; }
        }
        [XmlElement("WARTOSC_DOCELOWA")]
        public string WARTOSC_DOCELOWA_2_XML {
            get { return CConvert.DecimalToString(m_dWartoscDocelowa); }
            set { m_dWartoscDocelowa = CConvert.StringToDecimal(value); }
        }
        [XmlElement("NAZWA_WSKAZNIKA_SLOWNIK")]
        public string NAZWA_WSKAZNIKA_SLOWNIK {
            get { return m_strNazwaWskaznikaSlownik; }
            set { m_strNazwaWskaznikaSlownik = value; }
        }

        /// <summary>
        /// A non-empty dictionary name clears the free-text name and the individual unit, the
        /// reverse of NAZWA_WSKAZNIKA_DLA_FORM.
        /// </summary>
        [XmlIgnore]
        public string NAZWA_WSKAZNIKA_SLOWNIK_DLA_FORM
        {
            get { return m_strNazwaWskaznikaSlownik; }
            set
            {
                m_strNazwaWskaznikaSlownik = value;
                if (value != "")
                {
                    NAZWA_WSKAZNIKA = "";
                    JEDNOSTKA_MIARY_WSKAZNIKA_INDYWIDUALNEGO = "";
                }
            }
        }

        /// <summary>
        /// Uses the nullable conversions, so an uncomputed degree of realization round-trips as
        /// null instead of becoming 0.
        /// </summary>
        [XmlElement("STOPIEN_REALIZACJI")]
        public string STOPIEN_REALIZACJI_2_XML {
            get { return CConvert.NullableDecimalToString(m_dStopienRealizacji); }
            set { m_dStopienRealizacji = CConvert.StringToNullableDecimal(value); }
        }
    }
}
