/*
 * Holds one XML-serialized row of the material progress table: a description, a text and a status,
 * all plain strings with no checks. CPostepFinansowyPozycja.TRESC writes into TRESC here for rows
 * whose OPIS matches its own, so editing OPIS on one side alone breaks that link.
 */
namespace VelvoTra
{
    using System.Drawing;
    using System.Xml.Serialization;

    [XmlRoot(ElementName = "POSTEP_RZECZOWY_POZYCJA", IsNullable = false)]
    public class CPostepRzeczowyPozycja : CWniosekPozycjaBase
    {
        #region METODY I ATRYBUTY STATYCZNE
        public static Color KOLOR_ZADANIE = Color.FromArgb(229, 181, 25);
        #endregion
        //
        #region ATRYBUTY
        private string m_strOpisWiersza = "";
        private string m_strTrescWiersza = "";
        /// <summary>
        /// All three start as empty strings rather than null, so a new row serializes with empty
        /// elements instead of omitting them.
        /// </summary>
        private string m_strStanRealizacji = "";
        #endregion
        //
        public CPostepRzeczowyPozycja()
        { }
        //
        [XmlElement("OPIS")]
        public string OPIS
        {
            get
            {
                return this.m_strOpisWiersza;
            }
            set
            {
                this.m_strOpisWiersza = value;
            }
        }

        [XmlElement("TRESC")]
        public string TRESC
        {
            get
            {
                return m_strTrescWiersza;
            }
            set
            {
                m_strTrescWiersza = value;
            }
        }

        [XmlElement("STAN")]
        public string STAN
        {
            get
            {
                return m_strStanRealizacji;
            }
            set
            {
                m_strStanRealizacji = value;
            }
        }
    }
}
