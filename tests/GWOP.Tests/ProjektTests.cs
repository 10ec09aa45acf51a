/*
 * Drives the project window through its controls and checks that each choice reaches the
 * application held in the shared context. Choosing a priority on the second tab writes its name
 * into the application and narrows the measure list to that priority. Choosing a measure fills the
 * identifier box, and typing the project name updates the application at once.
 * Application.DoEvents is called after each change so that the change handlers run before the
 * assertions.
 */
using System.Data;
using System.Windows.Forms;
using GWOPCtx;
using GWOPForms;
using Xunit;

namespace GWOP.Tests
{
    public class ProjektTests
    {
        [Fact]
        public void Priorytet_FiltrujeDzialania_A_Dzialanie_BudujeNumerIDWP()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            using (Projekt okno = new Projekt(ctx))
            {
                okno.Show();
                Wspolne.Kontrolka<TabControl>(okno, "oM_TabControl1").SelectedIndex = 1;
                Application.DoEvents();
                ComboBox prior = Wspolne.Kontrolka<ComboBox>(okno, "comboBoxPrior");
                ComboBox dzialanie = Wspolne.Kontrolka<ComboBox>(okno, "comboBoxDzialanie");

                // Index 5 is the sixth entry; the test expects exactly three measures for it, each
                // with the same prefix.
                prior.SelectedIndex = 5;
                Application.DoEvents();
                Assert.Equal("Priorytet VI Rynek pracy otwarty dla wszystkich", ctx.Wniosek.PROJEKT_PRIORYTET);
                DataTable dzialania = (DataTable)dzialanie.DataSource;
                Assert.Equal(3, dzialania.Rows.Count);
                foreach (DataRow row in dzialania.Rows)
                    Assert.StartsWith("POKL.06.", row["valuestr"].ToString());

                dzialanie.SelectedIndex = 1;
                Application.DoEvents();
                Assert.Equal("POKL.06.02.00", Wspolne.Kontrolka<TextBox>(okno, "textBoxNUM_IDWP").Text);

                Wspolne.Kontrolka<TextBox>(okno, "textBoxNazwaProjektu").Text = "Aktywni w regionie";
                Assert.Equal("Aktywni w regionie", ctx.Wniosek.PROJEKT_NAZWA);
            }
        }
    }
}
