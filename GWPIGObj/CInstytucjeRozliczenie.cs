/*
 * Rows of this type make up PARENT.RozliczenieKwotyWkladu, a settlement table in which each row
 * holds a number, a description, seven boolean flags and several non-negative amounts. Each amount
 * is exposed twice: as a checked decimal? for code and as a string element for XML. Setting an
 * amount through the decimal? property stores it and then recomputes the percentage in row 2 from
 * rows 0 and 1 of the parent list, so PARENT must be set before those setters are used. The string
 * properties write the fields directly, so loading XML neither checks the sign nor recomputes
 * anything.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using GWOPConversion;

namespace GWPIGObj
{
    public class CInstytucjeRozliczenie:CWniosekPozycjaBase
    {
        [XmlElement("LP")]
        public string LP
        {
            get { return m_strLP; }
            set { m_strLP = value; }
        }

        [XmlElement("OPIS")]
        public string OPIS
        {
            get { return m_strOpisWiersza; }
            set { m_strOpisWiersza = value; }
        }


        /// <summary>
        /// FLAGA_1 to FLAGA_7 are plain stored flags. FLAGA_2, FLAGA_4, FLAGA_6 and FLAGA_7 make
        /// the BJST, IKSP, SP and OGOLEM getters return null.
        /// </summary>
        private bool m_bFlaga1 = false;

        [XmlElement("FLAGA_1")]
        public bool FLAGA_1
        {
            get { return m_bFlaga1; }
            set { m_bFlaga1 = value; }
        }
		


private bool m_bFlaga2 = false;

        [XmlElement("FLAGA_2")]
        public bool FLAGA_2
        {
            get { return m_bFlaga2; }
            set { m_bFlaga2 = value; }
        }
		
		


private bool m_bFlaga3 = false;

        [XmlElement("FLAGA_3")]
        public bool FLAGA_3
        {
            get { return m_bFlaga3; }
            set { m_bFlaga3 = value; }
        }
		
		


private bool m_bFlaga4 = false;

        [XmlElement("FLAGA_4")]
        public bool FLAGA_4
        {
            get { return m_bFlaga4; }
            set { m_bFlaga4 = value; }
        }
		
		


private bool m_bFlaga5 = false;

        [XmlElement("FLAGA_5")]
        public bool FLAGA_5
        {
            get { return m_bFlaga5; }
            set { m_bFlaga5 = value; }
        }
		
		


private bool m_bFlaga6 = false;

        [XmlElement("FLAGA_6")]
        public bool FLAGA_6
        {
            get { return m_bFlaga6; }
            set { m_bFlaga6 = value; }
        }
		
		


private bool m_bFlaga7 = false;

        [XmlElement("FLAGA_7")]
        public bool FLAGA_7
        {
            get { return m_bFlaga7; }
            set { m_bFlaga7 = value; }
        }
		


/// <summary>
/// Backing field for KWOTA_EFFR. It is written to XML as KWOTA_EFRR by the string property further
/// down.
/// </summary>
private decimal m_dEFRR=Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_EFFR
        {
            // Never returns null; the decimal is lifted to decimal? with its value.
            get { return m_dEFRR; }
            // Only negative values are rejected, so zero is accepted. Null passes the check,
            // because a lifted comparison with null is false, and Convert.ToDecimal(object) turns
            // null into 0, so assigning null stores 0. The recompute runs after the field is
            // written. The other amount setters follow the same pattern.
            set
            {
                if (value <0)
                    throw new Exception("Wartość musi być dodatnia");
                    
                m_dEFRR = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }
		


private decimal m_dBP=Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_BP
        {
            get { return m_dBP; }
            set
            {
                if (value <0)
                    throw new Exception("Wartość musi być dodatnia");
                    
                m_dBP = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        /// <summary>
        /// Setting this writes the field without the sign check or WyliczWedlugFlagi, so
        /// deserialization does not depend on PARENT.
        /// </summary>
        [XmlElement("KWOTA_BP")]
        public string KWOTA_BP_2_XML
        {
            get { return CConvert.DecimalToString(m_dBP); }
            set { m_dBP = CConvert.StringToDecimal(value); }
        }
		


private decimal m_dBJST=Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_BJST
        {
            // Returns null for rows flagged FLAGA_2, FLAGA_4, FLAGA_6 or FLAGA_7, hiding the
            // amount from code. The field keeps its value, and KWOTA_BJST_2_XML still writes it.
            get { return (FLAGA_2 || FLAGA_4 || FLAGA_6 || FLAGA_7)? (decimal?)null : m_dBJST; }
            set
            {
                if (value <0)
                    throw new Exception("Wartość musi być dodatnia");
                    
                m_dBJST = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_BJST")]
        public string KWOTA_BJST_2_XML
        {
            get { return CConvert.DecimalToString(m_dBJST); }
            set { m_dBJST = CConvert.StringToDecimal(value); }
        }
		


private decimal m_dIKSP=Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_IKSP
        {
            get { return (FLAGA_2 || FLAGA_4 || FLAGA_6 || FLAGA_7)? (decimal?)null : m_dIKSP; }
            set
            {
                if (value <0)
                    throw new Exception("Wartość musi być dodatnia");
                    
                m_dIKSP = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_IKSP")]
        public string KWOTA_IKSP_2_XML
        {
            get { return CConvert.DecimalToString(m_dIKSP); }
            set { m_dIKSP = CConvert.StringToDecimal(value); }
        }
		


private decimal m_dSP=Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_SP
        {
            get { return (FLAGA_2 || FLAGA_4 || FLAGA_6 || FLAGA_7)? (decimal?)null : m_dSP; }
            set
            {
                if (value <0)
                    throw new Exception("Wartość musi być dodatnia");
                    
                m_dSP = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_SP")]
        public string KWOTA_SP_2_XML
        {
            get { return CConvert.DecimalToString(m_dSP); }
            set { m_dSP = CConvert.StringToDecimal(value); }
        }
		


private decimal m_dOgolem=Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_OGOLEM
        {
            get { return (FLAGA_2 || FLAGA_4 || FLAGA_6 || FLAGA_7)? (decimal?)null : m_dOgolem; }
            set
            {
                if (value <0)
                    throw new Exception("Wartość musi być dodatnia");
                    
                m_dOgolem = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_OGOLEM")]
        public string KWOTA_OGOLEM_2_XML
        {
            get { return CConvert.DecimalToString(m_dOgolem); }
            set { m_dOgolem = CConvert.StringToDecimal(value); }
        }
		

        [XmlElement("KWOTA_EFRR")]
        public string KWOTA_EFRR_2_XML
        {
            get { return CConvert.DecimalToString(m_dEFRR); }
            set { m_dEFRR = CConvert.StringToDecimal(value); }
        }

        /// <summary>
        /// Sets the m_dKwotaDofinansowania of row 2 in the parent list to row 1 divided by row 0,
        /// times 100. For example, row 0 = 200 and row 1 = 50 gives 50 / 200 * 100 = 25. Only the
        /// KWOTA_DOFINANSOWANIA values of those rows affect the result, whichever amount triggered
        /// the call. The private fields of the other rows are reachable because they are of this
        /// same type.
        /// </summary>
        private void WyliczWedlugFlagi()
        {
            var wplywy = PARENT.RozliczenieKwotyWkladu[1];

            var dofinansowanie = PARENT.RozliczenieKwotyWkladu[0];
            var procent = PARENT.RozliczenieKwotyWkladu[2];
            // Decimal division by zero throws DivideByZeroException. When row 0 is zero, the step
            // is skipped and row 2 keeps whatever it held before.
            if (dofinansowanie.m_dKwotaDofinansowania != 0)
                procent.m_dKwotaDofinansowania = wplywy.m_dKwotaDofinansowania / dofinansowanie.m_dKwotaDofinansowania * 100;

           




        }

        /// <summary>
        /// The amount the percentage calculation reads from rows 0 and 1, and into which it writes
        /// the result for row 2.
        /// </summary>
        private decimal m_dKwotaDofinansowania = Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_DOFINANSOWANIA
        {
            get {return m_dKwotaDofinansowania; }
            set
            {
                if (value < 0)
                    throw new Exception("Wartość musi być dodatnia");

                m_dKwotaDofinansowania = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_DOFINANSOWANIA")]
        public string KWOTA_DOFINANSOWANIA_2_XML
        {
            get { return CConvert.DecimalToString(m_dKwotaDofinansowania); }
            set { m_dKwotaDofinansowania = CConvert.StringToDecimal(value); }
        }
		
		
        #region Konstruktor

        public CInstytucjeRozliczenie()
        {
            
       
        }
        #endregion
        /// <summary>
        /// A public field serialized as an attribute of the row element, starting at "N".
        /// </summary>
        [XmlAttribute("NCRC")]
        public string NCRC = "N";


        private string m_strLP = "";

        private string m_strOpisWiersza = "";


        /// <summary>
        /// These row texts are public, static and mutable. This class never copies them into LP or
        /// OPIS itself; whatever builds the rows has to assign them.
        /// </summary>
        public static string OPIS_1 = "Środki przekazane dotychczas beneficjentowi w formie zaliczki";

        public static string LP_1 = "1.";

        public static string OPIS_2 = "Kwota dotychczas rozliczanych środków wraz z kwotą rozliczaną niniejszym wnioskiem";

        public static string LP_2 = "2.";

        public static string OPIS_3 = "Nierozliczone środki przekazane w ramach zaliczki";

        public static string LP_3 = "3.";

        public static string OPIS_4 = "Szacunkowy procent rozliczenia";

        public static string LP_4 = "3.";

        public static string OPIS_5 = "Kwota rozliczana niniejszym wnioskiem";

        public static string LP_5 = "5.";

        public static string OPIS_6 = "Szacunkowy procent rozliczenia";

        public static string LP_6 = "6.";

        public static string OPIS_7 = "Kwota do wypłaty w ramach kolejnej transzy";

        public static string LP_7 = "7.";

    }
}
