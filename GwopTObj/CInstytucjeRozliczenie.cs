/*
 * Models one row of a settlement table: a number, a description, seven flags and seven amounts.
 * Each amount is a decimal property with a string twin that CConvert formats for XML. Setting an
 * amount through its decimal property rejects negatives and then recalculates the percentage row
 * from the parent's rows. The string twins write the fields directly, so loading from XML skips
 * both steps. Four amounts read as null whenever flag 2, 4, 6 or 7 is set, yet their XML forms
 * still carry the stored values.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace GwopTObj
{
    public class CInstytucjeRozliczenie : CWniosekPozycjaBase
    {
        private string m_strLP = "";
        private string m_strOpisWiersza = "";
       
        [XmlElement("LP")]
        public string LP
        {
            get { return  m_strLP; }
            set {  m_strLP=value; }

        }
            

            //----------------OPIS--------------------------------
        [XmlElement("OPIS")]
        public string OPIS
        {
   	        get { return  m_strOpisWiersza;}
	        set {m_strOpisWiersza=value; }
        }

             //--------------------------FLAGA_1---------------------
        bool m_bFlaga1;
        /// <summary>
        /// Flags 2, 4, 6 and 7 decide whether KWOTA_BJST, KWOTA_IKSP, KWOTA_SP and KWOTA_OGOLEM
        /// read as null. Setting a flag triggers no recalculation.
        /// </summary>
        [XmlElement("FLAGA_1")]
        public bool FLAGA_1
        {
            get { return m_bFlaga1; }
            set { m_bFlaga1 = value; }
        }

         //-----------------------FLAGA_2-------------------------
        private bool m_bFlaga2;
        [XmlElement("FLAGA_2")]
        public bool FLAGA_2
        {
            get { return m_bFlaga2; }
            set { m_bFlaga2 = value; }
        }

        //---------------------FLAGA_3----------------------------
        private bool m_bFlaga3;
        [XmlElement("FLAGA_3")]
        public bool FLAGA_3
        {
            get { return m_bFlaga3; }
            set { m_bFlaga3 = value; }
        }

        //--------------FLAGA_4---------------------------
        private bool m_bFlaga4;
        [XmlElement("FLAGA_4")]
        public bool FLAGA_4
        {
            get { return m_bFlaga4; }
            set { m_bFlaga4 = value; }
        }
        //----------FLAGA_5----------------------------
        private bool m_bFlaga5;
        [XmlElement("FLAGA_5")]
        public bool FLAGA_5
        {
            get { return m_bFlaga5; }
            set { m_bFlaga5 = value; }
        }
        //-------------------------FLAGA_6-----------------
        private bool m_bFlaga6;
        [XmlElement("FLAGA_6")]
        public bool FLAGA_6
        {
            get { return m_bFlaga6; }
            set { m_bFlaga6 = value; }
        }
        //---------------FLAGA_7-------------------------
        private bool m_bFlaga7;
        [XmlElement("FLAGA_7")]
        public bool FLAGA_7
        {
            get { return m_bFlaga7; }
            set { m_bFlaga7 = value; }
        }
        //---------KWOTA_EFFR------------------------------
        private decimal m_dEFRR = System.Convert.ToDecimal(0);
        /// <summary>
        /// This amount is written to XML by KWOTA_EFRR_2_XML, under the element KWOTA_EFRR.
        /// </summary>
        [XmlIgnore]
        public decimal? KWOTA_EFFR
        {
            get 
            { 
                return m_dEFRR; 
            }
            set
            {
                // A null value passes this check, because null < 0 is false, and Convert.ToDecimal
                // then stores 0. Zero itself is accepted. The same applies to every amount setter
                // below.
                if (value < 0)
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dEFRR = System.Convert.ToDecimal(value);
                // Every amount setter ends with this call. The calculation reads only
                // KWOTA_DOFINANSOWANIA of the parent's rows 0 and 1, so changing this amount does
                // not alter the result.
                WyliczWedlugFlagi();
               
            }
        }
        private decimal m_dBP = System.Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal? KWOTA_BP
        {
            get
            {
                return m_dBP;
            }
            set
            {
                if (value < 0)
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dBP = System.Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_BP")]
        public string KWOTA_BP_2_XML
        {
            get
            {
                // The XML form always reads the stored field, so it never yields null.
                return CConvert.DecimalToString(m_dBP);
            }
            set
            {
                // Writes the field directly, with no sign check and no recalculation. A row loaded
                // from XML keeps the values exactly as stored.
                m_dBP = CConvert.StringToDecimal(value);
            }
        }
        //-------------Konwerter wartości liczbowych na napis - dla Configu i serializacji----------
        
        private decimal m_dBJST = System.Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal? KWOTA_BJST
        {
            get 
            {
                // Null here hides the amount without clearing m_dBJST, so unsetting the flags
                // brings the old value back.
                if (FLAGA_2 || FLAGA_4 || FLAGA_6 || FLAGA_7)
                {
                    return null;
                }
                else
                {
                    return m_dBJST;
                }
            }
            set
            {
                if (value < 0)
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dBJST = System.Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_BJST")]
        public string KWOTA_BJST_2_XML
        {
            get
            {
                // Unlike the nullable getter, this ignores the flags and emits the stored amount.
                return CConvert.DecimalToString(m_dBJST);
            }
            set
            {
                m_dBJST = CConvert.StringToDecimal(value);
            }
        }

       
       
        //------KWOTA_IKSP-------------------------
        private decimal m_dIKSP = System.Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal? KWOTA_IKSP
        {
            get 
            {
                // Same flag rule as KWOTA_BJST: the stored m_dIKSP survives while it is hidden.
                if (FLAGA_2 || FLAGA_4 || FLAGA_6 || FLAGA_7)
                {
                    return null;
                }
                else
                {
                    return m_dIKSP;
                }
            }
            set
            {
                if (value < 0)
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dIKSP = System.Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }


        [XmlElement("KWOTA_IKSP")]
        public string KWOTA_IKSP_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dIKSP);
            }
            set
            {
                m_dIKSP = CConvert.StringToDecimal(value);
            }
        }

        
        //-----------KWOTA_SP----------------------
        private decimal m_dSP = System.Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal? KWOTA_SP
        {
            get 
            {
                // Same flag rule as KWOTA_BJST.
                if (FLAGA_2 || FLAGA_4 || FLAGA_6 || FLAGA_7)
                {
                    return null;
                }
                else
                {
                    return m_dSP;
                }

            }
            set
            {
                if (value < 0)
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dSP = System.Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }
        
          [XmlElement("KWOTA_SP")]
        public string KWOTA_SP_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dSP);
            }
            set
            {
                m_dSP = CConvert.StringToDecimal(value);
            }
        }

        //------------KWOTA_OGOLEM-----------------
        private decimal m_dOgolem = System.Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal? KWOTA_OGOLEM
        {
            get
            {
                // Same flag rule as KWOTA_BJST, applied to the total.
                if (FLAGA_2 || FLAGA_4||FLAGA_6 || FLAGA_7)
                {
                    return null;
                }
                else
                {
                    return m_dOgolem;
                }
            }
            set 
            {
                if (value < 0)
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dOgolem = System.Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }
        [XmlElement("KWOTA_OGOLEM")]
        public string KWOTA_OGOLEM_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dOgolem);
            }
            set
            {
                m_dOgolem = CConvert.StringToDecimal(value);
            }
        }
        [XmlElement("KWOTA_EFRR")]
        public string KWOTA_EFRR_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dEFRR);
            }
            set
            {
                m_dEFRR = CConvert.StringToDecimal(value);
            }
        }

        /// <summary>
        /// Recomputes the KWOTA_DOFINANSOWANIA of the parent's row 2 as row 1 divided by row 0,
        /// times 100. With row 0 at 200 and row 1 at 50, row 2 becomes 50 / 200 * 100 = 25. The
        /// calculation is the same whichever row's setter called it. It needs PARENT and its
        /// RozliczenieKwotyWkladu to provide rows at indices 0, 1 and 2.
        /// </summary>
        private void WyliczWedlugFlagi()
        {
            CInstytucjeRozliczenie m_Wplata  = PARENT.RozliczenieKwotyWkladu[1];
            CInstytucjeRozliczenie m_Wnioskowane = PARENT.RozliczenieKwotyWkladu[0];
            CInstytucjeRozliczenie m_Procent = PARENT.RozliczenieKwotyWkladu[2];

            // When row 0 holds zero, the division is skipped and row 2 keeps its previous value.
            if (m_Wnioskowane.m_dKwotaDofinansowania!=0)
            {
                // Writes row 2's private field instead of its property. Going through the setter
                // would call this method again and set row 2 again without end, and it would also
                // rerun the sign check.
                m_Procent.m_dKwotaDofinansowania = (m_Wplata.m_dKwotaDofinansowania/m_Wnioskowane.m_dKwotaDofinansowania ) * 100;
            }
        }
        #region Statyczne opisy wierszy wniosków

        /// <summary>
        /// Fixed descriptions and row numbers for the seven rows, paired by their suffix. They are
        /// public and not readonly, so a change made anywhere is seen by every reader.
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

        #endregion

        //---------------KWOTA DOFINANSOWANIA---------------
        private decimal m_dKwotaDofinansowania = System.Convert.ToDecimal(0);
        /// <summary>
        /// This is the amount the percentage calculation works on. In row 2 it ends up holding the
        /// computed percentage rather than a money amount.
        /// </summary>
        [XmlIgnore]
        public decimal? KWOTA_DOFINANSOWANIA
        {
            get { return m_dKwotaDofinansowania; }
            set 
            {
                if (value < 0)
                    throw (new Exception("Wartość musi być dodatnia"));
                m_dKwotaDofinansowania = System.Convert.ToDecimal(value);

                // Also recalculates when this row is row 0 or row 1, keeping row 2 current after
                // either input changes.
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_DOFINANSOWANIA")]
        public string KWOTA_DOFINANSOWANIA_2_XML
        {
            get { return CConvert.DecimalToString(m_dKwotaDofinansowania); }
            set { m_dKwotaDofinansowania = CConvert.StringToDecimal(value); }
        }
        

        /// <summary>
        /// Written as an NCRC attribute on the row's element, and N unless set otherwise.
        /// </summary>
        [XmlAttribute("NCRC")]
        public string NCRC = "N";
    }
}
