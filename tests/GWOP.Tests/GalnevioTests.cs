/*
 * Tests Galnevio helpers on a small DataGridView. Siatka binds a one-row DataTable to a text
 * column, a CalendarColumn and a TimeColumn and shows the grid on a form. The tests then apply
 * GridUtils builders for the filter grid, the TOP selector and sorting, and read back the SQL
 * fragments those builders return. Private GridUtils handlers are reached by reflection through
 * Wywolaj, so header clicks can be simulated without input. Other tests cover DateTimeManger,
 * ToolClass.TryCopyObjectToObject, and sending mail through CEmailHelper and CEmail to an SMTP
 * host taken from environment variables.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galnevio.Client.Classes;
using Galnevio.WinFormsHelper.Classes;
using Galnevio.WinFormsHelper.Controls;
using Galnevio.WinFormsHelper.DataGridViewSpecialColumns;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Biblioteka Galnevio: kolumny kalendarza i godziny, siatki (filtr, TOP, sortowanie), ToolClass, e-mail
    /// </summary>
    public class GalnevioTests
    {
        private static DataGridView Siatka(out DataTable dane)
        {
            dane = new DataTable();
            dane.Columns.Add("NAZWA", typeof(string));
            dane.Columns.Add("DATA", typeof(DateTime));
            dane.Columns.Add("GODZINA", typeof(DateTime));
            // DATA and GODZINA start with the same timestamp at 14:30, so each column test below
            // can show which part of the value changed.
            dane.Rows.Add("Doradztwo", new DateTime(2010, 1, 5, 14, 30, 0), new DateTime(2010, 1, 5, 14, 30, 0));
            DataGridView dgv = new DataGridView();
            // With automatic columns and the new-row line switched off, the grid has exactly the
            // three columns added below, and row 0 is the only row.
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            foreach (DataGridViewColumn k in new DataGridViewColumn[] { new DataGridViewTextBoxColumn(), new CalendarColumn(), new TimeColumn() })
            {
                // Each column takes the name of dane.Columns[dgv.Columns.Count]. That index is 0,
                // 1 and 2 as columns are added, so NAZWA, DATA and GODZINA map to the text,
                // calendar and time columns in that order.
                k.Name = k.DataPropertyName = dane.Columns[dgv.Columns.Count].ColumnName;
                dgv.Columns.Add(k);
            }
            dgv.DataSource = dane;
            Form okno = new Form();
            okno.Controls.Add(dgv);
            // Placing the grid on a shown form gives it a binding context, so its rows are created
            // from the DataSource.
            okno.Show();
            return dgv;
        }

        private static void Wywolaj(string metoda, params object[] argumenty)
        {
            // Calls a private static GridUtils method by name. A wrong name or visibility makes
            // GetMethod return null, and Invoke then throws a NullReferenceException.
            typeof(GridUtils).GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, argumenty);
        }

        private static void KliknijNaglowek(DataGridView dgv, int kolumna)
        {
            // A row index of -1 addresses the column header cell, and the mouse arguments describe
            // a single left click.
            Wywolaj("sortCellMouseClick", dgv, new DataGridViewCellMouseEventArgs(kolumna, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        [Fact]
        public void KolumnyKalendarzaIGodziny_ZmieniajaDateLubGodzine()
        {
            DataTable dane;
            DataGridView dgv = Siatka(out dane);
            dgv.Rows[0].Cells[1].Value = new DateTime(2010, 2, 1);
            dgv.Rows[0].Cells[2].Value = new DateTime(1900, 1, 1, 9, 15, 0);
            // Writing a date to the calendar cell replaces only the date part of DATA and keeps
            // 14:30. Writing 9:15 to the time cell replaces only the time part of GODZINA and
            // keeps its day.
            Assert.Equal(new DateTime(2010, 2, 1, 14, 30, 0), dane.Rows[0]["DATA"]);
            Assert.Equal(new DateTime(2010, 1, 5, 9, 15, 0), dane.Rows[0]["GODZINA"]);
            // The calendar cell formats as year-month-day and the time cell as hours:minutes, and
            // each cell uses its own editing control.
            Assert.Equal("2010-02-01", dgv.Rows[0].Cells[1].FormattedValue);
            Assert.Equal("09:15", dgv.Rows[0].Cells[2].FormattedValue);
            Assert.Equal(typeof(CalendarEditingControl), dgv.Rows[0].Cells[1].EditType);
            Assert.Equal(typeof(TimeEditingControl), dgv.Rows[0].Cells[2].EditType);
        }

        [Fact]
        public void Siatki_FiltrZZakresemDat_WyborTop_ICombo()
        {
            DataTable dane;
            DataGridView dgv = Siatka(out dane);
            DataGridView filtr = new DataGridView();
            System.Drawing.Color tlo = dgv.DefaultCellStyle.BackColor;
            GridUtils.makeFilterGrid(ref dgv, ref filtr, null);
            // Building the filter grid must not change the main grid's background colour.
            Assert.Equal(tlo, dgv.DefaultCellStyle.BackColor);
            // The filter grid mirrors the main columns: the date column becomes a DateRangeColumn
            // with DateRangeCell cells, and the time column stays a TimeColumn.
            Assert.IsType<DateRangeColumn>(filtr.Columns[1]);
            Assert.IsType<DateRangeCell>(filtr.Rows[0].Cells[1]);
            Assert.IsType<TimeColumn>(filtr.Columns[2]);

            GridUtils.makeTopGrid(ref dgv, null);
            ContextMenuStrip menu = dgv.TopLeftHeaderCell.ContextMenuStrip;
            // Mono ustawia SourceControl menu dopiero po zdarzeniu Opening
            MethodInfo ustawZrodlo = typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance);
            if (ustawZrodlo != null)
                ustawZrodlo.Invoke(menu, new object[] { dgv });
            menu.Show(dgv, 0, 0);
            CtrlTopRowsSelector wybor = (CtrlTopRowsSelector)dgv.TopLeftHeaderCell.Tag;
            // After the menu is shown, the selector kept in TopLeftHeaderCell.Tag is expected to
            // read 100.
            Assert.Equal("100", wybor.Value);

            DataSet slownik = new DataSet();
            slownik.Tables.Add().Columns.Add("ID", typeof(int));
            slownik.Tables[0].Columns.Add("NAZWA");
            slownik.Tables[0].Rows.Add(7, "szkolenia");
            ComboBox combo = new ComboBox();
            // The combo goes onto the same shown form before binding, and its Text is then the
            // NAZWA of the dictionary's only row.
            dgv.Parent.Controls.Add(combo);
            GridUtils.BindDataSetToComboUsingAL(slownik, ref combo, "NAZWA", false);
            Assert.Equal("szkolenia", combo.Text);
        }

        [Fact]
        public void BuildFilter_ZakresDatITekst()
        {
            DataTable dane;
            DataGridView dgv = Siatka(out dane);
            DataGridView filtr = new DataGridView();
            GridUtils.makeFilterGrid(ref dgv, ref filtr, null);
            filtr.Rows[0].Cells[0].Value = "Dor";
            filtr.Rows[0].Cells[1].Value = "2010-03-01>2010-03-31";
            // The text value becomes a prefix LIKE. A from>to value becomes a lower bound and an
            // upper bound one day past the end date, so the whole last day is included. Every
            // clause follows 1=1 and starts with AND.
            Assert.Equal("1=1 AND NAZWA LIKE 'Dor%' AND DATA >= '2010-03-01' AND DATA < DATEADD(dd,1,'2010-03-31') ", GridUtils.BuildFilter(ref filtr));
        }

        [Fact]
        public void BuildTop_LiczbaWierszyLubWszystkie()
        {
            DataTable dane;
            DataGridView dgv = Siatka(out dane);
            GridUtils.makeTopGrid(ref dgv, null);
            // A fresh TOP selector yields TOP 100. The value wszystkie in the header cell yields
            // an empty string, so no row limit is added.
            Assert.Equal("TOP 100", GridUtils.BuildTop(ref dgv));
            dgv.TopLeftHeaderCell.Value = "wszystkie";
            Assert.Equal("", GridUtils.BuildTop(ref dgv));
        }

        [Fact]
        public void BuildSortlist_KolejneKlikniecieOdwracaKolejnosc()
        {
            DataTable dane;
            DataGridView dgv = Siatka(out dane);
            int zmiany = 0;
            GridUtils.makeSortedGrid(ref dgv, delegate { zmiany++; });
            // The first click sorts ascending by NAZWA and the second reverses it to DESC. The
            // callback given to makeSortedGrid runs on each click, so zmiany reaches 2.
            KliknijNaglowek(dgv, 0);
            Assert.Equal("NAZWA", GridUtils.BuildSortlist(ref dgv));
            KliknijNaglowek(dgv, 0);
            Assert.Equal("NAZWA DESC", GridUtils.BuildSortlist(ref dgv));
            Assert.Equal(2, zmiany);
        }

        [Fact]
        public void ToolClassIDateTimeManger()
        {
            DateTime od = new DateTime(2010, 1, 1, 8, 0, 0);
            // The same time of day on the first of two consecutive months gives a difference of 31
            // days.
            Assert.Equal(31, DateTimeManger.DateDiff(DateTimeManger.DateInterval.Day, od, new DateTime(2010, 2, 1, 8, 0, 0)));
            // SetDateTimeParts keeps the date of the first argument and takes the time from the
            // second, here 9:45.
            Assert.Equal(new DateTime(2010, 1, 1, 9, 45, 0), DateTimeManger.SetDateTimeParts(od, new DateTime(1900, 1, 1, 9, 45, 0)));
            GridUtils.ALObject kopia = new GridUtils.ALObject(null, "");
            // The ID and NAME values are copied from the source object onto kopia.
            ToolClass.TryCopyObjectToObject(new GridUtils.ALObject(5, "pięć"), kopia);
            Assert.Equal(5, kopia.ID);
            Assert.Equal("pięć", kopia.NAME);
        }

        [Fact]
        public void Email_CEmailHelperICEmailZeStarttls_DostarczajaZalacznik()
        {
            string serwer = Environment.GetEnvironmentVariable("GALNEVIO_SMTP");
            // GALNEVIO_SKRZYNKA names a mail directory whose new subfolder is where delivered
            // messages are looked for. If the variable is not set, Path.Combine throws on the null
            // path.
            string skrzynka = Path.Combine(Environment.GetEnvironmentVariable("GALNEVIO_SKRZYNKA"), "new");
            // A fresh GUID in N format makes the subject unique, so only this run's messages match
            // in the shared folder.
            string temat = Guid.NewGuid().ToString("N");
            ArrayList doKogo = new ArrayList { "odbiorca@example.pl" };
            new CEmailHelper(serwer).SendEmail("nadawca@example.pl", doKogo, temat + "-1",
                new ArrayList { new CMailAttachement(new MemoryStream(new byte[] { 1, 2, 3 }), "zalacznik1.bin") }, "treść", false);
            new CEmail(serwer, "", "").SendEmail("nadawca@example.pl", doKogo, null, null, temat + "-2",
                new ArrayList { new CMailAttachement(new MemoryStream(new byte[] { 4, 5 }), "zalacznik2.bin") }, "treść", false);

            // Every file in the folder is read, and those containing this run's subject are kept.
            // The -1 and -2 suffixes tell the two senders apart, and each message must carry its
            // own attachment filename.
            string[] listy = Directory.GetFiles(skrzynka).Select(File.ReadAllText).Where(t => t.Contains(temat)).ToArray();
            Assert.Equal(2, listy.Length);
            Assert.Contains(listy, t => t.Contains(temat + "-1") && t.Contains("filename=zalacznik1.bin"));
            Assert.Contains(listy, t => t.Contains(temat + "-2") && t.Contains("filename=zalacznik2.bin"));
        }
    }
}
