/*
 * Builds payment-request XML files in the KSI schemas from an in-memory application object. Three
 * export methods each fill one WniosekPlatnosc object: the header first, then payment amounts,
 * schedule, supporting documents and financing sources, and in the two IG variants the project
 * indicators. Each method then wraps that object in a one-element Dokumenty array and writes it to
 * disk with XmlSerializer. EksportDoKSI_IG_v2 and EksportDoKSI reach the KSI_153_v2 types, while
 * EksportDoKSI_IG_v1 uses the KSI_153_v1 types with a reduced set of sections. KwartalPoNapisie
 * and AddToObjectTable are shared helpers for quarter numbers and for growing date arrays. No
 * fields are shared, so each call stands on its own.
 */
using System.IO;
using System;
using System.Xml.Serialization;

namespace GWOPImpExp
{
    /// <summary>
    /// Holds only static methods and declares no fields, so calls can be made in any order and
    /// never affect one another.
    /// </summary>
    public class KSIExpImp
    {
        #region Funkcje wspomagające
        /// <summary>
        /// Maps a quarter written as a Roman numeral to its number. The == comparisons are ordinal
        /// and case-sensitive, so "I", "II" and "III" give 1, 2 and 3. Every other input falls
        /// through to 4, including "IV", "ii", an empty string and null. The sbyte result matches
        /// the Kwartal field it is assigned to.
        /// </summary>
        public static sbyte KwartalPoNapisie(string p)
        {
            if (p == "I") return 1;
            if (p == "II") return 2;
            if (p == "III") return 3;
            // Reached for any text other than the three exact matches above, so a typo is silently
            // exported as quarter 4 instead of raising an error.
            return 4;
        }
        #endregion

