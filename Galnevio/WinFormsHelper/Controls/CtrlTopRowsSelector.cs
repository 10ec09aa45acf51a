/*
 * Offers a combo box for choosing a row limit and registers itself in the grid's
 * TopLeftHeaderCell.Tag when constructed. It raises ValueSelected when the user presses Enter or
 * picks an item while the combo has focus. It hides itself on Escape or when focus leaves. Value
 * is the combo's raw text, so it can be any listed entry, including "wszystkie", or anything
 * typed.
 */
using System;
using System.Windows.Forms;

namespace Galnevio.WinFormsHelper.Controls
{
    /// <summary>
    /// Wybór liczby pobieranych wierszy (TOP n) w lewym górnym rogu siatki;
    /// zapamiętuje się w dgv.TopLeftHeaderCell.Tag
    /// </summary>
    public class CtrlTopRowsSelector : UserControl
    {
        public DataGridView dgv;
        private ComboBox comboBoxTop;

        /// <summary>
        /// Raised with EventArgs.Empty; subscribers read Value for the choice.
        /// </summary>
        public event EventHandler ValueSelected;

        public CtrlTopRowsSelector(DataGridView dgv)
        {
            this.dgv = dgv;
            this.comboBoxTop = new ComboBox();
            this.comboBoxTop.Dock = DockStyle.Fill;
            this.comboBoxTop.Items.AddRange(new object[] { "10", "50", "100", "500", "1000", "wszystkie" });
            this.comboBoxTop.SelectedIndexChanged += new EventHandler(this.comboBoxTop_SelectedIndexChanged);
            this.comboBoxTop.KeyDown += new KeyEventHandler(this.comboBoxTop_KeyDown);
            this.comboBoxTop.Leave += new EventHandler(this.comboBoxTop_Leave);
            this.Controls.Add(this.comboBoxTop);
            dgv.TopLeftHeaderCell.Tag = this;
        }

        public string Value
        {
            get { return this.comboBoxTop.Text; }
            set { this.comboBoxTop.Text = value; }
        }

        private void OnValueSelected()
        {
            if (this.ValueSelected != null)
            {
                this.ValueSelected(this, EventArgs.Empty);
            }
        }

        private void comboBoxTop_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The focus check keeps changes made while the combo is not focused, such as assigning
            // Value from code, from raising ValueSelected.
            if (this.comboBoxTop.Focused)
            {
                this.OnValueSelected();
            }
        }

        private void comboBoxTop_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter raises the event even when the typed text is not one of the listed entries.
            if (e.KeyCode == Keys.Enter)
            {
                this.OnValueSelected();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        private void comboBoxTop_Leave(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Moves focus on to the combo so keyboard input reaches it right away.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.comboBoxTop.Focus();
        }
    }
}
