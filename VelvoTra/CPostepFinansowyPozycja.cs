/*
 * Holds one row of the financial progress table. A set of flags tells what kind of row it is, and
 * the static colours and OPIS/LP pairs describe the fixed summary rows. On any row not flagged as
 * totals, setting one of the three amounts rebuilds the parent's totals row from the task and
 * indirect rows. Setting the period amount also copies the totals' period value into the parent's
 * KWOTA_KWALI. Setting TRESC copies the text into rows with the same OPIS in the material progress
 * table and the document list. The XML twin properties write the fields directly, so
 * deserialization skips validation, recalculation and propagation.
 */
using System;
using System.Drawing ;
using System.Xml;
using System.Xml.Serialization;
using OMUtils;
using VelvoTra;
using GWOPConversion;


namespace VelvoTra
{
	[XmlRoot(ElementName="POSTEP_FINANSOWY_POZYCJA", IsNullable = false)]
	public class CPostepFinansowyPozycja : CWniosekPozycjaBase
	{
		#region METODY I ATRYBUTY STATYCZNE
		/// <summary>
		/// These colours are public static and not readonly, so reassigning one changes it for
		/// every row in the process.
		/// </summary>
		public static System.Drawing.Color KOLOR_ZADANIE = Color.FromArgb(229, 181, 25);
		public static System.Drawing.Color KOLOR_ZADANIE_WYDATKI_PERSONELU = Color.FromArgb(255, 207, 51);
		public static System.Drawing.Color KOLOR_POZOSTALE = Color.FromArgb(206, 156, 0);
		//
		public static String OPIS_WYDATKI_PERSONELU = "w tym wydatki personelu";
		/// <summary>
		/// Each OPIS_ label has an LP_ partner giving its numbering, and the "3.x." numbers sit
		/// under the "3." totals row.
		/// </summary>
		public static String OPIS_WYDATKI_POSREDNIE = "wydatki pośrednie";
		public static String LP_WYDATKI_POSREDNIE = "2.";
		public static String OPIS_WYDATKI_OGOLEM = "wydatki ogółem";
		public static String LP_WYDATKI_OGOLEM = "3.";
		public static String OPIS_VAT = "w tym VAT";
		public static String LP_VAT = "3.1.";
		public static String OPIS_CROSS = "w tym cross-financing";
		public static String LP_CROSS = "3.2.";
		public static String OPIS_WKLAD_NIEPIENIEZNY = "w tym wkład niepieniężny";
		public static String LP_WKLAD_NIEPIENIEZNY = "3.3.";
		public static String OPIS_POMOC_PUBLICZNA = "w tym objęte pomocą publiczną";
		public static String LP_POMOC_PUBLICZNA = "3.4.";
		#endregion
		//
		#region ATRYBUTY
		private String m_strOpisWiersza = "";
		/// <summary>
		/// Shared by TRESC and TRESC_2_XML, which differ only in whether other tables are updated.
		/// </summary>
		private String m_strTrescWiersza = "";
		private bool m_bFlagaZadanie = false;
		private bool m_bFlagaWydatkiPersonelu = false;
		private bool m_bFlagaWydatkiPosrednie = false;
		private bool m_bFlagaWydatkiOgolem = false;
		private bool m_bFlagaVAT = false;
		private bool m_bFlagaCross = false;
		private bool m_bFlagaWkladNiepieniezny = false;
		private bool m_bFlagaPomocPubliczna = false;		
		//
		private decimal m_dWydatkiWnioskowane = System.Convert.ToDecimal(0);
		private decimal m_dWydatkiOkres = System.Convert.ToDecimal(0);
		private decimal m_dWydatkiKwalPoczatek = System.Convert.ToDecimal(0);
		private String m_strLP = "";		
		#endregion ATRYBUTY
		//
		public CPostepFinansowyPozycja()
		{ }	
		//
		#region PROPERTY
        [XmlElement("OPIS")]
        public String OPIS
        {
            get 
            {
                return this.m_strOpisWiersza;
            }
            set 
            {
                this.m_strOpisWiersza = value;
            }
        }

