/*
 * Describes one row of a task table in section I, serialized under CSekcjaI_Zadanie and attached
 * to an application through the PARENT and ID it inherits from CWniosekChildBase. Five monetary
 * columns are stored as nullable decimals, each with two views. The typed view, used by forms,
 * rejects negatives and hides the value on stage rows. The string view is what XmlSerializer reads
 * and writes, through CConvert_v2. Setting the text through TRESC_DLA_FORM also rewrites the
 * matching rows in four expense tables of the parent application, while TRESC changes only this
 * row.
 */
using System;
using System.Xml.Serialization;
using GWPBaseObj;
using GWOPConversion;

namespace QuabeNor.Pozycje
{
    [XmlRootAttribute(ElementName="CSekcjaI_Zadanie", IsNullable = false)]
    public class CsekcjaI_Zadanie : CWniosekChildBase
    {
        private string m_strLP = "";

        private string m_strTresc = "";

        private string m_strOkresRealizacji = "";

        /// <summary>
        /// Amounts start at zero rather than null, so a new row serializes as zeros until a value
        /// is entered or cleared.
        /// </summary>
        private Decimal? m_dKolumna4_NETTO = Convert.ToDecimal(0);          // NETTO      : Decimal
        private Decimal? m_dKolumna5_STAWKAVAT = Convert.ToDecimal(0);      // STAWKAVAT  : Decimal
        private Decimal? m_dKolumna6_BRUTTO = Convert.ToDecimal(0);         // BRUTTO     : Decimal
        private Decimal? m_dKolumna7_VAT = Convert.ToDecimal(0);            // VAT        : Decimal
        private Decimal? m_dKolumna8_KWAL = Convert.ToDecimal(0);           // KWOTAKWALIFIKOWALNA : Decimal
        /// <summary>
        /// FLAGA_ETAP marks the row as a stage. While it is true, every typed amount getter returns
        /// null, but the stored values stay and are still written to XML.
        /// </summary>
        private bool m_bFlagaZadanie = false;
        private bool m_bFlagaEtap = false;
        private string m_strParentID = "";

        /// <summary>
        /// TMP1 and TMP2 are kept out of XML, so their values are lost on save and reload.
        /// </summary>
        private string m_strTmp1 = "";
        private string m_strTmp2 = "";

        public CsekcjaI_Zadanie()
        {
        }

        [XmlElement("LP")]
        public string LP
        {
            get { return m_strLP; }
            set { m_strLP = value; }
        }

        [XmlElement("TRESC")]
        public string TRESC
        {
            get { return m_strTresc; }
            set { m_strTresc = value; }
        }

        /// <summary>
        /// Form-facing text setter that keeps the expense tables in step with this row; the XML
        /// path uses TRESC, which changes nothing else.
        /// </summary>
        [XmlIgnore]
        public string TRESC_DLA_FORM
        {
            get { return m_strTresc; }
            set {
                m_strTresc = value;

                //BEZPOSREDNIE PRZEPISANIE TRESCI W ZEWNETRZNYCH TABELACH
                // - w przypadku kopiowania tresci trzeba pamietac
                CSekcjaJ_Wydatek tmp1 = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_A_SzukajPoID(ID);
                tmp1.TRESC = value;
                CSekcjaJ_Wydatek tmp2 = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_B, ID);
                tmp2.TRESC = value;
                CSekcjaJ_Wydatek tmp3 = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_2_A, ID);
                tmp3.TRESC = value;
                CSekcjaJ_Wydatek tmp4 = ((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(((CWniosekAplT)PARENT).SekcjaJ_Wydatki_Tabela1_2_B, ID);
                tmp4.TRESC = value;
            }
        }

        [XmlElement("OKRES_REALIZACJI")]
        public string OKRES_REALIZACJI
        {
            get { return m_strOkresRealizacji; }
            set { m_strOkresRealizacji = value; }
        }

        /// <summary>
        /// On a stage row this returns null whatever is stored. For example, with FLAGA_ETAP true
        /// and 100 stored, the form sees null, while KOLUMNA4_NETTO_2_XML still gives the text for
        /// 100.
        /// </summary>
        [XmlIgnore]
        public Decimal? KOLUMNA4_NETTO
        {
            get 
            {
                if (FLAGA_ETAP)
                    return (Decimal?)null;
                else
                    return m_dKolumna4_NETTO;
            }
            set { 
                // Any negative amount throws. Null and zero pass, since a lifted comparison with
                // null is false.
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                
                m_dKolumna4_NETTO = value; 
            }
        } 

