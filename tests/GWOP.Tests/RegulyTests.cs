/*
 * Checks rules of the document models directly, without forms. Covered here are section A2
 * correspondence checks, zero sums on a new document, and financing-source percentages against
 * yearly totals, including after a file round trip. Also covered are the exclusive municipality
 * flags, where new stages, tasks and categories land in tables I, 1.1.A and 1.1.B, and two
 * payment-claim checks. Most tests start from a document initialised through the context, and
 * stages and tasks are added with helpers from ObiektyTests.
 */
using System.Collections.Generic;
using System.IO;
using BravaTor;
using GWOPCtx;
using QuabeNor;
using QuabeNor.Pozycje;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Reguły modeli dokumentów, na których opierają się zadania programu
    /// </summary>
    public class RegulyTests
    {
        /// <summary>
        /// Initialises the application document on a context built the way the program builds it,
        /// so its sections and financing-source lists exist before a test uses them.
        /// </summary>
        private static CWniosekAplT NowyWniosekAplT()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekAplT();
            return ctx.WniosekAplT;
        }

        /// <summary>
        /// Runs validation with every optional argument null and returns the error list; the
        /// warnings collected into the local list are dropped.
        /// </summary>
        private static List<CError> Sprawdz(CWniosekAplT w)
        {
            List<CError> ostrzezenia = new List<CError>();
            return CWniosekAplT.Sprawdz(ref ostrzezenia, w, null, null, null, null, null, null, null, null);
        }

        [Fact]
        public void WniosekAplT_SekcjaA2_SprawdzaDaneKorespondencyjne()
        {
            CWniosekAplT w = NowyWniosekAplT();
            w.OSekcjaA.A2_NIE_DOTYCZY = false;
            w.OSekcjaA.OWnioskodawca.NAZWA = "Fundacja Przykład";
            // With A2 marked as applicable and only the applicant's name filled, an error on the
            // correspondence name label is expected; filling the correspondence name must remove
            // it.
            Assert.Contains(Sprawdz(w), e => e.ControlName == "labelnazwaa2");

            w.OSekcjaA.OWnioskodawcaKorespondencja.NAZWA = "Biuro projektu";
            Assert.DoesNotContain(Sprawdz(w), e => e.ControlName == "labelnazwaa2");
        }

        [Fact]
        public void WniosekAplT_SumyDzialan_NaNowymWniosku()
        {
            // Built with the plain constructor, without the context, and both sums are still
            // expected as the string "0" rather than empty.
            CWniosekAplT w = new CWniosekAplT();
            Assert.Equal("0", w.SUMA_DZIALANIA_NETTO);
            Assert.Equal("0", w.SUMA_DZIALANIA_KWAL);
        }

        [Fact]
        public void WniosekAplT_ZrodlaFinansowania_ProcentyWszystkichLat_IPoOtwarciu()
        {
            CWniosekAplT w = NowyWniosekAplT();
            CsekcjaI_Zadanie zadanie = ObiektyTests.DodajZadanie(w, ObiektyTests.DodajEtap(w, null));
            w.SekcjaJ_Wydatki_Tabela1_1_A_Kategoria_Dodaj(w.SekcjaJ_Wydatki_Tabela1_1_A_SzukajZadaniaPoID(zadanie.ID));
            // The first row flagged as a quarter row is taken; its 2010 value is the base that the
            // percentages below are computed against.
            CSekcjaJ_Wydatek kwartal = w.SekcjaJ_Wydatki_Tabela1_1_A.Find(x => x.FLAGA_KWARTAL);
            kwartal.WARTOSC_2010 = 1000;
            CSekcjaJ_ZrodloFinansowania zrodlo = w.OSekcjaJ_Tabela21.SekcjaJ_ZrodlaFinansowania[2];
            zrodlo.ROK_2010.KWOTA = 100;
            // Worked example: 100 out of a 1000 base gives 10 percent.
            Assert.Equal(10, zrodlo.ROK_2010.PROCENT);

            kwartal.WARTOSC_2010 = 2000;
            // After the base rises to 2000, setting the source's total amount to 100 is expected
            // to give 100 / 2000 = 5 percent, so the percentage follows the current base.
            zrodlo.KWOTA = 100;
            Assert.Equal(5, zrodlo.ROK_2010.PROCENT);

            string plik = Wspolne.PlikTymczasowy();
            try
            {
                // Saving and reopening checks that the percentage and flag logic also works on a
                // document read from a file, not only on one built in memory.
                QuabeNor.OBJHelper.ZapiszDoXML(plik, w);
                CWniosekAplT odczytany = QuabeNor.OBJHelper.OtworzZXML(plik);
                // The same source in table 2.2 is zeroed first; 500 in table 2.1 is then expected
                // to give 25 percent, which is 500 / 2000 with the base saved above.
                odczytany.OSekcjaJ_Tabela22.SekcjaJ_ZrodlaFinansowania[2].KWOTA = 0;
                odczytany.OSekcjaJ_Tabela21.SekcjaJ_ZrodlaFinansowania[2].KWOTA = 500;
                Assert.Equal(25, odczytany.OSekcjaJ_Tabela21.SekcjaJ_ZrodlaFinansowania[2].PROCENT);
                // Setting this priority-topic code is expected to mark the flexibility instrument
                // in section J as applicable.
                odczytany.OSekcjaB.OProjekt.OKlasyfikacjaProjektu.TEMAT_PRIORYTETOWY_DLA_FORM = "01";
                Assert.True(odczytany.OSekcjaJ.OInstrumentElastycznosci.DOTYCZY);
            }
            finally
            {
                // The temporary file is deleted even when an assertion above fails.
                File.Delete(plik);
            }
        }

        [Fact]
        public void WniosekAplT_TypObszaru_JedenRodzajGminy()
        {
            CWniosekAplT w = NowyWniosekAplT();
            CTypObszaru obszar = w.OSekcjaB.OProjekt.OTypObszaru;
            obszar.TYP_GMINA_MIEJSKA_DLA_FORM = true;
            obszar.TYP_GMINA_WIEJSKA_DLA_FORM = true;
            // Setting the rural flag after the urban one is expected to clear the urban flag, so
            // at most one municipality type stays set.
            Assert.False(obszar.TYP_GMINA_MIEJSKA_DLA_FORM);
        }

        [Fact]
        public void WniosekAplT_Wstawianie_EtapuKategoriiIZadania_WeWlasciweMiejsce()
        {
            CWniosekAplT w = NowyWniosekAplT();
            CsekcjaI_Zadanie etap1 = ObiektyTests.DodajEtap(w, null);
            CsekcjaI_Zadanie zadanie11 = ObiektyTests.DodajZadanie(w, etap1);
            CsekcjaI_Zadanie etap2 = ObiektyTests.DodajEtap(w, etap1);
            ObiektyTests.DodajZadanie(w, etap2);
            List<CSekcjaJ_Wydatek> j = w.SekcjaJ_Wydatki_Tabela1_1_A;

            // etap dodany za etapem z zadaniami nie przejmuje jego zadań (tabela I i tabela 1.1.A)
            Assert.Equal(etap2.ID, w.SekcjaI_Zadania[2].ID);
            Assert.Equal(etap1.ID, w.SekcjaI_Zadania[1].ETAP_ID);
            Assert.Equal(etap2.ID, j[2].ID);
            // In 1.1.A, index 1 must be the task row of stage 1, right after its stage row.
            Assert.True(j[1].FLAGA_ZADANIE && j[1].ETAP_ID == etap1.ID);

            // kategoria ostatniego zadania etapu 1 zostaje w etapie 1
            w.SekcjaJ_Wydatki_Tabela1_1_A_Kategoria_Dodaj(w.SekcjaJ_Wydatki_Tabela1_1_A_SzukajZadaniaPoID(zadanie11.ID));
            List<CSekcjaJ_Wydatek> b = w.SekcjaJ_Wydatki_Tabela1_1_B;
            // The category is added after task 1.1 in 1.1.A and in 1.1.B as well, so both tables
            // get a block under the task.
            w.SekcjaJ_Wydatki_Tabela1_1_Kategoria_Dodaj(b, w.SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(b, zadanie11.ID), true);
            Assert.True(j[2].FLAGA_KATEGORIA);
            // The category row lands at index 2, right after the task, and pushes stage 2's row
            // further down.
            Assert.True(j.IndexOf(w.SekcjaJ_Wydatki_Tabela1_1_A_SzukajPoID(etap2.ID)) > 2);

            // zadanie dodane za ostatnim zadaniem nie przejmuje jego kategorii (tabele 1.1.A i 1.1.B)
            CsekcjaI_Zadanie zadanie12 = ObiektyTests.DodajZadanie(w, zadanie11);
            int iNowe = j.IndexOf(w.SekcjaJ_Wydatki_Tabela1_1_A_SzukajZadaniaPoID(zadanie12.ID));
            // The new task is expected after a quarter row, which ends the previous task's rows,
            // and directly before stage 2's row; it does not fall between task 1.1 and its
            // category.
            Assert.True(j[iNowe - 1].FLAGA_KWARTAL);
            Assert.True(j[iNowe + 1].FLAGA_ETAP);
            int iNoweB = b.IndexOf(w.SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(b, zadanie12.ID));
            Assert.True(b[iNoweB - 1].FLAGA_KWARTAL);
        }

        [Fact]
        public void WniosekOPlatnoscT_Sprawdz_PelnyProjekt_IPustyRokHarmonogramu()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekPlT();
            // Two empty schedule items are added. An error naming row 2 is expected for the
            // missing year, along with an error on the priority combo, since no priority is
            // chosen.
            ctx.WnopT.Harmonogram.Add(new GwopTObj.CPozycjaHarmonogram());
            ctx.WnopT.Harmonogram.Add(new GwopTObj.CPozycjaHarmonogram());
            List<CError> ostrzezenia = new List<CError>();
            List<CError> bledy = GwopTObj.CWnopT.Sprawdz(ref ostrzezenia, ctx.WnopT, null, null, null, null, null, null);
            Assert.Contains(bledy, e => e.ControlName == "comboBoxPrior");
            Assert.Contains(bledy, e => e.ErrorDecription.Contains("Nie uzupełniono roku - wiersz 2"));
        }

        [Fact]
        public void WniosekOPlatnosc_WkladNiepieniezny_WSprawdzeniuWydatkowOdPoczatku()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            // Only the in-kind expense since the start is filled. The expected entry is looked for
            // among the warnings, not in the returned error list.
            ctx.Wniosek.DajWierszPostepFinansowy_Niepieniezny().WYDATKI_KWAL_POCZATEK = 10;
            List<CError> ostrzezenia = new List<CError>();
            VelvoTra.CWniosek.Sprawdz(ctx.Wniosek, null, null, null, null, null, null, null, ref ostrzezenia);
            Assert.Contains(ostrzezenia, e => e.ControlName == "label_postep_finansowy_blad");
        }
    }
}
