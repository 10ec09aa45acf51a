/*
 * One attachment row: an ordinal LP, a name, a three-way answer stored as a single int, and a
 * marker for rows added by the user. The boolean FLAGA_TAK, FLAGA_NIE and FLAGA_ND properties are
 * views over that int for form controls and are not serialized. Only FLAGA is written to XML.
 */
using System;
using System.Xml.Serialization;

namespace OMObj
{
    [XmlRoot(ElementName = "CZalacznik", IsNullable = false)]
    public class CZalacznik
    {

        private string m_strLP = "";
        // te poniższe skierowane w stronę XML
        [XmlElement("LP")]
        public String LP
        {
            get { return m_strLP; }
            set { m_strLP = value; }
        }

        private string m_strNazwa = "";
        [XmlElement("NAZWA")]
        public String NAZWA
        {
            get { return m_strNazwa; }
            set { m_strNazwa = value; }
        }

        /// <summary>
        /// The value 2 means nothing is chosen yet, and CZalacznikiLista.Sprawdz reports any row
        /// still at 2.
        /// </summary>
        private int m_nFlaga = 2; // na wypadek praźnych danych

        [XmlElement("FLAGA")]
        public int FLAGA
        {
            // 1 - Tak, -1 - Nie, 0 - Nie Dotyczy
            get { return m_nFlaga; }
            set { m_nFlaga = value; }
        }
        [XmlIgnore]
        public Boolean FLAGA_TAK
        {
            get
            {
                if (m_nFlaga == 1)
                    return true;
                else
                    return false;
            }

            // Setting true selects 1 and thereby replaces any other answer. Setting false resets
            // to 2 only when this option is the current one, so unchecking another box leaves the
            // choice alone: with FLAGA at -1, FLAGA_TAK = false keeps -1.
            set
            {
                if (value)
                    m_nFlaga = 1;
                else if (m_nFlaga == 1)
                    m_nFlaga = 2;
            }
        }
        [XmlIgnore]
        public Boolean FLAGA_NIE
        {
            get
            {
                if (m_nFlaga == -1)
                    return true;
                else
                    return false;
            }

            set
            {
                if (value)
                    m_nFlaga = -1;
                else if (m_nFlaga == -1)
                    m_nFlaga = 2;
            }
        }
        [XmlIgnore]
        public Boolean FLAGA_ND
        {
            get
            {
                if (m_nFlaga == 0)
                    return true;
                else
                    return false;
            }

            set
            {
                if (value)
                    m_nFlaga = 0;
                else if (m_nFlaga == 0)
                    m_nFlaga = 2;
            }
        }

        /// <summary>
        /// Set on rows made by CZalacznikiLista.Dodaj. DajLP counts these rows and takes its number
        /// prefix from rows without this flag.
        /// </summary>
        private Boolean m_bFlagaCustom = false;
        /// <summary>
        /// Sprawia, ze opcja jest uznawana za wybraną
        /// a jej zawartosc wyswietlana w oknie
        /// </summary>
        [XmlElement("FLAGA_CUSTOM")]
        public Boolean FLAGA_CUSTOM
        {
            get
            {
                return m_bFlagaCustom;
            }
            set
            {
                m_bFlagaCustom = value;
            }
        }
    }
}
