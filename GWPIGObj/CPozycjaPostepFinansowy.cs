/*
 * Models one row of the financial progress list, which plays the role of a task, a document or a
 * summary according to its flags. For document rows, each amount setter calls
 * PARENT.PostepFinansowyWyliczPodsumowanie, so the parent's summary follows every change. Dates
 * and amounts used on screen are excluded from XML, while the date of issue is written through a
 * string mirror and payment dates through one semicolon-joined string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using VelvoTra;

namespace GWPIGObj
{
    [XmlRootAttribute("CPozycjaPostepFinansowy", IsNullable = false)]
    public class CPozycjaPostepFinansowy : CWniosekPozycjaBase
    {
        #region private fields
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
        /// <summary>
        /// Number, date and amount fields start empty or zero; the getters below hide some of them
        /// according to the row flags.
        /// </summary>
        private string m_strNumerInny = "";
        private DateTime? m_dDataWystawienia = null;
        /// <summary>
        /// Created on first use by the DataZaplaty getter, so that getter never returns null.
        /// </summary>
        private List<CDataPozycja> m_listDataZaplaty;
        private string m_strNazwaTowaru = "";
        private decimal m_dKwotaNetto = Convert.ToDecimal(0);
        private decimal m_dKwotaBrutto = Convert.ToDecimal(0);
        private decimal m_dKwotaKwal = Convert.ToDecimal(0);
        private decimal m_dKwotaVAT = Convert.ToDecimal(0);
        private string m_strLP = "";
        #endregion

        #region informacje dla formularzy
        [XmlIgnore]
        public string LP_FOR_FORM
        {
            get {
                // Only documents get an ordinal number, taken from PARENT; the empty setter makes
                // writes have no effect.
                if (!FLAGA_DOKUMENT)
                {
                    return "";
                }
                return String.Format("{0}", PARENT.DajLpdlaDokumentu(this));
            }
            set { }
        }
        #endregion

        #region pole getter setter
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
            // Summary and task rows show no date of issue, but the stored value is kept, and the
            // XML property below writes it regardless of the flags.
            get {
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
                    // A single entry with a date is formatted by CConvert; a single entry without
                    // one falls through to its DATA_2_XLS text.
                    if (DataZaplaty[0].DATA != null)
                    {
                        return GWOPConversion.CConvert.NullableDateToString(DataZaplaty[0].DATA);
                    }
                }
                if (DataZaplaty.Count == 1)
                {
                    
                    return DataZaplaty[0].DATA_2_XLS;
                }
                else if (DataZaplaty.Count > 1)
                {
                    
                    string m_strEdytowanaZmienna = "";
                    // Several dates are joined with ';'; for entries "a" and "b" the loop builds
                    // "a;b;", and the Substring drops the final separator.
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
                char[] m_cChar = {';'};
                // An empty string adds nothing; otherwise each piece between ';' becomes a new
                // entry appended to the list, so "x;y" adds two entries and "x;" adds two, the
                // second with empty text.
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

        
        [XmlElementAttribute("NAZWA_TOWARU")]
        public string NAZWA_TOWARU {
            get { return m_strNazwaTowaru; }
            set { m_strNazwaTowaru = value; }
        }
        [XmlIgnoreAttribute]
        public decimal? KWOTA_NETTO
        {
            get {
                // Task rows report no amounts.
                if (FLAGA_ZADANIE)
                {
                    return null;
                }
                return m_dKwotaNetto;
            }
            set {
                // Convert.ToDecimal turns null into 0, so clearing an amount stores zero.
                m_dKwotaNetto = Convert.ToDecimal(value);
                // The summary is recomputed only when FLAGA_DOKUMENT is already true, so the flag
                // must be set before the amounts; PARENT must then be set as well.
                if (FLAGA_DOKUMENT)
                {
                    PARENT.PostepFinansowyWyliczPodsumowanie();
                }
            }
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
        [XmlIgnoreAttribute]
        public decimal? KWOTA_KWAL
        {
            get {
                // Summary rows return the stored total, which for them is also what the last line
                // would return.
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
        /// <summary>
        /// The ordinal number is stored and serialized as given; it is separate from the computed
        /// LP_FOR_FORM.
        /// </summary>
        [XmlElementAttribute("LP")]
        public string LP_DLA_XML
        {
            get
            {
                return m_strLP;
            }
            set { m_strLP = value; }
        }
        #endregion

        #region static method
        /// <summary>
        /// Sets the document flag before returning, so later amount changes on the new row trigger
        /// recomputation once PARENT is set.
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
        /// Writes the fields directly, bypassing the setters, so zeroing triggers no recomputation
        /// by PARENT.
        /// </summary>
        internal void Wyzeruj()
        {
            this.m_dKwotaBrutto = 0;
            this.m_dKwotaKwal = 0;
            this.m_dKwotaNetto = 0;
            this.m_dKwotaVAT = 0;
        }

        public bool EksportujDoExcela()
        {
            // Only task and document rows go to Excel; summary rows and rows with no flag are
            // skipped.
            return (this.FLAGA_ZADANIE || this.FLAGA_DOKUMENT);
        }
        #endregion
    }
}
