/*
 * Holds one enterprise record for XML serialization on top of CPodmiot: a status text, a
 * registration date and nine nullable figures, three employment counts and six decimal amounts for
 * revenue and assets, each in three periods. Every date or number has two properties over one
 * field. The typed property is ignored by XmlSerializer, and for the numbers its setter rejects
 * negatives. The string property is the one written to and read from XML, converted both ways by
 * CConvert_v2. Code setting the typed properties gets the non-negative check; loading from XML
 * writes the fields through the string properties and skips it.
 */
using System;
using System.Xml.Serialization;
using BravaTor;
using GWOPConversion;
using System.Xml;

namespace QuabeNor
{
     [XmlRoot( ElementName = "PRZEDSIEBIORSTWO", IsNullable = false)]
    public class CPrzedsiebiorstwo : CPodmiot 
    {
        /// <summary>
        /// Starts as an empty string, so STATUS reads "" rather than null until something else is
        /// assigned.
        /// </summary>
        private string m_strStatus = "";
        /// <summary>
        /// The only nullable field that starts as null; all nine numeric fields below start at 0.
        /// </summary>
        private DateTime? m_dDataRejestracji = null;
        /// <summary>
        /// Employment figures are int? and start at 0, so a fresh object reports and serializes
        /// zero for each period until a caller sets a value or null.
        /// </summary>
        private int? m_nZatrudnienieOstatniOkres = 0;
        private int? m_nZatrudnieniePoprzedniOkres = 0;
        private int? m_nZatrudnienieBO = 0;
        /// <summary>
        /// Revenue and asset figures are decimal? and, like the employment fields, start at 0
        /// rather than null.
        /// </summary>
        private decimal? m_dPrzychodyOstatniOkres = 0;
        private decimal? m_dPrzychodyPoprzedniOkres = 0;
        private decimal? m_dPrzychodyBO = 0;
        private decimal? m_dAktywaOstatniOkres = 0;
        private decimal? m_dAktywaPoprzedniOkres = 0;
        private decimal? m_dAktywaBO = 0;

        #region atrybuty 
         
         [XmlElement("STATUS")]
         public string STATUS
         {
             get
             {
                 return m_strStatus;            
             }
             set
             {                
                 m_strStatus = value;        
             }
         }

        /// <summary>
        /// Typed access for code; XmlIgnore keeps it out of the XML, where the same field appears
        /// only through the string property below.
        /// </summary>
        [XmlIgnore]
         public DateTime? DATA_REJESTRACJI
         {
             get
             {
                 return m_dDataRejestracji;            
             }
             set
             {                
                 m_dDataRejestracji = value;        
             }
         }

         /// <summary>
         /// Writes to the same field as DATA_REJESTRACJI, so the date lives in one place;
         /// XmlSerializer reads and writes it only as the text that CConvert_v2 produces and
         /// parses.
         /// </summary>
         [XmlElement("DATA_REJESTRACJI")]
         public string ZAKONCZENIE_DATA_2_XML
         {
             get{ return CConvert_v2.NullableDateToString( m_dDataRejestracji ); }
             set{ m_dDataRejestracji = CConvert_v2.StringToNullableDate( value ); }
         }

         [XmlIgnore]
         public int? ZATRUDNIENIE_OSTATNI_OKRES
         {
             get
             {
                 return m_nZatrudnienieOstatniOkres;
             }
             set
             {
                 // A lifted comparison with null is false, so null and 0 both pass and only values
                 // below zero throw; for example, -1 throws and the field keeps its previous
                 // value. All nine typed numeric setters repeat this rule.
                 if ( value < 0 && value != null)                 
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_nZatrudnienieOstatniOkres = value;
             }
         }

         /// <summary>
         /// Serialized form of the same field; its setter stores the CConvert_v2 result directly,
         /// so values loaded from XML do not go through the non-negative check in
         /// ZATRUDNIENIE_OSTATNI_OKRES.
         /// </summary>
         [XmlElement("ZATRUDNIENIE_OSTATNI_OKRES")]
         public string ZATRUDNIENIE_OSTATNI_OKRES_2_XML
         {
              get { return CConvert_v2.NullableIntToString( m_nZatrudnienieOstatniOkres ); }
             set {  m_nZatrudnienieOstatniOkres = CConvert_v2.StringToNullableInt( value ); }
         }

         [XmlIgnore]
         public int? ZATRUDNIENIE_POPRZEDNI_OKRES
         {
             get
             {
                 return m_nZatrudnieniePoprzedniOkres;
             }
             set
             {
                 if ( value < 0 && value != null )                     
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_nZatrudnieniePoprzedniOkres = value;
             }
         }

         /// <summary>
         /// Same pairing as above: XML goes through this string, code through the checked int?
         /// property.
         /// </summary>
         [XmlElement("ZATRUDNIENIE_POPRZEDNI_OKRES")]
         public string ZATRUDNIENIE_POPRZEDNI_OKRES_2_XML
         {
              get { return CConvert_v2.NullableIntToString( m_nZatrudnieniePoprzedniOkres ); }
             set {  m_nZatrudnieniePoprzedniOkres = CConvert_v2.StringToNullableInt( value ); }
         }

         [XmlIgnore]
         public int? ZATRUDNIENIE_BO
         {
             get
             {
                 return m_nZatrudnienieBO;
             }
             set
             {
                 if ( value < 0 && value != null)                     
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_nZatrudnienieBO = value;
             }
         }

