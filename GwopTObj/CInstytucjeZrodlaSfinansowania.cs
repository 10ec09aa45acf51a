/*
 * Represents one row of an application's financing-sources table, read from and written to XML as
 * POZYCJA_ZRODLA_SFINANSOWANIA. Static label pairs give the description and row number for each
 * fixed row, and the boolean flags mark which of those rows an instance is. Setting an amount
 * through the nullable properties rejects negatives and then recomputes the KSP and OGOLEM rows
 * through PARENT, so PARENT must be assigned first. The string properties used by the XML
 * serializer store amounts directly, with no check and no recalculation.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace GwopTObj {
    [XmlRoot(ElementName = "POZYCJA_ZRODLA_SFINANSOWANIA", IsNullable = false)]
    public class CInstytucjeZrodlaSfinansowania : CWniosekPozycjaBase {
        /// <summary>
        /// Description and LP pairs for the fixed rows; the LP of a computed row spells out its
        /// formula, for example "7=1+2+6" makes the total the sum of rows 1, 2 and 6, matching what
        /// WyliczWedlugFlagi calculates.
        /// </summary>
        public static string OPIS_WSP = "Wspólnotowe środki publiczne";
        public static string LP_WSP = "1";

        public static string OPIS_WSP_EFRR = "- wkład EFRR";
        public static string LP_WSP_EFRR = "2";

        public static string OPIS_KSP = "Krajowe środki publiczne";
        public static string LP_KSP = "2=3+4+5";

        public static string OPIS_KSP_BP = "- budżet państwa";
        public static string LP_KSP_BP = "3";

        public static string OPIS_KSP_BJST = "- budżet jednostek samorządu terytorialnego";
        public static string LP_KSP_BJST = "4";

        public static string OPIS_KSP_IKSP = "- inne krajowe środki publiczne";
        public static string LP_KSP_IKSP = "5";

        public static string OPIS_PRYW = "Prywatne";
        public static string LP_PRYW = "6";

        public static string OPIS_OGOLEM = "Suma ogółem";
        public static string LP_OGOLEM = "7=1+2+6";

        public static string OPIS_OGOLEM_WTYM = "w tym:";
        public static string LP_OGOLEM_WTYM = "";

        public static string OPIS_OGOLEM_WTYM_EBI = "EBI";
        public static string LP_OGOLEM_WTYM_EBI = "8";

        /// <summary>
        /// Serialized as an attribute of the row element rather than as a child element; starts as
        /// "N".
        /// </summary>
        [XmlAttribute("NCRC")]
        public string NCRC = "N";

        private string m_strLP = "";
        private string m_strOpisWiersza = "";
        /// <summary>
        /// Row-role flags: WyliczWedlugFlagi sums every row carrying any of the three KSP
        /// sub-flags, and CzcionkaBold and WierszWyliczany read them to style rows and mark
        /// computed ones.
        /// </summary>
        private bool m_bFlagaWSP = false;
        private bool m_bFlagaWSP_EFRR = false;
        private bool m_bFlagaKSP = false;
        private bool m_bFlagaKSP_BP = false;
        private bool m_bFlagaKSP_BJST = false;
        private bool m_bFlagaKSP_IKSP = false;
        private bool m_bFlagaPRYW = false;
        private bool m_bFlagaOGOLEM = false;
        private bool m_bFlagaOGOLEM_WTYM = false;
        private bool m_bFlagaOGOLEM_WTYM_EBI = false;
        private decimal m_dKwotaWydatkowOgolem = Convert.ToDecimal(0);
        private decimal m_dKwotaWydatkowKwal = Convert.ToDecimal(0);

        [XmlElement("LP")]
        public string LP {
            get { return m_strLP; }
            set { m_strLP = value; }
        }
        [XmlElement("OPIS")]
        public string OPIS {
            get { return m_strOpisWiersza; }
            set { m_strOpisWiersza = value; }
        }
        [XmlElement("FLAGA_WSP")]
        public bool FLAGA_WSP {
            get { return m_bFlagaWSP; }
            set { m_bFlagaWSP = value; }
        }
        [XmlElement("FLAGA_WSP_EFRR")]
        public bool FLAGA_WSP_EFRR {
            get { return m_bFlagaWSP_EFRR; }
            set { m_bFlagaWSP_EFRR = value; }
        }
        [XmlElement("FLAGA_KSP")]
        public bool FLAGA_KSP {
            get { return m_bFlagaKSP; }
            set { m_bFlagaKSP = value; }
        }
        [XmlElement("FLAGA_KSP_BP")]
        public bool FLAGA_KSP_BP {
            get { return m_bFlagaKSP_BP; }
            set { m_bFlagaKSP_BP = value; }
        }
        [XmlElement("FLAGA_KSP_BJST")]
        public bool FLAGA_KSP_BJST {
            get { return m_bFlagaKSP_BJST; }
            set { m_bFlagaKSP_BJST = value; }
        }
        [XmlElement("FLAGA_KSP_IKSP")]
        public bool FLAGA_KSP_IKSP {
            get { return m_bFlagaKSP_IKSP; }
            set { m_bFlagaKSP_IKSP = value; }
        }
        [XmlElement("FLAGA_PRYW")]
        public bool FLAGA_PRYW {
            get { return m_bFlagaPRYW; }
            set { m_bFlagaPRYW = value; }
        }
        [XmlElement("FLAGA_OGOLEM")]
        public bool FLAGA_OGOLEM {
            get { return m_bFlagaOGOLEM; }
            set { m_bFlagaOGOLEM = value; }
        }
        [XmlElement("FLAGA_OGOLEM_WTYM")]
        public bool FLAGA_OGOLEM_WTYM {
            get { return m_bFlagaOGOLEM_WTYM; }
            set { m_bFlagaOGOLEM_WTYM = value; }
        }
        [XmlElement("FLAGA_OGOLEM_WTYM_EBI")]
        public bool FLAGA_OGOLEM_WTYM_EBI {
            get { return m_bFlagaOGOLEM_WTYM_EBI; }
            set { m_bFlagaOGOLEM_WTYM_EBI = value; }
        }
        [XmlIgnore]
        public decimal? KWOTA_WYDATKOW_OGOLEM {
            get {
                if (FLAGA_OGOLEM_WTYM) return null;
                return m_dKwotaWydatkowOgolem;
            }
            set {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dKwotaWydatkowOgolem = Convert.ToDecimal(value);
                // Runs after the value is stored, so the totals already include it.
                WyliczWedlugFlagi();
            }
        }

        /// <summary>
        /// Rebuilds the computed rows from the other rows of PARENT. The KSP and OGOLEM rows are
        /// zeroed first because the loop accumulates with +=; without this each edit would add onto
        /// the old totals. Example: BP 100, BJST 50, IKSP 0 give KSP 150; with WSP 300 and PRYW 20,
        /// OGOLEM becomes 300 + 150 + 20 = 470. The WSP row is taken as entered, so the EFRR row
        /// does not feed it.
        /// </summary>
        private void WyliczWedlugFlagi() {
            CInstytucjeZrodlaSfinansowania wsp_instytucji = PARENT.ZrodlaFinansowaniaDajWierszWSP();
            CInstytucjeZrodlaSfinansowania ksp_instytucji = PARENT.ZrodlaFinansowaniaDajWierszKSP();
            ksp_instytucji.m_dKwotaWydatkowKwal = 0;
            ksp_instytucji.m_dKwotaWydatkowOgolem = 0;
            CInstytucjeZrodlaSfinansowania ogolem_instytucji = PARENT.ZrodlaFinansowaniaDajWierszOGOLEM();
            ogolem_instytucji.m_dKwotaWydatkowKwal = 0;
            ogolem_instytucji.m_dKwotaWydatkowOgolem = 0;
            CInstytucjeZrodlaSfinansowania pw_instytucji = PARENT.ZrodlaFinansowaniaDajWierszPRYW();
            foreach (CInstytucjeZrodlaSfinansowania zrodlo in PARENT.ZrodlaFinansowania) {
                // The KSP row itself does not carry these sub-flags, so it is not added into its
                // own total.
                if (zrodlo.FLAGA_KSP_BJST || zrodlo.FLAGA_KSP_BP || zrodlo.FLAGA_KSP_IKSP) {
                    ksp_instytucji.m_dKwotaWydatkowOgolem += zrodlo.m_dKwotaWydatkowOgolem;
                    ksp_instytucji.m_dKwotaWydatkowKwal += zrodlo.m_dKwotaWydatkowKwal;
                }
            }
            ogolem_instytucji.m_dKwotaWydatkowKwal = wsp_instytucji.m_dKwotaWydatkowKwal + ksp_instytucji.m_dKwotaWydatkowKwal + pw_instytucji.m_dKwotaWydatkowKwal;
            ogolem_instytucji.m_dKwotaWydatkowOgolem = wsp_instytucji.m_dKwotaWydatkowOgolem + pw_instytucji.m_dKwotaWydatkowOgolem + ksp_instytucji.m_dKwotaWydatkowOgolem;
        }

        /// <summary>
        /// Used by the XML serializer; it fills the field without the negative check or the
        /// recalculation that needs PARENT.
        /// </summary>
        [XmlElement("KWOTA_WYDATKOW_OGOLEM")]
        public string KWOTA_WYDATKOW_OGOLEM_2_XML {
            get { return CConvert.DecimalToString(m_dKwotaWydatkowOgolem); }
            set { m_dKwotaWydatkowOgolem = CConvert.StringToDecimal(value); }
        }
        [XmlIgnore]
        public decimal? KWOTA_WYDATKOW_KWAL {
            get {
                if (FLAGA_OGOLEM_WTYM) return null;
                return m_dKwotaWydatkowKwal;
            }
            set {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dKwotaWydatkowKwal = Convert.ToDecimal(value);
                WyliczWedlugFlagi();
            }
        }
        [XmlElement("KWOTA_WYDATKOW_KWAL")]
        public string KWOTA_WYDATKOW_KWAL_2_XML {
            get { return CConvert.DecimalToString(m_dKwotaWydatkowKwal); }
            set { m_dKwotaWydatkowKwal = CConvert.StringToDecimal(value); }
        }
        /// <summary>
        /// True for the headline rows: WSP, KSP, PRYW and OGOLEM.
        /// </summary>
        public bool CzcionkaBold() {
            if (FLAGA_WSP || FLAGA_KSP || FLAGA_PRYW || FLAGA_OGOLEM) return true;
            return false;
        }
        /// <summary>
        /// True for rows the user does not type into: KSP and OGOLEM get their amounts from
        /// WyliczWedlugFlagi, and the "w tym" header shows null.
        /// </summary>
        public bool WierszWyliczany() {
            return FLAGA_KSP || FLAGA_OGOLEM || FLAGA_OGOLEM_WTYM;
        }
    }
}
