/*
 * Models one row of a grant settlement table, with a label, a row number, flags that mark the
 * row's role and five non-negative decimal amount columns plus a computed total. Setting an amount
 * through its decimal property checks the value, stores it and then, if this row is an input row,
 * recomputes the same column in the parent's percentage row and remaining-amount row, which it
 * finds through the PARENT lookup methods. For the XML serializer each amount has a string twin
 * that converts through GWOPConversion.CConvert and writes the field directly, so loading skips
 * both the check and the recalculation. The total column is worked out again on every read of
 * KWOTA_OGOLEM, and that read also refreshes the stored value that the XML twin writes out.
 */
using System;

namespace VelvoTra
{
	//************************************
	// Klasa  ROZLICZNEIE_KWOTY_POZYCJA
	//************************************
	[System.Xml.Serialization.XmlRoot(ElementName = "ROZLICZNEIE_KWOTY_POZYCJA", IsNullable = false)]
	public class CRozliczenieKwotyPozycja : CWniosekPozycjaBase
	{
		/// <summary>
		/// Label and ordinal pairs, one pair for each row role; each suffix matches one of the
		/// FLAGA_* properties below. They are public static and not readonly, so any code can
		/// reassign them.
		/// </summary>
		public static string OPIS_CWP = "Całkowita wartość projektu";
		public static string LP_CWP = "1.";

		public static string OPIS_SZ = "Środki przekazane dotychczas beneficjentowi w formie zaliczki";
		public static string LP_SZ = "2.";

		public static string OPIS_KR = "Kwota dotychczas rozliczonych środków";
		public static string LP_KR = "3.";

		public static string OPIS_KRB = "Kwota rozliczana niniejszym wnioskiem";
		public static string LP_KRB = "4.";

		public static string OPIS_PROCENT_R = "Procent rozliczenia";
		public static string LP_PROCENT_R = "5.";

		public static string OPIS_KWOTA_POZOSTALA = "Kwota pozostająca do rozliczenia w kolejnym wniosku";
		public static string LP_KWOTA_POZOSTALA = "6.";

		//************************************
		// 
		//************************************
		private string m_strOpisWiersza = "";
		/// <summary>
		/// Free-text row description, serialized as OPIS; nothing in this class derives it from the
		/// OPIS_* constants.
		/// </summary>
		[System.Xml.Serialization.XmlElement("OPIS")]
		public string OPIS
		{
			get { return m_strOpisWiersza; }
			set { m_strOpisWiersza = value; }
		}

		//************************************
		// 
		//************************************
		private bool m_bFlagaCalkowitaWartoscProjektu = false;
		/// <summary>
		/// Role flags decide which calculations a row joins. WyliczKolumneOGOLEM tests CWP, KR, KRB
		/// and SZ before PROCENT_R, so a row with several flags set is summed rather than treated
		/// as a percentage or remainder row.
		/// </summary>
		[System.Xml.Serialization.XmlElement("FLAGA_CWP")]
		public bool FLAGA_CWP
		{
			get { return m_bFlagaCalkowitaWartoscProjektu; }
			set { m_bFlagaCalkowitaWartoscProjektu = value; }
		}

		//************************************
		// 
		//************************************
		private bool m_bFlagaSrodkiZaliczka = false;
		[System.Xml.Serialization.XmlElement("FLAGA_SZ")]
		public bool FLAGA_SZ
		{
			get { return m_bFlagaSrodkiZaliczka; }
			set { m_bFlagaSrodkiZaliczka = value; }
		}

		//************************************
		// 
		//************************************
		private bool m_bFlagaKwotaRozliczona = false;
		[System.Xml.Serialization.XmlElement("FLAGA_KR")]
		public bool FLAGA_KR
		{
			get { return m_bFlagaKwotaRozliczona; }
			set { m_bFlagaKwotaRozliczona = value; }
		}

