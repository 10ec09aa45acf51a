using System;


using GWOPConversion;


namespace GWPIGObj
{
    /// <summary>
    /// Harmonogram produktu 
    /// </summary>
   [System.Xml.Serialization.XmlRoot(ElementName = "POZYCJA_HARMONOGRAM", IsNullable = false)]
    public class CPozycjaHarmonogram
    {
        #region D_FIELDS - (prywatne) pola
        // ROK
        private string m_strRok = "";
        // KWARTAŁ
        private string m_strKwartal = "";
        // WARTOSC
        private decimal m_dWartosc = Convert.ToDecimal(0);
        #endregion

        #region D_PROPERTIES - obiekty Property są właściwościami KEY MAPPINGO wykorzystywanymi przez mapper do automatycznej serializacji i deserializacji wartości pol - właściwosci ograniczonych do pomocniczych get i get2XML lub set i set2XML
 
        /// <summary>
        /// Rok
        /// UWAGA Serializacja
       /// </summary>
        [System.Xml.Serialization.XmlElement("ROK")]
        public string ROK
        {
            get
            {
                return m_strRok;
            }
            set
            {
                m_strRok = value;
            }
        }

        /// <summary>
        /// Rok
        /// UWAGA pole nie będzie serializowane w xml ani w mapp do bazy ani query
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ROK_DLA_FORM
        {
            // This property shares its field with ROK. Only ROK carries XmlElement, so the year is
            // written to XML once; a form edit here changes ROK too.
            get
            {
                return m_strRok;
            }
            set
            {
                m_strRok = value;
            }
        }




        /// <summary>
        /// KWARTAL
        /// UWAGA Seralizacja
        /// </summary>
        [System.Xml.Serialization.XmlElement("KWARTAL")]
        public string KWARTAL
        {
            get
            {
                return m_strKwartal;
            }
            set
            {
                m_strKwartal = value;
            }
        }

        /// <summary>
        /// Kwartał
        /// UWAGA pole nie będzie serializowane w xml ani w mapp do bazy ani query
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string KWARTAL_DLA_FORM
        {
            // This property shares its field with KWARTAL. It is excluded from XML so the quarter
            // is not written twice.
            get
            {
                return m_strKwartal;
            }
            set
            {
                m_strKwartal = value;
            }
        }






        /// <summary>
        /// Wartość
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal WARTOSC
        {
            get
            {
                return m_dWartosc;
            }
            set
            {
                // Only negative amounts are rejected; zero passes. The value is stored only after
                // the check succeeds.
                if (value < 0)
                {
                    throw new System.Exception("Wartość musi być dodatnia");
                }

                m_dWartosc = value;
            }
        }

        /// <summary>
        /// Wartość
        /// </summary>
        [System.Xml.Serialization.XmlElement("WARTOSC")]
        public string WARTOSC_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dWartosc);
            }
            set
            {
                // Reading from XML goes around the check in WARTOSC, so a negative amount in the
                // document is stored as is.
                m_dWartosc = CConvert.StringToDecimal(value);
            }
        }



      
        #endregion

        // pomocniczy wskażnik na rekord nadrzędny
        [System.Xml.Serialization.XmlIgnore]
        public CWniosek PARENT;


        // pomocnicza właściuwość do walidacji wprowadznie składowej RAP
        [System.Xml.Serialization.XmlIgnore]  // pole nie będzie serializowane - tutaj w XML oraz w BAZIE DANYCH - czyli MapField
        public int KWARTAL_LICZBA;
        /// <summary>
        /// pomocnicza fnkcja obliczająca liczbową wartość pola KWARTAL typu string
        /// </summary>
        public int KwartalPoNapisie()
        {

            // Only the exact strings "I", "II" and "III" map to 1-3. Anything else, including
            // "IV", "", lowercase or null, maps to 4.
            if (KWARTAL == "I")
                return 1;
            else
                if (KWARTAL == "II")
                    return 2;
                else
                    if (KWARTAL == "III")
                        return 3;
                    else
                        return 4;
        }
        /// <summary>
        /// pomocnicza funkcja
        /// </summary>
        internal bool KolejnyPo(CPozycjaHarmonogram poprzednia)
        {
            // Returns true only when this item is the quarter directly after poprzednia: 2010/II
            // after 2010/I, or 2011/I after 2010/IV. An empty year or quarter on either side gives
            // false. A null poprzednia throws once this item's fields are filled.
            if (this.ROK == "")
            {
                return false;
            }


            if (this.KWARTAL == "")
            {
                return false;
            }

            if (poprzednia.ROK == "")
            {
                return false;
            }

            if (poprzednia.KWARTAL == "")
            {
                return false;
            }

            // ROK must parse as Int16, otherwise FormatException or OverflowException is thrown.
            // Within the same year the quarter must be exactly one higher, so 2010/III after
            // 2010/I is false.
            if ((Convert.ToInt16(ROK) == Convert.ToInt16(poprzednia.ROK))
                && (KwartalPoNapisie() != poprzednia.KwartalPoNapisie() + 1))
            {
                return false;
            }


            // An earlier year can never follow.
            if (Convert.ToInt16(ROK) < Convert.ToInt16(poprzednia.ROK))
            {
                return false;
            }

            // Skipping a whole year (2012 after 2010) is never consecutive. The + 1 is done in
            // int, so it cannot overflow.
            if (Convert.ToInt16(ROK) > Convert.ToInt16(poprzednia.ROK) + 1)
            {
                return false;
            }


            // A year change is consecutive only from quarter 4 to quarter 1. An unrecognised
            // previous quarter counts as 4 here.
            if ((Convert.ToInt16(ROK) == Convert.ToInt16(poprzednia.ROK) + 1)
                && ((KwartalPoNapisie() != 1)
                || (poprzednia.KwartalPoNapisie() != 4)))
            {
                return false;
            }
                       
            return true;
        }
    }
}
