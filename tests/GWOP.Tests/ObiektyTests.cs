using System.Collections.Generic;
using BravaTor;
using GWOPCtx;
using QuabeNor;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Wiersze i sumy modeli dokumentów utworzonych tak jak w programie
    /// </summary>
    public class ObiektyTests
    {
        [Fact]
        public void WniosekOPlatnosc_ZadaniaIDokumenty_PrzeliczajaSumy()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            VelvoTra.CWniosek w = ctx.Wniosek;
            w.DodajZadanie();
            w.DodajZadanie();
            VelvoTra.CZestawienieDokumentowPozycja d1 = w.DodajDokumentDoZestawienia(w.DajWierszZadanieZestawienieDokumentow_WedlugOpisu("Zadanie 1"));
            VelvoTra.CZestawienieDokumentowPozycja d2 = w.DodajDokumentDoZestawienia(w.DajWierszZadanieZestawienieDokumentow_WedlugOpisu("Zadanie 2"));
            d1.KWOTA_KWAL = 100;
            d2.KWOTA_KWAL = 50;
            // The count covers documents only, not task rows. The qualified amounts 100 + 50 = 150
            // reach both the KosztyOgolem row's WYDATKI_OKRES and KWOTA_KWALI.
            Assert.Equal(2, w.ZestawienieDokumentow_Dokumenty_Policz());
            Assert.Equal(150, w.DajWierszPostepFinansowy_KosztyOgolem().WYDATKI_OKRES);
            Assert.Equal(150, w.KWOTA_KWALI);

            // Removing d1 takes its 100 out of the total, leaving d2's 50.
            w.UsunDokumentZZestawienia(d1);
            Assert.Equal(1, w.ZestawienieDokumentow_Dokumenty_Policz());
            Assert.Equal(50, w.DajWierszPostepFinansowy_KosztyOgolem().WYDATKI_OKRES);

            w.DodajHarmonogramPozycja();
            w.DodajUzyskanyPrzychod();
            // A new payment claim starts with empty schedule and income lists, so one call each
            // leaves exactly one entry.
            Assert.Single(w.Harmonogram);
            Assert.Single(w.UzyskanyPrzychod);
        }

        [Fact]
        public void WniosekAplikacyjny_EtapZadanieKategoria_SumyTabel1I2()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekAplT();
            CWniosekAplT w = ctx.WniosekAplT;
            // The stage is added with no selection, and the task is added under the stage's
            // task-list row. A category row for that task is then added to table 1.1.A.
            QuabeNor.Pozycje.CsekcjaI_Zadanie etap = DodajEtap(w, null);
            QuabeNor.Pozycje.CsekcjaI_Zadanie zadanie = DodajZadanie(w, etap);
            w.SekcjaJ_Wydatki_Tabela1_1_A_Kategoria_Dodaj(w.SekcjaJ_Wydatki_Tabela1_1_A_SzukajZadaniaPoID(zadanie.ID));

            // 1000 set on the quarter row must appear in the table's last row and in the first sum
            // row of table 1.3.
            w.SekcjaJ_Wydatki_Tabela1_1_A.Find(x => x.FLAGA_KWARTAL).WARTOSC_2009 = 1000;
            Assert.Equal(1000, w.SekcjaJ_Wydatki_Tabela1_1_A[w.SekcjaJ_Wydatki_Tabela1_1_A.Count - 1].WARTOSC_2009);
            Assert.Equal(1000, w.SekcjaJ_Wydatki_Tabela1_3_SUMA[0].WARTOSC_2009);

            QuabeNor.Pozycje.CSekcjaJ_ZrodloFinansowania zrodlo = w.OSekcjaJ_Tabela21.SekcjaJ_ZrodlaFinansowania[2];
            zrodlo.KWOTA = 250;
            // 250 giving 25 percent implies a base of 1000, the amount entered in table 1.1.A
            // above.
            Assert.Equal(25, zrodlo.PROCENT);
        }

        [Fact]
        public void WniosekAplikacyjny_NowyWniosek_ZrodlaFinansowaniaSumyKwpIRazem()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekAplT();
            List<QuabeNor.Pozycje.CSekcjaJ_ZrodloFinansowania> zrodla = ctx.WniosekAplT.OSekcjaJ_Tabela21.SekcjaJ_ZrodlaFinansowania;
            // Row 2's amount for 2010 rolls up into row 1: 600 at first, then 600 + 400 = 1000
            // once row 3 is set, in both KWOTA and ROK_2010_KWOTA. Row 6 totals row 1's 1000 plus
            // row 0's 3000, giving 4000.
            zrodla[2].ROK_2010_KWOTA = 600;
            Assert.Equal(600, zrodla[1].KWOTA);
            zrodla[3].ROK_2010_KWOTA = 400;
            zrodla[0].ROK_2011_KWOTA = 3000;
            Assert.Equal(1000, zrodla[1].KWOTA);
            Assert.Equal(1000, zrodla[1].ROK_2010_KWOTA);
            Assert.Equal(4000, zrodla[6].KWOTA);
        }

        [Fact]
        public void WniosekOPlatnoscT_WierszePostepu_IPriorytet9_Sumowane()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekPlT();
            GwopTObj.CWnopT w = ctx.WnopT;
            // A null argument means no row is selected. The new row's 70 plus the first row's 30
            // gives 100 in the total row.
            GwopTObj.CPozycjaPostepRzeczowoFinansowy nowy = w.PostepRzeczowoFinansowyDodajWiersz(null);
            nowy.WYDATKI_HARMONOGRAM_OGOLEM = 70;
            w.PostepRzeczowoFinansowy[0].WYDATKI_HARMONOGRAM_OGOLEM = 30;
            Assert.Equal(100, w.PostepRzeczowoFinansowyWierszRazem.WYDATKI_HARMONOGRAM_OGOLEM);

            w.PostepRzeczowoFinansowy.Remove(nowy);
            // An amount is set again after Remove, and the total then reflects only the remaining
            // rows, giving 40.
            w.PostepRzeczowoFinansowy[0].WYDATKI_HARMONOGRAM_OGOLEM = 40;
            Assert.Equal(40, w.PostepRzeczowoFinansowyWierszRazem.WYDATKI_HARMONOGRAM_OGOLEM);

            Assert.NotEmpty(w.PostepRzeczowoFinansowy_Prior9);
            // A new document already holds priority 9 rows, which have their own total: 15 + 5 =
            // 20.
            w.PostepRzeczowoFinansowy_Prior9[0].WYDATKI_POCZATEK_OGOLEM = 15;
            w.PostepRzeczowoFinansowy_Prior9[1].WYDATKI_POCZATEK_OGOLEM = 5;
            Assert.Equal(20, w.PostepRzeczowoFinansowyWierszRazemP9.WYDATKI_POCZATEK_OGOLEM);
        }

        [Fact]
        public void WniosekIG_WierszePostepuIDokumenty_Sumowane()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekIG();
            GWPIGObj.CWniosek w = ctx.WniosekIG;
            w.PostepRzeczowoFinansowyDodajWiersz(null).WYDATKI_POCZATEK_KWALIFIKOWANE = 80;
            Assert.Equal(80, w.PostepRzeczowoFinansowyWierszRazem.WYDATKI_POCZATEK_KWALIFIKOWANE);
            w.PostepRzeczowoFinansowy_Prior9[0].WYDATKI_HARMONOGRAM_OGOLEM = 12;
            Assert.Equal(12, w.PostepRzeczowoFinansowyWierszRazemP9.WYDATKI_HARMONOGRAM_OGOLEM);

            List<GWPIGObj.CPozycjaPostepFinansowy> dokumenty = w.PostepFinansowyPoPriorytecie;
            GWPIGObj.CPozycjaPostepFinansowy d1 = w.PostepFinansowyUtworzNowyWiersz();
            GWPIGObj.CPozycjaPostepFinansowy d2 = w.PostepFinansowyUtworzNowyWiersz();
            dokumenty.Insert(0, d1);
            dokumenty.Insert(0, d2);
            d1.KWOTA_KWAL = 300;
            d2.KWOTA_KWAL = 200;
            // Both documents are inserted at index 0, so the list's last row is expected to hold
            // their sum, 300 + 200 = 500.
            Assert.Equal(500, dokumenty[dokumenty.Count - 1].KWOTA_KWAL);
            dokumenty.Remove(d2);
            // d1 gets its same amount again after d2 is removed, and the last row then shows only
            // 300.
            d1.KWOTA_KWAL = 300;
            Assert.Equal(300, dokumenty[dokumenty.Count - 1].KWOTA_KWAL);
        }

        internal static QuabeNor.Pozycje.CsekcjaI_Zadanie DodajEtap(CWniosekAplT w, QuabeNor.Pozycje.CsekcjaI_Zadanie zaznaczony)
        {
            QuabeNor.Pozycje.CSekcjaI_Etap etap = w.SekcjaI_Etapy_UtworzNowy();
            // When a task row is selected, the stage object with the same ID is passed as the
            // insertion point; otherwise null is passed.
            w.SekcjaI_Etapy_Dodaj(etap, zaznaczony == null ? null : w.SekcjaI_Etapy.Find(e => e.ID == zaznaczony.ID));
            return w.SekcjaI_Zadania_SzukajPoID(etap.ID);
        }

        internal static QuabeNor.Pozycje.CsekcjaI_Zadanie DodajZadanie(CWniosekAplT w, QuabeNor.Pozycje.CsekcjaI_Zadanie zaznaczone)
        {
            // Finds the stage owning the selected row, creates a task for that stage and inserts
            // it relative to the selection.
            QuabeNor.Pozycje.CsekcjaI_Zadanie etap = w.SekcjaI_Zadania_EtapDla(zaznaczone);
            QuabeNor.Pozycje.CsekcjaI_Zadanie nowe = w.SekcjaI_Zadania_UtworzNoweDla(etap);
            w.SekcjaI_Zadania_Dodaj(nowe, zaznaczone, etap);
            return nowe;
        }
    }
}
