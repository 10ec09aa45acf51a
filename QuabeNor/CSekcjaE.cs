/*
 * Holds section E of an application: a not-applicable flag with its justification, a contract
 * count, and two row lists, one of procedure modes and one of procedure starts. Code uses each
 * list as a List, and XmlSerializer sees it as an array property. Loading that array clears the
 * list and links every row back to this section through PARENT. DajNowyTryb and
 * DajNoweRozpoczeciePostepowania hand out rows already linked to this section, which the caller
 * then adds. Sprawdz checks the flag and both lists and appends a CError for each missing field,
 * numbering rows from one.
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
    [XmlRootAttribute(ElementName="SekcjaE", IsNullable = false)]
    public class CSekcjaE 
    {
        private bool m_bNieDotyczy = false;

        private List<CTrybPostepowania> m_listCTrybPostepowania;

        private List<CRozpoczeciePostepowania> m_listCRozpoczeciePostepowania;

        /// <summary>
        /// Starts null, meaning no count has been entered; in XML the count is the string held by
        /// LICZBA_KONTRAKTOW_2_XML.
        /// </summary>
        private Int32? m_nLiczbaKontraktow = null;

        private string m_strUzasadnienieNieDotyczy = "";

        private string m_strUzasadnienieRoznychTrybow = "";

        [XmlIgnore]
        public Int32? LICZBA_KONTRAKTOW
        {
            get { return m_nLiczbaKontraktow; }
            set {
                // Throws only for negative counts. Zero and null are accepted, because a lifted
                // comparison with null is false.
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                
                m_nLiczbaKontraktow = value; 
            }
        } 

        [XmlElement("LICZBA_KONTRAKTOW")]
        public string LICZBA_KONTRAKTOW_2_XML
        {
            set
            {
                // Deserialization stores the parsed value directly and bypasses the negative check
                // in LICZBA_KONTRAKTOW.
                m_nLiczbaKontraktow = CConvert_v2.StringToNullableInt(value);
            }
            get
            {
                return CConvert_v2.NullableIntToString(m_nLiczbaKontraktow);
            }
        } 

        [XmlElement("NIE_DOTYCZY")]
        public bool NIE_DOTYCZY
        {
            get { return m_bNieDotyczy; }
            set { m_bNieDotyczy = value; }
        }

        /// <summary>
        /// Inverse of NIE_DOTYCZY for binding; it is read-only and not written to XML.
        /// </summary>
        [XmlIgnore]
        public bool NOT_NIE_DOTYCZY
        {
            get { return !(m_bNieDotyczy); }
        }
        
        [XmlElement("UZASADNIENIE_DLACZEGO_NIE_DOTYCZY")]
        public string UZASADNIENIE_DLACZEGO_NIE_DOTYCZY
        {
            get { return m_strUzasadnienieNieDotyczy; }
            set { m_strUzasadnienieNieDotyczy = value; }
        }

        [XmlIgnore]
        public List<CTrybPostepowania> SekcjaE_TrybPostepowania
        {
            get
            {
                if (m_listCTrybPostepowania == null)
                    m_listCTrybPostepowania = new List<CTrybPostepowania>();

                return m_listCTrybPostepowania;
            }

            set { m_listCTrybPostepowania = value; }
        }

        /// <summary>
        /// Serializer view of SekcjaE_TrybPostepowania. The getter returns a new array holding the
        /// same row objects, so reordering the array leaves the list intact, but edits to a row
        /// show up in the list.
        /// </summary>
        [XmlElement("SEKCJA_E2_TRYB_POSTEPOWANIA")]
        public CTrybPostepowania[] SekcjaE_TrybPostepowania_2XML
        {
            set
            {
                // A null array leaves the current rows untouched instead of clearing them.
                if (value == null) return;
                CTrybPostepowania[] items = (CTrybPostepowania[])value;
                SekcjaE_TrybPostepowania.Clear();
                foreach (CTrybPostepowania item in items)
                {
                    // Rows read from XML have no back-reference, so each one is linked to this
                    // section before it is added.
                    item.PARENT = this;
                    SekcjaE_TrybPostepowania.Add(item);
                }
            }
            get
            {
                CTrybPostepowania[] items = new CTrybPostepowania[SekcjaE_TrybPostepowania.Count];
                SekcjaE_TrybPostepowania.CopyTo(items);
                return items;
            }
        }
        
        [XmlElement("UZASADNIENIE_ROZNYCH_TRYBOW")]
        public string UZASADNIENIE_ROZNYCH_TRYBOW
        {
            get { return m_strUzasadnienieRoznychTrybow; }
            set { m_strUzasadnienieRoznychTrybow = value; }
        }

        [XmlIgnore]
        public List<CRozpoczeciePostepowania> SekcjaE_RozpoczeciePostepowania
        {
            get 
            {
                if (m_listCRozpoczeciePostepowania == null)
                    m_listCRozpoczeciePostepowania = new List<CRozpoczeciePostepowania>();

                return m_listCRozpoczeciePostepowania; 
            }
            set { m_listCRozpoczeciePostepowania = value; }
        }

        [XmlElement("SEKCJA_E3_ROZPOCZECIE_POSTEPOWANIA")]
        public CRozpoczeciePostepowania[] SekcjaE_RozpoczeciePostepowania_2XML
        {
            set
            {
                if (value == null) return;
                CRozpoczeciePostepowania[] items = (CRozpoczeciePostepowania[])value;
                SekcjaE_RozpoczeciePostepowania.Clear();
                foreach (CRozpoczeciePostepowania item in items)
                {
                    item.PARENT = this;
                    SekcjaE_RozpoczeciePostepowania.Add(item);
                }
            }
            get
            {
                CRozpoczeciePostepowania[] items = new CRozpoczeciePostepowania[SekcjaE_RozpoczeciePostepowania.Count];
                SekcjaE_RozpoczeciePostepowania.CopyTo(items);
                return items;
            }
        }

        /// <summary>
        /// Converts \n to \r\n in both justifications and in PRZEDMIOT of every mode row; start
        /// rows are not touched.
        /// </summary>
        internal void NormalizujNapisy()
        {
            this.UZASADNIENIE_DLACZEGO_NIE_DOTYCZY = this.UZASADNIENIE_DLACZEGO_NIE_DOTYCZY.Replace("\n", "\r\n");
            this.UZASADNIENIE_ROZNYCH_TRYBOW = this.UZASADNIENIE_ROZNYCH_TRYBOW.Replace("\n", "\r\n");
            foreach (CTrybPostepowania pos in this.SekcjaE_TrybPostepowania)
            {
                pos.PRZEDMIOT = pos.PRZEDMIOT.Replace("\n", "\r\n");
            }
        }

        /// <summary>
        /// Returns a row linked to this section but not yet in SekcjaE_TrybPostepowania. The caller
        /// must add it before Sprawdz or serialization will see it.
        /// </summary>
        public CTrybPostepowania DajNowyTryb()
        {
            CTrybPostepowania curr = new CTrybPostepowania();
            curr.PARENT = this;
            return curr;
        }

        public CRozpoczeciePostepowania DajNoweRozpoczeciePostepowania()
        {
            CRozpoczeciePostepowania curr = new CRozpoczeciePostepowania();
            curr.PARENT = this;
            return curr;
        }

        internal void Sprawdz(ref List<CError> lista, ref List<CError> ostrzezenia, ref Type sekcjaE)
        {
            String komunikat = "";

      
            // The justification is required only when NIE_DOTYCZY is set; the row checks below run
            // either way.
            if (NIE_DOTYCZY && UZASADNIENIE_DLACZEGO_NIE_DOTYCZY == "")
            {
                komunikat = "Nie wprowadzono uzasadnienia";
                lista.Add(new CError("labelUzasadnienie", komunikat, "SEKCJA E: " + komunikat, sekcjaE));
            }

            foreach (CTrybPostepowania pos in SekcjaE_TrybPostepowania)
            {

                if (pos.TRYB == "")
                {
                    // Row numbers are one-based from IndexOf, so the third row with an empty TRYB
                    // gives "wiersz 3". If the same object appears twice, both occurrences report
                    // its first position.
                    komunikat = String.Format("Nie wprowadzono trybu postepowania: wiersz {0}",
                            (SekcjaE_TrybPostepowania.IndexOf(pos) + 1));

                    lista.Add(new CError("labelErrE2", komunikat, "SEKCJA E: " + komunikat, sekcjaE));

                }

                if (pos.PRZEDMIOT == "")
                {
                    komunikat = String.Format("Nie wprowadzono przedmiotu: wiersz {0}",
                        (SekcjaE_TrybPostepowania.IndexOf(pos) + 1));

                    lista.Add(new CError("labelErrE2", komunikat, "SEKCJA E: " + komunikat, sekcjaE));

                }
            }

            foreach (CRozpoczeciePostepowania pos in SekcjaE_RozpoczeciePostepowania)
            {

                if (pos.NUMER == "")
                {
                    komunikat = String.Format("Nie wprowadzono numeru: wiersz {0}",
                            (SekcjaE_RozpoczeciePostepowania.IndexOf(pos) + 1));

                    lista.Add(new CError("labelErr3", komunikat, "SEKCJA E: " + komunikat, sekcjaE));

                }

                // A start row fails when DATA is null, while NUMER fails only when it is exactly
                // empty.
                if (pos.DATA == null)
                {
                    komunikat = String.Format("Nie wprowadzono daty: wiersz {0}",
                        (SekcjaE_RozpoczeciePostepowania.IndexOf(pos) + 1));

                    lista.Add(new CError("labelErr3", komunikat, "SEKCJA E: " + komunikat, sekcjaE));

                }
            }
        }

    }
}
