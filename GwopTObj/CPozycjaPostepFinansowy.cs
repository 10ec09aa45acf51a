/*
 * Models one row of the financial-progress table; three flags make the row a task, a document, a
 * summary or a plain row. The flags decide what the typed getters show: task and summary rows hide
 * dates and cross-financing, and task rows hide amounts, while the *_2_XML and *_RAP members
 * expose the raw fields unchanged. Amount setters on a document row call back into the inherited
 * PARENT through PostepFinansowyWyliczPodsumowanie. Payment dates live in a lazily created list of
 * CDataPozycja that reaches XML and spreadsheets as one semicolon-joined string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using VelvoTra;

namespace GwopTObj
{
    [XmlRootAttribute("CPozycjaPostepFinansowy", IsNullable = false)]
    public class CPozycjaPostepFinansowy : CWniosekPozycjaBase
    {
        #region private fields
        private string m_strOpisWiersza = "";
        // czy zadanie, czy wydatek
        private bool m_bFlagaZadanie = false;
        // czy dokument czy wydatek
        private bool m_bFlagaDokument = false;
        // czy podsumowanie
        private bool m_bFlagaPodsumowanie = false;
        /// <summary>
        /// Numer dokumentu jest tekstem, bo zawiera różne znaki
        /// </summary>
        private string m_strNumerDokumentu = "";
        private string m_strNumerInny = "";
        private DateTime? m_dDataWystawienia = null;
        private DateTime? m_dDataZaplatyPojedyncza = null;
        /// <summary>
        /// Created on first read of DataZaplaty; the list is not serialized directly and crosses
        /// XML only through DATA_ZAPLATY_TEKST_2_XLS.
        /// </summary>
        private List<CDataPozycja> m_listDataZaplaty;
        private string m_strNazwaTowaru = "";
        private decimal m_dKwotaNetto = Convert.ToDecimal(0);
        private decimal m_dKwotaBrutto = Convert.ToDecimal(0);
        private decimal m_dKwotaKwal = Convert.ToDecimal(0);
        private decimal m_dKwotaVAT = Convert.ToDecimal(0);
        private bool m_bCrossFinancing = false;
        /// <summary>
        /// Stored ordinal read and written only by LP_DLA_XML; LP works out its own value and never
        /// reads this.
        /// </summary>
        private string m_strLP = "";
        #endregion

        #region informacje dla formularzy
        [XmlIgnore]
        public string LP_FOR_FORM
        {
            get {
                // Non-document rows show an empty ordinal; document rows ask
                // PARENT.DajLpdlaDokumentu, so PARENT must be set for them.
                if (!FLAGA_DOKUMENT)
                {
                    return "";
                }
                return String.Format("{0}", PARENT.DajLpdlaDokumentu(this));
            }
            // Writes are discarded, so the ordinal always comes from PARENT.
            set { }
        }
        #endregion

        #region pole getter setter
        [XmlElementAttribute("OPIS")]
        public string OPIS
        {
            get { return m_strOpisWiersza; }
            set { m_strOpisWiersza = value; }
        }
        [XmlElementAttribute("FLAGA_ZADANIE")]
        public bool FLAGA_ZADANIE
        {
            get { return m_bFlagaZadanie; }
            set { m_bFlagaZadanie = value; }
        }
        [XmlElementAttribute("FLAGA_DOKUMENT")]
        public bool FLAGA_DOKUMENT
        {
            get { return m_bFlagaDokument; }
            set { m_bFlagaDokument = value; }
        }
        [XmlElementAttribute("FLAGA_PODSUMOWANIE")]
        public bool FLAGA_PODSUMOWANIE
        {
            get { return m_bFlagaPodsumowanie; }
            set { m_bFlagaPodsumowanie = value; }
        }
        [XmlElementAttribute("NUMER_DOKUMENTU")]
        public string NUMER_DOKUMENTU
        {
            get { return m_strNumerDokumentu; }
            set { m_strNumerDokumentu = value; }
        }
        [XmlElementAttribute("NUMER_INNY")]
        public string NUMER_INNY
        {
            get { return m_strNumerInny; }
            set { m_strNumerInny = value; }
        }
        [XmlIgnoreAttribute]
        public DateTime? DOKUMENT_DATA_WYSTAWIENIA
        {
            get {
                // Task and summary rows report no issue date, but the field keeps its value and
                // DOKUMENT_DATA_WYSTAWIENIA_2_XML still writes it.
                if (FLAGA_PODSUMOWANIE || FLAGA_ZADANIE)
                {
                    return null;
                }
                return m_dDataWystawienia; 
            }
            set { 
                m_dDataWystawienia = value;
            }
        }
        [XmlElementAttribute("DOKUMENT_DATA_WYSTAWIENIA")]
        public string DOKUMENT_DATA_WYSTAWIENIA_2_XML
        {
            get { return GWOPConversion.CConvert.NullableDateToString(m_dDataWystawienia); }
            set { m_dDataWystawienia = GWOPConversion.CConvert.StringToNullableDate(value); }
        }
        [XmlIgnoreAttribute]
        public DateTime? DOKUMENT_DATA_ZAPLATY_POJEDYNCZA
        {
            get
            {
                if (FLAGA_PODSUMOWANIE || FLAGA_ZADANIE)
                {
                    return null;
                }
                return m_dDataZaplatyPojedyncza;
            }
            set
            {
                m_dDataZaplatyPojedyncza = value;
            }
        }
        [XmlElementAttribute("DOKUMENT_DATA_ZAPLATY_POJEDYNCZA")]
        public string DOKUMENT_DATA_ZAPLATY_POJEDYNCZA_2_XML
        {
            get { return GWOPConversion.CConvert.NullableDateToString(m_dDataZaplatyPojedyncza); }
            set { m_dDataZaplatyPojedyncza = GWOPConversion.CConvert.StringToNullableDate(value); }
        }
        [XmlIgnoreAttribute]
        public string DATA_ZAPLATY_TEKST
        {
            // Screen text. Task and summary rows show nothing, and one entry with a single date
            // shows it through ToShortDateString in the current culture. One entry holding a
            // range, or more than one entry, shows "<pokaż>", and an empty list shows "<edytuj>".
            get
            {
                if (FLAGA_PODSUMOWANIE || FLAGA_ZADANIE)
                {
                    return "";
                }
                if (DataZaplaty.Count == 1)
                {
                    if (DataZaplaty[0].DATA != null)
                    {
                        return DataZaplaty[0].DATA.Value.ToShortDateString();
                    }
                    
                }
                if (DataZaplaty.Count == 0)
                {
                    return "<edytuj>";
                }
                return "<pokaż>";
            }
        }
        [XmlElementAttribute("DOKUMENT_DATA_ZAPLATY")]
        public string DATA_ZAPLATY_TEKST_2_XLS
        {
            get
            {
                // powyższa metoda zajmuje sie odwzorowaniem na ekranie co widać
                // dla xml i excela idzie to co jest w poniższym procesie
                if (FLAGA_PODSUMOWANIE || FLAGA_ZADANIE)
                {
                    return "";
                }
                if (DataZaplaty.Count == 0)
                {
                    return "";
                }
                if (DataZaplaty.Count == 1)
                {
                    if (DataZaplaty[0].DATA != null)
                    {
                        return GWOPConversion.CConvert.NullableDateToString(DataZaplaty[0].DATA);
                    }
                }
                // With one entry this is reached only when its DATA is null, that is when the
                // entry holds a range, so DATA_2_XLS gives the from-to text.
                if (DataZaplaty.Count == 1)
                {
                    
                    return DataZaplaty[0].DATA_2_XLS;
                }
                else if (DataZaplaty.Count > 1)
                {
                    
                    // Each entry's text is followed by ';' and the last ';' is cut off, so two
                    // entries A and B give "A;B".
                    string m_strEdytowanaZmienna = "";
                    foreach(CDataPozycja objDataPozycja in DataZaplaty)
                    {
                        m_strEdytowanaZmienna = m_strEdytowanaZmienna + objDataPozycja.DATA_2_XLS + ";";
                    }
                    return m_strEdytowanaZmienna.Substring(0, m_strEdytowanaZmienna.Length - 1);
                }
                return "<edytuj>";
            }
            set
            {
                // Splits on ';' and parses each piece through CDataPozycja.DATA_2_XLS, so a piece
                // containing '-' becomes a range. New entries are appended to whatever DataZaplaty
                // already holds, and an empty string adds none.
                char[] m_cChar = {';'};
                if (value != "")
                {
                    Array arrValues = value.Split(m_cChar);
                    for (int m_iInt = 0; m_iInt < arrValues.Length; m_iInt++)
                    {
                        string m_strEdytowanaZmienna = arrValues.GetValue(m_iInt).ToString();
                        CDataPozycja objDataPozycja = new CDataPozycja();
                        objDataPozycja.DATA_2_XLS = m_strEdytowanaZmienna;
                        DataZaplaty.Add(objDataPozycja);
                    }
                }
            }
        }

        /// <summary>
        /// Ignored by the serializer; payment dates make the round trip only through the
        /// DOKUMENT_DATA_ZAPLATY string.
        /// </summary>
        [XmlIgnoreAttribute]
        public List<CDataPozycja> DataZaplaty
        {
            get
            {
                if (m_listDataZaplaty == null)
                {
                    m_listDataZaplaty = new List<CDataPozycja>();
                }
                return m_listDataZaplaty;
            }
            set { m_listDataZaplaty = value; }
        }

        [XmlIgnoreAttribute]
        public CDataPozycja[] DataZaplaty2XML
        {
            get
            {
                // Returns a copy of the list, so changes to the array do not reach the list.
                CDataPozycja[] arrData = new CDataPozycja[DataZaplaty.Count];
                DataZaplaty.CopyTo(arrData);
                return arrData;
            }
            set
            {
                // A null assignment leaves the list untouched; otherwise the existing list object
                // is kept and its contents are replaced.
                if (value != null)
                {
                    CDataPozycja[] arrData = value;

                    DataZaplaty.Clear();
                    foreach (CDataPozycja objDate in arrData)
                    {
                        DataZaplaty.Add(objDate);
                    }
                }

            }
        }

        
        [XmlElementAttribute("NAZWA_TOWARU")]
        public string NAZWA_TOWARU {
            get { return m_strNazwaTowaru; }
            set { m_strNazwaTowaru = value; }
        }
        private void ZerujFlageCross()
        {
            // Clears the stored flag itself, not only the value returned, on summary and task
            // rows; both cross-financing getters call this, so a read can change state.
            if (FLAGA_PODSUMOWANIE || FLAGA_ZADANIE)
            {
                this.m_bCrossFinancing = false;
            }
        }
        [XmlElementAttribute("CROSS_FINANCING")]
        public bool CROSS_FINANCING {
            get {
                this.ZerujFlageCross();
                return m_bCrossFinancing; 
            }
            set { m_bCrossFinancing = value; }
        }
        [XmlIgnoreAttribute]
        public string CROSS_FINANCING_2_XLS
        {
            get { 
                this.ZerujFlageCross(); 
                return GWOPConversion.CConvert.BoolToString(m_bCrossFinancing); 
            }
            // This setter does not clear the flag on summary or task rows; the next read through
            // either getter does.
            set { m_bCrossFinancing = GWOPConversion.CConvert.StringToBool(value); }
        }
        [XmlIgnoreAttribute]
        public decimal? KWOTA_NETTO
        {
            get {
                // Task rows report no net amount even when the field holds one; KWOTA_NETTO_2_XML
                // and KWOTA_NETTO_RAP still expose the field.
                if (FLAGA_ZADANIE)
                {
                    return null;
                }
                return m_dKwotaNetto;
            }
            set {
                // Convert.ToDecimal receives the nullable boxed as object, so assigning null
                // stores 0.
                m_dKwotaNetto = Convert.ToDecimal(value);
                // Only document rows trigger the parent's recalculation, and they need PARENT set
                // or this throws NullReferenceException; KWOTA_NETTO_2_XML writes the field
                // without making this call.
                if (FLAGA_DOKUMENT)
                {
                    PARENT.PostepFinansowyWyliczPodsumowanie();
                }
            }
        }
        [XmlElementAttribute("KWOTA_NETTO")]
        public string KWOTA_NETTO_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaNetto); }
            set { m_dKwotaNetto = GWOPConversion.CConvert.StringToDecimal(value); }
        }
        /// <summary>
        /// Written as an XML attribute that holds the raw field whatever the flags; the empty
        /// setter discards any value read back.
        /// </summary>
        [XmlAttributeAttribute("KWOTA_NETTO_RAP")]
        public decimal KWOTA_NETTO_RAP
        {
            get { return m_dKwotaNetto; }
            set { }
        }
        [XmlIgnoreAttribute]
        public decimal? KWOTA_BRUTTO
        {
            get
            {
                if (FLAGA_ZADANIE)
                {
                    return null;
                }
                return m_dKwotaBrutto;
            }
            set
            {
                m_dKwotaBrutto = Convert.ToDecimal(value);
                if (FLAGA_DOKUMENT)
                {
                    PARENT.PostepFinansowyWyliczPodsumowanie();
                }
            }
        }
        [XmlElementAttribute("KWOTA_BRUTTO")]
        public string KWOTA_BRUTTO_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaBrutto); }
            set { m_dKwotaBrutto = GWOPConversion.CConvert.StringToDecimal(value); }
        }
        [XmlAttributeAttribute("KWOTA_BRUTTO_RAP")]
        public decimal KWOTA_BRUTTO_RAP
        {
            get { return m_dKwotaBrutto; }
            set { }
        }
        [XmlIgnoreAttribute]
        public decimal? KWOTA_KWAL
        {
            get {
                // Summary is checked before task, so a row with both flags still shows its amount
                // here and in KWOTA_VAT, whereas KWOTA_NETTO and KWOTA_BRUTTO return null for that
                // row.
                if (FLAGA_PODSUMOWANIE)
                {
                    return m_dKwotaKwal;
                }
                if (FLAGA_ZADANIE)
                {
                    return null;
                }
                return m_dKwotaKwal; 
            }
            set {
                m_dKwotaKwal = Convert.ToDecimal(value);
                if (FLAGA_DOKUMENT)
                {
                    PARENT.PostepFinansowyWyliczPodsumowanie();
                }
            }
        }
        [XmlElementAttribute("KWOTA_KWAL")]
        public string KWOTA_KWAL_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaKwal); }
            set { m_dKwotaKwal = GWOPConversion.CConvert.StringToDecimal(value); }
        }
        [XmlAttributeAttribute("KWOTA_KWAL_RAP")]
        public decimal KWOTA_KWAL_RAP
        {
            get { return m_dKwotaKwal; }
            set { }
        }
        [XmlIgnoreAttribute]
        public decimal? KWOTA_VAT { 
            get {
                if (FLAGA_PODSUMOWANIE)
                {
                    return m_dKwotaVAT;
                }
                if (FLAGA_ZADANIE)
                {
                    return null;
                }
                return m_dKwotaVAT; 
            }
            set {
                m_dKwotaVAT = Convert.ToDecimal(value);
                if (FLAGA_DOKUMENT)
                {
                    PARENT.PostepFinansowyWyliczPodsumowanie();
                }
            }
        }
        [XmlElementAttribute("KWOTA_VAT")]
        public string KWOTA_VAT_2_XML
        {
            get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaVAT); }
            set { m_dKwotaVAT = GWOPConversion.CConvert.StringToDecimal(value); }
        }
        [XmlAttributeAttribute("KWOTA_VAT_RAP")]
        public decimal KWOTA_VAT_RAP
        {
            get { return m_dKwotaVAT; }
            set { }
        }
        [XmlElementAttribute("LP")]
        public string LP_DLA_XML
        {
            get
            {
                return m_strLP;
            }
            set { m_strLP = value; }
        }
        [XmlIgnoreAttribute]
        public string LP
        {
            // Zero-based position in PARENT.PostepFinansowyPoPriorytecie, so the first row gives
            // "0" and a row not in that list gives "-1"; unlike LP_FOR_FORM it ignores the flags.
            get
            {
                return this.PARENT.PostepFinansowyPoPriorytecie.IndexOf(this).ToString();
            }
        }
        #endregion

        #region static method
        /// <summary>
        /// Builds a row already flagged as a document, so its KWOTA_* setters notify PARENT from
        /// the first assignment.
        /// </summary>
        public static CPozycjaPostepFinansowy DajNowyDokument()
        {
            CPozycjaPostepFinansowy result = new CPozycjaPostepFinansowy();
            result.FLAGA_DOKUMENT = true;
            return result;
        }
        #endregion
        #region public method

        /// <summary>
        /// Writes the four amount fields directly, so no parent recalculation is triggered, even on
        /// document rows.
        /// </summary>
        internal void Wyzeruj()
        {
            this.m_dKwotaBrutto = 0;
            this.m_dKwotaKwal = 0;
            this.m_dKwotaNetto = 0;
            this.m_dKwotaVAT = 0;
        }

        /// <summary>
        /// A row flagged as neither task nor document, for example a pure summary row, returns
        /// false.
        /// </summary>
        public bool EksportujDoExcela()
        {
            return (this.FLAGA_ZADANIE || this.FLAGA_DOKUMENT);
        }

        /// <summary>
        /// Zwraca najwieksza date zaplaty ze wszytkich wierszy.
        /// Jesli jej nie ma to zwraca 1900-01-01. Sprawdza dla daty wyrorzniczej i dla przedzialu dat.
        /// </summary>
        internal DateTime? DajDateZaplatyMax()
        {
            // The starting value is also the "none found" result; every later assignment copies a
            // value that compared greater and so is non-null, so the method never returns null
            // despite its DateTime? type.
            DateTime? m_domx = new DateTime(1900, 1, 1);
            foreach(CDataPozycja op in this.DataZaplaty)
            {
                // An entry holds either a single date or a from-to range, and for a range both
                // ends are compared. Example: a single date in May plus a range ending in June
                // gives the June end date.
                if (op.DATA != null)
                {
                    if (op.DATA > m_domx)
                    {
                        m_domx = op.DATA;
                    }
                    
                }
                else
                {
                    if (op.DATA_OD > m_domx)
                    {
                        m_domx = op.DATA_OD;
                    }
                    if (op.DATA_DO > m_domx)
                    {
                        m_domx = op.DATA_DO;
                    }
                }
            }
            return m_domx;
        }
        #endregion
    }
}
