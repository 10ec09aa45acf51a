/*
 * Holds one entry, TRYB and PRZEDMIOT, in a list owned by a CSekcjaE. The entry keeps a
 * back-reference to that owner so that LP can report its position in the owner's
 * SekcjaE_TrybPostepowania collection. The back-reference is not serialized, so the owner must set
 * it again after loading.
 */
using System;
using System.Xml.Serialization;
using BravaTor;
using GWOPConversion;
using System.Xml;

namespace QuabeNor.Pozycje
{
     [XmlRoot( ElementName = "CSekcjaE_TrybPostepowania", IsNullable = false)]
    public class CTrybPostepowania 
    {
        private string m_strTryb = "";
        private string m_strPrzedmiot = "";

        #region atrybuty 
        /// <summary>
        /// XmlIgnore, so after deserialization this stays null until the owner assigns it, and LP
        /// cannot be read before then.
        /// </summary>
        [XmlIgnore]
        public CSekcjaE PARENT;       

        [XmlIgnore]
        public string LP
        {
            get
            {
                // Found with IndexOf on every read, so the number follows reordering and removal
                // without being stored. It throws a NullReferenceException when PARENT is null.
                return PARENT.SekcjaE_TrybPostepowania.IndexOf( this ).ToString();
            }
        }
         
         /// <summary>
         /// Serialized together with PRZEDMIOT; both start as "" and accept any text without
         /// checks.
         /// </summary>
         [XmlElement("TRYB")]
         public string TRYB
         {
             get
             {
                 return m_strTryb;            
             }
             set
             {                
                 m_strTryb = value;        
             }
         }

         
         [XmlElement("PRZEDMIOT")]
         public string PRZEDMIOT
         {
             get
             {
                 return m_strPrzedmiot;            
             }
             set
             {                
                 m_strPrzedmiot = value;        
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
