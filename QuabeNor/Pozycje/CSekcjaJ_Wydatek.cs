/*
 * Models one row of the section J expense tables and keeps its table's summary row current as
 * values are entered. Each row belongs to a shared list (NalezyDo) in which one row carries
 * FLAGA_RAZEM. Setting a money property checks the sign, stores the value, then rebuilds that
 * column on the summary row. The netto, VAT, brutto, kwal and cross totals come from category
 * rows; the yearly totals come from rows with editable years. A yearly edit also refreshes this
 * row's all-years total and then sums totals across the parent application's tables 1_1, 1_2 and
 * 1_3. Row flags decide which values the typed getters expose and which columns NieMoznaEdytowac
 * locks. The string *_2_XML properties carry raw values through XML with no checks or
 * recomputation.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GWPBaseObj;
using GWOPConversion;

namespace QuabeNor.Pozycje
{
    /// <summary>
    /// Wydatek sekcji J
    /// </summary>
    [XmlRootAttribute("CSekcjaI_Wydatek", IsNullable = false)]
    public class CSekcjaJ_Wydatek : CWniosekChildBase
    {
        #region Deklaracje zmiennych

        /// <summary>
        /// Strings start empty rather than null, so a freshly built row reads and serializes as
        /// empty text.
        /// </summary>
        String m_strLP = ""; // LP
        String m_strTresc = ""; // Tresc pola
        /// <summary>
        /// Backs the ETAP_ID property, which is the only member that reads or writes this field.
        /// </summary>
        String m_strParentID = ""; // parentID
        String m_strZadanieID = ""; // zadanieID
        String m_strKategoriaID = ""; // kategoriaID

        /// <summary>
        /// Money columns start at 0 rather than null, so a new row adds 0 to every summary. The
        /// setters still accept null, and the summary loops count null as 0 because
        /// Convert.ToDecimal maps a null object to 0.
        /// </summary>
        Decimal? m_dWartoscNetto = Convert.ToDecimal(0); // wartosc netto
        Decimal? m_dWartoscSVat = Convert.ToDecimal(0); // wartosc svat
        Decimal? m_dWartoscVat = Convert.ToDecimal(0); // wartosc vat
        Decimal? m_dWartoscBrutto = Convert.ToDecimal(0); // wartosc brutto
        Decimal? m_dWartoscKwal = Convert.ToDecimal(0); // wartosc kwal
        Decimal? m_dWartoscCross = Convert.ToDecimal(0); // wartosc cross
        Decimal? m_dWartosc2007 = Convert.ToDecimal(0); // wartosc 2007
        Decimal? m_dWartosc2008 = Convert.ToDecimal(0); // wartosc 2008
        Decimal? m_dWartosc2009 = Convert.ToDecimal(0); // wartosc 2009
        Decimal? m_dWartosc2010 = Convert.ToDecimal(0); // wartosc 2010
        Decimal? m_dWartosc2011 = Convert.ToDecimal(0); // wartosc 2011
        Decimal? m_dWartosc2012 = Convert.ToDecimal(0); // wartosc 2012
        Decimal? m_dWartosc2013 = Convert.ToDecimal(0); // wartosc 2013
        Decimal? m_dWartosc2014 = Convert.ToDecimal(0); // wartosc 2014
        Decimal? m_dWartosc2015 = Convert.ToDecimal(0); // wartosc 2015
        /// <summary>
        /// All-years total of this row. WyliczPodsumowanieWiersza rewrites it through WARTOSC_20
        /// whenever one of this row's yearly setters (2007 to 2015) runs.
        /// </summary>
        Decimal? m_dWartosc20 = Convert.ToDecimal(0); // suma lat

        /// <summary>
        /// Row-kind flags. They select which getters return null, which rows feed each summary and
        /// which columns NieMoznaEdytowac locks. Nothing in this class keeps them mutually
        /// exclusive.
        /// </summary>
        Boolean m_bFlagaKategoria = false;
        Boolean m_bFlagaZadanie = false;
        Boolean m_bFlagaEtap = false;
        Boolean m_bFlagaKwartal = false;
        Boolean m_bFlagaRazem = false;
        Boolean m_bFlagaEdytujLata = false;

        /// <summary>
        /// The list of sibling rows whose totals this row takes part in. Every summary method
        /// iterates it, so it must be assigned before any money setter runs.
        /// </summary>
        List<CSekcjaJ_Wydatek> m_listParent = null;

        /// <summary>
        /// Quarter number, read only by KWARTAL_OPIS and only for FLAGA_KWARTAL rows.
        /// </summary>
        int m_nKwartal = 0;
        
        #endregion

        #region Implementacja właściwości

        /// <summary>
        /// Numer LP w sekcji
        /// </summary>
        [XmlElement("LP")]
        public String LP
        {
            get
            {
                return m_strLP;
            }
            set
            {
                m_strLP = value;
            }
        }
        /// <summary>
        /// Nazwa kategorii/pola
        /// </summary>
        [XmlElement("TRESC")]
        public String TRESC
        {
            get
            {
                return m_strTresc;
            }
            set
            {
                m_strTresc = value;
            }
        }
        /// <summary>
        /// Czy wiersz to wiersz z kategoriami wydatków
        /// </summary>
        [XmlElement("FLAGA_KATEGORIA")]
        public Boolean FLAGA_KATEGORIA
        {
            get
            {
                return m_bFlagaKategoria;
            }
            set
            {
                m_bFlagaKategoria = value;
            }
        }
        /// <summary>
        /// Czy wiersz to wiersz z zadaniami wydatków
        /// </summary>
        [XmlElement("FLAGA_ZADANIE")]
        public Boolean FLAGA_ZADANIE
        {
            get
            {
                return m_bFlagaZadanie;
            }
            set
            {
                m_bFlagaZadanie = value;
            }
        }
        /// <summary>
        /// Czy wiersz to wiersz z etapami zadań wydatków
        /// </summary>
        [XmlElement("FLAGA_ETAP")]
        public Boolean FLAGA_ETAP
        {
            get
            {
                return m_bFlagaEtap;
            }
            set
            {
                m_bFlagaEtap = value;
            }
        }
        /// <summary>
        /// Czy wiersz to wiersz z kwartałami wydatków
        /// </summary>
        [XmlElement("FLAGA_KWARTAL")]
        public Boolean FLAGA_KWARTAL
        {
            get
            {
                return m_bFlagaKwartal;
            }
            set
            {
                m_bFlagaKwartal = value;
            }
        }
        /// <summary>
        /// Czy wiersz to wiersz z podsumowaniem kategorii
        /// </summary>
        [XmlElement("FLAGA_RAZEM")]
        public Boolean FLAGA_RAZEM
        {
            get
            {
                return m_bFlagaRazem;
            }
            set
            {
                m_bFlagaRazem = value;
            }
        }
        /// <summary>
        /// Czy wiersz ma edytowalne lata
        /// </summary>
        [XmlElement("FLAGA_EDYTUJ_LATA")]
        public Boolean FLAGA_EDYTUJ_LATA
        {
            get
            {
                return m_bFlagaEdytujLata;
            }
            set
            {
                m_bFlagaEdytujLata = value;
            }
        }
        /// <summary>
        /// Etap dla wiersza
        /// </summary>
        [XmlElement("ETAP_ID")]
        public String ETAP_ID
        {
            get
            {
                return m_strParentID;
            }
            set
            {
                m_strParentID = value;
            }
        }
        /// <summary>
        /// Zadanie dla wiersza
        /// </summary>
        [XmlElement("ZADANIE_ID")]
        public String ZADANIE_ID
        {
            get
            {
                return m_strZadanieID;
            }
            set
            {
                m_strZadanieID = value;
            }
        }
        /// <summary>
        /// Kategoria dla wiersza
        /// </summary>
        [XmlElement("KATEGORIA_ID")]
        public String KATEGORIA_ID
        {
            get
            {
                return m_strKategoriaID;
            }
            set
            {
                m_strKategoriaID = value;
            }
        }
        /// <summary>
        /// Wartość netto
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_NETTO
        {
            get
            {
                // Stage, task and quarter rows show null here, while summary and category rows
                // show the stored value. The field itself is untouched and is still serialized
                // through WARTOSC_NETTO_2_XML.
                if (FLAGA_ETAP || FLAGA_ZADANIE || FLAGA_KWARTAL)
                    return null;
                else
                    return m_dWartoscNetto;
            }
            set
            {
                // Null is stored because a lifted comparison with null is false. A negative amount
                // throws before the field changes, so no summary recomputation happens in that
                // case.
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartoscNetto = value;

                // Rebuilds the netto total on the FLAGA_RAZEM row from all FLAGA_KATEGORIA rows in
                // NalezyDo. This throws if NalezyDo is null or holds no summary row, and by then
                // the new value is already stored.
                WyliczPodsumowanieNetto();
            }
        }
        /// <summary>
        /// Wartość netto - XML
        /// </summary>
        [XmlElement("WARTOSC_NETTO")]
        public String WARTOSC_NETTO_2_XML
        {
            get
            {
                // Serializes the raw field whatever the row flags are, so values the typed getter
                // hides still reach XML.
                return CConvert_v2.NullableDecimalToString(m_dWartoscNetto);
            }
            set
            {
                // Deserialization writes the field directly, so loading skips the sign check and
                // the summary rebuild. Totals stay exactly as the XML holds them.
                m_dWartoscNetto = CConvert_v2.StringToNullableDecimal(value);
            }
        }
        /// <summary>
        /// Wartość SVAT
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_SVAT
        {
            get
            {
                // Unlike the other money columns, SVAT is also hidden on the summary row.
                if (FLAGA_ETAP || FLAGA_ZADANIE || FLAGA_KWARTAL || FLAGA_RAZEM)
                    return null;
                else
                    return m_dWartoscSVat;
            }
            set
            {
                // This setter only validates and stores. No method in this class computes an SVAT
                // total.
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartoscSVat = value;
            }
        }
        /// <summary>
        /// Wartość SVAT - XML
        /// </summary>
        [XmlElement("WARTOSC_SVAT")]
        public String WARTOSC_SVAT_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartoscSVat);
            }
            set
            {
                // As with the other XML setters, the value is stored unchecked and no summary is
                // touched.
                m_dWartoscSVat = CConvert_v2.StringToNullableDecimal(value);
            }
        }       
        /// <summary>
        /// Wartość VAT
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_VAT
        {
            get
            {
                // VAT follows the same visibility rule as netto: null on stage, task and quarter
                // rows.
                if (FLAGA_ETAP || FLAGA_ZADANIE || FLAGA_KWARTAL)
                    return null;
                else
                    return m_dWartoscVat;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartoscVat = value;

                // Rebuilds the summary row's VAT from the category rows. Like the other rebuilds,
                // it needs NalezyDo set and holding a summary row.
                WyliczPodsumowanieVAT();
            }
        }
        /// <summary>
        /// Wartość VAT - XML
        /// </summary>
        [XmlElement("WARTOSC_VAT")]
        public String WARTOSC_VAT_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartoscVat);
            }
            set
            {
                m_dWartoscVat = CConvert_v2.StringToNullableDecimal(value);
            }
        }       
        /// <summary>
        /// Wartość brutto
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_BRUTTO
        {
            get
            {
                // Brutto is hidden on stage, task and quarter rows and visible on summary rows.
                if (FLAGA_ETAP || FLAGA_ZADANIE || FLAGA_KWARTAL)
                    return null;
                else
                    return m_dWartoscBrutto;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartoscBrutto = value;

                // Rebuilds only the brutto column of the summary row. Netto and VAT are not
                // recomputed from brutto or the reverse.
                WyliczPodsumowanieBrutto();
            }
        }
        /// <summary>
        /// Wartość brutto - XML
        /// </summary>
        [XmlElement("WARTOSC_BRUTTO")]
        public String WARTOSC_BRUTTO_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartoscBrutto);
            }
            set
            {
                m_dWartoscBrutto = CConvert_v2.StringToNullableDecimal(value);
            }
        }       
        /// <summary>
        /// Wartość kwalifikowalna
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_KWAL
        {
            get
            {
                // Qualified amount follows the same visibility rule as netto.
                if (FLAGA_ETAP || FLAGA_ZADANIE || FLAGA_KWARTAL)
                    return null;
                else
                    return m_dWartoscKwal;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartoscKwal = value;

                // Rebuilds the summary row's kwal total from the category rows.
                WyliczPodsumowanieKwal();
            }
        }
        /// <summary>
        /// Wartość kwalifikowalna - XML
        /// </summary>
        [XmlElement("WARTOSC_KWAL")]
        public String WARTOSC_KWAL_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartoscKwal);
            }
            set
            {
                m_dWartoscKwal = CConvert_v2.StringToNullableDecimal(value);
            }
        }
        /// <summary>
        /// Wartość cross
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_CROSS
        {
            get
            {
                // Cross amount follows the same visibility rule as netto.
                if (FLAGA_ETAP || FLAGA_ZADANIE || FLAGA_KWARTAL)
                    return null;
                else
                    return m_dWartoscCross;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartoscCross = value;

                // Rebuilds the summary row's cross total from the category rows.
                WyliczPodsumowanieCross();
            }
        }
        /// <summary>
        /// Wartość cross - XML
        /// </summary>
        [XmlElement("WARTOSC_CROSS")]
        public String WARTOSC_CROSS_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartoscCross);
            }
            set
            {
                m_dWartoscCross = CConvert_v2.StringToNullableDecimal(value);
            }
        }
        /// <summary>
        /// Zeroes the summary row's cross value, then adds every FLAGA_KATEGORIA row's cross value
        /// into it. Example: categories holding 40, null and 60 give 100, because null converts to
        /// 0. Zeroing first makes repeated calls give the same result instead of accumulating.
        /// </summary>
        void WyliczPodsumowanieCross()
        {
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartoscCross = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_KATEGORIA == true)
                {
                    wiersz_razem.m_dWartoscCross = wiersz_razem.m_dWartoscCross + Convert.ToDecimal(wiersz.m_dWartoscCross);
                }
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2007 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2007
        {
            get
            {
                // Years are shown only on summary rows or on rows with FLAGA_EDYTUJ_LATA (see
                // BrakWartosciDlaRoku); every other row reads null here.
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2007;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2007 = value;

                // Starts the yearly chain. First the 2007 column on the summary row, then this
                // row's WARTOSC_20 and the summary's all-years value, and finally the cross-table
                // totals in the parent application.
                this.WyliczPodsumowanie2007();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2007 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2007")]
        public String WARTOSC_2007_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2007);
            }
            set
            {
                m_dWartosc2007 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2008 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2008
        {
            get
            {
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2008;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2008 = value;
                // Same chain as the 2007 setter, applied to the 2008 column.
                WyliczPodsumowanie2008();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2008 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2008")]
        public String WARTOSC_2008_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2008);
            }
            set
            {
                m_dWartosc2008 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2009 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2009
        {
            get
            {
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2009;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2009 = value;

                // Same chain as the 2007 setter, applied to the 2009 column.
                this.WyliczPodsumowanie2009();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2009 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2009")]
        public String WARTOSC_2009_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2009);
            }
            set
            {
                m_dWartosc2009 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2010 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2010
        {
            get
            {
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2010;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2010 = value;
                // Same chain as the 2007 setter, applied to the 2010 column.
                this.WyliczPodsumowanie2010();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2010 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2010")]
        public String WARTOSC_2010_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2010);
            }
            set
            {
                m_dWartosc2010 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2011 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2011
        {
            get
            {
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2011;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2011 = value;

                // Same chain as the 2007 setter, applied to the 2011 column.
                WyliczPodsumowanie2011();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2011 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2011")]
        public String WARTOSC_2011_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2011);
            }
            set
            {
                m_dWartosc2011 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2012 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2012
        {
            get
            {
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2012;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2012 = value;

                // Same chain as the 2007 setter, applied to the 2012 column.
                WyliczPodsumowanie2012();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2012 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2012")]
        public String WARTOSC_2012_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2012);
            }
            set
            {
                m_dWartosc2012 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2013 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2013
        {
            get
            {
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2013;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2013 = value;

                // Same chain as the 2007 setter, applied to the 2013 column.
                WyliczPodsumowanie2013();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2013 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2013")]
        public String WARTOSC_2013_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2013);
            }
            set
            {
                m_dWartosc2013 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2014 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2014
        {
            get
            {
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2014;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2014 = value;

                // Same chain as the 2007 setter, applied to the 2014 column.
                WyliczPodsumowanie2014();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2014 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2014")]
        public String WARTOSC_2014_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2014);
            }
            set
            {
                m_dWartosc2014 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Wartosc inwestycji w 2015 roku
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_2015
        {
            get
            {
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc2015;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc2015 = value;

                // Same chain as the 2007 setter, applied to the 2015 column.
                WyliczPodsumowanie2015();
            }
        }
        /// <summary>
        /// Wartosc inwestycji w 2015 roku - XML
        /// </summary>
        [XmlElement("WARTOSC_2015")]
        public String WARTOSC_2015_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc2015);
            }
            set
            {
                m_dWartosc2015 = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Suma wartosci inwestycji we wszystkich latach
        /// </summary>
        [XmlIgnore]
        public Decimal? WARTOSC_20
        {
            get
            {
                // The all-years value uses the same visibility rule as the individual years.
                if (BrakWartosciDlaRoku())
                    return null;
                else
                    return m_dWartosc20;
            }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                else
                    m_dWartosc20 = value;

                // Rebuilds only the summary row's all-years value. It does not touch the year
                // columns or the parent tables.
                WyliczPodsumowanie20();
            }
        }
        /// <summary>
        /// Suma wartosci inwestycji we wszystkich latach - XML
        /// </summary>
        [XmlElement("WARTOSC_20")]
        public String WARTOSC_20_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartosc20);
            }
            set
            {
                m_dWartosc20 = CConvert_v2.StringToNullableDecimal(value);
            }
        }
        /// <summary>
        /// Not serialized, so after loading from XML this is null until it is assigned again. Every
        /// money setter depends on it.
        /// </summary>
        [XmlIgnore]
        public List<CSekcjaJ_Wydatek> NalezyDo
        {
            get
            {
                return m_listParent;
            }
            set
            {
                m_listParent = value; 
            }
        }

        /// <summary>
        /// True when the yearly getters should return null. Summary rows always show years; other
        /// rows show them only with FLAGA_EDYTUJ_LATA. Example: a category row without
        /// FLAGA_EDYTUJ_LATA returns true, so its WARTOSC_2010 reads as null.
        /// </summary>
        private Boolean BrakWartosciDlaRoku()
        {
            if (FLAGA_RAZEM == true)
                return false;
            else
                return FLAGA_EDYTUJ_LATA == false;
        }

        /// <summary>
        /// Kwartał 
        /// </summary>
        [XmlElement("KWARTAL")]
        public int KWARTAL
        {
            get
            {
                return m_nKwartal;
            }
            set
            {
                m_nKwartal = value;
            }
        }
        /// <summary>
        /// Opis kwartału 
        /// </summary>
        [XmlIgnore]
        public String KWARTAL_OPIS
        {
            get
            {
                // Any number other than 1, 2 or 3, including 0 and 5, is described as the fourth
                // quarter.
                if (this.FLAGA_KWARTAL == true)
                {
                    
                    if (m_nKwartal == 1)
                        return "I kw.";
                     else if (m_nKwartal == 2)
                        return "II kw.";
                    else if (m_nKwartal == 3)
                        return "III kw.";
                    else
                        return "IV kw.";
                }
                // Rows that are not quarter rows get an empty description, whatever KWARTAL holds.
                return "";
            }
        }
        /// <summary>
        /// Returns true when the column named p must be read-only for this row. Names are compared
        /// case-sensitively against the property names. The rules are checked in order, so a
        /// quarter row follows the first rule even if it also carries FLAGA_KATEGORIA.
        /// </summary>
        public bool NieMoznaEdytowac(String p)
        {            
            // Quarter rows lock the text, amount and all-years columns but leave the yearly
            // columns and any other name editable. Example: p = "WARTOSC_2009" gives false.
            if (FLAGA_KWARTAL == true)
            {
                return p == "TRESC"
                    || p == "WARTOSC_NETTO"
                    || p == "WARTOSC_SVAT"
                    || p == "WARTOSC_VAT"
                    || p == "WARTOSC_BRUTTO"
                    || p == "WARTOSC_KWAL"
                    || p == "WARTOSC_20"
                    || p == "WARTOSC_CROSS";
            }

            // Category rows without editable years allow only the text and amount columns. The
            // yearly columns, WARTOSC_20, LP and any unknown name are locked.
            if (FLAGA_KATEGORIA == true && FLAGA_EDYTUJ_LATA == false)
            {
                return !(p == "TRESC"
                    || p == "WARTOSC_NETTO"
                    || p == "WARTOSC_SVAT"
                    || p == "WARTOSC_VAT"
                    || p == "WARTOSC_BRUTTO"
                    || p == "WARTOSC_KWAL"
                    || p == "WARTOSC_CROSS");
            }

            // Category rows with editable years allow every column.
            if (FLAGA_KATEGORIA == true && FLAGA_EDYTUJ_LATA == true)
                return false;
            
            // Every other row kind, such as summary, task, stage or unflagged rows, is fully
            // read-only.
            return true;
        }

        /// <summary>
        /// Rebuilds the netto total from scratch rather than adjusting by a difference, so the
        /// result never depends on the summary's previous value. Example: categories holding 100
        /// and 250 give 350.
        /// </summary>
        void WyliczPodsumowanieNetto()
        {
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartoscNetto = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_KATEGORIA == true)
                {
                    wiersz_razem.m_dWartoscNetto = wiersz_razem.m_dWartoscNetto + Convert.ToDecimal(wiersz.m_dWartoscNetto);
                }
            }
        }
        
        /// <summary>
        /// Same rebuild as netto, applied to the VAT column and fed by category rows only.
        /// </summary>
        void WyliczPodsumowanieVAT()
        {
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartoscVat = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_KATEGORIA == true)
                {
                    wiersz_razem.m_dWartoscVat = wiersz_razem.m_dWartoscVat + Convert.ToDecimal(wiersz.m_dWartoscVat);
                }
            }
        }

        /// <summary>
        /// Same rebuild as netto, applied to the brutto column and fed by category rows only.
        /// </summary>
        void WyliczPodsumowanieBrutto()
        {
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartoscBrutto = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_KATEGORIA == true)
                {
                    wiersz_razem.m_dWartoscBrutto = wiersz_razem.m_dWartoscBrutto + Convert.ToDecimal(wiersz.m_dWartoscBrutto);
                }
            }
        }

        /// <summary>
        /// Year totals sum rows flagged FLAGA_EDYTUJ_LATA, not category rows. Example: such rows
        /// holding 2007 values 100 and 30 set the summary's 2007 to 130.
        /// </summary>
        void WyliczPodsumowanie2007()
        {
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2007 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2007 = wiersz_razem.m_dWartosc2007 + Convert.ToDecimal(wiersz.m_dWartosc2007);
                }
            }
            // Runs after the summary column is rebuilt, so the cross-table step that follows sees
            // the updated year.
            WyliczPodsumowanieWiersza();
        }
        /// <summary>
        /// Takes the last row of the parent's table 1_1 A and table 1_1 B lists as those tables'
        /// totals, and writes their sum into the first row of 1_1 SUMA. It does the same for table
        /// 1_2. Requires PARENT to be CWniosekAplT and every list used to be non-empty; otherwise
        /// the cast or the index throws.
        /// </summary>
        void WyliczRazemKwalifikowalne20XX()
        {
            CSekcjaJ_Wydatek razem_A_suma = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_SUMA[0];
            CSekcjaJ_Wydatek razem_A_nk = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_A[((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_A.Count - 1];
            CSekcjaJ_Wydatek razem_A_k = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_B[((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_B.Count - 1];
            SumujRazem(razem_A_suma, razem_A_nk, razem_A_k);

            // Same step for table 1_2, independent of the table 1_1 results.
            CSekcjaJ_Wydatek razem_B_suma = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_2_SUMA[0];
            CSekcjaJ_Wydatek razem_B_nk = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_2_A[((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_2_A.Count - 1];
            CSekcjaJ_Wydatek razem_B_k = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_2_B[((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_2_B.Count - 1];
            SumujRazem(razem_B_suma, razem_B_nk, razem_B_k);

            // Runs last because it reads the two SUMA rows just written, so 1_3 holds the 1_1
            // total plus the 1_2 total.
            CSekcjaJ_Wydatek razem_AB_suma = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_3_SUMA[0];
            SumujRazem(razem_AB_suma, razem_A_suma, razem_B_suma);

        }

        /// <summary>
        /// Sets each year and the all-years value of the first row to the sum of the other two.
        /// These additions are lifted on nullable decimals, so a null on either side gives null
        /// rather than counting as 0, unlike the Convert.ToDecimal loops. Example: 2010 values 200
        /// and 50 give 250, while 200 and null give null.
        /// </summary>
        void SumujRazem(CSekcjaJ_Wydatek razem_AB_suma,CSekcjaJ_Wydatek razem_A_suma, CSekcjaJ_Wydatek razem_B_suma)
        {
            razem_AB_suma.m_dWartosc2007 = razem_A_suma.m_dWartosc2007 + razem_B_suma.m_dWartosc2007;
            razem_AB_suma.m_dWartosc2008 = razem_A_suma.m_dWartosc2008 + razem_B_suma.m_dWartosc2008;
            razem_AB_suma.m_dWartosc2009 = razem_A_suma.m_dWartosc2009 + razem_B_suma.m_dWartosc2009;
            razem_AB_suma.m_dWartosc2010 = razem_A_suma.m_dWartosc2010 + razem_B_suma.m_dWartosc2010;
            razem_AB_suma.m_dWartosc2011 = razem_A_suma.m_dWartosc2011 + razem_B_suma.m_dWartosc2011;
            razem_AB_suma.m_dWartosc2012 = razem_A_suma.m_dWartosc2012 + razem_B_suma.m_dWartosc2012;
            razem_AB_suma.m_dWartosc2013 = razem_A_suma.m_dWartosc2013 + razem_B_suma.m_dWartosc2013;
            razem_AB_suma.m_dWartosc2014 = razem_A_suma.m_dWartosc2014 + razem_B_suma.m_dWartosc2014;
            razem_AB_suma.m_dWartosc2015 = razem_A_suma.m_dWartosc2015 + razem_B_suma.m_dWartosc2015;
            razem_AB_suma.m_dWartosc20 = razem_A_suma.m_dWartosc20 + razem_B_suma.m_dWartosc20;
        }

        /// <summary>
        /// Sums this row's own years, counting nulls as 0, and assigns through the WARTOSC_20
        /// property rather than the field. The setter therefore also rebuilds the summary row's
        /// all-years total. Example: 2007 = 100, 2008 = 50 and all other years 0 give 150.
        /// </summary>
        void WyliczPodsumowanieWiersza()
        {
            WARTOSC_20 = Convert.ToDecimal(m_dWartosc2007)
                + Convert.ToDecimal(m_dWartosc2008)
                + Convert.ToDecimal(m_dWartosc2009)
                + Convert.ToDecimal(m_dWartosc2010)
                + Convert.ToDecimal(m_dWartosc2011)
                + Convert.ToDecimal(m_dWartosc2012)
                + Convert.ToDecimal(m_dWartosc2013)
                + Convert.ToDecimal(m_dWartosc2014)
                + Convert.ToDecimal(m_dWartosc2015);

            // Runs after WARTOSC_20 is set, so the cross-table sums read current all-years values
            // as well as the current year columns.
            WyliczRazemKwalifikowalne20XX();
        }
        void WyliczPodsumowanie2008()
        {
            // Same pattern as WyliczPodsumowanie2007: zero the summary column, then add the 2008
            // value of each editable-year row.
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2008 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2008 = wiersz_razem.m_dWartosc2008 + Convert.ToDecimal(wiersz.m_dWartosc2008);
                }
            }
            WyliczPodsumowanieWiersza();
        }
        void WyliczPodsumowanie2009()
        {
            // Same pattern as WyliczPodsumowanie2007, for 2009.
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2009 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2009 = wiersz_razem.m_dWartosc2009 + Convert.ToDecimal(wiersz.m_dWartosc2009);
                }
            }
            WyliczPodsumowanieWiersza();
        }
        void WyliczPodsumowanie2010()
        {
            // Same pattern as WyliczPodsumowanie2007, for 2010.
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2010 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2010 = wiersz_razem.m_dWartosc2010 + Convert.ToDecimal(wiersz.m_dWartosc2010);
                }
            }
            WyliczPodsumowanieWiersza();
        }
        void WyliczPodsumowanie2011()
        {
            // Same pattern as WyliczPodsumowanie2007, for 2011.
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2011 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2011 = wiersz_razem.m_dWartosc2011 + Convert.ToDecimal(wiersz.m_dWartosc2011);
                }
            }
            WyliczPodsumowanieWiersza();
        }
        void WyliczPodsumowanie2012()
        {
            // Same pattern as WyliczPodsumowanie2007, for 2012.
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2012 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2012 = wiersz_razem.m_dWartosc2012 + Convert.ToDecimal(wiersz.m_dWartosc2012);
                }
            }
            WyliczPodsumowanieWiersza();
        }
        void WyliczPodsumowanie2013()
        {
            // Same pattern as WyliczPodsumowanie2007, for 2013.
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2013 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2013 = wiersz_razem.m_dWartosc2013 + Convert.ToDecimal(wiersz.m_dWartosc2013);
                }
            }
            WyliczPodsumowanieWiersza();
        }
        void WyliczPodsumowanie2014()
        {
            // Same pattern as WyliczPodsumowanie2007, for 2014.
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2014 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2014 = wiersz_razem.m_dWartosc2014 + Convert.ToDecimal(wiersz.m_dWartosc2014);
                }
            }
            WyliczPodsumowanieWiersza();
        }
        void WyliczPodsumowanie2015()
        {
            // Same pattern as WyliczPodsumowanie2007, for 2015.
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc2015 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    wiersz_razem.m_dWartosc2015 = wiersz_razem.m_dWartosc2015 + Convert.ToDecimal(wiersz.m_dWartosc2015);
                }
            }
            WyliczPodsumowanieWiersza();
        }
        /// <summary>
        /// Sums the stored m_dWartosc20 of the editable-year rows instead of adding up the summary
        /// row's own year columns. The two results agree only when each such row's all-years value
        /// is current.
        /// </summary>
        void WyliczPodsumowanie20()
        {
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartosc20 = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_EDYTUJ_LATA == true)
                {
                    // A row loaded from XML keeps its loaded all-years value here until one of its
                    // yearly setters runs.
                    wiersz_razem.m_dWartosc20 = wiersz_razem.m_dWartosc20 + Convert.ToDecimal(wiersz.m_dWartosc20);
                }
            }
        }

        /// <summary>
        /// Like netto, the qualified-amount total comes from category rows only, and it does not
        /// start the cross-table step.
        /// </summary>
        void WyliczPodsumowanieKwal()
        {
            CSekcjaJ_Wydatek wiersz_razem = DajWierszRazem();
            wiersz_razem.m_dWartoscKwal = 0;
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_KATEGORIA == true)
                {
                    wiersz_razem.m_dWartoscKwal = wiersz_razem.m_dWartoscKwal + Convert.ToDecimal(wiersz.m_dWartoscKwal);
                }
            }
        }
        /// <summary>
        /// Returns the first FLAGA_RAZEM row in NalezyDo, or null when there is none. Every summary
        /// method uses the result at once, so a list without a summary row makes any money setter
        /// throw NullReferenceException after its new value is stored.
        /// </summary>
        CSekcjaJ_Wydatek DajWierszRazem()
        {
            foreach (CSekcjaJ_Wydatek wiersz in this.NalezyDo)
            {
                if (wiersz.FLAGA_RAZEM == true)
                    return wiersz;
            }
            // Reached only when no row in the list carries FLAGA_RAZEM; an empty list also ends
            // here.
            return null;
        }
        #endregion
    }
}