		//************************************
		// 
		//************************************
		private bool m_bFlagaKwotaRozliczanaBiezaca = false;
		[System.Xml.Serialization.XmlElement("FLAGA_KRB")]
		public bool FLAGA_KRB
		{
			get { return m_bFlagaKwotaRozliczanaBiezaca; }
			set { m_bFlagaKwotaRozliczanaBiezaca = value; }
		}

		//************************************
		// 
		//************************************
		private bool m_bFlagaProcentR = false;
		[System.Xml.Serialization.XmlElement("FLAGA_PROCENT_R")]
		public bool FLAGA_PROCENT_R
		{
			get { return m_bFlagaProcentR; }
			set { m_bFlagaProcentR = value; }
		}

		//************************************
		// 
		//************************************
		private bool m_bFlagaKwotaPozostala = false;
		[System.Xml.Serialization.XmlElement("FLAGA_KWOTA_POZOSTALA")]
		public bool FLAGA_KWOTA_POZOSTALA
		{
			get { return m_bFlagaKwotaPozostala; }
			set { m_bFlagaKwotaPozostala = value; }
		}

		//************************************
		// 
		//************************************
		private decimal m_dKwotaDofinansowania = Convert.ToDecimal(0);
		/// <summary>
		/// The decimal form is kept out of XML; KWOTA_DOFINANSOWANIA_2_XML carries the same field
		/// as a string.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public decimal KWOTA_DOFINANSOWANIA
		{
			get { return m_dKwotaDofinansowania; }
			set
			{
				// Zero is accepted and negatives throw before anything is stored, so a rejected
				// value leaves this row and the derived rows unchanged.
				if (value < Convert.ToDecimal(0))
				{
					throw (new Exception("Wartość musi być dodatnia"));
				}
				m_dKwotaDofinansowania = value;

				// Both recalculations run after the field is updated, so when they fetch this row
				// back through PARENT they read the new amount.
				this.WyliczWierszProcentRozliczenia_KwotaDofinansowania();
				this.WyliczWierszKwotaPozostala_KwotaDofinansowania();
			}
		}
		/// <summary>
		/// Recomputes the co-financing column of the remaining-amount row from the advance row (not
		/// the total-project row, which the other columns use).
		/// </summary>
		private void WyliczWierszKwotaPozostala_KwotaDofinansowania()
		{
			if (this.BierzeUdzialWWyliczeniuKwotyPozostalej() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_KwotaPozostala = this.PARENT.DajWierszKwotaPozostala();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Zaliczka = this.PARENT.DajWierszZaliczka();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				// Assigning the field directly skips the setter, so the result may be negative and
				// no further recalculation is triggered. Example: advance 1000, settled earlier
				// 200, settled now 300 gives 1000 - (300 + 200) = 500.
				tmp_RozliczenieKwotyPozycja_KwotaPozostala.m_dKwotaDofinansowania = tmp_RozliczenieKwotyPozycja_Zaliczka.KWOTA_DOFINANSOWANIA - (tmp_RozliczenieKwotyPozycja_Rozliczany.KWOTA_DOFINANSOWANIA + tmp_RozliczenieKwotyPozycja_Rozliczono.KWOTA_DOFINANSOWANIA);
			}
		}		private bool BierzeUdzialWWyliczeniuKwotyPozostalej()
		{
			// Only the advance, previously settled and currently settled rows feed the
			// co-financing remainder, so changing this column on any other row leaves the derived
			// rows as they are.
			return FLAGA_SZ || FLAGA_KR || FLAGA_KRB;
		}
		/// <summary>
		/// Recomputes the co-financing column of the percentage row as the share of the advance
		/// settled so far.
		/// </summary>
		private void WyliczWierszProcentRozliczenia_KwotaDofinansowania()
		{
			if (this.BierzeUdzialWWyliczeniuProcentu() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_ProcentR = this.PARENT.DajWierszProcentRozliczenia();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Zaliczka = this.PARENT.DajWierszZaliczka();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				// Guards against division by zero: with no advance the percentage is set to 0
				// rather than left stale.
				if (tmp_RozliczenieKwotyPozycja_Zaliczka.KWOTA_DOFINANSOWANIA != Convert.ToDecimal(0))
				{
					// Example: settled earlier 200, settled now 300, advance 1000 gives (200 +
					// 300) / 1000 * 100 = 50. Decimal division keeps the fraction, so 1/3 gives
					// 33.33… rather than 0.
					tmp_RozliczenieKwotyPozycja_ProcentR.m_dKwotaDofinansowania = (tmp_RozliczenieKwotyPozycja_Rozliczono.KWOTA_DOFINANSOWANIA + tmp_RozliczenieKwotyPozycja_Rozliczany.KWOTA_DOFINANSOWANIA) / tmp_RozliczenieKwotyPozycja_Zaliczka.KWOTA_DOFINANSOWANIA * 100;
				}
				else
				{
					tmp_RozliczenieKwotyPozycja_ProcentR.m_dKwotaDofinansowania = 0;
				}
			}
		}		private bool BierzeUdzialWWyliczeniuProcentu()
		{
			// Same input rows as the remainder check, so the percentage and remainder for this
			// column are always recalculated together.
			return FLAGA_SZ || FLAGA_KR || FLAGA_KRB;
		}

