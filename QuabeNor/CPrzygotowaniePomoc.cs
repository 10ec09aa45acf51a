/*
 * Holds four boolean choices for XML serialization: three positive options and one m_bNie flag.
 * Each flag has a plain XML property, and all except m_bNie also have a form property. The form
 * setters keep m_bNie apart from the other three. Turning on any of the three clears m_bNie, and
 * turning on m_bNie through NIE_KORZYSTANO_DLA_FORM clears all three. The XML properties store
 * values as given, so this rule is not enforced on load.
 */
using System.Xml.Serialization;
using BravaTor;
using GWOPConversion;
using System.Xml;

namespace QuabeNor
{
     [XmlRoot( ElementName = "CPrzygotowaniePomoc", IsNullable = false)]
    public class CPrzygotowaniePomoc 
    {
        private bool m_bPunktIK;
        private bool m_bPryw;
        private bool m_bNie;
        private bool m_bInne;

        #region atrybuty 
         /// <summary>
         /// Plain pass-through, so deserialization restores exactly what was stored, including
         /// m_bNie together with other flags.
         /// </summary>
         [XmlElement("PUNKT_INFORMACYJNY_KONSULTACYJNY")]
         public bool PUNKT_INFORMACYJNY_KONSULTACYJNY_2_XML
         {
             get { return m_bPunktIK; }
             set { m_bPunktIK = value; }
         }

        [XmlIgnore]
        public bool PUNKT_INFORMACYJNY_KONSULTACYJNY
        {
            get
            {
                return m_bPunktIK;
            }
            set
            {
                m_bPunktIK = value;

                 // Only a true value clears m_bNie; setting false leaves m_bNie as it was, so all
                 // four can end up false.
                 if( value )
                 {
                     m_bNie = false;
                 }                
            }
        }
  
         [XmlElement("PRYWATNY_DORADCA_KONSULTANT")]
         public bool PRYWATNY_DORADCA_KONSULTANT_2_XML
         {
             get { return m_bPryw; }
             set { m_bPryw = value; }
         }

        [XmlIgnore]
        public bool PRYWATNY_DORADCA_KONSULTANT
        {
            get
            {
                return m_bPryw;
            }
            set
            {
                m_bPryw = value;

                 if( value )
                 {
                     m_bNie = false;
                 }
            }
        }       

         /// <summary>
         /// The serialized m_bNie flag has no side effects, unlike NIE_KORZYSTANO_DLA_FORM.
         /// </summary>
         [XmlElement("NIE_KORZYSTANO")]
         public bool NIE_KORZYSTANO
         {
             get { return m_bNie; }
             set { m_bNie = value; }
         }



         [XmlIgnore]
         public bool NIE_KORZYSTANO_DLA_FORM
         {
             get
             {
                 return m_bNie;
             }
             set
             {
                 m_bNie = value;

                 // For example, with m_bPunktIK and m_bInne true, setting this to true leaves only
                 // m_bNie set; setting false clears nothing else.
                 if( value )
                 {
                     m_bPunktIK =
                     m_bPryw =
                     m_bInne = false;
                 }
             }
         }

        [XmlElement("INNE")]
         public bool INNE_2_XML
        {
            get { return m_bInne; }
            set { m_bInne = value; }
         }
       

        [XmlIgnore]
        public bool INNE
        {
            get
            {
                return m_bInne;
            }
            set
            {
                m_bInne = value;

                 // Same rule as the other two options: true clears m_bNie.
                 if( value )
                 {
                     m_bNie = false;
                 } 
            }
        }
         #endregion

        #region kontrolki
        #endregion

        #region metody
         
        #region wewnętrzne        
        #endregion

        #region inne     
          
        #endregion

        #endregion  
    }
}
