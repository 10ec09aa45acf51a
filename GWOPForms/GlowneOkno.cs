/*
 * Runs the main window, which holds four kinds of application in the shared context and offers
 * new, open, save, check, import and export commands for them. Each command first resolves its
 * conditions (a save prompt, a file dialog, a null check) and only then runs its work through
 * Wykonaj. Wykonaj turns any exception into a message box and always refreshes the summary label.
 * Check commands fill the error list, and a double click there opens the form the error belongs to
 * through OtworzOkno. Closing the window asks, in turn, whether to save each changed application.
 */
namespace GWOPForms
{
    using BravaTor;
    using GWOPBaseForm;
    using GWOPCtx;
    using GWOPImpExp;
    using GWPBaseObj;
    using OMHelp;
    using PriveTec;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Główne okno programu
    /// </summary>
    public class GlowneOkno : Form
    {
        /// <summary>
        /// Dialog filters are pairs of description and pattern separated by '|'.
        /// </summary>
        private const string FILTR_XML = "Pliki XML (*.xml)|*.xml|Wszystkie pliki (*.*)|*.*";
        /// <summary>
        /// Keys passed to Slowniki.DajSlownik for the indicator and financing source dictionaries.
        /// </summary>
        private const string SLOWNIK_PRODUKTOW = "wskazniki_produktu";
        private const string SLOWNIK_REZULTATOW = "wskazniki_rezultatu";
        private const string SLOWNIK_ZRODEL_FINANSOWANIA = "zrodla_finansowania";
        private const string FILTR_EXCEL = "Skoroszyt Excela (*.xlsx;*.xls)|*.xlsx;*.xls|Wszystkie pliki (*.*)|*.*";

        private CAppContext m_objAppCtx;
        /// <summary>
        /// Kept parallel to listBoxBledy: entry i of the list box shows item i, which lets the
        /// double-click handler find the error by SelectedIndex.
        /// </summary>
        private List<CError> m_listBledy = new List<CError>();
        private OM_Panel oM_PanelTytul;
        private Label labelTytul;
        private MenuStrip menuStrip1;
        private Label labelWniosek;
        private ListBox listBoxBledy;

        /// <summary>
        /// PokazWniosek runs here and reads Wniosek without a null check, so the context must
        /// already hold a payment application before the window is built.
        /// </summary>
        public GlowneOkno(CAppContext ctx)
        {
            this.m_objAppCtx = ctx;
            this.InitializeComponent();
            this.PokazWniosek();
        }

        #region Okna

        /// <summary>
        /// Otwiera okno formularza, notując je w kontekście aplikacji
        /// </summary>
        public DialogResult OtworzOkno(Form okno)
        {
            // The dialog is registered under its runtime type, so only one dialog per type can be
            // registered at a time.
            Type typ = okno.GetType();
            this.m_objAppCtx.htFormsDialogs[typ] = okno;
            this.m_objAppCtx.otwarteOkno = typ;
            // The finally block unregisters, disposes and refreshes the summary even if ShowDialog
            // throws; the caller gets the dialog result.
            try
            {
                return okno.ShowDialog(this);
            }
            finally
            {
                this.m_objAppCtx.htFormsDialogs.Remove(typ);
                this.m_objAppCtx.otwarteOkno = null;
                okno.Dispose();
                this.PokazWniosek();
            }
        }

        /// <summary>
        /// Builds a one-line label from a name, the file in brackets and a change marker; for
        /// example name "otwarty", FILE_NAME "a.xml" and MODYFIKOWANO true give "otwarty [a.xml]
        /// (zmieniony)", and a null application gives "".
        /// </summary>
        private static string Opis(CWniosekBase w, string nazwa)
        {
            if (w == null)
                return "";
            return String.Format("{0}{1}{2}", nazwa, w.FILE_NAME == "" ? "" : " [" + w.FILE_NAME + "]", w.MODYFIKOWANO ? " (zmieniony)" : "");
        }

