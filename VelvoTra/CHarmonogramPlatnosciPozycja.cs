/*
 * Holds one row of a payment schedule: a date range, planned expenditure and a planned requested
 * amount. The typed properties are XmlIgnore'd, and each is paired with a string twin that
 * XmlSerializer reads and writes through CConvert. The typed amount setters reject negatives. The
 * requested-amount setter also pushes the value to the parent request when the row is first in the
 * parent's Harmonogram list. The string setters skip both the check and that push, so loading from
 * XML changes only this row.
 */
using System;
using GWOPConversion;
using OMUtils;
using System.Xml;
using System.Xml.Serialization;

namespace VelvoTra
{
	[XmlRoot(ElementName="HARMONOGRAM_PLATNOSCI_POZYCJA", IsNullable = false)]
	public class CHarmonogramPlatnosciPozycja : CWniosekPozycjaBase
	{
		#region ATRYBUTY
		/// <summary>
		/// Both dates default to the moment the row is created, so a row that is never loaded
		/// carries the current date and time rather than DateTime.MinValue.
		/// </summary>
		private DateTime m_dDataOD = DateTime.Now;
		private DateTime m_dDataDO = DateTime.Now;
		private decimal m_dPlanowaneWydatki = System.Convert.ToDecimal(0);
		private decimal m_dPlanowanaKwotaWnioskowana = System.Convert.ToDecimal(0);
		#endregion ATRYBUTY
		//
		public CHarmonogramPlatnosciPozycja()
		{ }	
		//
        [XmlIgnore()]
        public DateTime DATA_OD
        {
            get { return m_dDataOD; }
            set { m_dDataOD = Convert.ToDateTime(value); }
        }
        [XmlElement("DATA_OD")]
        public String DATA_OD_2_XML
        {
            // DATA_OD and this string form share m_dDataOD, so whichever is set last wins.
            get { return CConvert.DateToString(m_dDataOD); }
            set { m_dDataOD = CConvert.StringToDate(value); }
        }

        [XmlIgnore()]
        public DateTime DATA_DO
        {
            get { return m_dDataDO; }
            set { m_dDataDO = Convert.ToDateTime(value); }
        }
        [XmlElement("DATA_DO")]
        public String DATA_DO_2_XML
        {
            get { return CConvert.DateToString(m_dDataDO); }
            set { m_dDataDO = CConvert.StringToDate(value); }
        }
        //
        [XmlIgnore()]
        public Decimal PLANOWANE_WYDATKI
        {
            get { return m_dPlanowaneWydatki; }
            set 
            {
                // Zero passes despite the message; only a negative value throws, and then the
                // field keeps its old value.
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dPlanowaneWydatki = value; 
            }
        }
        [XmlElement("PLANOWANE_WYDATKI", IsNullable = false)]
        public String PLANOWANE_WYDATKI_2_XML
        {
            get { return CConvert.DecimalToString(m_dPlanowaneWydatki); }
            set { m_dPlanowaneWydatki = CConvert.StringToDecimal(value); }
        }

        [XmlIgnore()]
        public Decimal PLANOWANA_KWOTA_WNIOSKOWANA
        {
            get 
            { 
                return m_dPlanowanaKwotaWnioskowana; 
            }
            set 
            {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dPlanowanaKwotaWnioskowana = value;
                //Jeżeli to jest pierwszy wiersz to przenieś do sekcji "I"
                if (PARENT.Harmonogram.IndexOf(this) == 0)
                {
                    // When the parent's payment kind is PLATNOSC_NIE_DOTYCZY, the row still stores
                    // the value but the parent amount is left alone.
                    if (PARENT.PROJEKT_PLATNOSC != CWniosek.PLATNOSC_NIE_DOTYCZY)
                        PARENT.KWOTA_WNIOSKOWANA = value;
                }
            }
        }
        [XmlElement("PLANOWANA_KWOTA_WNIOSKOWANA", IsNullable = false)]
        public String PLANOWANA_KWOTA_WNIOSKOWANA_2_XML
        {
            get 
            { 
                return CConvert.DecimalToString(m_dPlanowanaKwotaWnioskowana); 
            }
            set
            {
                // No sign check and no copy to the parent here, so deserialization restores the
                // stored value exactly as written.
                m_dPlanowanaKwotaWnioskowana = CConvert.StringToDecimal(value);
            }
        }
	}
}
