/*
 * Holds one application document that XmlSerializer writes and reads under the root element
 * WNIOSEK, together with the rules that check it before use. Editable rows live in lazily created
 * List fields. Each list has an array twin that copies the list out on save and, on load, clears
 * it and refills it from the incoming array, setting PARENT on the rows of every list except the
 * schedule. Decimal and date values pair an XmlIgnore typed property with a string twin converted
 * through CConvert_v2, and where a typed setter rejects negative amounts its string twin does not.
 * Inicjuj builds a new document with its template rows, PoprawTekstPoSerializacji restores CRLF
 * breaks after loading, and the static Sprawdz runs the private checks in a fixed order, returning
 * errors and appending warnings to the caller's list. Totals and checks find summary rows by flag
 * or by their being last in the list, so those rows must stay in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
//
using GWPBaseObj;
//
using GWOPConversion;
using OMObj;
using System.Data;
using BravaTor;

namespace GwopTObj
{
    [XmlRoot(ElementName = "WNIOSEK", IsNullable = false)]
        public class CWnopT : CWniosekBase
        {
            /// <summary>
            /// Layout of the composite number built by INSTYTUCJE_NUMER_WNIOSKU: parts 0, 1 and 2
            /// joined by hyphens, a slash before part 3 and a hyphen before part 4. It is a public
            /// static field rather than a constant, so assigning it changes the format for every
            /// instance at once, including numbers written on the next save.
            /// </summary>
            public static string FORMAT_NUMER_UMOWY = "{0}-{1}-{2}/{3}-{4}";
            /// <summary>
            /// Label pattern for the extra rows of the Prior9 table; {0} receives a running number,
            /// so 3 yields "18.3 Inne". PostepRzeczowoFinansowyDodajWierszInne and
            /// PostepRzeczowoFinansowy_PrzenumerujInne both format with it. Labels already stored
            /// in OPIS keep their old text until they are renumbered.
            /// </summary>
            public static string POSTEP_RZECZ_FIN_INNE_FORMAT = "18.{0} Inne";

            /// <summary>
            /// Current document format number. Every new instance copies it into m_nWersja, which
            /// is written as the WERSJA attribute. Loading a file replaces that copy with the
            /// file's own value, so a loaded object reports the version it was saved with, not this
            /// one.
            /// </summary>
            public static int WERSJA = 1;

            /// <summary>
            /// Computed once during type initialization: the user's Personal (Documents) folder
            /// with a subfolder name appended after a literal backslash, so the path follows
            /// Windows separator rules. Because it is a static field, it is not recomputed if the
            /// folder setting changes while the program runs.
            /// </summary>
            public static string FOLDER_SPECJALNY = String.Concat(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "\\Generator Wnioskow o Platnosc");

            /// <summary>
            /// OZgodnosc creates this object on first read. It is null only before that read or
            /// right after a null is assigned.
            /// </summary>
            private CZgodnosc m_objZgodnosc = null;
            /// <summary>
            /// Unlike the compliance object, this one is not created on demand. It stays null until
            /// Inicjuj or the XML reader sets it, yet SprawdzBeneficjenta and
            /// PoprawTekstPoSerializacji dereference it without a check.
            /// </summary>
            private CBeneficjent m_objBeneficjent = null;

            /// <summary>
            /// Starts empty rather than null, so the == "" test in SprawdzPrzebieg and the Replace
            /// call after loading work on a brand-new object.
            /// </summary>
            private string m_strNapotkaneProblemyRealizacjaWskaznikow = "";

            // INST
            private DateTime? m_dtInstytucjeDataWplywu = null;
            
            /// <summary>
            /// These string parts start empty, not null, so string.Format and the == "" comparisons
            /// in the checks see an empty value on a new document.
            /// </summary>
            private string m_strInstytucjePodpis = "";
            private string m_strInstytucjeNumerWnioskuIDWP = "";
            private string m_strInstytucjeNumerWniosku = "";
            private string m_strInstytucjeNumerWnioskuREG = "";
            private string m_strInstytucjeNumerWnioskuNRK = "";
            private string m_strInstytucjeNumerWnioskuROK = "";
            /// <summary>
            /// Last part of the composite number. When it is filled, SprawdzInstytucje expects two
            /// characters forming a number from 01 to 99.
            /// </summary>
            private string m_strInstytucjeNumerWnioskuNR = "";

            /// <summary>
            /// Amounts start at zero. Each typed property and its string twin write the same field,
            /// so the sign check in a typed setter does not cover values read from XML.
            /// </summary>
            private decimal m_dInstutucjaKwotaWydatkowKwalWniosek = Convert.ToDecimal(0);
            private decimal m_dInstutucjaKwotaWydatkowKwalWniosekPP = Convert.ToDecimal(0);
            private decimal m_dInstutucjaKwotaWydatkowWkladUE = Convert.ToDecimal(0);
            private decimal m_dInstutucjaKwotaWydatkowDofinansowanie = Convert.ToDecimal(0);
            private decimal m_dInstutucjaKwotaWydatkowDofinansowanieUE = Convert.ToDecimal(0);
            private decimal m_dInstytucjePlatnoscZaliczkowa = Convert.ToDecimal(0);
            private decimal m_dInstytucjePlatnoscKoncowa = Convert.ToDecimal(0);
            private decimal m_dInstytucjeNierozliczonaZaliczka = Convert.ToDecimal(0);
            private decimal m_dInstytucjeOgolna = Convert.ToDecimal(0);
            private string m_strInstytucjeNIP = "";
            private DateTime? m_dtInstytucjeDataZatw = null;
            
            private string m_strPlanowanyPrzebiegdoKolejnego = "";
            
            /// <summary>
            /// Starts true, so a new document has the flag set. NOT_FLAGA_ZESTAWIENIE reads and
            /// writes this same field inverted.
            /// </summary>
            private bool m_bFlagaZestawienieDokumentow = true;
           
            /// <summary>
            /// Null means no value was entered. It goes through the nullable decimal converters,
            /// which keeps it apart from an entered zero in the file.
            /// </summary>
            private decimal? m_dWartoscOdsetki = null;
            private decimal? m_dWartoscOdsetkiZwrocone = null;

            private int m_nWersja = WERSJA;
            private string m_strZestawienieDokumentowPlik = "";

        /// <summary>
        /// Leaves every member at its field default; Inicjuj is the method that fills in the child
        /// objects and template rows. XmlSerializer needs this parameterless constructor to create
        /// the object while reading.
        /// </summary>
        public CWnopT()
        {

        }

        [XmlElement("ZGODNOSC_POLITYKI_WSPOLNOTOWE")]
        public CZgodnosc OZgodnosc
        {
            // Creates the object on first read, so SprawdzZgodnosc and PoprawTekstPoSerializacji
            // get an empty object rather than null when the XML had no
            // ZGODNOSC_POLITYKI_WSPOLNOTOWE element.
            get
            {
                if (m_objZgodnosc == null)
                { m_objZgodnosc = new CZgodnosc(); }
                return m_objZgodnosc;
            }
            set
            {
                // Accepts null. The next read then replaces the null with a fresh empty object.
                m_objZgodnosc = value;
            }
        }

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

        // WSKAZNIKI PRODUKTU
        [XmlIgnore]
        private List<CPozycjaWskaznikProduktu> m_listWskaznikiProduktu = null;

        /// <summary>
        /// XmlIgnore keeps the list itself out of the XML; WskaznikiProduktuPozycje2XML carries its
        /// rows instead. The getter never returns null: a null field, including one set through the
        /// setter, is replaced by a new empty list on the next read.
        /// </summary>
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
        /// Array twin of WskaznikiProduktu, written as one WSKAZNIKI_PRODUKTU element per row.
        /// XmlSerializer reads this getter when saving and, when loading, calls the setter with the
        /// whole array, so the setter is the point where loaded rows enter the live list.
        /// </summary>
        [XmlElement("WSKAZNIKI_PRODUKTU")]
        public CPozycjaWskaznikProduktu[] WskaznikiProduktuPozycje2XML
        {
            get
            {
                // Returns a copy. Editing the array does not change the list, and the list's order
                // becomes the element order in the file.
                CPozycjaWskaznikProduktu[] t = new CPozycjaWskaznikProduktu[this.WskaznikiProduktu.Count];
                this.WskaznikiProduktu.CopyTo(t);
                return t;
            }
            set
            {
                // A null array leaves the current rows untouched instead of clearing them.
                if (value == null) return;
                CPozycjaWskaznikProduktu[] l = (CPozycjaWskaznikProduktu[])value;

                if (this.WskaznikiProduktu == null) this.WskaznikiProduktu = new List<CPozycjaWskaznikProduktu>();

                // Clearing first makes loading replace the rows rather than append them to rows
                // already present.
                this.WskaznikiProduktu.Clear();

                foreach (CPozycjaWskaznikProduktu i in l)
                {
                    // Rows built by the serializer have no back reference, so PARENT is attached
                    // here before each row joins the list.
                    i.PARENT = this;
                    this.WskaznikiProduktu.Add(i);
                }
            }
        }

        public void WskaznikiProduktuDodajWiersz(CPozycjaWskaznikProduktu pozycja)
        {
            CPozycjaWskaznikProduktu c = new CPozycjaWskaznikProduktu();

            this.WskaznikiProduktu.Add(c);
        }

        //WSKAZNIKI REZULTATU
        [XmlIgnore]
        private List<CPozycjaWskaznikRezultatu> m_listWskaznikiRezultatu = null;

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

        /// <summary>
        /// Same copy-out, clear-and-refill pattern as the product indicator twin, for
        /// WSKAZNIKI_REZULTATU elements.
        /// </summary>
        [XmlElement("WSKAZNIKI_REZULTATU")]
        public CPozycjaWskaznikRezultatu[] WskaznikiRezultatuPozycje2XML
        {
            get
            {
                CPozycjaWskaznikRezultatu[] t = new CPozycjaWskaznikRezultatu[this.WskaznikiRezultatu.Count];
                this.WskaznikiRezultatu.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaWskaznikRezultatu[] l = (CPozycjaWskaznikRezultatu[])value;

                if (this.WskaznikiRezultatu == null) this.WskaznikiRezultatu = new List<CPozycjaWskaznikRezultatu>();

                this.WskaznikiRezultatu.Clear();

                foreach (CPozycjaWskaznikRezultatu i in l)
                {
                    i.PARENT = this;
                    this.WskaznikiRezultatu.Add(i);
                }
            }
        }

        public void WskaznikiRezultatuDodajWiersz(CPozycjaWskaznikRezultatu pozycja)
        {
            CPozycjaWskaznikRezultatu c = new CPozycjaWskaznikRezultatu();
            this.WskaznikiRezultatu.Add(c);
        }

        /// <summary>
        /// Free text written as an element. PoprawTekstPoSerializacji converts its line breaks
        /// after loading.
        /// </summary>
        [XmlElement("NAPOTKANE_PROBLEMY_REALIZACJA_WSKAZNIKOW")]
        public string NAPOTKANE_PROBLEMY_REALIZACJA_WSKAZNIKOW
        {
            get
            {
                return m_strNapotkaneProblemyRealizacjaWskaznikow;
            }
            set
            {
                m_strNapotkaneProblemyRealizacjaWskaznikow = value;
            }
        }

        /// <summary>
        /// Counts rows whose NAZWA_WSKAZNIKA_SLOWNIK is not the empty string. A null counts,
        /// because null != "" is true, so rows with "", "A" and null give 2. Rows whose name was
        /// typed only into NAZWA_WSKAZNIKA are not counted.
        /// </summary>
        public int WskaznikiProduktu_PoliczKluczowe()
        {
            int i = 0;
            foreach (CPozycjaWskaznikProduktu p in this.WskaznikiProduktu)
            {
                if (p.NAZWA_WSKAZNIKA_SLOWNIK != "") i++;
            }
            return i;
        }

        /// <summary>
        /// Same count for the result indicators, with the same treatment of null and empty
        /// dictionary names.
        /// </summary>
        public int WskaznikiRezultatu_PoliczKluczowe()
        {
            int i = 0;
            foreach (CPozycjaWskaznikRezultatu p in this.WskaznikiRezultatu)
            {
                if (p.NAZWA_WSKAZNIKA_SLOWNIK != "") i++;
            }
            return i;
        }

        [XmlIgnore]
        private List<CInstytucjeZrodlaSfinansowania> m_listZrodlaFinansowania = null;

        /// <summary>
        /// Financing source rows. A new document gets its nine rows from
        /// InicjujZrodlaSfinansowania, and a loaded one gets whatever rows the file holds. The
        /// ZrodlaFinansowaniaDajWiersz* lookups find rows by flag, not by position.
        /// </summary>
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

        private CTripleChoice m_objWydatkiObjetePP = null;

        /// <summary>
        /// Three-state choice object, created on first read. SprawdzInstytucje picks which formulas
        /// to run from its POZYTYWNY_DLA_FORM and NEGATYWNY_DLA_FORM flags and warns when neither
        /// is set.
        /// </summary>
        [XmlElement("ZRODLA_FINANSOWANIA_WYDATKI_OBJETE_PP")]
        public CTripleChoice OZrodlaSfinansowaniaWydatkiObjetePP
        {
            get
            {
                if (m_objWydatkiObjetePP == null) m_objWydatkiObjetePP = new CTripleChoice();
                return m_objWydatkiObjetePP;
            }
            set
            {
                m_objWydatkiObjetePP = value;
            }
        }

        /// <summary>
        /// Array twin of ZrodlaFinansowania under ZRODLA_FINANSOWANIA. It copies the list on save,
        /// and on load it clears the list, sets PARENT on each row and refills it.
        /// </summary>
        [XmlElement("ZRODLA_FINANSOWANIA")]
        public CInstytucjeZrodlaSfinansowania[] ZrodlaFinansowaniaPozycje2XML
        {
            get
            {
                CInstytucjeZrodlaSfinansowania[] t = new CInstytucjeZrodlaSfinansowania[this.ZrodlaFinansowania.Count];
                this.ZrodlaFinansowania.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CInstytucjeZrodlaSfinansowania[] l = (CInstytucjeZrodlaSfinansowania[])value;

                this.ZrodlaFinansowania.Clear();

                foreach (CInstytucjeZrodlaSfinansowania i in l)
                {
                    i.PARENT = this;
                    this.ZrodlaFinansowania.Add(i);
                }
            }
        }

        /// <summary>
        /// Appends nine rows in the order below, each with one flag set and its description and LP
        /// constants. It appends without clearing, so a second call leaves duplicates, and each
        /// flag lookup then returns the first row of its kind.
        /// </summary>
        public void InicjujZrodlaSfinansowania()
        {
            CInstytucjeZrodlaSfinansowania c = null;
            // wklad wspolnotowy
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_WSP = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_WSP;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_WSP;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);

            // krajowe srodki publiczne
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_KSP = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_KSP;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);

            // krajowe srodki publiczne - budzet panstwa
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_KSP_BP = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP_BP;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_KSP_BP;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);

            // krajowe srodki publiczne - budzet jst
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_KSP_BJST = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP_BJST;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_KSP_BJST;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);
            
            // krajowe srodki publiczne - inne
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_KSP_IKSP = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_KSP_IKSP;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_KSP_IKSP;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);

            // krajowe srodki prywatne
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_PRYW = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_PRYW;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_PRYW;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);

            // ogólem
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_OGOLEM = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_OGOLEM;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_OGOLEM;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);

            // ogolem w tym
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_OGOLEM_WTYM = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_OGOLEM_WTYM;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_OGOLEM_WTYM;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);

            // ogólem w tym - EBI
            c = new CInstytucjeZrodlaSfinansowania();
            c.FLAGA_OGOLEM_WTYM_EBI = true;
            c.OPIS = CInstytucjeZrodlaSfinansowania.OPIS_OGOLEM_WTYM_EBI;
            c.LP = CInstytucjeZrodlaSfinansowania.LP_OGOLEM_WTYM_EBI;
            c.PARENT = this;
            this.ZrodlaFinansowania.Add(c);
        }

        /// <summary>
        /// Returns the first row with FLAGA_WSP set, or null when there is none. The sibling
        /// lookups below work the same way for their own flags. The amount accessors that call them
        /// dereference the result, so they need the row to be present.
        /// </summary>
        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszWSP()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_WSP) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszKSP()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_KSP) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszBP()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_KSP_BP) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszBJST()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_KSP_BJST) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszIKS()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_KSP_IKSP) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszOGOLEM()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_OGOLEM) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        /// <summary>
        /// Looks for FLAGA_WSP_EFRR. The setter of INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE
        /// writes into the row found here and skips the write when this returns null.
        /// </summary>
        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszEFRR()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_WSP_EFRR) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszPRYW()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_PRYW) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        public CInstytucjeZrodlaSfinansowania ZrodlaFinansowaniaDajWierszEBI()
        {
            foreach (CInstytucjeZrodlaSfinansowania cInstytucjeZrodlaSfinansowania in this.ZrodlaFinansowania)
            {
                if (cInstytucjeZrodlaSfinansowania.FLAGA_OGOLEM_WTYM_EBI) return cInstytucjeZrodlaSfinansowania;
            }
            return null;
        }

        /// <summary>
        /// Reads the qualified amount of the KSP row through Convert.ToDecimal. If no row carries
        /// FLAGA_KSP, the lookup returns null and this throws NullReferenceException, as do the
        /// other accessors below when their rows are missing.
        /// </summary>
        public decimal InstytucjeZrodlaFinansowania_KSP_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszKSP();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_KWAL);
        }

        public decimal InstytucjeZrodlaFinansowania_KSP_WydatkiOgolem()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszKSP();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_OGOLEM);
        }

        public decimal InstytucjeZrodlaFinansowania_BP_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszBP();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_KWAL);
        }

        public decimal InstytucjeZrodlaFinansowania_BP_WydatkiOgolem()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszBP();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_OGOLEM);
        }

        public decimal InstytucjeZrodlaFinansowania_BJS_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszBJST();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_KWAL);
        }

        /// <summary>
        /// Reads KWOTA_WYDATKOW_OGOLEM, the same column that the WydatkiOgolem accessors read,
        /// whatever the name suggests.
        /// </summary>
        public decimal InstytucjeZrodlaFinansowania_BJS_WydatkiPoczatek()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszBJST();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_OGOLEM);
        }

        public decimal InstytucjeZrodlaFinansowania_IKS_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszIKS();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_KWAL);
        }

        public decimal InstytucjeZrodlaFinansowania_IKS_WydatkiPoczatek()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszIKS();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_OGOLEM);
        }

        public decimal InstytucjeZrodlaFinansowania_OGOLEM_WydatkiKwalifikowane()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszOGOLEM();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_KWAL);
        }

        public decimal InstytucjeZrodlaFinansowania_OGOLEM_WydatkiPoczatek()
        {
            CInstytucjeZrodlaSfinansowania wiersz = this.ZrodlaFinansowaniaDajWierszOGOLEM();
            return Convert.ToDecimal(wiersz.KWOTA_WYDATKOW_OGOLEM);
        }

        /// <summary>
        /// Typed date of receipt. XmlIgnore keeps it out of the file, and
        /// INSTYTUCJE_DATA_WPLYWU_2_XML carries it as an attribute string in both directions.
        /// </summary>
        [XmlIgnore]
        public DateTime? INSTYTUCJE_DATA_WPLYWU
        {
            get
            {
                return m_dtInstytucjeDataWplywu;
            }
            set
            {
                m_dtInstytucjeDataWplywu = value;
            }
        }

        /// <summary>
        /// String form of the same nullable field, converted both ways by the nullable date helpers
        /// of CConvert_v2.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_DATA_WPLYWU")]
        public string INSTYTUCJE_DATA_WPLYWU_2_XML
        {
            get
            {
                return CConvert_v2.NullableDateToString(m_dtInstytucjeDataWplywu);
            }
            set
            {
                m_dtInstytucjeDataWplywu = CConvert_v2.StringToNullableDate(value);
            }
        }

        [XmlAttribute("INSTYTUCJE_PODPIS")]
        public string INSTYTUCJE_PODPIS
        {
            get
            {
                return m_strInstytucjePodpis;
            }
            set
            {
                m_strInstytucjePodpis = value;
            }
        }

        /// <summary>
        /// Derived and never stored: takes the project's PROJEKT_NUMER_UMOWY_IDWP and removes every
        /// occurrence of "UDA-", so "UDA-X1" becomes "X1". It needs OProjekt set.
        /// INSTYTUCJE_NUMER_WNIOSKU reads it while saving, so saving an object without a project
        /// throws.
        /// </summary>
        [XmlIgnore]
        public string INSTYTUCJE_NUMER_WNIOSKU_IDWP
        {
            get
            {
                return this.OProjekt.PROJEKT_NUMER_UMOWY_IDWP.Replace("UDA-", "");
            }
        }

        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU")]
        public string INSTYTUCJE_NUMER_WNIOSKU
        {
            // Rebuilt from five parts on each read: the stripped IDWP number followed by the REG,
            // NRK, ROK and NR fields. With IDWP "UDA-X1" and parts "A", "B", "C" and "D", the
            // result is "X1-A-B/C-D". Empty parts leave their separators in place, so all parts
            // empty gives "X1--/-".
            get
            {
                return String.Format(CWnopT.FORMAT_NUMER_UMOWY, this.INSTYTUCJE_NUMER_WNIOSKU_IDWP, this.m_strInstytucjeNumerWnioskuREG, this.m_strInstytucjeNumerWnioskuNRK, this.m_strInstytucjeNumerWnioskuROK, this.m_strInstytucjeNumerWnioskuNR);
            }
            set
            {
                m_strInstytucjeNumerWniosku = value;
            }
        }

        /// <summary>
        /// The four editable parts of the composite number are stored and serialized separately, so
        /// the composite attribute can be rebuilt from them after loading.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_REG")]
        public string INSTYTUCJE_NUMER_WNIOSKU_REG
        {
            get
            {
                return m_strInstytucjeNumerWnioskuREG;
            }
            set
            {
                m_strInstytucjeNumerWnioskuREG = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_NRK")]
        public string INSTYTUCJE_NUMER_WNIOSKU_NRK
        {
            get
            {
                return m_strInstytucjeNumerWnioskuNRK;
            }
            set
            {
                m_strInstytucjeNumerWnioskuNRK = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_ROK")]
        public string INSTYTUCJE_NUMER_WNIOSKU_ROK
        {
            get
            {
                return m_strInstytucjeNumerWnioskuROK;
            }
            set
            {
                m_strInstytucjeNumerWnioskuROK = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_NUMER_WNIOSKU_NR")]
        public string INSTYTUCJE_NUMER_WNIOSKU_NR
        {
            get
            {
                return m_strInstytucjeNumerWnioskuNR;
            }
            set
            {
                m_strInstytucjeNumerWnioskuNR = value;
            }
        }

        /// <summary>
        /// Qualified amount of this application. The typed setter throws for a negative value.
        /// SprawdzInstytucje compares the amount with the qualified amount of the OGOLEM financing
        /// row and warns on any difference.
        /// </summary>
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_KWALI_WNIOSEK
        {
            get
            {
                return m_dInstutucjaKwotaWydatkowKwalWniosek;
            }
            set
            {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dInstutucjaKwotaWydatkowKwalWniosek = value;
            }
        }

        /// <summary>
        /// XML twin of the same field. It converts through CConvert_v2 and skips the negative
        /// check, so a negative value in a file is accepted as it is.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_KWOTA_KWALI_WNIOSEK")]
        public string INSTYTUCJE_KWOTA_KWALI_WNIOSEK_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(m_dInstutucjaKwotaWydatkowKwalWniosek);
            }
            set
            {
                m_dInstutucjaKwotaWydatkowKwalWniosek = CConvert_v2.StringToDecimal(value);
            }
        }

        /// <summary>
        /// Same pair as above: the typed setter rejects negatives, and the string twin below writes
        /// the field directly.
        /// </summary>
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_KWALI_WNIOSEK_PP
        {
            get
            {
                return m_dInstutucjaKwotaWydatkowKwalWniosekPP;
            }
            set
            {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dInstutucjaKwotaWydatkowKwalWniosekPP = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_KWOTA_KWALI_WNIOSEK_PP")]
        public string INSTYTUCJE_KWOTA_KWALI_WNIOSEK_PP_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(m_dInstutucjaKwotaWydatkowKwalWniosekPP);
            }
            set
            {
                m_dInstutucjaKwotaWydatkowKwalWniosekPP = CConvert_v2.StringToDecimal(value);
            }
        }

        /// <summary>
        /// Typed amount with the same negative check in the setter. Its string twin below does not
        /// apply the check.
        /// </summary>
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_WYDATKOW_UE
        {
            get
            {
                return m_dInstutucjaKwotaWydatkowWkladUE;
            }
            set
            {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dInstutucjaKwotaWydatkowWkladUE = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_KWOTA_WYDATKOW_UE")]
        public string INSTYTUCJE_KWOTA_WYDATKOW_UE_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(m_dInstutucjaKwotaWydatkowWkladUE);
            }
            set
            {
                m_dInstutucjaKwotaWydatkowWkladUE = CConvert_v2.StringToDecimal(value);
            }
        }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE
        {
            get
            {
                return m_dInstutucjaKwotaWydatkowDofinansowanie;
            }
            set
            {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dInstutucjaKwotaWydatkowDofinansowanie = value;
            }

        }

        [XmlAttribute("INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE")]
        public string INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(m_dInstutucjaKwotaWydatkowDofinansowanie);
            }
            set
            {
                m_dInstutucjaKwotaWydatkowDofinansowanie = CConvert_v2.StringToDecimal(value);
            }
        }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE
        {
            get
            {
                return m_dInstutucjaKwotaWydatkowDofinansowanieUE;
            }
            // Besides storing the amount, this setter copies it into both the qualified and the
            // total column of the FLAGA_WSP_EFRR financing row when such a row exists. Only this
            // typed setter does that. Loading the string twin from XML updates the field alone and
            // leaves the row as the file had it.
            set
            {
                if (value < 0) throw new Exception("Wartość musi być dodatnia");
                m_dInstutucjaKwotaWydatkowDofinansowanieUE = value;

                CInstytucjeZrodlaSfinansowania c = this.ZrodlaFinansowaniaDajWierszEFRR();
                if (c != null)
                {
                    c.KWOTA_WYDATKOW_KWAL = value;
                    c.KWOTA_WYDATKOW_OGOLEM = value;
                }
            }
        }

        [XmlAttribute("INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE")]
        public string INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(m_dInstutucjaKwotaWydatkowDofinansowanieUE);
            }
            set
            {
                m_dInstutucjaKwotaWydatkowDofinansowanieUE = CConvert_v2.StringToDecimal(value);
            }
        }

        /// <summary>
        /// Unlike the qualified amounts, there is no sign check here. INSTYTUCJE_KWOTA_OGOLNA adds
        /// this amount to the final payment. SprawdzInstytucje warns when it is non-zero and the
        /// project's payment type is not the advance type.
        /// </summary>
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA
        {
            get
            {
                return m_dInstytucjePlatnoscZaliczkowa;
            }
            set
            {
                m_dInstytucjePlatnoscZaliczkowa = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA")]
        public string INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(m_dInstytucjePlatnoscZaliczkowa);
            }
            set
            {
                m_dInstytucjePlatnoscZaliczkowa = CConvert_v2.StringToDecimal(value);
            }
        }

        /// <summary>
        /// Final payment amount, the other addend of INSTYTUCJE_KWOTA_OGOLNA; it also has no sign
        /// check.
        /// </summary>
        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_PLATNOSC_KONCOWA
        {
            get
            {
                return m_dInstytucjePlatnoscKoncowa;
            }
            set
            {
                m_dInstytucjePlatnoscKoncowa = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_KWOTA_PLATNOSC_KONCOWA")]
        public string INSTYTUCJE_KWOTA_PLATNOSC_KONCOWA_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(m_dInstytucjePlatnoscKoncowa);
            }
            set
            {
                m_dInstytucjePlatnoscKoncowa = CConvert_v2.StringToDecimal(value);
            }
        }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_NIEROZLICZONA_ZALICZKA
        {
            get
            {
                return m_dInstytucjeNierozliczonaZaliczka;
            }
            set
            {
                m_dInstytucjeNierozliczonaZaliczka = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_KWOTA_NIEROZLICZONA_ZALICZKA")]
        public string INSTYTUCJE_KWOTA_NIEROZLICZONA_ZALICZKA_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(m_dInstytucjeNierozliczonaZaliczka);
            }
            set
            {
                m_dInstytucjeNierozliczonaZaliczka = CConvert_v2.StringToDecimal(value);
            }
        }

        [XmlIgnore]
        public decimal INSTYTUCJE_KWOTA_OGOLNA
        {
            get
            {
                // Computed on each read as final payment plus advance payment, for example 1000 +
                // 250 = 1250. With no setter, it always reflects the two stored amounts.
                return m_dInstytucjePlatnoscKoncowa + m_dInstytucjePlatnoscZaliczkowa;
            }
        }

        /// <summary>
        /// The attribute written on save is this computed sum, formatted by CConvert_v2.
        /// </summary>
        [XmlAttribute("INSTYTUCJE_KWOTA_OGOLNA")]
        public string INSTYTUCJE_KWOTA_OGOLNA_2_XML
        {
            get
            {
                return CConvert_v2.DecimalToString(this.INSTYTUCJE_KWOTA_OGOLNA);
            }
            set
            {
                m_dInstytucjeOgolna = CConvert_v2.StringToDecimal(value);
            }
        }

        // 4.6 - ZESTAWIENIE DOKUMENTOW
        [XmlIgnore]
        public CInstytucjeZestawienieDokumentow m_objInstytucjeZestawienie = null;
        /// <summary>
        /// Not created on demand: it is null until Inicjuj or the XML reader assigns it. The
        /// backing field is public too, so code can also reach it without this property.
        /// </summary>
        [XmlElement("INSTYTUCJE_ZESTAWIENIE")]
        public CInstytucjeZestawienieDokumentow OInstytucjaZestawienie
        {
            get
            {
                return m_objInstytucjeZestawienie;
            }
            set
            {
                m_objInstytucjeZestawienie = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_NIP")]
        public string INSTYTUCJE_NIP
        {
            get
            {
                return m_strInstytucjeNIP;
            }
            set
            {
                m_strInstytucjeNIP = value;
            }
        }

        /// <summary>
        /// Approval date, kept as a nullable typed value and serialized through the string twin
        /// below, in the same way as the date of receipt.
        /// </summary>
        [XmlIgnore]
        public DateTime? INSTYTUCJE_DATA_ZATW
        {
            get
            {
                return m_dtInstytucjeDataZatw;
            }
            set
            {
                m_dtInstytucjeDataZatw = value;
            }
        }

        [XmlAttribute("INSTYTUCJE_DATA_ZATW")]
        public string INSTYTUCJE_DATA_ZATW_2_XML
        {
            get
            {
                return CConvert_v2.NullableDateToString(m_dtInstytucjeDataZatw);
            }
            set
            {
                m_dtInstytucjeDataZatw = CConvert_v2.StringToNullableDate(value);
            }
        }

        [XmlIgnore]
        private List<CPozycjaPostepRzeczowoFinansowy> m_listPostepRzeczowoFinansowy = null;

        /// <summary>
        /// Rows of the main progress table. Inicjuj fills it from a dictionary template. Rows
        /// flagged FLAGA_ZADANIE, FLAGA_RAZEM and FLAGA_CROSS are later found by scanning this
        /// list, so their flags matter more than their positions.
        /// </summary>
        [XmlIgnore]
        public List<CPozycjaPostepRzeczowoFinansowy> PostepRzeczowoFinansowy
        {
            get
            {
                if (m_listPostepRzeczowoFinansowy == null) m_listPostepRzeczowoFinansowy = new List<CPozycjaPostepRzeczowoFinansowy>();
                return m_listPostepRzeczowoFinansowy;
            }
            set
            {
                m_listPostepRzeczowoFinansowy = value;
            }
        }

        /// <summary>
        /// Array twin under POSTEP_RZECZOWO_FINANSOWY, with the same copy on save and clear,
        /// re-parent and refill on load.
        /// </summary>
        [XmlElement("POSTEP_RZECZOWO_FINANSOWY")]
        public CPozycjaPostepRzeczowoFinansowy[] PostepRzeczowoFinansowy2XML
        {
            get
            {
                CPozycjaPostepRzeczowoFinansowy[] t = new CPozycjaPostepRzeczowoFinansowy[this.PostepRzeczowoFinansowy.Count];
                this.PostepRzeczowoFinansowy.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepRzeczowoFinansowy[] l = (CPozycjaPostepRzeczowoFinansowy[])value;

                this.PostepRzeczowoFinansowy.Clear();


                foreach (CPozycjaPostepRzeczowoFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepRzeczowoFinansowy.Add(i);
                }
            }
        }
        // To samo dla Prior 9

        [XmlIgnore]
        private List<CPozycjaPostepRzeczowoFinansowy> m_listPostepRzeczowoFinansowyPrior9 = null;

        /// <summary>
        /// Parallel table for projects whose Priorytet9() test is true. The Wydatki* readers and
        /// PostepRzeczowoFinansowy_PoliczZadania choose between this list and
        /// PostepRzeczowoFinansowy by that test.
        /// </summary>
        [XmlIgnore]
        public List<CPozycjaPostepRzeczowoFinansowy> PostepRzeczowoFinansowy_Prior9
        {
            get
            {
                if (m_listPostepRzeczowoFinansowyPrior9 == null) m_listPostepRzeczowoFinansowyPrior9 = new List<CPozycjaPostepRzeczowoFinansowy>();
                return m_listPostepRzeczowoFinansowyPrior9;
            }
            set
            {
                m_listPostepRzeczowoFinansowyPrior9 = value;
            }
        }

        [XmlElement("POSTEP_RZECZOWO_FINANSOWY_PRIOR9")]
        public CPozycjaPostepRzeczowoFinansowy[] PostepRzeczowoFinansowy_Prior9_2XML
        {
            get
            {
                CPozycjaPostepRzeczowoFinansowy[] t = new CPozycjaPostepRzeczowoFinansowy[this.PostepRzeczowoFinansowy_Prior9.Count];
                this.PostepRzeczowoFinansowy_Prior9.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepRzeczowoFinansowy[] l = (CPozycjaPostepRzeczowoFinansowy[])value;

                this.PostepRzeczowoFinansowy_Prior9.Clear();

                foreach (CPozycjaPostepRzeczowoFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepRzeczowoFinansowy_Prior9.Add(i);
                }
            }
        }

        /// <summary>
        /// Appends one row per element of the template's ListaDoEdycji, in template order.
        /// CPozycjaPostepRzeczowoFinansowy.DajWgPozycjiSlownika builds each row, and OPIS is then
        /// overwritten. The template must be non-null, and rows are appended to any already
        /// present.
        /// </summary>
        private void InicjujPostepRzeczowoFinansowy_Prior9(OMDictionaries.CSlownik zadania_szablon_postep_finansowy)
        {
            foreach (OMDictionaries.CSlownikElement e in zadania_szablon_postep_finansowy.ListaDoEdycji)
            {
                CPozycjaPostepRzeczowoFinansowy c = CPozycjaPostepRzeczowoFinansowy.DajWgPozycjiSlownika(e);
                // The label joins the element's WARTOSC_2 and NAZWA, so "3" and "Foo" give "3.
                // Foo".
                c.OPIS = String.Format("{0}. {1}", e.WARTOSC_2, e.NAZWA);
                c.PARENT = this;
                this.PostepRzeczowoFinansowy_Prior9.Add(c);
            }
        }

        private void InicjujPostepRzeczowoFinansowy(OMDictionaries.CSlownik zadania_szablon_postep_finansowy)
        {
            foreach (OMDictionaries.CSlownikElement e in zadania_szablon_postep_finansowy.ListaDoEdycji)
            {
                CPozycjaPostepRzeczowoFinansowy c = CPozycjaPostepRzeczowoFinansowy.DajWgPozycjiSlownika(e);
                // Here the label is NAZWA alone and TRESC is reset to empty. The Prior9 rows keep
                // whatever TRESC the factory gave them.
                c.OPIS = String.Format("{0}", e.NAZWA);
                c.TRESC = "";
                c.PARENT = this;
                this.PostepRzeczowoFinansowy.Add(c);
            }
        }

        /// <summary>
        /// First row with FLAGA_RAZEM, or null. PostepRzeczowoFinansowyWyliczRazem and the
        /// non-Prior9 Wydatki* readers dereference it without a check, so the list must contain
        /// such a row when they run.
        /// </summary>
        [XmlIgnore]
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyWierszRazem
        {
            get
            {
                foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy)
                {
                    if (c.FLAGA_RAZEM) return c;
                }
                return null;
            }
        }
        [XmlIgnore]
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyWierszRazemP9
        {
            get
            {
                foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy_Prior9)
                {
                    if (c.FLAGA_RAZEM) return c;
                }
                return null;
            }
        }

        /// <summary>
        /// Counts FLAGA_ZADANIE rows in the list chosen by OProjekt.Priorytet9(), so it needs
        /// OProjekt set. FLAGA_ZADANIE_INNE rows are not counted.
        /// </summary>
        private int PostepRzeczowoFinansowy_PoliczZadania()
        {
            int i = 0;
            if (this.OProjekt.Priorytet9())
            {
                foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy_Prior9)
                {
                    if (c.FLAGA_ZADANIE) i++;
                }
            }
            else
            {
                foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy)
                {
                    if (c.FLAGA_ZADANIE) i++;
                }
            }
            return i;
        }

        /// <summary>
        /// First row with FLAGA_CROSS, or null. PostepRzeczowoFinansowy_WydatkiCross_* reads it for
        /// projects that are not Prior9.
        /// </summary>
        [XmlIgnore]
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyWierszRazemCross
        {
            get
            {
                foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy)
                {
                    if (c.FLAGA_CROSS) return c;
                }
                return null;
            }
        }

        [XmlIgnore]
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyWierszRazemCrossP9
        {
            get
            {
                foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy_Prior9)
                {
                    if (c.FLAGA_CROSS) return c;
                }
                return null;
            }
        }

        /// <summary>
        /// Recomputes the summary row: zeroes it, then adds the four expense columns of every
        /// FLAGA_ZADANIE row. Two tasks with scheduled totals of 100 and 250 leave 350 in
        /// WYDATKI_HARMONOGRAM_OGOLEM. Rows with other flags, including the cross row, are left
        /// out.
        /// </summary>
        internal void PostepRzeczowoFinansowyWyliczRazem()
        {
            CPozycjaPostepRzeczowoFinansowy podsumowanie = this.PostepRzeczowoFinansowyWierszRazem;
            // Zeroing first keeps repeated calls from adding the same rows twice. This is also the
            // point that throws when no FLAGA_RAZEM row exists.
            podsumowanie.Wyzeruj();

            foreach (CPozycjaPostepRzeczowoFinansowy p in this.PostepRzeczowoFinansowy)
            {
                if (p.FLAGA_ZADANIE)
                {
                    podsumowanie.WYDATKI_HARMONOGRAM_KWALIFIKOWANE += p.WYDATKI_HARMONOGRAM_KWALIFIKOWANE;
                    podsumowanie.WYDATKI_HARMONOGRAM_OGOLEM += p.WYDATKI_HARMONOGRAM_OGOLEM;

                    podsumowanie.WYDATKI_POCZATEK_OGOLEM += p.WYDATKI_POCZATEK_OGOLEM;
                    podsumowanie.WYDATKI_POCZATEK_KWALIFIKOWANE += p.WYDATKI_POCZATEK_KWALIFIKOWANE;                    
                }
            }
        }

        /// <summary>
        /// Same recomputation for the Prior9 table, except that FLAGA_ZADANIE_INNE rows are summed
        /// along with FLAGA_ZADANIE rows.
        /// </summary>
        internal void PostepRzeczowoFinansowyWyliczRazemP9()
        {
            CPozycjaPostepRzeczowoFinansowy podsumowanie = this.PostepRzeczowoFinansowyWierszRazemP9;
            podsumowanie.Wyzeruj();

            foreach (CPozycjaPostepRzeczowoFinansowy p in this.PostepRzeczowoFinansowy_Prior9)
            {
                if (p.FLAGA_ZADANIE || p.FLAGA_ZADANIE_INNE)
                {
                    podsumowanie.WYDATKI_HARMONOGRAM_KWALIFIKOWANE += p.WYDATKI_HARMONOGRAM_KWALIFIKOWANE;
                    podsumowanie.WYDATKI_HARMONOGRAM_OGOLEM += p.WYDATKI_HARMONOGRAM_OGOLEM;

                    podsumowanie.WYDATKI_POCZATEK_OGOLEM += p.WYDATKI_POCZATEK_OGOLEM;
                    podsumowanie.WYDATKI_POCZATEK_KWALIFIKOWANE += p.WYDATKI_POCZATEK_KWALIFIKOWANE;
                }
            }
        }

        /// <summary>
        /// Adds a new task row labelled with the next task number and returns it with PARENT
        /// already set.
        /// </summary>
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyDodajWiersz(CPozycjaPostepRzeczowoFinansowy pozycja)
        {
            // The task count doubles as the insert position. With two tasks, the new row goes to
            // index 2 and is labelled "Zadanie 3". It lands right after the existing tasks only
            // while the tasks occupy the first positions of the list; if other rows come first, it
            // lands among or before the tasks.
            int i = this.PostepRzeczowoFinansowyPoliczZadania();

            CPozycjaPostepRzeczowoFinansowy c = new CPozycjaPostepRzeczowoFinansowy();
            c.FLAGA_ZADANIE = true;
            c.OPIS = String.Format("Zadanie {0}", i + 1);
            c.PARENT = this;
            this.PostepRzeczowoFinansowy.Insert(i, c);

            return c;
        }

        /// <summary>
        /// Adds an extra row to the Prior9 table, four positions before the end, and returns it.
        /// </summary>
        public CPozycjaPostepRzeczowoFinansowy PostepRzeczowoFinansowyDodajWierszInne(CPozycjaPostepRzeczowoFinansowy pozycja)
        {
            CPozycjaPostepRzeczowoFinansowy c = new CPozycjaPostepRzeczowoFinansowy();

            int cnt = this.PostepRzeczowoFinansowy_Prior9.Count;
            // The insert point leaves four trailing rows below the new one, and the number counts
            // the rows beyond the first 40. With 45 rows, target is 41, numer is 5 and the label
            // reads "18.6 Inne". With fewer than four rows the index is negative and List.Insert
            // throws ArgumentOutOfRangeException.
            int wierszySzablonu = 40;
            int target = cnt - 4;
            int numer = cnt - wierszySzablonu;

            c.OPIS = String.Format(CWnopT.POSTEP_RZECZ_FIN_INNE_FORMAT, numer + 1);
            
            c.FLAGA_ZADANIE_INNE = true;
            c.PARENT = this;
            this.PostepRzeczowoFinansowy_Prior9.Insert(target, c);

            return c;
        }

        /// <summary>
        /// Counts FLAGA_ZADANIE rows of the main table only, whatever the priority test says.
        /// PostepRzeczowoFinansowyDodajWiersz uses it as both label number and insert position.
        /// </summary>
        private int PostepRzeczowoFinansowyPoliczZadania()
        {
            int i = 0;

            foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy)
            {
                if (c.FLAGA_ZADANIE) i++;
            }
            return i;
        }

        /// <summary>
        /// Free text written as an element. SprawdzPrzebieg reports it when empty, and
        /// PoprawTekstPoSerializacji converts its line breaks after loading.
        /// </summary>
        [XmlElement("PLANOWANY_PRZEBIEG_DO_KOLEJNEGO")]
        public string PLANOWANY_PRZEBIEG_DO_KOLEJNEGO
        {
            get
            {
                return m_strPlanowanyPrzebiegdoKolejnego;
            }
            set
            {
                m_strPlanowanyPrzebiegdoKolejnego = value;
            }
        }

        /// <summary>
        /// Returns the scheduled total from the summary row of whichever table Priorytet9()
        /// selects. A missing summary row makes it throw. The value is only as current as the last
        /// WyliczRazem call for that table.
        /// </summary>
        public decimal PostepRzeczowoFinansowy_WydatkiCalkowite_WydatkiBiezace()
        {
            CPozycjaPostepRzeczowoFinansowy wierszPodsumowania;
            
            if (this.OProjekt.Priorytet9())
            {
                wierszPodsumowania = this.PostepRzeczowoFinansowyWierszRazemP9;
                return wierszPodsumowania.WYDATKI_HARMONOGRAM_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy wierszPodsumowania1 = this.PostepRzeczowoFinansowyWierszRazem;
                return wierszPodsumowania1.WYDATKI_HARMONOGRAM_OGOLEM;
            }
        }

        /// <summary>
        /// Reads the from-start total of the same summary row, chosen by the same priority test.
        /// </summary>
        public decimal PostepRzeczowoFinansowy_WydatkiCalkowite_WydatkiBiezace_Poczatek()
        {
            CPozycjaPostepRzeczowoFinansowy wierszPodsumowania;

            if (this.OProjekt.Priorytet9())
            {
                wierszPodsumowania = this.PostepRzeczowoFinansowyWierszRazemP9;
                return wierszPodsumowania.WYDATKI_POCZATEK_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy wierszPodsumowania1 = this.PostepRzeczowoFinansowyWierszRazem;
                return wierszPodsumowania1.WYDATKI_POCZATEK_OGOLEM;
            }
        }

        /// <summary>
        /// Like the scheduled total reader, but it reads the cross row, which the WyliczRazem
        /// methods do not recompute.
        /// </summary>
        public decimal PostepRzeczowoFinansowy_WydatkiCross_WydatkiBiezace()
        {
            CPozycjaPostepRzeczowoFinansowy wierszPodsumowania;

            if (this.OProjekt.Priorytet9())
            {
                wierszPodsumowania = this.PostepRzeczowoFinansowyWierszRazemCrossP9;
                return wierszPodsumowania.WYDATKI_HARMONOGRAM_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy wierszPodsumowania1 = this.PostepRzeczowoFinansowyWierszRazemCross;
                return wierszPodsumowania1.WYDATKI_HARMONOGRAM_OGOLEM;
            }

            
        }

        public decimal PostepRzeczowoFinansowy_WydatkiCalkowite_WydatkiPoczatek()
        {
            CPozycjaPostepRzeczowoFinansowy wierszPodsumowania;

            if (this.OProjekt.Priorytet9())
            {
                wierszPodsumowania = this.PostepRzeczowoFinansowyWierszRazemP9;
                return wierszPodsumowania.WYDATKI_POCZATEK_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy wierszPodsumowania1 = this.PostepRzeczowoFinansowyWierszRazem;
                return wierszPodsumowania1.WYDATKI_POCZATEK_OGOLEM;
            }

        }

        public decimal PostepRzeczowoFinansowy_WydatkiCross_WydatkiPoczatek()
        {
            CPozycjaPostepRzeczowoFinansowy wierszPodsumowania;

            if (this.OProjekt.Priorytet9())
            {
                wierszPodsumowania = this.PostepRzeczowoFinansowyWierszRazemCrossP9;
                return wierszPodsumowania.WYDATKI_POCZATEK_OGOLEM;
            }
            else
            {
                CPozycjaPostepRzeczowoFinansowy wierszPodsumowania1 = this.PostepRzeczowoFinansowyWierszRazemCross;
                return wierszPodsumowania1.WYDATKI_POCZATEK_OGOLEM;
            }
        }

        /// <summary>
        /// Relabels each FLAGA_ZADANIE row of the main table as "Zadanie n", numbering 1, 2, 3 in
        /// list order and skipping other rows. Running it after a task is removed or moved keeps
        /// the labels continuous.
        /// </summary>
        public void PostepRzeczowoFinansowy_PrzenumerujZadania()
        {
            int numer = 1;
            foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy)
            {
                if (c.FLAGA_ZADANIE)
                {
                    c.OPIS = String.Format("Zadanie {0}", numer.ToString());
                    numer++;
                }
            }
        }

        /// <summary>
        /// Relabels the FLAGA_ZADANIE_INNE rows of the Prior9 table from 1 in list order with
        /// POSTEP_RZECZ_FIN_INNE_FORMAT, so the first reads "18.1 Inne".
        /// </summary>
        public void PostepRzeczowoFinansowy_PrzenumerujInne()
        {
            int numer = 1;
            foreach (CPozycjaPostepRzeczowoFinansowy c in this.PostepRzeczowoFinansowy_Prior9)
            {
                if (c.FLAGA_ZADANIE_INNE)
                {
                    c.OPIS = String.Format(CWnopT.POSTEP_RZECZ_FIN_INNE_FORMAT, numer);
                    numer++;
                }
            }
        }
        
        /// <summary>
        /// Written as an element; a loaded file overwrites the true default.
        /// </summary>
        [XmlElement("FLAGA_ZESTAWIENIE")]
        public bool FLAGA_ZESTAWIENIE
        {
            get
            {
                return m_bFlagaZestawienieDokumentow;
            }
            set
            {
                m_bFlagaZestawienieDokumentow = value;
            }
        }

        /// <summary>
        /// Inverted view of the same field, not serialized. Setting it true stores false, and
        /// reading it returns the opposite of FLAGA_ZESTAWIENIE.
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

        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy = null;

        /// <summary>
        /// Main document table. After Inicjuj it holds six header rows flagged FLAGA_ZADANIE,
        /// followed by the RAZEM summary as the last row. Document rows are flagged FLAGA_DOKUMENT.
        /// Summing, numbering, the duplicate test and the date checks all reach this list through
        /// PostepFinansowyPoPriorytecie.
        /// </summary>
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
        /// Array twin under POSTEP_FINANSOWY. On load it replaces the header, document and summary
        /// rows together with the file's rows, in the file's order.
        /// </summary>
        [XmlElement("POSTEP_FINANSOWY")]
        public CPozycjaPostepFinansowy[] PostepFinansowyPozycje2XML
        {
            get
            {
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy.Count];
                this.PostepFinansowy.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy.Add(i);
                }
            }
        }


        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_4_1 = null;

        /// <summary>
        /// Further document tables of the same row type. Each has its own lazily created list and
        /// array twin under its own element name, and the same pattern repeats for the lists that
        /// follow.
        /// </summary>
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
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy41.Count];
                this.PostepFinansowy41.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy41.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy41.Add(i);
                }
            }
        }

        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_4_2 = null;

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
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy42.Count];
                this.PostepFinansowy42.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy42.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy42.Add(i);
                }
            }
        }

        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_4_4 = null;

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
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy44.Count];
                this.PostepFinansowy44.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy44.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy44.Add(i);
                }
            }
        }

        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_4_5 = null;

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
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy45.Count];
                this.PostepFinansowy45.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy45.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy45.Add(i);
                }
            }
        }

        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_5_1 = null;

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
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy51.Count];
                this.PostepFinansowy51.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy51.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy51.Add(i);
                }
            }
        }

        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_6_1 = null;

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
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy61.Count];
                this.PostepFinansowy61.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy61.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy61.Add(i);
                }
            }
        }

        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_8_2 = null;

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
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy82.Count];
                this.PostepFinansowy82.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy82.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy82.Add(i);
                }
            }
        }

        [XmlIgnore]
        private List<CPozycjaPostepFinansowy> m_listPostepFinansowy_8_4 = null;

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
                CPozycjaPostepFinansowy[] t = new CPozycjaPostepFinansowy[this.PostepFinansowy84.Count];
                this.PostepFinansowy84.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaPostepFinansowy[] l = (CPozycjaPostepFinansowy[])value;

                this.PostepFinansowy84.Clear();

                foreach (CPozycjaPostepFinansowy i in l)
                {
                    i.PARENT = this;
                    this.PostepFinansowy84.Add(i);
                }
            }
        }

        /// <summary>
        /// Returns PostepFinansowy itself, not a copy, so removals and inserts made through it
        /// change the main table.
        /// </summary>
        [XmlIgnore]
        public List<CPozycjaPostepFinansowy> PostepFinansowyPoPriorytecie
        {
            get
            {
                return PostepFinansowy;
            }
        }

        /// <summary>
        /// Appends six header rows with fixed NUMER_DOKUMENTU labels, then the summary row.
        /// DajWierszZadanieZestawienieDokumentow matches against these labels, so renaming one here
        /// changes what that lookup finds.
        /// </summary>
        private void InicjujPostepFinansowy()
        {
            CPozycjaPostepFinansowy dokument;

            dokument = new CPozycjaPostepFinansowy();
            dokument.FLAGA_ZADANIE = true;
            dokument.NUMER_DOKUMENTU = "INWESTYCJE";
            dokument.PARENT = this;
            this.PostepFinansowy.Add(dokument);

            dokument = new CPozycjaPostepFinansowy();
            dokument.FLAGA_ZADANIE = true;
            dokument.NUMER_DOKUMENTU = "DORADZTWO";
            dokument.PARENT = this;
            this.PostepFinansowy.Add(dokument);

            dokument = new CPozycjaPostepFinansowy();
            dokument.FLAGA_ZADANIE = true;
            dokument.NUMER_DOKUMENTU = "SZKOLENIA";
            dokument.PARENT = this;
            this.PostepFinansowy.Add(dokument);

            dokument = new CPozycjaPostepFinansowy();
            dokument.FLAGA_ZADANIE = true;
            dokument.NUMER_DOKUMENTU = "DE MINIMIS";
            dokument.PARENT = this;
            this.PostepFinansowy.Add(dokument);

            dokument = new CPozycjaPostepFinansowy();
            dokument.FLAGA_ZADANIE = true;
            dokument.NUMER_DOKUMENTU = "PROMOCJA";
            dokument.PARENT = this;
            this.PostepFinansowy.Add(dokument);

            dokument = new CPozycjaPostepFinansowy();
            dokument.FLAGA_ZADANIE = true;
            dokument.NUMER_DOKUMENTU = "INNE WYDATKI";
            dokument.PARENT = this;
            this.PostepFinansowy.Add(dokument);

            // PostepFinansowyDajPodsumowanie takes the final element, so this row must stay last
            // and new document rows must be inserted before it.
            this.PostepFinansowy.Add(this.PostepFinansowyDajNowePodsumowanie());
        }

        /// <summary>
        /// Creates a detached RAZEM row with FLAGA_PODSUMOWANIE and PARENT set. Callers add it to a
        /// list themselves.
        /// </summary>
        private CPozycjaPostepFinansowy PostepFinansowyDajNowePodsumowanie()
        {
            CPozycjaPostepFinansowy dokument = new CPozycjaPostepFinansowy();
            dokument.NUMER_DOKUMENTU = "RAZEM";
            dokument.FLAGA_PODSUMOWANIE = true;
            dokument.PARENT = this;

            return dokument;
        }

        /// <summary>
        /// Recomputes the summary of the main table. This is how other classes in the assembly
        /// reach the private list overload.
        /// </summary>
        internal void PostepFinansowyWyliczPodsumowanie()
        {
            this.PostepFinansowyWyliczPodsumowanie(this.PostepFinansowy);
        }

        /// <summary>
        /// Zeroes the last row of the list, then adds the gross, qualified, net and VAT amounts of
        /// each FLAGA_DOKUMENT row. Documents with gross amounts of 123 and 77 give a gross total
        /// of 200. Header rows and the summary itself are skipped.
        /// </summary>
        private void PostepFinansowyWyliczPodsumowanie(List<CPozycjaPostepFinansowy> lista)
        {
            CPozycjaPostepFinansowy podsumowanie = this.PostepFinansowyDajPodsumowanie(lista);
            // Zeroing first makes the method repeatable. An empty list makes the lookup throw
            // ArgumentOutOfRangeException.
            podsumowanie.Wyzeruj();

            foreach (CPozycjaPostepFinansowy p in lista)
            {
                if (p.FLAGA_DOKUMENT)
                {
                    podsumowanie.KWOTA_BRUTTO += p.KWOTA_BRUTTO;
                    podsumowanie.KWOTA_KWAL += p.KWOTA_KWAL;
                    podsumowanie.KWOTA_NETTO += p.KWOTA_NETTO;
                    podsumowanie.KWOTA_VAT += p.KWOTA_VAT;
                }             
            }
        }

        private CPozycjaPostepFinansowy PostepFinansowyDajPodsumowanie(List<CPozycjaPostepFinansowy> lista)
        {
            // Relies on order, not on FLAGA_PODSUMOWANIE: whichever row is last is treated as the
            // summary and overwritten by the recomputation.
            return lista[lista.Count - 1];
        }

        /// <summary>
        /// Creates a document row through CPozycjaPostepFinansowy.DajNowyDokument and attaches
        /// PARENT, but does not add it. The caller must insert it before the summary row.
        /// </summary>
        public CPozycjaPostepFinansowy PostepFinansowyUtworzNowyWiersz()
        {
            CPozycjaPostepFinansowy pozycja = CPozycjaPostepFinansowy.DajNowyDokument();
            pozycja.PARENT = this;
            return pozycja;
        }

        /// <summary>
        /// Writes LP_DLA_XML as 1, 2, 3 for document rows in list order, skipping headers and the
        /// summary. Header H, documents D1 and D2, header H2 and document D3 give D1 "1", D2 "2"
        /// and D3 "3".
        /// </summary>
        public void PrzenumerujDokumenty()
        {
            int i = 1;
            foreach (CPozycjaPostepFinansowy cObj in PostepFinansowyPoPriorytecie)
            {
                if (cObj.FLAGA_DOKUMENT)
                {
                    cObj.LP_DLA_XML = i.ToString();
                    i++;
                }
            }
        }

        /// <summary>
        /// Counts FLAGA_DOKUMENT rows. Depending on the mode flags, SprawdzProjekt uses the count
        /// to require documents or to require that there are none.
        /// </summary>
        public int ZestawienieDokumentow_Dokumenty_Policz()
        {
            int i = 0;
            foreach (CPozycjaPostepFinansowy cObj in PostepFinansowyPoPriorytecie)
            {
                if (cObj.FLAGA_DOKUMENT) i++;
            }
            return i;
        }

        public bool SprawdzCzyIsniejaPozycjeZestawieniaDokumentow()
        {
            return true;
        }

        /// <summary>
        /// Removes every document row from the main table and leaves the headers and the summary.
        /// Each removed row first has its qualified and VAT amounts set to zero. The summary keeps
        /// its previous totals until PostepFinansowyWyliczPodsumowanie runs again.
        /// </summary>
        public void UsunDokumentyZZestawienia()
        {
            // nie mozna sie usunelo w przejsciu foreach-em wiec przepisujemy na inna tablice
            ArrayList tablica = new ArrayList();
            foreach (CPozycjaPostepFinansowy cObj in PostepFinansowyPoPriorytecie)
            {
                if (cObj.FLAGA_DOKUMENT)
                {
                    cObj.KWOTA_KWAL = 0;
                    cObj.KWOTA_VAT = 0;
                    tablica.Add(cObj);                        
                }
            }
            foreach (CPozycjaPostepFinansowy e in tablica)
            {
                PostepFinansowyPoPriorytecie.Remove(e);
            }
        }

        /// <summary>
        /// Returns the header row whose NUMER_DOKUMENTU equals the given name exactly, case
        /// included, such as "SZKOLENIA". Document rows are never returned, and an unknown name
        /// gives null.
        /// </summary>
        public CPozycjaPostepFinansowy DajWierszZadanieZestawienieDokumentow(string nazwa_zadania)
        {
            foreach (CPozycjaPostepFinansowy cObj in PostepFinansowyPoPriorytecie)
            {
                if (cObj.FLAGA_ZADANIE && cObj.NUMER_DOKUMENTU == nazwa_zadania)
                {
                    return cObj;
                }
            }
            return null;
        }
        


        [XmlIgnore]
        private List<CPozycjaHarmonogram> m_listHarmonogram = null;

        /// <summary>
        /// Schedule rows. SprawdzHarmonogram expects exactly four consecutive quarters, which
        /// Harmonogram_UzupelnijWedlugPierwszego can generate from the first row.
        /// </summary>
        [XmlIgnore]
        public List<CPozycjaHarmonogram> Harmonogram
        {
            get
            {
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
        /// Array twin under HARMONOGRAM. On load it clears and refills the list, and it sets no
        /// PARENT on the rows.
        /// </summary>
        [XmlElement("HARMONOGRAM")]
        public CPozycjaHarmonogram[] HarmonogramPozycje2XML
        {
            get
            {
                CPozycjaHarmonogram[] t = new CPozycjaHarmonogram[this.Harmonogram.Count];
                this.Harmonogram.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaHarmonogram[] l = (CPozycjaHarmonogram[])value;

                if (this.Harmonogram == null) this.Harmonogram = new List<CPozycjaHarmonogram>();

                this.Harmonogram.Clear();

                foreach (CPozycjaHarmonogram i in l)
                {
                    this.Harmonogram.Add(i);
                }
            }
        }

        /// <summary>
        /// Keeps the first row and rebuilds the rest, leaving four rows: the first plus three, each
        /// made by DajNastepnaPozycje from the row before it. An empty list makes the first read
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public void Harmonogram_UzupelnijWedlugPierwszego()
        {
            CPozycjaHarmonogram pierwsza = Harmonogram[0];

            // clean
            for (int i = Harmonogram.Count - 1; i > 0; --i)
            {
                // Removal runs from the end toward index 1, so each RemoveAt leaves the indexes
                // still to visit unchanged, and index 0 survives.
                Harmonogram.RemoveAt(i);
            }

            // next 3
            for (int i = 1; i < 4; ++i)
            {
                // Each pass reads the row appended by the previous pass, so rows 2, 3 and 4 form a
                // chain starting from the first row.
                CPozycjaHarmonogram obecny = Harmonogram[i - 1];
                CPozycjaHarmonogram next = obecny.DajNastepnaPozycje();
                Harmonogram.Add(next);
            }
        }

        /// <summary>
        /// Null is allowed and means no value; a negative value throws. The string twin below
        /// writes the field directly and takes whatever the converter returns.
        /// </summary>
        [XmlIgnore]
        public decimal? DOCHOD_UZYSKANY_ODSETKI
        {
            get
            {
                return m_dWartoscOdsetki;
            }
            set
            {
                if (value < 0 && value != null) throw new Exception("Wartość musi być dodatnia");
                m_dWartoscOdsetki = value;
            }
        }

        [XmlElement("DOCHOD_UZYSKANY_ODSETKI")]
        public string DOCHOD_UZYSKANY_ODSETKI_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartoscOdsetki);
            }
            set
            {
                m_dWartoscOdsetki = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        /// <summary>
        /// Same rules as the interest amount above: null allowed, negatives rejected only by this
        /// typed setter.
        /// </summary>
        [XmlIgnore]
        public decimal? DOCHOD_UZYSKANY_ODSETKI_ZWROCONE
        {
            get
            {
                return m_dWartoscOdsetkiZwrocone;
            }
            set
            {
                if (value < 0 && value != null) throw new Exception("Wartość musi być dodatnia");
                m_dWartoscOdsetkiZwrocone = value;
            }
        }

        [XmlElement("DOCHOD_UZYSKANY_ODSETKI_ZWROCONE")]
        public string DOCHOD_UZYSKANY_ODSETKI_ZWROCONE_2_XML
        {
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dWartoscOdsetkiZwrocone);
            }
            set
            {
                m_dWartoscOdsetkiZwrocone = CConvert_v2.StringToNullableDecimal(value);
            }
        }

        [XmlIgnore]
        private List<CPozycjaDochodUzyskany> m_listDochodUzyskany = null;

        /// <summary>
        /// Income rows. DOCHOD_UZYSKANY_SUMA totals them, and SprawdzZestawienieDokumentow checks
        /// each row for a description and a value.
        /// </summary>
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
        /// Array twin under DOCHOD_UZYSKANY, with the same copy out on save and clear, re-parent
        /// and refill on load.
        /// </summary>
        [XmlElement("DOCHOD_UZYSKANY")]
        public CPozycjaDochodUzyskany[] DochodUzyskanyPozycje2XML
        {
            get
            {
                CPozycjaDochodUzyskany[] t = new CPozycjaDochodUzyskany[this.DochodUzyskany.Count];
                this.DochodUzyskany.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CPozycjaDochodUzyskany[] l = (CPozycjaDochodUzyskany[])value;

                if (this.DochodUzyskany == null) this.DochodUzyskany = new List<CPozycjaDochodUzyskany>();

                this.DochodUzyskany.Clear();

                foreach (CPozycjaDochodUzyskany i in l)
                {
                    i.PARENT = this;
                    this.DochodUzyskany.Add(i);
                }
            }
        }

        /// <summary>
        /// Appends an empty row at the end by passing null to the overload below.
        /// </summary>
        public void DodajDochodUzyskany()
        {
            this.DodajDochodUzyskany(null);
        }

        /// <summary>
        /// Creates an empty row with PARENT set. When pozycja is null the row is appended;
        /// otherwise it is inserted at pozycja's index, which puts it directly before pozycja.
        /// </summary>
        public void DodajDochodUzyskany(CPozycjaDochodUzyskany pozycja)
        {
            CPozycjaDochodUzyskany doch = new CPozycjaDochodUzyskany();
            doch.PARENT = this;

            if (pozycja == null)
            {
                this.DochodUzyskany.Add(doch);
            }
            else
            {
                // If pozycja is not in the list, IndexOf gives -1 and Insert throws
                // ArgumentOutOfRangeException, so the new row is never added.
                int i = this.DochodUzyskany.IndexOf(pozycja);
                this.DochodUzyskany.Insert(i, doch);
            }
        }

        /// <summary>
        /// Sum of WARTOSC over all income rows, computed on each read; an empty list gives 0.
        /// </summary>
        [XmlIgnore]
        public decimal DOCHOD_UZYSKANY_SUMA
        {
            get
            {
                decimal suma = 0;
                foreach (CPozycjaDochodUzyskany doch in this.DochodUzyskany)
                {
                    suma += doch.WARTOSC;
                }
                return suma;
            }
        }

        [XmlIgnore]
        private List<CInstytucjeRozliczenie> m_listRozliczenieKwotyWkladu = null;

        /// <summary>
        /// Settlement rows. Inicjuj creates three of them through InicjujRozliczenie, and loading
        /// replaces them with the file's rows.
        /// </summary>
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
        /// Array twin under ROZLICZENIE. On load it clears the initial rows and refills the list
        /// with the file's rows, setting PARENT on each.
        /// </summary>
        [XmlElement("ROZLICZENIE")]
        public CInstytucjeRozliczenie[] RozliczenieKwotyWkladuPozycje2XML
        {
            get
            {
                CInstytucjeRozliczenie[] t = new CInstytucjeRozliczenie[this.RozliczenieKwotyWkladu.Count];
                this.RozliczenieKwotyWkladu.CopyTo(t);
                return t;
            }
            set
            {
                if (value == null) return;
                CInstytucjeRozliczenie[] l = (CInstytucjeRozliczenie[])value;

                this.RozliczenieKwotyWkladu.Clear();

                foreach (CInstytucjeRozliczenie i in l)
                {
                    i.PARENT = this;
                    this.RozliczenieKwotyWkladu.Add(i);
                }
            }
        }

        /// <summary>
        /// Appends three rows flagged FLAGA_1, FLAGA_2 and FLAGA_4 with their description and LP
        /// constants. Like the other initializers, it appends without clearing.
        /// </summary>
        private void InicjujRozliczenie()
        {
            CInstytucjeRozliczenie c = null;
            c = new CInstytucjeRozliczenie();
            c.FLAGA_1 = true;
            c.OPIS = CInstytucjeRozliczenie.OPIS_1;
            c.LP = CInstytucjeRozliczenie.LP_1;
            c.PARENT = this;
            this.RozliczenieKwotyWkladu.Add(c);

            c = new CInstytucjeRozliczenie();
            c.FLAGA_2 = true;
            c.OPIS = CInstytucjeRozliczenie.OPIS_2;
            c.LP = CInstytucjeRozliczenie.LP_2;
            c.PARENT = this;
            this.RozliczenieKwotyWkladu.Add(c);

            c = new CInstytucjeRozliczenie();
            c.FLAGA_4 = true;
            c.OPIS = CInstytucjeRozliczenie.OPIS_4;
            c.LP = CInstytucjeRozliczenie.LP_4;
            c.PARENT = this;
            this.RozliczenieKwotyWkladu.Add(c);
        }

        private CProjekt m_objProjekt = null;

        /// <summary>
        /// Project data. The composite number, the Priorytet9 branches and most checks read it, so
        /// nearly every computed member here needs it set.
        /// </summary>
        [XmlElement("PROJEKT")]
        public CProjekt OProjekt
        {
            get
            {
                return m_objProjekt;
            }
            // Sets PARENT on the assigned project, so assigning null throws
            // NullReferenceException. XmlSerializer also comes through this setter when reading
            // PROJEKT.
            set
            {
                m_objProjekt = value;
                m_objProjekt.PARENT = this;
            }
        }

        private COswiadczenie m_objOswiadczenie = null;

        /// <summary>
        /// Statement data. It is not created on demand, so it stays null until Inicjuj or the XML
        /// reader sets it.
        /// </summary>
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

        [XmlAttribute("WERSJA")]
        public int Wersja
        {
            get
            {
                return m_nWersja;
            }
            set
            {
                m_nWersja = value;
            }
        }

        [XmlAttribute("ZESTAWIENIE_DOKUMENTOW_PLIK")]
        public string ZESTAWIENIE_DOKUMENTOW_PLIK
        {
            get
            {
                return m_strZestawienieDokumentowPlik;
            }
            set
            {
                m_strZestawienieDokumentowPlik = value;
            }
        }
        
        /// <summary>
        /// Turns each "\n" into "\r\n" in several free-text fields of the compliance, beneficiary,
        /// project and statement objects and of this document. XML parsing normalizes line breaks
        /// to "\n", so this restores Windows breaks after loading. Call it once per load: text that
        /// already holds "\r\n" becomes "\r\r\n". Every object and string listed must be non-null,
        /// or a NullReferenceException stops the pass part-way.
        /// </summary>
        public void PoprawTekstPoSerializacji()
        {
            OZgodnosc.PoprawTekstPoSerializacji();
            OBeneficjent.BENEFICJENT_NAZWA = OBeneficjent.BENEFICJENT_NAZWA.Replace("\n", "\r\n");
            OProjekt.PROMOCJA = OProjekt.PROMOCJA.Replace("\n", "\r\n");
            this.NAPOTKANE_PROBLEMY_REALIZACJA_WSKAZNIKOW = this.NAPOTKANE_PROBLEMY_REALIZACJA_WSKAZNIKOW.Replace("\n", "\r\n");
            this.PLANOWANY_PRZEBIEG_DO_KOLEJNEGO = this.PLANOWANY_PRZEBIEG_DO_KOLEJNEGO.Replace("\n", "\r\n");
            OProjekt.PROJEKT_NAZWA = OProjekt.PROJEKT_NAZWA.Replace("\n", "\r\n");
            OProjekt.ZGODNOSC_OPIS = OProjekt.ZGODNOSC_OPIS.Replace("\n", "\r\n");
            OOswiadczenie.PRZECHOWYWANIE = OOswiadczenie.PRZECHOWYWANIE.Replace("\n", "\r\n");
        }

        /// <summary>
        /// Builds a complete new document: beneficiary with both contact persons, statement with
        /// its three fixed formula texts, project with PARENT set, both progress tables from their
        /// templates, and the document table with headers and summary. It also creates a new
        /// attachment list, the financing and settlement rows and a new
        /// CInstytucjeZestawienieDokumentow. Both dictionary templates must be non-null. The result
        /// has no schedule, indicator or income rows yet.
        /// </summary>
        public static CWnopT Inicjuj(OMDictionaries.CSlownik zadania_szablon_postep_finansowy, OMDictionaries.CSlownik zadania_szablon_postep_finansowy_prior9)
        {
            CWnopT objNew = new CWnopT();
            objNew.OBeneficjent = new CBeneficjent();
            objNew.OBeneficjent.OOsobaPostepFinansowy = new COsoba();
            objNew.OBeneficjent.OOsobaPrzebiegRealizacji = new COsoba();

            objNew.OOswiadczenie = new COswiadczenie();
            objNew.OOswiadczenie.FORMULA_ZGODNOSC = COswiadczenie.FORMULA_ZGODNOSC_TEKST;
            objNew.OOswiadczenie.FORMULA_VAT_ODLICZANIE = COswiadczenie.FORMULA_VAT_ODLICZANIE_TEKST;
            objNew.OOswiadczenie.FORMULA_VAT_ODZYSKANIE = COswiadczenie.FORMULA_VAT_ODZYSKANIE_TEKST;

            objNew.OProjekt = new CProjekt();
            objNew.OProjekt.PARENT = objNew;

            objNew.InicjujPostepRzeczowoFinansowy(zadania_szablon_postep_finansowy);
            objNew.InicjujPostepRzeczowoFinansowy_Prior9(zadania_szablon_postep_finansowy_prior9);
            
            objNew.InicjujPostepFinansowy();
            objNew.OZalaczniki = new CZalacznikiLista();

            objNew.InicjujZrodlaSfinansowania();
            objNew.InicjujRozliczenie();
            objNew.OInstytucjaZestawienie = new CInstytucjeZestawienieDokumentow();
            
            return objNew;
        }

        /// <summary>
        /// Static entry point for validation. It runs the checks in a fixed order: project,
        /// beneficiary, document table, duplicate documents, progress, institution amounts,
        /// compliance and schedule. Each check adds to the new error list that is returned.
        /// Warnings go into ostrzezenia, which must be non-null and is appended to, not cleared.
        /// Each section's form Type is handed to its CError objects together with a control name.
        /// </summary>
        public static List<CError> Sprawdz(ref List<CError> ostrzezenia, CWnopT cWniosek,
            Type typeProjektForm, Type typeBeneficjentForm, Type typeFinanseForm,
            Type typeInstytucjaForm, Type typeHarmonogramForm, Type typeZgodnoscForm)
        {
            List<CError> lista = new List<CError>();
            // With ref lista and two Type arguments, this call binds to the SprawdzProjekt
            // overload taking a project and a finance form type, not the one taking a second error
            // list.
            cWniosek.SprawdzProjekt(ref lista, typeProjektForm, typeFinanseForm);
            cWniosek.SprawdzBeneficjenta(ref lista, typeBeneficjentForm);
            cWniosek.SprawdzZestawienieDokumentow(ref lista, ref ostrzezenia, typeFinanseForm);
            cWniosek.SprawdzZestawienieDokumentow_Powtarzanie(ref lista, ref ostrzezenia, typeFinanseForm);
            cWniosek.SprawdzPrzebieg(ref lista, typeFinanseForm);
            cWniosek.SprawdzInstytucje(ref lista, ref ostrzezenia, typeInstytucjaForm);
            cWniosek.SprawdzZgodnosc(ref lista, ref ostrzezenia, typeZgodnoscForm);
            cWniosek.SprawdzHarmonogram(ref lista, typeHarmonogramForm);
            return lista;
        }

        /// <summary>
        /// For each of the four compliance areas, a negative or neutral choice with an empty OPIS
        /// adds an error tied to that area's label; a positive choice needs no text. Nothing is
        /// added to ostrzezenia here, although it is passed in.
        /// </summary>
        private void SprawdzZgodnosc(ref List<CError> lista, ref List<CError> ostrzezenia, Type typeZgodnoscForm)
        {
            String b_message = "Nie uzupełniono opisu";

            if (this.OZgodnosc.OZgodnoscZamowieniaPubliczne.NEGATYWNY_DLA_FORM || this.OZgodnosc.OZgodnoscZamowieniaPubliczne.NEUTRALNY_DLA_FORM)
            {
                if (this.OZgodnosc.OZgodnoscZamowieniaPubliczne.OPIS == "")
                {
                    lista.Add(new CError("labelTitleA", b_message, "ZGODNOŚC: " + b_message, typeZgodnoscForm));
                }
            }

            if (this.OZgodnosc.OZgodnoscOchronaSrodowiska.NEGATYWNY_DLA_FORM || this.OZgodnosc.OZgodnoscOchronaSrodowiska.NEUTRALNY_DLA_FORM)
            {
                if (this.OZgodnosc.OZgodnoscOchronaSrodowiska.OPIS == "")
                {
                    lista.Add(new CError("labelTitleB", b_message, "ZGODNOŚC: " + b_message, typeZgodnoscForm));
                }
            }

            if (this.OZgodnosc.OZgodnoscRowneSzanse.NEGATYWNY_DLA_FORM || this.OZgodnosc.OZgodnoscRowneSzanse.NEUTRALNY_DLA_FORM)
            {
                if (this.OZgodnosc.OZgodnoscRowneSzanse.OPIS == "")
                {
                    lista.Add(new CError("labelTitleC", b_message, "ZGODNOŚC: " + b_message, typeZgodnoscForm));
                }
            }

            if (this.OZgodnosc.OZgodnoscPomocPubliczna.NEGATYWNY_DLA_FORM || this.OZgodnosc.OZgodnoscPomocPubliczna.NEUTRALNY_DLA_FORM)
            {
                if (this.OZgodnosc.OZgodnoscPomocPubliczna.OPIS == "")
                {
                    lista.Add(new CError("labelTitleD", b_message, "ZGODNOŚC: " + b_message, typeZgodnoscForm));
                }
            }
        }

        private void SprawdzProjekt(ref List<CError> lista, ref List<CError> warnings, Type typeProjektForm)
        {
            if (this.OProjekt.ORealizacjaProjektuDaty.DATA_OD != null && this.OProjekt.ORealizacjaProjektuDaty.DATA_DO != null)
            {
                if (this.OProjekt.ORealizacjaProjektuDaty.DATA_OD > this.OProjekt.ORealizacjaProjektuDaty.DATA_DO)
                {
                    String b = "Błedne daty 'Okres realizacji Projektu od - do'";
                    warnings.Add(new CError("labelProjektREAL", b, "PROJEKT: " + b, typeProjektForm));
                }
            }

            if (this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_OD != null)
            {
                if (this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_DO != null)
                {
                    if (this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_OD > this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_DO)
                    {
                        String b = "Błedne daty 'Okres kwalifikowalności wydatków od - do'";
                        warnings.Add(new CError("labelKWALI", b, "PROJEKT: " + b, typeProjektForm));
                    }
                }
            }

            if (this.OProjekt.PROJEKT_PRIORYTET == "")
            {
                String b = "Brak priorytetu";
                lista.Add(new CError("labelPrior", b, "PROJEKT: " + b, typeProjektForm));
            }

            if (this.OProjekt.PROJEKT_DZIALANIE == "")
            {
                String b = "Brak działania";
                lista.Add(new CError("labelDzialanie", b, "PROJEKT: " + b, typeProjektForm));
            }

            if (this.OProjekt.PROJEKT_NAZWA == "")
            {
                String b = "Brak nazwy projektu";
                lista.Add(new CError("labelNAzwaProj", b, "PROJEKT: " + b, typeProjektForm));
            }

            if (!SprawdzNumerProj(this.OProjekt.PROJEKT_NUMER))
            {
                lista.Add(new CError("maskedTextBox2", "Błędny numer projektu ", "PROJEKT: Błędny numer projektu ", typeProjektForm));
            }

            if (!SprawdzNumerUmowy(this.OProjekt.PROJEKT_NUMER_UMOWY))
            {
                lista.Add(new CError("maskedTextBoxNUM_NR", "Błędny numer umowy ", "PROJEKT: Błędny numer umowy ", typeProjektForm));
            }

            if (this.OProjekt.UMOWA_KWOTA_DOFINANSOWANIA == 0)
            {
                lista.Add(new CError("numericUpDownDOF", "Błędna kwota dofinansowania ", "PROJEKT: Brak kwoty dofinansowania ", typeProjektForm));
            }

            if (this.OProjekt.UMOWA_KWOTA_DOFINANSOWANIA_SLOWNIE == "")
            {
                String b = "Brak kwoty dofinansowania 'słownie'";
                lista.Add(new CError("textBoxSlownieKwotaD", b, "PROJEKT: " + b, typeProjektForm));
            }

            if (this.OProjekt.UMOWA_KWOTA_DOFINANSOWANIA_PROCENT == 0)
            {
                lista.Add(new CError("labelProcent", "Błędny procent dofinansowania ", "PROJEKT: Błędny procent dofinansowania ", typeProjektForm));
            }

            if (this.OProjekt.KWOTA_WNIOSKOWANA > this.OProjekt.UMOWA_KWOTA_DOFINANSOWANIA)
            {
                lista.Add(new CError("numericUpDownDOF", " poz.14 nie może by większa niż kwota w poz. 9 ", "PROJEKT: poz.14 nie może by większa niż kwota w poz. 9 ", typeProjektForm));
            }
        }

        /// <summary>
        /// Runs the duplicate test for each document row of the main table. Only warnings result.
        /// </summary>
        private void SprawdzZestawienieDokumentow_Powtarzanie(ref List<CError> lista, ref List<CError> ostrzezenia, Type typeFinanseForm)
        {
            foreach (CPozycjaPostepFinansowy p in this.PostepFinansowyPoPriorytecie)
            {
                if (p.FLAGA_DOKUMENT) SprawdzCzySiePowtarza(p, ref ostrzezenia, typeFinanseForm);
            }
        }

        /// <summary>
        /// Warns when another row has the same document number once spaces are removed, the same
        /// issue date and the same gross amount, so "A 1" and "A1" match. The inner scan covers
        /// every row, headers and summary included, and skips only the row itself, compared by
        /// reference. Because the outer loop visits both rows of a pair, a matching pair produces
        /// two warnings with the row numbers swapped.
        /// </summary>
        private void SprawdzCzySiePowtarza(CPozycjaPostepFinansowy pozycja, ref List<CError> ostrzezenia, Type typeFinanseForm)
        {
            String targetDokument = pozycja.NUMER_DOKUMENTU.Replace(" ", "");
            foreach (CPozycjaPostepFinansowy p in this.PostepFinansowyPoPriorytecie)
            {
                if (p != pozycja)
                {
                    String dokument = p.NUMER_DOKUMENTU.Replace(" ", "");
                    if (targetDokument == dokument)
                    {
                        // Nullable dates compare equal when both are null, so two undated rows
                        // with the same number and amount also match.
                        if (pozycja.DOKUMENT_DATA_WYSTAWIENIA == p.DOKUMENT_DATA_WYSTAWIENIA)
                        {
                            if (pozycja.KWOTA_BRUTTO == p.KWOTA_BRUTTO)
                            {
                                // Row numbers here are 1-based positions in the whole table,
                                // headers included, not the document LP.
                                String message = String.Format("Znaleziono podobne pozycje na zestawieniu dokumentów: wiersze {0} i {1}", this.PostepFinansowyPoPriorytecie.IndexOf(pozycja) + 1, this.PostepFinansowyPoPriorytecie.IndexOf(p) + 1);
                                ostrzezenia.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an error when the schedule is empty or does not hold exactly four rows. It then
        /// adds one error per row that lacks a quarter or year, and one for each row that KolejnyPo
        /// reports as not following the row before it.
        /// </summary>
        private void SprawdzHarmonogram(ref List<CError> lista, Type typeHarmonogramForm)
        {
            string errorDescription = "";
            if (this.Harmonogram.Count == 0) errorDescription = "Nie uzupełniono harmonogramu";
            else if (this.Harmonogram.Count != 4) errorDescription = "Błędnie uzupełniony harmonogram - należy wprowadzić cztery kolejne kwartały";

            if (errorDescription != "")
            {
                lista.Add(new CError("labelErr", errorDescription, "HARMONOGRAM: " + errorDescription, typeHarmonogramForm));
            }

            errorDescription = "";
            foreach (CPozycjaHarmonogram p in this.Harmonogram)
            {
                // The missing-field texts are collected per row, reported together with that row's
                // 1-based position, then reset for the next row.
                if (p.KWARTAL == "") errorDescription += "Nie uzupełniono kwartału;";
                if (p.ROK == "") errorDescription += "Nie uzupełniono roku";
                
                if (errorDescription != "")
                {
                    errorDescription = errorDescription + " - wiersz " + (this.Harmonogram.IndexOf(p) + 1).ToString();
                    lista.Add(new CError("labelErr", errorDescription, "HARMONOGRAM: " + errorDescription, typeHarmonogramForm));
                }
                errorDescription = "";
            }

            foreach (CPozycjaHarmonogram p in this.Harmonogram)
            {
                int i = this.Harmonogram.IndexOf(p);
                // The first row has no predecessor and is skipped.
                if (i > 0)
                {
                    CPozycjaHarmonogram prev = this.Harmonogram[i-1];
                    
                    if (!p.KolejnyPo(prev))
                    {
                        errorDescription = String.Format("kwartał/rok w wierszach {0} i {1} harmonogramu nie są kolejne", i + 1, i + 2);
                        lista.Add(new CError("labelErr", errorDescription, "HARMONOGRAM: " + errorDescription, typeHarmonogramForm));
                    }
                }
            }
        }

        /// <summary>
        /// Cross-checks the financing table against the institution amounts and the project. Every
        /// finding goes to ostrzezenia and none to lista. It reads the WSP, BP and OGOLEM financing
        /// rows and OProjekt without null checks, so they must exist.
        /// </summary>
        private void SprawdzInstytucje(ref List<CError> lista, ref List<CError> ostrzezenia, Type typeInstytucjaForm)
        {
            CInstytucjeZrodlaSfinansowania wierszWSP = this.ZrodlaFinansowaniaDajWierszWSP();
            CInstytucjeZrodlaSfinansowania wierszBP = this.ZrodlaFinansowaniaDajWierszBP();
            CInstytucjeZrodlaSfinansowania wierszOgolem = this.ZrodlaFinansowaniaDajWierszOGOLEM();
            decimal procent = 0;
            decimal procentObecny = 15;

            // FORMULA
            if (this.OZrodlaSfinansowaniaWydatkiObjetePP.POZYTYWNY_DLA_FORM)
            {
                if (wierszOgolem.KWOTA_WYDATKOW_KWAL != 0 || wierszOgolem.KWOTA_WYDATKOW_KWAL == null)
                {
                    // Share of BP plus WSP in the total, as a percentage: BP 10000 and WSP 75000
                    // over a total of 100000 give 85. It warns when the share exceeds the
                    // project's percentage rounded to two places, so 85 against 80 warns and 85
                    // against 85 does not.
                    procent = ((Convert.ToDecimal(wierszBP.KWOTA_WYDATKOW_KWAL) + Convert.ToDecimal(wierszWSP.KWOTA_WYDATKOW_KWAL)) / Convert.ToDecimal(wierszOgolem.KWOTA_WYDATKOW_KWAL)) * 100;
                }
                procentObecny = Math.Round(OProjekt.UMOWA_KWOTA_DOFINANSOWANIA_PROCENT, 2);

                if (procent > procentObecny)
                {
                    String b = "Warunek ( [(3.1+3.3)/3.7]*100% =< poz. 10 z wniosku ) nie jest spełniony";
                    ostrzezenia.Add(new CError("labelErr", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
                }
            }

            // FORMUŁA "wkład własny beneficjenta" :
            // poz. "3.3" / (3.1 + 3.3) ≤ 15%
            procent = 0;
            procentObecny = 15;
            if (this.OZrodlaSfinansowaniaWydatkiObjetePP.POZYTYWNY_DLA_FORM)
            {
                if (wierszBP.KWOTA_WYDATKOW_KWAL + wierszWSP.KWOTA_WYDATKOW_KWAL != 0 || wierszBP.KWOTA_WYDATKOW_KWAL + wierszWSP.KWOTA_WYDATKOW_KWAL == null)
                {
                    // BP 15000 with WSP 85000 gives exactly 15 and passes, while BP 16000 with WSP
                    // 84000 gives 16 and warns.
                    procent = (Convert.ToDecimal(wierszBP.KWOTA_WYDATKOW_KWAL) / (Convert.ToDecimal(wierszBP.KWOTA_WYDATKOW_KWAL) + Convert.ToDecimal(wierszWSP.KWOTA_WYDATKOW_KWAL))) * 100;
                }

                if (procent > procentObecny)
                {
                    String b = "Warunek (3.3/(3.1+3.3)*100% =< 15%) nie jest spełniony";
                    ostrzezenia.Add(new CError("labelErr", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
                }
            }

            // FORMUŁA:  [3.1/(3.3+3.1)]*100% ≤ 85% 
            if (this.OZrodlaSfinansowaniaWydatkiObjetePP.POZYTYWNY_DLA_FORM)
            {
                procent = 0;
                if (wierszBP.KWOTA_WYDATKOW_KWAL + wierszWSP.KWOTA_WYDATKOW_KWAL != 0 || wierszBP.KWOTA_WYDATKOW_KWAL + wierszWSP.KWOTA_WYDATKOW_KWAL == null)
                {
                    // Here WSP is the numerator and 85 the limit, so WSP 86000 with BP 14000 gives
                    // 86 and warns. This share and the one above add up to 100, so a split that
                    // passes the limit of 15 for BP also passes this limit of 85 for WSP.
                    procent = (Convert.ToDecimal(wierszWSP.KWOTA_WYDATKOW_KWAL) / (Convert.ToDecimal(wierszBP.KWOTA_WYDATKOW_KWAL) + Convert.ToDecimal(wierszWSP.KWOTA_WYDATKOW_KWAL))) * 100;
                }

                procentObecny = 85;

                if (procent > procentObecny)
                {
                    String b = "Warunek [3.1/(3.3+3.1)]*100% =< 85% nie jest spełniony";
                    ostrzezenia.Add(new CError("labelErr", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
                }
            }

            // FORMUŁA: [poz.“3.1”/3.7]*100% ≤ poz.10 
            if (this.OZrodlaSfinansowaniaWydatkiObjetePP.NEGATYWNY_DLA_FORM)
            {
                procent = 0;
                if (wierszOgolem.KWOTA_WYDATKOW_KWAL != 0 || wierszOgolem.KWOTA_WYDATKOW_KWAL == null)
                {
                    // For the negative choice, the share of WSP in the total is rounded to a whole
                    // number by Math.Round, which rounds halves to even: 84.5 becomes 84 and 85.5
                    // becomes 86. The result is then compared with the project's percentage
                    // rounded to two places.
                    procent = Math.Round((Convert.ToDecimal(wierszWSP.KWOTA_WYDATKOW_KWAL) / Convert.ToDecimal(wierszOgolem.KWOTA_WYDATKOW_KWAL)) * 100);
                }
                procentObecny = Math.Round(OProjekt.UMOWA_KWOTA_DOFINANSOWANIA_PROCENT, 2);

                if (procent > procentObecny)
                {
                    String b = "Warunek (3.1/3.7*100%) =< poz.10  nie jest spełniony";
                    ostrzezenia.Add(new CError("labelErr", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
                }
            }

            // "Wkład Europejskiego Funduszu Rozwoju Regionalnego"
            if (wierszWSP.KWOTA_WYDATKOW_KWAL != this.INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE)
            {
                // Compares the qualified amount of the WSP row with
                // INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE; any difference, even 0.01, warns.
                String b = "Kwota w pozycji 3.1 jest rożna od kwoty w pozycji 14b";
                ostrzezenia.Add(new CError("labelErr", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
            }

            // "Kwota kwalifikowana wniosku o płatność"
            if (wierszOgolem.KWOTA_WYDATKOW_KWAL != this.INSTYTUCJE_KWOTA_KWALI_WNIOSEK)
            {
                // Same exact comparison, between the qualified amount of the OGOLEM row and
                // INSTYTUCJE_KWOTA_KWALI_WNIOSEK.
                String b = "Kwota w pozycji 3.7 jest rożna od kwoty w pozycji 13a";
                ostrzezenia.Add(new CError("labelErr", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
            }

            // A zero payment total never warns here. A positive total above the project's
            // requested amount does, for example 1250 against 1200.
            if (this.INSTYTUCJE_KWOTA_OGOLNA > this.OProjekt.KWOTA_WNIOSKOWANA && this.INSTYTUCJE_KWOTA_OGOLNA != 0)
            {
                String b = "Kwota do wypłaty jest wyższa niż kwota wnioskowana ";
                ostrzezenia.Add(new CError("numericUpDown7", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
            }

            // Any non-zero advance, positive or negative, warns unless the project's payment type
            // equals CProjekt.PLATNOSC_ZALICZKOWA.
            if (this.INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA != 0 && this.OProjekt.PROJEKT_PLATNOSC != CProjekt.PLATNOSC_ZALICZKOWA)
            {
                String b = "Wprowadzono kwotę zaliczki mimo wybrania w zakładce 'Projekt' płatności innej niż zaliczkowa";
                ostrzezenia.Add(new CError("numericUpDown6", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
            }

            // When filled, the last number part must be exactly two characters and at least 1, so
            // "07" and "99" pass while "7" and "00" warn. Text that is not a number makes
            // Convert.ToInt16 throw FormatException, which ends the whole Sprawdz run.
            if (this.INSTYTUCJE_NUMER_WNIOSKU_NR != "")
            {
                if (Convert.ToInt16(this.INSTYTUCJE_NUMER_WNIOSKU_NR) < 1 || this.INSTYTUCJE_NUMER_WNIOSKU_NR.Length != 2)
                {
                    String b = "Błędny ostatni człon numeru wniosku o płatność - powienien zawierać się między 01-99";
                    ostrzezenia.Add(new CError("maskedTextBoxNUM_NR", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
                }
            }

            // Warns when neither the positive nor the negative choice is set. In that case none of
            // the formula checks above has run.
            if (this.OZrodlaSfinansowaniaWydatkiObjetePP.POZYTYWNY_DLA_FORM == false && this.OZrodlaSfinansowaniaWydatkiObjetePP.NEGATYWNY_DLA_FORM == false)
            {
                String b = "Nie uzupełniono flagi 'Wydatki objęte pomoca publiczną'";
                ostrzezenia.Add(new CError("label23", b, "INSTYTUCJA: " + b, typeInstytucjaForm));
            }
        }

        /// <summary>
        /// Checks the progress table rows, the planned-course text and both indicator lists, and
        /// adds only errors. The row checks are skipped for a first advance application
        /// (FLAGA_PIERWSZY_WNIOSEK). The rest runs in both modes, with some branches keyed to that
        /// flag, to PRIOR9_INNI or to FLAGA_PIERWSZA_ZALICZKOWA_NOT.
        /// </summary>
        private void SprawdzPrzebieg(ref List<CError> lista, Type typeFinanseForm)
        {
            if (!this.OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                List<CPozycjaPostepRzeczowoFinansowy> listaPostepRzFin = null;
                if (this.OProjekt.PRIOR9_INNI)
                {
                    listaPostepRzFin = this.PostepRzeczowoFinansowy;
                }
                else
                {
                    listaPostepRzFin = this.PostepRzeczowoFinansowy_Prior9;
                }

                // The empty-table test counts tasks through PostepRzeczowoFinansowy_PoliczZadania,
                // which chooses its list by the project's Priorytet9() test.
                if (this.PostepRzeczowoFinansowy_PoliczZadania() == 0)
                {
                    String b = "Nie wprowadzono żadnej pozycji w postepie rzeczowo-finansowym";
                    lista.Add(new CError("labelErr13", b, "POSTĘP RZECZOWO-FINANSOWY: " + b, typeFinanseForm));
                }

                foreach (CPozycjaPostepRzeczowoFinansowy p in listaPostepRzFin)
                {
                    if (p.FLAGA_ZADANIE || p.FLAGA_ZADANIE_INNE)
                    {
                        // Each task or extra row must keep three amount orderings: from-start
                        // total at least the from-start qualified amount, scheduled total at least
                        // the scheduled qualified amount, and from-start qualified at most the
                        // scheduled qualified amount. A row with qualified 120 against a total of
                        // 100 fails the first. Row numbers are 1-based positions in the chosen
                        // list.
                        if (p.WYDATKI_POCZATEK_OGOLEM < p.WYDATKI_POCZATEK_KWALIFIKOWANE)
                        {
                            String message = "Wydatki kwalifikowalne od początku realizacji nie mogą być wyższe niż wydatki ogółem - wiersz " + (listaPostepRzFin.IndexOf(p) + 1).ToString();
                            lista.Add(new CError("labelErr13", message, "POSTĘP RZECZOWO-FINANSOWY: " + message, typeFinanseForm));
                        }

                        if (p.WYDATKI_HARMONOGRAM_OGOLEM < p.WYDATKI_HARMONOGRAM_KWALIFIKOWANE)
                        {
                            String message = "Wydatki kwalifikowalne wynikające z harmonogramu nie mogą być wyższe niż wydatki ogółem - wiersz " + (listaPostepRzFin.IndexOf(p) + 1).ToString();
                            lista.Add(new CError("labelErr13", message, "POSTĘP RZECZOWO-FINANSOWY: " + message, typeFinanseForm));
                        }

                        if (p.WYDATKI_POCZATEK_KWALIFIKOWANE > p.WYDATKI_HARMONOGRAM_KWALIFIKOWANE)
                        {
                            String message = "Wydatki kwalifikowalne wynikające z harmonogramu nie mogą być wyższe niż wydatki od początku realizacji - wiersz " + (listaPostepRzFin.IndexOf(p) + 1).ToString();
                            lista.Add(new CError("labelErr13", message, "POSTĘP RZECZOWO-FINANSOWY: " + message, typeFinanseForm));
                        }
                    }

                    if (p.FLAGA_ZADANIE || p.FLAGA_ZADANIE_INNE)
                    {
                        // A task name, a state and a non-zero scheduled total are required only
                        // when PRIOR9_INNI is set.
                        if (this.OProjekt.PRIOR9_INNI && p.TRESC == "")
                        {
                            String message = "Brak nazwy zadania - wiersz " + (listaPostepRzFin.IndexOf(p) + 1).ToString();
                            lista.Add(new CError("labelErr13", message, "POSTĘP RZECZOWO-FINANSOWY: " + message, typeFinanseForm));
                        }

                        if (p.STAN == "" && this.OProjekt.PRIOR9_INNI)
                        {
                            String message = "Brak stanu realizacji zadania - wiersz " + (listaPostepRzFin.IndexOf(p) + 1).ToString();
                            lista.Add(new CError("labelErr13", message, "POSTĘP RZECZOWO-FINANSOWY: " + message, typeFinanseForm));
                        }

                        if (p.WYDATKI_HARMONOGRAM_OGOLEM == 0 && this.OProjekt.PRIOR9_INNI)
                        {
                            String message = "Brak wydatków - wiersz " + (listaPostepRzFin.IndexOf(p) + 1).ToString();
                            lista.Add(new CError("labelErr13", message, "POSTĘP RZECZOWO-FINANSOWY: " + message, typeFinanseForm));
                        }
                    }
                }
            }

            if (this.PLANOWANY_PRZEBIEG_DO_KOLEJNEGO == "")
            {
                lista.Add(new CError("labelErr14", "Nie wypełniono sekcji 14 ", "PRZEBIEG REALIZACJI: Nie wypełniono sekcji 14  ", typeFinanseForm));
            }
            // An empty product indicator list is an error except in a first advance application.
            // Each row that is present is checked in every mode.
            if (this.WskaznikiProduktu.Count == 0 && !this.OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                lista.Add(new CError("labelErr15_1", "Nie wypełniono wskaźników produktu ", "PRZEBIEG REALIZACJI: Nie wypełniono wskaźników produktu ", typeFinanseForm));
            }
            
            foreach (CPozycjaWskaznikProduktu p in this.WskaznikiProduktu)
            {
                // A row must name its indicator in exactly one way, either free text or
                // dictionary: both empty and both filled are errors.
                if (p.NAZWA_WSKAZNIKA == "" && p.NAZWA_WSKAZNIKA_SLOWNIK == "")
                {
                    lista.Add(new CError("labelErr15_1", "Brak nazwy wskaźnika produktu", "WSKAŹNIKI PRODUKTU: Brak nazwy ", typeFinanseForm));
                }
                
                if (p.NAZWA_WSKAZNIKA != "" && p.NAZWA_WSKAZNIKA_SLOWNIK != "")
                {
                    lista.Add(new CError("labelErr15_1", "Podano wskażnik kluczowy i indywidualny w jednym wierszu", "WSKAŹNIKI REZULTATU: Podano wskażnik kluczowy i indywidualny w jednym wierszu ", typeFinanseForm));
                }
                
                if (p.JEDNOSTKA_MIARY_WSKAZNIKA == "")
                {
                    lista.Add(new CError("labelErr15_1", "Brak jednostki miary wskaźnika produktu", "WSKAŹNIKI PRODUKTU: Brak jednostki ", typeFinanseForm));
                }

                // The cumulative value may not be below the value since the previous application:
                // 5 from the start against 7 since the last one fails.
                if (p.WARTOSC_OSIAGNIETA_OD_POCZATKU < p.WARTOSC_OSIAGNIETA_OD_POPRZEDNIEGO)
                {
                    String message = "Wartość osiągnięta od początku realizacji nie może być niższa od wartości od złożenia poprzedniego wniosku - wiersz " + (this.WskaznikiProduktu.IndexOf(p) + 1).ToString();
                    lista.Add(new CError("labelErr15_1", message, "WSKAŹNIKI PRODUKTU:" + message, typeFinanseForm));
                }
            }

          

            // Result indicators get the same name and unit checks when PRIOR9_INNI is set.
            // Otherwise the list must be empty, and any row adds one error.
            if (this.OProjekt.PRIOR9_INNI)
            {
                foreach (CPozycjaWskaznikRezultatu p in this.WskaznikiRezultatu)
                {
                    if (p.NAZWA_WSKAZNIKA == "" && p.NAZWA_WSKAZNIKA_SLOWNIK == "")
                    {
                        lista.Add(new CError("labelErr15_2", "Brak nazwy wskaźnika rezultatu", "WSKAŹNIKI REZULTATU: Brak nazwy ", typeFinanseForm));
                    }

                    if (p.NAZWA_WSKAZNIKA != "" && p.NAZWA_WSKAZNIKA_SLOWNIK != "")
                    {
                        lista.Add(new CError("labelErr15_2", "Podano wskażnik kluczowy i indywidualny w jednym wierszu", "WSKAŹNIKI REZULTATU: Podano wskażnik kluczowy i indywidualny w jednym wierszu ", typeFinanseForm));
                    }

                    if (p.JEDNOSTKA_MIARY_WSKAZNIKA == "")
                    {
                        lista.Add(new CError("labelErr15_2", "Brak jednostki miary wskaźnika rezultatu", "WSKAŹNIKI REZULTATU: Brak jednostki ", typeFinanseForm));
                    }
                }
            }
            else
            // PRIOR9
            {
                if (this.WskaznikiRezultatu.Count > 0)
                {
                    String message = "Dla priorytetu 9 lista wskaźników rezultatu powinna być pusta";
                    lista.Add(new CError("labelErr15_2", message, "WSKAŹNIKI REZULTATU: " + message, typeFinanseForm));
                }
            }

            // When FLAGA_PIERWSZA_ZALICZKOWA_NOT is set, a main progress table with fewer than six
            // rows counts as not filled in.
            if (this.OProjekt.FLAGA_PIERWSZA_ZALICZKOWA_NOT && this.PostepRzeczowoFinansowy.Count < 6)
            {
                lista.Add(new CError("labelErr18", "Nie wypełniono sekcji 18 ", "PRZEBIEG REALIZACJI: Nie wypełniono sekcji 18 ", typeFinanseForm));
            }

            if (this.PLANOWANY_PRZEBIEG_DO_KOLEJNEGO == "")
            {
                lista.Add(new CError("labelErr19", "Nie wypełniono sekcji 19", "PRZEBIEG REALIZACJI: Nie wypełniono sekcji 19 ", typeFinanseForm));
            }
        }

        /// <summary>
        /// Checks income rows and the document table against the mode flags and the project's date
        /// ranges. Missing content and wrong amounts go to lista, and date mismatches go to
        /// warnings. Most of it is skipped in report mode (FLAGA_SPRAWOZDANIE).
        /// </summary>
        private void SprawdzZestawienieDokumentow(ref List<CError> lista, ref List<CError> warnings, Type typeFinanseForm)
        {
            // In report mode any income row is an error. Outside report mode each row needs a
            // description and a non-zero value.
            if (this.OProjekt.FLAGA_SPRAWOZDANIE && this.DochodUzyskany.Count > 0)
            {
                string message = "Wprowadzono dochód uzyskany mimo pracy w trybie 'Sprawozdanie' ";
                lista.Add(new CError("labelErrDU", message, "DOCHÓD UZYSKANY: " + message, typeFinanseForm));
            }

            if (!this.OProjekt.FLAGA_SPRAWOZDANIE)
            {
                foreach (CPozycjaDochodUzyskany a in this.DochodUzyskany)
                {
                    if (a.OPIS == "")
                    {
                        String message = "Brak opisu dochodu uzyskanego - wiersz " + (this.DochodUzyskany.IndexOf(a) + 1).ToString();
                        lista.Add(new CError("labelErr12", message, "DOCHÓD UZYSKANY: " + message, typeFinanseForm));
                    }
                    if (a.WARTOSC == 0)
                    {
                        String message = "Brak wartości dochodu uzyskanego - wiersz " + (this.DochodUzyskany.IndexOf(a) + 1).ToString();
                        lista.Add(new CError("labelErr12", message, "DOCHÓD UZYSKANY: " + message, typeFinanseForm));
                    }
                }
            }

            // Per-document content and amount checks run only outside report mode and outside a
            // first advance application.
            if (!this.OProjekt.FLAGA_SPRAWOZDANIE && !this.OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                // licznik counts every row of the table, headers included, while LP_FOR_FORM is
                // the row's own number. The messages below use one or the other.
                int licznik = 1;
                foreach (CPozycjaPostepFinansowy p in this.PostepFinansowyPoPriorytecie)
                {
                    if (p.FLAGA_DOKUMENT)
                    {
                        if (p.KWOTA_BRUTTO == 0)
                        {
                            String message = "Brak kwoty - wiersz " + p.LP_FOR_FORM.ToString();
                            lista.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                        }
                    }

                    if (p.FLAGA_DOKUMENT)
                    {
                        // Pozycja ma dokument
                        if (p.DOKUMENT_DATA_WYSTAWIENIA == null)
                        {
                            lista.Add(new CError("labelErr", "Brak daty wystawienia dokumentu w wierszu " + Convert.ToString(p.LP_FOR_FORM), "ZESTAWIENIE DOKUMENTÓW: Brak daty wystawienia dokumentu w wierszu " + Convert.ToString(p.LP_FOR_FORM), typeFinanseForm));
                        }

                        if (p.DATA_ZAPLATY_TEKST == "")
                        {
                            lista.Add(new CError("labelErr", "Brak daty zapłaty w wierszu " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Brak daty zapłaty w wierszu " + Convert.ToString(p.LP_FOR_FORM), typeFinanseForm));
                        }

                        // Nullable comparison: when either date is null the test is false and
                        // nothing is added, so a missing date is reported only by the null checks.
                        if (p.DOKUMENT_DATA_WYSTAWIENIA > p.DOKUMENT_DATA_ZAPLATY_POJEDYNCZA)
                        {
                            lista.Add(new CError("labelErr", "Daty wystawienia dokumentu poźniejsza niż data zapłaty w wierszu " + p.LP_FOR_FORM, "ZESTAWIENIE DOKUMENTÓW: Daty wystawienia dokumentu poźniejsza niż data zapłaty w wierszu " + p.LP_FOR_FORM, typeFinanseForm));
                        }

                        if (p.NUMER_DOKUMENTU == "")
                        {
                            lista.Add(new CError("labelErr", "Brak numeru dokumentu w wierszu " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Brak numeru dokumentu w wierszu " + Convert.ToString(p.LP_FOR_FORM), typeFinanseForm));
                        }

                        if (p.NUMER_INNY == "")
                        {
                            lista.Add(new CError("labelErr", "Brak numeru księgowego dokumentu w wierszu " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Brak numeru księgowego dokumentu w wierszu " + Convert.ToString(p.LP_FOR_FORM), typeFinanseForm));
                        }

                        if (p.NAZWA_TOWARU == "")
                        {
                            lista.Add(new CError("labelErr", "Brak nazwy towaru/usługi w wierszu " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Brak nazwy towaru/usługi w wierszu " + Convert.ToString(p.LP_FOR_FORM), typeFinanseForm));
                        }
                    }

                    if (p.FLAGA_DOKUMENT)
                    {
                        if (p.KWOTA_BRUTTO < p.KWOTA_NETTO)
                        {
                            lista.Add(new CError("labelErr", "Błędne kwoty w wierszu (NETTO większe od BRUTTO) " + Convert.ToString(p.LP_FOR_FORM), "ZESTAWIENIE DOKUMENTÓW: Błędne kwoty w wierszu " + Convert.ToString(p.LP_FOR_FORM), typeFinanseForm));
                        }
                    }

                    // These two amount checks are not inside a FLAGA_DOKUMENT test, so header and
                    // summary rows are checked too. A row with VAT 23 and qualified amount 20
                    // fails the first.
                    if (p.KWOTA_VAT > p.KWOTA_KWAL)
                    {
                        lista.Add(new CError("labelErr", "Błędne kwoty w wierszu (wydatki kwalifikowane mniejsze od VAT) " + Convert.ToString(p.LP_FOR_FORM), "ZESTAWIENIE DOKUMENTÓW: Błędne kwoty w wierszu (wydatki kwalifikowane mniejsze od VAT) " + Convert.ToString(p.LP_FOR_FORM), typeFinanseForm));
                    }

                    if (p.KWOTA_KWAL > p.KWOTA_BRUTTO)
                    {
                        lista.Add(new CError("labelErr", "Błędne kwoty w wierszu (wydatki kwalifikowane większe od BRUTTO) " + Convert.ToString(licznik), "ZESTAWIENIE DOKUMENTÓW: Błędne kwoty w wierszu (wydatki kwalifikowane większe od BRUTTO) " + Convert.ToString(p.LP_FOR_FORM), typeFinanseForm));
                    }

                    licznik++;
                }
            }

            DateTime? data_najpozniejsza = new DateTime(2100, 1, 1);
            // The latest payment date starts at a fixed early value so that any real payment date
            // replaces it. najpoznijeszaLP stays -1 when no document has a payment date.
            DateTime? data_najpozniejsza_zaplaty = new DateTime(1900, 1, 1);
            int najpoznijeszaLP = -1;

            if (!this.OProjekt.FLAGA_SPRAWOZDANIE)
            {
                foreach (CPozycjaPostepFinansowy p in this.PostepFinansowyPoPriorytecie)
                {
                    if (p.FLAGA_DOKUMENT)
                    {
                        if (p.DOKUMENT_DATA_WYSTAWIENIA < data_najpozniejsza)
                        {
                            data_najpozniejsza = p.DOKUMENT_DATA_WYSTAWIENIA;
                        }

                        // Each payment entry contributes DATA when it is set, otherwise both ends
                        // of its DATA_OD to DATA_DO range. A null end makes its comparison false
                        // and is ignored. The row holding the latest date so far is remembered as
                        // a 1-based position.
                        foreach (VelvoTra.CDataPozycja cData in p.DataZaplaty)
                        {
                            if (cData.DATA != null)
                            {
                                if (cData.DATA > data_najpozniejsza_zaplaty)
                                {
                                    data_najpozniejsza_zaplaty = cData.DATA;
                                    najpoznijeszaLP = PostepFinansowyPoPriorytecie.IndexOf(p) + 1;
                                }
                            }
                            else
                            {
                                if (cData.DATA_OD > data_najpozniejsza_zaplaty)
                                {
                                    data_najpozniejsza_zaplaty = cData.DATA_OD;
                                    najpoznijeszaLP = PostepFinansowyPoPriorytecie.IndexOf(p) + 1;
                                }
                                if (cData.DATA_DO > data_najpozniejsza_zaplaty)
                                {
                                    data_najpozniejsza_zaplaty = cData.DATA_DO;
                                    najpoznijeszaLP = PostepFinansowyPoPriorytecie.IndexOf(p) + 1;
                                }
                            }
                        }

                    }
                }

                // Warns when the latest payment date differs from DATA_DO of the application
                // period, for example a last payment five days before the period ends. No warning
                // is possible when no payment date was found.
                if (data_najpozniejsza_zaplaty != this.OProjekt.OWniosekZaDaty.DATA_DO && najpoznijeszaLP > -1)
                {
                    String message = "Najpoźniejsza data zapłaty za dokument rózna od daty 'DO' wniosku o płatność - wiersz " + this.PostepFinansowyPoPriorytecie[najpoznijeszaLP - 1].LP_FOR_FORM.ToString();
                    warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                }

                // Second pass: each document's issue date and latest payment date are checked
                // against both ends of the realisation period and of the eligibility period, each
                // end only when it is set, so a row can draw up to eight warnings.
                foreach (CPozycjaPostepFinansowy p in this.PostepFinansowyPoPriorytecie)
                {
                    if (p.FLAGA_DOKUMENT)
                    {
                        if (this.OProjekt.ORealizacjaProjektuDaty.DATA_DO != null)
                        {
                            if (p.DOKUMENT_DATA_WYSTAWIENIA > this.OProjekt.ORealizacjaProjektuDaty.DATA_DO)
                            {
                                String message = "Data wystawienia dokumentu poźniejsza niż 'DATA DO' okresu realizacji Projektu: wiersz " + p.LP_FOR_FORM.ToString();
                                warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                            }
                        }

                        if (this.OProjekt.ORealizacjaProjektuDaty.DATA_OD != null)
                        {
                            if (p.DOKUMENT_DATA_WYSTAWIENIA < this.OProjekt.ORealizacjaProjektuDaty.DATA_OD)
                            {
                                String message = "Data wystawienia dokumentu wcześniejsza niż 'DATA OD' okresu realizacji Projektu: wiersz " + p.LP_FOR_FORM.ToString();
                                warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                            }
                        }

                        // DajDateZaplatyMax supplies one payment date per row. When it returns
                        // null, the four payment-date warnings are skipped for that row.
                        DateTime? dataZaplaty = p.DajDateZaplatyMax();
                        
                        if (dataZaplaty != null)
                        {
                            if (this.OProjekt.ORealizacjaProjektuDaty.DATA_DO != null)
                            {
                                if (dataZaplaty > this.OProjekt.ORealizacjaProjektuDaty.DATA_DO)
                                {
                                    String message = "Data zapłaty dokumentu poźniejsza niż 'DATA DO' okresu realizacji Projektu: wiersz " + p.LP_FOR_FORM.ToString();
                                    warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                                }
                            }
                            if (this.OProjekt.ORealizacjaProjektuDaty.DATA_OD != null)
                            {
                                if (dataZaplaty < this.OProjekt.ORealizacjaProjektuDaty.DATA_OD)
                                {
                                    String message = "Data zapłaty dokumentu wcześniejsza niż 'DATA OD' okresu realizacji Projektu: wiersz " + p.LP_FOR_FORM.ToString();
                                    warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                                }
                            }
                        }

                        if (this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_DO != null)
                        {
                            if (p.DOKUMENT_DATA_WYSTAWIENIA > this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_DO)
                            {
                                String message = "Data wystawienia dokumentu poźniejsza niż 'DATA DO' okresu kwalifikowalności wydatków Projektu: wiersz " + p.LP_FOR_FORM.ToString();
                                warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                            }
                        }
                        if (this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_OD != null)
                        {
                            if (p.DOKUMENT_DATA_WYSTAWIENIA < this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_OD)
                            {
                                String message = "Data wystawienia dokumentu wcześniejsza niż 'DATA OD' okresu kwalifikowalności wydatków Projektu: wiersz " + p.LP_FOR_FORM.ToString();
                                warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                            }
                        }

                        if (dataZaplaty != null)
                        {
                            if (this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_DO != null)
                            {
                                if (dataZaplaty > this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_DO)
                                {
                                    String message = "Data zapłaty dokumentu poźniejsza niż 'DATA DO' okresu kwalifikowalności wydatków Projektu: wiersz " + p.LP_FOR_FORM.ToString();
                                    warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                                }
                            }

                            if (this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_OD != null)
                            {
                                if (dataZaplaty < this.OProjekt.OKwalifikowlanoscWydatkowDaty.DATA_OD)
                                {
                                    String message = "Data zapłaty dokumentu wcześniejsza niż 'DATA OD' okresu kwalifikowalności wydatków Projektu: wiersz " + p.LP_FOR_FORM.ToString();
                                    warnings.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the beneficiary, its two contact persons, the statement's storage place and each
        /// bank account, adding errors only. OBeneficjent, its address, both persons, the account
        /// list object and OOswiadczenie must be non-null. The tests compare with "", so a null
        /// string is not reported as missing.
        /// </summary>
        private void SprawdzBeneficjenta(ref List<CError> lista, Type typeBeneficjentForm)
        {
            // Exactly one of the organisation name and the person name must be filled: both empty
            // gives this error, and both filled gives the next one.
            if ((this.OBeneficjent.BENEFICJENT_NAZWA == "") && (this.OBeneficjent.BENEFICJENT_NAZWISKO_IMIE == ""))
            {
                String b = "Brak nazwy lub imienia/nazwiska beneficjenta";
                lista.Add(new CError("panel1", b, "DANE BENEFICJENTA: " + b, typeBeneficjentForm));
            }

            // A null name counts as filled here, because null != "" is true.
            if ((this.OBeneficjent.BENEFICJENT_NAZWA != "") && (this.OBeneficjent.BENEFICJENT_NAZWISKO_IMIE != ""))
            {
                String b = "Podano nazwę i imie/nazwiska beneficjenta";
                lista.Add(new CError("panel1", b, "DANE BENEFICJENTA: " + b, typeBeneficjentForm));
            }

            // All five address parts are required, and any number of empty parts adds a single
            // address error.
            if ((this.OBeneficjent.OAdres.ULICA_RODZAJ == "") || (this.OBeneficjent.OAdres.ULICA == "") || (this.OBeneficjent.OAdres.NRDOMU == "") || (this.OBeneficjent.OAdres.MIASTO == "") || (this.OBeneficjent.OAdres.KODPOCZTOWY == ""))
            {
                String b = "Niepełny adres";
                lista.Add(new CError("labelAdr", b, "DANE BENEFICJENTA: " + b, typeBeneficjentForm));
            }

            // Both telephone and fax are required; one or both empty adds one error.
            if ((this.OBeneficjent.BENEFICJENT_TELEFON == "") || (this.OBeneficjent.BENEFICJENT_FAKS == ""))
            {
                String b = "Brak numeru telefonu/faksu";
                lista.Add(new CError("labelTel", b, "DANE BENEFICJENTA: " + b, typeBeneficjentForm));
            }

            if (this.OBeneficjent.BENEFICJENT_EMAIL == "")
            {
                String b = "Brak adresu email";
                lista.Add(new CError("labelEmail", b, "DANE BENEFICJENTA: " + b, typeBeneficjentForm));
            }

            if ((this.OBeneficjent.OOsobaPostepFinansowy.OSOBA_IMIE_NAZWISKO == "") || (this.OBeneficjent.OOsobaPostepFinansowy.OSOBA_TELEFON == "") || (this.OBeneficjent.OOsobaPostepFinansowy.OSOBA_FAKS == "") || (this.OBeneficjent.OOsobaPostepFinansowy.OSOBA_EMAIL == ""))
            {
                String b = "Niepełne dane";
                lista.Add(new CError("labelOsobaPF", b, "OSOBY DO KONTAKTU W SPRAWACH POSTEPU FINANSOWEGO: " + b, typeBeneficjentForm));
            }

            if ((this.OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_IMIE_NAZWISKO == "") || (this.OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_TELEFON == "") || (this.OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_FAKS == "") || (this.OBeneficjent.OOsobaPrzebiegRealizacji.OSOBA_EMAIL == ""))
            {
                String b = "Niepełne dane";
                lista.Add(new CError("labelPR", b, "OSOBY DO KONTAKTU W SPRAWACH PRZEBIEGU REALIZACJI: " + b, typeBeneficjentForm));
            }

            if (this.OOswiadczenie.PRZECHOWYWANIE == "")
            {
                lista.Add(new CError("textBoxPrzechywowanie", "Brak miejsca przechowywania dokumentracji ", "OŚWIADCZENIE BENEFICJENTA: Brak miejsca przechowywania dokumentracji ", typeBeneficjentForm));
            }

            // Each account row missing its bank name, account number or holder adds an error with
            // its 1-based position in the account list.
            foreach (CBank objBank in this.OBeneficjent.ORachunkiBankowe.ListaRachunkowBankowych)
            {
                if ((objBank.BANK_NAZWA == "") || (objBank.BANK_RACHUNEK == "") || (objBank.POSIADACZ_RACHUNKU == ""))
                {
                    String b = String.Format("Niepelne dane dla rachunku bankowego: wiersz {0}", this.OBeneficjent.ORachunkiBankowe.ListaRachunkowBankowych.IndexOf(objBank) + 1);
                    lista.Add(new CError("labelErr", b, "RACHUNKI BANKOWE: " + b, typeBeneficjentForm));
                }
            }
        }

        /// <summary>
        /// Checks dates, numbers, choices and amounts on the project against the document table and
        /// the mode flags, adding errors only. The error for an empty document table points at the
        /// finance form; the others point at the project form.
        /// </summary>
        private void SprawdzProjekt(ref List<CError> lista, Type typeProjektForm, Type typeFinanseForm)
        {
            // A missing end date of the application period is an error. This CError is filled
            // through its properties instead of the constructor used elsewhere.
            if (this.OProjekt.OWniosekZaDaty.DATA_DO == null)
            {
                CError ttErr = new CError();
                ttErr.ControlName = "nullableDateTimePickerDO";
                ttErr.ErrorDescriptionForCTRL = "brak daty";
                ttErr.ErrorDecription = "PROJEKT: brak daty w zakładce 'Wniosek za okres' ";
                ttErr.TypeForm = typeProjektForm;
                
                lista.Add(ttErr);
            }

            // The contract number must pass SprawdzNumer, and the project number must pass
            // SprawdzNumerProj.
            if (!SprawdzNumer(this.OProjekt.PROJEKT_NUMER_UMOWY))
            {
                lista.Add(new CError("maskedTextBoxNUM_NR", "Błędny numer umowy ", "PROJEKT: Błędny numer umowy ", typeProjektForm));
            }

            if (!SprawdzNumerProj(this.OProjekt.PROJEKT_NUMER))
            {
                lista.Add(new CError("maskedTextBox2", "Błędny numer projektu ", "PROJEKT: Błędny numer projektu ", typeProjektForm));
            }

            if (this.OProjekt.PROJEKT_PRIORYTET == "")
            {
                lista.Add(new CError("comboBoxPrior", "Nie wybrano priorytetu", "PROJEKT: Nie wybrano priorytetu", typeProjektForm));
            }

            if (this.OProjekt.PROJEKT_DZIALANIE == "")
            {
                lista.Add(new CError("comboBoxDzialanie", "Nie wybrano działania", "PROJEKT: Nie wybrano działania", typeProjektForm));
            }

            if (this.OProjekt.PROJEKT_PLATNOSC == "")
            {
                lista.Add(new CError("comboBoxPlat", "Nie wybrano płatności", "PROJEKT: Nie wybrano płatności", typeProjektForm));
            }

            if (this.OProjekt.PROJEKT_NAZWA == "")
            {
                lista.Add(new CError("textBoxNazwaProjektu", "Brak nazwy projektu", "PROJEKT: Brak nazwy projektu", typeProjektForm));
            }


            // KWOTA_KWALI must equal the qualified total stored in the table's last row, the
            // summary, unless this is a first advance application with KWOTA_KWALI 0. The summary
            // is read as stored, so it must have been recalculated after the last edit. A project
            // amount of 500 against a summary of 480 is an error.
            decimal kwota1 = this.OProjekt.KWOTA_KWALI;

            if (!this.OProjekt.FLAGA_PIERWSZY_WNIOSEK || kwota1 != 0)
            {
                decimal kwota2 = Convert.ToDecimal(this.PostepFinansowyDajPodsumowanie(this.PostepFinansowyPoPriorytecie).KWOTA_KWAL);
                if (kwota1 != kwota2)
                {
                    lista.Add(new CError("numericUpDownKwota", "Kwota wydatków kwalifikowalnych objętych wnioskiem nie jest zgodna z odpowienią kwotą w tabeli 11", "PROJEKT: Kwota wydatków kwalifikowalnych objętych wnioskiem nie jest zgodna z odpowienią kwotą w tabeli 11", typeProjektForm));
                }

                // Outside report mode a zero amount is an error too. This test can fire only for
                // an application that is not a first advance one, because a first advance one
                // reaches this block only with a non-zero amount.
                if (!this.OProjekt.FLAGA_SPRAWOZDANIE)
                {
                    if (kwota1 == 0)
                    {
                        lista.Add(new CError("numericUpDownKwota", "Kwota wydatków kwalifikowalnych objętych wnioskiem jest zerowa", "PROJEKT: Kwota wydatków kwalifikowalnych objętych wnioskiem jest zerowa", typeProjektForm));
                    }
                }
            }

            if (!this.OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                // Outside a first advance application the requested amount may not exceed
                // KWOTA_KWALI.
                decimal kwota3 = this.OProjekt.KWOTA_WNIOSKOWANA;
                if (kwota3 > kwota1)
                {
                    lista.Add(new CError("numericUpDownKwotaWnioskowana", "Kwota wnioskowana jest większa niż kwota w polu 9", "PROJEKT: Kwota wnioskowana jest większa niż kwota w polu 9", typeProjektForm));
                }
            }

            // The first-advance flag and the advance payment type must go together; this check and
            // the next each catch one direction of a mismatch.
            if (this.OProjekt.FLAGA_PIERWSZY_WNIOSEK && this.OProjekt.PROJEKT_PLATNOSC != CProjekt.PLATNOSC_ZALICZKOWA)
            {
                lista.Add(new CError("checkBoxPierwszy", "Ustawiono flagę pierwszego wniosku o płatność zaliczkową a wybrano rodzaj płatnosci inny niż zaliczkowa", "PROJEKT: Ustawiono flagę pierwszego wniosku o płatność zaliczkową a wybrano rodzaj płatnosci inny niż zaliczkowa", typeProjektForm));
            }

            if (this.OProjekt.PROJEKT_PLATNOSC == CProjekt.PLATNOSC_ZALICZKOWA && !this.OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                lista.Add(new CError("checkBoxPierwszy", "Wybrano płatność zaliczkową a nie ustawiono flagi wniosku o pierwszą płatność zaliczkową", "PROJEKT: Wybrano płatność zaliczkową a nie ustawiono flagi wniosku o pierwszą płatność zaliczkową", typeProjektForm));
            }

            // A first advance application needs a non-zero requested amount.
            if (this.OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                decimal kwota3 = this.OProjekt.KWOTA_WNIOSKOWANA;
                if (kwota3 == 0)
                {
                    String message = "Nie wypełniono pola 'Wnioskowana kwota' (pole 10) - dla pierwszej płatnosci zaliczkowej musi byc uzupełnione";
                    lista.Add(new CError("numericUpDownKwotaWnioskowana", message, "PROJEKT: " + message, typeProjektForm));
                }
            }

            // Documents in the table are errors in report mode and in a first advance application.
            // An empty table is an error in every other case.
            if (this.OProjekt.FLAGA_SPRAWOZDANIE && this.ZestawienieDokumentow_Dokumenty_Policz() > 0)
            {
                String message = "Wprowadzono dokumenty do zestawiania mimo uzupełniania wniosku w trybie 'sprawozdanie'";
                lista.Add(new CError("radioButtonSPR", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeProjektForm));
            }

            if (this.OProjekt.FLAGA_PIERWSZY_WNIOSEK && this.ZestawienieDokumentow_Dokumenty_Policz() > 0)
            {
                String message = "Wprowadzono dokumenty do zestawiania mimo uzupełniania wniosku w trybie pierwszego wniosku o płatność zaliczkową";
                lista.Add(new CError("checkBoxPierwszy", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeProjektForm));
            }

            if (!this.OProjekt.FLAGA_PIERWSZY_WNIOSEK)
            {
                if (!this.OProjekt.FLAGA_SPRAWOZDANIE)
                {
                    if (this.ZestawienieDokumentow_Dokumenty_Policz() == 0)
                    {
                        String message = "Nie uzupełniono tabeli 11";
                        lista.Add(new CError("labelErr", message, "ZESTAWIENIE DOKUMENTÓW: " + message, typeFinanseForm));
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only a string of exactly 30 characters containing no underscore. A null argument
        /// throws NullReferenceException when Length is read.
        /// </summary>
        private static bool SprawdzNumer(string p)
        {
            if (p.Length != 30)
            {
                return false;
            }

            if (p.Contains("_")) return false;
            return true;
        }

        /// <summary>
        /// Same rule with a length of exactly 26; both SprawdzProjekt overloads use it for the
        /// project number.
        /// </summary>
        private static bool SprawdzNumerProj(string p)
        {
            if (p.Length != 26)
            {
                return false;
            }

            if (p.Contains("_")) return false;
            return true;
        }

        private static bool SprawdzNumerUmowy(string p)
        {
            if (p.Length != 29)
            {
                return false;
            }

            if (p.Contains("_")) return false;
            return true;
        }

        /// <summary>
        /// Returns the 1-based document number of the given row: the count of document rows before
        /// it, plus one. With rows H, D1, D2, H2, D3, asking for D3 gives "3", and asking for H2
        /// also gives "3" because non-document rows get the next number. A row not in the table
        /// gives the document count plus one.
        /// </summary>
        internal string DajLpdlaDokumentu(CPozycjaPostepFinansowy cPozycjaPostepFinansowy)
        {
            int i = 1;
            foreach (CPozycjaPostepFinansowy p in this.PostepFinansowyPoPriorytecie)
            {
                if (p == cPozycjaPostepFinansowy) return i.ToString();
                if (p.FLAGA_DOKUMENT) i++;
            }
            return i.ToString();
        }

        private CZalacznikiLista m_objZalaczniki = null;

        /// <summary>
        /// Created on first read, so it never returns null. Inicjuj also assigns a fresh list.
        /// </summary>
        [XmlElement("ZALACZNIKI")]
        public CZalacznikiLista OZalaczniki
        {
            get
            {
                if (m_objZalaczniki == null)
                {
                    m_objZalaczniki = new CZalacznikiLista();
                }
                return m_objZalaczniki;
            }
            set
            {
                m_objZalaczniki = value;
            }
        }

        /// <summary>
        /// Appends one attachment per table row, taking NAZWA from column "name" and LP from column
        /// "valuestr". A missing column throws ArgumentException, and a DBNull cell becomes an
        /// empty string through ToString. Rows are appended to any attachments already present.
        /// </summary>
        public void InicjujZalaczniki(DataTable dataTable)
        {
            foreach (DataRow row in dataTable.Rows)
            {
                string nazwa = row["name"].ToString();
                string lp = row["valuestr"].ToString();

                CZalacznik z = new CZalacznik();
                z.NAZWA = nazwa;
                z.LP = lp;

                this.OZalaczniki.Zalaczniki.Add(z);
            }
        }

    }
}
