/*
 * Tests format checks for e-mail, phone, NIP, month-year dates and bank account numbers
 * indirectly, by filling fields in a document and running that document's validation. Each theory
 * has one valid and one invalid case. Errors are matched by control name and a fragment of the
 * message, so the other errors that an otherwise empty document produces do not affect the result.
 */
using System;
using System.Collections.Generic;
using BravaTor;
using GWOPCtx;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Sprawdzanie formatu (OMUtils.Utils) przez walidację dokumentów, która z niego korzysta
    /// </summary>
    public class WalidacjaTests
    {
        /// <summary>
        /// Both the control name and the text fragment must match on the same error entry.
        /// </summary>
        private static bool MaBlad(List<CError> lista, string kontrolka, string tekst)
        {
            return lista.Exists(e => e.ControlName == kontrolka && e.ErrorDecription.Contains(tekst));
        }

        [Theory]
        [InlineData("jan.kowalski@example.pl", "+48 (22) 600-10-20", false)]
        [InlineData("jan.kowalski.example.pl", "tel. 600", true)]
        public void WniosekOPlatnosc_EmailITelefon(string email, string telefon, bool blad)
        {
            CAppContext ctx = Wspolne.DajKontekst();
            // The valid phone includes a country code, brackets, spaces and dashes; the invalid
            // e-mail has no at sign and the invalid phone has a text prefix.
            ctx.Wniosek.BENEFICJENT_OSOBA_POSTEP_RZECZOWY_EMAIL = email;
            ctx.Wniosek.BENEFICJENT_OSOBA_POSTEP_RZECZOWY_TELEFON = telefon;
            List<CError> ostrzezenia = new List<CError>();
            List<CError> lista = VelvoTra.CWniosek.Sprawdz(ctx.Wniosek, null, null, null, null, null, null, null, ref ostrzezenia);
            Assert.Equal(blad, MaBlad(lista, "textBox1", "adres email"));
            Assert.Equal(blad, MaBlad(lista, "textBox3", "numer telefonu"));
        }

        [Theory]
        [InlineData("5260250274", "03.2009", false)]
        [InlineData("5260250275", "13.2009", true)]
        public void WniosekAplikacyjny_NipIDataMMRRRR(string nip, string data, bool blad)
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekAplT();
            ctx.WniosekAplT.OSekcjaA.OWnioskodawca.NIP = nip;
            ctx.WniosekAplT.OSekcjaI.ROZPOCZECIE_REALIZACJI = data;
            List<CError> ostrzezenia = new List<CError>();
            List<CError> lista = QuabeNor.CWniosekAplT.Sprawdz(ref ostrzezenia, ctx.WniosekAplT, null, null, null, null, null, null, null, null);
            Assert.Equal(blad, MaBlad(lista, "labelNipRegon", "numer NIP"));
            // Errors about an empty field contain "Brak" and are excluded, so only a format error
            // on the start date counts.
            Assert.Equal(blad, lista.Exists(e => e.ControlName == "ctrlMiesiacRokROZPOCZECIE" && !e.ErrorDecription.Contains("Brak")));
        }

        [Theory]
        [InlineData("61 1090 1014 0000 0712 1981 2874", false)]
        [InlineData("61 1090 1014 0000 0712 1981 2875", true)]
        public void WniosekIG_RachunekNRB(string rachunek, bool blad)
        {
            CAppContext ctx = Wspolne.DajKontekst();
            // Initialising this document needs the two progress-template dictionaries from the
            // context. The two account numbers differ only in the last digit, and only the first
            // is expected to pass.
            GWPIGObj.CWniosek wniosek = GWPIGObj.CWniosek.Inicjuj(ctx.Slowniki.DajSlownik("zadania_szablon_postep_finansowy"),
                ctx.Slowniki.DajSlownik("zadania_szablon_postep_finansowy_prior9"));
            wniosek.OBeneficjent.OBank.BANK_RACHUNEK = rachunek;
            List<CError> ostrzezenia = new List<CError>();
            List<CError> lista = GWPIGObj.CWniosek.Sprawdz(ref ostrzezenia, wniosek, null, null, null, null, null);
            Assert.Equal(blad, MaBlad(lista, "editBeneficjentRachunek", "NRB"));
        }
    }
}