        #region WNP
        /// <summary>
        /// Eksport wniosku o płatność v2
        /// </summary>
        /// <param name="FileName">nazwa pliku</param>
        /// <param name="cWniosek">wniosek o płatność</param>
        /// <param name="cSlownikProdukt">słownik produktów</param>
        /// <param name="cSlownikRezultat">słownik rezultatów</param>
        static public void EksportDoKSI_IG_v2(string FileName, GWPIGObj.CWniosek cWniosek, OMDictionaries.CSlownik cSlownikProdukt, OMDictionaries.CSlownik cSlownikRezultat)
        {
            // aktywacja kropki
            if (!FileName.ToUpper().Contains(".XML"))
                FileName += ".xml";

            // At this point FileName already has ".xml" appended unless its upper-cased form
            // contains ".XML" anywhere. So "raport" becomes "raport.xml" and "a.Xml" is kept, but
            // "a.xml.bak" is also kept as is. The other two export methods use the name exactly as
            // given.
            KSI_153_v2.Dokumenty doc = new KSI_153_v2.Dokumenty();
            // Creation date is today's local date with the time part set to midnight, built from
            // the year, month and day of DateTime.Now.
            doc.dataUtworzenia = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // Fixed identifier of the sending system, shared with EksportDoKSI_IG_v1; EksportDoKSI
            // writes a different constant.
            doc.idSystemuLokalnego = "LSI.0020";
            // The wrapper always carries exactly one request; slot 0 is filled near the end, once
            // wnp is complete.
            doc.WniosekPlatnosc = new KSI_153_v2.WniosekPlatnosc[1];

            KSI_153_v2.WniosekPlatnosc wnp = new KSI_153_v2.WniosekPlatnosc();

            // naglowek
            wnp.Naglowek = new KSI_153_v2.TNaglowek();
            // Header text fields are copied straight from the beneficiary and project sub-objects,
            // so those sub-objects must be set before export or the member access throws
            // NullReferenceException.
            wnp.Naglowek.NazwaBeneficjenta = cWniosek.OBeneficjent.BENEFICJENT_NAZWA;
            // Replace removes every "WND-" in the text, not only a leading one, and then "-00" is
            // appended; for example "WND-ABC-1" becomes "ABC-1-00".
            wnp.Naglowek.NumerUmowyDec = Convert.ToString(cWniosek.OProjekt.PROJEKT_NUMER).Replace("WND-", "") + "-00";
            // The annex number is filled only when PROJEKT_NUMER_UMOWY_NR is anything but the
            // exact text "00", and then "UDA-" is stripped from it. Otherwise NumerAneksuZmiany
            // stays unset.
            if (cWniosek.OProjekt.PROJEKT_NUMER_UMOWY_NR != "00")
                wnp.Naglowek.NumerAneksuZmiany = Convert.ToString(cWniosek.OProjekt.PROJEKT_NUMER_UMOWY).Replace("UDA-","");
            // The request number is stored without its "WNP-" prefix. The next line rebuilds the
            // local id by adding the prefix back, so "WNP-7" gives number "7" and local id
            // "WNP-7". An input without the prefix still gets one in the local id.
            wnp.Naglowek.NumerWnioskuPlatn = cWniosek.INSTYTUCJE_NUMER_WNIOSKU.Replace("WNP-", "");
            wnp.Naglowek.LokalnyIdWnioskuPlatn = "WNP-" + wnp.Naglowek.NumerWnioskuPlatn;
            // Institution id is a fixed code for this export, different from the one written by
            // EksportDoKSI.
            wnp.Naglowek.IdInstytucji = "MRRDKI";
            // The local contract id is always a single space character rather than null or an
            // empty string.
            wnp.Naglowek.LokalnyIdUmowyDec = " ";
            wnp.Naglowek.NIPBeneficjenta = cWniosek.INSTYTUCJE_NIP;
            // Variant 2 goes with the KSI_153_v2 types used here; EksportDoKSI_IG_v1 writes
            // variant 1.
            wnp.Naglowek.WariantTypuDokumentu = 2;
            wnp.Naglowek.TypDokumentu = "WNKPLA"; // wniosek o platnosc

            // sekcja: wnioskiPlatnicze
            wnp.WniosekPlatniczy = new KSI_153_v2.TWniosekPlatniczy();
            // The final-payment flag is T only when the project payment kind equals
            // CProjekt.PLATNOSC_KONCOWA; every other value, including an unset one, gives N.
            if (cWniosek.OProjekt.PROJEKT_PLATNOSC == GWPIGObj.CProjekt.PLATNOSC_KONCOWA)
                wnp.WniosekPlatniczy.PlatnoscKoncowa = KSI_153_v2.TWybor.T;
            else
                wnp.WniosekPlatniczy.PlatnoscKoncowa = KSI_153_v2.TWybor.N;             
            // Convert.ToDateTime accepts either a DateTime or text; text is parsed with the
            // current culture and throws FormatException when it cannot be read as a date.
            wnp.WniosekPlatniczy.DataWplyniecia = Convert.ToDateTime(cWniosek.INSTYTUCJE_DATA_WPLYWU);
            // wydatki calkowite
            wnp.WniosekPlatniczy.WydatkiCalkowite = new KSI_153_v2.TPlatnosc();
            // In this section Kwota and Narastajaco get the same source value, so the cumulative
            // figure always equals the current one. Cross-financing is the only exception.
            wnp.WniosekPlatniczy.WydatkiCalkowite.Kwota = cWniosek.INSTYTUCJE_KWOTA_23A;
            wnp.WniosekPlatniczy.WydatkiCalkowite.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_23A;
            // cross-financing
            wnp.WniosekPlatniczy.WydatkiCrossFinancing = new KSI_153_v2.TPlatnosc();
            // For cross-financing the current amount and the cumulative amount come from two
            // different methods, one for the current period and one for the whole period since the
            // start.
            wnp.WniosekPlatniczy.WydatkiCrossFinancing.Kwota = cWniosek.PostepRzeczowoFinansowy_WydatkiCross_WydatkiBiezace();
            wnp.WniosekPlatniczy.WydatkiCrossFinancing.Narastajaco = cWniosek.PostepRzeczowoFinansowy_WydatkiCross_WydatkiPoczatek();
            // wydatki-kwalif
            wnp.WniosekPlatniczy.WydatkiKwalifik = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifik.Kwota = cWniosek.OProjekt.KWOTA_KWALI;
            wnp.WniosekPlatniczy.WydatkiKwalifik.Narastajaco = cWniosek.OProjekt.KWOTA_KWALI;
            // wydatki-kw-wniosek
            wnp.WniosekPlatniczy.WydatkiKwalifikObjeteWnioskiem = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifikObjeteWnioskiem.Kwota = cWniosek.INSTYTUCJE_KWOTA_KWALI_WNIOSEK;
            wnp.WniosekPlatniczy.WydatkiKwalifikObjeteWnioskiem.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_KWALI_WNIOSEK;
            // wydatki-kw-pp
            wnp.WniosekPlatniczy.WydatkiKwalifikPomocPubliczna = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifikPomocPubliczna.Kwota = cWniosek.INSTYTUCJE_KWOTA_KWALI_WNIOSEK_PP;
            wnp.WniosekPlatniczy.WydatkiKwalifikPomocPubliczna.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_KWALI_WNIOSEK_PP;
            // wydatki-po-certyfikacji
            wnp.WniosekPlatniczy.WydatkiKwalifikPodstawaCertyfikacji = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifikPodstawaCertyfikacji.Kwota = cWniosek.INSTYTUCJE_KWOTA_WYDATKOW_UE;
            wnp.WniosekPlatniczy.WydatkiKwalifikPodstawaCertyfikacji.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_WYDATKOW_UE;
            // dofinansowanie
            wnp.WniosekPlatniczy.Dofinansowanie = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.Dofinansowanie.Kwota = cWniosek.INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE;
            wnp.WniosekPlatniczy.Dofinansowanie.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE;
            // dofinansowanie-UE
            wnp.WniosekPlatniczy.DofinansowanieUE = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.DofinansowanieUE.Kwota = cWniosek.INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE;
            wnp.WniosekPlatniczy.DofinansowanieUE.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_WYDATKOW_DOFINANSOWANIE_UE;
            // zaliczka
            wnp.WniosekPlatniczy.Zaliczka = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.Zaliczka.Kwota = cWniosek.INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA;
            wnp.WniosekPlatniczy.Zaliczka.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA;

            // The period end and the approval date are converted the same way as the receipt date
            // above.
            wnp.WniosekPlatniczy.ZaOkresDo = Convert.ToDateTime(cWniosek.OProjekt.PROJEKT_WNIOSEK_DATA_DO);
            wnp.WniosekPlatniczy.DataZatw = Convert.ToDateTime(cWniosek.INSTYTUCJE_DATA_ZATW);
            // nie ma obslugi tych dwoch w XML
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow = new KSI_153_v2.TPlatnosc();
            // Four amount blocks, not two, are written as explicit zero objects. They are still
            // present in the XML with 0 values rather than being left null.
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow.Narastajaco = 0;
            wnp.WniosekPlatniczy.WydatkiNaMieszk = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiNaMieszk.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiNaMieszk.Narastajaco = 0;
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt.Narastajaco = 0;
            wnp.WniosekPlatniczy.DochodOdliczony = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.DochodOdliczony.Kwota = 0;
            wnp.WniosekPlatniczy.DochodOdliczony.Narastajaco = 0;

            //  "harmonogramPlatnosci"
            wnp.HarmonogramPlatnosci = new KSI_153_v2.THarmonogramPlatnosci();
            // The schedule array has exactly one slot per Harmonogram item and is filled in
            // enumeration order. Counter j is reused later for the result indicators.
            wnp.HarmonogramPlatnosci.PozycjaHarmonogramu = new KSI_153_v2.TPozycjaHarmonogramu[cWniosek.Harmonogram.Count];
            int j = 0;
            foreach (GWPIGObj.CPozycjaHarmonogram hh in cWniosek.Harmonogram)
            {
                KSI_153_v2.TPozycjaHarmonogramu p_hh = new KSI_153_v2.TPozycjaHarmonogramu();
                // The quarter text goes through KwartalPoNapisie, so an unrecognised quarter is
                // exported as 4; the year is sent as the string form of ROK.
                p_hh.Kwartal = KSIExpImp.KwartalPoNapisie(hh.KWARTAL);
                p_hh.Rok = hh.ROK.ToString();
                p_hh.PlanWydatkiKwalifik = hh.WARTOSC;
                wnp.HarmonogramPlatnosci.PozycjaHarmonogramu.SetValue(p_hh, j);
                j++;
            }
            
            // "zestawienieDokumentowPotwierdzajacychPoniesieniePlatniczych"
            // WND-16
            if (cWniosek.ZestawienieDokumentow_Dokumenty_Policz() > 0)
            {                
                // The document list section is created only when the count is positive; with zero
                // documents ZestDokPotwWydatki stays null.
                wnp.ZestDokPotwWydatki = new KSI_153_v2.TZestawienieDokumentow();
                // The array is sized by ZestawienieDokumentow_Dokumenty_Policz, but filled from
                // PostepFinansowyPoPriorytecie items with FLAGA_DOKUMENT set. The two numbers must
                // match. More flagged items than counted makes SetValue throw
                // IndexOutOfRangeException, and fewer leaves null slots at the end.
                wnp.ZestDokPotwWydatki.Items = new KSI_153_v2.TZestawienieDokumentowWiersz[cWniosek.ZestawienieDokumentow_Dokumenty_Policz()];
                int i = 0;
                // Only items with FLAGA_DOKUMENT become rows, and they keep their list order; i
                // advances only for those items.
                foreach (GWPIGObj.CPozycjaPostepFinansowy d in cWniosek.PostepFinansowyPoPriorytecie)
                {
                    if (d.FLAGA_DOKUMENT)
                    {
                        KSI_153_v2.TZestawienieDokumentowWiersz doc_Wiersz = new KSI_153_v2.TZestawienieDokumentowWiersz();
                        doc_Wiersz.DataWystawienia = Convert.ToDateTime(d.DOKUMENT_DATA_WYSTAWIENIA);
                        
                        // WND-16
                        for (int p = 0; p < d.DataZaplaty.Count; p++)
                        {
                            // Payment dates are split by three passes over the same list. An entry
                            // with DATA goes to DataZaplaty, and an entry without DATA goes to
                            // both DataZaplatyOd and DataZaplatyDo. For entries A (with DATA), B
                            // and C (without), DataZaplaty ends as [A] and the two range arrays as
                            // [B.od, C.od] and [B.do, C.do].
                            if (d.DataZaplaty[p].DATA != null)
                                doc_Wiersz.DataZaplaty = KSIExpImp.AddToObjectTable(doc_Wiersz.DataZaplaty, (DateTime)d.DataZaplaty[p].DATA);
                        }
                        // WND-30
                        for (int p = 0; p < d.DataZaplaty.Count; p++)
                        {
                            // The same condition is used in this pass and the next, so
                            // DataZaplatyOd and DataZaplatyDo always have equal length and
                            // matching indexes. When DATA is null, DATA_OD.Value throws
                            // InvalidOperationException if DATA_OD itself has no value.
                            if (d.DataZaplaty[p].DATA == null)
                                doc_Wiersz.DataZaplatyOd = KSIExpImp.AddToObjectTable(doc_Wiersz.DataZaplatyOd, d.DataZaplaty[p].DATA_OD.Value);
                        }
                        // WND-30
                        for (int p = 0; p < d.DataZaplaty.Count; p++)
                        {
                            // DATA_DO.Value likewise throws when the range has no end date, and
                            // the exception stops the whole export.
                            if (d.DataZaplaty[p].DATA == null)
                                doc_Wiersz.DataZaplatyDo = KSIExpImp.AddToObjectTable(doc_Wiersz.DataZaplatyDo, d.DataZaplaty[p].DATA_DO.Value);
                        }

                        // Amounts go through Convert.ToDecimal so the row holds decimals whatever
                        // numeric type the source item uses.
                        doc_Wiersz.KwotaBrutto = Convert.ToDecimal(d.KWOTA_BRUTTO);
                        doc_Wiersz.KwotaNetto = Convert.ToDecimal(d.KWOTA_NETTO);
                        doc_Wiersz.NazwaTowaruUslugi = d.NAZWA_TOWARU;
                        doc_Wiersz.NrDokumentu = d.NUMER_DOKUMENTU;
                        doc_Wiersz.NrKsiegowy = d.NUMER_INNY;
                        doc_Wiersz.WTymVAT = Convert.ToDecimal(d.KWOTA_VAT);
                        doc_Wiersz.WydatkiKwalifik = Convert.ToDecimal(d.KWOTA_KWAL);
                        // SetValue(x, i) stores at index i, the same as Items[i] = x.
                        wnp.ZestDokPotwWydatki.Items.SetValue(doc_Wiersz, i);
                        i++;
                    }
                }
            }
            
            // "zrodlaFinansowania"
            wnp.ZrodlaFinansowania = new KSI_153_v2.TZrodlaFinansowania();
            // Slot 0 is always SWS and slot 1 always PRW; the order is fixed by the index passed
            // to SetValue below.
            wnp.ZrodlaFinansowania.ZrodloFinansowania = new KSI_153_v2.TZrodlaFinansowaniaWiersz[2]; // obligatoryjnie zmieniono z 3 na 2 (bez SWS), gdy bylo 3 przychodza bledy
            KSI_153_v2.TZrodlaFinansowaniaWiersz zfXX;
            // SWS
            zfXX = new KSI_153_v2.TZrodlaFinansowaniaWiersz();
            zfXX.Kod = "SWS";
            // Every field fetches its source row again with a fresh call, so each Dajwiersz method
            // is called twice per row.
            zfXX.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszWSP().KWOTA_WYDATKOW_KWAL);
            zfXX.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszWSP().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.ZrodloFinansowania.SetValue(zfXX, 0);
            // PRW
            zfXX = new KSI_153_v2.TZrodlaFinansowaniaWiersz();
            zfXX.Kod = "PRW";
            zfXX.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszPRYW().KWOTA_WYDATKOW_KWAL);
            zfXX.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszPRYW().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.ZrodloFinansowania.SetValue(zfXX, 1);
            // KSP
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl = new KSI_153_v2.TKrajoweSrodkiPubl();
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszKSP().KWOTA_WYDATKOW_KWAL);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszKSP().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania = new KSI_153_v2.TZrodlaFinansowaniaWiersz[3]; // obligatoryjnie nie moze byc 2, trzeba zawsze 3 czyli oprocz BP i BJS jest IKS
            // BP              
            KSI_153_v2.TZrodlaFinansowaniaWiersz zfKSP;
            zfKSP = new KSI_153_v2.TZrodlaFinansowaniaWiersz();
            // The budget row is sent with code "BDP" at index 0, followed by "BJS" at 1 and "IKS"
            // at 2.
            zfKSP.Kod = "BDP";
            zfKSP.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszBP().KWOTA_WYDATKOW_KWAL);
            zfKSP.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszBP().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(zfKSP, 0); 
            // BJST
            zfKSP = new KSI_153_v2.TZrodlaFinansowaniaWiersz();
            zfKSP.Kod = "BJS";
            zfKSP.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszBJST().KWOTA_WYDATKOW_KWAL);
            zfKSP.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszBJST().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(zfKSP, 1); 
            // IKS - obligatoryjnie byc musi
            zfKSP = new KSI_153_v2.TZrodlaFinansowaniaWiersz();
            zfKSP.Kod = "IKS";
            zfKSP.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszIKS().KWOTA_WYDATKOW_KWAL);
            zfKSP.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszIKS().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(zfKSP, 2); 
            // Ogolem
            wnp.ZrodlaFinansowania.Ogolem = new KSI_153_v2.TZrodlaFinansowaniaOgolem();
            wnp.ZrodlaFinansowania.Ogolem.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszOGOLEM().KWOTA_WYDATKOW_KWAL);
            wnp.ZrodlaFinansowania.Ogolem.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszOGOLEM().KWOTA_WYDATKOW_OGOLEM);
            // WTym holds a single EBI row whose values come from the application's EBI row.
            wnp.ZrodlaFinansowania.WTym = new KSI_153_v2.TZrodlaFinansowaniaWiersz[1];
            // EBI
            KSI_153_v2.TZrodlaFinansowaniaWiersz zfEBI;
            zfEBI = new KSI_153_v2.TZrodlaFinansowaniaWiersz();
            zfEBI.Kod = "EBI";
            zfEBI.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszEBI().KWOTA_WYDATKOW_KWAL);
            zfEBI.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszEBI().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.WTym.SetValue(zfEBI, 0);

            // "wskazniki"
            if (cWniosek.WskaznikiProduktu_PoliczKluczowe() > 0 || cWniosek.WskaznikiRezultatu_PoliczKluczowe() > 0)
            {
                // The indicators section is built when either count is positive, and both arrays
                // are then allocated. A zero count gives an empty array rather than null. With
                // both counts zero, WskaznikiProjektu stays null.
                wnp.WskaznikiProjektu = new KSI_153_v2.WniosekPlatnoscWskaznikiProjektu();
                // Sized by WskaznikiProduktu_PoliczKluczowe, but filled for every item whose
                // dictionary name is not "". As with the document list, the two must agree, or
                // SetValue throws or null slots are left.
                wnp.WskaznikiProjektu.WskaznikiProduktu = new KSI_153_v2.TWskaznikiWiersz[cWniosek.WskaznikiProduktu_PoliczKluczowe()];
                int i = 0;
                foreach (GWPIGObj.CPozycjaWskaznikProduktu d in cWniosek.WskaznikiProduktu)
                {                    
                    // The filter only excludes the empty string; a null name passes and is then
                    // used as a dictionary key.
                    if (d.NAZWA_WSKAZNIKA_SLOWNIK != "")
                    {
                        KSI_153_v2.TWskaznikiWiersz wp = new KSI_153_v2.TWskaznikiWiersz();
                        // WND-26
                        string slownik = cSlownikProdukt[d.NAZWA_WSKAZNIKA_SLOWNIK];
                        // The exported code is the value the product dictionary returns for the
                        // item's dictionary name, not the name itself.
                        wp.Kod = slownik;
                        wp.JednMiary = d.JEDNOSTKA_MIARY_WSKAZNIKA;
                        wp.Wartosc = d.WARTOSC_OSIAGNIETA_OD_POCZATKU;
                        // Math.Round to 2 places uses banker's rounding by default, so a midpoint
                        // goes to the even digit; for a decimal 12.345 this gives 12.34. Result
                        // indicators below are not rounded.
                        wp.StopienReal = Math.Round(d.STOPIEN_REALIZACJI, 2);
                        wnp.WskaznikiProjektu.WskaznikiProduktu.SetValue(wp, i);
                        i++;
                    }
                }

                // j is reset from its schedule count to 0 so it can index the result-indicator
                // array.
                j = 0;
                wnp.WskaznikiProjektu.WskaznikiRezultatu = new KSI_153_v2.TWskaznikiWiersz[cWniosek.WskaznikiRezultatu_PoliczKluczowe()];
                foreach (GWPIGObj.CPozycjaWskaznikRezultatu d in cWniosek.WskaznikiRezultatu)
                {
                    if (d.NAZWA_WSKAZNIKA_SLOWNIK != "")
                    {
                        KSI_153_v2.TWskaznikiWiersz wr = new KSI_153_v2.TWskaznikiWiersz();
                        // WND-27
                        string slownik = cSlownikRezultat[d.NAZWA_WSKAZNIKA_SLOWNIK];
                        wr.Kod = slownik;
                        wr.JednMiary = d.JEDNOSTKA_MIARY_WSKAZNIKA;
                        wr.Wartosc = d.WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI;
                        // Unlike the product branch, the degree of realisation is converted to
                        // decimal without rounding.
                        wr.StopienReal = Convert.ToDecimal(d.STOPIEN_REALIZACJI);                        
                        wnp.WskaznikiProjektu.WskaznikiRezultatu.SetValue(wr, j);
                        j++;
                    }
                }

            }

            // Only after every section is filled is the request stored in the wrapper's single
            // slot.
            doc.WniosekPlatnosc.SetValue(wnp, 0);
            XmlSerializer serializer = new XmlSerializer(typeof(KSI_153_v2.Dokumenty));
            // StreamWriter creates the file, or overwrites an existing one, using UTF-8, and Close
            // flushes and releases it after serialization.
            TextWriter WriteFileStream = new StreamWriter(FileName);
            serializer.Serialize(WriteFileStream, doc);
            WriteFileStream.Close();

        }

        /// <summary>
        /// Dodaje obiekt do tabeli obiektów
        /// </summary>
        /// <param name="p">tablica, do której się dodaje</param>
        /// <param name="x">dodawany obiekt</param>
        /// <returns></returns>
        static public DateTime[] AddToObjectTable(DateTime[] p, DateTime x)
        {
            // Returns a new array one element longer than p with x at the end; p itself is not
            // changed. A null p counts as empty: AddToObjectTable(null, a) gives [a], and
            // AddToObjectTable([a], b) gives [a, b]. Each call copies the whole array, so n
            // appends cost time quadratic in n.
            DateTime[] ret = null;
            int s = 0;
            // znalezenie wymiaru przyszlego
            if (p == null)
                s = 1;
            else
                s = p.Length + 1;

            // utworzenie nowej tablicy
            ret = new DateTime[s];
            int i = 0;

            // przepisanie zawartosci
            for (int j = 0; j < s - 1; j++)
            {
                // When p is null, s is 1, the loop bound s - 1 is 0 and p is never read, so no
                // null dereference occurs here.
                DateTime d = (DateTime)p.GetValue(j);
                ret[i] = d;
                i++;
            }

            // After the copy, i equals s - 1, the last free slot.
            ret[i] = x; // dodaj jeszcze na sam koniec nowy element orginalnej tabeli

            return ret;
        }
        #endregion

        #region WOP V.1
        /// <summary>
        /// Eksport do KSI, do dokumentu XML (WOP V.1)
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="cWniosek"></param>
        static public void EksportDoKSI(string FileName, VelvoTra.CWniosek cWniosek)
        {
            // Unlike the IG methods, the file name is used exactly as given, with no extension
            // added.
            KSI_153_v2.Dokumenty doc = new KSI_153_v2.Dokumenty();
            doc.dataUtworzenia = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            doc.idSystemuLokalnego = "LSI.0011";
            doc.WniosekPlatnosc = new KSI_153_v2.WniosekPlatnosc[1];
            // wypelnienie sekcji "wniosekPlatnosc"

            KSI_153_v2.WniosekPlatnosc wnp = new KSI_153_v2.WniosekPlatnosc();

            // naglowek
            wnp.Naglowek = new KSI_153_v2.TNaglowek();
            // Beneficiary name and NIP come straight from the flat CWniosek fields rather than
            // from a separate beneficiary object.
            wnp.Naglowek.NazwaBeneficjenta = cWniosek.BENEFICJENT_NAZWA;
            // WND-01
            wnp.Naglowek.NumerUmowyDec = string.Format(VelvoTra.CWniosek.FORMAT_NUMER_UMOWY, cWniosek.PROJEKT_NUMER_UMOWY_IDWP, cWniosek.PROJEKT_NUMER_UMOWY_REG, cWniosek.PROJEKT_NUMER_UMOWY_NRK, cWniosek.PROJEKT_NUMER_UMOWY_ROK, "00");
            // NumerUmowyDec above is formatted from FORMAT_NUMER_UMOWY with the number parts and a
            // last argument forced to "00". The full PROJEKT_NUMER_UMOWY is sent as the annex
            // number only when its NR part is not exactly "00".
            if (cWniosek.PROJEKT_NUMER_UMOWY_NR != "00")
                wnp.Naglowek.NumerAneksuZmiany = cWniosek.PROJEKT_NUMER_UMOWY;
            // Concatenating with "" always yields a string, and a null request number becomes an
            // empty string instead of null.
            wnp.Naglowek.NumerWnioskuPlatn = cWniosek.INSTYTUCJE_NUMER_WNIOSKU + "";
            // Here the local id equals the request number itself, with no prefix added.
            wnp.Naglowek.LokalnyIdWnioskuPlatn = wnp.Naglowek.NumerWnioskuPlatn;
            wnp.Naglowek.IdInstytucji = "MRRDZF";
            wnp.Naglowek.LokalnyIdUmowyDec = " ";
            wnp.Naglowek.NIPBeneficjenta = cWniosek.BENEFICJENT_NIP;
            wnp.Naglowek.WariantTypuDokumentu = 2;
            wnp.Naglowek.TypDokumentu = "WNKPLA"; // wniosek o platnosc

            // sekcja: wnioskiPlatnicze
            wnp.WniosekPlatniczy = new KSI_153_v2.TWniosekPlatniczy();
            // The final-payment flag is always N in this export, whatever the application says.
            wnp.WniosekPlatniczy.PlatnoscKoncowa = KSI_153_v2.TWybor.N;
            wnp.WniosekPlatniczy.DataWplyniecia = Convert.ToDateTime(cWniosek.INSTYTUCJE_DATA_WPLYWU);
            // wydatki-calkowite
            // WND-13
            wnp.WniosekPlatniczy.WydatkiCalkowite = new KSI_153_v2.TPlatnosc();
            // Total expenditure writes the current-period method result into both Kwota and
            // Narastajaco.
            wnp.WniosekPlatniczy.WydatkiCalkowite.Kwota = cWniosek.PostepFinansowy_WydatkiCalkowite_WydatkiBiezace();
            wnp.WniosekPlatniczy.WydatkiCalkowite.Narastajaco = cWniosek.PostepFinansowy_WydatkiCalkowite_WydatkiBiezace();
            // cross-financing
            wnp.WniosekPlatniczy.WydatkiCrossFinancing = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiCrossFinancing.Kwota = cWniosek.PostepFinansowy_WydatkiCrossFinancing_Biezace();
            wnp.WniosekPlatniczy.WydatkiCrossFinancing.Narastajaco = cWniosek.PostepFinansowy_WydatkiCrossFinancing_Biezace();
            // sumarycznie  wszystki kwalif wydatki
            wnp.WniosekPlatniczy.WydatkiKwalifik = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifik.Kwota = cWniosek.KWOTA_KWALI;
            wnp.WniosekPlatniczy.WydatkiKwalifik.Narastajaco = cWniosek.KWOTA_KWALI;
            wnp.WniosekPlatniczy.WydatkiKwalifikObjeteWnioskiem = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifikObjeteWnioskiem.Kwota = cWniosek.INSTYTUCJE_KWOTA_KWALI;
            wnp.WniosekPlatniczy.WydatkiKwalifikObjeteWnioskiem.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_KWALI;
            // WND-09B
            wnp.WniosekPlatniczy.WydatkiKwalifikPomocPubliczna = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifikPomocPubliczna.Kwota = cWniosek.INSTYTUCJE_9B;
            wnp.WniosekPlatniczy.WydatkiKwalifikPomocPubliczna.Narastajaco = cWniosek.INSTYTUCJE_9B;
            // WND-10C
            wnp.WniosekPlatniczy.WydatkiKwalifikPodstawaCertyfikacji = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifikPodstawaCertyfikacji.Kwota = cWniosek.INSTYTUCJE_10C;
            wnp.WniosekPlatniczy.WydatkiKwalifikPodstawaCertyfikacji.Narastajaco = cWniosek.INSTYTUCJE_10C;
            // dofinansowanie - sumarycznie
            // WND-10D
            wnp.WniosekPlatniczy.Dofinansowanie = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.Dofinansowanie.Kwota = cWniosek.INSTYTUCJE_KWOTA_WYDATKOW_DO_REFUNDACJI;
            wnp.WniosekPlatniczy.Dofinansowanie.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_WYDATKOW_DO_REFUNDACJI;
            // WND-10E
            wnp.WniosekPlatniczy.DofinansowanieUE = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.DofinansowanieUE.Kwota = cWniosek.INSTYTUCJE_10B;
            wnp.WniosekPlatniczy.DofinansowanieUE.Narastajaco = cWniosek.INSTYTUCJE_10B;
            wnp.WniosekPlatniczy.Zaliczka = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.Zaliczka.Kwota = cWniosek.INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA;
            // Unlike the other amounts, the cumulative advance adds the current advance to the
            // total from RozliczenieKwoty_Zaliczka_Ogolem. For example, 1000 already settled plus
            // 500 now gives 1500. This needs Kwota to be assigned first, as on the line above.
            wnp.WniosekPlatniczy.Zaliczka.Narastajaco = cWniosek.RozliczenieKwoty_Zaliczka_Ogolem() + wnp.WniosekPlatniczy.Zaliczka.Kwota;

            // Assigned without conversion, so PROJEKT_WNIOSEK_ZA_DO must already have a type
            // assignable to ZaOkresDo.
            wnp.WniosekPlatniczy.ZaOkresDo = cWniosek.PROJEKT_WNIOSEK_ZA_DO;
            // WND-35
            wnp.WniosekPlatniczy.DataZatw = Convert.ToDateTime(cWniosek.INSTYTUCJE_DATA_ZATWIERDZENIA);
            // nie ma obslugi tych dwoch w XML
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow.Narastajaco = 0;
            wnp.WniosekPlatniczy.WydatkiNaMieszk = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiNaMieszk.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiNaMieszk.Narastajaco = 0;
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt.Narastajaco = 0;
            wnp.WniosekPlatniczy.DochodOdliczony = new KSI_153_v2.TPlatnosc();
            wnp.WniosekPlatniczy.DochodOdliczony.Kwota = 0;
            wnp.WniosekPlatniczy.DochodOdliczony.Narastajaco = 0;
            // wypelnienie sekcji zestDokPotwWydatki
            // obliczenia
            // WND-16
            if (cWniosek.ZestawienieDokumentow_Dokumenty_Policz() > 0)
            {
                // Created only when the document count is positive, as in the IG export.
                wnp.ZestDokPotwWydatki = new KSI_153_v2.TZestawienieDokumentow();
                // Rows come from ZestawienieDokumentow items with either the task flag or the
                // indirect-cost flag set. Their number must equal
                // ZestawienieDokumentow_Dokumenty_Policz, or SetValue throws or null slots remain.
                wnp.ZestDokPotwWydatki.Items = new KSI_153_v2.TZestawienieDokumentowWiersz[cWniosek.ZestawienieDokumentow_Dokumenty_Policz()];
                int i = 0;
                foreach (VelvoTra.CZestawienieDokumentowPozycja d in cWniosek.ZestawienieDokumentow)
                {
                    if (d.FLAGA_ZADANIE_DOKUMENT || d.FLAGA_KOSZTY_POSREDNIE_DOKUMENT)
                    {
                        KSI_153_v2.TZestawienieDokumentowWiersz doc_Wiersz = new KSI_153_v2.TZestawienieDokumentowWiersz();
                        doc_Wiersz.DataWystawienia = Convert.ToDateTime(d.DOKUMENT_DATA_WYSTAWIENIA);
                        for (int p = 0; p < d.DataZaplaty.Count; p++)
                        {
                            // One pass with an else does the same split as the three passes in
                            // EksportDoKSI_IG_v2. A dated entry goes to DataZaplaty, and an
                            // undated one adds to both range arrays, keeping them index-aligned.
                            if (d.DataZaplaty[p].DATA != null)
                                doc_Wiersz.DataZaplaty = KSIExpImp.AddToObjectTable(doc_Wiersz.DataZaplaty, (DateTime)d.DataZaplaty[p].DATA);
                            else
                            {
                                // Both .Value reads throw InvalidOperationException if the undated
                                // entry lacks a start or an end date.
                                doc_Wiersz.DataZaplatyOd = KSIExpImp.AddToObjectTable(doc_Wiersz.DataZaplatyOd, d.DataZaplaty[p].DATA_OD.Value);
                                doc_Wiersz.DataZaplatyDo = KSIExpImp.AddToObjectTable(doc_Wiersz.DataZaplatyDo, d.DataZaplaty[p].DATA_DO.Value);
                            }
                        }
                        doc_Wiersz.KwotaBrutto = Convert.ToDecimal(d.KWOTA_BRUTTO);
                        doc_Wiersz.KwotaNetto = Convert.ToDecimal(d.KWOTA_NETTO);
                        doc_Wiersz.NazwaTowaruUslugi = d.NAZWA_TOWARU;
                        doc_Wiersz.NrDokumentu = d.NUMER_DOKUMENTU;
                        doc_Wiersz.NrKsiegowy = d.NUMER_INNY;
                        doc_Wiersz.WTymVAT = Convert.ToDecimal(d.KWOTA_VAT);
                        doc_Wiersz.WydatkiKwalifik = Convert.ToDecimal(d.KWOTA_KWAL);
                        wnp.ZestDokPotwWydatki.Items.SetValue(doc_Wiersz, i);
                        i++;
                    }
                }

            }
            // wypelnienie sekcji "harmonogramPlatnosci"
            wnp.HarmonogramPlatnosci = new KSI_153_v2.THarmonogramPlatnosci();
            // The array has one slot per HarmonogramDlaKSI item, but filling starts at index 3 and
            // counts down. So items are stored in reverse order, and the count must be exactly 4
            // or 0. With 1 to 3 items index 3 is out of range; with 5 or more, j reaches -1; both
            // throw.
            wnp.HarmonogramPlatnosci.PozycjaHarmonogramu = new KSI_153_v2.TPozycjaHarmonogramu[cWniosek.HarmonogramDlaKSI.Count];
            int j = 3;
            // WND-12
            foreach (VelvoTra.CHarmonogramDoKSI d in cWniosek.HarmonogramDlaKSI)
            {
                KSI_153_v2.TPozycjaHarmonogramu p_d = new KSI_153_v2.TPozycjaHarmonogramu();
                p_d.Kwartal = d.KWARTAL;
                p_d.Rok = d.ROK.ToString();
                // When HARMONOGRAM_FLAGA is false the quarter and year rows are still written, but
                // every planned amount is 0.
                if (cWniosek.HARMONOGRAM_FLAGA)
                    p_d.PlanWydatkiKwalifik = d.WARTOSC;
                else
                    p_d.PlanWydatkiKwalifik = 0;
                wnp.HarmonogramPlatnosci.PozycjaHarmonogramu.SetValue(p_d, j);
                j--;
            }

            // wypelnienie sekcji "zrodlaFinansowania"
            wnp.ZrodlaFinansowania = new KSI_153_v2.TZrodlaFinansowania();
            wnp.ZrodlaFinansowania.ZrodloFinansowania = new KSI_153_v2.TZrodlaFinansowaniaWiersz[2];
            // Here array slots are filled in place: an empty row is stored first, then fetched
            // back with GetValue and cast to set its fields. SWS and PRW write the
            // settlement-period value into both the qualified and the total amount.
            wnp.ZrodlaFinansowania.ZrodloFinansowania.SetValue(new KSI_153_v2.TZrodlaFinansowaniaWiersz(), 0);
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.ZrodloFinansowania.GetValue(0)).Kod = "SWS";
            // WND-18
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.ZrodloFinansowania.GetValue(0)).WydatkiKwalifik = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_DajWierszSW().WARTOSC_OKRES_ROZLICZENIOWY);
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.ZrodloFinansowania.GetValue(0)).WydatkiOgolem = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_DajWierszSW().WARTOSC_OKRES_ROZLICZENIOWY);
            wnp.ZrodlaFinansowania.ZrodloFinansowania.SetValue(new KSI_153_v2.TZrodlaFinansowaniaWiersz(), 1);
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.ZrodloFinansowania.GetValue(1)).Kod = "PRW";
            // WND-19
            // WND-17
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.ZrodloFinansowania.GetValue(1)).WydatkiKwalifik = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_DajWierszPRW().WARTOSC_OKRES_ROZLICZENIOWY);
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.ZrodloFinansowania.GetValue(1)).WydatkiOgolem = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_DajWierszPRW().WARTOSC_OKRES_ROZLICZENIOWY);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl = new KSI_153_v2.TKrajoweSrodkiPubl();
            // WND-19
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.WydatkiKwalifik = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_KSP_WydatkiKwalifikowane());
            // For the national public block and each of its three parts, WydatkiOgolem reuses the
            // qualified-expenditure method, so total and qualified are always equal in this
            // export.
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.WydatkiOgolem = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_KSP_WydatkiKwalifikowane());
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania = new KSI_153_v2.TZrodlaFinansowaniaWiersz[3]; 
            
            // The national public parts are stored in the fixed order BDP, BJS and IKS at indexes
            // 0, 1 and 2.
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(new KSI_153_v2.TZrodlaFinansowaniaWiersz(), 0);
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(0)).Kod = "BDP";
            // WND-20
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(0)).WydatkiKwalifik = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_BP_WydatkiKwalifikowane());
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(0)).WydatkiOgolem = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_BP_WydatkiKwalifikowane());
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(new KSI_153_v2.TZrodlaFinansowaniaWiersz(), 1);
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(1)).Kod = "BJS";
            // WND-21
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(1)).WydatkiKwalifik = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_BJS_WydatkiKwalifikowane());
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(1)).WydatkiOgolem = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_BJS_WydatkiKwalifikowane());
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(new KSI_153_v2.TZrodlaFinansowaniaWiersz(), 2);
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(2)).Kod = "IKS";
            // WND-22
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(2)).WydatkiKwalifik = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_IKS_WydatkiKwalifikowane());
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.GetValue(2)).WydatkiOgolem = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_IKS_WydatkiKwalifikowane());
            wnp.ZrodlaFinansowania.Ogolem = new KSI_153_v2.TZrodlaFinansowaniaOgolem();
            // WND-23
            wnp.ZrodlaFinansowania.Ogolem.WydatkiKwalifik = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_OGOLEM_WydatkiKwalifikowane());
            // The overall totals likewise write the one OGOLEM qualified value into both fields.
            wnp.ZrodlaFinansowania.Ogolem.WydatkiOgolem = Convert.ToDecimal(cWniosek.InstytucjeZrodlaFinansowania_OGOLEM_WydatkiKwalifikowane());
            wnp.ZrodlaFinansowania.WTym = new KSI_153_v2.TZrodlaFinansowaniaWiersz[1];
            // The EBI row is always present in this export with both amounts fixed at 0.
            wnp.ZrodlaFinansowania.WTym.SetValue(new KSI_153_v2.TZrodlaFinansowaniaWiersz(), 0);
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.WTym.GetValue(0)).Kod = "EBI";

            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.WTym.GetValue(0)).WydatkiKwalifik = 0;
            ((KSI_153_v2.TZrodlaFinansowaniaWiersz)wnp.ZrodlaFinansowania.WTym.GetValue(0)).WydatkiOgolem = 0;


            // Wrapping and writing follow the same steps as the other exports, including
            // overwriting any existing file.
            doc.WniosekPlatnosc.SetValue(wnp, 0);
            XmlSerializer serializer = new XmlSerializer(typeof(KSI_153_v2.Dokumenty));
            TextWriter WriteFileStream = new StreamWriter(FileName);
            serializer.Serialize(WriteFileStream, doc);
            WriteFileStream.Close();
        }
        #endregion

        #region WNP 2013-04-30 V.1
        /// <summary>
        /// Eksport do KSI, do dokumentu XML
        /// </summary>
        /// <param name="FileName">nazwa pliku</param>
        /// <param name="cWniosek">wniosek o płatność</param>
        /// <param name="cSlownikProdukt">słownik produktu</param>
        /// <param name="cSlownikRezultat">słownik rezultatu</param>
        static public void EksportDoKSI_IG_v1(string FileName, GWPIGObj.CWniosek cWniosek, OMDictionaries.CSlownik cSlownikProdukt, OMDictionaries.CSlownik cSlownikRezultat)
        {
            // Builds the older KSI_153_v1 structure from the same GWPIGObj.CWniosek input as
            // EksportDoKSI_IG_v2, with no file extension handling.
            KSI_153_v1.Dokumenty doc = new KSI_153_v1.Dokumenty();
            doc.dataUtworzenia = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            doc.idSystemuLokalnego = "LSI.0020";
            doc.WniosekPlatnosc = new KSI_153_v1.WniosekPlatnosc[1];
            // wypelnienie sekcji "wniosekPlatnosc"
            KSI_153_v1.WniosekPlatnosc wnp = new KSI_153_v1.WniosekPlatnosc();
            // naglowek
            wnp.Naglowek = new KSI_153_v1.TNaglowek();
            wnp.Naglowek.NazwaBeneficjenta = cWniosek.OBeneficjent.BENEFICJENT_NAZWA;
            // The contract number here is PROJEKT_NUMER_UMOWY with every "UDA-" removed and no
            // "-00" suffix; no annex number is written.
            wnp.Naglowek.NumerUmowyDec = Convert.ToString(cWniosek.OProjekt.PROJEKT_NUMER_UMOWY).Replace("UDA-", "");
            // The request number keeps any prefix, and the local id comes from the separate
            // INSTYTUCJE_NUMER_WNIOSKU_NR field.
            wnp.Naglowek.NumerWnioskuPlatn = cWniosek.INSTYTUCJE_NUMER_WNIOSKU;
            wnp.Naglowek.LokalnyIdWnioskuPlatn = cWniosek.INSTYTUCJE_NUMER_WNIOSKU_NR;
            wnp.Naglowek.IdInstytucji = "MRRDKI";
            wnp.Naglowek.LokalnyIdUmowyDec = " ";
            wnp.Naglowek.NIPBeneficjenta = cWniosek.INSTYTUCJE_NIP;
            // Variant 1 goes with the KSI_153_v1 types.
            wnp.Naglowek.WariantTypuDokumentu = 1;
            wnp.Naglowek.TypDokumentu = "WNKPLA"; // wniosek o platnosc

            // sekcja: wnioskiPlatnicze
            wnp.WniosekPlatniczy = new KSI_153_v1.TWniosekPlatniczy();
            if (cWniosek.OProjekt.PROJEKT_PLATNOSC == GWPIGObj.CProjekt.PLATNOSC_KONCOWA)
                wnp.WniosekPlatniczy.PlatnoscKoncowa = KSI_153_v1.TWybor.T;
            else
                wnp.WniosekPlatniczy.PlatnoscKoncowa = KSI_153_v1.TWybor.N;
            wnp.WniosekPlatniczy.DataWplyniecia = Convert.ToDateTime(cWniosek.INSTYTUCJE_DATA_WPLYWU);
            // Only this schema has WydatkiDoRefund, filled from the project's requested amount in
            // both fields.
            wnp.WniosekPlatniczy.WydatkiDoRefund = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiDoRefund.Kwota = cWniosek.OProjekt.KWOTA_WNIOSKOWANA;
            wnp.WniosekPlatniczy.WydatkiDoRefund.Narastajaco = cWniosek.OProjekt.KWOTA_WNIOSKOWANA;
            wnp.WniosekPlatniczy.WydatkiCalkowite = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiCalkowite.Kwota = cWniosek.INSTYTUCJE_KWOTA_23A;
            wnp.WniosekPlatniczy.WydatkiCalkowite.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_23A;
            wnp.WniosekPlatniczy.WydatkiCrossFinancing = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiCrossFinancing.Kwota = cWniosek.PostepRzeczowoFinansowy_WydatkiCross_WydatkiBiezace();
            wnp.WniosekPlatniczy.WydatkiCrossFinancing.Narastajaco = cWniosek.PostepRzeczowoFinansowy_WydatkiCross_WydatkiPoczatek();
            wnp.WniosekPlatniczy.WydatkiKwalifik = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiKwalifik.Kwota = cWniosek.OProjekt.KWOTA_KWALI;
            wnp.WniosekPlatniczy.WydatkiKwalifik.Narastajaco = cWniosek.OProjekt.KWOTA_KWALI;

            // This schema has no public-aid, certification or co-financing blocks, so the advance
            // follows directly after the qualified total.
            wnp.WniosekPlatniczy.Zaliczka = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.Zaliczka.Kwota = cWniosek.INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA;
            wnp.WniosekPlatniczy.Zaliczka.Narastajaco = cWniosek.INSTYTUCJE_KWOTA_PLATNOSC_ZALICZKOWA;
            wnp.WniosekPlatniczy.ZaOkresDo = Convert.ToDateTime(cWniosek.OProjekt.PROJEKT_WNIOSEK_DATA_DO);
            wnp.WniosekPlatniczy.DataZatw = Convert.ToDateTime(cWniosek.INSTYTUCJE_DATA_ZATW);
            // nie ma obslugi tych dwoch w XML
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiNaZakupGruntow.Narastajaco = 0;
            wnp.WniosekPlatniczy.WydatkiNaMieszk = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiNaMieszk.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiNaMieszk.Narastajaco = 0;
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt.Kwota = 0;
            wnp.WniosekPlatniczy.WydatkiRozlRyczalt.Narastajaco = 0;
            wnp.WniosekPlatniczy.DochodOdliczony = new KSI_153_v1.TPlatnosc();
            wnp.WniosekPlatniczy.DochodOdliczony.Kwota = 0;
            wnp.WniosekPlatniczy.DochodOdliczony.Narastajaco = 0;

            // wypelnienie sekcji "harmonogramPlatnosci"
            wnp.HarmonogramPlatnosci = new KSI_153_v1.THarmonogramPlatnosci();
            // The schedule is built exactly as in EksportDoKSI_IG_v2: one row per item, in order,
            // with quarters mapped by KwartalPoNapisie.
            wnp.HarmonogramPlatnosci.PozycjaHarmonogramu = new KSI_153_v1.TPozycjaHarmonogramu[cWniosek.Harmonogram.Count];
            int j = 0;
            foreach (GWPIGObj.CPozycjaHarmonogram hh in cWniosek.Harmonogram)
            {
                KSI_153_v1.TPozycjaHarmonogramu p_hh = new KSI_153_v1.TPozycjaHarmonogramu();
                p_hh.Kwartal = KSIExpImp.KwartalPoNapisie(hh.KWARTAL);
                p_hh.Rok = hh.ROK.ToString();
                p_hh.PlanWydatkiKwalifik = hh.WARTOSC;
                wnp.HarmonogramPlatnosci.PozycjaHarmonogramu.SetValue(p_hh, j);
                j++;
            }

            // wypelnienie sekcji zestDokPotwWydatki
            //  Szczegolowe zestawienie potwierdzajace terminowosc realizacji platnosci
            // obliczenia
            if (cWniosek.ZestawienieDokumentow_Dokumenty_Policz() > 0)
            {
                wnp.ZestDokPotwWydatki = new KSI_153_v1.TZestawienieDokumentow();
                // Sized by the document count and filled from flagged PostepFinansowyPoPriorytecie
                // items; the two must agree, as in the v2 method.
                wnp.ZestDokPotwWydatki.Items = new KSI_153_v1.TZestawienieDokumentowWiersz[cWniosek.ZestawienieDokumentow_Dokumenty_Policz()];
                int i = 0;
                foreach (GWPIGObj.CPozycjaPostepFinansowy d in cWniosek.PostepFinansowyPoPriorytecie)
                {
                    if (d.FLAGA_DOKUMENT)
                    {
                        KSI_153_v1.TZestawienieDokumentowWiersz doc_Wiersz = new KSI_153_v1.TZestawienieDokumentowWiersz();
                        doc_Wiersz.DataWystawienia = Convert.ToDateTime(d.DOKUMENT_DATA_WYSTAWIENIA);
                        // Only entries with a single payment date are exported. Undated entries
                        // with a date range are skipped because this row type gets no range fields
                        // here.
                        for (int p = 0; p < d.DataZaplaty.Count; p++)
                        {
                            if (d.DataZaplaty[p].DATA != null)
                                doc_Wiersz.DataZaplaty = KSIExpImp.AddToObjectTable(doc_Wiersz.DataZaplaty, (DateTime)d.DataZaplaty[p].DATA);
                        }
                        doc_Wiersz.KwotaBrutto = Convert.ToDecimal(d.KWOTA_BRUTTO);
                        doc_Wiersz.KwotaNetto = Convert.ToDecimal(d.KWOTA_NETTO);
                        doc_Wiersz.NazwaTowaruUslugi = d.NAZWA_TOWARU;
                        doc_Wiersz.NrDokumentu = d.NUMER_DOKUMENTU;
                        doc_Wiersz.NrKsiegowy = d.NUMER_INNY;
                        doc_Wiersz.WTymVAT = Convert.ToDecimal(d.KWOTA_VAT);
                        doc_Wiersz.WydatkiKwalifik = Convert.ToDecimal(d.KWOTA_KWAL);
                        wnp.ZestDokPotwWydatki.Items.SetValue(doc_Wiersz, i);
                        i++;
                    }
                }
            }
            
            
            // wypelnienie sekcji "zrodlaFinansowania"
            wnp.ZrodlaFinansowania = new KSI_153_v1.TZrodlaFinansowania();
            // Private funds go into a one-slot Prywatne array holding only PRW; no SWS row is
            // written in this schema.
            wnp.ZrodlaFinansowania.Prywatne = new KSI_153_v1.TZrodlaFinansowaniaWiersz[1];
            KSI_153_v1.TZrodlaFinansowaniaWiersz zfX;
            // PRW
            zfX = new KSI_153_v1.TZrodlaFinansowaniaWiersz();
            zfX.Kod = "PRW";
            zfX.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszPRYW().KWOTA_WYDATKOW_KWAL);
            zfX.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszPRYW().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.Prywatne.SetValue(zfX, 0);
            // KSP
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl = new KSI_153_v1.TKrajoweSrodkiPubl();
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszKSP().KWOTA_WYDATKOW_KWAL);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszKSP().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania = new KSI_153_v1.TZrodlaFinansowaniaWiersz[3];
            // BP              
            KSI_153_v1.TZrodlaFinansowaniaWiersz zfKSP;
            zfKSP = new KSI_153_v1.TZrodlaFinansowaniaWiersz();
            zfKSP.Kod = "BDP";
            zfKSP.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszBP().KWOTA_WYDATKOW_KWAL);
            zfKSP.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszBP().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(zfKSP, 0); 
            // BJST
            zfKSP = new KSI_153_v1.TZrodlaFinansowaniaWiersz();
            zfKSP.Kod = "BJS";
            zfKSP.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszBJST().KWOTA_WYDATKOW_KWAL);
            zfKSP.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszBJST().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(zfKSP, 1); 
            // IKS - obligatoryjnie byc musi
            zfKSP = new KSI_153_v1.TZrodlaFinansowaniaWiersz();
            zfKSP.Kod = "IKS";
            zfKSP.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszIKS().KWOTA_WYDATKOW_KWAL);
            zfKSP.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszIKS().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.KrajoweSrodkiPubl.ZrodloFinansowania.SetValue(zfKSP, 2); 
            // Ogolem
            wnp.ZrodlaFinansowania.Ogolem = new KSI_153_v1.TZrodlaFinansowaniaOgolem();
            wnp.ZrodlaFinansowania.Ogolem.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszOGOLEM().KWOTA_WYDATKOW_KWAL);
            wnp.ZrodlaFinansowania.Ogolem.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszOGOLEM().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.WTym = new KSI_153_v1.TZrodlaFinansowaniaWiersz[1];
            // EBI
            KSI_153_v1.TZrodlaFinansowaniaWiersz zfEBI;
            zfEBI = new KSI_153_v1.TZrodlaFinansowaniaWiersz();
            zfEBI.Kod = "EBI";
            zfEBI.WydatkiKwalifik = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszEBI().KWOTA_WYDATKOW_KWAL);
            zfEBI.WydatkiOgolem = Convert.ToDecimal(cWniosek.ZrodlaFinansowaniaDajWierszEBI().KWOTA_WYDATKOW_OGOLEM);
            wnp.ZrodlaFinansowania.WTym.SetValue(zfEBI, 0);

            // wskazniki
            if (cWniosek.WskaznikiProduktu_PoliczKluczowe() > 0 || cWniosek.WskaznikiRezultatu_PoliczKluczowe() > 0)
            {
                wnp.WskaznikiProjektu = new KSI_153_v1.WniosekPlatnoscWskaznikiProjektu();
                // The indicator arrays follow the same sizing and filtering as in
                // EksportDoKSI_IG_v2, so the key-indicator counts must match the items with a
                // non-empty dictionary name.
                wnp.WskaznikiProjektu.WskaznikiProduktu = new KSI_153_v1.TWskaznikiWiersz[cWniosek.WskaznikiProduktu_PoliczKluczowe()];
                int i = 0;
                foreach (GWPIGObj.CPozycjaWskaznikProduktu d in cWniosek.WskaznikiProduktu)
                {
                    if (d.NAZWA_WSKAZNIKA_SLOWNIK != "")
                    {
                        KSI_153_v1.TWskaznikiWiersz wp = new KSI_153_v1.TWskaznikiWiersz();
                        // WND-26
                        string slownik = cSlownikProdukt[d.NAZWA_WSKAZNIKA_SLOWNIK];
                        wp.Kod = slownik;
                        wp.JednMiary = d.JEDNOSTKA_MIARY_WSKAZNIKA;
                        wp.Wartosc = d.WARTOSC_OSIAGNIETA_OD_POCZATKU;
                        wp.StopienReal = Math.Round(d.STOPIEN_REALIZACJI, 2);
                        wnp.WskaznikiProjektu.WskaznikiProduktu.SetValue(wp, i);
                        i++;
                    }
                }

                // j is reset from the schedule count before it indexes the result indicators.
                j = 0;
                wnp.WskaznikiProjektu.WskaznikiRezultatu = new KSI_153_v1.TWskaznikiWiersz[cWniosek.WskaznikiRezultatu_PoliczKluczowe()];
                foreach (GWPIGObj.CPozycjaWskaznikRezultatu d in cWniosek.WskaznikiRezultatu)
                {
                    if (d.NAZWA_WSKAZNIKA_SLOWNIK != "")
                    {
                        KSI_153_v1.TWskaznikiWiersz wr = new KSI_153_v1.TWskaznikiWiersz();
                        // WND-27
                        string slownik = cSlownikRezultat[d.NAZWA_WSKAZNIKA_SLOWNIK];
                        wr.Kod = slownik;
                        wr.JednMiary = d.JEDNOSTKA_MIARY_WSKAZNIKA;
                        wr.Wartosc = d.WARTOSC_OSIAGNIETA_W_WYNIKU_REALIZACJI;
                        wr.StopienReal = Convert.ToDecimal(d.STOPIEN_REALIZACJI);                        
                        wnp.WskaznikiProjektu.WskaznikiRezultatu.SetValue(wr, j);
                        j++;
                    }
                }

            }

            // The v1 wrapper is serialized with a serializer built for KSI_153_v1.Dokumenty, and
            // the file is created or overwritten in the same way.
            doc.WniosekPlatnosc.SetValue(wnp, 0);
            XmlSerializer serializer = new XmlSerializer(typeof(KSI_153_v1.Dokumenty));
            TextWriter WriteFileStream = new StreamWriter(FileName);
            serializer.Serialize(WriteFileStream, doc);
            WriteFileStream.Close();
        }
        #endregion
    }
}
