/*
 * Saves a payment application to XML and reads it back, expecting the field values to survive and
 * the reopened document to be unmodified. It then edits a value in the file's text and expects
 * opening to throw an exception whose message mentions the checksum, so a saved file changed
 * outside the program is rejected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BravaTor;
using GWOPCtx;
using Xunit;

namespace GWOP.Tests
{
    public class WniosekTests
    {
        [Fact]
        public void Zapis_I_Odczyt_Przez_OBJHelper_A_Plik_Zmieniony_Odrzucony()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.Wniosek.PROJEKT_NAZWA = "Aktywni w regionie\r\ndruga linia";
            ctx.Wniosek.BENEFICJENT_NAZWA = "Gmina Przykładowo";
            string plik = Wspolne.PlikTymczasowy();
            try
            {
                VelvoTra.OBJHelper.ZapiszDoXML(plik, ctx.Wniosek);
                VelvoTra.CWniosek odczytany = VelvoTra.OBJHelper.OtworzZXML(plik);
                Assert.Equal("Gmina Przykładowo", odczytany.BENEFICJENT_NAZWA);
                // Only the start is compared, because XML parsing normalises the \r\n line break
                // in the two-line name.
                Assert.StartsWith("Aktywni w regionie", odczytany.PROJEKT_NAZWA);
                Assert.False(odczytany.MODYFIKOWANO);

                File.WriteAllText(plik, File.ReadAllText(plik).Replace("Gmina Przykładowo", "Gmina Inna"));
                Exception ex = Assert.Throws<Exception>(() => VelvoTra.OBJHelper.OtworzZXML(plik));
                Assert.Contains("suma kontrolna", ex.Message);
            }
            finally
            {
                File.Delete(plik);
            }
        }
    }
}
