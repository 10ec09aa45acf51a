/*
 * Runs a demo window that loads three visits into an in-memory table and shows them in a grid with
 * date and time editing columns. GridUtils attaches a filter grid, a TOP selector and column
 * sorting to that grid. Each of these callbacks rebuilds a SQL-like text in a read-only box.
 * Started with "--email" and exactly four more arguments, the program instead sends one file
 * through two mail helpers and exits without opening a window. The nested Siatka grid makes Mono
 * deliver the mouse events that the GridUtils features rely on.
 */
namespace Galnevio.Przyklad
{
    using Galnevio.Client.Classes;
    using Galnevio.WinFormsHelper.Classes;
    using Galnevio.WinFormsHelper.DataGridViewSpecialColumns;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Przykład biblioteki Galnevio: siatka z kolumnami kalendarza i godziny, filtr, TOP i sortowanie;
    /// z wiersza poleceń: Przyklad.exe --email serwer nadawca odbiorca załącznik
    /// </summary>
    public class Program : Form
    {
        private DataGridView dgvFiltr;
        private DataGridView dgvDane;
        private TextBox textBoxSql;
        private DataView m_dvDane;

        [STAThread]
        public static int Main(string[] args)
        {
            // Exactly five arguments are required; any other count, or a different first argument,
            // starts the window.
            if (args.Length == 5 && args[0] == "--email")
            {
                return WyslijEmail(args[1], args[2], args[3], args[4]);
            }
            Application.EnableVisualStyles();
            Application.Run(new Program());
            return 0;
        }

        /// <summary>
        /// Sends the same attachment twice, first with CEmailHelper and then with CEmail, to a
        /// single recipient. Exceptions from opening the file or sending propagate out of Main.
        /// </summary>
        private static int WyslijEmail(string serwer, string nadawca, string odbiorca, string zalacznik)
        {
            ArrayList doKogo = new ArrayList();
            doKogo.Add(odbiorca);

            ArrayList zalaczniki = new ArrayList();
            zalaczniki.Add(new CMailAttachement(File.OpenRead(zalacznik), Path.GetFileName(zalacznik)));
            new CEmailHelper(serwer).SendEmail(nadawca, doKogo, "Przykład CEmailHelper", zalaczniki, "Wiadomość wysłana przez CEmailHelper.", false);
            Console.WriteLine("CEmailHelper: wysłano");

            zalaczniki.Clear();
            // A fresh stream is opened for the second message instead of reusing the first one.
            zalaczniki.Add(new CMailAttachement(File.OpenRead(zalacznik), Path.GetFileName(zalacznik)));
            new CEmail(serwer, "", "").SendEmail(nadawca, doKogo, null, null, "Przykład CEmail (STARTTLS)", zalaczniki, "Wiadomość wysłana przez CEmail.", false);
            Console.WriteLine("CEmail: wysłano");
            return 0;
        }

