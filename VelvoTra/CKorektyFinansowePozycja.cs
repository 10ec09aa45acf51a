/*
 * Describes one financial correction entry: amount, document number, expense type, detection date,
 * explanation, source and payment-application number, each exposed to XML serialization. Amounts
 * set through the typed property must not be negative, while the XML string property stores
 * whatever the converter returns. The row number is not stored but derived from the entry's
 * position in PARENT's correction list.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace VelvoTra
{
    [XmlRoot(ElementName = "KOREKTY_FINANSOWE_POZYCJA", IsNullable = false)]
    public class CKorektyFinansowePozycja : CWniosekPozycjaBase
    {
        private decimal m_dWartosc = Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal WARTOSC
        {
            get { return m_dWartosc; }
            set
            {
                // Zero passes; only negative amounts throw.
                if (value < 0)
                {
                    throw (new Exception("Wartość musi być dodatnia"));
                }
                m_dWartosc = value;
            }
        }
        [XmlElement("WARTOSC")]
        public string WARTOSC_2_XML
        {
            get { return CConvert.DecimalToString(m_dWartosc); }
            // Does not run the sign check of WARTOSC.
            set { m_dWartosc = CConvert.StringToDecimal(value); }
        }

        private string m_strNrDokumentu = "";
        [XmlElement("NR_DOKUMENT")]
        public string NR_DOKUMENT
        {
            get { return m_strNrDokumentu; }
            set { m_strNrDokumentu = value; }
        }

        private string m_strRodzajWydatku = "";
        [XmlElement("RODZAJ_WYDATKU")]
        public string RODZAJ_WYDATKU
        {
            get { return m_strRodzajWydatku; }
            set { m_strRodzajWydatku = value; }
        }

        /// <summary>
        /// Defaults to the moment of construction, so an entry keeps its creation time unless a
        /// date is set or loaded.
        /// </summary>
        private DateTime m_dtDataWykrycia = System.DateTime.Now;
        [XmlIgnore]
        public DateTime DATA_WYKRYCIA
        {
            get { return m_dtDataWykrycia; }
            set { m_dtDataWykrycia = value; }
        }
        [XmlElement("DATA_WYKRYCIA")]
        public string DATA_WYKRYCIA_2_XML
        {
            get { return CConvert.DateToString(m_dtDataWykrycia); }
            set { m_dtDataWykrycia = CConvert.StringToDate(value); }
        }

        private string m_strWyjasnienie = "";
        [XmlElement("WYJASNIENIE")]
        public string WYJASNIENIE
        {
            get { return m_strWyjasnienie; }
            set { m_strWyjasnienie = value; }
        }

        /// <summary>
        /// Initialized from the static DOMYSLNE_ZRODLO, which is set before any instance exists;
        /// reassigning that static changes the source only of entries created afterwards.
        /// </summary>
        private string m_strZrodlo = DOMYSLNE_ZRODLO;
        [XmlElement("ZRODLO")]
        public string ZRODLO
        {
            get { return m_strZrodlo; }
            set { m_strZrodlo = value; }
        }

        private string m_strNumerWnioskuOPlatnosc = "";
        [XmlElement("NR_WNIOSKU")]
        public string NR_WNIOSKU
        {
            get { return m_strNumerWnioskuOPlatnosc; }
            set { m_strNumerWnioskuOPlatnosc = value; }
        }

        public static string DOMYSLNE_ZRODLO = "BP";


        [XmlIgnore]
        public string LP
        {
            get
            {
                // An entry not attached to a parent has no number.
                if (PARENT == null) { return ""; }
                // One-based: the third entry in KorektyFinansowe, at index 2, shows "3"; the
                // number shifts when earlier entries are removed or inserted.
                return (PARENT.KorektyFinansowe.IndexOf(this)+1).ToString();
            }
        }
    }
}
