using System;
using GWOPConversion;


namespace GWPIGObj
{
   /// <summary>
   ///  wskażnik (rezultatu, oddziaływania, realizacji)
   ///  klasa bazowa - na jej podstawie zbudowano klasy CPozycjaWskaznikRezultatu, CPozycjaWskaznikRealizacji, CPozycjaWskaznikOddzialywania,
   ///  dlatego właściwości i metody - poza nowymi dla poszczególnych kalsa - definowane są tutaj
   /// </summary>
    public class CWskaznikBase : CWniosekPozycjaBase
    {
        #region D_FIELDS

        // WARTOSĆ Z COMBO (ale może też wystąpić ręczne wprowadzenie)
        private string m_strNazwaWskaznika = "";
        // jm 
        private string m_strJM = "";
        // bazowa
        private decimal m_dWartoscBazowa = Convert.ToDecimal(0) ;
        // docelowa
        private decimal m_dWartoscDocelowa = Convert.ToDecimal(0);

        // WARTOSC Z COMBO (ale ta wartość może być równiez reczna)
        private string m_strNazwaWskaznikaSlownik = "";
        #endregion

        #region D_PROPERTIES 
      
         /// <summary>
        /// tekstowa postać nazwy wskaźnika
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NAZWA_WSKAZNIKA_TEKST")]	// atrybut w elemencie, w odróżnieniu od XmlElement - poniżej, gdzie ten pierwszy występuje w tagu otwierającym
        public string NAZWA_WSKAZNIKA_TEKST
        {
            get
            {
                // This joins the manual name and the dictionary name with no separator, for
                // example "A" + "B" gives "AB". The form setters keep at most one of them
                // non-empty, but the plain setters clear nothing.
                return m_strNazwaWskaznika + m_strNazwaWskaznikaSlownik;
            }
            // XmlSerializer writes only public read/write properties, so the empty setter keeps
            // this attribute in the output. On read the attribute's value is discarded and the
            // text is rebuilt from the two fields.
            set
            {
                // bez set - jest serializowane jedynie dla raportu xml dla pojemników ATTACHMENT - info z client
            }
        }
        /// <summary>
        /// Nazwa wskaźnika
        /// </summary>
        [System.Xml.Serialization.XmlElement("NAZWA_WSKAZNIKA")]
        public string NAZWA_WSKAZNIKA
        {
            get
            {
                return m_strNazwaWskaznika;
            }
            set
            {
                m_strNazwaWskaznika = value;
            }
        }

        /// <summary>
        /// Pole pomocnicze do przekazania danych do raportu - do zduplikowania w każdej z 4 klas szczegółow pozycji
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]	// pole nie będzie serializowane - tutaj w XML oraz w BAZIE DANYCH - czyli MapField
        public string NAZWA_WSKAZNIKA_DLA_FORM
        {
            get
            {
                return m_strNazwaWskaznika;
            }
            set
            {
                m_strNazwaWskaznika = value;
                // Only a non-empty manual name clears the dictionary name, so clearing the manual
                // field keeps a chosen dictionary entry. A null value is also non-empty here and
                // clears it.
                if (value != "")
                {
                    // jak wprowadzono wartość z listy to czyszczę

                    NAZWA_WSKAZNIKA_SLOWNIK = "";
                }
               
            }
        }



        /// <summary>
        /// Jednostka miary wskaznika
        /// </summary>
        [System.Xml.Serialization.XmlElement("JEDNOSTKA_MIARY_WSKAZNIKA")]
        public string JEDNOSTKA_MIARY_WSKAZNIKA
        {
            get
            {
                return m_strJM;
            }
            set
            {
                m_strJM = value;
            }
        }

       


 

        /// <summary>
        /// Wartość wskażnika rb
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal WARTOSC_BAZOWA
        {
            get
            {
                return m_dWartoscBazowa;
            }
            set
            {
                // Unlike the amounts in CProjekt, there is no sign check, so negative base values
                // are stored.
                m_dWartoscBazowa = value;
            }
        }

        /// <summary>
        /// Pole pomocnicze do przekazania danych do raportu - do zduplikowania w każdej z 4 klas szczegółow pozycji
        /// </summary>
        [System.Xml.Serialization.XmlElement("WARTOSC_BAZOWA")]
        public string WARTOSC_BAZOWA_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dWartoscBazowa);
            }
            set
            {
                // The value passes through CConvert as a string, like the other amounts. The
                // setter applies no check.
                m_dWartoscBazowa = CConvert.StringToDecimal(value);
            }
        }



        /// <summary>
        /// Wartość wskażnika rd
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public decimal WARTOSC_DOCELOWA
        {
            get
            {
                return m_dWartoscDocelowa;
            }
            set
            {
                // No sign check, same as the base value.
                m_dWartoscDocelowa = value;
            }
        }

        /// <summary>
        /// Pole pomocnicze do przekazania danych do raportu - do zduplikowania w każdej z 4 klas szczegółow pozycji
        /// </summary>
        [System.Xml.Serialization.XmlElement("WARTOSC_DOCELOWA")]
        public string WARTOSC_DOCELOWA_2_XML
        {
            get
            {
                return CConvert.DecimalToString(m_dWartoscDocelowa);
            }
            set
            {
                m_dWartoscDocelowa = CConvert.StringToDecimal(value);
            }
        }




        
            /// <summary>
            /// Nazwa wskaźnika ze słownika
            /// </summary>
            [System.Xml.Serialization.XmlElement("NAZWA_WSKAZNIKA_SLOWNIK")]
            public string NAZWA_WSKAZNIKA_SLOWNIK
            {
                get
                {
                    return m_strNazwaWskaznikaSlownik;
                }
                set
                {
                    m_strNazwaWskaznikaSlownik = value;
                }
            }

             /// <summary>
            /// Pole pomocnicze do przekazania danych do raportu - do zduplikowania w każdej z 4 klas szczegółow pozycji
            /// </summary>
            [System.Xml.Serialization.XmlIgnore]	// pole nie będzie serializowane - tutaj w XML oraz w BAZIE DANYCH - czyli MapField
            public string NAZWA_WSKAZNIKA_SLOWNIK_DLA_FORM
            {
                get
                {
                    return m_strNazwaWskaznikaSlownik;
                }
                set
                {
                    m_strNazwaWskaznikaSlownik = value;
                    // This mirrors NAZWA_WSKAZNIKA_DLA_FORM. Picking a non-empty dictionary name
                    // clears the manual one, so the joined text holds a single name.
                    if (value != "")
                    {
                        // jak wprowadzono wartość z listy to czyszczę

                        NAZWA_WSKAZNIKA = "";
                    }
                }
            }
            #endregion

        
}
}
