/*
 * Adapts a DateTimePicker to the grid's editing control contract. The grid assigns
 * EditingControlDataGridView and the row index, and the formatted value moves between grid and
 * picker as text in the custom format. A value change marks the control as changed and tells the
 * grid the current cell is dirty. Subclasses choose the format through the protected constructor
 * and may override DajWartosc to adjust a parsed value before it is assigned.
 */
using System;
using System.Windows.Forms;

namespace Galnevio.WinFormsHelper.DataGridViewSpecialColumns
{
    /// <summary>
    /// Kontrolka edycji komórek daty i godziny w siatce
    /// </summary>
    public class DateTimePickerEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView m_objGrid;
        private bool m_bZmieniono = false;
        private int m_nWiersz;

        /// <summary>
        /// Custom mode is required for CustomFormat to take effect; the constructor is protected,
        /// so only subclasses supply a format.
        /// </summary>
        protected DateTimePickerEditingControl(string format)
        {
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = format;
        }

        public object EditingControlFormattedValue
        {
            // Formats with the same custom format, so a time picker using "HH:mm" returns text
            // such as "13:30".
            get { return this.Value.ToString(this.CustomFormat); }
            set
            {
                // Non-string values are ignored; text that DateTime.Parse cannot read throws
                // FormatException here.
                if (value is string)
                {
                    this.Value = this.DajWartosc(DateTime.Parse((string)value));
                }
            }
        }

        /// <summary>
        /// Wartość kontrolki po wpisaniu tekstu
        /// </summary>
        protected virtual DateTime DajWartosc(DateTime wpisana)
        {
            return wpisana;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return m_nWiersz; }
            set { m_nWiersz = value; }
        }

        /// <summary>
        /// Navigation keys stay with the picker so it can move between and change date parts; any
        /// other key goes to the picker only when the grid does not claim it.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// Nothing to prepare; selectAll is ignored.
        /// </summary>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return m_objGrid; }
            set { m_objGrid = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return m_bZmieniono; }
            set { m_bZmieniono = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        /// <summary>
        /// The flag is set before the base raises ValueChanged. The null check covers changes that
        /// happen before the grid is assigned.
        /// </summary>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            m_bZmieniono = true;
            if (m_objGrid != null)
            {
                m_objGrid.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    }
}
