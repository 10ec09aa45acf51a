/*
 * Exercises dictionary loading, saving and deletion through the SQL helper. Each test writes a
 * two-row expense-type table with its schema to slowniki_baza.xml in the working directory, and
 * then registers that table as a dictionary. Odczytaj loads the table again through a new
 * dictionary set, so the assertions see what was stored rather than the in-memory list. The tests
 * must not run in parallel, because they rewrite the same file.
 */
using System.Collections.Generic;
using System.Data;
using OMDictionaries;
using OMSQLHelper.Classes;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Słowniki w bazie przez zastępstwo SQL Server wskazane w konfiguracji (App.config)
    /// </summary>
    public class SlownikiBazaTests
    {
        private const string TABELA = "rodzaje_wydatkow";

        private static CSlowniki Przygotuj()
        {
            CSlowniki slowniki = Wspolne.DajKontekst().Slowniki;
            DataSet baza = new DataSet("BAZA");
            DataTable tabela = baza.Tables.Add(TABELA);
            tabela.Columns.Add("value", typeof(int));
            tabela.Columns.Add("name");
            tabela.Columns.Add("valuestr");
            tabela.Rows.Add(1, "szkolenia", "S");
            tabela.Rows.Add(2, "doradztwo", "D");
            // WriteSchema stores the column types with the data, so value is read back as an int
            // rather than a string.
            baza.WriteXml("slowniki_baza.xml", XmlWriteMode.WriteSchema);
            slowniki.DodajSlownik(TABELA, new SQLHelper());
            return slowniki;
        }

        private static DataTable Odczytaj()
        {
            // A fresh CSlowniki is used so that the table is loaded through the helper again, not
            // reused from the prepared instance.
            CSlowniki slowniki = new CSlowniki();
            slowniki.DodajSlownik(TABELA, new SQLHelper());
            return slowniki[TABELA];
        }

        [Fact]
        public void DodajSlownik_CzytaTabeleZBazy()
        {
            CSlownik slownik = Przygotuj().DajSlownik(TABELA);
            Assert.Equal(2, slownik.ListaDoEdycji.Count);
            Assert.Equal("doradztwo", slownik.ListaDoEdycji[1].NAZWA);
            Assert.Equal(2, slownik.ListaDoEdycji[1].Wartosc);
        }

        [Fact]
        public void ZapiszDoBazy_DodajeAPotemZmieniaElement()
        {
            CSlownik slownik = Przygotuj().DajSlownik(TABELA);
            // The new element starts with value 0, and after saving it is expected to hold 3, the
            // next value after the existing 1 and 2. The apostrophes in the name check that
            // quoting survives the save.
            CSlownikElement nowy = new CSlownikElement("promocja 'projektu'", 0, "P");
            slownik.ListaDoEdycji.Add(nowy);
            slownik.ZapiszDoBazy(new SQL(new SQLHelper()));
            Assert.Equal(3, nowy.Wartosc);
            Assert.Equal("promocja 'projektu'", Odczytaj().Select("value = 3")[0]["name"]);

            nowy.NAZWA = "promocja";
            // Saving the same element again must update row 3 in place; the row count stays 3.
            slownik.ZapiszDoBazy(new SQL(new SQLHelper()));
            DataTable tabela = Odczytaj();
            Assert.Equal(3, tabela.Rows.Count);
            Assert.Equal("promocja", tabela.Select("value = 3")[0]["name"]);
        }

        [Fact]
        public void Usun_UsuwaElementZBazy()
        {
            CSlownik slownik = Przygotuj().DajSlownik(TABELA);
            // Deleting the first element, value 1, must leave only the second row in the table.
            slownik.Usun(new SQL(new SQLHelper()), new List<CSlownikElement> { slownik.ListaDoEdycji[0] });
            DataTable tabela = Odczytaj();
            Assert.Equal(1, tabela.Rows.Count);
            Assert.Equal("doradztwo", tabela.Rows[0]["name"]);
        }
    }
}