        /// <summary>
        /// XmlIgnore'd so that loading goes through TRESC_2_XML and never touches the other tables.
        /// </summary>
        [XmlIgnore]
        public String TRESC
        {
            get
            {
                return m_strTrescWiersza;
            }
            set
            {
                m_strTrescWiersza = value;
                //Synchronizuj z tabelą POSTĘPÓW RZECZOWYCH
                foreach (CPostepRzeczowyPozycja pozp in PARENT.PostepRzeczowy)
                {
                    if (pozp.OPIS == OPIS) pozp.TRESC = value;
                }
                //Synchronizuj z tabelą ZESTAWIENA POZ. FINANSOWYCH
                foreach (CZestawienieDokumentowPozycja zestp in PARENT.ZestawienieDokumentow)
                {
                    if (zestp.OPIS == OPIS) zestp.TRESC = value;
                }
            }
        }
        
        [XmlElement("TRESC")]
        public String TRESC_2_XML
        {
            get { return m_strTrescWiersza; }
            set { m_strTrescWiersza = value; }
        }
        
        [XmlElement("FLAGA_ZADANIE")]
        public bool FLAGA_ZADANIE
        {
            get
            {
                return this.m_bFlagaZadanie;
            }
            set 
            {
                this.m_bFlagaZadanie = value;
            }
        }

        [XmlElement("FLAGA_WYDATKI_PERSONELU")]
        public bool FLAGA_WYDATKI_PERSONELU
        {
            get
            {
                return this.m_bFlagaWydatkiPersonelu;
            }
            set 
            {
                this.m_bFlagaWydatkiPersonelu = value;
            }
        }
        
        [XmlElement("FLAGA_WYDATKI_POSREDNIE")]
        public bool FLAGA_WYDATKI_POSREDNIE
        {
            get
            {
                return this.m_bFlagaWydatkiPosrednie;
            }
            set 
            {
                this.m_bFlagaWydatkiPosrednie = value;
            }
        }

        [XmlElement("FLAGA_WYDATKI_OGOLEM")]
        public bool FLAGA_WYDATKI_OGOLEM
        {
            get 
            {
                return this.m_bFlagaWydatkiOgolem;
            }
            set
            {
                this.m_bFlagaWydatkiOgolem = value;
            }
        }

        [XmlElement("FLAGA_VAT")]
        public bool FLAGA_VAT
        {
            get 
            {
                return this.m_bFlagaVAT;
            }
            set 
            {
                this.m_bFlagaVAT = value;
            }
        }

        [XmlElement("FLAGA_CROSS")]
        public bool FLAGA_CROSS
        {
            get 
            {
                return this.m_bFlagaCross;
            }
            set 
            {
                this.m_bFlagaCross = value;
            }
        }

        [XmlElement("FLAGA_WKLAD_NIEPIENIEZNY")]
        public bool FLAGA_WKLAD_NIEPIENIEZNY
        {
            get 
            {
                return this.m_bFlagaWkladNiepieniezny;
            }
            set 
            {
                this.m_bFlagaWkladNiepieniezny = value;
            }
        }


        [XmlIgnore()]
        public Decimal WYDATKI_WNIOSKOWANE
        {
            get
            {
                return m_dWydatkiWnioskowane;
            }
            set
            {
                // Zero is accepted; only negatives throw, leaving the field unchanged.
                if (value<0)
                    throw new Exception("Wartość musi być dodatnia");
                m_dWydatkiWnioskowane = value;
                // On the totals row the value is stored as typed. On any other row the totals are
                // rebuilt, which overwrites whatever was typed into the totals row before.
                if (!FLAGA_WYDATKI_OGOLEM)
                {
                    WyliczOgolem();
                }
            }            
        }

        /// <summary>
        /// Zeroes the totals row, then adds the three amounts of every row flagged as task or
        /// indirect. Personnel, VAT, cross-financing, in-kind and public-aid rows are not added.
        /// Example: task rows with a period amount of 100 and 50 plus an indirect row with 20 give
        /// a totals period amount of 170. It writes the fields directly, so it neither recurses
        /// through the setters nor re-checks signs.
        /// </summary>
        private void  WyliczOgolem()
        {
 	        CPostepFinansowyPozycja ogolem = PARENT.DajWierszPostepFinansowy_KosztyOgolem();
            // The reset is needed because the loop only adds. Without it, each edit would pile the
            // sums on top of the previous totals.
            ogolem.m_dWydatkiKwalPoczatek =0;
            ogolem.m_dWydatkiOkres=0;
            ogolem.m_dWydatkiWnioskowane=0;
            foreach(CPostepFinansowyPozycja poz in PARENT.PostepFinansowy)
            {
                // A row flagged both as task and as indirect is still added once.
                if (poz.FLAGA_ZADANIE || poz.FLAGA_WYDATKI_POSREDNIE )
                {
                    ogolem.m_dWydatkiKwalPoczatek += poz.m_dWydatkiKwalPoczatek;
                    ogolem.m_dWydatkiOkres += poz.m_dWydatkiOkres;
                    ogolem.m_dWydatkiWnioskowane += poz.m_dWydatkiWnioskowane;
                }
            }
        }

