/*
 * Builds the payment application report, exports it to XML and reads that back into a DataSet.
 * This lets the tests check the main report fields and the schedule and list sub-reports by table
 * name. A second, untouched document checks the output when its lists are empty.
 */
using System;
using System.Data;
using System.IO;
using GWOPCtx;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Wydruk wniosku o płatność: raport z podraportami list wniosku
    /// </summary>
    public class WydrukTests
    {
        private static DataSet Drukuj(VelvoTra.CWniosek w)
        {
            string plik = Wspolne.PlikTymczasowy();
            try
            {
                // The export goes to a temporary file, which is deleted even if reading it fails.
                GWOPRap.CRapFactory.PrzygotujWydruk(w).ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Xml, plik);
                DataSet ds = new DataSet();
                ds.ReadXml(plik);
                return ds;
            }
            finally
            {
                File.Delete(plik);
            }
        }

        [Fact]
        public void PrzygotujWydruk_ZHarmonogramem_IBezList()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.Wniosek.PROJEKT_NAZWA = "Aktywni w regionie";
            ctx.Wniosek.DodajHarmonogramPozycja();
            ctx.Wniosek.Harmonogram[0].PLANOWANE_WYDATKI = 300;
            DataSet ds = Drukuj(ctx.Wniosek);
            Assert.Equal("Aktywni w regionie", ds.Tables["crpWniosekOPlatnosc"].Rows[0]["PROJEKT_NAZWA"]);
            // The entered 300 is expected as the string "30000" in the export, so the report's
            // number formatting is pinned, not the raw value.
            Assert.Equal("30000", ds.Tables["harmonogram_platnosci"].Rows[0]["PLANOWANE_WYDATKI"]);
            Assert.Empty(ds.Tables["korekty_finansowe"].Rows);
            // An empty list still exports its table with its columns.
            Assert.True(ds.Tables["korekty_finansowe"].Columns.Contains("NR_WNIOSKU"));

            DataSet pusty = Drukuj(Wspolne.DajKontekst().Wniosek);
            // With no schedule items the schedule sub-report still gives one row, with a null
            // amount, while the income table stays empty.
            Assert.Single(pusty.Tables["harmonogram_platnosci"].Rows);
            Assert.Equal(DBNull.Value, pusty.Tables["harmonogram_platnosci"].Rows[0]["PLANOWANE_WYDATKI"]);
            Assert.Empty(pusty.Tables["uzyskany_przychod"].Rows);
        }
    }
}
