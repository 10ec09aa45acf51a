/*
 * Holds one payment application as the root XmlSerializer document and validates it. Typed
 * properties marked XmlIgnore are paired with string or array twins that carry the XML form,
 * converting through CConvert or copying lists to arrays and back while pointing each row's PARENT
 * at this object. Inicjuj builds a blank application with the template rows that later lookups and
 * totals rely on, such as the summary row ending each financial list. The active row list is
 * chosen from flags and methods on OProjekt, so OProjekt must be set first. Sprawdz runs the
 * section checks in fixed order, collecting errors and warnings separately.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using GWOPConversion;

using OMUtils;
using OMDictionaries;
using BravaTor;
using GWPBaseObj;
using VelvoTra;

namespace GWPIGObj
{
    // Nowa struktura XML - IG
	[System.Xml.Serialization.XmlRootAttribute("WNIOSEK", IsNullable=false)]
	public class CWniosek : CWniosekBase
	{
        /// <summary>
        /// Composite number pattern with five placeholders, filled by the INSTYTUCJE_NUMER_WNIOSKU
        /// getter in the order IDWP, REG, NRK, ROK, NR. For example IDWP "WNP-A", REG "B", NRK "C",
        /// ROK "D" and NR "01" give "WNP-A-B-C/D-01". The field is public, static and not readonly,
        /// so assigning it changes the format for every instance in the process.
        /// </summary>
        public static string FORMAT_NUMER_UMOWY = "{0}-{1}-{2}/{3}-{4}";
        /// <summary>
        /// Beneficiary section. Inicjuj fills it with a new CBeneficjent that already has a bank
        /// and two contact persons, and SprawdzBeneficjenta reads OBank and both persons directly,
        /// so those sub-objects must be present before validation runs.
        /// </summary>
        private CBeneficjent m_objBeneficjent;
        /// <summary>
        /// Backing store for the schedule rows; it stays null until the Harmonogram getter first
        /// creates it.
        /// </summary>
        private List<CPozycjaHarmonogram> m_listHarmonogram;

        [XmlElement("BENEFICJENT")]
		public CBeneficjent OBeneficjent
		{
            get
            {
                return m_objBeneficjent;
			}
			set
			{
				m_objBeneficjent = value;
			}
		}

		/// <summary>
		/// Working list of schedule rows used by the rest of the class; the XML form goes through
		/// HarmonogramPozycje2XML instead, so this property is excluded from serialisation.
		/// </summary>
		[XmlIgnore]
		public List<CPozycjaHarmonogram> Harmonogram
		{
			get
			{
				// Lazy creation means a reader never gets null: even after the setter is given
				// null, the next read replaces it with a new empty list.
				if (m_listHarmonogram == null)
				{
                    m_listHarmonogram = new List<CPozycjaHarmonogram>();
				}

				return m_listHarmonogram;
			}
			set
			{
				m_listHarmonogram = value;
			}
		}

		/// <summary>
		/// Array bridge that lets XmlSerializer write and read the schedule as repeated HARMONOGRAM
		/// elements. Every list in this class is exposed the same way: an XmlIgnore List for code
		/// and an array property for XML. The getter hands the serializer a snapshot, and the
		/// setter rebuilds the list from the array it receives.
		/// </summary>
		[XmlElement("HARMONOGRAM")]
		public CPozycjaHarmonogram[] HarmonogramPozycje2XML
		{
			get
			{
                // The array is a fresh copy sized to the current count, so resizing or replacing
                // array slots does not touch the list, although the row objects themselves are
                // shared with it.
                CPozycjaHarmonogram[] pozycje = new CPozycjaHarmonogram[Harmonogram.Count];
                Harmonogram.CopyTo(pozycje);
				return pozycje;
			}
			set
			{
				// A null array leaves the current rows untouched instead of clearing them.
				if (value == null) return;
                CPozycjaHarmonogram[] pozycje = (CPozycjaHarmonogram[])value;
                if (Harmonogram == null)
                    Harmonogram = new List<CPozycjaHarmonogram>();
                // Clearing first makes each assignment replace the rows rather than append to
                // whatever the list already held.
                Harmonogram.Clear();
                foreach (CPozycjaHarmonogram pozycja in pozycje)
				{
                    // Each row loaded from XML gets its back-reference to this application here,
                    // because the serializer itself does not set PARENT.
                    pozycja.PARENT = this;
					Harmonogram.Add(pozycja);
				}
			}
		}

        #region INSTYTUCJA


        /// <summary>
        /// Institution section fields. Strings start empty and amounts start at zero, so a freshly
        /// built application already has a value for every attribute the serializer writes.
        /// </summary>
        private DateTime? m_dtInstytucjeDataWplywu = null;
        private String m_strInstytucjePodpis = "";
        private String m_strInstytucjeNumerWnioskuIDWP = "";
        private String m_strInstytucjeNumerWniosku = "";
        private String m_strInstytucjeNumerWnioskuREG = "";
        private String m_strInstytucjeNumerWnioskuNRK = "";
        private String m_strInstytucjeNumerWnioskuROK = "";
        private String m_strInstytucjeNumerWnioskuNR = "";
        
        /// <summary>
        /// The typed setters of this amount and the next three reject negative values, while their
        /// _2_XML twins write the same fields directly without that check.
        /// </summary>
        private decimal m_dInstutucjaKwotaWydatkowKwalWniosek = Convert.ToDecimal(0);
        private decimal m_dInstutucjaKwotaWydatkowKwalWniosekPP = Convert.ToDecimal(0);

        private decimal m_dInstutucjaKwotaWydatkowWkladUE = Convert.ToDecimal(0);
        private decimal m_dInstutucjaKwotaWydatkowDofinansowanie = Convert.ToDecimal(0);
        private decimal m_dInstutucjaKwotaWydatkowDofinansowanieUE = Convert.ToDecimal(0);

        /// <summary>
        /// The payment amounts in this group have no sign check in either setter.
        /// </summary>
        private decimal m_dInstytucjePlatnoscZaliczkowa = Convert.ToDecimal(0);
        private decimal m_dInstytucjePlatnoscKoncowa = Convert.ToDecimal(0);
        private decimal m_dInstytucjeNierozliczonaZaliczka = Convert.ToDecimal(0);
        private decimal m_dInstytucjeOgolna = Convert.ToDecimal(0);

        private String m_strInstytucjeNIP = "";
        private DateTime? m_dtInstytucjeDataZatw = null;
        private Decimal m_dInstytucje23A = System.Convert.ToDecimal(0);

        /// <summary>
        /// Typed view of the receipt date. An XML attribute cannot hold a nullable DateTime, so the
        /// string twin below converts through CConvert in both directions.
        /// </summary>
        [XmlIgnore]
        public DateTime? INSTYTUCJE_DATA_WPLYWU { get { return m_dtInstytucjeDataWplywu; } set { m_dtInstytucjeDataWplywu = value; } }

        [XmlAttribute("INSTYTUCJE_DATA_WPLYWU")]
        public string INSTYTUCJE_DATA_WPLYWU_2_XML
        {
            get
            {
                return CConvert.NullableDateToString(m_dtInstytucjeDataWplywu);
            }
            set
            {
                m_dtInstytucjeDataWplywu = CConvert.StringToNullableDate(value);
            }
        }
      
        /// <summary>
        /// Serialised as a plain string attribute with no conversion.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_PODPIS")]
        public String INSTYTUCJE_PODPIS { get { return m_strInstytucjePodpis; } set { m_strInstytucjePodpis = value; } }
        /// <summary>
        /// Derived, never stored: it takes the project contract number and replaces every
        /// occurrence of "UDA-" with "WNP-", so "UDA-X-1" reads as "WNP-X-1". It reads OProjekt, so
        /// the project must be set before this or INSTYTUCJE_NUMER_WNIOSKU is read.
        /// </summary>
        [XmlIgnore]
        public String INSTYTUCJE_NUMER_WNIOSKU_IDWP { get { return OProjekt.PROJEKT_NUMER_UMOWY_IDWP.Replace("UDA-", "WNP-");} }
        /// <summary>
        /// The getter always rebuilds the number from INSTYTUCJE_NUMER_WNIOSKU_IDWP and the four
        /// part fields through FORMAT_NUMER_UMOWY. A value read back from XML goes into
        /// m_strInstytucjeNumerWniosku, which this getter does not read, so the part attributes
        /// serialised next to it decide what the property returns.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU")]
        public String INSTYTUCJE_NUMER_WNIOSKU { get { return String.Format(FORMAT_NUMER_UMOWY, INSTYTUCJE_NUMER_WNIOSKU_IDWP, m_strInstytucjeNumerWnioskuREG, m_strInstytucjeNumerWnioskuNRK, m_strInstytucjeNumerWnioskuROK, m_strInstytucjeNumerWnioskuNR); } set { m_strInstytucjeNumerWniosku = value; } }
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_REG")]
        public String INSTYTUCJE_NUMER_WNIOSKU_REG { get { return m_strInstytucjeNumerWnioskuREG; } set { m_strInstytucjeNumerWnioskuREG = value; } }
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_NRK")]
        public String INSTYTUCJE_NUMER_WNIOSKU_NRK { get { return m_strInstytucjeNumerWnioskuNRK; } set { m_strInstytucjeNumerWnioskuNRK = value; } }
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_ROK")]
        public String INSTYTUCJE_NUMER_WNIOSKU_ROK { get { return m_strInstytucjeNumerWnioskuROK; } set { m_strInstytucjeNumerWnioskuROK = value; } }
        /// <summary>
        /// Last part of the application number. SprawdzInstytucje expects exactly two digits
        /// forming a value of at least 1 when this field is not empty.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_NR")]
        public String INSTYTUCJE_NUMER_WNIOSKU_NR { get { return m_strInstytucjeNumerWnioskuNR; } set { m_strInstytucjeNumerWnioskuNR = value; } }

        /// <summary>
        /// Qualified amount covered by the application. SprawdzInstytucje subtracts the
        /// co-financing amount from it and expects the difference in the private row of the
        /// funding-source table. Zero passes the check here; only values below zero throw.
        /// </summary>
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_KWALI_WNIOSEK { get { return m_dInstutucjaKwotaWydatkowKwalWniosek; } set { if (value < 0) throw new Exception("Wartość musi być dodatnia"); m_dInstutucjaKwotaWydatkowKwalWniosek = value; } }
        [XmlAttribute("INSTYTUCJE_KWOTA_KWALI_WNIOSEK")]
        public string INSTYTUCJE_KWOTA_KWALI_WNIOSEK_2_XML { get { return CConvert.DecimalToString(m_dInstutucjaKwotaWydatkowKwalWniosek); } set { m_dInstutucjaKwotaWydatkowKwalWniosek = CConvert.StringToDecimal(value); } }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_KWALI_WNIOSEK_PP { get { return m_dInstutucjaKwotaWydatkowKwalWniosekPP; } set { if (value < 0) throw new Exception("Wartość musi być dodatnia"); m_dInstutucjaKwotaWydatkowKwalWniosekPP = value; } }
        [XmlAttribute("INSTYTUCJE_KWOTA_KWALI_WNIOSEK_PP")]
        public string INSTYTUCJE_KWOTA_KWALI_WNIOSEK_PP_2_XML { get { return CConvert.DecimalToString(m_dInstutucjaKwotaWydatkowKwalWniosekPP); } set { m_dInstutucjaKwotaWydatkowKwalWniosekPP = CConvert.StringToDecimal(value); } }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_WYDATKOW_UE { get { return m_dInstutucjaKwotaWydatkowWkladUE; } set { if (value < 0) throw new Exception("Wartość musi być dodatnia"); m_dInstutucjaKwotaWydatkowWkladUE = value; } }
        [XmlAttribute("INSTYTUCJE_KWOTA_WYDATKOW_UE")]
        public string INSTYTUCJE_KWOTA_WYDATKOW_UE_2_XML { get { return CConvert.DecimalToString(m_dInstutucjaKwotaWydatkowWkladUE); } set { m_dInstutucjaKwotaWydatkowWkladUE = CConvert.StringToDecimal(value); } }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE { get { return m_dInstutucjaKwotaWydatkowDofinansowanie; } set { if (value < 0) throw new Exception("Wartość musi być dodatnia"); m_dInstutucjaKwotaWydatkowDofinansowanie = value; } }
        [XmlAttribute("INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE")]
        public string INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_2_XML { get { return CConvert.DecimalToString(m_dInstutucjaKwotaWydatkowDofinansowanie); } set { m_dInstutucjaKwotaWydatkowDofinansowanie = CConvert.StringToDecimal(value); } }

        /// <summary>
        /// Besides storing the EU co-financing amount, the setter copies the value into both the
        /// qualified and the total column of the funding-source row flagged FLAGA_WSP_EFRR. Setting
        /// 600 therefore leaves that row at 600 and 600. The XML twin below writes only the field,
        /// so after loading, that row keeps its own serialised amounts.
        /// </summary>
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE { get { return m_dInstutucjaKwotaWydatkowDofinansowanieUE; } set {
            if (value < 0) throw new Exception("Wartość musi być dodatnia");
            m_dInstutucjaKwotaWydatkowDofinansowanieUE = value;
            // Relies on InicjujZrodlaSfinansowania or deserialisation having created the EFRR row;
            // the lookup returns null when no row has that flag.
            CInstytucjeZrodlaSfinansowania efrr = ZrodlaFinansowaniaDajWierszEFRR();
            efrr.KWOTA_WYDATKOW_KWAL = value;
            efrr.KWOTA_WYDATKOW_OGOLEM = value;
        
        } }
        [XmlAttribute("INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE")]
        public string INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE_2_XML { get { return CConvert.DecimalToString(m_dInstutucjaKwotaWydatkowDofinansowanieUE); } set { m_dInstutucjaKwotaWydatkowDofinansowanieUE = CConvert.StringToDecimal(value); } }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA { get { return m_dInstytucjePlatnoscZaliczkowa; } set { m_dInstytucjePlatnoscZaliczkowa = value; } }
        [XmlAttribute("INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA")]
        public string INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA_2_XML { get { return CConvert.DecimalToString(m_dInstytucjePlatnoscZaliczkowa); } set { m_dInstytucjePlatnoscZaliczkowa = CConvert.StringToDecimal(value); } }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_PLATNOSC_KONCOWA { get { return m_dInstytucjePlatnoscKoncowa; } set { m_dInstytucjePlatnoscKoncowa = value; } }
        [XmlAttribute("INSTYTUCJE_KWOTA_PLATNOSC_KONCOWA")]
        public string INSTYTUCJE_KWOTA_PLATNOSC_KONCOWA_2_XML { get { return CConvert.DecimalToString(m_dInstytucjePlatnoscKoncowa); } set { m_dInstytucjePlatnoscKoncowa = CConvert.StringToDecimal(value); } }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_NIEROZLICZONA_ZALICZKA { get { return m_dInstytucjeNierozliczonaZaliczka; } set { m_dInstytucjeNierozliczonaZaliczka = value; } }
        [XmlAttribute("INSTYTUCJE_KWOTA_NIEROZLICZONA_ZALICZKA")]
        public string INSTYTUCJE_KWOTA_NIEROZLICZONA_ZALICZKA_2_XML { get { return CConvert.DecimalToString(m_dInstytucjeNierozliczonaZaliczka); } set { m_dInstytucjeNierozliczonaZaliczka = CConvert.StringToDecimal(value); } }

        /// <summary>
        /// Computed total of the final and advance payments, for example 700 + 300 = 1000. The XML
        /// setter below stores into m_dInstytucjeOgolna, which this getter does not read, so the
        /// serialised total is always recomputed from the two payments when written.
        /// </summary>
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_OGOLNA { get { return m_dInstytucjePlatnoscKoncowa + m_dInstytucjePlatnoscZaliczkowa; } }
        [XmlAttribute("INSTYTUCJE_KWOTA_OGOLNA")]
        public string INSTYTUCJE_KWOTA_OGOLNA_2_XML { get { return CConvert.DecimalToString(this.INSTYTUCJE_KWOTA_OGOLNA); } set { m_dInstytucjeOgolna = CConvert.StringToDecimal(value); } }

        /// <summary>
        /// Public field kept out of XML so the object appears only once, as the
        /// INSTYTUCJE_ZESTAWIENIE element through the property below.
        /// </summary>
        [XmlIgnore]
        public CInstytucjeZestawienieDokumentow m_objInstytucjeZestawienie;
        [XmlElement("INSTYTUCJE_ZESTAWIENIE")]
        public CInstytucjeZestawienieDokumentow OInstytucjaZestawienie { get { return m_objInstytucjeZestawienie; } set { m_objInstytucjeZestawienie = value; } }

        [XmlAttribute("INSTYTUCJE_NIP")]
        public String INSTYTUCJE_NIP{get { return m_strInstytucjeNIP; }set { m_strInstytucjeNIP = value; }}
        [XmlIgnore]
        public DateTime? INSTYTUCJE_DATA_ZATW { get { return m_dtInstytucjeDataZatw; } set { m_dtInstytucjeDataZatw = value; } }

        [XmlAttribute("INSTYTUCJE_DATA_ZATW")]
        public string INSTYTUCJE_DATA_ZATW_2_XML
        {
            get
            {
                return CConvert.NullableDateToString(m_dtInstytucjeDataZatw);
            }
            set
            {
                m_dtInstytucjeDataZatw = CConvert.StringToNullableDate(value);
            }
        }

        /// <summary>
        /// Amount for point 23a. SprawdzInstytucje compares it with the gross total in the summary
        /// row of the active document list and uses it against the private row's total column.
        /// </summary>
        [XmlIgnore]
        public Decimal INSTYTUCJE_KWOTA_23A{get { return m_dInstytucje23A; }set { m_dInstytucje23A = value; }}
        [XmlAttribute("INSTYTUCJE_KWOTA_23A")]
       public string INSTYTUCJE_KWOTA_23A_2_XML { get { return CConvert.DecimalToString(m_dInstytucje23A); } set { m_dInstytucje23A = CConvert.StringToDecimal(value); } }

        
        /// <summary>
        /// Settlement rows; Inicjuj seeds three of them through InicjujRozliczenie.
        /// </summary>
        private List<CInstytucjeRozliczenie> m_listRozliczenieKwotyWkladu;

        [XmlIgnore]
        public List<CInstytucjeRozliczenie> RozliczenieKwotyWkladu
        {
            get
            {
                if (m_listRozliczenieKwotyWkladu == null)
                {
                    m_listRozliczenieKwotyWkladu = new List<CInstytucjeRozliczenie>();
                }

                return m_listRozliczenieKwotyWkladu;
            }
            set
            {
                m_listRozliczenieKwotyWkladu = value;
            }
        }

        /// <summary>
        /// Same array bridge as the schedule. No null test is needed before Clear because the list
        /// getter creates the list on demand.
        /// </summary>
        [XmlElement("ROZLICZENIE")]
        public CInstytucjeRozliczenie[] RozliczenieKwotyWkladuPozycje2XML
        {
                get
            {
                CInstytucjeRozliczenie[] pozycje = new CInstytucjeRozliczenie[RozliczenieKwotyWkladu.Count];
                RozliczenieKwotyWkladu.CopyTo(pozycje);
                return pozycje;
                 }
			set
			{
				if (value == null) return;
				CInstytucjeRozliczenie[] pozycje = (CInstytucjeRozliczenie[])value;
				RozliczenieKwotyWkladu.Clear();
				foreach (CInstytucjeRozliczenie pozycja in pozycje)
				{
                    pozycja.PARENT = this;
					RozliczenieKwotyWkladu.Add(pozycja);
				}
			}
		}

        /// <summary>
        /// Seeds the settlement table with three rows in order, flagged FLAGA_1, FLAGA_2 and
        /// FLAGA_4 respectively, each with the matching description and ordinal constants and a
        /// back-reference to this application. No row with a third flag is created here. Inicjuj
        /// calls it once on an empty list; a second call would append another three rows.
        /// </summary>
        private void InicjujRozliczenie()
        {
            CInstytucjeRozliczenie rozliczenie1 = new CInstytucjeRozliczenie();
            rozliczenie1.FLAGA_1 = true;
            rozliczenie1.OPIS = CInstytucjeRozliczenie.OPIS_1;
            rozliczenie1.LP = CInstytucjeRozliczenie.LP_1;
            rozliczenie1.PARENT = this;
            RozliczenieKwotyWkladu.Add(rozliczenie1);

            CInstytucjeRozliczenie rozliczenie2 = new CInstytucjeRozliczenie();
            rozliczenie2.FLAGA_2 = true;
            rozliczenie2.OPIS = CInstytucjeRozliczenie.OPIS_2;
            rozliczenie2.LP = CInstytucjeRozliczenie.LP_2;
            rozliczenie2.PARENT = this;
            RozliczenieKwotyWkladu.Add(rozliczenie2);

            CInstytucjeRozliczenie rozliczenie4 = new CInstytucjeRozliczenie();
            rozliczenie4.FLAGA_4 = true;
            rozliczenie4.OPIS = CInstytucjeRozliczenie.OPIS_4;
            rozliczenie4.LP = CInstytucjeRozliczenie.LP_4;
            rozliczenie4.PARENT = this;
            RozliczenieKwotyWkladu.Add(rozliczenie4);
        }
        #endregion

        #region DOCHOD_UZYSKANY  

        /// <summary>
        /// Interest earned. The typed setter rejects negatives; the element twin below converts
        /// through CConvert without that check.
        /// </summary>
        private decimal m_dWartoscOdsetki = Convert.ToDecimal(0);

        [XmlIgnore]
        public decimal DOCHOD_UZYSKANY_ODSETKI { get { return m_dWartoscOdsetki; } set { if (value < 0) throw new Exception("Wartość musi być dodatnia");m_dWartoscOdsetki = value; } }
        [XmlElement("DOCHOD_UZYSKANY_ODSETKI")]
        public string DOCHOD_UZYSKANY_ODSETKI_2_XML { get { return CConvert.DecimalToString(m_dWartoscOdsetki); } set { m_dWartoscOdsetki = CConvert.StringToDecimal(value); } }
       
        /// <summary>
        /// Income rows. Validation requires a description on each row and requires the list to be
        /// empty in report mode.
        /// </summary>
        private List<CPozycjaDochodUzyskany> m_listDochodUzyskany;
        
        [XmlIgnore]
        public List<CPozycjaDochodUzyskany> DochodUzyskany
        {
            get
            {
                if (m_listDochodUzyskany == null)
                {
                    m_listDochodUzyskany = new List<CPozycjaDochodUzyskany>();
                }

                return m_listDochodUzyskany;
            }
            set
            {
                m_listDochodUzyskany = value;
            }
        }

        /// <summary>
        /// Array bridge for the DOCHOD_UZYSKANY elements, following the same replace-and-reparent
        /// pattern as the schedule.
        /// </summary>
        [XmlElement("DOCHOD_UZYSKANY")]
        public CPozycjaDochodUzyskany[] DochodUzyskanyPozycje2XML
        {
            get
            {
                CPozycjaDochodUzyskany[] pozycje = new CPozycjaDochodUzyskany[DochodUzyskany.Count];
                DochodUzyskany.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaDochodUzyskany[] pozycje = (CPozycjaDochodUzyskany[])value;
                if (DochodUzyskany == null)
                    DochodUzyskany = new List<CPozycjaDochodUzyskany>();
                DochodUzyskany.Clear();
             
                foreach (CPozycjaDochodUzyskany pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    DochodUzyskany.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Appends a blank income row at the end of the list.
        /// </summary>
        public void DodajDochodUzyskany()
        {
            DodajDochodUzyskany(null);
        }

        /// <summary>
        /// Creates a blank row with PARENT already set and either appends it (null argument) or
        /// inserts it at the position of the given row, pushing that row down. With rows A, B, C
        /// and B passed in, the result is A, new, B, C. A row that is not in the list gives IndexOf
        /// -1, and Insert then throws ArgumentOutOfRangeException.
        /// </summary>
        public void DodajDochodUzyskany(CPozycjaDochodUzyskany pozycja)
        {
            CPozycjaDochodUzyskany nowaPozycja = new CPozycjaDochodUzyskany();
            nowaPozycja.PARENT = this;
            if (pozycja == null)
                DochodUzyskany.Add(nowaPozycja);
            else
            {
                int indeks = DochodUzyskany.IndexOf(pozycja);
                DochodUzyskany.Insert(indeks, nowaPozycja);
            }
        }

        /// <summary>
        /// Sums WARTOSC over all income rows on every read; an empty list gives 0.
        /// </summary>
        [XmlIgnore]
        public decimal DOCHOD_UZYSKANY_SUMA
        {
            get
            {
                decimal suma = new decimal(0);
                foreach (CPozycjaDochodUzyskany pozycja in DochodUzyskany)
                {
                    suma += pozycja.WARTOSC;
                }
                return suma;
            }
        }

        #endregion

        #region PROJEKT

        /// <summary>
        /// Project section. Many members read its flags to choose the active list or to gate
        /// checks, so it must be set before them.
        /// </summary>
        private CProjekt m_objProjekt;
        [XmlElement("PROJEKT")]
		public CProjekt OProjekt
        {
            get
            {
                return m_objProjekt;
			}
			// The setter dereferences the value to set PARENT, so assigning null throws
			// NullReferenceException.
			set
			{
				m_objProjekt = value;
                m_objProjekt.PARENT = this;
			}
		}
        
        #endregion

        #region WSKAZNIKI
        /// <summary>
        /// Product indicator rows. SprawdzPrzebieg checks name, unit and achieved values on each of
        /// them.
        /// </summary>
        private List<CPozycjaWskaznikProduktu> m_listWskaznikiProduktu;

        [XmlIgnore]
        public List<CPozycjaWskaznikProduktu> WskaznikiProduktu
        {
            get
            {
                if (m_listWskaznikiProduktu == null)
                {
                    m_listWskaznikiProduktu = new List<CPozycjaWskaznikProduktu>();
                }

                return m_listWskaznikiProduktu;
            }
            set
            {
                m_listWskaznikiProduktu = value;
            }
        }

        /// <summary>
        /// Array bridge for WSKAZNIKI_PRODUKTU elements, with the same replace-and-reparent
        /// behaviour as the other lists.
        /// </summary>
        [XmlElement("WSKAZNIKI_PRODUKTU")]
        public CPozycjaWskaznikProduktu[] WskaznikiProduktuPozycje2XML
        {
            get
            {
                CPozycjaWskaznikProduktu[] pozycje = new CPozycjaWskaznikProduktu[WskaznikiProduktu.Count];
                WskaznikiProduktu.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaWskaznikProduktu[] pozycje = (CPozycjaWskaznikProduktu[])value;
                if (WskaznikiProduktu == null)
                    WskaznikiProduktu = new List<CPozycjaWskaznikProduktu>();
                WskaznikiProduktu.Clear();

                foreach (CPozycjaWskaznikProduktu pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    WskaznikiProduktu.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Appends one new blank row at the end of the list and does not return it; the argument
        /// does not affect where the row goes.
        /// </summary>
        public void WskaznikiProduktuDodajWiersz(CPozycjaWskaznikProduktu pozycja)
        {
            CPozycjaWskaznikProduktu nowaPozycja = new CPozycjaWskaznikProduktu();
            WskaznikiProduktu.Add(nowaPozycja);
        }

        /// <summary>
        /// Result indicator rows. SprawdzPrzebieg validates them only when OProjekt.PRIOR9_INNI is
        /// true and otherwise requires the list to be empty.
        /// </summary>
        private List<CPozycjaWskaznikRezultatu> m_listWskaznikiRezultatu;

        [XmlIgnore]
        public List<CPozycjaWskaznikRezultatu> WskaznikiRezultatu
        {
            get
            {
                if (m_listWskaznikiRezultatu == null)
                {
                    m_listWskaznikiRezultatu = new List<CPozycjaWskaznikRezultatu>();
                }

                return m_listWskaznikiRezultatu;
            }
            set
            {
                m_listWskaznikiRezultatu = value;
            }
        }

        [XmlElement("WSKAZNIKI_REZULTATU")]
        public CPozycjaWskaznikRezultatu[] WskaznikiRezultatuPozycje2XML
        {
            get
            {
                CPozycjaWskaznikRezultatu[] pozycje = new CPozycjaWskaznikRezultatu[WskaznikiRezultatu.Count];
                WskaznikiRezultatu.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaWskaznikRezultatu[] pozycje = (CPozycjaWskaznikRezultatu[])value;
                if (WskaznikiRezultatu == null)
                    WskaznikiRezultatu = new List<CPozycjaWskaznikRezultatu>();
                WskaznikiRezultatu.Clear();

                foreach (CPozycjaWskaznikRezultatu pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    WskaznikiRezultatu.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Appends one new blank result row at the end of the list and does not return it.
        /// </summary>
        public void WskaznikiRezultatuDodajWiersz(CPozycjaWskaznikRezultatu pozycja)
        {
            CPozycjaWskaznikRezultatu nowaPozycja = new CPozycjaWskaznikRezultatu();
            WskaznikiRezultatu.Add(nowaPozycja);
        }

        /// <summary>
        /// Free-text section 16; SprawdzPrzebieg requires it to be non-empty except on a first
        /// advance application.
        /// </summary>
        private string m_strNapotkaneProblemyRealizacjaWskaznikow = "";
        [XmlElement("NAPOTKANE_PROBLEMY_REALIZACJA_WSKAZNIKOW")]
        public String NAPOTKANE_PROBLEMY_REALIZACJA_WSKAZNIKOW { get { return m_strNapotkaneProblemyRealizacjaWskaznikow; } set { m_strNapotkaneProblemyRealizacjaWskaznikow = value; } }

        /// <summary>
        /// Counts product rows whose dictionary name is not the empty string, i.e. rows chosen from
        /// the dictionary rather than typed in. Three rows of which two came from the dictionary
        /// give 2.
        /// </summary>
        public int WskaznikiProduktu_PoliczKluczowe()
        {
            int suma = 0;
            foreach (CPozycjaWskaznikProduktu pozycja in WskaznikiProduktu)
            {
                if (pozycja.NAZWA_WSKAZNIKA_SLOWNIK != "")
                    suma++;
            }
            return suma;
        }

        /// <summary>
        /// Same count for result indicators: rows whose dictionary name is not the empty string.
        /// </summary>
        public int WskaznikiRezultatu_PoliczKluczowe()
        {
            int suma = 0;
            foreach (CPozycjaWskaznikRezultatu pozycja in WskaznikiRezultatu)
            {
                if (pozycja.NAZWA_WSKAZNIKA_SLOWNIK != "")
                    suma++;
            }
            return suma;
        }

        #endregion

        #region OSWIADCZENIE

        /// <summary>
        /// Beneficiary declaration. Inicjuj fills its standard wording; SprawdzBeneficjenta reads
        /// PRZECHOWYWANIE and SprawdzZestawienieDokumentow reads FLAGA_VAT_ODLICZANIE, so it must
        /// be set before validation.
        /// </summary>
        private COswiadczenie m_objOswiadczenie;
        [XmlElement("OSWIADCZENIE_BENEFICJENTA")]
        public COswiadczenie OOswiadczenie
        {
            get
            {
                return m_objOswiadczenie;
            }
            set
            {
                m_objOswiadczenie = value;
            }
        }
        
        #endregion

        #region SRODKI FINANSOWE

        /// <summary>
        /// Funding-source rows. Each row is identified by one boolean flag, not by its position,
        /// and the lookup methods below find rows by those flags.
        /// </summary>
        private List<CInstytucjeZrodlaSfinansowania> m_listZrodlaFinansowania;

        [XmlIgnore]
        public List<CInstytucjeZrodlaSfinansowania> ZrodlaFinansowania
        {
            get
            {
                if (m_listZrodlaFinansowania == null)
                {
                    m_listZrodlaFinansowania = new List<CInstytucjeZrodlaSfinansowania>();
                }
                return m_listZrodlaFinansowania;
            }
            set
            {
                m_listZrodlaFinansowania = value;
            }
        }

        /// <summary>
        /// Array bridge for ZRODLA_FINANSOWANIA elements, replacing the list contents and setting
        /// PARENT on every row read.
        /// </summary>
        [XmlElement("ZRODLA_FINANSOWANIA")]
        public CInstytucjeZrodlaSfinansowania[] ZrodlaFinansowaniaPozycje2XML
        {
           get
            {
                CInstytucjeZrodlaSfinansowania[] pozycje = new CInstytucjeZrodlaSfinansowania[ZrodlaFinansowania.Count];
                ZrodlaFinansowania.CopyTo(pozycje);
                return pozycje;
            }
			set
			{
				if (value == null) return;
				CInstytucjeZrodlaSfinansowania[] pozycje = (CInstytucjeZrodlaSfinansowania[])value;
				ZrodlaFinansowania.Clear();
				foreach (CInstytucjeZrodlaSfinansowania pozycja in pozycje)
				{
                    pozycja.PARENT = this;
					ZrodlaFinansowania.Add(pozycja);
				}
			}
            
        }

        /// <summary>
        /// Adds ten rows in a fixed order: WSP, WSP_EFRR, KSP, KSP_BP, KSP_BJST, KSP_IKSP, PRYW,
        /// OGOLEM, OGOLEM_WTYM and OGOLEM_WTYM_EBI, each with exactly one flag set plus its
        /// description and ordinal constants. The flags are what the lookups and validation use.
        /// Calling it again on a filled list appends another ten rows, and each lookup keeps
        /// returning the first match.
        /// </summary>
        public void InicjujZrodlaSfinansowania()
        {
            CInstytucjeZrodlaSfinansowania wsp = new CInstytucjeZrodlaSfinansowania();
            wsp.FLAGA_WSP = true;
            wsp.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_WSP;
            wsp.LP = CInstytucjeZrodlaSfinansowania.LP_WSP;
            wsp.PARENT = this;
            ZrodlaFinansowania.Add(wsp);

            CInstytucjeZrodlaSfinansowania wspefrr = new CInstytucjeZrodlaSfinansowania();
            wspefrr.FLAGA_WSP_EFRR = true;
            wspefrr.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_WSP_EFRR;
            wspefrr.LP = CInstytucjeZrodlaSfinansowania.LP_WSP_EFRR;
            wspefrr.PARENT = this;
            ZrodlaFinansowania.Add(wspefrr);

            CInstytucjeZrodlaSfinansowania ksp = new CInstytucjeZrodlaSfinansowania();
            ksp.FLAGA_KSP = true;
            ksp.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP;
            ksp.LP = CInstytucjeZrodlaSfinansowania.LP_KSP;
            ksp.PARENT = this;
            ZrodlaFinansowania.Add(ksp);

            CInstytucjeZrodlaSfinansowania kspbp = new CInstytucjeZrodlaSfinansowania();
            kspbp.FLAGA_KSP_BP = true;
            kspbp.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP_BP;
            kspbp.LP = CInstytucjeZrodlaSfinansowania.LP_KSP_BP;
            kspbp.PARENT = this;
            ZrodlaFinansowania.Add(kspbp);

            CInstytucjeZrodlaSfinansowania kspbjst = new CInstytucjeZrodlaSfinansowania();
            kspbjst.FLAGA_KSP_BJST = true;
            kspbjst.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP_BJST;
            kspbjst.LP = CInstytucjeZrodlaSfinansowania.LP_KSP_BJST;
            kspbjst.PARENT = this;
            ZrodlaFinansowania.Add(kspbjst);

            CInstytucjeZrodlaSfinansowania kspiks = new CInstytucjeZrodlaSfinansowania();
            kspiks.FLAGA_KSP_IKSP = true;
            kspiks.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP_IKSP;
            kspiks.LP = CInstytucjeZrodlaSfinansowania.LP_KSP_IKSP;
            kspiks.PARENT = this;
            ZrodlaFinansowania.Add(kspiks);

            CInstytucjeZrodlaSfinansowania pryw = new CInstytucjeZrodlaSfinansowania();
            pryw.FLAGA_PRYW = true;
            pryw.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_PRYW;
            pryw.LP = CInstytucjeZrodlaSfinansowania.LP_PRYW;
            pryw.PARENT = this;
            ZrodlaFinansowania.Add(pryw);


            CInstytucjeZrodlaSfinansowania ogolem = new CInstytucjeZrodlaSfinansowania();
            ogolem.FLAGA_OGOLEM = true;
            ogolem.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_OGOLEM;
            ogolem.LP = CInstytucjeZrodlaSfinansowania.LP_OGOLEM;
            ogolem.PARENT = this;
            ZrodlaFinansowania.Add(ogolem);


            CInstytucjeZrodlaSfinansowania ogolemEbi = new CInstytucjeZrodlaSfinansowania();
            ogolemEbi.FLAGA_OGOLEM_WTYM = true;
            ogolemEbi.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_OGOLEM_WTYM;
            ogolemEbi.LP = CInstytucjeZrodlaSfinansowania.LP_OGOLEM_WTYM;
            ogolemEbi.PARENT = this;
            ZrodlaFinansowania.Add(ogolemEbi);


            CInstytucjeZrodlaSfinansowania ogolemEbiWtym = new CInstytucjeZrodlaSfinansowania();
            ogolemEbiWtym.FLAGA_OGOLEM_WTYM_EBI = true;
            ogolemEbiWtym.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_OGOLEM_WTYM_EBI;
            ogolemEbiWtym.LP = CInstytucjeZrodlaSfinansowania.LP_OGOLEM_WTYM_EBI;
            ogolemEbiWtym.PARENT = this;
            ZrodlaFinansowania.Add(ogolemEbiWtym);

        }

        /// <summary>
        /// Linear scan returning the first row with FLAGA_WSP, or null when none exists. The other
        /// lookups follow the same pattern with a different flag, and their callers dereference the
        /// result without a null test.
        /// </summary>
        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszWSP()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_WSP)
                    return pozycja;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszKSP()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_KSP)
                    return pozycja;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszBP()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_KSP_BP)
                    return pozycja;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszBJST()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_KSP_BJST)
                    return pozycja;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszIKS()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_KSP_IKSP)
                    return pozycja;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszOGOLEM()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_OGOLEM)
                    return pozycja;
            }
            return null;
        }

        /// <summary>
        /// Used by the EU co-financing setter to mirror that amount into the EFRR row.
        /// </summary>
        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszEFRR()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_WSP_EFRR)
                    return pozycja;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszPRYW()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_PRYW)
                    return pozycja;
            }
            return null;
        }

        /// <summary>
        /// Matches FLAGA_OGOLEM_WTYM_EBI, the last row InicjujZrodlaSfinansowania adds; none of the
        /// lookups here matches FLAGA_OGOLEM_WTYM.
        /// </summary>
        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszEBI()
        {
            foreach (CInstytucjeZrodlaSfinansowania pozycja in ZrodlaFinansowania)
            {
                if (pozycja.FLAGA_OGOLEM_WTYM_EBI)
                    return pozycja;
            }
            return null;
        }

        #endregion

        #region WNIOSKI KALKULACJE



        /// <summary>
        /// Calculation helpers: each finds one funding-source row by flag and returns one of its
        /// two columns. A missing row makes the lookup return null and the property access throw
        /// NullReferenceException, so the seeded rows must exist.
        /// </summary>
        public decimal InstytucjeZrodlaFinansowania_KSP_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszKSP();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_KWAL);
        }

        public decimal InstytucjeZrodlaFinansowania_KSP_WydatkiOgolem()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszKSP();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_OGOLEM);
        }

        public decimal InstytucjeZrodlaFinansowania_BP_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszBP();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_KWAL);
        }

        public decimal InstytucjeZrodlaFinansowania_BP_WydatkiOgolem()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszBP();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_OGOLEM);
        }

        public decimal InstytucjeZrodlaFinansowania_BJS_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszBJST();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_KWAL);
        }

        /// <summary>
        /// Despite the different suffix, the "Poczatek" helpers return KWOTA_WYDATKOW_OGOLEM, the
        /// same column as the "Ogolem" helpers.
        /// </summary>
        public decimal InstytucjeZrodlaFinansowania_BJS_WydatkiPoczatek()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszBJST();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_OGOLEM);
        }

        public decimal InstytucjeZrodlaFinansowania_IKS_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszIKS();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_KWAL);
        }

        public decimal InstytucjeZrodlaFinansowania_IKS_WydatkiPoczatek()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszIKS();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_OGOLEM);
        }

        public decimal InstytucjeZrodlaFinansowania_OGOLEM_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszOGOLEM();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_KWAL);
        }

        public decimal InstytucjeZrodlaFinansowania_OGOLEM_WydatkiPoczatek()
        {
            CInstytucjeZrodlaSfinansowania pozycja = ZrodlaFinansowaniaDajWierszOGOLEM();
            return Convert.ToDecimal(pozycja.KWOTA_WYDATKOW_OGOLEM);
        }

        #endregion
        #region ZALACZNIKI

        /// <summary>
        /// Attachments section, created empty by Inicjuj.
        /// </summary>
        private CZalaczniki m_objZalaczniki;
		[XmlElement("ZALACZNIKI")]
		public CZalaczniki OZalaczniki
		{
            get { return m_objZalaczniki;}
			set 
			{
				m_objZalaczniki = value;
		}
		}
        #endregion

        #region POSTEP RZECZOWO FINANSOWY PIEWRSZA CZESC
        /// <summary>
        /// Two variants of the physical and financial progress table: the general one and the one
        /// used for priority 9. Totals and task counts choose between them with
        /// OProjekt.Priorytet9(), while SprawdzPrzebieg chooses with OProjekt.PRIOR9_INNI.
        /// </summary>
        private List<CPozycjaPostepRzeczowoFinansowy> m_listPostepRzeczowoFinansowy;
        private List<CPozycjaPostepRzeczowoFinansowy> m_listPostepRzeczowoFinansowyPrior9;

        [XmlIgnore]
        public List<CPozycjaPostepRzeczowoFinansowy> PostepRzeczowoFinansowy
        {
            get
            {
                if (m_listPostepRzeczowoFinansowy == null)
                {
                    m_listPostepRzeczowoFinansowy = new List<CPozycjaPostepRzeczowoFinansowy>();
                }

                return m_listPostepRzeczowoFinansowy;
            }
            set
            {
                m_listPostepRzeczowoFinansowy = value;
            }
        }

        /// <summary>
        /// Array bridge for POSTEP_RZECZOWO_FINANSOWY elements, replacing the list and setting
        /// PARENT on each row read.
        /// </summary>
        [XmlElement("POSTEP_RZECZOWO_FINANSOWY")]
        public CPozycjaPostepRzeczowoFinansowy[] PostepRzeczowoFinansowy2XML
        {
            get
            {
                CPozycjaPostepRzeczowoFinansowy[] pozycje = new CPozycjaPostepRzeczowoFinansowy[PostepRzeczowoFinansowy.Count];
                PostepRzeczowoFinansowy.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepRzeczowoFinansowy[] pozycje = (CPozycjaPostepRzeczowoFinansowy[])value;
                PostepRzeczowoFinansowy.Clear();
                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepRzeczowoFinansowy.Add(pozycja);
                }
            }
        }
        /// <summary>
        /// Priority 9 variant of the progress table, created lazily like the general one.
        /// </summary>
        [XmlIgnore]
        public List<CPozycjaPostepRzeczowoFinansowy> PostepRzeczowoFinansowy_Prior9
        {
            get
            {
                if (m_listPostepRzeczowoFinansowyPrior9 == null)
                {
                    m_listPostepRzeczowoFinansowyPrior9 = new List<CPozycjaPostepRzeczowoFinansowy>();
                }
                return m_listPostepRzeczowoFinansowyPrior9;
            }
            set
            {
                m_listPostepRzeczowoFinansowyPrior9 = value;
            }
        }

        /// <summary>
        /// Array bridge for the POSTEP_RZECZOWO_FINANSOWY_PRIOR9 elements.
        /// </summary>
        [XmlElement("POSTEP_RZECZOWO_FINANSOWY_PRIOR9")]
        public CPozycjaPostepRzeczowoFinansowy[] PostepRzeczowoFinansowy_Prior9_2XML
        {
            get
            {
                CPozycjaPostepRzeczowoFinansowy[] pozycje = new CPozycjaPostepRzeczowoFinansowy[PostepRzeczowoFinansowy_Prior9.Count];
                PostepRzeczowoFinansowy_Prior9.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepRzeczowoFinansowy[] pozycje = (CPozycjaPostepRzeczowoFinansowy[])value;
                PostepRzeczowoFinansowy_Prior9.Clear();
                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepRzeczowoFinansowy_Prior9.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Builds the priority 9 table from the dictionary's editable entries, one row per entry in
        /// dictionary order. CPozycjaPostepRzeczowoFinansowy.DajWgPozycjiSlownika creates each row,
        /// and its description becomes "WARTOSC_2. NAZWA", so an entry with WARTOSC_2 "3" and NAZWA
        /// "Opis" gives "3. Opis". Rows are appended, so it expects an empty list.
        /// </summary>
        private void InicjujPostepRzeczowoFinansowy_Prior9(CSlownik zadania_szablon_postep_finansowy)
        {
            CPozycjaPostepRzeczowoFinansowy pozycja;
            foreach (CSlownikElement element in zadania_szablon_postep_finansowy.ListaDoEdycji)
            {
                pozycja = CPozycjaPostepRzeczowoFinansowy.DajWgPozycjiSlownika(element);
                pozycja.OPIS = string.Format("{0}. {1}", element.WARTOSC_2, element.NAZWA);
                pozycja.PARENT = this;
                PostepRzeczowoFinansowy_Prior9.Add(pozycja);
            }
        }

        /// <summary>
        /// Same construction for the general table, except that the description is just the entry's
        /// NAZWA.
        /// </summary>
        private void InicjujPostepRzeczowoFinansowy(CSlownik zadania_szablon_postep_finansowy)
        {
            CPozycjaPostepRzeczowoFinansowy pozycja;
            foreach (CSlownikElement element in zadania_szablon_postep_finansowy.ListaDoEdycji)
            {
                pozycja = CPozycjaPostepRzeczowoFinansowy.DajWgPozycjiSlownika(element);
                pozycja.OPIS = string.Format("{0}",element.NAZWA);
                pozycja.PARENT = this;
                PostepRzeczowoFinansowy.Add(pozycja);
            }
        }

        /// <summary>
        /// First row flagged FLAGA_RAZEM in the general table, or null. The totals methods write
        /// into this row and the expense getters read from it.
        /// </summary>
        [XmlIgnore]
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyWierszRazem
        {
            get
            {
                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy)
                {
                    if (pozycja.FLAGA_RAZEM)
                        return pozycja;
                }
                return null;
            }
        }

        /// <summary>
        /// First FLAGA_RAZEM row of the priority 9 table, or null.
        /// </summary>
        [XmlIgnore]
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyWierszRazemP9
        {
            get
            {
                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy_Prior9)
                {
                    if (pozycja.FLAGA_RAZEM)
                        return pozycja;
                }
                return null;
            }
        }

        /// <summary>
        /// Counts FLAGA_ZADANIE rows in the table OProjekt.Priorytet9() selects; rows flagged
        /// FLAGA_ZADANIE_INNE are not counted. SprawdzPrzebieg reports an error when this returns
        /// 0.
        /// </summary>
        private int PostepRzeczowoFinansowy_PoliczZadania()
        {
            int suma = 0;
            if (OProjekt.Priorytet9())
            {
                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy_Prior9)
                {
                    if (pozycja.FLAGA_ZADANIE)
                        suma++;
                }
            }
            else
            {
                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy)
                {
                    if (pozycja.FLAGA_ZADANIE)
                        suma++;
                }
            }
            return suma;
        }

        /// <summary>
        /// First row flagged FLAGA_CROSS in the general table, or null; read by the cross-expense
        /// getters.
        /// </summary>
        [XmlIgnore]
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyWierszRazemCross
        {
            get
            {
                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy)
                {
                    if (pozycja.FLAGA_CROSS)
                        return pozycja;
                }
                return null;
            }
        }

        [XmlIgnore]
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyWierszRazemCrossP9
        {
            get
            {
                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy_Prior9)
                {
                    if (pozycja.FLAGA_CROSS)
                        return pozycja;
                }
                return null;
            }
        }

        /// <summary>
        /// Recomputes the general total row: Wyzeruj clears it, then the four expense columns of
        /// every FLAGA_ZADANIE row are added in. With two tasks at 100/80 and 50/50 in the schedule
        /// columns (total/qualified), the row ends at 150/130. A table without a FLAGA_RAZEM row
        /// throws NullReferenceException at Wyzeruj.
        /// </summary>
        internal void PostepRzeczowoFinansowyWyliczRazem()
        {
            CPozycjaPostepRzeczowoFinansowy pozycjaRazem = PostepRzeczowoFinansowyWierszRazem;
            pozycjaRazem.Wyzeruj();
            foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy)
            {
                if (pozycja.FLAGA_ZADANIE)
                {
                    pozycjaRazem.WYDATKI_HARMONOGRAM_KWALIFIKOWANE += pozycja.WYDATKI_HARMONOGRAM_KWALIFIKOWANE;
                    pozycjaRazem.WYDATKI_HARMONOGRAM_OGOLEM += pozycja.WYDATKI_HARMONOGRAM_OGOLEM;
                    pozycjaRazem.WYDATKI_POCZATEK_OGOLEM += pozycja.WYDATKI_POCZATEK_OGOLEM;
                    pozycjaRazem.WYDATKI_POCZATEK_KWALIFIKOWANE += pozycja.WYDATKI_POCZATEK_KWALIFIKOWANE;
                }
            }
        }

        /// <summary>
        /// Priority 9 variant: it also adds rows flagged FLAGA_ZADANIE_INNE, so the "other" rows
        /// count toward the total.
        /// </summary>
        internal void PostepRzeczowoFinansowyWyliczRazemP9()
        {
            CPozycjaPostepRzeczowoFinansowy pozycjaRazem = PostepRzeczowoFinansowyWierszRazemP9;
            pozycjaRazem.Wyzeruj();
            foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy_Prior9)
            {
                if (pozycja.FLAGA_ZADANIE || pozycja.FLAGA_ZADANIE_INNE)
                {
                    pozycjaRazem.WYDATKI_HARMONOGRAM_KWALIFIKOWANE += pozycja.WYDATKI_HARMONOGRAM_KWALIFIKOWANE;
                    pozycjaRazem.WYDATKI_HARMONOGRAM_OGOLEM += pozycja.WYDATKI_HARMONOGRAM_OGOLEM;
                    pozycjaRazem.WYDATKI_POCZATEK_OGOLEM += pozycja.WYDATKI_POCZATEK_OGOLEM;
                    pozycjaRazem.WYDATKI_POCZATEK_KWALIFIKOWANE += pozycja.WYDATKI_POCZATEK_KWALIFIKOWANE;
                }
            }
        }

        /// <summary>
        /// Inserts a new task row directly after the existing tasks, at the index equal to the task
        /// count, which requires the task rows to sit at the start of the general list. With tasks
        /// at indices 0 to 2 the row goes to index 3 and is titled "Zadanie 4". Only the general
        /// list is counted and changed.
        /// </summary>
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyDodajWiersz(CPozycjaPostepRzeczowoFinansowy pozycja)
        {
            int liczba = PostepRzeczowoFinansowyPoliczZadania();
            CPozycjaPostepRzeczowoFinansowy nowaPozycja = new CPozycjaPostepRzeczowoFinansowy();
            nowaPozycja.FLAGA_ZADANIE = true;
            nowaPozycja.OPIS = string.Format("Zadanie {0}", liczba + 1);
            nowaPozycja.PARENT = this;
            PostepRzeczowoFinansowy.Insert(liczba, nowaPozycja);
            return nowaPozycja;
        }

        /// <summary>
        /// Label pattern for "other" rows in the priority 9 table; the placeholder takes a running
        /// number, so 2 gives "18.2 Inne".
        /// </summary>
        public static String POSTEP_RZECZ_FIN_INNE_FORMAT = "18.{0} Inne";
        /// <summary>
        /// Inserts a FLAGA_ZADANIE_INNE row before the last four rows of the priority 9 table and
        /// numbers it from the row count minus 40, plus one. With 44 rows it goes to index 40 and
        /// is labelled "18.5 Inne". The numbering relies on the table's fixed layout, and
        /// PostepRzeczowoFinansowy_PrzenumerujInne restores a gapless sequence afterwards.
        /// </summary>
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyDodajWierszInne(CPozycjaPostepRzeczowoFinansowy pozycja)
        {
            CPozycjaPostepRzeczowoFinansowy nowaPozycja = new CPozycjaPostepRzeczowoFinansowy();
            int wierszy = PostepRzeczowoFinansowy_Prior9.Count;
            int wierszyTotalnych = 40;
            int wierszPodsumowanie = wierszy - 4;
            int wierszPierwszyInne = wierszy - wierszyTotalnych;
            nowaPozycja.OPIS = string.Format(POSTEP_RZECZ_FIN_INNE_FORMAT, wierszPierwszyInne + 1);
            nowaPozycja.FLAGA_ZADANIE_INNE = true;
            nowaPozycja.PARENT = this;
            PostepRzeczowoFinansowy_Prior9.Insert(wierszPodsumowanie, nowaPozycja);
            return nowaPozycja;
        }

        /// <summary>
        /// Zwraca liczbę zadań.
        /// </summary>
        private int PostepRzeczowoFinansowyPoliczZadania()
        {
            // Counts tasks in the general list only, whatever the priority;
            // PostepRzeczowoFinansowyDodajWiersz uses this count as the insertion index.
            int suma = 0;
            foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy)
            {
                if (pozycja.FLAGA_ZADANIE)
                    suma++;
            }
            return suma;
        }

        #endregion

        #region POSTEP RZECZOWO FINANSOWY DRUGA CZESC

        /// <summary>
        /// Free-text section 14; SprawdzPrzebieg requires it in every mode.
        /// </summary>
        private String m_strPlanowanyPrzebiegdoKolejnego = "";
        [XmlElement("PLANOWANY_PRZEBIEG_DO_KOLEJNEGO")]
        public String PLANOWANY_PRZEBIEG_DO_KOLEJNEGO { get { return m_strPlanowanyPrzebiegdoKolejnego; } set { m_strPlanowanyPrzebiegdoKolejnego = value; } }
        
        /// <summary>
        /// Returns the total schedule expenditure stored in the total row of the active table. The
        /// value is not recomputed here, so it reflects the last WyliczRazem call or the
        /// deserialised row, and a table without a total row throws NullReferenceException.
        /// </summary>
        public decimal PostepRzeczowoFinansowy_WydatkiCalkowite_WydatkiBiezace()
        {
            if (OProjekt.Priorytet9())
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazemP9;
                return pozycja.WYDATKI_HARMONOGRAM_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazem;
                return pozycja.WYDATKI_HARMONOGRAM_OGOLEM;
            }
        }

        /// <summary>
        /// Returns WYDATKI_POCZATEK_OGOLEM from the active total row, the same value
        /// PostepRzeczowoFinansowy_WydatkiCalkowite_WydatkiPoczatek returns.
        /// </summary>
        public decimal PostepRzeczowoFinansowy_WydatkiCalkowite_WydatkiBiezace_Poczatek()
        {
            if (OProjekt.Priorytet9())
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazemP9;
                return pozycja.WYDATKI_POCZATEK_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazem;
                return pozycja.WYDATKI_POCZATEK_OGOLEM;
            }
        }

        /// <summary>
        /// Reads the schedule total from the FLAGA_CROSS row of the active table rather than from
        /// the total row.
        /// </summary>
        public decimal PostepRzeczowoFinansowy_WydatkiCross_WydatkiBiezace()
        {
            if (OProjekt.Priorytet9())
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazemCrossP9;
                return pozycja.WYDATKI_HARMONOGRAM_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazemCross;
                return pozycja.WYDATKI_HARMONOGRAM_OGOLEM;
            }
        }

        /// <summary>
        /// Total expenditure since the start of the project, read from the active table's total
        /// row.
        /// </summary>
        public decimal PostepRzeczowoFinansowy_WydatkiCalkowite_WydatkiPoczatek()
        {
            if (OProjekt.Priorytet9())
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazemP9;
                return pozycja.WYDATKI_POCZATEK_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazem;
                return pozycja.WYDATKI_POCZATEK_OGOLEM;
            }
        }

        /// <summary>
        /// Cumulative total from the FLAGA_CROSS row of the active table.
        /// </summary>
        public decimal PostepRzeczowoFinansowy_WydatkiCross_WydatkiPoczatek()
        {
            if (OProjekt.Priorytet9())
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazemCrossP9;
                return pozycja.WYDATKI_POCZATEK_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy pozycja = PostepRzeczowoFinansowyWierszRazemCross;
                return pozycja.WYDATKI_POCZATEK_OGOLEM;
            }
            
        }

        /// <summary>
        /// Renames every task in the general list to "Zadanie n" in list order, starting at 1, so
        /// after deleting task 2 of three the last one becomes "Zadanie 2". Non-task rows keep
        /// their descriptions.
        /// </summary>
        public void PostepRzeczowoFinansowy_PrzenumerujZadania()
        {
            int licznikZadan = 1;


                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy)
                {
                    if (pozycja.FLAGA_ZADANIE)
                    {
                        pozycja.OPIS = string.Format("Zadanie {0}", licznikZadan.ToString());
                        licznikZadan++;
                    }
                }
            
        }

        /// <summary>
        /// Relabels every FLAGA_ZADANIE_INNE row of the priority 9 table in list order, so three
        /// such rows become "18.1 Inne", "18.2 Inne" and "18.3 Inne" regardless of gaps left by
        /// deletions.
        /// </summary>
        public void PostepRzeczowoFinansowy_PrzenumerujInne()
        {
                int licznikZadan = 1;


                foreach (CPozycjaPostepRzeczowoFinansowy pozycja in PostepRzeczowoFinansowy_Prior9)
                {
                    if (pozycja.FLAGA_ZADANIE_INNE)
                    {
                        pozycja.OPIS = string.Format(POSTEP_RZECZ_FIN_INNE_FORMAT, licznikZadan);
                        licznikZadan++;
                    }
                }
        }
        #endregion

        #region POSTEP FINANSOWY
        
        
        /// <summary>
        /// Defaults to true. When it is true, SprawdzZestawienieDokumentow checks each document row
        /// and SprawdzProjekt requires at least one document; when false, SprawdzProjekt instead
        /// warns if ZESTAWIENIE_DOKUMENTOW_PLIK is empty.
        /// </summary>
        private bool m_bFlagaZestawienieDokumentow = true;
        [XmlElement("FLAGA_ZESTAWIENIE")]
        public bool FLAGA_ZESTAWIENIE { get { return m_bFlagaZestawienieDokumentow; } set { m_bFlagaZestawienieDokumentow = value; } }
        
        /// <summary>
        /// Negated view of the same field: writing true stores false. Only FLAGA_ZESTAWIENIE is
        /// serialised.
        /// </summary>
        [XmlIgnore]
        public bool NOT_FLAGA_ZESTAWIENIE
        {
            get
            {
                return !m_bFlagaZestawienieDokumentow;
            }
            set
            {
                m_bFlagaZestawienieDokumentow = !value;
            }
        }

        /// <summary>
        /// One financial progress list per supported measure plus a general fallback.
        /// PostepFinansowyPoPriorytecie decides which one the document methods and checks work on.
        /// </summary>
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy;
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_4_1;
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_4_2;
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_4_4;
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_4_5;
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_5_1;
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_6_1;
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_8_2;
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_8_4;

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy
        {
            get
            {
                if (m_listPostepFinansowy == null)
                {
                    m_listPostepFinansowy = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy;
            }
            set
            {
                m_listPostepFinansowy = value;
            }
        }

        /// <summary>
        /// Array bridge for the general list; the per-measure bridges below follow the same
        /// replace-and-reparent pattern.
        /// </summary>
        [XmlElement("POSTEP_FINANSOWY")]
        public CPozycjaPostepFinansowy[] PostepFinansowyPozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy.Count];
                PostepFinansowy.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy.Add(pozycja);
                }
            }
        }

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy41
        {
            get
            {
                if (m_listPostepFinansowy_4_1 == null)
                {
                    m_listPostepFinansowy_4_1 = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy_4_1;
            }
            set
            {
                m_listPostepFinansowy_4_1 = value;
            }
        }

        [XmlElement("POSTEP_FINANSOWY_41")]
        public CPozycjaPostepFinansowy[] PostepFinansowy41Pozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy41.Count];
                PostepFinansowy41.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy41.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy41.Add(pozycja);
                }
            }
        }

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy42
        {
            get
            {
                if (m_listPostepFinansowy_4_2 == null)
                {
                    m_listPostepFinansowy_4_2 = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy_4_2;
            }
            set
            {
                m_listPostepFinansowy_4_2 = value;
            }
        }

        [XmlElement("POSTEP_FINANSOWY_42")]
        public CPozycjaPostepFinansowy[] PostepFinansowy42Pozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy42.Count];
                PostepFinansowy42.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy42.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy42.Add(pozycja);
                }
            }
        }

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy44
        {
            get
            {
                if (m_listPostepFinansowy_4_4 == null)
                {
                    m_listPostepFinansowy_4_4 = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy_4_4;
            }
            set
            {
                m_listPostepFinansowy_4_4 = value;
            }
        }

        [XmlElement("POSTEP_FINANSOWY_44")]
        public CPozycjaPostepFinansowy[] PostepFinansowy44Pozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy44.Count];
                PostepFinansowy44.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy44.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy44.Add(pozycja);
                }
            }
        }

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy45
        {
            get
            {
                if (m_listPostepFinansowy_4_5 == null)
                {
                    m_listPostepFinansowy_4_5 = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy_4_5;
            }
            set
            {
                m_listPostepFinansowy_4_5 = value;
            }
        }

        [XmlElement("POSTEP_FINANSOWY_45")]
        public CPozycjaPostepFinansowy[] PostepFinansowy45Pozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy45.Count];
                PostepFinansowy45.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy45.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy45.Add(pozycja);
                }
            }
        }

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy51
        {
            get
            {
                if (m_listPostepFinansowy_5_1 == null)
                {
                    m_listPostepFinansowy_5_1 = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy_5_1;
            }
            set
            {
                m_listPostepFinansowy_5_1 = value;
            }
        }

        [XmlElement("POSTEP_FINANSOWY_51")]
        public CPozycjaPostepFinansowy[] PostepFinansowy51Pozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy51.Count];
                PostepFinansowy51.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy51.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy51.Add(pozycja);
                }
            }
        }

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy61
        {
            get
            {
                if (m_listPostepFinansowy_6_1 == null)
                {
                    m_listPostepFinansowy_6_1 = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy_6_1;
            }
            set
            {
                m_listPostepFinansowy_6_1 = value;
            }
        }

        [XmlElement("POSTEP_FINANSOWY_61")]
        public CPozycjaPostepFinansowy[] PostepFinansowy61Pozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy61.Count];
                PostepFinansowy61.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy61.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy61.Add(pozycja);
                }
            }
        }

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy82
        {
            get
            {
                if (m_listPostepFinansowy_8_2 == null)
                {
                    m_listPostepFinansowy_8_2 = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy_8_2;
            }
            set
            {
                m_listPostepFinansowy_8_2 = value;
            }
        }

        [XmlElement("POSTEP_FINANSOWY_82")]
        public CPozycjaPostepFinansowy[] PostepFinansowy82Pozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy82.Count];
                PostepFinansowy82.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy82.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy82.Add(pozycja);
                }
            }
        }

        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowy84
        {
            get
            {
                if (m_listPostepFinansowy_8_4 == null)
                {
                    m_listPostepFinansowy_8_4 = new List<CPozycjaPostepFinansowy>();
                }
                return m_listPostepFinansowy_8_4;
            }
            set
            {
                m_listPostepFinansowy_8_4 = value;
            }
        }

        [XmlElement("POSTEP_FINANSOWY_84")]
        public CPozycjaPostepFinansowy[] PostepFinansowy84Pozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] pozycje = new CPozycjaPostepFinansowy[PostepFinansowy84.Count];
                PostepFinansowy84.CopyTo(pozycje);
                return pozycje;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] pozycje = (CPozycjaPostepFinansowy[])value;
                PostepFinansowy84.Clear();
                foreach (CPozycjaPostepFinansowy pozycja in pozycje)
                {
                    pozycja.PARENT = this;
                    PostepFinansowy84.Add(pozycja);
                }
            }
        }

        /// <summary>
        /// Picks the list for the project's measure by testing the OProjekt flags in a fixed order,
        /// so if several are true the earliest one in this chain wins; with none set the general
        /// list is returned. The live list is returned, so Add and Remove through it change the
        /// stored rows.
        /// </summary>
        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowyPoPriorytecie
        {
            get
            {
                if (OProjekt.Dzialanie41)
                    return PostepFinansowy41;
                if (OProjekt.Dzialanie42)
                    return PostepFinansowy42;
                if (OProjekt.Dzialanie44)
                    return PostepFinansowy44;
                if (OProjekt.Dzialanie45)
                    return PostepFinansowy45;
                if (OProjekt.Dzialanie51)
                    return PostepFinansowy51;
                if (OProjekt.Dzialanie61)
                    return PostepFinansowy61;
                if (OProjekt.Dzialanie82)
                    return PostepFinansowy82;
                if (OProjekt.Dzialanie84)
                    return PostepFinansowy84;
                return PostepFinansowy;
            }
        }

        /// <summary>
        /// Seeds each list with its task heading rows followed by its own new summary row. The six
        /// heading objects are shared: for example postepFinansowyDokumenty1 is the same instance
        /// in five lists, so editing it through one list changes it in all of them. Each list gets
        /// a fresh summary row, because the summary totals are list-specific and must stay last.
        /// </summary>
        private void InicjujPostepFinansowy()
        {
            CPozycjaPostepFinansowy postepFinansowyDokumenty1 = new CPozycjaPostepFinansowy();
            postepFinansowyDokumenty1.FLAGA_ZADANIE = true;
            postepFinansowyDokumenty1.NUMER_DOKUMENTU = "INWESTYCJE";
            postepFinansowyDokumenty1.PARENT = this;

            CPozycjaPostepFinansowy postepFinansowyDokumenty2 = new CPozycjaPostepFinansowy();
            postepFinansowyDokumenty2.FLAGA_ZADANIE = true;
            postepFinansowyDokumenty2.NUMER_DOKUMENTU = "DORADZTWO";
            postepFinansowyDokumenty2.PARENT = this;

            CPozycjaPostepFinansowy postepFinansowyDokumenty3 = new CPozycjaPostepFinansowy();
            postepFinansowyDokumenty3.FLAGA_ZADANIE = true;
            postepFinansowyDokumenty3.NUMER_DOKUMENTU = "SZKOLENIA";
            postepFinansowyDokumenty3.PARENT = this;

            CPozycjaPostepFinansowy postepFinansowyDokumenty4 = new CPozycjaPostepFinansowy();
            postepFinansowyDokumenty4.FLAGA_ZADANIE = true;
            postepFinansowyDokumenty4.NUMER_DOKUMENTU = "DE MINIMIS";
            postepFinansowyDokumenty4.PARENT = this;

            CPozycjaPostepFinansowy postepFinansowyDokumenty5 = new CPozycjaPostepFinansowy();
            postepFinansowyDokumenty5.FLAGA_ZADANIE = true;
            postepFinansowyDokumenty5.NUMER_DOKUMENTU = "PROMOCJA";
            postepFinansowyDokumenty5.PARENT = this;

            CPozycjaPostepFinansowy postepFinansowyDokumenty6 = new CPozycjaPostepFinansowy();
            postepFinansowyDokumenty6.FLAGA_ZADANIE = true;
            postepFinansowyDokumenty6.NUMER_DOKUMENTU = "INNE WYDATKI";
            postepFinansowyDokumenty6.PARENT = this;

            // The general list starts with only its summary row and no task headings.
            PostepFinansowy.Add(PostepFinansowyDajNowePodsumowanie());

            PostepFinansowy41.Add(postepFinansowyDokumenty1);
            PostepFinansowy41.Add(postepFinansowyDokumenty2);
            PostepFinansowy41.Add(PostepFinansowyDajNowePodsumowanie());

            PostepFinansowy42.Add(postepFinansowyDokumenty1);
            PostepFinansowy42.Add(postepFinansowyDokumenty2);
            PostepFinansowy42.Add(postepFinansowyDokumenty3);
            PostepFinansowy42.Add(PostepFinansowyDajNowePodsumowanie());

            PostepFinansowy44.Add(postepFinansowyDokumenty1);
            PostepFinansowy44.Add(postepFinansowyDokumenty3);
            PostepFinansowy44.Add(postepFinansowyDokumenty2);
            PostepFinansowy44.Add(PostepFinansowyDajNowePodsumowanie());

            PostepFinansowy45.Add(postepFinansowyDokumenty1);
            PostepFinansowy45.Add(postepFinansowyDokumenty3);
            PostepFinansowy45.Add(postepFinansowyDokumenty2);
            PostepFinansowy45.Add(PostepFinansowyDajNowePodsumowanie());

            PostepFinansowy51.Add(postepFinansowyDokumenty4);
            PostepFinansowy51.Add(postepFinansowyDokumenty2);
            PostepFinansowy51.Add(postepFinansowyDokumenty3);
            PostepFinansowy51.Add(PostepFinansowyDajNowePodsumowanie());

            PostepFinansowy61.Add(postepFinansowyDokumenty2);
            PostepFinansowy61.Add(postepFinansowyDokumenty6);
            PostepFinansowy61.Add(PostepFinansowyDajNowePodsumowanie());

            PostepFinansowy82.Add(postepFinansowyDokumenty1);
            PostepFinansowy82.Add(postepFinansowyDokumenty5);
            PostepFinansowy82.Add(postepFinansowyDokumenty3);
            PostepFinansowy82.Add(postepFinansowyDokumenty2);
            PostepFinansowy82.Add(PostepFinansowyDajNowePodsumowanie());

            PostepFinansowy84.Add(postepFinansowyDokumenty1);
            PostepFinansowy84.Add(postepFinansowyDokumenty3);
            PostepFinansowy84.Add(PostepFinansowyDajNowePodsumowanie());

        }

        /// <summary>
        /// Builds a summary row labelled "RAZEM". The summing code locates it purely by position,
        /// so it must remain the last element of its list.
        /// </summary>
        private CPozycjaPostepFinansowy PostepFinansowyDajNowePodsumowanie()
        {
            CPozycjaPostepFinansowy pozycja = new CPozycjaPostepFinansowy();
            pozycja.NUMER_DOKUMENTU = "RAZEM";
            pozycja.FLAGA_PODSUMOWANIE = true;
            pozycja.PARENT = this;
            return pozycja;

        }

        /// <summary>
        /// Recomputes the summary of all nine lists, not just the active one. Every list needs at
        /// least its summary row, otherwise the last-element lookup throws.
        /// </summary>
        internal void PostepFinansowyWyliczPodsumowanie()
        {
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy);
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy41);
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy42);
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy44);
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy45);
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy51);
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy61);
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy82);
            PostepFinansowyWyliczPodsumowanie(PostepFinansowy84);
        }

        /// <summary>
        /// Zeroes the summary row and adds gross, qualified, net and VAT amounts of every
        /// FLAGA_DOKUMENT row; task headings are not included. Two documents with gross 123 and 246
        /// give a summary gross of 369.
        /// </summary>
        private void PostepFinansowyWyliczPodsumowanie(List<CPozycjaPostepFinansowy> lista)
        {
            CPozycjaPostepFinansowy pozycjaPodsumowanie = PostepFinansowyDajPodsumowanie(lista);
            pozycjaPodsumowanie.Wyzeruj();

            foreach (CPozycjaPostepFinansowy pozycja in lista)
            {
                if (pozycja.FLAGA_DOKUMENT)
                {
                    pozycjaPodsumowanie.KWOTA_BRUTTO += pozycja.KWOTA_BRUTTO;
                    pozycjaPodsumowanie.KWOTA_KWAL += pozycja.KWOTA_KWAL;
                    pozycjaPodsumowanie.KWOTA_NETTO += pozycja.KWOTA_NETTO;
                    pozycjaPodsumowanie.KWOTA_VAT += pozycja.KWOTA_VAT;
                }
            }
        }

        /// <summary>
        /// Takes the last element as the summary row without checking its flag; an empty list
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private CPozycjaPostepFinansowy PostepFinansowyDajPodsumowanie(List<CPozycjaPostepFinansowy> lista)
        {
            return lista[lista.Count - 1];
        }

        /// <summary>
        /// Creates a document row through CPozycjaPostepFinansowy.DajNowyDokument and links it to
        /// this application, but does not insert it; the caller chooses where it goes in the active
        /// list.
        /// </summary>
        public CPozycjaPostepFinansowy PostepFinansowyUtworzNowyWiersz()
        {
            CPozycjaPostepFinansowy pozycja = CPozycjaPostepFinansowy.DajNowyDokument();
            pozycja.PARENT = this;
            return pozycja;
        }

        /// <summary>
        /// Assigns LP_DLA_XML values 1, 2, 3 to the document rows of the active list in list order;
        /// heading and summary rows are skipped and keep their values.
        /// </summary>
        public void PrzenumerujDokumenty()
        {
            int licznik = 1;
            foreach (CPozycjaPostepFinansowy pozycja in PostepFinansowyPoPriorytecie)
            {
                if (pozycja.FLAGA_DOKUMENT)
                {
                    pozycja.LP_DLA_XML = licznik.ToString();
                    licznik++;
                }
            }
        }

        /// <summary>
        /// Counts FLAGA_DOKUMENT rows in the active list. SprawdzProjekt uses it to forbid
        /// documents in report or first-advance mode and to require them otherwise.
        /// </summary>
        public int ZestawienieDokumentow_Dokumenty_Policz()
        {
            int ilosc = 0;
            foreach (CPozycjaPostepFinansowy pozycja in PostepFinansowyPoPriorytecie)
            {
                if (pozycja.FLAGA_DOKUMENT)
                {
                    ilosc++;
                }
            }
            return ilosc;
        }
        public bool SprawdzCzyIsniejaPozycjeZestawieniaDokumentow()
        {
            return true;
        }

        /// <summary>
        /// Zeroes the qualified and VAT amounts of each document row, then removes all documents
        /// from the active list. The rows are collected first because removing from a List while
        /// enumerating it with foreach throws InvalidOperationException. Heading and summary rows
        /// stay.
        /// </summary>
        public void UsunDokumentyZZestawienia()
        {
            ArrayList usunac = new ArrayList();

            foreach (CPozycjaPostepFinansowy pozycja in PostepFinansowyPoPriorytecie)
            {
                if (pozycja.FLAGA_DOKUMENT)
                {
                    pozycja.KWOTA_KWAL = new decimal(0);
                    pozycja.KWOTA_VAT = new decimal(0);
                    usunac.Add(pozycja);
                }
            }
            foreach (CPozycjaPostepFinansowy pozycja in usunac)
            {
                PostepFinansowyPoPriorytecie.Remove(pozycja);
            }

        }

        /// <summary>
        /// Finds a task heading in the active list by exact NUMER_DOKUMENTU, for example
        /// "SZKOLENIA"; returns null when that heading is not in the list for this measure.
        /// </summary>
        public CPozycjaPostepFinansowy DajWierszZadanieZestawienieDokumentow(string nazwa_zadania)
        {
            foreach (CPozycjaPostepFinansowy pozycja in PostepFinansowyPoPriorytecie)
            {
                if (pozycja.FLAGA_ZADANIE && pozycja.NUMER_DOKUMENTU == nazwa_zadania)
                    return pozycja;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Format version stamped into every new instance through m_nWersja and written as the
        /// WERSJA attribute; loading a file replaces it with the file's value.
        /// </summary>
        public static int WERSJA = 1;
        /// <summary>
        /// Built once when the type initialises: the user's Personal folder path with a subfolder
        /// appended using a backslash separator.
        /// </summary>
        public static string FOLDER_SPECJALNY = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Generator Wnioskow o Platnosc";

        private int m_nWersja = CWniosek.WERSJA;

        [XmlAttribute("WERSJA")]
        public int Wersja { get { return m_nWersja; } set { m_nWersja = value; } }

        /// <summary>
        /// Path of an external document list; SprawdzProjekt expects it when FLAGA_ZESTAWIENIE is
        /// false.
        /// </summary>
        private String m_strZestawienieDokumentowPlik = "";

        [XmlAttribute("ZESTAWIENIE_DOKUMENTOW_PLIK")]
        public String ZESTAWIENIE_DOKUMENTOW_PLIK { get { return m_strZestawienieDokumentowPlik; } set { m_strZestawienieDokumentowPlik = value; } }

        /// <summary>
        /// Builds a blank application. The beneficiary with bank and both persons, the declaration,
        /// the project, the attachments and the institution summary are all created here because
        /// validation and lookups dereference them. The project is set before the table
        /// initialisers, the funding-source rows exist before anything sets the EU co-financing
        /// amount, and each template list is seeded once.
        /// </summary>
        public static CWniosek Inicjuj(CSlownik zadania_szablon_postep_finansowy, CSlownik zadania_szablon_postep_finansowy_prior9)
        {
            CWniosek wniosek = new CWniosek();
            wniosek.OBeneficjent = new CBeneficjent();
            wniosek.OBeneficjent.OBank = new CBank();
            wniosek.OBeneficjent.OOsobaPostepFinansowy = new COsoba();
            wniosek.OBeneficjent.OOsobaPrzebiegRealizacji = new COsoba();
            wniosek.OOswiadczenie = new COswiadczenie();
            wniosek.OOswiadczenie.FORMULA_ZGODNOSC = COswiadczenie.FORMULA_ZGODNOSC_TEKST;
            wniosek.OOswiadczenie.FORMULA_VAT_ODLICZANIE = COswiadczenie.FORMULA_VAT_ODLICZANIE_TEKST;
            wniosek.OOswiadczenie.FORMULA_VAT_ODZYSKANIE = COswiadczenie.FORMULA_VAT_ODZYSKANIE_TEKST;
            wniosek.OProjekt = new CProjekt();
            wniosek.OProjekt.PARENT = wniosek;
            wniosek.InicjujPostepRzeczowoFinansowy(zadania_szablon_postep_finansowy);
            wniosek.InicjujPostepRzeczowoFinansowy_Prior9(zadania_szablon_postep_finansowy_prior9);
            wniosek.InicjujPostepFinansowy();
            wniosek.OZalaczniki = new CZalaczniki();
            wniosek.InicjujZrodlaSfinansowania();
            wniosek.InicjujRozliczenie();
            wniosek.OInstytucjaZestawienie = new CInstytucjeZestawienieDokumentow();
            return wniosek;
        }

		/// <summary>
		/// Sprawdza dane
		/// </summary>
		public static List<CError> Sprawdz(ref List<CError> ostrzezenia, 
                                            CWniosek cWniosek, 
                                            Type typeProjektForm,
                                            Type typeBeneficjentForm, 
                                            Type typeFinanseForm, 
                                            Type typeInstytucjaForm,
                                            Type typeHarmonogramForm)
		{
            // Errors are returned and warnings are appended to the caller's list, which therefore
            // must not be null. The checks run in the order below, which fixes the order of
            // messages: project, beneficiary, documents, duplicates, progress, institution,
            // schedule.
            List<CError> lista = new List<CError>();

			cWniosek.SprawdzProjekt(ref lista, ref ostrzezenia, typeProjektForm, typeFinanseForm);
			cWniosek.SprawdzBeneficjenta(ref lista, typeBeneficjentForm);
			cWniosek.SprawdzZestawienieDokumentow(ref lista, ref ostrzezenia, typeFinanseForm);
			cWniosek.SprawdzZestawienieDokumentow_Powtarzanie(ref lista, ref ostrzezenia, typeFinanseForm);
			cWniosek.SprawdzPrzebieg(ref lista,ref ostrzezenia, typeFinanseForm);
			cWniosek.SprawdzInstytucje(ref lista, ref ostrzezenia, typeInstytucjaForm);
			cWniosek.SprawdzHarmonogram(ref lista, ref ostrzezenia, typeHarmonogramForm);

			return lista;
		}

		/// <summary>
		/// Looks for possible duplicates among the document rows of the active list; findings go
		/// only to the warnings list.
		/// </summary>
		private void SprawdzZestawienieDokumentow_Powtarzanie(ref List<CError> lista, ref List<CError> ostrzezenia, Type typeFinanseForm)
		{
            foreach (CPozycjaPostepFinansowy pozycja in PostepFinansowyPoPriorytecie)
			{
                if (pozycja.FLAGA_DOKUMENT)
                {
                    SprawdzCzySiePowtarza(pozycja, ref ostrzezenia, typeFinanseForm);
                }
			}
		}

        private void SprawdzCzySiePowtarza(CPozycjaPostepFinansowy pozycja, ref List<CError> ostrzezenia, Type typeFinanseForm)
		{
			// Spaces are removed before comparing numbers, so "FV 12" and "FV12" are treated as
			// the same document number.
			String nrPozycji = pozycja.NUMER_DOKUMENTU.Replace(" ", "");
            foreach (CPozycjaPostepFinansowy pozycja2 in PostepFinansowyPoPriorytecie)
			{
                // The Object casts force a reference comparison, so the row is skipped only when
                // it is the very same instance, whatever equality the row type defines.
                if ((Object)pozycja2 != (Object)pozycja)
				{
					String nrPozycji2 = pozycja2.NUMER_DOKUMENTU.Replace(" ", "");
					if (nrPozycji == nrPozycji2)
					{
						// A warning needs the same number, the same issue date and the same gross
						// amount. Each matching pair is reported twice, once from each row's pass,
						// and the inner loop compares against every other row, not only documents.
						if ((pozycja.DOKUMENT_DATA_WYSTAWIENIA == pozycja2.DOKUMENT_DATA_WYSTAWIENIA) &&
                             pozycja.KWOTA_BRUTTO == pozycja2.KWOTA_BRUTTO)
						{
                            String warning = String.Format("Znaleziono podobne pozycje na zestawieniu dokumentów: wiersze {0} i {1}", PostepFinansowyPoPriorytecie.IndexOf(pozycja) + 1, PostepFinansowyPoPriorytecie.IndexOf(pozycja2)  + 1);
							ostrzezenia.Add(new CError("labelErr", warning, "ZESTAWIENIE DOKUMENTÓW: " + warning, typeFinanseForm));
						}
					}
				}
			}
		}


		/// <summary>
		/// Schedule rules: exactly four rows, each with quarter and year, the first row after the
		/// quarter of the application's 'DO' date, and every row following the previous one. All
		/// failures are errors except the first-row timing, which is a warning.
		/// </summary>
		private void SprawdzHarmonogram(ref List<CError> lista, ref List<CError> warnings, Type typeHarmonogramForm)
		{
            String strBlad = "";
			if (Harmonogram.Count == 0)
			{
				strBlad = "Nie uzupełniono harmonogramu";
			}
			else if (Harmonogram.Count != 4)
			{
				strBlad = "Błędnie uzupełniony harmonogram - należy wprowadzić cztery kolejne kwartały";
			}
			if (strBlad != "") lista.Add(new CError("labelErr", strBlad, "HARMONOGRAM: " + strBlad, typeHarmonogramForm));
			strBlad = "";
			foreach (CPozycjaHarmonogram pozycja in Harmonogram)
			{
				// Both messages can build up in the same string before the row number is added, so
				// a row missing both gives one combined error ending in " - wiersz 2".
				if (pozycja.KWARTAL == "") strBlad += "Nie uzupełniono kwartału;";
				if (pozycja.ROK == "") strBlad += "Nie uzupełniono roku";
				if (strBlad != "")
				{
					strBlad += " - wiersz " + (Harmonogram.IndexOf(pozycja) + 1);
					lista.Add(new CError("labelErr", strBlad, "HARMONOGRAM: " + strBlad, typeHarmonogramForm));
				}
				strBlad = "";
			}

            // Compares the first row with the quarter derived from the 'DO' date. With a 'DO' date
            // in May the derived quarter is 2, so a first row in quarter 2 of that year warns and
            // quarter 3 does not. A year that is not numeric makes Convert.ToInt16 throw
            // FormatException.
            if (Harmonogram.Count > 0)
            {
                if (OProjekt.PROJEKT_WNIOSEK_DATA_DO != null)
                {
                    CPozycjaHarmonogram Hdopierwszy = Harmonogram[0];
                    DateTime hdo = Convert.ToDateTime(OProjekt.PROJEKT_WNIOSEK_DATA_DO);
                    CPozycjaHarmonogram Hwyliczone = KwartalPoDacie(hdo);
                    bool warning = false;
                    if (Hdopierwszy.ROK == "")
                    {
                        warning = true;
                    }
                    else if (Convert.ToInt16(Hdopierwszy.ROK) < Convert.ToInt16(Hwyliczone.ROK))
                    {
                        warning = true;
                    }
                    else if (Hwyliczone.ROK == Hdopierwszy.ROK && Hdopierwszy.KwartalPoNapisie() <= Hwyliczone.KWARTAL_LICZBA)
                    {
                        warning = true;
                    }

                    if (warning)
                    {
                        strBlad += "kwartał/rok w pierwszym wierszu harmonogramu nie jest poźniejszy niz data 'DO' wniosku o płatność";
                        warnings.Add(new CError("labelErr", strBlad, "HARMONOGRAM: " + strBlad, typeHarmonogramForm));
                    }
                }
            }

			// Each row from the second on must pass KolejnyPo against the row before it. The
			// position comes from IndexOf, so every row costs a scan of the list.
			foreach (CPozycjaHarmonogram pozycja in Harmonogram)
			{
				int indeks = Harmonogram.IndexOf(pozycja);
				if (indeks > 0)
				{
                    CPozycjaHarmonogram poprzednia = Harmonogram[indeks - 1];
                    
                    if (!pozycja.KolejnyPo(poprzednia))
					{
						strBlad = String.Format("kwartał/rok w wierszach {0} i {1} harmonogramu nie są kolejne", indeks + 1, indeks + 2);
					    lista.Add(new CError("labelErr", strBlad, "HARMONOGRAM: " + strBlad, typeHarmonogramForm));
					}
				}
			}
		}

        /// <summary>
        /// Maps the date's month to its quarter. The tests run from the highest threshold down,
        /// each later match overwriting the earlier one, so May (month 5) sets 4, then 3, then 2
        /// and stops at quarter 2.
        /// </summary>
        private CPozycjaHarmonogram KwartalPoDacie(DateTime data_do)
        {
            CPozycjaHarmonogram ret = new CPozycjaHarmonogram();
            ret.ROK = data_do.Year.ToString();
            if (data_do.Month < 13) ret.KWARTAL_LICZBA = 4;
            if (data_do.Month < 10) ret.KWARTAL_LICZBA = 3;
            if (data_do.Month < 7) ret.KWARTAL_LICZBA = 2;
            if (data_do.Month < 4) ret.KWARTAL_LICZBA = 1;
            return ret;
        }



		/// <summary>
		/// Compares point 23a with the gross total in the summary row of the active list; a
		/// difference is a warning. The summary row holds whatever was last computed, so
		/// PostepFinansowyWyliczPodsumowanie should have run first.
		/// </summary>
		private void SprawdzInstytucje(ref List<CError> lista, ref List<CError> ostrzezenia, Type typeInstytucjaForm)
		{
			decimal wydatkikw = Convert.ToDecimal(PostepFinansowyDajPodsumowanie(PostepFinansowyPoPriorytecie).KWOTA_BRUTTO);
			if (this.INSTYTUCJE_KWOTA_23A != wydatkikw)
			{
				decimal a = this.INSTYTUCJE_KWOTA_23A;
                String warningStr = String.Format("Całkowita kwota wydatków kwalifikowalnych objętych wnioskiem (pkt. 23a) ({0}) jest różna od sumy kwoty brutto w tabeli 11 ({1})", a, wydatkikw);
                ostrzezenia.Add(new CError("labelKwota23a", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
			}

            // These lookups return null when the seeded rows are missing, and the checks below
            // dereference them directly.
            CInstytucjeZrodlaSfinansowania wsp = ZrodlaFinansowaniaDajWierszWSP();
            CInstytucjeZrodlaSfinansowania ksp = ZrodlaFinansowaniaDajWierszKSP();
            CInstytucjeZrodlaSfinansowania ogolem = ZrodlaFinansowaniaDajWierszOGOLEM();
            CInstytucjeZrodlaSfinansowania pryw = ZrodlaFinansowaniaDajWierszPRYW();


            // National share: co-financing minus EU co-financing must equal the KSP row's
            // qualified amount. With 800 and 600 the row must hold 200.
            if (INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE - INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE != ksp.KWOTA_WYDATKOW_KWAL)
			{
                decimal a = INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE - INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE;
				String warningStr = String.Format("Rożnica kwoty wydatków odpowiadających dofinansowaniu (pkt. 26) i kwoty wydatków odpowiadających dofinansowaniu UE (pkt 27) ({0}) nie jest równa kwocie wydatków kwalifikowalnych z tabeli źródeł finansowania w wierszu 'Krajowe środki publiczne' ({1})",
					a, 
					ksp.KWOTA_WYDATKOW_KWAL);
				ostrzezenia.Add(new CError("labelErr", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
			}

            // Private share of qualified expenditure: point 23b minus co-financing must equal the
            // PRYW row's qualified amount, so 1000 and 800 require 200.
            if (INSTYTUCJE_KWOTA_KWALI_WNIOSEK - INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE != pryw.KWOTA_WYDATKOW_KWAL)
			{
				decimal a = INSTYTUCJE_KWOTA_KWALI_WNIOSEK - INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE;
				String warningStr = String.Format("Rożnica kwoty wydatków kwalifikowalnych objętych wnioskiem (pkt. 23b) i kwoty wydatków odpowiadających dofinansowaniu (pkt 26) ({0}) nie jest równa kwocie wydatków kwalifikowalnych z tabeli źródeł finansowania w wierszu 'Prywatne' ({1})",
					a,
					pryw.KWOTA_WYDATKOW_KWAL);
				ostrzezenia.Add(new CError("labelErr", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
			}
			
			// Same difference taken from point 23a must match the PRYW row's total column instead.
			if (INSTYTUCJE_KWOTA_23A - INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE != pryw.KWOTA_WYDATKOW_OGOLEM)
			{
				decimal a = INSTYTUCJE_KWOTA_23A - INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE;
				String warningStr = String.Format("Rożnica całkowitej kwoty wydatków kwalifikowalnych objętych wnioskiem (pkt. 23a) i kwoty wydatków odpowiadających dofinansowaniu (pkt 26) ({0}) nie jest równa kwocie wydatków ogólnych z tabeli źródeł finansowania w wierszu 'Prywatne' ({1})",
					a,
					pryw.KWOTA_WYDATKOW_OGOLEM);
				ostrzezenia.Add(new CError("labelErr", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
			}



            // The 'OGOLEM' row must equal the WSP, KSP and PRYW rows added together, separately
            // for the qualified and the total column. Only those three rows enter the sum;
            // sub-rows such as EFRR or BP are not added again.
            if (ogolem.KWOTA_WYDATKOW_KWAL != wsp.KWOTA_WYDATKOW_KWAL + ksp.KWOTA_WYDATKOW_KWAL + pryw.KWOTA_WYDATKOW_KWAL)
            {
                String warningStr = String.Format("Kwota wydatków kwalifikowalnych w wierszu 'Suma ogółem' nie zgadza się z sumą pozycji");
                ostrzezenia.Add(new CError("labelErr", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
            }

            if (ogolem.KWOTA_WYDATKOW_OGOLEM != wsp.KWOTA_WYDATKOW_OGOLEM + ksp.KWOTA_WYDATKOW_OGOLEM + pryw.KWOTA_WYDATKOW_OGOLEM)
            {
                String warningStr = String.Format("Kwota wydatków ogółem w wierszu 'Suma ogółem' nie zgadza się z sumą pozycji");
                ostrzezenia.Add(new CError("labelErr", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
            }


            // Warns when the computed payout exceeds the requested amount; a zero payout never
            // triggers it.
            if (INSTYTUCJE_KWOTA_OGOLNA > OProjekt.KWOTA_WNIOSKOWANA && INSTYTUCJE_KWOTA_OGOLNA != 0)
            {
                String warningStr = String.Format("Kwota do wypłaty jest wyższa niż kwota wnioskowana ");
                ostrzezenia.Add(new CError("numericUpDown7", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
            }

            // An advance amount is only expected when the project's payment type is the advance
            // type.
            if (INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA != 0 && OProjekt.PROJEKT_PLATNOSC != CProjekt.PLATNOSC_ZALICZKOWA)
            {
                String warningStr = String.Format("Wprowadzono kwotę zaliczki mimo wybrania w zakładce 'Projekt' płatności innej niż zaliczkowa");
                ostrzezenia.Add(new CError("numericUpDown6", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
            }

            // A non-empty last number part must parse to at least 1 and be exactly two characters:
            // "07" passes, "7" and "00" warn. Text that is not a number makes Convert.ToInt16
            // throw FormatException.
            if (INSTYTUCJE_NUMER_WNIOSKU_NR != "")
            {
                if (Convert.ToInt16(INSTYTUCJE_NUMER_WNIOSKU_NR) < 1 || INSTYTUCJE_NUMER_WNIOSKU_NR.Length != 2)
                {
                    String warningStr = String.Format("Błędny ostatni człon numeru wniosku o płatność - powienien zawierać się między 01-99");
                    ostrzezenia.Add(new CError("maskedTextBoxNUM_NR", warningStr, "INSTYTUCJA: " + warningStr, typeInstytucjaForm));
                }
            }
        }

		/// <summary>
		/// Progress checks. The per-task checks apply only when this is not a first advance
		/// application; sections 14 and 16, the indicators and sections 18 and 19 follow, mostly
		/// also waived for a first application.
		/// </summary>
		private void SprawdzPrzebieg(ref List<CError> lista, ref List<CError> ostrzezenia, Type typeFinanseForm)
		{
            if (!OProjekt.FLAGA_PIERWSZY_WNIOSEK)
        {
                // The table checked row by row is chosen by OProjekt.PRIOR9_INNI, while the task
                // count just below uses OProjekt.Priorytet9(), so the two can look at different
                // tables.
                List<CPozycjaPostepRzeczowoFinansowy> PRF = null;
                if (OProjekt.PRIOR9_INNI)
                {
                    PRF = PostepRzeczowoFinansowy;
                }
                else
                {
                    PRF = PostepRzeczowoFinansowy_Prior9;
                }

                if (PostepRzeczowoFinansowy_PoliczZadania() == 0)
                {
                    String warning = "Nie wprowadzono żadnej pozycji w postepie rzeczowo-finansowym";
                    lista.Add(new CError("labelErr13", warning, "POSTĘP RZECZOWO-FINANSOWY: " + warning, typeFinanseForm));
                }
				
				foreach (CPozycjaPostepRzeczowoFinansowy cPozycjaPostepRzeczowoFinansowy in PRF) {
                    if (cPozycjaPostepRzeczowoFinansowy.FLAGA_ZADANIE || cPozycjaPostepRzeczowoFinansowy.FLAGA_ZADANIE_INNE)
                    {
						// Per task or "other" row: qualified above total, in either the cumulative
						// or the schedule columns, is an error. Cumulative qualified above
						// schedule qualified is only a warning.
						if (cPozycjaPostepRzeczowoFinansowy.WYDATKI_POCZATEK_OGOLEM < cPozycjaPostepRzeczowoFinansowy.WYDATKI_POCZATEK_KWALIFIKOWANE) {
							string bledStr = "Wydatki kwalifikowalne od początku realizacji nie mogą być wyższe niż wydatki ogółem - wiersz " + (PRF.IndexOf(cPozycjaPostepRzeczowoFinansowy) + 1);
                            lista.Add(new CError("labelErr13", bledStr, "POSTĘP RZECZOWO-FINANSOWY: " + bledStr, typeFinanseForm));
						}

						if (cPozycjaPostepRzeczowoFinansowy.WYDATKI_HARMONOGRAM_OGOLEM < cPozycjaPostepRzeczowoFinansowy.WYDATKI_HARMONOGRAM_KWALIFIKOWANE) {
                            string bledStr = "Wydatki kwalifikowalne wynikające z harmonogramu nie mogą być wyższe niż wydatki ogółem - wiersz " + (PRF.IndexOf(cPozycjaPostepRzeczowoFinansowy) + 1);
                            lista.Add(new CError("labelErr13", bledStr, "POSTĘP RZECZOWO-FINANSOWY: " + bledStr, typeFinanseForm));
						}
						if (cPozycjaPostepRzeczowoFinansowy.WYDATKI_POCZATEK_KWALIFIKOWANE > cPozycjaPostepRzeczowoFinansowy.WYDATKI_HARMONOGRAM_KWALIFIKOWANE) {
                            string warningStr = "Wydatki kwalifikowalne wynikające z harmonogramu nie mogą być wyższe niż wydatki od początku realizacji - wiersz " + (PRF.IndexOf(cPozycjaPostepRzeczowoFinansowy) + 1);
                            ostrzezenia.Add(new CError("labelErr13", warningStr, "POSTĘP RZECZOWO-FINANSOWY: " + warningStr, typeFinanseForm));
						}
					}
                    // The name, status and non-zero schedule total of each task are required only
                    // when OProjekt.PRIOR9_INNI is true.
                    if (cPozycjaPostepRzeczowoFinansowy.FLAGA_ZADANIE || cPozycjaPostepRzeczowoFinansowy.FLAGA_ZADANIE_INNE)
                    {
                        if (OProjekt.PRIOR9_INNI && cPozycjaPostepRzeczowoFinansowy.TRESC == "")
                        {
							String bladStr = "Brak nazwy zadania - wiersz " + (PRF.IndexOf(cPozycjaPostepRzeczowoFinansowy) + 1);
                            lista.Add(new CError("labelErr13", bladStr, "POSTĘP RZECZOWO-FINANSOWY: " + bladStr, typeFinanseForm));
						}
                        
                        if (cPozycjaPostepRzeczowoFinansowy.STAN == "" && OProjekt.PRIOR9_INNI)
                        {
							String bladStr = "Brak stanu realizacji zadania - wiersz " + (PRF.IndexOf(cPozycjaPostepRzeczowoFinansowy) + 1);
                            lista.Add(new CError("labelErr13", bladStr, "POSTĘP RZECZOWO-FINANSOWY: " + bladStr, typeFinanseForm));
						}
                        
                        if (cPozycjaPostepRzeczowoFinansowy.WYDATKI_HARMONOGRAM_OGOLEM == 0 && OProjekt.PRIOR9_INNI)
                        {
							String bladStr = "Brak wydatków - wiersz " + (PRF.IndexOf(cPozycjaPostepRzeczowoFinansowy) + 1);
                            lista.Add(new CError("labelErr13", bladStr, "POSTĘP RZECZOWO-FINANSOWY: " + bladStr, typeFinanseForm));
						}
					}
				}
			}
			
			// Section 14 is required in every mode, including a first advance application.
			if (this.PLANOWANY_PRZEBIEG_DO_KOLEJNEGO == "")
			{
				lista.Add(new CError("labelErr14", "Nie wypełniono sekcji 14 ", "PRZEBIEG REALIZACJI: Nie wypełniono sekcji 14  ", typeFinanseForm));
			}
            if (NAPOTKANE_PROBLEMY_REALIZACJA_WSKAZNIKOW == "" && !OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                lista.Add(new CError("labelErr16", "Nie wypełniono sekcji 16 ", "PRZEBIEG REALIZACJI: Nie wypełniono sekcji 16  ", typeFinanseForm));
            }
            if (WskaznikiProduktu.Count == 0 && !OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                lista.Add(new CError("labelErr15_1", "Nie wypełniono wskaźników produktu ", "PRZEBIEG REALIZACJI: Nie wypełniono wskaźników produktu ", typeFinanseForm));
            }
            // Each product row is checked even on a first application: it needs exactly one of the
            // typed or dictionary names, a unit, and a cumulative value not below the value since
            // the previous application, for example 5 against 3 passes while 3 against 5 fails.
            foreach (CPozycjaWskaznikProduktu cPozycjaWskaznikProduktu in WskaznikiProduktu)
            {
                if (cPozycjaWskaznikProduktu.NAZWA_WSKAZNIKA == "" && cPozycjaWskaznikProduktu.NAZWA_WSKAZNIKA_SLOWNIK == "")
                {
                    lista.Add(new CError("labelErr15_1", "Brak nazwy wskaźnika produktu", "WSKAŹNIKI PRODUKTU: Brak nazwy ", typeFinanseForm));
                }
                if (cPozycjaWskaznikProduktu.NAZWA_WSKAZNIKA != "" && cPozycjaWskaznikProduktu.NAZWA_WSKAZNIKA_SLOWNIK != "")
                {
                    lista.Add(new CError("labelErr15_1", "Podano wskażnik kluczowy i indywidualny w jednym wierszu", "WSKAŹNIKI REZULTATU: Podano wskażnik kluczowy i indywidualny w jednym wierszu ", typeFinanseForm));
                }
                if (cPozycjaWskaznikProduktu.JEDNOSTKA_MIARY_WSKAZNIKA == "")
                {
                    lista.Add(new CError("labelErr15_1", "Brak jednostki miary wskaźnika produktu", "WSKAŹNIKI PRODUKTU: Brak jednostki ", typeFinanseForm));
                }
                if (cPozycjaWskaznikProduktu.WARTOSC_OSIAGNIETA_OD_POCZATKU < cPozycjaWskaznikProduktu.WARTOSC_OSIAGNIETA_OD_POPRZEDNIEGO)
                {
                    string bledStr = "Wartość osiągnięta od początku realizacji nie może być niższa od wartości od złożenia poprzedniego wniosku - wiersz " + (WskaznikiProduktu.IndexOf(cPozycjaWskaznikProduktu) + 1);
                    lista.Add(new CError("labelErr15_1", bledStr, "WSKAŹNIKI PRODUKTU:" + bledStr, typeFinanseForm));
                }
            }
            // Result rows get the same name and unit checks only under PRIOR9_INNI; otherwise any
            // result row at all is an error.
            if (OProjekt.PRIOR9_INNI)
            {
                foreach (CPozycjaWskaznikRezultatu cPozycjaWskaznikRezultatu in WskaznikiRezultatu)
                {
                    if (cPozycjaWskaznikRezultatu.NAZWA_WSKAZNIKA == "" && cPozycjaWskaznikRezultatu.NAZWA_WSKAZNIKA_SLOWNIK == "")
                    {
                        lista.Add(new CError("labelErr15_2", "Brak nazwy wskaźnika rezultatu", "WSKAŹNIKI REZULTATU: Brak nazwy ", typeFinanseForm));
                    }
                    if (cPozycjaWskaznikRezultatu.NAZWA_WSKAZNIKA != "" && cPozycjaWskaznikRezultatu.NAZWA_WSKAZNIKA_SLOWNIK != "")
                    {
                        lista.Add(new CError("labelErr15_2", "Podano wskażnik kluczowy i indywidualny w jednym wierszu", "WSKAŹNIKI REZULTATU: Podano wskażnik kluczowy i indywidualny w jednym wierszu ", typeFinanseForm));
                    }
                    if (cPozycjaWskaznikRezultatu.JEDNOSTKA_MIARY_WSKAZNIKA == "")
                    {
                        lista.Add(new CError("labelErr15_2", "Brak jednostki miary wskaźnika rezultatu", "WSKAŹNIKI REZULTATU: Brak jednostki ", typeFinanseForm));
                    }
                }
            }
            else
            {
                if (WskaznikiRezultatu.Count > 0)
                {
                    String warning = "Dla priorytetu 9 lista wskaźników rezultatu powinna być pusta";
                    lista.Add(new CError("labelErr15_2", warning, "WSKAŹNIKI REZULTATU: " + warning, typeFinanseForm));
                }
            }

            // Section 18 is needed only when the compliance flag is off and no description is
            // given, outside a first application.
            if (!OProjekt.FLAGA_ZGODNOSC_POLITYKI && OProjekt.ZGODNOSC_OPIS == "" && !OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                lista.Add(new CError("labelErr18", "Nie wypełniono sekcji 18 ", "PRZEBIEG REALIZACJI: Nie wypełniono sekcji 18 ", typeFinanseForm));
            }
            if (OProjekt.PROMOCJA == "" && !OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                lista.Add(new CError("labelErr19", "Nie wypełniono sekcji 19", "PRZEBIEG REALIZACJI: Nie wypełniono sekcji 19 ", typeFinanseForm));
			}
        }

        /// <summary>
        /// Income and document checks. Income rows are forbidden in report mode and need a
        /// description otherwise. Per-document checks run only outside report and first-application
        /// modes with FLAGA_ZESTAWIENIE on, while the date-range check at the end runs whenever
        /// report mode is off.
        /// </summary>
        private void SprawdzZestawienieDokumentow(ref List<CError> lista, ref List<CError> warnings, Type typeFinanseForm)
        {
#region DOCHODY

            if (OProjekt.FLAGA_SPRAWOZDANIE && DochodUzyskany.Count > 0)
            {
                String blad = "Wprowadzono dochód uzyskany mimo pracy w trybie 'Sprawozdanie' ";
                lista.Add(new CError("labelErr12", blad, "DOCHÓD UZYSKANY: " + blad, typeFinanseForm));
            }


            if (!OProjekt.FLAGA_SPRAWOZDANIE)
            {
				foreach (CPozycjaDochodUzyskany cPozycjaDochodUzyskany in DochodUzyskany)
				{

					if (cPozycjaDochodUzyskany.OPIS == "")
					{
						string warningStr = "Brak opisu dochodu uzyskanego - wiersz " + (DochodUzyskany.IndexOf(cPozycjaDochodUzyskany) + 1);
						lista.Add(new CError("labelErr12", warningStr, "DOCHÓD UZYSKANY: " + warningStr, typeFinanseForm));
					}
				}
			}

#endregion

#region Zestawienie Dokumentow
            if (!OProjekt.FLAGA_SPRAWOZDANIE && !OProjekt.FLAGA_PIERWSZY_WNIOSEK && FLAGA_ZESTAWIENIE)
            {
                // Counts every row of the active list, headings and summary included, so messages
                // that use licznik can give a different row number from those that use
                // LP_FOR_FORM.
                int licznik = 1;
                
            	foreach(CPozycjaPostepFinansowy pozycja in PostepFinansowyPoPriorytecie) 
            	{
					if (pozycja.FLAGA_DOKUMENT) 
					{
						// A document with zero gross is an error; zero VAT is only a warning,
						// raised when the declaration says VAT is deductible.
						if (pozycja.KWOTA_BRUTTO == 0 && pozycja.KWOTA_BRUTTO != null) 
						{
							String warning = "Brak kwoty - wiersz " + pozycja.LP_FOR_FORM.ToString();
							lista.Add(new CError("labelErr", warning, "ZESTAWIENIE DOKUMENTÓW: " + warning, typeFinanseForm));
						}
					
						if (pozycja.FLAGA_DOKUMENT){
							if ((pozycja.KWOTA_VAT == 0) && (pozycja.KWOTA_VAT != null) && OOswiadczenie.FLAGA_VAT_ODLICZANIE) 
							{
								String warning2 = "Wartość VAT wynosi 0,00 pomimo jego kwalifikowalności - wiersz " + pozycja.LP_FOR_FORM.ToString();
								warnings.Add(new CError("labelErr", warning2, "ZESTAWIENIE DOKUMENTÓW: " + warning2, typeFinanseForm));
							}
					    }
                    }

                    if (pozycja.FLAGA_DOKUMENT) 
                    {
                    	// A document needs an issue date, payment dates, a document number, an
                    	// accounting number and a goods or service name; each missing item is a
                    	// separate error.
                    	if (pozycja.DOKUMENT_DATA_WYSTAWIENIA == null) {
							lista.Add(new CError("labelErr", "Brak daty wystawienia dokumentu w wierszu " + Convert.ToString(pozycja.LP_FOR_FORM), "ZESTAWIENIE DOKUMENTÓW: Brak daty wystawienia dokumentu w wierszu " + Convert.ToString(pozycja.LP_FOR_FORM), typeFinanseForm));
                    	}
                    	if (pozycja.DATA_ZAPLATY_TEKST_2_XLS == "") {
							lista.Add(new CError("labelErr", "Brak daty zapłaty w wierszu " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Brak daty zapłaty w wierszu " + Convert.ToString(pozycja.LP_FOR_FORM), typeFinanseForm));
                    	}
					    // Each payment entry is either a single date or a range. A payment date
					    // earlier than the issue date warns, and for a range either end earlier
					    // than the issue date warns. Comparisons involving a null date are false
					    // and raise nothing.
					    foreach (CDataPozycja dataTemp in pozycja.DataZaplaty)
					    {
                            if (dataTemp.DATA != null)
						    {
							    if ((pozycja.DOKUMENT_DATA_WYSTAWIENIA) > (dataTemp.DATA)) 
							    {
								    warnings.Add(new CError("labelErr", "Daty wystawienia dokumentu poźniejsza niż data zapłaty w wierszu " + pozycja.LP_FOR_FORM, "ZESTAWIENIE DOKUMENTÓW: Daty wystawienia dokumentu poźniejsza niż data zapłaty w wierszu " + pozycja.LP_FOR_FORM, typeFinanseForm));							
							    }
						    } 
						    else
						    {
							    if (pozycja.DOKUMENT_DATA_WYSTAWIENIA > dataTemp.DATA_OD || pozycja.DOKUMENT_DATA_WYSTAWIENIA > dataTemp.DATA_DO)
							    {
								    warnings.Add(new CError("labelErr", "Daty wystawienia dokumentu poźniejsza niż data zapłaty w wierszu " + pozycja.LP_FOR_FORM, "ZESTAWIENIE DOKUMENTÓW: Daty wystawienia dokumentu poźniejsza niż data zapłaty w wierszu " + pozycja.LP_FOR_FORM, typeFinanseForm));								
							    }						
						    }
					    }
					    if (pozycja.NUMER_DOKUMENTU == "")
					    {
						    lista.Add(new CError("labelErr", "Brak numeru dokumentu w wierszu " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Brak numeru dokumentu w wierszu " + Convert.ToString(pozycja.LP_FOR_FORM), typeFinanseForm));			
					    }
					    if (pozycja.NUMER_INNY == "")
					    {
						    lista.Add(new CError("labelErr", "Brak numeru księgowego dokumentu w wierszu " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Brak numeru księgowego dokumentu w wierszu " + Convert.ToString(pozycja.LP_FOR_FORM), typeFinanseForm));			
					    }
					    if (pozycja.NAZWA_TOWARU == "")
					    {
						    lista.Add(new CError("labelErr", "Brak nazwy towaru/usługi w wierszu " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Brak nazwy towaru/usługi w wierszu " + Convert.ToString(pozycja.LP_FOR_FORM), typeFinanseForm));			
					    }
                    }

                    if (pozycja.FLAGA_DOKUMENT)
                    {
                        // Net above gross is an error on document rows.
                        if (pozycja.KWOTA_BRUTTO < pozycja.KWOTA_NETTO && pozycja.KWOTA_BRUTTO != null && pozycja.KWOTA_NETTO != null)
                        {
                            lista.Add(new CError("labelErr", "Błędne kwoty w wierszu (NETTO większe od BRUTTO) " + Convert.ToString(pozycja.LP_FOR_FORM), "ZESTAWIENIE DOKUMENTÓW: Błędne kwoty w wierszu " + Convert.ToString(pozycja.LP_FOR_FORM), typeFinanseForm));
                        }
                    }
                   // This check and the next are not limited to document rows, so headings and
                   // summary rows are also tested: VAT above qualified, or qualified above gross,
                   // is an error.
                   if (pozycja.KWOTA_VAT > pozycja.KWOTA_KWAL && pozycja.KWOTA_VAT != null && pozycja.KWOTA_KWAL != null)
                    {
                        lista.Add(new CError("labelErr", "Błędne kwoty w wierszu (wydatki kwalifikowane mniejsze od VAT) " + Convert.ToString(pozycja.LP_FOR_FORM), "ZESTAWIENIE DOKUMENTÓW: Błędne kwoty w wierszu (wydatki kwalifikowane mniejsze od VAT) " + Convert.ToString(pozycja.LP_FOR_FORM), typeFinanseForm));
                    }
                    if (pozycja.KWOTA_KWAL > pozycja.KWOTA_BRUTTO && pozycja.KWOTA_BRUTTO != null && pozycja.KWOTA_KWAL != null)
                    {
                        lista.Add(new CError("labelErr", "Błędne kwoty w wierszu (wydatki kwalifikowane większe od BRUTTO) " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Błędne kwoty w wierszu (wydatki kwalifikowane większe od BRUTTO) " + Convert.ToString(pozycja.LP_FOR_FORM), typeFinanseForm));
                    }
                    // VAT consistency warnings depend on the declaration. With deductible VAT, VAT
                    // must equal gross minus net (gross 123, net 100 expects VAT 23) and qualified
                    // must not exceed gross. Without it, qualified must not exceed net and VAT
                    // must be 0.
                    if (pozycja.FLAGA_DOKUMENT)
                    {
                        if (OOswiadczenie.FLAGA_VAT_ODLICZANIE)
                        {
                            if (pozycja.KWOTA_VAT != (pozycja.KWOTA_BRUTTO - pozycja.KWOTA_NETTO))
                            {
                                String warningStr = "Jesli beneficjent ma VAT kwalifikowalny kwota VAT powinna być równa kwocie BRUTTO (kolumna 6) - NETTO (kolumna 7) - wiersz " + pozycja.LP_FOR_FORM;
                                warnings.Add(new CError("labelErr", warningStr, "ZESTAWIENIE DOKUMENTÓW: " + warningStr, typeFinanseForm));
                            }

                            if (pozycja.KWOTA_KWAL > pozycja.KWOTA_BRUTTO && pozycja.KWOTA_BRUTTO != null && pozycja.KWOTA_KWAL != null)
                            {
                                String warningStr = "Jeśli beneficjent ma VAT kwalifikowany kwota wydatków kwalifikowanych (kolumna 8) powinna być mniejsza/równa kwocie brutto (kolumna 6) - wiersz " + pozycja.LP_FOR_FORM;
                                warnings.Add(new CError("labelErr", warningStr, "ZESTAWIENIE DOKUMENTÓW: " + warningStr, typeFinanseForm));
                            }

                        }
                        if (!OOswiadczenie.FLAGA_VAT_ODLICZANIE)
                        {
                            if (pozycja.KWOTA_KWAL > pozycja.KWOTA_NETTO && pozycja.KWOTA_KWAL != null && pozycja.KWOTA_NETTO != null)
                            {
                                String warningStr = "Jeśli beneficjent ma VAT niekwalifikowany kwota wydatków kwalifikowanych (kolumna 8) powinna być mniejsza/równa kwocie netto (kolumna 7) - wiersz " + pozycja.LP_FOR_FORM;
                                warnings.Add(new CError("labelErr", warningStr, "ZESTAWIENIE DOKUMENTÓW: " + warningStr, typeFinanseForm));
                            }

                            if (pozycja.KWOTA_VAT != 0)
                            {
                                String warningStr = "Beneficjent ma VAT niekwalifikowalny a kwota VAT jest różna od 0 - wiersz " + pozycja.LP_FOR_FORM;
                                warnings.Add(new CError("labelErr", warningStr, "ZESTAWIENIE DOKUMENTÓW: " + warningStr, typeFinanseForm));
                            }
                        }
                    }

				// Advances for every row of the active list, whatever its type.
				licznik++;
				}
			}

				// Finds the earliest issue date and the latest payment date among documents and
				// compares them with the application's period.
				if (!OProjekt.FLAGA_SPRAWOZDANIE) 
				{
					// Sentinels far outside any real range: with no documents, neither comparison
					// below succeeds, so no warning is raised and the -1 indices are never used.
					DateTime? najwczesniejsza_data_wystawienia_dokumentu = new DateTime(2100, 1, 1);
                    DateTime? najpoznieJsza_data_zaplaty_za_dokument = new DateTime(1900, 1, 1);
                    int indeks_najwczesniejsza_data_wystawienia_dokumentu = -1;
                    int indeks_najpoznieJsza_data_zaplaty_za_dokument = -1;
                    foreach (CPozycjaPostepFinansowy pozycja in PostepFinansowyPoPriorytecie)
			            {
                            if (pozycja.FLAGA_DOKUMENT)
                            {
                                if (pozycja.DOKUMENT_DATA_WYSTAWIENIA < najwczesniejsza_data_wystawienia_dokumentu)
                                {
                                    najwczesniejsza_data_wystawienia_dokumentu = pozycja.DOKUMENT_DATA_WYSTAWIENIA;
                                    indeks_najwczesniejsza_data_wystawienia_dokumentu = PostepFinansowyPoPriorytecie.IndexOf(pozycja) + 1;
                                }
                                // For each payment entry the single date, or both ends of a range,
                                // can raise the latest date. The stored index is one-based and
                                // later converted back with -1.
                                foreach (CDataPozycja data in pozycja.DataZaplaty)
                                {
                                    if (data.DATA != null)
                                    {
                                        if (data.DATA > najpoznieJsza_data_zaplaty_za_dokument)
                                        {
                                            najpoznieJsza_data_zaplaty_za_dokument = (DateTime)data.DATA;
                                            indeks_najpoznieJsza_data_zaplaty_za_dokument = PostepFinansowyPoPriorytecie.IndexOf(pozycja) + 1;
                                        }
                                    }
                                    else
                                    {
                                        if (data.DATA_OD > najpoznieJsza_data_zaplaty_za_dokument)
                                        {
                                            najpoznieJsza_data_zaplaty_za_dokument = (DateTime)data.DATA_OD;
                                            indeks_najpoznieJsza_data_zaplaty_za_dokument = PostepFinansowyPoPriorytecie.IndexOf(pozycja) + 1;
                                        }
                                        if (data.DATA_DO > najpoznieJsza_data_zaplaty_za_dokument)
                                        {
                                            najpoznieJsza_data_zaplaty_za_dokument = (DateTime)data.DATA_DO;
                                            indeks_najpoznieJsza_data_zaplaty_za_dokument = PostepFinansowyPoPriorytecie.IndexOf(pozycja) + 1;
                                        }
                                    }
                                }
                            }
            			}
		  	
			            // When DATA_OD or DATA_DO is null the lifted comparison is false, so the
			            // matching warning is skipped.
			            if (najwczesniejsza_data_wystawienia_dokumentu < OProjekt.PROJEKT_WNIOSEK_DATA_OD)
			            {
                            String warningStr = "Najwcześniejsza data wystawienia dokumentu wcześniejsza niż data 'OD' wniosku o płatność - wiersz " + PostepFinansowyPoPriorytecie[indeks_najwczesniejsza_data_wystawienia_dokumentu - 1].LP_FOR_FORM;
                            warnings.Add(new CError("labelErr", warningStr, "ZESTAWIENIE DOKUMENTÓW: " + warningStr, typeFinanseForm));
			            }

			            if (najpoznieJsza_data_zaplaty_za_dokument > OProjekt.PROJEKT_WNIOSEK_DATA_DO)
			            {
                            String warningStr = "Najpoźniejsza data zapłaty za dokument późniejsza niż data 'DO' wniosku o płatność - wiersz " + PostepFinansowyPoPriorytecie[indeks_najpoznieJsza_data_zaplaty_za_dokument - 1].LP_FOR_FORM;
                            warnings.Add(new CError("labelErr", warningStr, "ZESTAWIENIE DOKUMENTÓW: " + warningStr, typeFinanseForm));
			            }
				}
#endregion
        }


        /// <summary>
        /// Beneficiary checks; every finding is an error. The declaration must name a storage
        /// place, contact details must be present, and email, phone, fax and NRB formats are judged
        /// by Utils; empty email and phone fields are passed to the format checks too.
        /// </summary>
        private void SprawdzBeneficjenta(ref List<CError> lista, Type typeBeneficjentForm)
        {
            if (OOswiadczenie.PRZECHOWYWANIE == "")
                lista.Add(new CError("textBoxPrzechywowanie", "Brak miejsca przechowywania dokumentracji ", "OŚWIADCZENIE BENEFICJENTA: Brak miejsca przechowywania dokumentracji ", typeBeneficjentForm));
            if (!Utils.CheckEmail(OBeneficjent.BENEFICJENT_EMAIL))
            {
                CError cError = new CError();
                cError.ControlName = "textBoxEmail";
                cError.ErrorDescriptionForCTRL = "błędny format adresu email";
                cError.ErrorDecription = "BENEFICJENT: Błędny adres email beneficjenta";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (OBeneficjent.OOsobaPostepFinansowy.OSOBA_IMIE_NAZWISKO == "")
            {
                CError cError = new CError();
                cError.ControlName = "beneficjentOsobaPostepFinansowy";
                cError.ErrorDescriptionForCTRL = "Brak imienia i nazwiska";
                cError.ErrorDecription = "OSOBA ODPOWIEDZIALNA ZA POSTEP FINANSOWY : Brak imienia i nazwiska ";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_IMIE_NAZWISKO == "")
            {
                CError cError = new CError();
                cError.ControlName = "beneficjentOsobaRealizacja";
                cError.ErrorDescriptionForCTRL = "Brak imienia i nazwiska";
                cError.ErrorDecription = "OSOBA ODPOWIEDZIALNA ZA PRZEBIEG REALIZACJI : Brak imienia i nazwiska ";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (OBeneficjent.OOsobaPostepFinansowy.OSOBA_TELEFON == "")
            {
                CError cError = new CError();
                cError.ControlName = "beneficjentOsobaPostepFinansowyTel";
                cError.ErrorDescriptionForCTRL = "Brak telefonu";
                cError.ErrorDecription = "OSOBA ODPOWIEDZIALNA ZA POSTEP FINANSOWY : Brak telefonu ";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_TELEFON == "")
            {
                CError cError = new CError();
                cError.ControlName = "beneficjentOsobaRealizacjaTel";
                cError.ErrorDescriptionForCTRL = "Brak telefonu";
                cError.ErrorDecription = "OSOBA ODPOWIEDZIALNA ZA PRZEBIEG REALIZACJI : Brak telefonu ";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (OBeneficjent.OOsobaPostepFinansowy.OSOBA_EMAIL == "")
            {
                CError cError = new CError();
                cError.ControlName = "beneficjentOsobaPostepFinansowyEmail";
                cError.ErrorDescriptionForCTRL = "Brak e-maila";
                cError.ErrorDecription = "OSOBA ODPOWIEDZIALNA ZA POSTEP FINANSOWY : Brak e-maila ";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_EMAIL == "")
            {
                CError cError = new CError();
                cError.ControlName = "beneficjentOsobaRealizacjaEmail";
                cError.ErrorDescriptionForCTRL = "Brak e-maila";
                cError.ErrorDecription = "OSOBA ODPOWIEDZIALNA ZA PRZEBIEG REALIZACJI : Brak e-maila ";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (!Utils.CheckEmail(OBeneficjent.OOsobaPostepFinansowy.OSOBA_EMAIL))
            {
                CError cError = new CError();
                cError.ControlName = "beneficjentOsobaPostepFinansowyEmail";
                cError.ErrorDescriptionForCTRL = "błędny format adresu email";
                cError.ErrorDecription = "BENEFICJENT: Błędny adres email osoby do kontaktu";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (!Utils.CheckEmail(OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_EMAIL))
            {
                CError cError = new CError();
                cError.ControlName = "beneficjentOsobaRealizacjaEmail";
                cError.ErrorDescriptionForCTRL = "błędny format adresu email";
                cError.ErrorDecription = "BENEFICJENT: Błędny adres email osoby do kontaktu";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            // The account number is checked with Utils.CheckNRB even when empty, separately from
            // the missing-number check below.
            if (!Utils.CheckNRB(OBeneficjent.OBank.BANK_RACHUNEK))
            {
                CError cError = new CError();
                cError.ControlName = "editBeneficjentRachunek";
                cError.ErrorDescriptionForCTRL = "błędny numer rachunku bankowego (NRB)";
                cError.ErrorDecription = "BENEFICJENT: błędny numer rachunku bankowego (NRB)";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            if (!Utils.CheckTelephone(OBeneficjent.BENEFICJENT_FAKS))
            {
                lista.Add(new CError("textBoxBeneficjentFaks", "Błędny numer faksu", "BENEFICJENT: Błędny numer faksu", typeBeneficjentForm));
            }
            if (!Utils.CheckTelephone(OBeneficjent.BENEFICJENT_TELEFON))
            {
                lista.Add(new CError("textBoxBeneficjentTel", "Błędny numer telefonu", "BENEFICJENT: Błędny numer telefonu", typeBeneficjentForm));
            }
            if (!Utils.CheckTelephone(OBeneficjent.OOsobaPostepFinansowy.OSOBA_TELEFON))
            {
                lista.Add(new CError("beneficjentOsobaPostepFinansowyTel", "Błędny numer telefonu", "BENEFICJENT: Błędny numer telefonu", typeBeneficjentForm));
            }
            if (!Utils.CheckTelephone(OBeneficjent.OOsobaPostepFinansowy.OSOBA_FAKS))
            {
                lista.Add(new CError("beneficjentOsobaPostepFinansowyFaks", "Błędny numer faksu", "BENEFICJENT: Błędny numer faksu", typeBeneficjentForm));
            }
            if (!Utils.CheckTelephone(OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_FAKS))
            {
                lista.Add(new CError("beneficjentOsobaRealizacjaFaks", "Błędny numer faksu", "BENEFICJENT: Błędny numer faksu", typeBeneficjentForm));
            }
            if (!Utils.CheckTelephone(OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_TELEFON))
            {
                lista.Add(new CError("beneficjentOsobaRealizacjaTel", "Błędny numer telefonu", "BENEFICJENT: Błędny numer telefonu", typeBeneficjentForm));
            }

            if (OBeneficjent.OBank.BANK_NAZWA == "")
            {
                CError cError = new CError();
                cError.ControlName = "editBeneficjentRachunekBank";
                cError.ErrorDescriptionForCTRL = "Brak nazwy banku";
                cError.ErrorDecription = "BENEFICJENT - BANK : Brak nazwy banku ";
                cError.TypeForm = typeBeneficjentForm;
                lista.Add(cError);
            }
            // The missing-number error needs both conditions: the main account is empty or only
            // spaces, and the alternative account field is empty too.
            if (OBeneficjent.OBank.BANK_RACHUNEK == "" || OBeneficjent.OBank.BANK_RACHUNEK.Replace(" ", "") == "")
			{
				if (OBeneficjent.OBank.BANK_RACHUNEK_INNY == "")
				{
                    CError cError = new CError();
                    cError.ControlName = "label12";
                    cError.ErrorDescriptionForCTRL = "Brak numeru rachunku";
                    cError.ErrorDecription = "BENEFICJENT - BANK : Brak numeru rachunku ";
                    cError.TypeForm = typeBeneficjentForm;
                    lista.Add(cError);
				}
			}
		}

        /// <summary>
        /// Project checks. Dates are required except on a first application. Numbers must have the
        /// fixed lengths, priority, measure, payment type and name must be chosen, amounts must
        /// match the document summary, and the first-application flag, payment type and document
        /// presence must agree.
        /// </summary>
        private void SprawdzProjekt(ref List<CError> lista, ref List<CError> ostrzezenia, Type typeProjektForm, Type typeFinanseForm)
        {
            if (OProjekt.PROJEKT_WNIOSEK_DATA_OD == null  || OProjekt.PROJEKT_WNIOSEK_DATA_DO == null)
            {
                if (!OProjekt.FLAGA_PIERWSZY_WNIOSEK)
                {
                    String blad = "brak daty w zakładce 'Wniosek za okres'- pole jest wymagane jeśli nie jest to wniosek o pierwszą płatność zaliczkową";
                    CError cError = new CError();
                    cError.ControlName = "nullableDateTimePickerDO";
                    cError.ErrorDescriptionForCTRL = blad;
                    cError.ErrorDecription = "PROJEKT: " + blad;
                    cError.TypeForm = typeProjektForm;
                    lista.Add(cError);
                }
            }


            // With either date null the lifted comparison is false, so only two present dates in
            // the wrong order produce this error.
            if (OProjekt.PROJEKT_WNIOSEK_DATA_OD > OProjekt.PROJEKT_WNIOSEK_DATA_DO)
            {
                CError cError = new CError();
                cError.ControlName = "nullableDateTimePickerDO";
                cError.ErrorDescriptionForCTRL = "data OD poźniejsza niż data DO";
                cError.ErrorDecription = "PROJEKT: błędne daty w zakładce 'Wniosek za okres' ";
                cError.TypeForm = typeProjektForm;
                lista.Add(cError);
            }

            // Contract and project numbers are checked only for length and for any underscore; see
            // SprawdzNumer and SprawdzNumerProj.
            if (!SprawdzNumer(OProjekt.PROJEKT_NUMER_UMOWY))
            {
                lista.Add(new CError("maskedTextBoxNUM_NR", "Błędny numer umowy ", "PROJEKT: Błędny numer umowy ", typeProjektForm));
            }

            if (!SprawdzNumerProj(OProjekt.PROJEKT_NUMER))
            {
                lista.Add(new CError("maskedTextBox2", "Błędny numer projektu ", "PROJEKT: Błędny numer projektu ", typeProjektForm));
            }
            if (OProjekt.PROJEKT_PRIORYTET == "")
                lista.Add(new CError("comboBoxPrior", "Nie wybrano priorytetu", "PROJEKT: Nie wybrano priorytetu", typeProjektForm));
            if (OProjekt.PROJEKT_DZIALANIE == "")
                lista.Add(new CError("comboBoxDzialanie", "Nie wybrano działania", "PROJEKT: Nie wybrano działania", typeProjektForm));
            if (OProjekt.PROJEKT_PLATNOSC == "")
                lista.Add(new CError("comboBoxPlat", "Nie wybrano płatności", "PROJEKT: Nie wybrano płatności", typeProjektForm));

            if (OProjekt.PROJEKT_NAZWA == "")
                lista.Add(new CError("textBoxNazwaProjektu", "Brak nazwy projektu", "PROJEKT: Brak nazwy projektu", typeProjektForm));

            // Skipped only for a first application with a zero amount. Otherwise the amount must
            // equal the qualified total in the active list's summary row, and zero is an error
            // outside report mode. For example, a first application declaring 500 is still
            // compared with the summary.
            decimal kwota_sumaryczna = OProjekt.KWOTA_KWALI;
            if (!OProjekt.FLAGA_PIERWSZY_WNIOSEK || kwota_sumaryczna != 0)
            {
                decimal ListaWydatkowMin2POst = Convert.ToDecimal(PostepFinansowyDajPodsumowanie(PostepFinansowyPoPriorytecie).KWOTA_KWAL);
                if (kwota_sumaryczna != ListaWydatkowMin2POst)
				{
                    lista.Add(new CError("numericUpDownKwota", "Kwota wydatków kwalifikowalnych objętych wnioskiem nie jest zgodna z odpowienią kwotą w tabeli 11", "PROJEKT: Kwota wydatków kwalifikowalnych objętych wnioskiem nie jest zgodna z odpowienią kwotą w tabeli 11", typeProjektForm));
				}
                if (!OProjekt.FLAGA_SPRAWOZDANIE && kwota_sumaryczna == 0)
                {
                    lista.Add(new CError("numericUpDownKwota", "Kwota wydatków kwalifikowalnych objętych wnioskiem jest zerowa", "PROJEKT: Kwota wydatków kwalifikowalnych objętych wnioskiem jest zerowa", typeProjektForm));
                }
			}
			// A requested amount above the qualified amount is only a warning, and only outside a
			// first application.
			if (!OProjekt.FLAGA_PIERWSZY_WNIOSEK)
			{
                decimal kwota_wnioskowana = OProjekt.KWOTA_WNIOSKOWANA;
				if (kwota_wnioskowana > kwota_sumaryczna)
				{
                    String warning = "Kwota wnioskowana jest większa niż kwota w polu 9 - sprawdź, czy kwota jest prawidłowa";
					ostrzezenia.Add(new CError("numericUpDownKwotaWnioskowana", warning, "PROJEKT: " + warning, typeProjektForm));
				}
			}
			// The first-application flag and the advance payment type must go together: either one
			// without the other is an error.
			if (OProjekt.FLAGA_PIERWSZY_WNIOSEK && OProjekt.PROJEKT_PLATNOSC != CProjekt.PLATNOSC_ZALICZKOWA)
			{
                lista.Add(new CError("checkBoxPierwszy", "Ustawiono flagę pierwszego wniosku o płatność zaliczkową a wybrano rodzaj płatnosci inny niż zaliczkowa", "PROJEKT: Ustawiono flagę pierwszego wniosku o płatność zaliczkową a wybrano rodzaj płatnosci inny niż zaliczkowa", typeProjektForm));
			}
			if (OProjekt.PROJEKT_PLATNOSC == CProjekt.PLATNOSC_ZALICZKOWA && !OProjekt.FLAGA_PIERWSZY_WNIOSEK)
			{
				lista.Add(new CError("checkBoxPierwszy", "Wybrano płatność zaliczkową a nie ustawiono flagi wniosku o pierwszą płatność zaliczkową", "PROJEKT: Wybrano płatność zaliczkową a nie ustawiono flagi wniosku o pierwszą płatność zaliczkową", typeProjektForm));
			}
			if (OProjekt.FLAGA_PIERWSZY_WNIOSEK && OProjekt.KWOTA_WNIOSKOWANA == 0)
			{
                String warning = "Nie wypełniono pola 'Wnioskowana kwota' (pole 10) - dla pierwszej płatnosci zaliczkowej musi byc uzupełnione";
				lista.Add(new CError("numericUpDownKwotaWnioskowana", warning, "PROJEKT: "+warning, typeProjektForm));
			}
			// Documents are forbidden in report mode and in first-application mode;
			// SprawdzZestawienieDokumentow_Powtarzanie and the row checks treat documents the same
			// way in every mode.
			if (OProjekt.FLAGA_SPRAWOZDANIE && ZestawienieDokumentow_Dokumenty_Policz() > 0)
			{
                String warning = "Wprowadzono dokumenty do zestawiania mimo uzupełniania wniosku w trybie 'sprawozdanie'";
                lista.Add(new CError("radioButtonSPR", warning, "ZESTAWIENIE DOKUMENTÓW: " + warning, typeProjektForm));
			}
			if (OProjekt.FLAGA_PIERWSZY_WNIOSEK && ZestawienieDokumentow_Dokumenty_Policz() > 0)
			{
                String warning = "Wprowadzono dokumenty do zestawiania mimo uzupełniania wniosku w trybie pierwszego wniosku o płatność zaliczkową";
                lista.Add(new CError("checkBoxPierwszy", warning, "ZESTAWIENIE DOKUMENTÓW: " + warning, typeProjektForm));
			}
			// In normal mode, either documents are entered in table 11 or, with FLAGA_ZESTAWIENIE
			// off, a file path is expected; a missing path is a warning.
			if (!OProjekt.FLAGA_PIERWSZY_WNIOSEK && !OProjekt.FLAGA_SPRAWOZDANIE)
			{
				if (ZestawienieDokumentow_Dokumenty_Policz() == 0 && FLAGA_ZESTAWIENIE) {
                    String warning = "Nie uzupełniono tabeli 11";
					lista.Add(new CError("labelErr", warning, "ZESTAWIENIE DOKUMENTÓW: " +  warning, typeFinanseForm));
				}
				if (!FLAGA_ZESTAWIENIE && ZESTAWIENIE_DOKUMENTOW_PLIK == "") {
					String warning = "Nie wskazano pliku z zestawieniem dokumentów mimo zaznaczenia flagi 'Zestawienie dokumentów'";
					ostrzezenia.Add(new CError("checkBox1",warning, "ZESTAWIENIE DOKUMENTÓW: " + warning, typeFinanseForm));
					
				}
			}
		}

        /// <summary>
        /// Accepts exactly 30 characters with no underscore, so a 30-character number containing
        /// one "_" fails. A null argument throws NullReferenceException at Length.
        /// </summary>
        static private Boolean SprawdzNumer(String p)
		{
			if (p.Length != 30) return false;
			if (p.Contains("_")) return false;
			return true;
		}

        /// <summary>
        /// Same rule for the project number, with 27 characters.
        /// </summary>
        static private Boolean SprawdzNumerProj(String p)
		{
			if (p.Length != 27) return false;
			if (p.Contains("_")) return false;
			return true;
		}

        /// <summary>
        /// Returns the one-based ordinal of the given row among the document rows of the active
        /// list. For headings, Doc A, Doc B and summary, Doc A gives "1" and Doc B "2". A row that
        /// is not a document gets one more than the documents before it, and a row not found gets
        /// the document count plus one.
        /// </summary>
        internal string DajLpdlaDokumentu(CPozycjaPostepFinansowy cPozycjaPostepFinansowy)
        {
            int licznik = 1;
            foreach (CPozycjaPostepFinansowy pozycja in PostepFinansowyPoPriorytecie)
            {
                if ((Object)pozycja == (Object)cPozycjaPostepFinansowy) return licznik.ToString();
                if (pozycja.FLAGA_DOKUMENT) licznik++;
            }
            return licznik.ToString();
        }
    }   
}
