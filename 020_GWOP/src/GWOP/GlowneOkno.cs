namespace GWOPForms
{
    using GWOPCtx;
    using PriveTec;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Główne okno programu
    /// </summary>
    public class GlowneOkno : Form
    {
        private CAppContext m_objAppCtx;
        private OM_Panel oM_PanelTytul;
        private Label labelTytul;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem wniosekToolStripMenuItem;
        private ToolStripMenuItem projektToolStripMenuItem;
        private Label labelWniosek;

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
            Type typ = okno.GetType();
            this.m_objAppCtx.htFormsDialogs[typ] = okno;
            this.m_objAppCtx.otwarteOkno = typ;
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

        private void PokazWniosek()
        {
            VelvoTra.CWniosek w = this.m_objAppCtx.Wniosek;
            this.labelWniosek.Text = w == null ? "" : String.Format(
                "Wniosek o płatność: {0}\r\nPriorytet: {1}\r\nDziałanie: {2}\r\nPoddziałanie: {3}\r\nNumer umowy: {4}{5}",
                w.PROJEKT_NAZWA, w.PROJEKT_PRIORYTET, w.PROJEKT_DZIALANIE, w.PROJEKT_PODDZIALANIE, w.PROJEKT_NUMER_UMOWY,
                w.MODYFIKOWANO ? "\r\n(zmieniony)" : "");
        }

        #endregion

        #region Polecenia

        private void projektToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OtworzOkno(new Projekt(this.m_objAppCtx));
        }

        #endregion

        private void InitializeComponent()
        {
            this.oM_PanelTytul = new OM_Panel();
            this.labelTytul = new Label();
            this.menuStrip1 = new MenuStrip();
            this.wniosekToolStripMenuItem = new ToolStripMenuItem();
            this.projektToolStripMenuItem = new ToolStripMenuItem();
            this.labelWniosek = new Label();
            this.oM_PanelTytul.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // oM_PanelTytul
            //
            this.oM_PanelTytul.Controls.Add(this.labelTytul);
            this.oM_PanelTytul.Dock = DockStyle.Top;
            this.oM_PanelTytul.Name = "oM_PanelTytul";
            this.oM_PanelTytul.Size = new Size(640, 48);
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
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.wniosekToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            //
            // wniosekToolStripMenuItem
            //
            this.wniosekToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.projektToolStripMenuItem });
            this.wniosekToolStripMenuItem.Name = "wniosekToolStripMenuItem";
            this.wniosekToolStripMenuItem.Text = "Wniosek o płatność";
            //
            // projektToolStripMenuItem
            //
            this.projektToolStripMenuItem.Name = "projektToolStripMenuItem";
            this.projektToolStripMenuItem.Text = "Projekt...";
            this.projektToolStripMenuItem.Click += new EventHandler(this.projektToolStripMenuItem_Click);
            //
            // labelWniosek
            //
            this.labelWniosek.Dock = DockStyle.Top;
            this.labelWniosek.Name = "labelWniosek";
            this.labelWniosek.Padding = new Padding(8);
            this.labelWniosek.Size = new Size(640, 110);
            //
            // GlowneOkno
            //
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.labelWniosek);
            this.Controls.Add(this.oM_PanelTytul);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GlowneOkno";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GWOP - Generator Wniosków o Płatność";
            this.oM_PanelTytul.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