         /// <summary>
         /// Deserialization bypasses the ZATRUDNIENIE_BO setter check in the same way.
         /// </summary>
         [XmlElement("ZATRUDNIENIE_BO")]
         public string ZATRUDNIENIE_BO_2_XML
         {
              get { return CConvert_v2.NullableIntToString( m_nZatrudnienieBO ); }
             set {  m_nZatrudnienieBO = CConvert_v2.StringToNullableInt( value ); }
         }

         [XmlIgnore]
         public decimal? PRZYCHODY_OSTATNI_OKRES
         {
             get
             {
                 return m_dPrzychodyOstatniOkres;
             }
             set
             {
                 // Decimal variant of the same check: -0.01 throws, while 0 and null are stored.
                 if ( value < 0 && value != null )                     
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_dPrzychodyOstatniOkres = value;
             }
         }

         /// <summary>
         /// Decimal fields use the decimal converters in CConvert_v2, so changing their text form
         /// changes only these elements, not the int ones.
         /// </summary>
         [XmlElement( "PRZYCHODY_OSTATNI_OKRES" )]
         public string PRZYCHODY_OSTATNI_OKRES_2_XML
         {
             get { return CConvert_v2.NullableDecimalToString( m_dPrzychodyOstatniOkres ); }
             set { m_dPrzychodyOstatniOkres = CConvert_v2.StringToNullableDecimal( value ); }
         }

         [XmlIgnore]
         public decimal? PRZYCHODY_POPRZEDNI_OKRES
         {
             get
             {
                 return m_dPrzychodyPoprzedniOkres;
             }
             set
             {
                 if ( value < 0 && value != null )                     
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_dPrzychodyPoprzedniOkres = value;
             }
         }

         [XmlElement( "PRZYCHODY_POPRZEDNI_OKRES" )]
         public string PRZYCHODY_POPRZEDNI_OKRES_2_XML
         {
             get { return CConvert_v2.NullableDecimalToString( m_dPrzychodyPoprzedniOkres ); }
             set { m_dPrzychodyPoprzedniOkres = CConvert_v2.StringToNullableDecimal( value ); }
         }

         [XmlIgnore]
         public decimal? PRZYCHODY_BO
         {
             get
             {
                 return m_dPrzychodyBO;
             }
             set
             {
                 // Null is accepted here as well, so callers reading PRZYCHODY_BO must handle
                 // HasValue being false.
                 if ( value < 0 && value != null )                     
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_dPrzychodyBO = value;
             }
         }

         [XmlElement( "PRZYCHODY_BO" )]
         public string PRZYCHODY_BO_2_XML
         {
             get { return CConvert_v2.NullableDecimalToString( m_dPrzychodyBO ); }
             set { m_dPrzychodyBO = CConvert_v2.StringToNullableDecimal( value ); }
         }

         [XmlIgnore]
         public decimal? AKTYWA_OSTATNI_OKRES
         {
             get
             {
                 return m_dAktywaOstatniOkres;
             }
             set
             {
                 if ( value < 0 && value != null )                     
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_dAktywaOstatniOkres = value;
             }
         }

         /// <summary>
         /// Like every other _2_XML setter, this writes the field directly with no sign check.
         /// </summary>
         [XmlElement( "AKTYWA_OSTATNI_OKRES" )]
         public string AKTYWA_OSTATNI_OKRES_2_XML
         {
             get { return CConvert_v2.NullableDecimalToString( m_dAktywaOstatniOkres ); }
             set { m_dAktywaOstatniOkres = CConvert_v2.StringToNullableDecimal( value ); }
         }

         [XmlIgnore]
         public decimal? AKTYWA_POPRZEDNI_OKRES
         {
             get
             {
                 return m_dAktywaPoprzedniOkres;
             }
             set
             {
                 if ( value < 0 && value != null )                     
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_dAktywaPoprzedniOkres = value;
             }
         }

         [XmlElement( "AKTYWA_POPRZEDNI_OKRES" )]
         public string AKTYWA_POPRZEDNI_OKRES_2_XML
         {
             get { return CConvert_v2.NullableDecimalToString( m_dAktywaPoprzedniOkres ); }
             set { m_dAktywaPoprzedniOkres = CConvert_v2.StringToNullableDecimal( value ); }
         }

         [XmlIgnore]
         public decimal? AKTYWA_BO
         {
             get
             {
                 return m_dAktywaBO;
             }
             set
             {
                 // The last of the nine identical guards; a new numeric field should copy this
                 // setter and the matching _2_XML pair to keep the same behaviour.
                 if ( value < 0 && value != null )                     
                     throw new Exception( "Wartość musi być dodatnia" );                
                 m_dAktywaBO = value;
             }
         }

         /// <summary>
         /// Serialized form of m_dAktywaBO; it is the last element this class adds to the
         /// PRZEDSIEBIORSTWO output.
         /// </summary>
         [XmlElement( "AKTYWA_BO" )]
         public string AKTYWA_BO_2_XML
         {
             get { return CConvert_v2.NullableDecimalToString( m_dAktywaBO ); }
             set { m_dAktywaBO = CConvert_v2.StringToNullableDecimal( value ); }
         }
        #endregion
                
        #region metody
         
        #region wewnętrzne
               
        #endregion

        #region inne        
        #endregion

        #endregion        

    }
}
