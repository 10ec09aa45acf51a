/*
 * Represents one row of a financing-sources table, where the row's flags say which category it
 * belongs to and some rows hold totals of other rows. Setting either amount through its typed
 * property rejects values below zero, stores it, then recomputes the total rows through PARENT in
 * the order KST, IKSP, P, SUMA. All rows are reached through PARENT's row list and its row-finder
 * methods, so those setters need PARENT to be set. The string properties used by XML serialization
 * store amounts without recomputing any total. The static strings give the labels and numbers of
 * the table's fixed rows.
 */
using System;
using System.Xml.Serialization;
using GWOPConversion;

namespace VelvoTra
{
    [XmlRoot(ElementName = "INSTYTUCJE_ZRODLA_FINANSOWANIA_POZYCJA", IsNullable = false)]
    public class CInstytucjeZrodlaSfinansowania : CWniosekPozycjaBase
    {
        /// <summary>
        /// Written as an XML attribute rather than an element, defaulting to "N".
        /// </summary>
        [XmlAttribute("NCRC")]
        public string NCRC = "N";

        /// <summary>
        /// Shared, writable labels and numbers for the fixed rows; assigning one changes it for
        /// every reader in the process.
        /// </summary>
        public static string OPIS_PODSUMOWANIE = "Suma";
        public static string OPIS_KSP = "Krajowe środki publiczne, w tym";
        public static string LP_KSP = "2.";
        public static string OPIS_BP = "- budżet państwa";
        public static string LP_BP = "3.";
        public static string OPIS_BJST = "- budżet jednostek samorządu terytorialnego";
        public static string LP_BJST = "4.";
        public static string OPIS_I = "- inne krajowe środki publiczne";
        public static string LP_I = "5.";
        public static string OPIS_IFP = "- Fundusz pracy";
        public static string LP_IFP = "5.1.";
        public static string OPIS_OIFRON = "- Państwowy Fundusz Rehabilitacji Osób Niepełnosprawnych";
        public static string LP_OIFRON = "5.2.";
        public static string OPIS_P = "Pozostałe źródła";
        public static string LP_P = "6.";
        public static string OPIS_PP = "- prywatne";
        public static string LP_PP = "6.1.";
        public static string OPIS_SW = "Środki wspólnotowe";
        public static string LP_SW = "1.";



        private string m_strOpisWiersza = "";
        [XmlElement("OPIS")]
        public string OPIS
        {
            get { return m_strOpisWiersza; }
            set { m_strOpisWiersza = value; }
        }

        private decimal m_dWartoscOkresRozliczeniowy = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal WARTOSC_OKRES_ROZLICZENIOWY
        {
            get { return m_dWartoscOkresRozliczeniowy; }
            set
            {
                // Zero is accepted; only amounts below zero throw.
                if (value < 0)
                {
                    throw (new Exception("Wartość musi być dodatnia"));
                }
                m_dWartoscOkresRozliczeniowy = value;
                // SUMA must come last because it adds the P and KST rows computed just before; the
                // new amount reaches the totals only through the loops over PARENT's list, so this
                // row must be in that list.
                WyliczKST(); WyliczIKSP(); WyliczP(); WyliczSUMA();
            }
        }
        [XmlElement("WARTOSC_OKRES_ROZLICZENIOWY")]
        public string WARTOSC_OKRES_ROZLICZENIOWY_2_XML
        {
            get { return CConvert.DecimalToString(m_dWartoscOkresRozliczeniowy); }
            // Deserialization path: no sign check and no recalculation, so totals loaded from XML
            // stay as stored until a typed setter runs.
            set { m_dWartoscOkresRozliczeniowy = CConvert.StringToDecimal(value); }
        }

