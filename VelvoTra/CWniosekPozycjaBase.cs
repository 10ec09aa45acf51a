/*
 * Models one row of the funding-sources table ("Źródła finansowania") in an application,
 * serialized by XmlSerializer as ZRODLA_FINANSOWANIA_POZYCJA. Each row carries a description, an
 * LP label, two non-negative decimal amounts (current settlement period and since start) and flags
 * marking its kind. Setting an amount through a decimal property recomputes the derived rows
 * reached through PARENT: KST, IKSP, P and finally SUMA. The string *_2_XML properties are the XML
 * form of the amounts and write the fields directly, so loading a document neither validates nor
 * recomputes. PARENT is excluded from XML, so it must be assigned before either decimal setter
 * runs.
 */
using System;
using GWOPConversion;
using BravaTor;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace VelvoTra
{
    /// <summary>
    ///  klasa bazowa do wszystkich pozycji we wniosku
    /// </summary>
    public class CWniosekPozycjaBase
    {
        // niestety XmlSerializer nie serializuje Interfaces jako dziecko
        [System.Xml.Serialization.XmlIgnore()]
        public CWniosek PARENT;
    }
    
	/// <summary>
	/// Klasa implementuje ZRODLA_FINANSOWANIA_POZYCJA (zródla finansowania).
	/// 
	/// Nazwa: Źródła finansowania
	/// Pola:
	///		Opis pozycji,
	///		Wartość za okres rozliczeniowy,
	///		Wartość od początku realizacji,
	///		Flagi rodzaju wiersza,
	///		LP
	/// </summary>
	[System.Xml.Serialization.XmlRoot(ElementName="ZRODLA_FINANSOWANIA_POZYCJA", IsNullable=false)]
	public class CZrodlaFinansowaniaPozycja : CWniosekPozycjaBase
	{
		// reguły biznesowe stałe dla Źródeł finansowania
		// :- Nie można zapisywać do tej klasy bezpośrednio.
		// Powinien to robić obiekt wyższego poziomu, najlepiej ZRODLA_FINANSOWANIA, klasa CZrodlaFinansowania.
		//
		// :- Ustawianie wartości na bieżący okres rozliczeniowy wymusza przeliczanie pozostałych pól pochodnych
		//

        public static string OPIS_PODSUMOWANIE = "Suma";
        /// <summary>
        /// Each description is paired with its LP label; sub-rows use nested numbering, e.g. "4.1."
        /// and "4.2." fall under "4.".
        /// </summary>
        public static string OPIS_KSP = "Krajowe środki publiczne";
        public static string LP_KSP   = "1.";

        public static string OPIS_BP = "- budżet państwa";
        public static string LP_BP = "2.";

        public static string OPIS_BJST = "- budżet jednostek samorządu terytorialnego";
        public static string LP_BJST = "3.";

        public static string OPIS_I = "- inne krajowe środki publiczne";
        public static string LP_I = "4.";

        public static string OPIS_IFP = "- Fundusz pracy";
        public static string LP_IFP = "4.1.";

        public static string OPIS_OIFRON = "- Państwowy Fundusz Rehabilitacji Osób Niepełnosprawnych";
        public static string LP_OIFRON = "4.2.";

        public static string OPIS_P = "Pozostałe źródła";
        public static string LP_P = "5.";

        public static string OPIS_PP = "- prywatne";
        public static string LP_PP = "5.1.";

        /// <summary>
        /// Defaults give a new row an empty description and zero amounts, so it adds nothing to any
        /// sum until a value is set.
        /// </summary>
        private string m_strOpisWiersza = "";
        private decimal m_dWartoscOkresRozliczeniowy = System.Convert.ToDecimal(0);
        private decimal m_dWartoscPoczatek = System.Convert.ToDecimal(0);
        //
        // Flagi
        //
        private bool m_bFlagaSUMA;
        /// <summary>
        /// These flags, false by default, are the only thing the recalculation methods use to
        /// choose which rows go into each derived total.
        /// </summary>
        private bool m_bFlagaKSP;
        private bool m_bFlagaBP;
        private bool m_bFlagaBJST;
        private bool m_bFlagaI;
        private bool m_bFlagaIFP;
        private bool m_bFlagaIPFRON;
        private bool m_bFlagaP;
        private bool m_bFlagaPP;
        private string m_strLP = "";

		/// <summary>
		/// Default Constructor
		/// </summary>
		public CZrodlaFinansowaniaPozycja()
		{
		}
		#region GETTERS AND SETTERS
        [System.Xml.Serialization.XmlElement("OPIS")]
        public string OPIS
        {
            get{return m_strOpisWiersza;}
            set{ m_strOpisWiersza = value; }
        }
        /// <summary>
        /// Hidden from XML so that only the string form is written; in code this is the property
        /// that validates and recomputes.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public decimal WARTOSC_OKRES_ROZLICZENIOWY
        {
            get{return m_dWartoscOkresRozliczeniowy;}
            set
            {
                // Zero passes this check and only negatives throw, so clearing a value to 0 is
                // allowed.
                if (value < 0)
                    throw new System.Exception("Wartość musi być dodatnia");
                //
                m_dWartoscOkresRozliczeniowy = value;
                // przelicz pola Obliczane
                WyliczKST();
                // Order matters: SUMA reads the KST and P rows, so it must run after both are
                // refreshed.
                WyliczIKSP();
                WyliczP();
                WyliczSUMA();
            }
        }
        /// <summary>
        /// Writes the field directly, with no negative check and no recalculation, so rows loaded
        /// from XML keep the totals stored in the file and PARENT is not needed during
        /// deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlElement("WARTOSC_OKRES_ROZLICZENIOWY")]
        public string WARTOSC_OKRES_ROZLICZENIOWY_2_XML
        {
            get { return CConvert.DecimalToString(m_dWartoscOkresRozliczeniowy); }
            set { m_dWartoscOkresRozliczeniowy = CConvert.StringToDecimal(value); }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public decimal WARTOSC_POCZATEK
        {
            get{return m_dWartoscPoczatek;}
            set
            {
                // Same rule as the period amount: zero is accepted, negatives throw before
                // anything changes.
                if (value < 0)
                    throw new System.Exception("Wartość musi być dodatnia");
                //
                m_dWartoscPoczatek = value;
                // przelicz pola Obliczane
                WyliczKST();
                WyliczIKSP();
                WyliczP();
                WyliczSUMA();
            }
        }
        /// <summary>
        /// Per column, SUMA = P + KST; e.g. KST 150 and P 30 give SUMA 180.
        /// </summary>
        private void WyliczSUMA()
        {
            CZrodlaFinansowaniaPozycja wierszPARENT = PARENT.DajWierszP();
            CZrodlaFinansowaniaPozycja wierszKST = PARENT.DajWierszKST();
            CZrodlaFinansowaniaPozycja wierszSUMA = PARENT.DajWierszSUMA();

            // Totals are written to other rows' fields rather than through their properties, which
            // keeps the recalculation from recursing.
            wierszSUMA.m_dWartoscOkresRozliczeniowy = wierszPARENT.m_dWartoscOkresRozliczeniowy + wierszKST.m_dWartoscOkresRozliczeniowy;
            wierszSUMA.m_dWartoscPoczatek = wierszPARENT.m_dWartoscPoczatek + wierszKST.m_dWartoscPoczatek;
        }
        /// <summary>
        /// Zeroes the row returned by DajWierszP, then adds every PP-flagged row; with no PP rows
        /// it stays at 0.
        /// </summary>
        private void WyliczP()
        {            
            CZrodlaFinansowaniaPozycja wierszP = PARENT.DajWierszP();
            wierszP.m_dWartoscOkresRozliczeniowy = 0;
            wierszP.m_dWartoscPoczatek = 0;
            // The row is added to each total whose flags it carries, so a row with both FLAGA_PP
            // and FLAGA_BP counts in P and in KST.
            foreach (CZrodlaFinansowaniaPozycja publicznoprawny in PARENT.ZrodlaFinansowania)
            {
                if (publicznoprawny.FLAGA_PP)
                {
                    wierszP.m_dWartoscOkresRozliczeniowy = wierszP.m_dWartoscOkresRozliczeniowy + publicznoprawny.m_dWartoscOkresRozliczeniowy;
                    wierszP.m_dWartoscPoczatek = wierszP.m_dWartoscPoczatek + publicznoprawny.m_dWartoscPoczatek;
                }
            }
        }
        /// <summary>
        /// Zeroes the row returned by DajWierszIKSP and adds every row flagged IFP or IPFRON; e.g.
        /// 20 and 10 give 30.
        /// </summary>
        private void WyliczIKSP()
        {            
            CZrodlaFinansowaniaPozycja wierszIKSP = PARENT.DajWierszIKSP();
            wierszIKSP.m_dWartoscOkresRozliczeniowy = 0;
            wierszIKSP.m_dWartoscPoczatek = 0;
            // Only after this loop does the row returned by DajWierszIKSP hold fresh totals, which
            // is why KST is recomputed again afterwards; if that row carries BP, BJST or I, KST
            // then picks up the new values.
            foreach (CZrodlaFinansowaniaPozycja iksp in PARENT.ZrodlaFinansowania)
            {
                if (iksp.FLAGA_IFP || iksp.FLAGA_IPFRON)
                {
                    wierszIKSP.m_dWartoscOkresRozliczeniowy = wierszIKSP.m_dWartoscOkresRozliczeniowy + iksp.m_dWartoscOkresRozliczeniowy;
                    wierszIKSP.m_dWartoscPoczatek = wierszIKSP.m_dWartoscPoczatek + iksp.m_dWartoscPoczatek;
                }
            }
            //
            WyliczKST(); // przelicz podstawę KSP jak zmieniają się wartości pochodne IKSP
        }
        /// <summary>
        /// Zeroes the row returned by DajWierszKST and adds every row flagged BP, BJST or I; e.g.
        /// BP 100 and BJST 50 give 150.
        /// </summary>
        private void WyliczKST()
        {            
            CZrodlaFinansowaniaPozycja wierszKST = PARENT.DajWierszKST();
            wierszKST.m_dWartoscOkresRozliczeniowy = 0;
            wierszKST.m_dWartoscPoczatek = 0;
            // The reset before the loop makes each call rebuild the total from scratch, so
            // repeated calls do not accumulate.
            foreach (CZrodlaFinansowaniaPozycja kst in PARENT.ZrodlaFinansowania)
            {
                if (kst.FLAGA_BP || kst.FLAGA_BJST || kst.FLAGA_I)
                {
                    wierszKST.m_dWartoscOkresRozliczeniowy = wierszKST.m_dWartoscOkresRozliczeniowy + kst.m_dWartoscOkresRozliczeniowy;
                    wierszKST.m_dWartoscPoczatek = wierszKST.m_dWartoscPoczatek + kst.m_dWartoscPoczatek;
                }
            }
        }
        /// <summary>
        /// XML form of the since-start amount; like the period amount it bypasses the setter's
        /// check and recalculation.
        /// </summary>
        [System.Xml.Serialization.XmlElement("WARTOSC_POCZATEK")]
        public string WARTOSC_POCZATEK_2_XML
        {
            get { return CConvert.DecimalToString(m_dWartoscPoczatek); }
            set { m_dWartoscPoczatek = CConvert.StringToDecimal(value); }
        }
        /// <summary>
        /// flaga wiersza SUMA
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_SUMA")]
        public bool FLAGA_SUMA
        {
            // Flags are independent booleans written as XML elements; nothing here stops several
            // from being true at once.
            get { return m_bFlagaSUMA; }
            set { m_bFlagaSUMA = value; }
        }
        /// <summary>
        /// flaga wiersza KSP
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_KSP")]
        public bool FLAGA_KSP
        {
            get { return m_bFlagaKSP; }
            set { m_bFlagaKSP = value; }
        }
        /// <summary>
        /// flaga wiersza BP
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_BP")]
        public bool FLAGA_BP
        {
            get { return m_bFlagaBP; }
            set { m_bFlagaBP = value; }
        }
        /// <summary>
        /// flaga wiersza BJST
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_BJST")]
        public bool FLAGA_BJST
        {
            get { return m_bFlagaBJST; }
            set { m_bFlagaBJST = value; }
        }
        /// <summary>
        /// flaga wiersza I
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_I")]
        public bool FLAGA_I
        {
            get { return m_bFlagaI; }
            set { m_bFlagaI = value; }
        }
        /// <summary>
        /// flaga wiersza IFP
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_IFP")]
        public bool FLAGA_IFP
        {
            get { return m_bFlagaIFP; }
            set { m_bFlagaIFP = value; }
        }
        /// <summary>
        /// flaga wiersza IPFRON
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_IPFRON")]
        public bool FLAGA_IPFRON
        {
            get { return m_bFlagaIPFRON; }
            set { m_bFlagaIPFRON = value; }
        }
        /// <summary>
        /// flaga wiersza P
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_P")]
        public bool FLAGA_P
        {
            get { return m_bFlagaP; }
            set { m_bFlagaP = value; }
        }
        /// <summary>
        /// flaga wiersza PP
        /// </summary>
        [System.Xml.Serialization.XmlElement("FLAGA_PP")]
        public bool FLAGA_PP
        {
            get { return m_bFlagaPP; }
            set { m_bFlagaPP = value; }
        }
        /// <summary>
        /// Stored and serialized as given, e.g. "4.1."; nothing here checks it against the static
        /// LP labels.
        /// </summary>
        [System.Xml.Serialization.XmlElement("LP")]
        public string LP
        {
            get { return m_strLP; }
            set { m_strLP = value; }
        }
		#endregion GETTERS AND SETTERS
    }
}
