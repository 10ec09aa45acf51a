/*
 * Describes one attachment row with a number, a name, a custom flag and an integer status that is
 * serialized as FLAGA. Three boolean views map the status to 1 (yes), -1 (no) and 0 (not
 * applicable); at 2, none of the views report true.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using OMUtils;

using System.Windows.Forms;
using System.Xml;

namespace QuabeNor
{
    namespace Pozycje
    {

        #region GENClases

        [XmlRoot(ElementName = "CZalacznik", IsNullable = false)]
        public class CZalacznik
        {

            #region CORE
            private string m_strLP = "";
            private string m_strNazwa = "";
            /// <summary>
            /// Starts at 2, so a new row shows none of yes, no or not applicable as selected.
            /// </summary>
            private int m_nFlaga = 2;
            #endregion

            #region II
            [XmlElement("LP")]
            public string LP
            {
                get { return (m_strLP); }
                set { m_strLP = value; }
            }

            [XmlElement("NAZWA")]
            public string NAZWA
            {
                get { return (m_strNazwa); }
                set { m_strNazwa = value; }
            }

            /// <summary>
            /// The raw code is the value written to XML. Any integer is accepted here, and values
            /// other than 1, -1 and 0 make all three views false.
            /// </summary>
            [XmlElement("FLAGA")]
            public int FLAGA
            {
                get { return (m_nFlaga); }
                set {m_nFlaga = value; }
            }

            private bool m_bFlagaCustom = false;
            [XmlElement("FLAGA_CUSTOM")]
            public bool FLAGA_CUSTOM
            {
                get { return (m_bFlagaCustom); }
                set { m_bFlagaCustom = value; }
            }

            #endregion
            #region ROZNE

            [XmlIgnore]
            public bool FLAGA_TAK
            {
                get
                {
                    if (m_nFlaga == 1)
                        return true;
                    else
                        return false;
                }

                // Setting false resets to 2 only if the row currently says yes. For example, with
                // FLAGA -1, setting FLAGA_TAK false leaves -1.
                set
                {
                    if (value)
                        m_nFlaga = 1;
                    else if (m_nFlaga == 1)
                        m_nFlaga = 2;
                }
            }

            [XmlIgnore]
            public bool FLAGA_NIE
            {
                get
                {
                    if (m_nFlaga == -1)
                        return true;
                    else
                        return false;
                }

                // Setting true replaces any other code with -1. Setting false resets to 2 only
                // when the code is -1.
                set
                {
                    if (value)
                        m_nFlaga = -1;
                    else if (m_nFlaga == -1)
                        m_nFlaga = 2;
                }
            }

            [XmlIgnore]
            public bool FLAGA_ND
            {
                get
                {
                    if (m_nFlaga == 0)
                        return true;
                    else
                        return false;
                }

                // The same pattern applies for code 0. Setting FLAGA_ND true after yes changes 1
                // to 0.
                set
                {
                    if (value)
                        m_nFlaga = 0;
                    else if (m_nFlaga == 0)
                        m_nFlaga = 2;
                }
            }

            #endregion


        }
        #endregion
    }
}