        private void PokazWniosek()
        {
            VelvoTra.CWniosek w = this.m_objAppCtx.Wniosek;
            string zadania = "";
            // Only rows flagged as tasks are listed, joined by "; ", each as description, text and
            // requested expenses with two decimals.
            foreach (VelvoTra.CPostepFinansowyPozycja pozycja in w.PostepFinansowy)
            {
                if (pozycja.FLAGA_ZADANIE)
                    zadania += String.Format("{0}{1} {2}: {3:N2}", zadania == "" ? "" : "; ", pozycja.OPIS, pozycja.TRESC, pozycja.WYDATKI_WNIOSKOWANE);
            }
            // The placeholders are not in argument order: {8} and {9} (tasks and the total from
            // the total costs row) appear in the payment part, while {5} to {7} describe the other
            // three applications.
            this.labelWniosek.Text = String.Format(
                "Wniosek o płatność: {0}\r\n    Priorytet: {1}\r\n    Działanie: {2}\r\n    Poddziałanie: {3}\r\n    Numer umowy: {4}\r\n" +
                "    Zadania: {8}\r\n    Wydatki wnioskowane ogółem: {9:N2}\r\n" +
                "Wniosek aplikacyjny T: {5}\r\nWniosek o płatność T: {6}\r\nWniosek IG: {7}",
                Opis(w, w.PROJEKT_NAZWA), w.PROJEKT_PRIORYTET, w.PROJEKT_DZIALANIE, w.PROJEKT_PODDZIALANIE, w.PROJEKT_NUMER_UMOWY,
                Opis(this.m_objAppCtx.WniosekAplT, "otwarty"), Opis(this.m_objAppCtx.WnopT, "otwarty"),
                Opis(this.m_objAppCtx.WniosekIG, this.m_objAppCtx.WniosekIG == null ? "" : this.m_objAppCtx.WniosekIG.OBeneficjent.BENEFICJENT_NAZWA),
                zadania, w.DajWierszPostepFinansowy_KosztyOgolem().WYDATKI_WNIOSKOWANE);
        }

        /// <summary>
        /// Przed zamknięciem lub zastąpieniem zmienionego wniosku pyta o zapis; false - rezygnacja
        /// </summary>
        private bool ZapytajOZapis(CWniosekBase w, string nazwa, Action<string> zapisz)
        {
            // Nothing to save: an absent or unchanged application lets the caller go on at once.
            if (w == null || !w.MODYFIKOWANO)
                return true;
            DialogResult wynik = MessageBox.Show(this, String.Format("{0} został zmieniony. Zapisać zmiany?", nazwa), nazwa,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Cancel stops the caller, Yes continues only if the save succeeds, and No continues
            // and leaves the changes unsaved.
            if (wynik == DialogResult.Cancel)
                return false;
            if (wynik == DialogResult.Yes)
                return this.Zapisz(w, zapisz);
            return true;
        }

        private bool Zapisz(CWniosekBase w, Action<string> zapisz)
        {
            // The save dialog is prefilled with the application's current file name; closing the
            // dialog without OK returns false.
            string plik = this.DajPlikDoZapisu(w.FILE_NAME);
            if (plik == null)
                return false;
            return this.Wykonaj(delegate
            {
                zapisz(plik);
                // Runs only if zapisz did not throw, so a failed write leaves the application
                // marked as changed.
                w.MODYFIKOWANO = false;
            });
        }

        private string DajPlikDoOtwarcia()
        {
            return this.DajPlikDoOtwarcia(FILTR_XML);
        }

        private string DajPlikDoOtwarcia(string filtr)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = filtr;
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
            }
        }

        private string DajPlikDoZapisu(string plik)
        {
            return this.DajPlikDoZapisu(plik, FILTR_XML);
        }

