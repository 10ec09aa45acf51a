/*
 * Records an area as six type flags plus four location names, and checks them in Sprawdz. Five of
 * the flags are kept mutually exclusive by their _DLA_FORM setters: setting one to true clears the
 * other four. The _2_XML properties store raw values, so a loaded file keeps whatever combination
 * it holds. The sixth flag, m_bObszarMiejskoWiejski, stands alone and is not part of that group or
 * of the validation. Sprawdz adds one CError to the caller's list for each missing piece.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BravaTor;
using GWOPConversion;
using System.Xml;

namespace QuabeNor
{
     [XmlRoot( ElementName = "CTypObszaru", IsNullable = false)]
    public class CTypObszaru 
    {
        /// <summary>
        /// These five flags are the exclusive group managed by the _DLA_FORM setters and counted by
        /// Sprawdz.
        /// </summary>
        private bool m_bGminaWiejska;
        private bool m_bGminaMiejska;
        private bool m_bGminaMiejskoWiejska;
        private bool m_bMiastaPowyzej20;
        private bool m_bMiastaPonizej5;
        /// <summary>
        /// Independent flag: no setter clears it and Sprawdz ignores it.
        /// </summary>
        private bool m_bObszarMiejskoWiejski;

        /// <summary>
        /// Start as "", which Sprawdz treats as not chosen.
        /// </summary>
        private string m_strWojewodztwo = "";
        private string m_strPowiat = "";
        private string m_strGmina = "";
        private string m_strMiasto = "";

        #region atrybuty 
         /// <summary>
         /// Plain pass-through so XML round-trips the flag without clearing the others.
         /// </summary>
         [XmlElement("TYP_GMINA_WIEJSKA")]
         public bool TYP_GMINA_WIEJSKA_2_XML
         {
           get{ return m_bGminaWiejska; }
           set{ m_bGminaWiejska = value; }
         }
        
        [XmlIgnore]
        public bool TYP_GMINA_WIEJSKA_DLA_FORM
        {
            get
            {
                return m_bGminaWiejska;
            }
            set
            {
                m_bGminaWiejska = value;

                // Inside this branch !value is always false, so choosing this type clears the
                // other four. For example, with m_bGminaMiejska true, setting this true leaves
                // only m_bGminaWiejska set. Setting false clears only this flag and can leave no
                // type chosen.
                if (value)
                {
                    m_bGminaMiejska =
                    m_bGminaMiejskoWiejska =
                    m_bMiastaPowyzej20 =
                    m_bMiastaPonizej5 = !value;
                }                
            }
        }        

        [XmlElement( "TYP_GMINA_MIEJSKA" )]
        public bool TYP_GMINA_MIEJSKA_2_XML
        {
            get { return m_bGminaMiejska; }
            set { m_bGminaMiejska = value; }
        }

        [XmlIgnore]
        public bool TYP_GMINA_MIEJSKA_DLA_FORM
        {
            get
            {
                return m_bGminaMiejska;
            }
            set
            {
                m_bGminaMiejska = value;

                // Same pattern: true clears the other four group flags.
                if (value)
                {
                    m_bGminaWiejska =
                    m_bGminaMiejskoWiejska =
                    m_bMiastaPowyzej20 =
                    m_bMiastaPonizej5 = !value;
                }
            }
        }       

        [XmlElement( "TYP_GMINA_MIEJSKOWIEJSKA" )]
        public bool TYP_GMINA_MIEJSKOWIEJSKA_2_XML
        {
            get { return m_bGminaMiejskoWiejska; }
            set { m_bGminaMiejskoWiejska = value; }
        }

        [XmlIgnore]
        public bool TYP_GMINA_MIEJSKOWIEJSKA_DLA_FORM
        {
            get
            {
                return m_bGminaMiejskoWiejska;
            }
            set
            {
                m_bGminaMiejskoWiejska = value;

                // Same exclusive pattern for the third type.
                if (value)
                {
                    m_bGminaWiejska =
                    m_bGminaMiejska =
                    m_bMiastaPowyzej20 =
                    m_bMiastaPonizej5 = !value;
                }
            }
        }
       

        [XmlElement( "TYP_MIASTA_POWYZEJ_20" )]
        public bool TYP_MIASTA_POWYZEJ_20_2_XML
        {
            get { return m_bMiastaPowyzej20; }
            set { m_bMiastaPowyzej20 = value; }
        }

        [XmlIgnore]
        public bool TYP_MIASTA_POWYZEJ_20_DLA_FORM
        {
            get
            {
                return m_bMiastaPowyzej20;
            }
            set
            {
                m_bMiastaPowyzej20 = value;

                if (value)
                {
                    // The assignment chain names the four other group flags; a new type would need
                    // adding to every chain and to the check in Sprawdz.
                    m_bGminaWiejska =
                    m_bGminaMiejska =
                    m_bGminaMiejskoWiejska =
                    m_bMiastaPonizej5  = !value;
                }
            }
        }
       

        [XmlElement( "TYP_MIASTA_PONIZEJ_5" )]
        public bool TYP_MIASTA_PONIZEJ_5_2_XML
        {
            get { return m_bMiastaPonizej5; }
            set { m_bMiastaPonizej5 = value; }
        }

        [XmlIgnore]
        public bool TYP_MIASTA_PONIZEJ_5_DLA_FORM
        {
            get
            {
                return m_bMiastaPonizej5;
            }
            set
            {
                m_bMiastaPonizej5 = value;

                // Same pattern; m_bObszarMiejskoWiejski is left untouched here too.
                if (value)
                {
                    m_bGminaWiejska =
                    m_bGminaMiejska =
                    m_bGminaMiejskoWiejska =
                    m_bMiastaPowyzej20 = !value; 
                }
            }
        }      

        /// <summary>
        /// Has no _DLA_FORM counterpart, so the same property serves both code and XML.
        /// </summary>
        [XmlElement( "TYP_OBSZAR_MIEJSKOWIEJSKI" )]
        public bool TYP_OBSZAR_MIEJSKOWIEJSKI
        {
            get { return m_bObszarMiejskoWiejski; }
            set { m_bObszarMiejskoWiejski = value; }
        }


         [XmlElement("WOJEWODZTWO")]
         public string WOJEWODZTWO
         {
             get
             {
                 return m_strWojewodztwo;           
             }
             set
             {
                 m_strWojewodztwo = value;
             }
         }
  
         [XmlElement("POWIAT")]
         public string POWIAT
         {           
             get
             {                                   
                 return m_strPowiat;
             }
             set
             {
                 m_strPowiat = value;               
             }
         }
  
         [XmlElement("GMINA")]
         public string GMINA
         {           
             get
             {                                      
                 return m_strGmina;
             }
             set
             {                 
                 m_strGmina = value;          
             }
         }

         [XmlElement("MIASTO")]
         public string MIASTO
         {           
             get
             {                          
                 return m_strMiasto;
             }
             set
             {                                
                 m_strMiasto = value;    
             }
         }

         [XmlIgnore]
         public string WOJ_POW_GMI_TEKST
         {
             get
             {
                 // Joins the three names with slashes in that order and omits MIASTO. For example,
                 // "A", "" and "C" give "A//C", so empty parts still leave their separator.
                 return String.Format( "{0}/{1}/{2}", m_strWojewodztwo, m_strPowiat, m_strGmina );
             }
         }

         
        #endregion

        #region kontrolki
        #endregion

        #region metody
         
        #region wewnętrzne
          
        #endregion

        #region inne
         /// <param name="p">id pozycji</param>
         /// <param name="lista">lista błędów</param>
         /// <param name="ostrzezenia">lista ostrzerzeń</param>
        /// <param name="projektForm">typ formatki na której błąd był wprowadzony - 
        /// temat- jeśli ostrzeżenia/błędy są w tabelce "LISTA BŁĘDÓW" podać typ strony projekt swobody działalności gospodarczej</param>
         internal void Sprawdz( string p,
                                  ref List<CError> lista,
                                  ref List<CError> ostrzezenia,
                                  ref Type projektForm)
         {
             // Reused for every message. Each failed check adds one CError to lista, carrying p,
             // the text, the text prefixed with "PROJEKT: " and projektForm. No check stops the
             // others, so a new object yields five entries in this order: type, WOJEWODZTWO,
             // GMINA, POWIAT, MIASTO.
             String strBlad = "";            

             // Only the five exclusive flags count, so an object with only m_bObszarMiejskoWiejski
             // true still gets this error.
             if ( m_bGminaMiejska == false &&
                  m_bGminaWiejska == false &&
                  m_bGminaMiejskoWiejska == false &&
                  m_bMiastaPonizej5 == false &&
                  m_bMiastaPowyzej20 == false )
             {
                 strBlad = "Nie wskazano typu obszaru";                
                 lista.Add( new CError( p, strBlad, "PROJEKT: " + strBlad, projektForm ));
             }

             // An equality test against "", so a null string does not match and adds no error.
             if ( WOJEWODZTWO == "" )
             {
                 strBlad = "Nie wybrano województwa";                
                 lista.Add( new
                     CError( p, strBlad, "PROJEKT: " + strBlad, projektForm
                 ) );
             }

             // GMINA is checked before POWIAT, so messages come out in that order, not in the
             // order of WOJ_POW_GMI_TEKST.
             if ( GMINA == "" )
             {
                 strBlad = "Nie wybrano gminy";                
                 lista.Add( new
                     CError( p, strBlad, "PROJEKT: " + strBlad, projektForm
                 ) );
             }

             if ( POWIAT == "" )
             {
                 strBlad = "Nie wybrano powiatu";
                 lista.Add( new
                     CError( p, strBlad, "PROJEKT: " + strBlad, projektForm
                 ) );
             }

             // MIASTO is required here even though WOJ_POW_GMI_TEKST leaves it out.
             if ( MIASTO == "" )
             {
                 strBlad = "Nie wybrano miejscowości";
                 lista.Add( new
                     CError( p, strBlad, "PROJEKT: " + strBlad, projektForm
                 ) );
             }
         }
        
        #endregion

        #endregion        
    }
}
