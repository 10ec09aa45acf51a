/*
 * Represents one row of a document listing, serialized to XML under
 * ZESTAWIENIE_DOKUMENTOW_POZYCJA. Eight boolean flags decide the row's kind: task header, task
 * document, task summary, all-tasks summary, indirect-costs header, indirect-cost document,
 * indirect-costs summary, or FLAGA_PODSUMOWANIE row. Nullable typed properties feed a grid and
 * hide amounts and dates on header and summary rows, while paired string properties carry the raw
 * fields to and from XML through CConvert. Setting KWOTA_KWAL, KWOTA_VAT, CROSS_FINANCING_DLA_FORM
 * or ZRODLA_FINANSOWANIA_DLA_FORM walks every row of PARENT.ZestawienieDokumentow. It then
 * rewrites summary rows of the listing and rows of the financing-source and financial-progress
 * tables that PARENT hands out. The XML setters only store values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using GWOPConversion;
using BravaTor;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace VelvoTra
{
   [XmlRoot( ElementName="ZESTAWIENIE_DOKUMENTOW_POZYCJA", IsNullable=false)]
   public class CZestawienieDokumentowPozycja : CWniosekPozycjaBase
    {
       public CZestawienieDokumentowPozycja()
        {
            
        }

       #region Foldery
       /// <summary>
       /// These colors are static and not readonly. Color is a struct, so
       /// KOSZTY_POSREDNIE_NAGLOWEK_KOLOR and KOSZTY_POSREDNIE_PODSUMOWANIE_KOLOR receive copies
       /// when the type is initialized, and reassigning their sources later leaves them unchanged.
       /// The copies only get the intended values because the source fields are declared above
       /// them, since static initializers run in textual order.
       /// </summary>
       public static System.Drawing.Color ZADANIE_KOLOR = System.Drawing.Color.LightGray;
       public static System.Drawing.Color ZADANIE_PODSUMOWANIE_KOLOR = System.Drawing.Color.LightSkyBlue;
       public static System.Drawing.Color ZADANIE_PODSUMOWANIE_WSZYSTKICH_KOLOR = System.Drawing.Color.SkyBlue;
       public static System.Drawing.Color KOSZTY_POSREDNIE_NAGLOWEK_KOLOR = ZADANIE_KOLOR; 
       public static System.Drawing.Color KOSZTY_POSREDNIE_PODSUMOWANIE_KOLOR = ZADANIE_PODSUMOWANIE_WSZYSTKICH_KOLOR;
       public static System.Drawing.Color PODSUMOWANIE_KOLOR = System.Drawing.Color.LightGreen;

       public static string OPIS_KOSZTY_POSREDNIE_NAGLOWEK = "Koszty pośrednie";
       

       // funkcje wykorzystywane przez metody wyliczajaca finansowanie dla i formularza
       private static string ZRODLA_FINANSOWANIA_BP = "BP";
       /// <summary>
       /// These codes, BP included, are compared case-sensitively with ZRODLA_FINANSOWANIA in
       /// WstawDoZrodelFinansowania. A document whose code matches none of the five is added to no
       /// source total.
       /// </summary>
       private static string ZRODLA_FINANSOWANIA_JST = "JST";
       private static string ZRODLA_FINANSOWANIA_FP = "FP";
       private static string ZRODLA_FINANSOWANIA_PFRON = "PFRON";
       private static string ZRODLA_FINANSOWANIA_PRYW = "PRYW";

       #endregion Foldery
       #region Pola do XMLa

       /// <summary>
       /// Row caption. ZADANIE_TEKST shows it on header and summary rows, and
       /// WyliczPodsumowanieZadania passes the task header's OPIS to PARENT to pick that task's
       /// financial-progress row.
       /// </summary>
       private string m_strOpisWiersza = "";
       [XmlElement("OPIS")]
       public string OPIS
       {
           get
           {
               return m_strOpisWiersza;
           }
           set
           {
               m_strOpisWiersza=value;
           }
       }


       /// <summary>
       /// The eight serialized FLAGA_ properties are independent booleans with plain setters. The
       /// getters below test them in their own order, so a row with several flags set is shown by
       /// whichever test comes first.
       /// </summary>
       private bool m_bFlagaZadanie =false;
       [XmlElement("FLAGA_ZADANIE")]
       public bool FLAGA_ZADANIE
       {
           get
           {
               return m_bFlagaZadanie;
           }
           set
           {
               m_bFlagaZadanie = value;
           }
       }

       /// <summary>
       /// Only rows with this flag start WyliczPodsumowanieZadania. Together with
       /// FLAGA_KOSZTY_POSREDNIE_DOKUMENT, it marks the rows counted in financing sources, cross
       /// financing, LP_DOK numbering and the Excel export.
       /// </summary>
       private bool m_bFlagaZadanieDokument = false;
       [XmlElement("FLAGA_ZADANIE_DOKUMENT")]
       public bool FLAGA_ZADANIE_DOKUMENT
       {
           get
           {
               return m_bFlagaZadanieDokument;
           }
           set
           {
               m_bFlagaZadanieDokument = value;
           }
       }

       /// <summary>
       /// WyliczPodsumowanieZadania takes the first row with this flag at or after the edited
       /// document and overwrites its totals. WyliczPodsumowanieWszystkich and the task-summaries
       /// row add up every row carrying it.
       /// </summary>
       private bool m_bFlagaZadaniePodsumowanie = false;
       [XmlElement("FLAGA_ZADANIE_PODSUMOWANIE")]
       public bool FLAGA_ZADANIE_PODSUMOWANIE
       {
           get
           {
               return m_bFlagaZadaniePodsumowanie;
           }
           set
           {
               m_bFlagaZadaniePodsumowanie = value;
           }
       }

       /// <summary>
       /// This flag is part of FLAGA_NAGLOWEK, so netto, brutto and dates are hidden. KWOTA_KWAL
       /// and KWOTA_VAT still fall through to the stored value for this row.
       /// </summary>
       private bool m_bFlagaZadaniPodsumowanieWszystkich = false;
       [XmlElement("FLAGA_ZADANIE_PODSUMOWANIE_WSZYSTKICH")]
       public bool FLAGA_ZADANIE_PODSUMOWANIE_WSZYSTKICH
       {
           get
           {
               return m_bFlagaZadaniPodsumowanieWszystkich;
           }
           set
           {
               m_bFlagaZadaniPodsumowanieWszystkich = value;
           }
       }

       /// <summary>
       /// This flag is part of JestPodsumowaniem. KWOTA_KWAL, KWOTA_VAT, netto, brutto and the
       /// issue date all return null for this row.
       /// </summary>
       private bool m_bFlagaKosztyPosrednieNaglowek = false;
       [XmlElement("FLAGA_KOSZTY_POSREDNIE_NAGLOWEK")]
       public bool FLAGA_KOSZTY_POSREDNIE_NAGLOWEK
       {
           get
           {
               return m_bFlagaKosztyPosrednieNaglowek;
           }
           set
           {
               m_bFlagaKosztyPosrednieNaglowek = value;
           }
       }



       /// <summary>
       /// Indirect-cost document rows are summed by WyliczPodsumowaniePosrednich and counted in
       /// financing sources, cross financing and LP_DOK. Editing their amounts never runs the task
       /// summary walk, because that returns unless FLAGA_ZADANIE_DOKUMENT is set.
       /// </summary>
       private bool m_bFlagaKosztyPosrednieDokument= false;
       [XmlElement("FLAGA_KOSZTY_POSREDNIE_DOKUMENT")]
       public bool FLAGA_KOSZTY_POSREDNIE_DOKUMENT
       {
           get
           {
               return m_bFlagaKosztyPosrednieDokument;
           }
           set
           {
               m_bFlagaKosztyPosrednieDokument = value;
           }
       }

       /// <summary>
       /// KWOTA_KWAL and KWOTA_VAT return the stored total for this row, even though
       /// JestPodsumowaniem is true. WyliczPodsumowanieWszystkich also adds this row in alongside
       /// the task summaries.
       /// </summary>
       private bool m_bFlagaKosztyPosredniePodsumowanie = false;
       [XmlElement("FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE")]
       public bool FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE
       {
           get
           {
               return m_bFlagaKosztyPosredniePodsumowanie;
           }
           set
           {
               m_bFlagaKosztyPosredniePodsumowanie = value;
           }
       }

       /// <summary>
       /// Like the indirect-costs summary, this row shows its stored KWOTA_KWAL and KWOTA_VAT but
       /// hides netto, brutto, the issue date and payment dates.
       /// </summary>
       private bool m_bFlagaPodsumowanie = false;
       [XmlElement("FLAGA_PODSUMOWANIE")]
       public bool FLAGA_PODSUMOWANIE
       {
           get
           {
               return m_bFlagaPodsumowanie;
           }
           set
           {
               m_bFlagaPodsumowanie = value;
           }
       }

       

       /// <summary>
       /// tresc dokumenty (RACHUNEK 1234)
       /// </summary>
       private string m_strTrescWiersza = "";
       /// <summary>
       /// Shown in brackets after OPIS in ZADANIE_TEKST for task header rows.
       /// </summary>
       [XmlElement("TRESC")]
       public string TRESC
       {
           get
           {
               return m_strTrescWiersza;
           }
           set
           {
               m_strTrescWiersza=value;
           }

       }


       /// <summary>
       /// The ZADANIE_TEKST setter also writes here, so a grid edit of that column lands in
       /// NUMER_DOKUMENTU whatever the row kind.
       /// </summary>
       private string m_strNumerDokumentu = "";
       [XmlElement("NUMER_DOKUMENTU")]
       public string NUMER_DOKUMENTU
       {
           set
           {
               m_strNumerDokumentu = value;
           }
           get
           {
               return m_strNumerDokumentu;
           }
       }

       private string m_strNumerInny = "";
       [XmlElement("NUMER_INNY")]
       public string NUMER_INNY
       {
           set
           {
               m_strNumerInny = value;
           }
           get
           {
               return m_strNumerInny;
           }
       }



       /// <summary>
       /// Defaults to the moment the row object is created, so a row that is never given a date
       /// still carries and serializes that timestamp.
       /// </summary>
       private System.DateTime m_dDataWystawienia = DateTime.Now;
       // ta właściwość jest używana do wyśwetlenia na gridzie gdzie jest właściwość NullableToStringConverter co powoduje, że datetime 1900 jest skracany do 1900 co nie jest najładniejsze
       [System.Xml.Serialization.XmlIgnore]
       public System.Nullable<System.DateTime> DOKUMENT_DATA_WYSTAWIENIA
       {
           set
           {
               // Convert.ToDateTime on a null value gives DateTime.MinValue, so clearing the cell
               // stores that value rather than no date.
               m_dDataWystawienia = System.Convert.ToDateTime(value);
           }
           get
           {
               // Header and summary rows show an empty cell. The stored date is kept and still
               // written by DOKUMENT_DATA_WYSTAWIENIA_2_XML.
               if (FLAGA_NAGLOWEK | JestPodsumowaniem)
               {
                   return null;
               }
               else
               {
                   
                   return new System.Nullable<DateTime>(m_dDataWystawienia);
               }
           }
       }

       /// <summary>
       /// XML form of the same field, converted by CConvert. Unlike the grid property, it returns
       /// the stored value for every row kind.
       /// </summary>
       [System.Xml.Serialization.XmlElement("DOKUMENT_DATA_WYSTAWIENIA")]
       public string DOKUMENT_DATA_WYSTAWIENIA_2_XML
       {

           set
           {
               m_dDataWystawienia = GWOPConversion.CConvert.StringToDate(value);
           }
           get
           {
               return GWOPConversion.CConvert.DateToString(m_dDataWystawienia);
           }
       }

       ///<summary>
       ///używane w custom grid do zaprezentowania wybranaego zadania. Dodano wartość zadania aby wyraźnie mogącej się rozszerzyć nazwy kategorii odróznic kat od zadan
       ///</summary>
       [XmlIgnore]
       public string ZADANIE_TEKST
       {
           get
           {
               // A task header with OPIS "Zadanie 1" and TRESC "ABC" yields "Zadanie 1 (ABC)".
               // OPIS is joined into the format string and TRESC fills {0}.
               if (FLAGA_ZADANIE)
               {
                   return (string.Format(m_strOpisWiersza +" ({0})",m_strTrescWiersza));
               }
               else if (this.FLAGA_ZADANIE_PODSUMOWANIE | this.FLAGA_ZADANIE_PODSUMOWANIE_WSZYSTKICH | this.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK | this.FLAGA_PODSUMOWANIE | this.FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE)
               {
                   return m_strOpisWiersza;
               }
               else
               {
                   return m_strNumerDokumentu;
               }
           }
           set
           {
               // The setter ignores the row kind and always writes NUMER_DOKUMENTU. Editing a
               // header's cell therefore does not change the OPIS its getter shows.
               m_strNumerDokumentu  = value;
           }
       }


       /// <summary>
       /// Grid text for payment dates, blank on header and summary rows. A single dated entry shows
       /// ToShortDateString in the current culture, an empty list shows "&lt;edytuj&gt;", and
       /// several entries or one entry without DATA show "&lt;pokaż&gt;".
       /// </summary>
       [XmlIgnore]
       /// <summary>
       /// wyswietla wiersze z datą
       /// </summary>
       public string DATA_ZAPLATY_TEKST
       {
           get
           {
               if (this.FLAGA_NAGLOWEK | JestPodsumowaniem|this.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK| this.FLAGA_PODSUMOWANIE)
               {
                   return "";
               }
               else
               {
                   if (this.DataZaplaty.Count == 1)
                   {
                       if (DataZaplaty[0].DATA.HasValue)
                       {
                           return DataZaplaty[0].DATA.Value.ToShortDateString();
                       }
                   }
                   if (this.DataZaplaty.Count == 0)
                   {
                       return "<edytuj>";
                   }
                   return "<pokaż>";
               }
           }
       }

       /// <summary>
       /// Wersja do XLS
       /// </summary>
       [XmlElement("DOKUMENT_DATA_ZAPLATY")]
       public string DATA_ZAPLATY_TEKST_2_XLS
       {
           // Payment dates reach XML through this DOKUMENT_DATA_ZAPLATY string, because
           // DataZaplaty and DataZaplaty2XML are XmlIgnore. The text is split on ';' and each
           // piece goes through the DATA_2_XLS setter of a new CDataPozycja: "a;b" adds two
           // entries, "" adds none. The list is not cleared first, so each assignment appends to
           // what DataZaplaty already holds.
           set
           {
               char[] separator = new char[1];
               separator[0]=';';
               if (value != "")
               {
                   System.Array myarry = value.Split(separator);
                   for (int i = 0; i < myarry.Length; i++)
                   {
                       string myStr = myarry.GetValue(i).ToString();
                       CDataPozycja myPozycja = new CDataPozycja();
                       myPozycja.DATA_2_XLS = myStr;
                       this.DataZaplaty.Add(myPozycja);

                   }
               }
           }
           // Blank for header and summary rows and for an empty list. One entry with DATA goes
           // through CConvert.NullableDateToString, and one without DATA returns its own
           // DATA_2_XLS text. Several entries are joined with ';' and the trailing separator is
           // cut: entries X and Y build "X;Y;" and return "X;Y", the same separator the setter
           // splits on.
           get
           {
               if (this.FLAGA_NAGLOWEK | JestPodsumowaniem | this.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK | this.FLAGA_PODSUMOWANIE)
               {
                   return "";
               }
               else
               {
                   if ((this.DataZaplaty.Count == 0))
                   {
                       return "";

                   }
                   else if (this.DataZaplaty.Count == 1)
                   {
                       if (DataZaplaty[0].DATA.HasValue)
                       {
                           return CConvert.NullableDateToString(DataZaplaty[0].DATA);
                       }
                   }
                   if (this.DataZaplaty.Count == 1)
                   {
                       return DataZaplaty[0].DATA_2_XLS;
                   }
                   if (this.DataZaplaty.Count > 1)
                   {
                       string myret = "";
                       foreach (CDataPozycja myPozyzja in DataZaplaty)
                       {
                           myret = myret + myPozyzja.DATA_2_XLS + ";";
                       }
                       return myret.Substring(0, myret.Length - 1);
                   }


                   return "<edytuj>";

               }
           }
       }

       private void _XLS()
       {
           throw new Exception("The method or operation is not implemented.");
           
       }


       /// <summary>
       /// Created lazily by the DataZaplaty getter. Assigning null through the setter makes the
       /// next read start a fresh empty list.
       /// </summary>
       private List<CDataPozycja> m_listDataZaplaty;

       [XmlIgnore]
       public List<CDataPozycja> DataZaplaty
       {
           get
           {
               if (m_listDataZaplaty == null)
               {
                   m_listDataZaplaty = new List<CDataPozycja>();
               }
               return m_listDataZaplaty; ;
           }
           set
           {
               m_listDataZaplaty = value;
           }
       }

       /// <summary>
       /// właściwość używana do samego pliku XML
       /// </summary>
       [XmlIgnore]
       public CDataPozycja[] DataZaplaty2XML
       {
           // Returns a new array filled from the list, so replacing slots in it does not alter
           // DataZaplaty.
           get
           {
               CDataPozycja[] ret = new CDataPozycja[DataZaplaty.Count];
               DataZaplaty.CopyTo(ret);
               return ret;
           }
           set
           {
               // A null array leaves the list unchanged. Any other array empties the list and
               // refills it in array order.
               if (value == null) return; 
               CDataPozycja[] val = (CDataPozycja[])value;
               DataZaplaty.Clear();
               foreach (CDataPozycja pozycja in val)
               {
                   this.DataZaplaty.Add(pozycja);
               }
           }
       }


       private string m_strNazwaTowaru = "";
       [XmlElement("NAZWA_TOWARU")]
       public string NAZWA_TOWARU
       {
           get
           {
               return m_strNazwaTowaru;
           }
           set
           {
               m_strNazwaTowaru = value;
           }
       }
       #region Flaga Cross
       /// <summary>
       /// Stored cross-financing flag. It is forced to false whenever CROSS_FINANCING or
       /// CROSS_FINANCING_2_XLS is read on a row with any header or summary flag.
       /// </summary>
       private bool m_bCrossFinancing ;


       /// <summary>
       /// Zeruje cross flage bo nie potrzebne jest przy danych issues
       /// </summary>
       private void ZerujFlageCross()
       {

           // The reset writes the field, so it lasts beyond the read. Rows flagged only as task or
           // indirect-cost documents keep a true value.
           if (FLAGA_KOSZTY_POSREDNIE_NAGLOWEK | FLAGA_ZADANIE | FLAGA_PODSUMOWANIE | FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE | FLAGA_ZADANIE_PODSUMOWANIE | FLAGA_ZADANIE_PODSUMOWANIE_WSZYSTKICH)
           {
               m_bCrossFinancing = false;
           }
       }
       [XmlElement("CROSS_FINANCING")]
       public bool CROSS_FINANCING
       {
           get
           {
               // Reading has a side effect: it clears the flag first on header and summary rows.
               // The XML output and WyliczPodsumowanieCross therefore see true only where
               // ZerujFlageCross allows it.
               this.ZerujFlageCross();
               return m_bCrossFinancing;


           }
           set
           {
               m_bCrossFinancing = value;
           }
       }

       /// <summary>
       /// Używane do issues files
       /// </summary>
       [XmlIgnore]
       public string CROSS_FINANCING_2_XLS
       {
           get
           {
               ZerujFlageCross();
               return CConvert.BoolToString(m_bCrossFinancing);
           }
           set
           {
               // Stores the parsed flag without re-totalling cross financing, unlike
               // CROSS_FINANCING_DLA_FORM.
               m_bCrossFinancing = CConvert.StringToBool(value);
           }
       }

       /// <summary>
       /// Używane do formularza
       /// </summary>
       [XmlIgnore]
       public bool CROSS_FINANCING_DLA_FORM
       {
           // The getter goes through CROSS_FINANCING, so it clears the flag on header and summary
           // rows as well.
           get { return this.CROSS_FINANCING; }
           // Stores the flag, then re-sums every cross-financed document's KWOTA_KWAL into the
           // cross row from PARENT, so the form's total changes at once.
           set
           {
               m_bCrossFinancing = value;
               WyliczPodsumowanieCross();
           }
       }
       #endregion Flaga Cross
       /// <summary>
       /// Groups the task header, task summary and all-tasks summary flags. Most display getters
       /// return null or blank when this or JestPodsumowaniem is true.
       /// </summary>
       [XmlIgnore]
       private bool FLAGA_NAGLOWEK
       {
           get
           {

               return (this.FLAGA_ZADANIE_PODSUMOWANIE | this.FLAGA_ZADANIE | this.FLAGA_ZADANIE_PODSUMOWANIE_WSZYSTKICH);
           }
       }
       /// <summary>
       /// Netto and brutto are only shown and stored. No setter recomputes any total from them.
       /// </summary>
       private decimal m_dKwotaNetto= System.Convert.ToDecimal(0);
       [XmlIgnore]
       public System.Nullable<decimal> KWOTA_NETTO
       {
           set
           {
               // Convert.ToDecimal turns a null from the grid into 0.
               m_dKwotaNetto = System.Convert.ToDecimal(value);
           }
           get
           {
               // Header and summary rows get null so the cell is empty. KWOTA_NETTO_2_XML still
               // writes the stored number.
               if ((this.FLAGA_NAGLOWEK | JestPodsumowaniem))
               {
                   return null;
               }
               else
               {
                   return new System.Nullable<decimal>(m_dKwotaNetto);
               }
           }
       }
       /// <summary>
       /// The XML setter only parses and stores; loading a value this way recomputes nothing.
       /// </summary>
       [XmlElement("KWOTA_NETTO")]
       public string KWOTA_NETTO_2_XML
       {

           set
           {
               m_dKwotaNetto = GWOPConversion.CConvert.StringToDecimal(value);
           }
           get
           {
               return GWOPConversion.CConvert.DecimalToString(m_dKwotaNetto);
           }
       }

       private decimal m_dKwotaBrutto = System.Convert.ToDecimal(0);
       [XmlIgnore]
       public System.Nullable<decimal> KWOTA_BRUTTO
       {
           set
           {
               m_dKwotaBrutto = System.Convert.ToDecimal(value);
           }
           get
           {
               if ((this.FLAGA_NAGLOWEK | JestPodsumowaniem))
               {
                   return null;
               }
               else
               {
                   return new System.Nullable<decimal>(m_dKwotaBrutto);
               }
           }
       }

       [XmlElement("KWOTA_BRUTTO")]
       public string KWOTA_BRUTTO_2_XML
       {

           set
           {
               m_dKwotaBrutto = GWOPConversion.CConvert.StringToDecimal(value);
           }
           get
           {
               return GWOPConversion.CConvert.DecimalToString(m_dKwotaBrutto);
           }
       }

       /// <summary>
       /// Every total in this class is built from this field. On summary rows it holds what the
       /// recalculation methods wrote straight into the field, which they can do because all rows
       /// share this type, so no setter cascade runs on the summary row itself.
       /// </summary>
       private decimal m_dKwotaKwal = System.Convert.ToDecimal(0);


       /// <summary>
       /// True for the indirect-costs header, indirect-costs summary and FLAGA_PODSUMOWANIE rows.
       /// </summary>
       [XmlIgnore]
       private bool JestPodsumowaniem
       {
           get { return (FLAGA_KOSZTY_POSREDNIE_NAGLOWEK | FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE | FLAGA_PODSUMOWANIE); }
       }
       [XmlIgnore]
       public System.Nullable<decimal> KWOTA_KWAL
       {
           // After storing, the order matters. The task summary and indirect-costs totals are
           // rebuilt before WyliczPodsumowanieWszystkich, which adds up summary rows and must see
           // their fresh values. Financing sources and cross financing read document rows'
           // KWOTA_KWAL and do not depend on the summaries. A null value stores 0.
           set
           {
               m_dKwotaKwal = System.Convert.ToDecimal(value);
               WyliczPodsumowanieZadania();
               WyliczPodsumowaniePosrednich();
               WyliczPodsumowanieWszystkich();
               WstawDoZrodelFinansowania();
               WyliczPodsumowanieCross();

           }
           // Indirect-costs summary and FLAGA_PODSUMOWANIE rows return their total, while task
           // headers and the indirect-costs header return null. Any other kind, task summary and
           // all-tasks summary included, returns the stored amount.
           get
           {
               if (this.FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE | FLAGA_PODSUMOWANIE)
               {
                   return m_dKwotaKwal;
               }
               else if (FLAGA_ZADANIE | JestPodsumowaniem)
               {
                   return null;
               }
               else
               {
                   return new System.Nullable<decimal>(m_dKwotaKwal);
               }
           }
       }


       /// <summary>
       /// Recomputes all five source totals from scratch on each call by grouping document rows on
       /// ZRODLA_FINANSOWANIA and summing their KWOTA_KWAL. Example: documents BP 100, BP 20, JST
       /// 30 and one coded "X" give BP 120, JST 30 and 0 for FP, PFRON and PRYW, and "X" is counted
       /// nowhere. Every source row from PARENT is overwritten, so a source with no documents is
       /// reset to 0.
       /// </summary>
       private void WstawDoZrodelFinansowania()
       {
           decimal m_dBP = 0;
           decimal m_dJST= 0;
           decimal m_dFP= 0;
           decimal m_dPFRON = 0;
           decimal m_dPRYW=0;
           foreach (CZestawienieDokumentowPozycja poz in PARENT.ZestawienieDokumentow)
           {
               if ((poz.FLAGA_KOSZTY_POSREDNIE_DOKUMENT | poz.FLAGA_ZADANIE_DOKUMENT))
               {
                   if (poz.ZRODLA_FINANSOWANIA==ZRODLA_FINANSOWANIA_BP)
                   {
                        m_dBP =m_dBP+System.Convert.ToDecimal(poz.KWOTA_KWAL);
                   }
                   if (poz.ZRODLA_FINANSOWANIA == ZRODLA_FINANSOWANIA_JST)
                   {
                       m_dJST = m_dJST + System.Convert.ToDecimal(poz.KWOTA_KWAL);
                   }
                   if (poz.ZRODLA_FINANSOWANIA == ZRODLA_FINANSOWANIA_FP)
                   {
                       m_dFP = m_dFP + System.Convert.ToDecimal(poz.KWOTA_KWAL);
                   }
                   if (poz.ZRODLA_FINANSOWANIA == ZRODLA_FINANSOWANIA_PFRON)
                   {
                       m_dPFRON = m_dPFRON + System.Convert.ToDecimal(poz.KWOTA_KWAL);
                   }
                   if (poz.ZRODLA_FINANSOWANIA == ZRODLA_FINANSOWANIA_PRYW)
                   {
                       m_dPRYW = m_dPRYW + System.Convert.ToDecimal(poz.KWOTA_KWAL);
                   }

                 
               }
           }
           {
               CZrodlaFinansowaniaPozycja myPozyzja = PARENT.DajWierszBP();
               myPozyzja.WARTOSC_OKRES_ROZLICZENIOWY = m_dBP;
           }
           {
               // The JST total goes to the row returned by DajWierszBJS.
               CZrodlaFinansowaniaPozycja myPozyzja = PARENT.DajWierszBJS();
               myPozyzja.WARTOSC_OKRES_ROZLICZENIOWY = m_dJST;
           }
           {
               CZrodlaFinansowaniaPozycja myPozyzja = PARENT.DajWierszFP();
               myPozyzja.WARTOSC_OKRES_ROZLICZENIOWY = m_dFP; 
           }
           {
               CZrodlaFinansowaniaPozycja myPozyzja = PARENT.DajWierszPFRON();
               myPozyzja.WARTOSC_OKRES_ROZLICZENIOWY = m_dPFRON;
           }
           {
               CZrodlaFinansowaniaPozycja myPozyzja = PARENT.DajWierszPRW();
               myPozyzja.WARTOSC_OKRES_ROZLICZENIOWY = m_dPRYW;
           }
            
           
       }

       /// <summary>
       /// Sums KWOTA_KWAL of document rows whose CROSS_FINANCING is true and writes the sum to
       /// WYDATKI_OKRES of the cross row from PARENT. With no document marked, it writes 0.
       /// </summary>
       private void  WyliczPodsumowanieCross()
       {

           decimal  m_dWartosc = 0;

           foreach (CZestawienieDokumentowPozycja poz in PARENT.ZestawienieDokumentow)
           {
               if ((poz.FLAGA_KOSZTY_POSREDNIE_DOKUMENT | poz.FLAGA_ZADANIE_DOKUMENT))
               {
                   if(poz.CROSS_FINANCING)
                   {
                       m_dWartosc = m_dWartosc + System.Convert.ToDecimal(poz.KWOTA_KWAL);
                   }
                   
               }
           }
           {
               CPostepFinansowyPozycja myPozyzja = PARENT.DajWierszPostepFinansowy_Cross();
               myPozyzja.WYDATKI_OKRES = m_dWartosc;
           }
           
       }
       
       /// <summary>
       /// Zeroes the row from DajWierszZestawienieDokumentowPodsumowanieWszystkich and re-sums
       /// every task-summary and indirect-costs-summary row into it, so repeated calls do not
       /// accumulate. Example: task summaries 150 and 80 plus an indirect summary 40 give 270. Only
       /// the VAT part is passed on, to the VAT financial-progress row.
       /// </summary>
       private void WyliczPodsumowanieWszystkich()
       {
           CZestawienieDokumentowPozycja myPozycja = PARENT.DajWierszZestawienieDokumentowPodsumowanieWszystkich();
           myPozycja.m_dKwotaKwal = 0;
           myPozycja.m_dKwotaVAT = 0;
           foreach (CZestawienieDokumentowPozycja poz in PARENT.ZestawienieDokumentow)
           {
               if (poz.FLAGA_ZADANIE_PODSUMOWANIE | poz.FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE)
               {
                   myPozycja.m_dKwotaKwal += poz.m_dKwotaKwal;
                   myPozycja.m_dKwotaVAT += poz.m_dKwotaVAT;
               }
           }
           {
               CPostepFinansowyPozycja myPozyzja = PARENT.DajWierszPostepFinansowy_VAT();
               myPozyzja.WYDATKI_OKRES = myPozycja.m_dKwotaVAT;
           }
 
           
       }
       /// <summary>
       /// Zeroes the row from DajWierszZestawienieDokumentowPodsumowaniePosrednich, then re-sums
       /// Kwal and VAT of every indirect-cost document into it. The Kwal total goes on to the
       /// indirect-costs progress row. This runs on each amount change, whichever row was edited.
       /// </summary>
       private void WyliczPodsumowaniePosrednich()
       {
           CZestawienieDokumentowPozycja myRazem = PARENT.DajWierszZestawienieDokumentowPodsumowaniePosrednich();
           myRazem.m_dKwotaKwal = 0;
           myRazem.m_dKwotaVAT = 0;
           foreach (CZestawienieDokumentowPozycja poz in PARENT.ZestawienieDokumentow)
           {
               if(poz.FLAGA_KOSZTY_POSREDNIE_DOKUMENT)
               {
                   myRazem.m_dKwotaVAT += poz.m_dKwotaVAT;
                   myRazem.m_dKwotaKwal += poz.m_dKwotaKwal;
               }
           }
           {
               CPostepFinansowyPozycja myPozyzja = PARENT.DajWierszPostepFinansowy_KosztyPosrednie();
               myPozyzja.WYDATKI_OKRES = System.Convert.ToDecimal(myRazem.m_dKwotaKwal);
           }
       }

       /// <summary>
       /// twórz podsumowanie zadania
       /// </summary>
       private void WyliczPodsumowanieZadania()
       {
           // Any row that is not a task document returns here and leaves task summaries as they
           // are.
           if(! this.FLAGA_ZADANIE_DOKUMENT)
           {
               return;
           }
           // Walks back from this row to the nearest FLAGA_ZADANIE header. The loop stops before
           // index 0, so if no header is found the start index stays 0.
           int m_iFlagaLeft = PARENT.ZestawienieDokumentow.IndexOf(this);
           int m_iZadanieLeftIndex = 0;
           for (int i = m_iFlagaLeft; i > 0;i-- )
           {
               CZestawienieDokumentowPozycja myPozycja = PARENT.ZestawienieDokumentow[i];
               if(myPozycja.FLAGA_ZADANIE)
               {
                   m_iZadanieLeftIndex = i;
                   break;
               }

           }
           // Walks forward from this row to the first FLAGA_ZADANIE_PODSUMOWANIE row, which is
           // treated as this task's summary.
           int m_iFlagaRightIndex = 0;
           CZestawienieDokumentowPozycja m_PrawaPozycja=null ;
           for (int i = m_iFlagaLeft; i > 0;i++ )
           {
               m_PrawaPozycja = PARENT.ZestawienieDokumentow[i];
               if (m_PrawaPozycja.FLAGA_ZADANIE_PODSUMOWANIE)
               {
                   m_iFlagaRightIndex = i;
                   break;
               }

           }
           // The summary is zeroed and rebuilt from every row from the header up to, but not
           // including, the summary, with the header's own stored amounts included. Example:
           // header at 1, documents at 2 and 3 with 100 and 50, summary at 4. The header index is
           // 1, the summary index is 4, and rows 1 to 3 give 0+100+50 = 150.
           m_PrawaPozycja.m_dKwotaKwal = 0;
           m_PrawaPozycja.m_dKwotaVAT = 0;

           for(int i = m_iZadanieLeftIndex;i<m_iFlagaRightIndex;i++)
           {
               CZestawienieDokumentowPozycja myL = PARENT.ZestawienieDokumentow[i];
               m_PrawaPozycja.m_dKwotaKwal = m_PrawaPozycja.m_dKwotaKwal + myL.m_dKwotaKwal;
               m_PrawaPozycja.m_dKwotaVAT = m_PrawaPozycja.m_dKwotaVAT + myL.m_dKwotaVAT;
               

           }
           // The header's OPIS selects the task's financial-progress row, which receives the Kwal
           // total.
           CZestawienieDokumentowPozycja myLN = PARENT.ZestawienieDokumentow[m_iZadanieLeftIndex];

           CPostepFinansowyPozycja myPozyzja = PARENT.DajWierszPostepFinansowy_Zadanie(myLN.OPIS);
           myPozyzja.WYDATKI_OKRES = m_PrawaPozycja.m_dKwotaKwal;

           // Afterwards, the task-summaries row is rebuilt as the sum of all task summary rows, so
           // an edit in one task also updates this combined total.
           CZestawienieDokumentowPozycja myPozyzjaP = PARENT.DajWierszZestawienieDokumentowPodsumowanieZadan();
           myPozyzjaP.m_dKwotaKwal = 0;
           myPozyzjaP.m_dKwotaVAT = 0;
           foreach (CZestawienieDokumentowPozycja poz in PARENT.ZestawienieDokumentow)
           {
               if (poz.FLAGA_ZADANIE_PODSUMOWANIE)
               {
                   myPozyzjaP.m_dKwotaKwal += poz.m_dKwotaKwal;
                   myPozyzjaP.m_dKwotaVAT += poz.m_dKwotaVAT;
               }
           }
           
       }

       /// <summary>
       /// Only stores the parsed amount; no summary, source or progress row is recomputed from
       /// here.
       /// </summary>
       [XmlElement("KWOTA_KWAL")]
       public string KWOTA_KWAL_2_XML
       {

           set
           {
               m_dKwotaKwal = GWOPConversion.CConvert.StringToDecimal(value);
           }
           get
           {
               return GWOPConversion.CConvert.DecimalToString(m_dKwotaKwal);
           }
       }


       private decimal m_dKwotaVAT = System.Convert.ToDecimal(0);
       [XmlIgnore]
       public System.Nullable<decimal> KWOTA_VAT
       {
           // Re-runs the three summary walks in the same order as KWOTA_KWAL. Financing sources
           // and cross financing are skipped because they use only KWOTA_KWAL.
           set
           {
               m_dKwotaVAT = System.Convert.ToDecimal(value);
               WyliczPodsumowanieZadania();
               WyliczPodsumowaniePosrednich();
               WyliczPodsumowanieWszystkich();
           }
           get
           {
               // Same outcome as KWOTA_KWAL: null only for task headers and the indirect-costs
               // header, and the stored VAT for every other kind, summaries included.
               if (this.FLAGA_KOSZTY_POSREDNIE_PODSUMOWANIE | FLAGA_PODSUMOWANIE)
               {
                   return m_dKwotaVAT;
               }
               else if(this.FLAGA_ZADANIE | this.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK)
               {
                   return null;
               }
               else
               {
                   return new System.Nullable<decimal>(m_dKwotaVAT);
               }
           }
       }

       [XmlElement("KWOTA_VAT")]
       public string KWOTA_VAT_2_XML
       {

           set
           {
               m_dKwotaVAT = GWOPConversion.CConvert.StringToDecimal(value);
           }
           get
           {
               return GWOPConversion.CConvert.DecimalToString(m_dKwotaVAT);

           }
       }

       
       /// <summary>
       /// Setting this plain XML property does not re-total the financing sources;
       /// ZRODLA_FINANSOWANIA_DLA_FORM does.
       /// </summary>
       private string m_strZrodlaFinansowania="";
       [XmlElement("ZRODLA_FINANSOWANIA")]
       public string ZRODLA_FINANSOWANIA
       {
           set
           {
               m_strZrodlaFinansowania = value;
           }
           get
           {
               return m_strZrodlaFinansowania;
           }
       }

       [XmlIgnore]
       public string ZRODLA_FINANSOWANIA_DLA_FORM
       {

           // Stores the code, then recomputes all five source totals, so changing a code moves the
           // row's amount from one source to another straight away.
           set
           {
               m_strZrodlaFinansowania = value;
               WstawDoZrodelFinansowania();
           }
           get
           {
               return m_strZrodlaFinansowania;
           }
       }


       private string m_strLPRaport = "";
       [XmlElement("LP_DLA_RAPORT")]
       public string LP_DLA_RAPORT
       {
           set
           {
               m_strLPRaport = value;
           }
           get
           {
               return m_strLPRaport;
           }

       }

       /// <summary>
       /// True for task headers, task documents, the indirect-costs header and indirect-cost
       /// documents, so summary rows are left out of the export.
       /// </summary>
       public bool  EksportujDoExcela()
       {

           return FLAGA_ZADANIE | FLAGA_ZADANIE_DOKUMENT | FLAGA_KOSZTY_POSREDNIE_NAGLOWEK | FLAGA_KOSZTY_POSREDNIE_DOKUMENT;

       }

       /// <summary>
       /// Always reflects PARENT's ZESTAWIENIE_DOKUMENTOW_RPW_FLAGA. The empty setter is there
       /// because XmlSerializer only writes public read/write properties; a value read from XML is
       /// discarded.
       /// </summary>
       [XmlElement("RPW_FLAGA")]
       public bool RPW_FLAGA
       {
           get { return this.PARENT.ZESTAWIENIE_DOKUMENTOW_RPW_FLAGA; }
           set { }
       }

       /// <summary>
       /// 1-based position of this row among task and indirect-cost document rows, in list order,
       /// or "" for any other row. Example: with header, doc, doc, summary, indirect header, doc,
       /// the last doc passes two earlier documents and gets "3".
       /// </summary>
       [XmlIgnore]
       public string LP_DOK
       {
           get
           {
               if (!(this.FLAGA_KOSZTY_POSREDNIE_DOKUMENT | FLAGA_ZADANIE_DOKUMENT))
               {
                   return "";
               }
               int k = 1;
               foreach (CZestawienieDokumentowPozycja poz in this.PARENT.ZestawienieDokumentow)
               {
                   if (this.PARENT.ZestawienieDokumentow.IndexOf(poz) >= PARENT.ZestawienieDokumentow.IndexOf(this))
                   {
                       return k.ToString();
                   }
                   else
                   {
                       if (poz.FLAGA_KOSZTY_POSREDNIE_DOKUMENT | poz.FLAGA_ZADANIE_DOKUMENT)
                       {
                           k = k + 1;
                       }
                   }
               }
               return "";
           }
       }
       #endregion Pola do XMLa
    }
}
