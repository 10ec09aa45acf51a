namespace GWOPForms
{
    using GWOPCtx;
    using System;
    using System.Windows.Forms;

    public static class Program
    {
        /// <summary>
        /// Start programu: kontekst (słowniki z katalogu Slowniki), nowy wniosek o płatność i główne okno
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The new application must exist before the window is built, because forms such as
            // Projekt bind to ctx.Wniosek.
            CAppContext ctx = new CAppContext();
            ctx.InicjujWniosek();

            GlowneOkno okno = new GlowneOkno(ctx);
            ctx.MainFormReference = okno;
            Application.Run(okno);
        }
    }
}