        [XmlElement("WYDATKI_WNIOSKOWANE")]
        public String WYDATKI_WNIOSKOWANE_2_XML
        {
            get 
            {
                return CConvert.DecimalToString(m_dWydatkiWnioskowane);
            }
            set
            {
                m_dWydatkiWnioskowane = CConvert.StringToDecimal(value);
            }
        }

        [XmlIgnore()]
        public Decimal WYDATKI_OKRES
        {
            get
            {
                return m_dWydatkiOkres;
            }
            set
            {
                if (value<0)
                    throw new Exception("Wartość musi być dodatnia");
                m_dWydatkiOkres =value ;
                if(!FLAGA_WYDATKI_OGOLEM)
                {
                    WyliczOgolem();
                }
                // This runs on the totals row too, so typing a period amount there goes straight
                // to the parent.
                PrzeniesDo29();
            }
        }

        private void PrzeniesDo29()
        {            
            // Reads the totals row after any rebuild above, so the parent receives the freshly
            // summed period amount.
            CPostepFinansowyPozycja ogolem = PARENT.DajWierszPostepFinansowy_KosztyOgolem();
            PARENT.KWOTA_KWALI = ogolem.WYDATKI_OKRES;
        }
        
        [XmlElement("WYDATKI_OKRES", IsNullable = false)]
        public String WYDATKI_OKRES_2_XML
        {            
            get 
            {
                return CConvert.DecimalToString(m_dWydatkiOkres);
            }
            set
            {
                // No recalculation on load, so the totals row keeps the value stored in the file
                // even if it no longer matches the sum of its rows.
                m_dWydatkiOkres = CConvert.StringToDecimal(value);
            }
        }

        [XmlIgnore()]
        public decimal WYDATKI_KWAL_POCZATEK
        {
            get
            {
                return m_dWydatkiKwalPoczatek;
            }
            set
            {
                if (value<0)
                    throw new Exception("Wartość musi być dodatnia");
                m_dWydatkiKwalPoczatek = value;
                if (!FLAGA_WYDATKI_OGOLEM)
                {
                    WyliczOgolem();
                }
            }
        }

        [XmlElement("WYDATKI_KWAL_POCZATEK")]
        public String WYDATKI_KWAL_POCZATEK_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dWydatkiKwalPoczatek);
            }
            set
            {
                m_dWydatkiKwalPoczatek = CConvert.StringToDecimal(value);
            }
        }

        [XmlIgnore()]
        public decimal PROCENT_REALIZACJI
        {
            get 
            {
                // Computes (period + amount at start) / requested * 100. For example, (30 + 20) /
                // 200 * 100 = 25. The zero check returns 0 instead of letting decimal division
                // throw DivideByZeroException.
                if (this.WYDATKI_WNIOSKOWANE != 0)
                {
                    return (WYDATKI_OKRES+WYDATKI_KWAL_POCZATEK) / WYDATKI_WNIOSKOWANE*100;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Numbering is stored and set from outside, unlike CUzyskanyPrzychodPozycja, which derives
        /// its LP from the row's position.
        /// </summary>
        [XmlElement("LP")]
        public String LP_2_RAP
        {
            get { return m_strLP; }
            set { m_strLP = value; }
        }

        /// <summary>
        /// Serialized like the other flags but not read by WyliczOgolem, so it does not affect the
        /// totals.
        /// </summary>
        [XmlElement("FLAGA_POMOC_PUBLICZNA")]
        public bool FLAGA_POMOC_PUBLICZNA
        {
            get { return m_bFlagaPomocPubliczna; }
            set { m_bFlagaPomocPubliczna = value; }
        }
        #endregion
	}
}