		//************************************
		// 
		//************************************
		[System.Xml.Serialization.XmlElement("KWOTA_DOFINANSOWANIA")]
		public string KWOTA_DOFINANSOWANIA_2_XML
		{
			get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaDofinansowania); }
			// Deserialization path: stores the parsed value without the non-negative check and
			// without touching PARENT.
			set { m_dKwotaDofinansowania = GWOPConversion.CConvert.StringToDecimal(value); }
		}

		//************************************
		// 
		//************************************
		private decimal m_dKwotaBP = Convert.ToDecimal(0);
		/// <summary>
		/// State-budget column; it follows the same pattern as the co-financing column but uses the
		/// total-project row as its base.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public decimal KWOTA_BP
		{
			get { return m_dKwotaBP; }
			set
			{
				if (value < Convert.ToDecimal(0))
				{
					throw (new Exception("Wartość musi być dodatnia"));
				}
				m_dKwotaBP = value;

				this.WyliczWierszProcentRozliczenia_BudzetPanstwa();
				this.WyliczWierszKwotaPozostala_BudzetPanstwa();
			}
		}
		/// <summary>
		/// Recomputes the state-budget column of the remaining-amount row as total project minus
		/// settled now and settled earlier, writing the field directly.
		/// </summary>
		private void WyliczWierszKwotaPozostala_BudzetPanstwa()
		{
			if (this.BierzeUdzialWWyliczeniuKwotyPozostalej_BP() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_KwotaPozostala = this.PARENT.DajWierszKwotaPozostala();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = this.PARENT.DajWierszRozliczenieKwoty_CWP();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				// Example: total 5000, settled now 1200, settled earlier 800 gives 5000 - 2000 =
				// 3000.
				tmp_RozliczenieKwotyPozycja_KwotaPozostala.m_dKwotaBP = tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaBP - (tmp_RozliczenieKwotyPozycja_Rozliczany.m_dKwotaBP + tmp_RozliczenieKwotyPozycja_Rozliczono.m_dKwotaBP);
			}
		}		private bool BierzeUdzialWWyliczeniuKwotyPozostalej_BP()
		{
			// Unlike the co-financing column, the total-project row is an input here and the
			// advance row is not.
			return FLAGA_CWP || FLAGA_KR || FLAGA_KRB;
		}
		/// <summary>
		/// Recomputes the state-budget column of the percentage row against the total-project row,
		/// falling back to 0 when that total is zero.
		/// </summary>
		private void WyliczWierszProcentRozliczenia_BudzetPanstwa()
		{
			if (this.BierzeUdzialWWyliczeniuProcentu_BP() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_ProcentR = this.PARENT.DajWierszProcentRozliczenia();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = this.PARENT.DajWierszRozliczenieKwoty_CWP();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				if (tmp_RozliczenieKwotyPozycja_CWP.KWOTA_BP != Convert.ToDecimal(0))
				{
					// Unlike the other columns, this assigns through the KWOTA_BP property, so the
					// percentage row's own setter runs: it throws on a negative result and
					// recalculates again only if that row also carries the CWP, KR or KRB flag.
					tmp_RozliczenieKwotyPozycja_ProcentR.KWOTA_BP = (tmp_RozliczenieKwotyPozycja_Rozliczono.KWOTA_BP + tmp_RozliczenieKwotyPozycja_Rozliczany.KWOTA_BP) / tmp_RozliczenieKwotyPozycja_CWP.KWOTA_BP * 100;
				}
				else
				{
					tmp_RozliczenieKwotyPozycja_ProcentR.KWOTA_BP = 0;
				}
			}
		}		private bool BierzeUdzialWWyliczeniuProcentu_BP()
		{
			return FLAGA_CWP || FLAGA_KR || FLAGA_KRB;
		}

		//************************************
		// 
		//************************************
		[System.Xml.Serialization.XmlElement("KWOTA_BP")]
		public string KWOTA_BP_2_XML
		{
			get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaBP); }
			// Deserialization path for the state-budget column; no validation and no
			// recalculation.
			set { m_dKwotaBP = GWOPConversion.CConvert.StringToDecimal(value); }
		}

		//************************************
		// 
		//************************************
		private decimal m_dKwotaBJST = Convert.ToDecimal(0);
		[System.Xml.Serialization.XmlIgnore()]
		public decimal KWOTA_BJST
		{
			get { return m_dKwotaBJST; }
			set
			{
				if (value < Convert.ToDecimal(0))
				{
					throw (new Exception("Wartość musi być dodatnia"));
				}
				m_dKwotaBJST = value;

				this.WyliczWierszProcentRozliczenia_BJST();
				this.WyliczWierszKwotaPozostala_BJST();
			}
		}
		/// <summary>
		/// Local-government-budget column remainder: total-project value minus the current and
		/// previous settlements, stored straight into the field.
		/// </summary>
		private void WyliczWierszKwotaPozostala_BJST()
		{
			if (this.BierzeUdzialWWyliczeniuKwotyPozostalej_BJST() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_KwotaPozostala = this.PARENT.DajWierszKwotaPozostala();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = this.PARENT.DajWierszRozliczenieKwoty_CWP();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				tmp_RozliczenieKwotyPozycja_KwotaPozostala.m_dKwotaBJST = tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaBJST - (tmp_RozliczenieKwotyPozycja_Rozliczany.m_dKwotaBJST + tmp_RozliczenieKwotyPozycja_Rozliczono.m_dKwotaBJST);
			}
		}		private bool BierzeUdzialWWyliczeniuKwotyPozostalej_BJST()
		{
			return FLAGA_CWP || FLAGA_KR || FLAGA_KRB;
		}
		/// <summary>
		/// Percentage for the local-government-budget column. Reads and writes go through the
		/// fields, so the percentage row's setter does not run.
		/// </summary>
		private void WyliczWierszProcentRozliczenia_BJST()
		{
			if (this.BierzeUdzialWWyliczeniuProcentu_BJST() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_ProcentR = this.PARENT.DajWierszProcentRozliczenia();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = this.PARENT.DajWierszRozliczenieKwoty_CWP();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				if (tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaBJST != Convert.ToDecimal(0))
				{
					tmp_RozliczenieKwotyPozycja_ProcentR.m_dKwotaBJST = (tmp_RozliczenieKwotyPozycja_Rozliczono.m_dKwotaBJST + tmp_RozliczenieKwotyPozycja_Rozliczany.m_dKwotaBJST) / tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaBJST * 100;
				}
				else
				{
					tmp_RozliczenieKwotyPozycja_ProcentR.m_dKwotaBJST = 0;
				}
			}
		}		private bool BierzeUdzialWWyliczeniuProcentu_BJST()
		{
			return FLAGA_CWP || FLAGA_KR || FLAGA_KRB;
		}

		//************************************
		// 
		//************************************
		[System.Xml.Serialization.XmlElement("KWOTA_BJST")]
		public string KWOTA_BJST_2_XML
		{
			get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaBJST); }
			// Deserialization path for the local-government-budget column; no validation and no
			// recalculation.
			set { m_dKwotaBJST = GWOPConversion.CConvert.StringToDecimal(value); }
		}

		//************************************
		// 
		//************************************
		private decimal m_dKwotaIKSP = Convert.ToDecimal(0);
		[System.Xml.Serialization.XmlIgnore()]
		public decimal KWOTA_IKSP
		{
			get { return m_dKwotaIKSP; }
			set
			{
				if (value < Convert.ToDecimal(0))
				{
					throw (new Exception("Wartość musi być dodatnia"));
				}
				m_dKwotaIKSP = value;

				this.WyliczWierszProcentRozliczenia_IKSP();
				this.WyliczWierszKwotaPozostala_IKSP();
			}
		}
		/// <summary>
		/// Remainder for the IKSP column, computed like the other total-project-based columns.
		/// </summary>
		private void WyliczWierszKwotaPozostala_IKSP()
		{
			if (this.BierzeUdzialWWyliczeniuKwotyPozostalej_IKSP() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_KwotaPozostala = this.PARENT.DajWierszKwotaPozostala();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = this.PARENT.DajWierszRozliczenieKwoty_CWP();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				tmp_RozliczenieKwotyPozycja_KwotaPozostala.m_dKwotaIKSP = tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaIKSP - (tmp_RozliczenieKwotyPozycja_Rozliczany.m_dKwotaIKSP + tmp_RozliczenieKwotyPozycja_Rozliczono.m_dKwotaIKSP);
			}
		}		private bool BierzeUdzialWWyliczeniuKwotyPozostalej_IKSP()
		{
			return FLAGA_CWP || FLAGA_KR || FLAGA_KRB;
		}
		/// <summary>
		/// Percentage for the IKSP column against the total-project row, 0 when that row's IKSP
		/// amount is zero.
		/// </summary>
		private void WyliczWierszProcentRozliczenia_IKSP()
		{
			if (this.BierzeUdzialWWyliczeniuProcentu_IKSP() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_ProcentR = this.PARENT.DajWierszProcentRozliczenia();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = this.PARENT.DajWierszRozliczenieKwoty_CWP();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				if (tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaIKSP != Convert.ToDecimal(0))
				{
					tmp_RozliczenieKwotyPozycja_ProcentR.m_dKwotaIKSP = (tmp_RozliczenieKwotyPozycja_Rozliczono.m_dKwotaIKSP + tmp_RozliczenieKwotyPozycja_Rozliczany.m_dKwotaIKSP) / tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaIKSP * 100;
				}
				else
				{
					tmp_RozliczenieKwotyPozycja_ProcentR.m_dKwotaIKSP = 0;
				}
			}
		}		private bool BierzeUdzialWWyliczeniuProcentu_IKSP()
		{
			return FLAGA_CWP || FLAGA_KR || FLAGA_KRB;
		}

		//************************************
		// 
		//************************************
		[System.Xml.Serialization.XmlElement("KWOTA_IKSP")]
		public string KWOTA_IKSP_2_XML
		{
			get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaIKSP); }
			// Deserialization path for the IKSP column; no validation and no recalculation.
			set { m_dKwotaIKSP = GWOPConversion.CConvert.StringToDecimal(value); }
		}

		//************************************
		// 
		//************************************
		private decimal m_dKwotaWP = Convert.ToDecimal(0);
		[System.Xml.Serialization.XmlIgnore()]
		public decimal KWOTA_WP
		{
			get { return m_dKwotaWP; }
			set
			{
				if (value < Convert.ToDecimal(0))
				{
					throw (new Exception("Wartość musi być dodatnia"));
				}
				m_dKwotaWP = value;

				this.WyliczWierszProcentRozliczenia_WP();
				this.WyliczWierszKwotaPozostala_WP();
			}
		}
		/// <summary>
		/// Remainder for the WP column, computed like the other total-project-based columns.
		/// </summary>
		private void WyliczWierszKwotaPozostala_WP()
		{
			if (this.BierzeUdzialWWyliczeniuKwotyPozostalej_WP() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_KwotaPozostala = this.PARENT.DajWierszKwotaPozostala();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = this.PARENT.DajWierszRozliczenieKwoty_CWP();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				tmp_RozliczenieKwotyPozycja_KwotaPozostala.m_dKwotaWP = tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaWP - (tmp_RozliczenieKwotyPozycja_Rozliczany.m_dKwotaWP + tmp_RozliczenieKwotyPozycja_Rozliczono.m_dKwotaWP);
			}
		}		private bool BierzeUdzialWWyliczeniuKwotyPozostalej_WP()
		{
			return FLAGA_CWP || FLAGA_KR || FLAGA_KRB;
		}
		/// <summary>
		/// Percentage for the WP column against the total-project row, 0 when that row's WP amount
		/// is zero.
		/// </summary>
		private void WyliczWierszProcentRozliczenia_WP()
		{
			if (this.BierzeUdzialWWyliczeniuProcentu_WP() == true)
			{
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_ProcentR = this.PARENT.DajWierszProcentRozliczenia();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = this.PARENT.DajWierszRozliczenieKwoty_CWP();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczono = this.PARENT.DajWierszRozliczono();
				CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_Rozliczany = this.PARENT.DajWierszRozliczany();

				if (tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaWP != Convert.ToDecimal(0))
				{
					tmp_RozliczenieKwotyPozycja_ProcentR.m_dKwotaWP = (tmp_RozliczenieKwotyPozycja_Rozliczono.m_dKwotaWP + tmp_RozliczenieKwotyPozycja_Rozliczany.m_dKwotaWP) / tmp_RozliczenieKwotyPozycja_CWP.m_dKwotaWP * 100;
				}
				else
				{
					tmp_RozliczenieKwotyPozycja_ProcentR.m_dKwotaWP = 0;
				}
			}
		}		private bool BierzeUdzialWWyliczeniuProcentu_WP()
		{
			return FLAGA_CWP || FLAGA_KR || FLAGA_KRB;
		}

		//************************************
		// 
		//************************************
		[System.Xml.Serialization.XmlElement("KWOTA_WP")]
		public string KWOTA_WP_2_XML
		{
			get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaWP); }
			// Deserialization path for the WP column; no validation and no recalculation.
			set { m_dKwotaWP = GWOPConversion.CConvert.StringToDecimal(value); }
		}

		//************************************
		// 
		//************************************
		private decimal m_dKwotaOgolem = Convert.ToDecimal(0);

		/// <summary>
		/// Read-only total with no stored-input meaning: each read recomputes it and caches the
		/// result in m_dKwotaOgolem.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public decimal KWOTA_OGOLEM
		{
			get
			{
				// For the row settled by this request under advance payment, the total is taken
				// from the period expenses of the parent's financial-progress total row instead of
				// summing this row's columns.
				if (this.FLAGA_KRB == true && this.PARENT.PROJEKT_PLATNOSC == CWniosek.PLATNOSC_ZALICZKOWA)
				{
					this.m_dKwotaOgolem = this.PARENT.DajWierszPostepFinansowy_KosztyOgolem().WYDATKI_OKRES;
				}
				else
				{
					this.m_dKwotaOgolem = this.WyliczKolumneOGOLEM();
				}

				// The cached field is what KWOTA_OGOLEM_2_XML writes, so the serialized total
				// reflects the last read of this property.
				return m_dKwotaOgolem;
			}
		}

		//************************************
		// 
		//************************************
		[System.Xml.Serialization.XmlElement("KWOTA_OGOLEM")]
		public string KWOTA_OGOLEM_2_XML
		{
			get { return GWOPConversion.CConvert.DecimalToString(m_dKwotaOgolem); }
			// A value loaded from XML is overwritten the next time KWOTA_OGOLEM is read.
			set { m_dKwotaOgolem = GWOPConversion.CConvert.StringToDecimal(value); }
		}

		/// <summary>
		/// Picks how the total is formed from the row's flags: input rows sum their columns, the
		/// percentage row divides totals, and every other row is treated as the remainder.
		/// </summary>
		private decimal WyliczKolumneOGOLEM()
		{
			if (this.FLAGA_CWP == true 
				|| this.FLAGA_KR == true
				|| this.FLAGA_KRB == true
				|| this.FLAGA_SZ == true)
			{
				// Example: 100 + 200 + 50 + 0 + 25 gives 375. The values are read through the
				// getters, which return the stored fields.
				return (KWOTA_DOFINANSOWANIA + KWOTA_BP + KWOTA_BJST + KWOTA_IKSP + KWOTA_WP);
			}
			else if (this.FLAGA_PROCENT_R == true)
			{
				return WyliczKolumneOGOLEM_Procent();
			}
			else
			{
				// Reached by the remaining-amount row and also by a row with no flags set.
				return WyliczKolumneOGOLEM_Pozostalo();
			}
		}
		private decimal WyliczKolumneOGOLEM_Pozostalo()
		{
			CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_KwotaPozostala = PARENT.DajWierszKwotaPozostala();
			CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = PARENT.DajWierszRozliczenieKwoty_CWP();
			CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_RozliczonoStarymWnioskiem = PARENT.DajWierszRozliczono();
			CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycjaRozliczenieNiniejszymWnioskiem = PARENT.DajWierszRozliczany();

			// Reads the other rows' KWOTA_OGOLEM, so each of them is recomputed first. Example:
			// total 10000, current 3000, earlier 2000 gives 5000. The result may be negative.
			return tmp_RozliczenieKwotyPozycja_CWP.KWOTA_OGOLEM - (tmp_RozliczenieKwotyPozycjaRozliczenieNiniejszymWnioskiem.KWOTA_OGOLEM + tmp_RozliczenieKwotyPozycja_RozliczonoStarymWnioskiem.KWOTA_OGOLEM);
		}		private decimal WyliczKolumneOGOLEM_Procent()
		{
			CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_ProcentR = PARENT.DajWierszProcentRozliczenia();
			CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_CWP = PARENT.DajWierszRozliczenieKwoty_CWP();
			CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycja_RozliczonoStarymWnioskiem = PARENT.DajWierszRozliczono();
			CRozliczenieKwotyPozycja tmp_RozliczenieKwotyPozycjaRozliczenieNiniejszymWnioskiem = PARENT.DajWierszRozliczany();

			// Zero total-project total yields 0 instead of a division error.
			if (tmp_RozliczenieKwotyPozycja_CWP.KWOTA_OGOLEM != 0)
			{
				// Example: earlier 2000, current 3000, total 10000 gives 5000 / 10000 * 100 = 50.
				return (tmp_RozliczenieKwotyPozycja_RozliczonoStarymWnioskiem.KWOTA_OGOLEM + tmp_RozliczenieKwotyPozycjaRozliczenieNiniejszymWnioskiem.KWOTA_OGOLEM) / tmp_RozliczenieKwotyPozycja_CWP.KWOTA_OGOLEM * 100;
			}
			else
			{
				return 0;
			}
		}

		//************************************
		// 
		//************************************
		private string m_strLP = "";
		/// <summary>
		/// Row ordinal as text, serialized as LP; it is independent of the LP_* constants.
		/// </summary>
		[System.Xml.Serialization.XmlElement("LP")]
		public string LP
		{
			get { return m_strLP; }
			set { m_strLP = value; }
		}


	//************************************
		// 
		//************************************
		[System.Xml.Serialization.XmlElement("FLAGA_PLATNOSC_ZALICZKOWA")]
		public bool FLAGA_PLATNOSC_ZALICZKOWA
		{
			// Derived from the parent's payment type and written to XML for readers of the file;
			// the empty setter lets the serializer load the element without changing anything.
			get { return (PARENT.PROJEKT_PLATNOSC == CWniosek.PLATNOSC_ZALICZKOWA); }
			set { ; }
		}
	}
}
