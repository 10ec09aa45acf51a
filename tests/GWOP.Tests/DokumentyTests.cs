/*
 * Exercises the document models the way the main window drives them. Each test takes a context
 * from Wspolne.DajKontekst and uses a document from it, either the default one or one created by
 * an Inicjuj method. Some tests round-trip the document through an XML file with ZapiszIOtworz.
 * Each then runs the model's Sprawdz: errors are the return value and warnings go into the list
 * passed by ref, so every test creates an empty warnings list first. The last test hands one error
 * to GlowneOkno.OtworzBlad and inspects the opened Projekt dialog from an Application.Idle
 * handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BravaTor;
using GWOPBaseForm;
using GWOPCtx;
using GWOPForms;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Nowy, zapis, odczyt i walidacja dokumentów, tak jak je wywołuje główne okno
    /// </summary>
    public class DokumentyTests
    {
        /// <summary>
        /// Writes the document with zapisz to a path from Wspolne.PlikTymczasowy and reads it back
        /// with otworz. The finally block deletes the file whether the save or load returned or
        /// threw.
        /// </summary>
        private static T ZapiszIOtworz<T>(Action<string> zapisz, Func<string, T> otworz)
        {
            string plik = Wspolne.PlikTymczasowy();
            try
            {
                zapisz(plik);
                return otworz(plik);
            }
            finally
            {
                File.Delete(plik);
            }
        }

        [Fact]
        public void WniosekOPlatnosc_Sprawdz_ZwracaBledyProjektu()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            List<CError> ostrzezenia = new List<CError>();
            // Only the Projekt form type is passed, and at least one error tied to comboBoxPrior
            // on that form is expected for the context's initial document.
            List<CError> bledy = VelvoTra.CWniosek.Sprawdz(ctx.Wniosek, null, typeof(Projekt), null, null, null, null, null, ref ostrzezenia);
            Assert.Contains(bledy, e => e.ControlName == "comboBoxPrior" && e.TypeForm == typeof(Projekt));
        }

        [Fact]
        public void WniosekAplikacyjnyT_Nowy_Zapis_Odczyt_Sprawdz()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekAplT();
            ctx.WniosekAplT.OSekcjaA.OWnioskodawca.NAZWA = "Fundacja Przykład";
            // The count is taken before saving so the reloaded document can be compared, and it
            // must be positive, so a new application already carries attachment rows.
            int zalaczniki = ctx.WniosekAplT.OZalacznikiPozostale.Zalaczniki.Count;
            Assert.True(zalaczniki > 0);

            // The reloaded object is a separate instance, so its name and attachment count show
            // what survived the XML round trip.
            QuabeNor.CWniosekAplT odczytany = ZapiszIOtworz(p => QuabeNor.OBJHelper.ZapiszDoXML(p, ctx.WniosekAplT), QuabeNor.OBJHelper.OtworzZXML);
            Assert.Equal("Fundacja Przykład", odczytany.OSekcjaA.OWnioskodawca.NAZWA);
            Assert.Equal(zalaczniki, odczytany.OZalacznikiPozostale.Zalaczniki.Count);

            // formularz ustawia po kolei trzy flagi załącznika
            odczytany.OZalacznikiPozostale.Zalaczniki[0].FLAGA_TAK = true;
            odczytany.OZalacznikiPozostale.Zalaczniki[0].FLAGA_NIE = false;
            odczytany.OZalacznikiPozostale.Zalaczniki[0].FLAGA_ND = false;
            List<CError> ostrzezenia = new List<CError>();
            // For this model the ref warnings list comes first and the document second, unlike
            // VelvoTra.CWniosek.Sprawdz above.
            List<CError> bledy = QuabeNor.CWniosekAplT.Sprawdz(ref ostrzezenia, odczytany, null, null, null, null, null, null, null, null);
            Assert.NotEmpty(bledy);
            // Row 1 now has TAK set, so its missing-flag error must be absent, while row 2 still
            // has no flag and must be reported. The row numbers in the message are one-based.
            Assert.DoesNotContain(bledy, e => e.ControlName == "labelERR2" && e.ErrorDescriptionForCTRL == "Nie zaznaczono zadnej flagi: wiersz 1");
            Assert.Contains(bledy, e => e.ControlName == "labelERR2" && e.ErrorDescriptionForCTRL == "Nie zaznaczono zadnej flagi: wiersz 2");
        }

        [Fact]
        public void WniosekOPlatnoscT_Nowy_Zapis_Odczyt_Sprawdz()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekPlT();
            ctx.WnopT.OProjekt.PROJEKT_NAZWA = "Szkolenia dla przedsiębiorców";
            int zadania = ctx.WnopT.PostepRzeczowoFinansowy.Count;
            Assert.True(zadania > 0);
            // A new document must already contain a row that DajWierszZadanieZestawienieDokumentow
            // finds for the INWESTYCJE label.
            Assert.NotNull(ctx.WnopT.DajWierszZadanieZestawienieDokumentow("INWESTYCJE"));

            GwopTObj.CWnopT odczytany = ZapiszIOtworz(p => GwopTObj.OBJHelper.ZapiszDoXML(p, ctx.WnopT), GwopTObj.OBJHelper.OtworzZXML);
            Assert.Equal("Szkolenia dla przedsiębiorców", odczytany.OProjekt.PROJEKT_NAZWA);
            Assert.Equal(zadania, odczytany.PostepRzeczowoFinansowy.Count);
            // Attachments are not touched, so the reloaded count is compared directly with the
            // live document's count.
            Assert.Equal(ctx.WnopT.OZalaczniki.Zalaczniki.Count, odczytany.OZalaczniki.Zalaczniki.Count);

            List<CError> ostrzezenia = new List<CError>();
            List<CError> bledy = GwopTObj.CWnopT.Sprawdz(ref ostrzezenia, odczytany, null, null, null, null, null, null);
            Assert.NotEmpty(bledy);
        }

        [Fact]
        public void WniosekIG_Nowy_Sprawdz()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekIG();
            // The total row must exist straight after InicjujWniosekIG, and an untouched new IG
            // document is expected to fail validation.
            Assert.NotNull(ctx.WniosekIG.PostepRzeczowoFinansowyWierszRazem);
            List<CError> ostrzezenia = new List<CError>();
            List<CError> bledy = GWPIGObj.CWniosek.Sprawdz(ref ostrzezenia, ctx.WniosekIG, null, null, null, null, null);
            Assert.NotEmpty(bledy);
        }

        [Fact]
        public void ListaBledow_OtwieraProjekt_ZZaznaczonaKontrolka()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            GlowneOkno glowne = new GlowneOkno(ctx);
            // The context is given the main window before any error is opened from it.
            ctx.MainFormReference = glowne;
            List<CError> ostrzezenia = new List<CError>();
            List<CError> bledy = VelvoTra.CWniosek.Sprawdz(ctx.Wniosek, null, typeof(Projekt), null, null, null, null, null, ref ostrzezenia);
            CError blad = bledy.Find(e => e.ControlName == "textBoxNazwaProjektu");

            string opis = null;
            string zakladka = null;
            // The delegate is declared as null first so the anonymous method can refer to itself
            // when it unsubscribes.
            EventHandler sprawdz = null;
            // Idle ticks that arrive before the Projekt dialog is registered in htFormsDialogs and
            // reports AfterShown return without doing anything. The first ready tick unhooks the
            // handler, so it runs only once. It reads the control's error text and the selected
            // tab, then closes the dialog. The assertions after OtworzBlad rely on this having
            // happened while the dialog was open.
            sprawdz = delegate
            {
                Projekt okno = (Projekt)ctx.htFormsDialogs[typeof(Projekt)];
                if (okno == null || !okno.AfterShown)
                    return;
                Application.Idle -= sprawdz;
                Control kontrolka = Wspolne.Kontrolka<Control>(okno, "textBoxNazwaProjektu");
                // BaseForm keeps its ErrorProvider in a private field, read here by reflection. If
                // the field name changes, GetField returns null and this line throws.
                ErrorProvider ep = (ErrorProvider)typeof(BaseForm).GetField("m_objErrorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
                opis = ep.GetError(kontrolka);
                zakladka = Wspolne.Kontrolka<TabControl>(okno, "oM_TabControl1").SelectedTab.Name;
                okno.Close();
            };
            Application.Idle += sprawdz;
            glowne.OtworzBlad(blad);

            Assert.Equal(blad.ErrorDescriptionForCTRL, opis);
            // Besides marking the control, OtworzBlad must switch the dialog's tab control to
            // tabPage2.
            Assert.Equal("tabPage2", zakladka);
            glowne.Dispose();
        }
    }
}
