/*
 * Section J groups a nullable VAT-eligibility flag with three sub-objects: planned income, the
 * flexibility instrument and the public aid block. Each sub-object is created on first read, so
 * its getter never returns null. Sprawdz checks that the instrument's type and description match
 * its applies flag, and that at least one aid option is chosen. The file also holds CDlaKSI, an
 * application number with a registration date, and CTripleChoice, a three-way choice whose form
 * setters keep one option selected.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using OMUtils;
using GWOPConversion;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Xml;
using BravaTor;

namespace QuabeNor
{
    /// SEKCJA J
    /// <summary>
    /// CORE
    /// </summary>
    [XmlRoot(ElementName = "SekcjaJ", IsNullable = false)]
    public class CSekcjaJ
    {
        #region stac
        /// <summary>
        /// Starts as false, not null. Null comes only from a caller or from XML.
        /// </summary>
        private Nullable<bool> m_bFlagaVatKwal = false;
        #endregion

        #region oksekcjaj
        [XmlElement("FLAGA_CZY_VAT_KWALIFIKOWALNY")]
        public Nullable<bool> FLAGA_CZY_VAT_KWALIFIKOWALNY
        {
            get { return (m_bFlagaVatKwal); }
            set { m_bFlagaVatKwal = value; }
        }

        private CPlanowanyDochod m_objPlanowanyDochod = null;
        [XmlElement("PLANOWANY_DOCHOD")]
        public CPlanowanyDochod OPlanowanyDochod
        {
            // Lazy creation means the serializer always finds an object and writes the element.
            // Sprawdz and NormalizujNapisy can use the sub-objects without null checks.
            get
            {
                if (m_objPlanowanyDochod == null)
                    m_objPlanowanyDochod = new CPlanowanyDochod();
                return (m_objPlanowanyDochod);
            }
            set { m_objPlanowanyDochod = value; }
        }

        private CInstrumentElastycznosci m_objInstrumentElastycznosci = null;
        [XmlElement("INSTRUMENT_ELASTYCZNOSCI")]
        public CInstrumentElastycznosci OInstrumentElastycznosci
        {
            get { if (m_objInstrumentElastycznosci == null) m_objInstrumentElastycznosci = new CInstrumentElastycznosci(); return (m_objInstrumentElastycznosci); }
            set { m_objInstrumentElastycznosci = value; }
        }

        private CPomocPubliczna m_objPomocPubliczna = null;
        [XmlElement("POMOC_PUBLICZNA_DE_MINIMIS")]
        public CPomocPubliczna OPomocPublicznaDeMinimis
        {
            get { if (m_objPomocPubliczna == null) m_objPomocPubliczna = new CPomocPubliczna(); return (m_objPomocPubliczna); }
            set { m_objPomocPubliczna = value; }
        }
        #endregion
        #region RESZTA
        //umozliwia blokoawnie pozycji zalezncyh w tabeli
        [XmlIgnore]
        public Boolean NieBlokujTabeli12A
        {
            // Convert.ToBoolean treats a boxed null as false, so both null and false make this
            // true, and only a flag of true makes it false.
            get { return (!Convert.ToBoolean(FLAGA_CZY_VAT_KWALIFIKOWALNY)); }
        }

        internal void NormalizujNapisy()
        {
            //handling legacy specification of text area control as string with wide multiline field
            this.OInstrumentElastycznosci.NormalizujNapisy();
        }


        #region SprawdzSekcjeJ
        /// <summary>
        /// Adds errors only to lista, and ostrzezenia is not used. Each check runs on its own, so
        /// one call can add several errors.
        /// </summary>
        internal void Sprawdz(ref List<CError> lista, ref List<CError> ostrzezenia, ref Type sekcjaJ)
        {
            string m_strTMP = "";
            // When the applies flag is set, both type and description are required, and each
            // missing one gets its own error.
            if (OInstrumentElastycznosci.DOTYCZY && OInstrumentElastycznosci.RODZAJ == "")
            {
                m_strTMP = "Nie wprowadzono rodzaju mimo zaznaczenia flagi 'Dotyczy'";

                lista.Add(new CError("labelRodzaj", m_strTMP, "INSTRUMENT ELASTYCZNOŚCI: " + m_strTMP, sekcjaJ));
            }

            if (OInstrumentElastycznosci.DOTYCZY && OInstrumentElastycznosci.OPIS == "")
            {
                m_strTMP = "Nie wprowadzono opisu mimo zaznaczenia flagi 'Dotyczy'";
                lista.Add(new CError("labelOpis", m_strTMP, "INSTRUMENT ELASTYCZNOŚCI: " + m_strTMP, sekcjaJ));
            }
            // When the does-not-apply flag is set, type and description must both be empty. Each
            // non-empty one is reported against its own label.
            if (OInstrumentElastycznosci.NOT_DOTYCZY && OInstrumentElastycznosci.RODZAJ != "")
            {
                m_strTMP = "Wprowadzono rodzaj mimo zaznaczenia flagi 'nie dotyczy'";
                lista.Add(new CError("labelRodzaj", m_strTMP, "INSTRUMENT ELASTYCZNOŚCI: " + m_strTMP, sekcjaJ));
            }

            if (OInstrumentElastycznosci.NOT_DOTYCZY && OInstrumentElastycznosci.OPIS != "")
            {
                m_strTMP = "Wprowadzono opis mimo zaznaczenia flagi 'nie dotyczy'";
                lista.Add(new CError("labelOpis", m_strTMP, "INSTRUMENT ELASTYCZNOŚCI: " + m_strTMP, sekcjaJ));
            }
            // Uses the _2_XML getters, which read the same fields as the form ones. It reports
            // only when no option is selected; several selected options pass this check.
            if (!OPomocPublicznaDeMinimis.PROJEKT_NIE_OBJETY_PP_2_XML &&
                !OPomocPublicznaDeMinimis.PROJEKT_OBJETY_PDM_2_XML &&
                !OPomocPublicznaDeMinimis.PROJEKT_OBJETY_PP_2_XML &&
                !OPomocPublicznaDeMinimis.PROJEKT_CZESCIOWO_OBJETY_PP_2_XML)
            {
                m_strTMP = "Nie zaznacozno żadnej z opcji";
                lista.Add(new CError("labelERRJ3", m_strTMP, "POMOC PUBLICZNA/DE MINIMIS: " + m_strTMP, sekcjaJ));
            }
              

        }
        #endregion

        #endregion
    }



    /// <summary>
    /// Holds an application number and a registration date. The public field NCRC is written as an
    /// XML attribute and defaults to "N".
    /// </summary>
    [XmlRoot(ElementName = "CDlaKSI", IsNullable = false)]
    public class CDlaKSI
    {
        #region stac
        private string m_strNumerWniosku = "";
        private DateTime? m_dDataPrzyjecia = null;
        [XmlAttribute("NCRC")]
        public string NCRC = "N";
        #endregion

        #region oksekcjaj

        /// <summary>
        /// The property is named NAZWA, but it maps to the NUMER_WNIOSKU element and stores the
        /// application number.
        /// </summary>
        [XmlElement("NUMER_WNIOSKU")]
        public string NAZWA
        {
            get { return (m_strNumerWniosku); }
            set { m_strNumerWniosku = value; }
        }

        [XmlIgnore]
        public DateTime? DATA_REJESTRACJI
        {
            get { return (m_dDataPrzyjecia); }
            set { m_dDataPrzyjecia = value; }
        }

        /// <summary>
        /// The date goes to XML as text through CConvert_v2. DATA_REJESTRACJI and this property
        /// share m_dDataPrzyjecia.
        /// </summary>
        [XmlElement("DATA_REJESTRACJI")]
        public string DATA_REJESTRACJI_2_XML
        {
            get { return (CConvert_v2.NullableDateToString(m_dDataPrzyjecia)); }
            set { m_dDataPrzyjecia = CConvert_v2.StringToNullableDate(value); }
        }
        #endregion
    }




    /// <summary>
    /// The three flags default to false. The _2_XML properties set fields directly for the
    /// serializer, and the _DLA_FORM setters clear the other two when one is set true.
    /// </summary>
    [XmlRoot(ElementName = "CTripleChoice", IsNullable = false)]
    public class CTripleChoice
    {
        #region stac
        private bool m_bPoztywny;
        private bool m_bNeutralny;
        private bool m_bNegatywny;
        #endregion

        #region oc
        [XmlElement("POZYTYWNY")]
        public bool POZYTYWNY_2_XML
        {
            get { return (m_bPoztywny); }
            set { m_bPoztywny = value; }
        }


        [XmlIgnore]
        public bool POZYTYWNY_DLA_FORM
        {
            get { return (m_bPoztywny); }

            // Setting true clears neutral and negative. Setting false clears only positive, so all
            // three can be false.
            set
            {
                m_bPoztywny = value;
                if (value)
                {
                    m_bNeutralny = !value;
                    m_bNegatywny = !value;
                }
            }
        }


        [XmlElement("NEUTRALNY")]
        public bool NEUTRALNY_2_XML
        {
            get { return (m_bNeutralny); }
            set { m_bNeutralny = value; }
        }


        [XmlIgnore]
        public bool NEUTRALNY_DLA_FORM
        {
            get { return (m_bNeutralny); }

            set
            {
                m_bNeutralny = value;
                if (value)
                {
                    m_bPoztywny = !value;
                    m_bNegatywny = !value;
                }
            }
        }

        [XmlElement("NEGATYWNY")]
        public bool NEGATYWNY_2_XML
        {
            get { return (m_bNegatywny); }
            set { m_bNegatywny = value; }
        }


        [XmlIgnore]
        public bool NEGATYWNY_DLA_FORM
        {
            get { return (m_bNegatywny); }

            set
            {
                m_bNegatywny = value;
                if (value)
                {
                    m_bPoztywny = !value;
                    m_bNeutralny = !value;
                }
            }
        }

        #endregion

        #region ROZNE
        /// <summary>
        /// True if any of the three flags is set. A file that sets more than one also counts.
        /// </summary>
        internal bool CosZaznaczono()
        {
            return (m_bNegatywny || m_bNeutralny || m_bPoztywny);
        }
        #endregion
    }

}