        public Program()
        {
            DataTable wizyty = new DataTable("WIZYTY");
            wizyty.Columns.Add("NAZWA", typeof(string));
            wizyty.Columns.Add("DATA", typeof(DateTime));
            // Time values are stored on a fixed placeholder date, so only their time of day
            // carries meaning.
            wizyty.Columns.Add("GODZINA", typeof(DateTime));
            wizyty.Rows.Add("Szkolenie", new DateTime(2010, 3, 1), new DateTime(1900, 1, 1, 9, 0, 0));
            wizyty.Rows.Add("Doradztwo", new DateTime(2010, 3, 15), new DateTime(1900, 1, 1, 13, 30, 0));
            wizyty.Rows.Add("Kontrola", new DateTime(2010, 4, 2), new DateTime(1900, 1, 1, 11, 15, 0));
            // This view is shared: the grid binds to it, and the sort callback sets its Sort
            // property to reorder the rows.
            m_dvDane = wizyty.DefaultView;

            this.dgvDane = new Siatka();
            // Only the three columns added below appear, and each column's Name equals its data
            // field.
            this.dgvDane.AutoGenerateColumns = false;
            this.dgvDane.Columns.Add(Kolumna(new DataGridViewTextBoxColumn(), "NAZWA", "Nazwa"));
            this.dgvDane.Columns.Add(Kolumna(new CalendarColumn(), "DATA", "Data"));
            this.dgvDane.Columns.Add(Kolumna(new TimeColumn(), "GODZINA", "Godzina"));
            this.dgvDane.DataSource = m_dvDane;
            this.dgvDane.Dock = DockStyle.Fill;

            this.dgvFiltr = new DataGridView();
            this.dgvFiltr.Dock = DockStyle.Top;

            this.textBoxSql = new TextBox();
            this.textBoxSql.Dock = DockStyle.Bottom;
            this.textBoxSql.Multiline = true;
            this.textBoxSql.ReadOnly = true;
            this.textBoxSql.Height = 60;

            // The Fill grid is added first, so it gets the space left after the later-added top
            // and bottom controls are docked.
            this.Controls.Add(this.dgvDane);
            this.Controls.Add(this.dgvFiltr);
            this.Controls.Add(this.textBoxSql);
            this.ClientSize = new Size(520, 300);
            this.Text = "Galnevio - przykład";

            // Must run before the Mono block, because dgvFiltr has no columns until makeFilterGrid
            // creates them.
            GridUtils.makeFilterGrid(ref this.dgvDane, ref this.dgvFiltr, delegate { this.PokazZapytanie(); });
            // Mono: DataGridViewTextBoxCell.InitializeEditingControl podmienia kontrolkę edycji TimeCell na pole tekstowe (README)
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.dgvFiltr.Columns["GODZINA"].ReadOnly = true;
            }
            GridUtils.makeTopGrid(ref this.dgvDane, delegate { this.PokazZapytanie(); });
            // The sort callback applies the sort list to the DataView and then refreshes the query
            // text.
            GridUtils.makeSortedGrid(ref this.dgvDane, delegate
            {
                m_dvDane.Sort = GridUtils.BuildSortlist(ref this.dgvDane);
                this.PokazZapytanie();
            });
            // Shows the initial query before the user changes anything.
            this.PokazZapytanie();
        }

        /// <summary>
        /// Mono zgłasza kliknięcie nagłówka kolumny tylko jako ColumnHeaderMouseClick, a .NET także jako CellMouseClick,
        /// na którym opiera się sortowanie GridUtils.makeSortedGrid; menu lewego górnego narożnika (makeTopGrid)
        /// Mono też pomija
        /// </summary>
        private class Siatka : DataGridView
        {
            /// <summary>
            /// On Mono, a right-click on the top-left header that has a menu opens that menu by
            /// hand. The non-public SetSourceControl is called through reflection so the menu's
            /// SourceControl is this grid, and the base handling is skipped.
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (Type.GetType("Mono.Runtime") != null && e.Button == MouseButtons.Right
                    && this.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.TopLeftHeader && this.TopLeftHeaderCell.ContextMenuStrip != null)
                {
                    ContextMenuStrip menu = this.TopLeftHeaderCell.ContextMenuStrip;
                    typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { this });
                    menu.Show(this, e.Location);
                    return;
                }
                base.OnMouseDown(e);
            }

            /// <summary>
            /// After the base method raises ColumnHeaderMouseClick, on Mono it also runs the
            /// CellMouseClick handlers with the same arguments. It finds them in Events using the
            /// grid's private static event key, so sorting that listens to cell clicks still works.
            /// </summary>
            protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
            {
                base.OnColumnHeaderMouseClick(e);
                if (Type.GetType("Mono.Runtime") != null)
                {
                    object klucz = typeof(DataGridView).GetField("CellMouseClickEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    DataGridViewCellMouseEventHandler obsluga = this.Events[klucz] as DataGridViewCellMouseEventHandler;
                    if (obsluga != null)
                    {
                        obsluga(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// Both Name and DataPropertyName are set to the field, and the width is fixed at 150. The
        /// same instance is returned so the call can sit inside Columns.Add.
        /// </summary>
        private static DataGridViewColumn Kolumna(DataGridViewColumn kolumna, string pole, string naglowek)
        {
            kolumna.Name = pole;
            kolumna.DataPropertyName = pole;
            kolumna.HeaderText = naglowek;
            kolumna.Width = 150;
            return kolumna;
        }

        /// <summary>
        /// Only builds display text and executes nothing. The ORDER BY line is appended after a
        /// CRLF only when the sort list is non-empty.
        /// </summary>
        private void PokazZapytanie()
        {
            string sortowanie = GridUtils.BuildSortlist(ref this.dgvDane);
            this.textBoxSql.Text = String.Format("SELECT {0} * FROM WIZYTY\r\nWHERE {1}{2}",
                GridUtils.BuildTop(ref this.dgvDane), GridUtils.BuildFilter(ref this.dgvFiltr),
                sortowanie == "" ? "" : "\r\nORDER BY " + sortowanie);
        }
    }
}
