/*
 * Builds documents through the models' own methods and exports them with GWOP2Excel.Helper to an
 * .xlsx file in the temp folder. It then reopens the file with ClosedXML and checks cell text,
 * numbers and fill patterns. Task header rows are expected to have a solid fill and document rows
 * none, with the first document two rows below its task header.
 */
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using GWOPCtx;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Eksport zestawienia dokumentów do Excela (szablon Template/szablonPOKL.dat)
    /// </summary>
    public class ExcelTests
    {
        /// <summary>
        /// XLWorkbook reads the whole package when it is constructed, so the stream can be disposed
        /// on return and the file is no longer held open when the test deletes it.
        /// </summary>
        private static XLWorkbook Odczytaj(string plik)
        {
            using (FileStream strumien = File.OpenRead(plik))
            {
                return new XLWorkbook(strumien);
            }
        }

        [Fact]
        public void EksportWnioskuOPlatnosc_DokumentyPodZadaniami()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            VelvoTra.CWniosek w = ctx.Wniosek;
            // Two calls create the tasks that the lookups by the descriptions Zadanie 1 and
            // Zadanie 2 are expected to find.
            w.DodajZadanie();
            w.DodajZadanie();
            // i = 0 and 1 go under Zadanie 1 and i = 2 under Zadanie 2. They get numbers FV/1 to
            // FV/3 and qualified amounts 100, 200 and 300.
            string[] zadania = { "Zadanie 1", "Zadanie 1", "Zadanie 2" };
            for (int i = 0; i < 3; i++)
            {
                VelvoTra.CZestawienieDokumentowPozycja d = w.DodajDokumentDoZestawienia(w.DajWierszZadanieZestawienieDokumentow_WedlugOpisu(zadania[i]));
                d.NUMER_DOKUMENTU = "FV/" + (i + 1);
                d.KWOTA_KWAL = 100 * (i + 1);
            }
            string plik = Path.Combine(Path.GetTempPath(), "zestawienie_test.xlsx");
            GWOP2Excel.Helper.EksportZestawieniaDokumentow(plik, w);
            using (XLWorkbook skoroszyt = Odczytaj(plik))
            {
                IXLWorksheet arkusz = skoroszyt.Worksheet(1);
                Assert.Equal("Numer dokumentu", arkusz.Cell(1, 2).GetString());
                Assert.StartsWith("Zadanie 1", arkusz.Cell(2, 1).GetString());
                Assert.Equal(XLFillPatternValues.Solid, arkusz.Cell(2, 1).Style.Fill.PatternType);
                // Headers are in row 1 and the Zadanie 1 header is in row 2, with row 3 between it
                // and the documents, so FV/1 is in row 4 and FV/2 in row 5. Column 10 holds the
                // qualified amount, so row 5 reads 200.
                Assert.Equal("FV/1", arkusz.Cell(4, 2).GetString());
                Assert.Equal("FV/2", arkusz.Cell(5, 2).GetString());
                Assert.Equal(200, arkusz.Cell(5, 10).GetDouble());
                Assert.Equal(XLFillPatternValues.None, arkusz.Cell(5, 1).Style.Fill.PatternType);
                // The Zadanie 2 header is found by searching column 1 because its row depends on
                // how many rows Zadanie 1 takes. FV/3 is expected two rows below it.
                int zadanie2 = arkusz.Column(1).CellsUsed(c => c.GetString().StartsWith("Zadanie 2")).First().Address.RowNumber;
                Assert.Equal(XLFillPatternValues.Solid, arkusz.Cell(zadanie2, 1).Style.Fill.PatternType);
                Assert.Equal("FV/3", arkusz.Cell(zadanie2 + 2, 2).GetString());
            }
            File.Delete(plik);
        }

        [Fact]
        public void EksportWnioskuIG_DokumentyPodZadaniami()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekIG();
            GWPIGObj.CWniosek w = ctx.WniosekIG;
            w.OProjekt.PROJEKT_DZIALANIE = "4.1 Wsparcie wdrożeń wyników prac B+R";
            GWPIGObj.CPozycjaPostepFinansowy d = w.PostepFinansowyUtworzNowyWiersz();
            // The row is inserted at index 1 of the priority list, and the assertions expect it to
            // appear as the first document under the INWESTYCJE header.
            w.PostepFinansowyPoPriorytecie.Insert(1, d);
            d.NUMER_DOKUMENTU = "FV/7";
            d.KWOTA_KWAL = 70;
            string plik = Path.Combine(Path.GetTempPath(), "zestawienie_ig_test.xlsx");
            GWOP2Excel.Helper.EksportZestawieniaDokumentowIG(plik, w);
            using (XLWorkbook skoroszyt = Odczytaj(plik))
            {
                IXLWorksheet arkusz = skoroszyt.Worksheet(1);
                Assert.Equal("INWESTYCJE", arkusz.Cell(2, 1).GetString());
                Assert.Equal(XLFillPatternValues.Solid, arkusz.Cell(2, 1).Style.Fill.PatternType);
                Assert.Equal("FV/7", arkusz.Cell(4, 2).GetString());
                // In the IG layout the qualified amount is read from column 9 rather than column
                // 10.
                Assert.Equal(70, arkusz.Cell(4, 9).GetDouble());
            }
            File.Delete(plik);
        }
    }
}