        /// <summary>
        /// Reads and writes the field directly, so neither the stage rule nor the sign check
        /// applies when loading or saving XML.
        /// </summary>
        [XmlElement("KOLUMNA4_NETTO")]
        public string KOLUMNA4_NETTO_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dKolumna4_NETTO);
            }
            set
            {
                m_dKolumna4_NETTO = CConvert_v2.StringToNullableDecimal(value);
            }
        }


        /// <summary>
        /// Same stage and sign rules as KOLUMNA4_NETTO; the three columns after this one follow the
        /// same pattern.
        /// </summary>
        [XmlIgnore]
        public Decimal? KOLUMNA5_STAWKAVAT
        {
            get 
            {
                if (FLAGA_ETAP)
                    return (Decimal?)null;
                else
                    return m_dKolumna5_STAWKAVAT;
            }
            set { 
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");

                m_dKolumna5_STAWKAVAT = value; 
            }
        } 

        [XmlElement("KOLUMNA5_STAWKAVAT")]
        public string KOLUMNA5_STAWKAVAT_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dKolumna5_STAWKAVAT);
            }
            set
            {
                m_dKolumna5_STAWKAVAT = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        [XmlIgnore]
        public Decimal? KOLUMNA6_BRUTTO
        {
            get
            {
                if (FLAGA_ETAP)
                    return (Decimal?)null;
                else
                    return m_dKolumna6_BRUTTO;
            }
            set { 
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");

                m_dKolumna6_BRUTTO = value; 
            }
        } 

        [XmlElement("KOLUMNA6_BRUTTO")]
        public string KOLUMNA6_BRUTTO_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dKolumna6_BRUTTO);
            }
            set
            {
                m_dKolumna6_BRUTTO = CConvert_v2.StringToNullableDecimal(value);
            }
        }


        [XmlIgnore]
        public Decimal? KOLUMNA7_VAT
        {
            get
            {
                if (FLAGA_ETAP)
                    return (Decimal?)null;
                else
                    return m_dKolumna7_VAT;
            }
            set { 
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");

                m_dKolumna7_VAT = value; 
            }
        } 

        [XmlElement("KOLUMNA7_VAT")]
        public string KOLUMNA7_VAT_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dKolumna7_VAT);
            }
            set
            {
                m_dKolumna7_VAT = CConvert_v2.StringToNullableDecimal(value);
            }
        }


        [XmlIgnore]
        public Decimal? KOLUMNA8_KWAL
        {
            get
            {
                if (FLAGA_ETAP)
                    return (Decimal?)null;
                else
                    return m_dKolumna8_KWAL;
            }
            set {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");

                m_dKolumna8_KWAL = value; 
            }
        } 

        [XmlElement("KOLUMNA8_KWAL")]
        public string KOLUMNA8_KWAL_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dKolumna8_KWAL);
            }
            set
            {
                m_dKolumna8_KWAL = CConvert_v2.StringToNullableDecimal(value);
            }
        }



        /// <summary>
        /// This flag is stored and serialized separately from FLAGA_ETAP; nothing here stops both
        /// flags from being true at once.
        /// </summary>
        [XmlElement("FLAGA_ZADANIE")]
        public bool FLAGA_ZADANIE
        {
            get { return m_bFlagaZadanie; }
            set { m_bFlagaZadanie = value; }
        }

        [XmlElement("FLAGA_ETAP")]
        public bool FLAGA_ETAP
        {
            get { return m_bFlagaEtap; }
            set { m_bFlagaEtap = value; }
        }

        [XmlElement("ETAP_ID")]
        public string ETAP_ID
        {
            get { return m_strParentID; }
            set { m_strParentID = value; }
        }

        [XmlIgnore]
        public string TMP1
        {
            get { return m_strTmp1; }
            set { m_strTmp1 = value; }
        }

        [XmlIgnore]
        public string TMP2
        {
            get { return m_strTmp2; }
            set { m_strTmp2 = value; }
        }
    }
}