        private decimal m_dWartoscPoczatek = Convert.ToDecimal(0);
        [XmlIgnore]
        public decimal WARTOSC_POCZATEK
        {
            get { return m_dWartoscPoczatek; }
            set
            {
                if (value < 0)
                {
                    throw (new Exception("Wartość musi być dodatnia"));
                }
                m_dWartoscPoczatek = value;
                // Same recalculation as for the period amount, since every total row carries both
                // amounts.
                WyliczKST(); WyliczIKSP(); WyliczP(); WyliczSUMA();
            }
        }
        //SUMA = P + KST + SW
        private void WyliczSUMA()
        {
            CInstytucjeZrodlaSfinansowania P, SW, KST, SUMA;
            SW = PARENT.InstytucjeZrodlaFinansowania_DajWierszSW();
            P = PARENT.InstytucjeZrodlaFinansowania_DajWierszP();
            KST = PARENT.InstytucjeZrodlaFinansowania_DajWierszKST();
            SUMA = PARENT.InstytucjeZrodlaFinansowania_DajWierszSUMA();

            // Example: P 20, KST 150 and SW 30 give SUMA 200; the SW row's amounts are read as
            // they stand and never recomputed here.
            SUMA.m_dWartoscOkresRozliczeniowy = P.m_dWartoscOkresRozliczeniowy + KST.m_dWartoscOkresRozliczeniowy + SW.m_dWartoscOkresRozliczeniowy;
            SUMA.m_dWartoscPoczatek = P.m_dWartoscPoczatek + KST.m_dWartoscPoczatek + SW.m_dWartoscPoczatek;

        }
        //wylicza z wierszy oznaczonych FLAGA_PP
        private void WyliczP()
        {
            CInstytucjeZrodlaSfinansowania P;
            P = PARENT.InstytucjeZrodlaFinansowania_DajWierszP();
            // The target row is zeroed before the loop so that repeated recalculations do not add
            // onto old totals.
            P.m_dWartoscOkresRozliczeniowy = 0; P.m_dWartoscPoczatek = 0;
            foreach (CInstytucjeZrodlaSfinansowania o in PARENT.InstytucjeZrodlaFinansowania)
            {
                if (o.FLAGA_PP)
                {
                    P.m_dWartoscOkresRozliczeniowy += o.m_dWartoscOkresRozliczeniowy; P.m_dWartoscPoczatek += o.m_dWartoscPoczatek;
                }
            }
        }
        //wylicza z wierszy oznaczonych FLAGA_IFP | FLAGA_IPFRON
        private void WyliczIKSP()
        {
            CInstytucjeZrodlaSfinansowania IKSP;
            IKSP = PARENT.InstytucjeZrodlaFinansowania_DajWierszIKSP();
            IKSP.m_dWartoscOkresRozliczeniowy = 0; IKSP.m_dWartoscPoczatek = 0;
            foreach (CInstytucjeZrodlaSfinansowania o in PARENT.InstytucjeZrodlaFinansowania)
            {
                if (o.FLAGA_IFP || o.FLAGA_IPFRON)
                {
                    IKSP.m_dWartoscOkresRozliczeniowy += o.m_dWartoscOkresRozliczeniowy; IKSP.m_dWartoscPoczatek += o.m_dWartoscPoczatek;
                }
            }
            // Recomputed after IKSP so that, if the IKSP row itself carries one of KST's flags,
            // KST includes its new total.
            WyliczKST();
        }
        //wylicza z wierszy oznaczonych FLAGA_BP | FLAGA_BJST | FLAGA_I
        private void WyliczKST()
        {
            CInstytucjeZrodlaSfinansowania KST;
            KST = PARENT.InstytucjeZrodlaFinansowania_DajWierszKST();
            KST.m_dWartoscOkresRozliczeniowy = 0; KST.m_dWartoscPoczatek = 0;
            foreach (CInstytucjeZrodlaSfinansowania o in PARENT.InstytucjeZrodlaFinansowania)
            {
                // A row with more than one of these flags is still added once. Example: a BP row
                // of 100 and a BJST row of 50 give KST 150 for that amount.
                if (o.FLAGA_BP || o.FLAGA_BJST || o.FLAGA_I)
                {
                    KST.m_dWartoscOkresRozliczeniowy += o.m_dWartoscOkresRozliczeniowy; KST.m_dWartoscPoczatek += o.m_dWartoscPoczatek;
                }
            }
        }

        [XmlElement("WARTOSC_POCZATEK")]
        public string WARTOSC_POCZATEK_2_XML
        {
            get { return CConvert.DecimalToString(m_dWartoscPoczatek); }
            set { m_dWartoscPoczatek = CConvert.StringToDecimal(value); }
        }

        private bool m_bFlagaSUMA = false;
        [XmlElement("FLAGA_SUMA")]
        public bool FLAGA_SUMA
        {
            get { return m_bFlagaSUMA; }
            set { m_bFlagaSUMA = value; }
        }

        private bool m_bFlagaKSP = false;
        [XmlElement("FLAGA_KSP")]
        public bool FLAGA_KSP
        {
            get { return m_bFlagaKSP; }
            set { m_bFlagaKSP = value; }
        }

        /// <summary>
        /// Rows with FLAGA_BP, FLAGA_BJST or FLAGA_I feed the KST total.
        /// </summary>
        private bool m_bFlagaBP = false;
        [XmlElement("FLAGA_BP")]
        public bool FLAGA_BP
        {
            get { return m_bFlagaBP; }
            set { m_bFlagaBP = value; }
        }

        private bool m_bFlagaBJST = false;
        [XmlElement("FLAGA_BJST")]
        public bool FLAGA_BJST
        {
            get { return m_bFlagaBJST; }
            set { m_bFlagaBJST = value; }
        }

        private bool m_bFlagaI = false;
        [XmlElement("FLAGA_I")]
        public bool FLAGA_I
        {
            get { return m_bFlagaI; }
            set { m_bFlagaI = value; }
        }

        private bool m_bFlagaIFP = false;
        [XmlElement("FLAGA_IFP")]
        public bool FLAGA_IFP
        {
            get { return m_bFlagaIFP; }
            set { m_bFlagaIFP = value; }
        }

        /// <summary>
        /// Rows with FLAGA_IFP or this flag feed the IKSP total.
        /// </summary>
        private bool m_bFlagaIPFRON = false;
        [XmlElement("FLAGA_IPFRON")]
        public bool FLAGA_IPFRON
        {
            get { return m_bFlagaIPFRON; }
            set { m_bFlagaIPFRON = value; }
        }

        private bool m_bFlagaP = false;
        [XmlElement("FLAGA_P")]
        public bool FLAGA_P
        {
            get { return m_bFlagaP; }
            set { m_bFlagaP = value; }
        }

        /// <summary>
        /// Rows with this flag are summed into the P total.
        /// </summary>
        private bool m_bFlagaPP = false;
        [XmlElement("FLAGA_PP")]
        public bool FLAGA_PP
        {
            get { return m_bFlagaPP; }
            set { m_bFlagaPP = value; }
        }

        /// <summary>
        /// Holds row-number text in the form of the LP_ constants, such as "5.1.".
        /// </summary>
        private string m_strLP = "";
        [XmlElement("LP")]
        public string LP
        {
            get { return m_strLP; }
            set { m_strLP = value; }
        }

        /// <summary>
        /// Not read by the total calculations in this class; WyliczSUMA takes the SW row's amounts
        /// directly.
        /// </summary>
        private bool m_bFlagaSW = false;
        [XmlElement("FLAGA_SW")]
        public bool FLAGA_SW
        {
            get { return m_bFlagaSW; }
            set { m_bFlagaSW = value; }
        }
    }
}
