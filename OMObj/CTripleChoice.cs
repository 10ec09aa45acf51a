/*
 * Models a positive/neutral/negative choice plus a free-text description. Each flag has two
 * properties over the same field. The _2_XML one is a plain accessor for the serializer, which
 * sets flags one at a time while loading. The _DLA_FORM one, used by the form, clears the other
 * two flags when set to true, so at most one is selected when changes come through the form.
 * Setting a form property to false clears only that flag, which can leave all three false.
 */
using System;
using System.Xml.Serialization;

namespace OMObj
{
    [XmlRoot(ElementName = "CTripleChoice", IsNullable = false)]
    public class CTripleChoice
    {
        /// <summary>
        /// The XML setters do no exclusion, so a document with several true flags loads with all of
        /// them set.
        /// </summary>
        [XmlElement("POZYTYWNY")]
        public bool POZYTYWNY_2_XML
        {
            // te poniższe skierowane w stronę XML
            get { return m_bPoztywny; }
            set { m_bPoztywny = value; }
        }
        [XmlIgnore]
        public bool POZYTYWNY_DLA_FORM
        {
            //te poniższe skierowane w strone strony
            get { return m_bPoztywny; }
            set
            {
                m_bPoztywny = value;
                //oprócz wartości na zmiennej przetwarza drugą metode aby nie było miedzy nimi konfliktu

                if (value == true)
                {
                    m_bNeutralny = !value;
                    m_bNegatywny = !value;

                }

            }
        }
        private bool m_bPoztywny;
        [XmlElement("NEUTRALNY")]
        public bool NEUTRALNY_2_XML
        {
            get { return m_bNeutralny; }
            set { m_bNeutralny = value; }
        }
        [XmlIgnore]
        public bool NEUTRALNY_DLA_FORM
        {
            get { return m_bNeutralny; }
            set 
            { 
                m_bNeutralny = value;
                if (value == true)
                {
                    m_bPoztywny = !value;
                    m_bNegatywny = !value;

                }
            }
        }
        private bool m_bNeutralny;
         [XmlElement("NEGATYWNY")]
         public bool NEGATYWNY_2_XML
        {
            get { return m_bNegatywny; }
            set { m_bNegatywny = value; }
        }
         [XmlIgnore]
         public bool NEGATYWNY_DLA_FORM
         {
             get { return m_bNegatywny; }
             set
             {
                 m_bNegatywny = value;
                 if (value == true)
                 {
                     m_bPoztywny = !value;
                     m_bNeutralny = !value;
                 }
             }
         }
         
            
         private bool m_bNegatywny;
         [XmlElement("OPIS")]
         public string OPIS
         {
             get { return m_strOpis; }
             set { m_strOpis = value; }
         }
         private String m_strOpis = "";


         /// <summary>
         /// Returns true as soon as any one flag is set. It is false only when all three are clear,
         /// for example after the selected option is unchecked through its _DLA_FORM property.
         /// </summary>
         internal bool CosZaznaczono()
         {
             if ((m_bNegatywny || m_bNeutralny || m_bPoztywny))
                 return true;
             return false;
         }

         /// <summary>
         /// Dzięki temu wywołaniu, wartość OPIS zostanie wyeliminowana z pułapki,
         /// jaką jest zapis i odczyt z pliku z kodowaniem utf-8, bez BOM.
         /// </summary>
         public void PoprawTekstPoSerializacji()
         {
             // XML loading normalises line breaks to a bare LF, so this turns each LF back into CR
             // LF for display. Every LF gets a CR put in front of it, so the method is meant to
             // run once per load.
             OPIS = OPIS.Replace("\n", "\r\n");
         }
     }
}
