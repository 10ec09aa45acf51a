namespace QuabeNor.Pozycje
{

using System;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Generic;
using GWOPConversion;

/// <summary>
/// CSekcjaJ_ZrodloFinansowania - Pozycja źródła finansowania w liście nadrzędnej CSekcjaJ_ZrodlaFinansowaniaLista
/// </summary>
//-----------------------------------------------------------------
//-----------------------------------------------------------------
[System.Xml.Serialization.XmlRoot(ElementName="CSekcjaJ_ZrodloFinansowania", 
	IsNullable=false)]
public class CSekcjaJ_ZrodloFinansowania
{
	//-----------------------------------------------------------------
	public static string EFRR_OPIS = "Europejski Fundusz Rozwoju Regionalnego";
	/// <summary>
	/// Each *_LP value is compared exactly with LP by the FLAGA_* properties. Since LP is saved in
	/// XML, changing a value stops rows in existing files from being recognised.
	/// </summary>
	public static string EFRR_LP = "1.";

	public static string KWP_OPIS = "Krajowy wkład publiczny, w tym:";
	public static string KWP_LP = "2.";

	public static string BP_OPIS = "Budżet państwa";
	public static string BP_LP = "2.A.";

	public static string BJST_OPIS = "Budżet jednostek samorządu terytorialnego (w tym środki władne)";
	public static string BJST_LP = "2.B.";

	public static string INNE_OPIS = "Inne";
	public static string INNE_LP = "2.C.";

	public static string SP_OPIS = "Środki prywatne";
	public static string SP_LP = "3.";

	/// <summary>
	/// The RAZEM row is found by its TRESC text, not by LP, so this text must match exactly.
	/// </summary>
	public static string RAZEM_OPIS = "RAZEM";
	public static string RAZEM_LP = "";

	//flagi
	#region FLAGI
	private string m_strLP = "";
	private string m_strTresc = "";
	private decimal? m_dKwota = System.Convert.ToDecimal(0);
	private decimal? m_dProcent = System.Convert.ToDecimal(0);

	private List<CSekcjaJ_ZrodloFinansowania> m_listParent;

	/// <summary>
	/// Lista nadrzędna źródeł finansowania.
	/// </summary>
	[XmlIgnore()]
	public CSekcjaJ_ZrodlaFinansowaniaLista PARENT;

	/// <summary>
	/// Years are stored as boxed int keys. The summary loops unbox them with foreach(int ...).
	/// </summary>
	private System.Collections.Hashtable m_htPodzialNaLata;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2007;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2008;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2009;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2010;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2011;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2012;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2013;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2014;
	private CSekcjaJ_ZrodloFinansowaniaRok m_oRok2015;

	/// <summary>
	/// Needs PARENT to be set. Each year's percentage is refreshed first, then the row's own
	/// percentage.
	/// </summary>
	private void WyliczProcent()
	{
		ROK_2007.WyliczProcent();
		ROK_2008.WyliczProcent();
		ROK_2009.WyliczProcent();
		ROK_2010.WyliczProcent();
		ROK_2011.WyliczProcent();
		ROK_2012.WyliczProcent();
		ROK_2013.WyliczProcent();
		ROK_2014.WyliczProcent();
		ROK_2015.WyliczProcent();

		WyliczProcentSuma();
	}//private void WyliczProcent()

	private void WyliczProcentSuma()
	{
		// With a zero base the previous percentage is kept. A null amount gives a null percentage.
		if(PARENT.dDoPorownania != 0)
		{
			// Example: an amount of 250 against dDoPorownania 1000 gives 25.
			m_dProcent = ( m_dKwota * 100 ) / PARENT.dDoPorownania;
		}//if(PARENT.dDoPorownania != 0)
	}//private void WyliczProcentSuma()

	/// <summary>
	/// Requires NalezyDo to hold one KWP ("2.") row and one RAZEM row; otherwise a null is
	/// dereferenced. Every row must also hold every year key KWP has, or the cast yields null.
	/// Example for one year: 2.A 100 + 2.B 50 + 2.C 0 puts 150 in KWP. Adding EFRR 600 and SP 50
	/// puts 800 in RAZEM.
	/// </summary>
	private void WyliczPodsumowanie()
	{
		CSekcjaJ_ZrodloFinansowania KOLUMNARAZEM = DajWierszRazem(this.NalezyDo);
		// Both derived rows are zeroed first because the loops below add onto their existing
		// values.
		KOLUMNARAZEM.WyzerujSumeLatami();

		CSekcjaJ_ZrodloFinansowania KWP = DajWierszKwp(this.NalezyDo);
		KWP.WyzerujSumeLatami();

		// KWP must be complete before the second loop adds it into RAZEM. Rows 2.A to 2.C reach
		// RAZEM only through KWP, so adding them there directly would count them twice.
		foreach(CSekcjaJ_ZrodloFinansowania zrodlo in this.NalezyDo)
		{
			if(zrodlo.FLAGA_BP || zrodlo.FLAGA_BJST || zrodlo.FLAGA_INNE)
			{
				foreach(int rok in KWP.PodzialNaLata.Keys)
				{
					CSekcjaJ_ZrodloFinansowaniaRok sumaKWP = (CSekcjaJ_ZrodloFinansowaniaRok)KWP.PodzialNaLata[rok];
					CSekcjaJ_ZrodloFinansowaniaRok elementZrodlo = (CSekcjaJ_ZrodloFinansowaniaRok)zrodlo.PodzialNaLata[rok];

					sumaKWP.m_dKwota = sumaKWP.m_dKwota + elementZrodlo.m_dKwota;

				}//foreach(int rok in PodzialNaLata.Keys)

				KWP.WyliczKolumneRazemKwota();

			}//if(zrodlo.FLAGA_BP == true || zrodlo.FLAGA_BJST == true || ...

		}//foreach(CSekcjaJ_ZrodloFinansowania zrodlo in this.NalezyDo)

		foreach(CSekcjaJ_ZrodloFinansowania zrodlo in this.NalezyDo)
		{
			if(zrodlo.FLAGA_KWP || zrodlo.FLAGA_EFRR || zrodlo.FLAGA_SP)
			{
				foreach(int rok in KWP.PodzialNaLata.Keys)
				{
					// Years are iterated from KWP's keys but used to index RAZEM, so both rows
					// must carry the same years.
					CSekcjaJ_ZrodloFinansowaniaRok sumaKOLUMNARAZEM = (CSekcjaJ_ZrodloFinansowaniaRok)KOLUMNARAZEM.PodzialNaLata[rok];
					CSekcjaJ_ZrodloFinansowaniaRok elementzrodlo = (CSekcjaJ_ZrodloFinansowaniaRok)zrodlo.PodzialNaLata[rok];

					sumaKOLUMNARAZEM.m_dKwota = sumaKOLUMNARAZEM.m_dKwota + elementzrodlo.m_dKwota;

				}//foreach(int rok in PodzialNaLata.Keys)

				KOLUMNARAZEM.WyliczKolumneRazemKwota();
			}
		}//foreach(CSekcjaJ_ZrodloFinansowania zrodlo in this.NalezyDo)

		// This row's total becomes the sum of its years.
		this.WyliczKolumneRazemKwota();
		// Percentages for the derived rows are refreshed only after their totals are final.
		KWP.WyliczProcent();
		KOLUMNARAZEM.WyliczProcent();

	}//private void WyliczPodsumowanie()

	/// <summary>
	/// The row total is the sum of its years. A null year makes the total null, because lifted
	/// addition propagates null.
	/// </summary>
	private void WyliczKolumneRazemKwota()
	{
		this.m_dKwota = 0;

		foreach(int rok in this.PodzialNaLata.Keys)
		{
			CSekcjaJ_ZrodloFinansowaniaRok podsumowanieP = (CSekcjaJ_ZrodloFinansowaniaRok)this.PodzialNaLata[rok];
			this.m_dKwota = this.m_dKwota + podsumowanieP.m_dKwota;
		}//foreach(int rok in PodzialNaLata.Keys)
	}//private void WyliczKolumneRazemKwota()

	private void WyzerujSumeLatami()
	{
		foreach(object rok in this.PodzialNaLata.Keys)
		{
			CSekcjaJ_ZrodloFinansowaniaRok sumaP = (CSekcjaJ_ZrodloFinansowaniaRok)this.PodzialNaLata[rok];
			sumaP.m_dKwota = 0;
		}//foreach(int rok in PodzialNaLata.Keys)

		this.m_dKwota = 0;
	}//private void WyzerujSumeLatami()

	/// <summary>
	/// Gettery ROK_xxxx tworzą lata 2007-2015 wiersza nowego wniosku w PodzialNaLata (przy odczycie z XML dodają je settery).
	/// </summary>
	internal void InicjujLata()
	{
		// Reading each ROK_xxxx property creates any missing year object. The array serves only to
		// trigger those getters.
		CSekcjaJ_ZrodloFinansowaniaRok[] lata = { ROK_2007, ROK_2008, ROK_2009, ROK_2010, ROK_2011, ROK_2012, ROK_2013, ROK_2014, ROK_2015 };
	}//internal void InicjujLata()

	/// <summary>
	/// Returns the first row whose LP is "2.", or null when there is none.
	/// </summary>
	private CSekcjaJ_ZrodloFinansowania DajWierszKwp(List<CSekcjaJ_ZrodloFinansowania> NalezyDo)
	{
		foreach(CSekcjaJ_ZrodloFinansowania zr in NalezyDo)
		{
			if(zr.FLAGA_KWP)
			{
				return zr;
			}
		}//foreach(CSekcjaJ_ZrodloFinansowania zr in NalezyDo)

		return null;
	}//private CSekcjaJ_ZrodloFinansowania DajWierszKwp(List<CSekcjaJ_ZrodloFinansowania> NalezyDo)

	/// <summary>
	/// Returns the first row whose TRESC is "RAZEM", or null when there is none.
	/// </summary>
	private static CSekcjaJ_ZrodloFinansowania DajWierszRazem(List<CSekcjaJ_ZrodloFinansowania> NalezyDo)
	{
		foreach(CSekcjaJ_ZrodloFinansowania zr in NalezyDo)
		{
			if(zr.FLAGA_RAZEM)
			{
				return zr;
			}
		}//foreach(CSekcjaJ_ZrodloFinansowania zr in NalezyDo)

		return null;
	}//private static CSekcjaJ_ZrodloFinansowania DajWierszRazem(List<CSekcjaJ_ZrodloFinansowania> NalezyDo)

	#endregion

	#region WŁAŚCIWOŚCI

	/// <summary>
	/// Symbol źródła finansowania.
	/// </summary>
	[XmlElement("LP")]
	public string LP
	{
		get
		{
			return this.m_strLP;
		}
		set
		{
			this.m_strLP = value;
		}
	}

	/// <summary>
	/// Opis źródła finansowania.
	/// </summary>
	[XmlElement("TRESC")]
	public string TRESC
	{
		get
		{
			return this.m_strTresc;
		}
		set
		{
			this.m_strTresc = value;
		}
	}

	/// <summary>
	/// Wprowadzona kwota finansowania.
	/// </summary>
	[XmlIgnore()]
	public decimal? KWOTA
	{
		get
		{
			return this.m_dKwota;
		}
		set
		{
			// Null passes this check, because a lifted comparison with null is false. Zero also
			// passes.
			if(value < 0 ) throw new Exception("Wartość musi być dodatnia");
			this.m_dKwota = value;
			this.WyliczProcent();
			this.WyliczPodsumowanie();
		}
	}

	/// <summary>
	/// Wprowadzona kwota finansowania. 
	/// Do przesyłu w XML.
	/// </summary>
	[XmlElement("KWOTA")]
	public string KWOTA_2_XML
	{
		get
		{
			return CConvert_v2.NullableDecimalToString(this.m_dKwota);
		}
		set
		{
			// This writes the field directly, so loading runs no check and no recalculation.
			// PARENT and NalezyDo are not deserialized and would still be null at this point.
			this.m_dKwota = CConvert_v2.StringToNullableDecimal(value);
		}
	}

	/// <summary>
	/// Wprowadzona udział procentowy.
	/// </summary>
	[XmlIgnore()]
	public decimal? PROCENT
	{
		get
		{
			return m_dProcent;
		}
		set
		{
			if(value < 0 ) throw new Exception("Wartość musi być dodatnia");
			this.m_dProcent = value;
			this.WyliczKwote();
		}
	}

	private void WyliczKwote()
	{
		// Example: dDoPorownania 1000 and 25 percent give 250. There is no division by the base,
		// so a zero base gives 0. A null on either side gives null.
		this.m_dKwota = ( this.PARENT.dDoPorownania * this.m_dProcent ) / 100;
		this.WyliczPodsumowanie();
	}//private void WyliczKwote()

	/// <summary>
	/// Wprowadzona procentowy udział finansowania.
	/// Do przesyłu w XML.
	/// </summary>
	[XmlElement("PROCENT")]
	public string PROCENT_2_XML
	{
		get
		{
			return CConvert_v2.NullableDecimalToString(this.m_dProcent);
		}
		set
		{
			// Like KWOTA_2_XML, this sets the field only, with no check or recalculation.
			this.m_dProcent = CConvert_v2.StringToNullableDecimal(value);
		}
	}

	/// <summary>
	/// Lista, do której należy wiersz.
	/// </summary>
	[XmlIgnore()]
	public List<CSekcjaJ_ZrodloFinansowania> NalezyDo
	{
		get
		{
			return this.m_listParent;
		}
		set
		{
			this.m_listParent = value;
		}
	}

	/// <summary>
	/// Flaga wiersza wymaganego.
	/// 1. Wiersz o numerze #1, obowiązkowy gdy beneficjent otrzymał dotację.
	/// </summary>
	[XmlIgnore()]
	public bool FLAGA_EFRR
	{
		get
		{
			return this.LP == CSekcjaJ_ZrodloFinansowania.EFRR_LP;
		}
	}

	/// <summary>
	/// Flaga wiersza wymaganego.
	/// 3. Wiersz o numerze #3, obowiązkowy gdy wnioskodawca wnosi jakiekolwiek ś.m z sektora prywatnego.
	/// </summary>
	[XmlIgnore()]
	public bool FLAGA_SP
	{
		get
		{
			return this.LP == CSekcjaJ_ZrodloFinansowania.SP_LP;
		}
	}

	/// <summary>
	/// Flaga wiersza 2. Krajowy wkład publiczny w tym. #2
	/// </summary>
	[XmlIgnore()]
	public bool FLAGA_KWP
	{
		get
		{
			return this.LP == CSekcjaJ_ZrodloFinansowania.KWP_LP;
		}
	}

	/// <summary>
	/// Flaga wiersza wymaganego.
	/// 2.A. Wiersz o numerze #2.A., obowiązkowy gdy projekt realizowany przez jednostki 
	/// sektora finansów publicznych finansowane przez podmioty administracji budżetowej, 
	/// agencje wykonawcze i inne państwowe jednostki budżetowe, państwowe fundusze celowe, 
	/// Narodowy Fundusz Zdrowia, uczelnie publiczne.
	/// </summary>
	[XmlIgnore()]
	public bool FLAGA_BP
	{
		get
		{
			return this.LP == CSekcjaJ_ZrodloFinansowania.BP_LP;
		}
	}

	/// <summary>
	/// Flaga wiersza wymaganego.
	/// 2.B. Wiersz o numerze #2.B., obowiązkowy gdy projekt realizowany przez jednostki 
	/// sektora finansów publicznych finansowane przez jednostki samorządu terytorialnego 
	/// (jst) lub ich związki, komunalne osoby prawne, jst i ich związki jako podmioty 
	/// administracji budżetowej, komunalne jednostki budżetowe oraz uczelnie publiczne.
	/// </summary>
	[XmlIgnore()]
	public bool FLAGA_BJST
	{
		get
		{
			return this.LP == CSekcjaJ_ZrodloFinansowania.BJST_LP;
		}
	}

	/// <summary>
	/// Flaga wiersza wymaganego.
	/// 2.C. Wiersz o numerze #2.C., obowiązkowy gdy projekt realizowany przez jednostki 
	/// niezaliczane do sektora finansów publicznych, jednostki sektora finansów publicznych 
	/// finansowane spoza budżetu jst, jst i jej związki oraz jednostki sektora finansów 
	/// publicznych, o których mowa wyżej w ramach ich działalności niezaliczanej 
	/// do sektora finansów publicznych oraz projekt realizowany z udziałem partnerów  
	/// nieposiadających wszystkich potwierdzeń w zakresie wywiązywania się z obowiązków.
	/// </summary>
	[XmlIgnore()]
	public bool FLAGA_INNE
	{
		get
		{
			return this.LP == CSekcjaJ_ZrodloFinansowania.INNE_LP;
		}
	}

	/// <summary>
	/// Flaga wiersza RAZEM.
	/// </summary>
	[XmlIgnore()]
	public bool FLAGA_RAZEM
	{
		get
		{
			return this.TRESC == CSekcjaJ_ZrodloFinansowania.RAZEM_OPIS;
		}
	}

	#endregion

	/// <summary>
	/// Metoda sprawdza, czy można edytować wiersz w tabeli.
	/// Zasady:
	/// 	* Można modyfikować tylko wiersze:
	/// 		- 1 - EFRR
	/// 		- 2A - BP
	/// 		- 2B - BJST
	/// 		- 2C - INNE
	/// 		- 3 - SP
	/// 	* Nie można modyfikować wierszy:
	/// 		- 2 - KWP
	/// 		- RAZEM - Obliczane z wierszy modyfikowalnych
	/// </summary>
	public bool MoznaEdytowacWiersz()
	{
		bool bEdytuj = FLAGA_EFRR || FLAGA_SP || FLAGA_BP || FLAGA_BJST || FLAGA_INNE || FLAGA_BJST;

		return bEdytuj;
	}//public bool MoznaEdytowacWiersz()

	[XmlIgnore()]
	public System.Collections.Hashtable PodzialNaLata
	{
		get
		{
			// The table is created on first access, so PodzialNaLata is never null.
			if(m_htPodzialNaLata == null)
			{
				m_htPodzialNaLata = new System.Collections.Hashtable();
			}//if(m_htPodzialNaLata == null)

			return this.m_htPodzialNaLata;
		}
	}//public System.Collections.Hashtable PodzialNaLata

	//------------------------------------------------------
	//------------------------------------------------------
	//Lata

	/// <summary>
	/// Dane per rok - 2007
	/// </summary>
	[XmlElement("ROK_2007")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2007
	{
		get
		{
			// The year object is created lazily with a back reference to this row, so this getter
			// never returns null.
			if(m_oRok2007 == null)
			{
				m_oRok2007 = new CSekcjaJ_ZrodloFinansowaniaRok(2007, this);
			}
			return m_oRok2007;
		}
		set
		{
			m_oRok2007 = value;
			// A null value throws here. ROK is forced to 2007 whatever the file contained.
			m_oRok2007.PARENT = this;
			m_oRok2007.ROK = 2007;
			// Hashtable.Add throws if 2007 is already a key, so this setter can succeed only once
			// per row. XmlSerializer assigns it once per element.
			this.PodzialNaLata.Add(2007, m_oRok2007);
		}
	}

	/// <summary>
	/// Dane per rok - 2007
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2007_KWOTA
	{
		get
		{
			return ROK_2007.KWOTA;
		}
		set
		{
			this.ROK_2007.KWOTA = value;
			// Totals are summed before percentages, so WyliczProcentSuma divides the new row
			// total.
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2007
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2007_PROCENT
	{
		get
		{
			return ROK_2007.PROCENT;
		}
		set
		{
			ROK_2007.PROCENT = value;
			// WyliczKwote uses the row's m_dProcent, so the row amount is recalculated from the
			// row percentage.
			this.WyliczKwote();
		}
	}

	//---------------------
	/// <summary>
	/// Dane per rok - 2008
	/// </summary>
	[XmlElement("ROK_2008")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2008
	{
		get
		{
			if(m_oRok2008 == null)
			{
				m_oRok2008 = new CSekcjaJ_ZrodloFinansowaniaRok(2008, this);
			}
			return m_oRok2008;
		}
		set
		{
			m_oRok2008 = value;
			m_oRok2008.PARENT = this;
			m_oRok2008.ROK = 2008;
			// The same single-Add rule as ROK_2007 applies here and to the later years.
			this.PodzialNaLata.Add(2008, m_oRok2008);
		}
	}

	/// <summary>
	/// Dane per rok - 2008
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2008_KWOTA
	{
		get
		{
			return ROK_2008.KWOTA;
		}
		set
		{
			ROK_2008.KWOTA = value;
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2008
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2008_PROCENT
	{
		get
		{
			return ROK_2008.PROCENT;
		}
		set
		{
			ROK_2008.PROCENT = value;
			this.WyliczKwote();
		}
	}

	//---------------------
	/// <summary>
	/// Dane per rok - 2009
	/// </summary>
	[XmlElement("ROK_2009")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2009
	{
		get
		{
			if(m_oRok2009 == null)
			{
				m_oRok2009 = new CSekcjaJ_ZrodloFinansowaniaRok(2009, this);
			}
			return m_oRok2009;
		}
		set
		{
			m_oRok2009 = value;
			m_oRok2009.PARENT = this;
			m_oRok2009.ROK = 2009;
			this.PodzialNaLata.Add(2009, m_oRok2009);
		}
	}

	/// <summary>
	/// Dane per rok - 2009
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2009_KWOTA
	{
		get
		{
			return ROK_2009.KWOTA;
		}
		set
		{
			ROK_2009.KWOTA = value;
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2009
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2009_PROCENT
	{
		get
		{
			return ROK_2009.PROCENT;
		}
		set
		{
			ROK_2009.PROCENT = value;
			this.WyliczKwote();
		}
	}

	//---------------------
	/// <summary>
	/// Dane per rok - 2010
	/// </summary>
	[XmlElement("ROK_2010")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2010
	{
		get
		{
			if(m_oRok2010 == null)
			{
				m_oRok2010 = new CSekcjaJ_ZrodloFinansowaniaRok(2010, this);
			}
			return m_oRok2010;
		}
		set
		{
			m_oRok2010 = value;
			m_oRok2010.PARENT = this;
			m_oRok2010.ROK = 2010;
			this.PodzialNaLata.Add(2010, m_oRok2010);
		}
	}

	/// <summary>
	/// Dane per rok - 2010
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2010_KWOTA
	{
		get
		{
			return ROK_2010.KWOTA;
		}
		set
		{
			ROK_2010.KWOTA = value;
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2010
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2010_PROCENT
	{
		get
		{
			return ROK_2010.PROCENT;
		}
		set
		{
			ROK_2010.PROCENT = value;
			this.WyliczKwote();
		}
	}

	//---------------------
	/// <summary>
	/// Dane per rok - 2011
	/// </summary>
	[XmlElement("ROK_2011")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2011
	{
		get
		{
			if(m_oRok2011 == null)
			{
				m_oRok2011 = new CSekcjaJ_ZrodloFinansowaniaRok(2011, this);
			}
			return m_oRok2011;
		}
		set
		{
			m_oRok2011 = value;
			m_oRok2011.PARENT = this;
			m_oRok2011.ROK = 2011;
			this.PodzialNaLata.Add(2011, m_oRok2011);
		}
	}

	/// <summary>
	/// Dane per rok - 2011
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2011_KWOTA
	{
		get
		{
			return ROK_2011.KWOTA;
		}
		set
		{
			ROK_2011.KWOTA = value;
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2011
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2011_PROCENT
	{
		get
		{
			return ROK_2011.PROCENT;
		}
		set
		{
			ROK_2011.PROCENT = value;
			this.WyliczKwote();
		}
	}

	//---------------------
	/// <summary>
	/// Dane per rok - 2012
	/// </summary>
	[XmlElement("ROK_2012")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2012
	{
		get
		{
			if(m_oRok2012 == null)
			{
				m_oRok2012 = new CSekcjaJ_ZrodloFinansowaniaRok(2012, this);
			}
			return m_oRok2012;
		}
		set
		{
			m_oRok2012 = value;
			m_oRok2012.PARENT = this;
			m_oRok2012.ROK = 2012;
			this.PodzialNaLata.Add(2012, m_oRok2012);
		}
	}

	/// <summary>
	/// Dane per rok - 2012
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2012_KWOTA
	{
		get
		{
			return ROK_2012.KWOTA;
		}
		set
		{
			ROK_2012.KWOTA = value;
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2012
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2012_PROCENT
	{
		get
		{
			return ROK_2012.PROCENT;
		}
		set
		{
			ROK_2012.PROCENT = value;
			this.WyliczKwote();
		}
	}

	//---------------------
	/// <summary>
	/// Dane per rok - 2013
	/// </summary>
	[XmlElement("ROK_2013")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2013
	{
		get
		{
			if(m_oRok2013 == null)
			{
				m_oRok2013 = new CSekcjaJ_ZrodloFinansowaniaRok(2013, this);
			}
			return m_oRok2013;
		}
		set
		{
			m_oRok2013 = value;
			m_oRok2013.PARENT = this;
			m_oRok2013.ROK = 2013;
			this.PodzialNaLata.Add(2013, m_oRok2013);
		}
	}

	/// <summary>
	/// Dane per rok - 2013
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2013_KWOTA
	{
		get
		{
			return ROK_2013.KWOTA;
		}
		set
		{
			ROK_2013.KWOTA = value;
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2013
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2013_PROCENT
	{
		get
		{
			return ROK_2013.PROCENT;
		}
		set
		{
			ROK_2013.PROCENT = value;
			this.WyliczKwote();
		}
	}

	//---------------------
	/// <summary>
	/// Dane per rok - 2014
	/// </summary>
	[XmlElement("ROK_2014")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2014
	{
		get
		{
			if(m_oRok2014 == null)
			{
				m_oRok2014 = new CSekcjaJ_ZrodloFinansowaniaRok(2014, this);
			}
			return m_oRok2014;
		}
		set
		{
			m_oRok2014 = value;
			m_oRok2014.PARENT = this;
			m_oRok2014.ROK = 2014;
			this.PodzialNaLata.Add(2014, m_oRok2014);
		}
	}

	/// <summary>
	/// Dane per rok - 2014
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2014_KWOTA
	{
		get
		{
			return ROK_2014.KWOTA;
		}
		set
		{
			ROK_2014.KWOTA = value;
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2014
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2014_PROCENT
	{
		get
		{
			return ROK_2014.PROCENT;
		}
		set
		{
			ROK_2014.PROCENT = value;
			this.WyliczKwote();
		}
	}


	//---------------------
	/// <summary>
	/// Dane per rok - 2015
	/// </summary>
	[XmlElement("ROK_2015")]
	public CSekcjaJ_ZrodloFinansowaniaRok ROK_2015
	{
		get
		{
			if(m_oRok2015 == null)
			{
				m_oRok2015 = new CSekcjaJ_ZrodloFinansowaniaRok(2015, this);
			}
			return m_oRok2015;
		}
		set
		{
			m_oRok2015 = value;
			m_oRok2015.PARENT = this;
			m_oRok2015.ROK = 2015;
			this.PodzialNaLata.Add(2015, m_oRok2015);
		}
	}

	/// <summary>
	/// Dane per rok - 2015
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2015_KWOTA
	{
		get
		{
			return ROK_2015.KWOTA;
		}
		set
		{
			ROK_2015.KWOTA = value;
			this.WyliczPodsumowanie();
			this.WyliczProcent();
		}
	}

	/// <summary>
	/// Dane per rok - 2015
	/// </summary>
	[XmlIgnore()]
	public decimal? ROK_2015_PROCENT
	{
		get
		{
			return ROK_2015.PROCENT;
		}
		set
		{
			ROK_2015.PROCENT = value;
			this.WyliczKwote();
		}
	}

}//public class CSekcjaJ_ZrodloFinansowania

}
