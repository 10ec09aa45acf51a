/*
 * Holds a form section on public aid and de minimis aid that is read from and written to XML under
 * the root SekcjaJ_CPomocPubliczna. Each of the four coverage flags has two properties. The _2_XML
 * property is serialized and sets its field directly. The _DLA_FORM property is ignored by the
 * serializer and, when set true, clears the other three flags so the form shows one choice. The
 * two aid amounts keep a typed property that rejects negative values and a string property that
 * the serializer uses.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using OMUtils;
using GWOPConversion;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Xml;

namespace QuabeNor
{
    //podwójna reprezentcja nazw zmiennych i plus poniżej daje nam sądo żę ta eklasa jest w jednym nakierunku exportowana do xml a w drugim jest zaczytana z xml...


    [XmlRoot(ElementName = "SekcjaJ_CPomocPubliczna", IsNullable = false)]
    public class CPomocPubliczna
    {
        #region stac
        /// <summary>
        /// The four coverage flags are kept exclusive only by the _DLA_FORM setters, so XML loading
        /// can restore several of them set to true at once.
        /// </summary>
        private bool m_bObjetyPP = false;
        private bool m_bNieObjetyPP = false;
        private bool m_bCzesciowoObjetyPP = false;
        private bool m_bObjetyPDM = false;

        /// <summary>
        /// Both received-aid flags start as true, so a new object reports de minimis aid and public
        /// aid as received until the form or XML changes them.
        /// </summary>
        private bool m_bPomocDeMinimisTAK = true;
        private bool m_bPomocPublicznaTAK = true;

        //odwrotnie tego nie eksportujemy bo xml nei może zapisac nuulla
        private Nullable<Decimal> m_dWartoscPomocDeMinimis = null;
        private Nullable<Decimal> m_dWartoscPomocPubliczna = null;

        #endregion

        #region ocwnuscdominiis
        /// <summary>
        /// The serializer reads and writes the flag through this property, which never touches the
        /// other flags, so a loaded file keeps whatever combination it stored.
        /// </summary>
        [XmlElement("PROJEKT_OBJETY_PP")]
        public bool PROJEKT_OBJETY_PP_2_XML
        {
            get { return m_bObjetyPP; }
            set { m_bObjetyPP = value; }
        }

        [XmlIgnore]
        public bool PROJEKT_OBJETY_PP_DLA_FORM
        {
            get { return m_bObjetyPP; }

            // Setting true clears the other three flags. For example, if PDM was selected and this
            // is set true, PDM becomes false. Setting false clears only this flag, so all four can
            // end up false.
            set
            {
                m_bObjetyPP = value;
                if (value)
                {
                    m_bObjetyPDM = !value;
                    m_bNieObjetyPP = !value;
                    m_bCzesciowoObjetyPP = !value;
                }
            }

        }

        [XmlElement("PROJEKT_NIE_OBJETY_PP")]
        public bool PROJEKT_NIE_OBJETY_PP_2_XML
        {
            get { return m_bNieObjetyPP; }
            set { m_bNieObjetyPP = value; }
        }

        [XmlIgnore]
        public bool PROJEKT_NIE_OBJETY_PP_DLA_FORM
        {
            get { return m_bNieObjetyPP; }

            set
            {
                m_bNieObjetyPP = value;
                if (value)
                {
                    m_bObjetyPDM = !value;
                    m_bObjetyPP = !value;
                    m_bCzesciowoObjetyPP = !value;
                }
            }

        }

        [XmlElement("PROJEKT_CZESCIOWO_OBJETY_PP")]
        public bool PROJEKT_CZESCIOWO_OBJETY_PP_2_XML
        {
            get { return m_bCzesciowoObjetyPP; }
            set { m_bCzesciowoObjetyPP = value; }
        }

        [XmlIgnore]
        public bool PROJEKT_CZESCIOWO_OBJETY_PP_DLA_FORM
        {
            get { return m_bCzesciowoObjetyPP; }

            set
            {
                m_bCzesciowoObjetyPP = value;
                if (value)
                {
                    m_bObjetyPDM = !value;
                    m_bObjetyPP = !value;
                    m_bNieObjetyPP = !value;
                }
            }

        }

        [XmlElement("PROJEKT_OBJETY_PDM")]
        public bool PROJEKT_OBJETY_PDM_2_XML
        {
            get { return m_bObjetyPDM; }
            set { m_bObjetyPDM = value; }
        }

        [XmlIgnore]
        public bool PROJEKT_OBJETY_PDM_DLA_FORM
        {
            get { return m_bObjetyPDM; }

            set
            {
                m_bObjetyPDM = value;
                if (value)
                {
                    m_bObjetyPP = !value;
                    m_bNieObjetyPP = !value;
                    m_bCzesciowoObjetyPP = !value;
                }
            }

        }
        #endregion

        #region okninieg2
        [XmlElement("POMOC_DE_MINIMIS_UZYSKANA")]
        public bool POMOC_DE_MINIMIS_UZYSKANA
        {
            get { return (m_bPomocDeMinimisTAK); }
            set { m_bPomocDeMinimisTAK = value; }
        }

        /// <summary>
        /// The inverted view is excluded from XML, so only the positive element is stored. Setting
        /// this to true stores false in m_bPomocDeMinimisTAK.
        /// </summary>
        [XmlIgnore]
        public bool NOT_POMOC_DE_MINIMIS_UZYSKANA
        {
            get { return (!m_bPomocDeMinimisTAK); }
            set { m_bPomocDeMinimisTAK = !value; }
        }

        [XmlElement("POMOC_PUBLICZNA_UZYSKANA")]
        public bool POMOC_PUBLICZNA_UZYSKANA
        {
            get { return (m_bPomocPublicznaTAK); }
            set { m_bPomocPublicznaTAK = value; }
        }

        [XmlIgnore]
        public bool NOT_POMOC_PUBLICZNA_UZYSKANA
        {
            get { return (!m_bPomocPublicznaTAK); }
            set { m_bPomocPublicznaTAK = !value; }
        }
        #endregion

        #region okgnieg3
        [XmlIgnore]
        public Nullable<Decimal> WARTOSC_POMOC_DEMINIMIS
        {
            get { return m_dWartoscPomocDeMinimis; }
            // Null passes because a lifted comparison with null is false. -1 throws an exception,
            // while 0 is accepted even though the message asks for a positive value.
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                m_dWartoscPomocDeMinimis = value;
            }
        }

        [XmlElement("WARTOSC_POMOC_DEMINIMIS")]
        public string WARTOSC_POMOC_DEMINIMIS_2_XML
        {
            // XML loading writes the field through the converter, so the negative-value check in
            // WARTOSC_POMOC_DEMINIMIS does not apply to values read from a file.
            get { return CConvert_v2.NullableDecimalToString(m_dWartoscPomocDeMinimis); }
            set { m_dWartoscPomocDeMinimis = CConvert_v2.StringToNullableDecimal(value); }
        }
        #endregion

        #region okgnieg3
        [XmlIgnore]
        public Nullable<Decimal> WARTOSC_POMOC_PUBLICZNA
        {
            get { return m_dWartoscPomocPubliczna; }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");
                m_dWartoscPomocPubliczna = value;
            }
        }

        [XmlElement("WARTOSC_POMOC_PUBLICZNA")]
        public string WARTOSC_POMOC_PUBLICZNA_2_XML
        {
            // Same null-to-string route as the de minimis amount; the typed setter above is the
            // only place a negative value is refused.
            get { return CConvert_v2.NullableDecimalToString(m_dWartoscPomocPubliczna); }
            set { m_dWartoscPomocPubliczna = CConvert_v2.StringToNullableDecimal(value); }
        }

        #endregion

        #region ~ogolne
        /// <summary>
        /// True when the project is not covered or only partly covered. With nothing selected it is
        /// false, and so is NieBlokujTabeli11B.
        /// </summary>
        [XmlIgnore]
        public Boolean NieBlokujTabeli11A
        {
            get { return (m_bNieObjetyPP || m_bCzesciowoObjetyPP); }
        }

        [XmlIgnore]
        public Boolean NieBlokujTabeli11B
        {
            // True for covered, partly covered or de minimis. A partly covered project makes both
            // this and NieBlokujTabeli11A true.
            get { return (m_bObjetyPP || m_bCzesciowoObjetyPP || m_bObjetyPDM); }
        }
        #endregion
    }

}