        private string DajPlikDoZapisu(string plik, string filtr)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = filtr;
                dlg.FileName = plik;
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
            }
        }

        /// <summary>
        /// Reports any exception from the action in a message box and returns false instead of
        /// letting it propagate; the summary label is refreshed on both outcomes.
        /// </summary>
        private bool Wykonaj(MethodInvoker akcja)
        {
            try
            {
                akcja();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "GWOP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                this.PokazWniosek();
            }
        }

        #endregion

        #region Lista błędów

        public void PokazBledy(List<CError> bledy, List<CError> ostrzezenia)
        {
            // Errors go in first and warnings after them with a prefix, keeping both collections
            // in the same order.
            this.m_listBledy.Clear();
            this.listBoxBledy.Items.Clear();
            foreach (CError err in bledy)
            {
                this.m_listBledy.Add(err);
                this.listBoxBledy.Items.Add(err.ErrorDecription);
            }
            foreach (CError err in ostrzezenia)
            {
                this.m_listBledy.Add(err);
                this.listBoxBledy.Items.Add("Ostrzeżenie: " + err.ErrorDecription);
            }
            // The placeholder line has no matching entry in m_listBledy, so the bounds check in
            // the double-click handler ignores it.
            if (this.m_listBledy.Count == 0)
            {
                this.listBoxBledy.Items.Add("Nie znaleziono błędów");
            }
        }

        /// <summary>
        /// Otwiera formularz, którego dotyczy błąd, z zaznaczoną kontrolką
        /// </summary>
        public void OtworzBlad(CError err)
        {
            // Only BaseForm types are opened, and Activator.CreateInstance needs a constructor
            // taking the context and the error; if there is none it throws. An error with no form
            // type does nothing.
            if (err.TypeForm != null && typeof(BaseForm).IsAssignableFrom(err.TypeForm))
            {
                this.OtworzOkno((Form)Activator.CreateInstance(err.TypeForm, this.m_objAppCtx, err));
            }
        }

        private void listBoxBledy_DoubleClick(object sender, EventArgs e)
        {
            int i = this.listBoxBledy.SelectedIndex;
            if (i >= 0 && i < this.m_listBledy.Count)
            {
                this.OtworzBlad(this.m_listBledy[i]);
            }
        }

        #endregion

        #region Polecenia - wniosek o płatność

        private void ZapiszWniosek(string plik)
        {
            // PrzedZapisem is called on the application before it is written to XML.
            this.m_objAppCtx.Wniosek.PrzedZapisem();
            VelvoTra.OBJHelper.ZapiszDoXML(plik, this.m_objAppCtx.Wniosek);
        }

        private bool ZapytajOZapisWniosku()
        {
            return this.ZapytajOZapis(this.m_objAppCtx.Wniosek, "Wniosek o płatność", this.ZapiszWniosek);
        }

        private void wniosekNowy_Click(object sender, EventArgs e)
        {
            if (this.ZapytajOZapisWniosku())
                this.Wykonaj(this.m_objAppCtx.InicjujWniosek);
        }

        private void wniosekOtworz_Click(object sender, EventArgs e)
        {
            string plik;
            // The assignment sits after &&, so the open dialog appears only when the save prompt
            // was not cancelled.
            if (this.ZapytajOZapisWniosku() && (plik = this.DajPlikDoOtwarcia()) != null)
                this.Wykonaj(delegate { this.m_objAppCtx.Wniosek = VelvoTra.OBJHelper.OtworzZXML(plik); });
        }

        private void wniosekZapisz_Click(object sender, EventArgs e)
        {
            this.Zapisz(this.m_objAppCtx.Wniosek, this.ZapiszWniosek);
        }

        private void wniosekSprawdz_Click(object sender, EventArgs e)
        {
            this.Wykonaj(delegate
            {
                List<CError> ostrzezenia = new List<CError>();
                // The results replace whatever the error list showed before.
                List<CError> bledy = VelvoTra.CWniosek.Sprawdz(this.m_objAppCtx.Wniosek, null, typeof(Projekt), null, null, null, null, null, ref ostrzezenia);
                this.PokazBledy(bledy, ostrzezenia);
            });
        }

        private void wniosekEksportKSI_Click(object sender, EventArgs e)
        {
            // An empty suggested name, because the export goes to a new file and not to the
            // application's own file.
            string plik = this.DajPlikDoZapisu("");
            if (plik != null)
                this.Wykonaj(delegate { KSIExpImp.EksportDoKSI(plik, this.m_objAppCtx.Wniosek); });
        }

        private void wniosekImportGWA_Click(object sender, EventArgs e)
        {
            string plik;
            if (this.ZapytajOZapisWniosku() && (plik = this.DajPlikDoOtwarcia()) != null)
                this.Wykonaj(delegate { this.m_objAppCtx.Wniosek = GWAImport.ImportWnioskuAplikacyjnego(plik); });
        }

        private void wniosekEksportExcel_Click(object sender, EventArgs e)
        {
            string plik = this.DajPlikDoZapisu("", FILTR_EXCEL);
            if (plik != null)
                this.Wykonaj(delegate { GWOP2Excel.Helper.EksportZestawieniaDokumentow(plik, this.m_objAppCtx.Wniosek); });
        }

        private void wniosekImportExcel_Click(object sender, EventArgs e)
        {
            string plik = this.DajPlikDoOtwarcia(FILTR_EXCEL);
            if (plik != null)
                this.Wykonaj(delegate
                {
                    // The financing source dictionary is looked up inside Wykonaj, so a failure to
                    // find it is reported like any other import error.
                    GWOP2Excel.Helper.ImportZestawieniaDokumentow(plik, this.m_objAppCtx.Wniosek,
                        this.m_objAppCtx.Slowniki.DajSlownik(SLOWNIK_ZRODEL_FINANSOWANIA));
                });
        }

        private void wniosekDrukuj_Click(object sender, EventArgs e)
        {
            string plik = this.DajPlikDoZapisu("");
            if (plik != null)
                this.Wykonaj(delegate
                {
                    // The prepared report is written to the chosen file in Crystal Reports' XML
                    // export format; nothing is sent to a printer.
                    GWOPRap.crpWniosekOPlatnosc raport = GWOPRap.CRapFactory.PrzygotujWydruk(this.m_objAppCtx.Wniosek);
                    raport.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Xml, plik);
                });
        }

        private void wniosekProjekt_Click(object sender, EventArgs e)
        {
            // OtworzOkno refreshes the summary after the dialog closes, so changes made in it show
            // at once.
            this.OtworzOkno(new Projekt(this.m_objAppCtx));
        }

        #endregion

        #region Polecenia - wniosek aplikacyjny T

        private void ZapiszWniosekAplT(string plik)
        {
            QuabeNor.OBJHelper.ZapiszDoXML(plik, this.m_objAppCtx.WniosekAplT);
        }

        private bool ZapytajOZapisWnioskuAplT()
        {
            return this.ZapytajOZapis(this.m_objAppCtx.WniosekAplT, "Wniosek aplikacyjny T", this.ZapiszWniosekAplT);
        }

        private void aplTNowy_Click(object sender, EventArgs e)
        {
            if (this.ZapytajOZapisWnioskuAplT())
                this.Wykonaj(this.m_objAppCtx.InicjujWniosekAplT);
        }

        private void aplTOtworz_Click(object sender, EventArgs e)
        {
            string plik;
            if (this.ZapytajOZapisWnioskuAplT() && (plik = this.DajPlikDoOtwarcia()) != null)
                this.Wykonaj(delegate { this.m_objAppCtx.WniosekAplT = QuabeNor.OBJHelper.OtworzZXML(plik); });
        }

        private void aplTZapisz_Click(object sender, EventArgs e)
        {
            // This application and the next may be absent, so save and check do nothing until one
            // is created or opened.
            if (this.m_objAppCtx.WniosekAplT != null)
                this.Zapisz(this.m_objAppCtx.WniosekAplT, this.ZapiszWniosekAplT);
        }

        private void aplTSprawdz_Click(object sender, EventArgs e)
        {
            if (this.m_objAppCtx.WniosekAplT != null)
                this.Wykonaj(delegate
                {
                    List<CError> ostrzezenia = new List<CError>();
                    List<CError> bledy = QuabeNor.CWniosekAplT.Sprawdz(ref ostrzezenia, this.m_objAppCtx.WniosekAplT, null, null, null, null, null, null, null, null);
                    this.PokazBledy(bledy, ostrzezenia);
                });
        }

        #endregion

        #region Polecenia - wniosek o płatność T

        private void ZapiszWnopT(string plik)
        {
            GwopTObj.OBJHelper.ZapiszDoXML(plik, this.m_objAppCtx.WnopT);
        }

        private bool ZapytajOZapisWnopT()
        {
            return this.ZapytajOZapis(this.m_objAppCtx.WnopT, "Wniosek o płatność T", this.ZapiszWnopT);
        }

        private void wnopTNowy_Click(object sender, EventArgs e)
        {
            if (this.ZapytajOZapisWnopT())
                this.Wykonaj(this.m_objAppCtx.InicjujWniosekPlT);
        }

        private void wnopTOtworz_Click(object sender, EventArgs e)
        {
            string plik;
            if (this.ZapytajOZapisWnopT() && (plik = this.DajPlikDoOtwarcia()) != null)
                this.Wykonaj(delegate
                {
                    this.m_objAppCtx.WnopT = GwopTObj.OBJHelper.OtworzZXML(plik);
                    // The flag is cleared right after loading so the just-opened application
                    // counts as unchanged.
                    this.m_objAppCtx.WnopT.MODYFIKOWANO = false;
                });
        }

        private void wnopTZapisz_Click(object sender, EventArgs e)
        {
            if (this.m_objAppCtx.WnopT != null)
                this.Zapisz(this.m_objAppCtx.WnopT, this.ZapiszWnopT);
        }

        private void wnopTSprawdz_Click(object sender, EventArgs e)
        {
            if (this.m_objAppCtx.WnopT != null)
                this.Wykonaj(delegate
                {
                    List<CError> ostrzezenia = new List<CError>();
                    List<CError> bledy = GwopTObj.CWnopT.Sprawdz(ref ostrzezenia, this.m_objAppCtx.WnopT, null, null, null, null, null, null);
                    this.PokazBledy(bledy, ostrzezenia);
                });
        }

        #endregion

        #region Polecenia - wniosek IG

        private void igNowy_Click(object sender, EventArgs e)
        {
            // Replaces the IG application without a save prompt; it is also not among the prompts
            // shown on closing.
            this.Wykonaj(this.m_objAppCtx.InicjujWniosekIG);
        }

        private void igEksportKSI(bool wersja2)
        {
            string plik;
            if (this.m_objAppCtx.WniosekIG != null && (plik = this.DajPlikDoZapisu("")) != null)
                this.Wykonaj(delegate
                {
                    // Both indicator dictionaries are passed to either export version; wersja2
                    // selects only which exporter runs.
                    OMDictionaries.CSlownik produkty = this.m_objAppCtx.Slowniki.DajSlownik(SLOWNIK_PRODUKTOW);
                    OMDictionaries.CSlownik rezultaty = this.m_objAppCtx.Slowniki.DajSlownik(SLOWNIK_REZULTATOW);
                    if (wersja2)
                        KSIExpImp.EksportDoKSI_IG_v2(plik, this.m_objAppCtx.WniosekIG, produkty, rezultaty);
                    else
                        KSIExpImp.EksportDoKSI_IG_v1(plik, this.m_objAppCtx.WniosekIG, produkty, rezultaty);
                });
        }

        private void igImportGWA_Click(object sender, EventArgs e)
        {
            string plik = this.DajPlikDoOtwarcia();
            if (plik != null)
                this.Wykonaj(delegate
                {
                    // The import fills an existing IG application, so one is created first if none
                    // exists.
                    if (this.m_objAppCtx.WniosekIG == null)
                        this.m_objAppCtx.InicjujWniosekIG();
                    GWAImport.ImportWnioskuAplikacyjnegoIG(plik, this.m_objAppCtx.WniosekIG);
                });
        }

        private void igEksportExcel_Click(object sender, EventArgs e)
        {
            string plik;
            if (this.m_objAppCtx.WniosekIG != null && (plik = this.DajPlikDoZapisu("", FILTR_EXCEL)) != null)
                this.Wykonaj(delegate { GWOP2Excel.Helper.EksportZestawieniaDokumentowIG(plik, this.m_objAppCtx.WniosekIG); });
        }

        private void igImportExcel_Click(object sender, EventArgs e)
        {
            string plik;
            if (this.m_objAppCtx.WniosekIG != null && (plik = this.DajPlikDoOtwarcia(FILTR_EXCEL)) != null)
                this.Wykonaj(delegate { GWOP2Excel.Helper.ImportZestawieniaDokumentowIG(plik, this.m_objAppCtx.WniosekIG); });
        }

        private void igSprawdz_Click(object sender, EventArgs e)
        {
            if (this.m_objAppCtx.WniosekIG != null)
                this.Wykonaj(delegate
                {
                    List<CError> ostrzezenia = new List<CError>();
                    List<CError> bledy = GWPIGObj.CWniosek.Sprawdz(ref ostrzezenia, this.m_objAppCtx.WniosekIG, null, null, null, null, null);
                    this.PokazBledy(bledy, ostrzezenia);
                });
        }

        #endregion

        private void pomoc_Click(object sender, EventArgs e)
        {
            this.Wykonaj(delegate
            {
                // The help index is opened inside Wykonaj, so a missing file or viewer is reported
                // in a message box.
                string plik = CHelp.DajIndeks();
                // Mono nie otwiera dokumentu przez powłokę: przeglądarkę wskazuje xdg-open
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + plik + "\"");
                else
                    Process.Start(plik);
            });
        }

        private void GlowneOkno_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompts run left to right and stop at the first Cancel or failed save, which
            // keeps the window open; the later applications are then not asked about.
            e.Cancel = !(this.ZapytajOZapisWniosku() && this.ZapytajOZapisWnioskuAplT() && this.ZapytajOZapisWnopT());
        }

        private ToolStripMenuItem DodajMenu(string tekst, params ToolStripItem[] polecenia)
        {
            // Menus are appended, so they appear in the order of the DodajMenu calls.
            ToolStripMenuItem menu = new ToolStripMenuItem(tekst);
            menu.DropDownItems.AddRange(polecenia);
            this.menuStrip1.Items.Add(menu);
            return menu;
        }

        private static ToolStripMenuItem Polecenie(string tekst, EventHandler akcja)
        {
            // The item has no image; the click handler is the only behaviour it carries.
            return new ToolStripMenuItem(tekst, null, akcja);
        }

        /// <summary>
        /// Builds the layout in code. Docked controls are laid out starting with the one added
        /// last, so the menu ends up on top, the title panel and summary label go below it, and the
        /// list box, added first with Fill, takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.oM_PanelTytul = new OM_Panel();
            this.labelTytul = new Label();
            this.menuStrip1 = new MenuStrip();
            this.labelWniosek = new Label();
            this.listBoxBledy = new ListBox();
            this.oM_PanelTytul.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // oM_PanelTytul
            //
            this.oM_PanelTytul.Controls.Add(this.labelTytul);
            this.oM_PanelTytul.Dock = DockStyle.Top;
            this.oM_PanelTytul.Name = "oM_PanelTytul";
            this.oM_PanelTytul.Size = new Size(720, 48);
            //
            // labelTytul
            //
            this.labelTytul.BackColor = Color.Transparent;
            this.labelTytul.Dock = DockStyle.Fill;
            this.labelTytul.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.labelTytul.ForeColor = Color.White;
            this.labelTytul.Name = "labelTytul";
            this.labelTytul.Text = "Generator Wniosków o Płatność";
            this.labelTytul.TextAlign = ContentAlignment.MiddleLeft;
            //
            // menuStrip1
            //
            this.menuStrip1.Name = "menuStrip1";
            this.DodajMenu("Wniosek o płatność",
                Polecenie("Nowy", this.wniosekNowy_Click),
                Polecenie("Otwórz...", this.wniosekOtworz_Click),
                Polecenie("Zapisz...", this.wniosekZapisz_Click),
                Polecenie("Sprawdź", this.wniosekSprawdz_Click),
                new ToolStripSeparator(),
                Polecenie("Import z GWA...", this.wniosekImportGWA_Click),
                Polecenie("Eksport do KSI...", this.wniosekEksportKSI_Click),
                Polecenie("Eksport do Excela...", this.wniosekEksportExcel_Click),
                Polecenie("Import z Excela...", this.wniosekImportExcel_Click),
                Polecenie("Drukuj...", this.wniosekDrukuj_Click),
                new ToolStripSeparator(),
                Polecenie("Projekt...", this.wniosekProjekt_Click));
            this.DodajMenu("Wniosek aplikacyjny T",
                Polecenie("Nowy", this.aplTNowy_Click),
                Polecenie("Otwórz...", this.aplTOtworz_Click),
                Polecenie("Zapisz...", this.aplTZapisz_Click),
                Polecenie("Sprawdź", this.aplTSprawdz_Click));
            this.DodajMenu("Wniosek o płatność T",
                Polecenie("Nowy", this.wnopTNowy_Click),
                Polecenie("Otwórz...", this.wnopTOtworz_Click),
                Polecenie("Zapisz...", this.wnopTZapisz_Click),
                Polecenie("Sprawdź", this.wnopTSprawdz_Click));
            this.DodajMenu("Wniosek IG",
                Polecenie("Nowy", this.igNowy_Click),
                Polecenie("Sprawdź", this.igSprawdz_Click),
                new ToolStripSeparator(),
                Polecenie("Import z GWA...", this.igImportGWA_Click),
                Polecenie("Eksport do KSI v2...", delegate { this.igEksportKSI(true); }),
                Polecenie("Eksport do KSI v1...", delegate { this.igEksportKSI(false); }),
                Polecenie("Eksport do Excela...", this.igEksportExcel_Click),
                Polecenie("Import z Excela...", this.igImportExcel_Click));
            this.DodajMenu("Pomoc",
                Polecenie("Pomoc", this.pomoc_Click));
            //
            // labelWniosek
            //
            this.labelWniosek.Dock = DockStyle.Top;
            this.labelWniosek.Name = "labelWniosek";
            this.labelWniosek.Padding = new Padding(8);
            this.labelWniosek.Size = new Size(720, 170);
            //
            // listBoxBledy
            //
            this.listBoxBledy.Dock = DockStyle.Fill;
            this.listBoxBledy.HorizontalScrollbar = true;
            this.listBoxBledy.Name = "listBoxBledy";
            this.listBoxBledy.DoubleClick += new EventHandler(this.listBoxBledy_DoubleClick);
            //
            // GlowneOkno
            //
            this.ClientSize = new Size(720, 520);
            this.Controls.Add(this.listBoxBledy);
            this.Controls.Add(this.labelWniosek);
            this.Controls.Add(this.oM_PanelTytul);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GlowneOkno";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GWOP - Generator Wniosków o Płatność";
            this.FormClosing += new FormClosingEventHandler(this.GlowneOkno_FormClosing);
            this.oM_PanelTytul.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
