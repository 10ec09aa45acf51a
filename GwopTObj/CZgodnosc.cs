/*
 * Groups the four CTripleChoice compliance answers of an application under the ZGODNOSC_* XML
 * elements. Each getter creates its CTripleChoice on first access, so callers never receive null,
 * even when the element was missing from the XML or null was assigned. PoprawTekstPoSerializacji
 * forwards the post-load text correction to all four answers.
 */
using OMObj;
using System.Xml.Serialization;

namespace GwopTObj
{
    [XmlRoot(ElementName = "CZgodnosc", IsNullable = false)]
    public class CZgodnosc
    {
        private CTripleChoice m_objZamowieniaPubliczne;
        private CTripleChoice m_objOchronaSrodowiska;
        private CTripleChoice m_objRowneSzanse;
        private CTripleChoice m_objPomocPubliczna;
        [XmlElement("ZGODNOSC_ZAMOWIENIA_PUBLICZNE")]
        public CTripleChoice OZgodnoscZamowieniaPubliczne
        {
            get
            {
                // Lazy creation means an empty CZgodnosc serializes four default answers once they
                // have been read.
                if (m_objZamowieniaPubliczne == null) m_objZamowieniaPubliczne = new CTripleChoice();
                return m_objZamowieniaPubliczne;
            }
            set { m_objZamowieniaPubliczne = value; }
        }
        [XmlElement("ZGODNOSC_OCHRONA_SRODOWISKA")]
        public CTripleChoice OZgodnoscOchronaSrodowiska
        {
            get
            {
                if (m_objOchronaSrodowiska == null) m_objOchronaSrodowiska = new CTripleChoice();
                return m_objOchronaSrodowiska;
            }
            set { m_objOchronaSrodowiska = value; }
        }
        [XmlElement("ZGODNOSC_ROWNE_SZANSE")]
        public CTripleChoice OZgodnoscRowneSzanse
        {
            get
            {
                if (m_objRowneSzanse == null) m_objRowneSzanse = new CTripleChoice();
                return m_objRowneSzanse;
            }
            set { m_objRowneSzanse = value; }
        }
        [XmlElement("ZGODNOSC_POMOC_PUBLICZNA")]
        public CTripleChoice OZgodnoscPomocPubliczna
        {
            get
            {
                if (m_objPomocPubliczna == null) m_objPomocPubliczna = new CTripleChoice();
                return m_objPomocPubliczna;
            }
            set { m_objPomocPubliczna = value; }
        }

        /// <summary>
        /// Reaches each answer through its getter, so a missing answer is created first and the
        /// call never hits null.
        /// </summary>
        public void PoprawTekstPoSerializacji()
        {
            OZgodnoscOchronaSrodowiska.PoprawTekstPoSerializacji();
            OZgodnoscPomocPubliczna.PoprawTekstPoSerializacji();
            OZgodnoscRowneSzanse.PoprawTekstPoSerializacji();
            OZgodnoscZamowieniaPubliczne.PoprawTekstPoSerializacji();
        }
    }
}
