/*
 * Rows of this type make up PARENT.ZrodlaFinansowania, a funding-sources table in which each row
 * holds a number, a description, flags marking which row it is, and two non-negative amounts. Each
 * amount is exposed as a checked decimal? for code and as a string for XML. Setting either amount
 * through the decimal? property stores it and then rebuilds the WSP and KSP summary rows from the
 * detail rows in the parent list. The XML string setters write the fields directly, with no sign
 * check and no rebuild. CzcionkaBold and WierszWyliczany sort a row into a group by its flags.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using GWOPConversion;

namespace GWPIGObj
{
    [XmlRoot(
        ElementName = "POZYCJA_ZRODLA_SFINANSOWANIA",
        IsNullable = false)]
    public class CInstytucjeZrodlaSfinansowania : CWniosekPozycjaBase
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


        private bool m_bFlagaWSP = false;

        [XmlElement("FLAGA_WSP")]
        public bool FLAGA_WSP
        {
            get { return m_bFlagaWSP; }
            set { m_bFlagaWSP = value; }
        }


        private bool m_bFlagaWSP_EFRR = false;

        [XmlElement("FLAGA_WSP_EFRR")]
        public bool FLAGA_WSP_EFRR
        {
            get { return m_bFlagaWSP_EFRR; }
            set { m_bFlagaWSP_EFRR = value; }
        }

        private bool m_bFlagaKSP = false;

        [XmlElement("FLAGA_KSP")]
        public bool FLAGA_KSP
        {
            get { return m_bFlagaKSP; }
            set { m_bFlagaKSP = value; }
        }


        private bool m_bFlagaKSP_BP = false;

        [XmlElement("FLAGA_KSP_BP")]
        public bool FLAGA_KSP_BP
        {
            get { return m_bFlagaKSP_BP; }
            set { m_bFlagaKSP_BP = value; }
        }


        private bool m_bFlagaKSP_BJST = false;

        [XmlElement("FLAGA_KSP_BJST")]
        public bool FLAGA_KSP_BJST
        {
            get { return m_bFlagaKSP_BJST; }
            set { m_bFlagaKSP_BJST = value; }
        }


        private bool m_bFlagaKSP_IKSP = false;

        [XmlElement("FLAGA_KSP_IKSP")]
        public bool FLAGA_KSP_IKSP
        {
            get { return m_bFlagaKSP_IKSP; }
            set { m_bFlagaKSP_IKSP = value; }
        }

        private bool m_bFlagaPRYW = false;

        [XmlElement("FLAGA_PRYW")]
        public bool FLAGA_PRYW
        {
            get { return m_bFlagaPRYW; }
            set { m_bFlagaPRYW = value; }
        }


        private bool m_bFlagaOGOLEM = false;

        [XmlElement("FLAGA_OGOLEM")]
        public bool FLAGA_OGOLEM
        {
            get { return m_bFlagaOGOLEM; }
            set { m_bFlagaOGOLEM = value; }
        }


        private bool m_bFlagaOGOLEM_WTYM=false;

        [XmlElement("FLAGA_OGOLEM_WTYM")]
        public bool FLAGA_OGOLEM_WTYM
        {
            get { return m_bFlagaOGOLEM_WTYM; }
            set { m_bFlagaOGOLEM_WTYM = value; }
        }


        private bool m_bFlagaOGOLEM_WTYM_EBI=false;

        [XmlElement("FLAGA_OGOLEM_WTYM_EBI")]
        public bool FLAGA_OGOLEM_WTYM_EBI 
        {
            get { return m_bFlagaOGOLEM_WTYM_EBI; }
            set { m_bFlagaOGOLEM_WTYM_EBI = value; }
        }


        private decimal m_dKwotaWydatkowOgolem=Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_WYDATKOW_OGOLEM
        {
            // When FLAGA_OGOLEM_WTYM is set, both amount getters return null, so that row shows no
            // amounts to code. XML still writes the stored fields.
            get { return FLAGA_OGOLEM_WTYM ? (decimal?)null : m_dKwotaWydatkowOgolem; }
            // Negative values throw, zero is allowed, and null stores 0 through
            // Convert.ToDecimal(object). The rebuild runs after the store, so the new value is
            // included.
            set
            {
                if (value <0)
                    throw new Exception("Wartość musi być dodatnia");
                    
                m_dKwotaWydatkowOgolem = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        /// <summary>
        /// Rebuilds the summary rows: it zeroes WSP and KSP, then walks every row in
        /// PARENT.ZrodlaFinansowania. The two amounts of a row flagged FLAGA_WSP_EFRR are copied
        /// into WSP; if several rows carry that flag, the last one wins. Rows flagged KSP_BP,
        /// KSP_BJST or KSP_IKSP are added into KSP. For example, BP with 100 and 80, BJST with 50
        /// and 40, and IKSP with 0 and 0 give KSP 150 in m_dKwotaWydatkowOgolem and 120 in
        /// m_dKwotaWydatkowKwal. Totals go into the fields, not through the properties, so filling
        /// them does not call this method again.
        /// </summary>
        private void WyliczWedlugFlagi()
        {
            var wsp = PARENT.ZrodlaFinansowaniaDajWierszWSP();
            // Zeroing first is needed because the KSP sums use +=; without it, each call would add
            // the detail rows again on top of the previous total.
            wsp.m_dKwotaWydatkowKwal = 0;
            wsp.m_dKwotaWydatkowOgolem = 0;

            var ksp = PARENT.ZrodlaFinansowaniaDajWierszKSP();
            ksp.m_dKwotaWydatkowKwal = 0;
            ksp.m_dKwotaWydatkowOgolem = 0;

            var ogolem = PARENT.ZrodlaFinansowaniaDajWierszOGOLEM();

            var pryw = PARENT.ZrodlaFinansowaniaDajWierszPRYW();

            foreach (var el in PARENT.ZrodlaFinansowania)
            {

                // A summary row itself carries FLAGA_WSP or FLAGA_KSP rather than these detail
                // flags, so it is not folded into its own total unless it also has one of them.
                if (el.FLAGA_WSP_EFRR)
                {
                    wsp.m_dKwotaWydatkowOgolem=el.m_dKwotaWydatkowOgolem;
                    wsp.m_dKwotaWydatkowKwal = el.m_dKwotaWydatkowKwal;

                }
                if ( el.FLAGA_KSP_BJST || el.FLAGA_KSP_BP || el.FLAGA_KSP_IKSP
                    )
                {
                    ksp.m_dKwotaWydatkowOgolem += el.m_dKwotaWydatkowOgolem;
                    ksp.m_dKwotaWydatkowKwal += el.m_dKwotaWydatkowKwal;
                 
                    } 

               

            }

        }

        [XmlElement("KWOTA_WYDATKOW_OGOLEM")]
        public string KWOTA_WYDATKOW_OGOLEM_2_XML
        {
            get { return CConvert.DecimalToString(m_dKwotaWydatkowOgolem); }
            set { m_dKwotaWydatkowOgolem = CConvert.StringToDecimal(value); }
        }

        /// <summary>
        /// The second amount, which WyliczWedlugFlagi carries through every branch alongside
        /// m_dKwotaWydatkowOgolem.
        /// </summary>
        private decimal m_dKwotaWydatkowKwal=Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal? KWOTA_WYDATKOW_KWAL
        {
            get { return FLAGA_OGOLEM_WTYM ? (decimal?)null : m_dKwotaWydatkowKwal; }
            set
            {
                if (value < 0)
                    throw new Exception("Wartość musi być dodatnia");

                m_dKwotaWydatkowKwal = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }

        [XmlElement("KWOTA_WYDATKOW_KWAL")]
        public string KWOTA_WYDATKOW_KWAL_2_XML
        {
            get { return CConvert.DecimalToString(m_dKwotaWydatkowKwal); }
            set { m_dKwotaWydatkowKwal = CConvert.StringToDecimal(value); }
        }


        [XmlAttribute("NCRC")]
        public string NCRC = "N";


        #region Konstruktor


        public CInstytucjeZrodlaSfinansowania()
        {
 
            

        }

        #endregion

        private string m_strLP = "";

        private string m_strOpisWiersza = "";

     
        /// <summary>
        /// Public, mutable row texts that the class never copies into LP or OPIS itself. LP_WSP
        /// "1=2" and LP_KSP "3=4+5+6" match the copy and the sum that WyliczWedlugFlagi performs.
        /// </summary>
        public static string OPIS_WSP = "Wspólnotowe środki publiczne";

        public static string LP_WSP = "1=2";

        public static string OPIS_WSP_EFRR = "- wkład EFRR";

        public static string LP_WSP_EFRR = "2";

        public static string OPIS_KSP = "Krajowe środki publiczne";

        public static string LP_KSP = "3=4+5+6";

        public static string OPIS_KSP_BP = "- budżet państwa";

        public static string LP_KSP_BP = "4";

        public static string OPIS_KSP_BJST = "- budżet jednostek samorządu terytorialnego";

        public static string LP_KSP_BJST = "5";

        public static string OPIS_KSP_IKSP = "- inne krajowe środki publiczne";

        public static string LP_KSP_IKSP = "6";

        public static string OPIS_PRYW = "Prywatne";

        public static string LP_PRYW = "7";

        public static string OPIS_OGOLEM = "Suma ogółem";

        public static string LP_OGOLEM = "8=1+3+7";

        public static string OPIS_OGOLEM_WTYM = "w tym:";

        public static string LP_OGOLEM_WTYM = "";

        public static string OPIS_OGOLEM_WTYM_EBI = "EBI";

        public static string LP_OGOLEM_WTYM_EBI = "9";

        /// <summary>
        /// True for rows flagged WSP, KSP, PRYW or OGOLEM, and false for every other row, including
        /// the detail rows and the EBI row.
        /// </summary>
        public bool CzcionkaBold()
        {
            if (FLAGA_WSP || FLAGA_KSP || FLAGA_PRYW || FLAGA_OGOLEM)
                return true;
            else
                return false;
            
        }


        /// <summary>
        /// True for WSP and KSP, the rows WyliczWedlugFlagi fills, and for the OGOLEM_WTYM row,
        /// whose amount getters return null. The OGOLEM row is not in this set.
        /// </summary>
        public bool WierszWyliczany()
        {
            return (FLAGA_WSP || FLAGA_KSP || FLAGA_OGOLEM_WTYM);
        }

    }
}
