using System;
using System.Windows.Forms;

namespace Galnevio.WinFormsHelper.DataGridViewSpecialColumns
{
    /// <summary>
    /// Kolumna daty (yyyy-MM-dd) edytowanej kalendarzem
    /// </summary>
    public class CalendarColumn : DataGridViewColumn
    {
        public CalendarColumn()
            : base(new CalendarCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                if (value != null && !(value is CalendarCell))
                {
                    throw new InvalidCastException("Szablon komórki musi być typu CalendarCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    /// <summary>
    /// Kontrolka edycji komórki CalendarCell
    /// </summary>
    public class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView m_objGrid;
        private bool m_bZmieniono = false;
        private int m_nWiersz;

        public CalendarEditingControl()
        {
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = "yyyy-MM-dd";
        }

        public object EditingControlFormattedValue
        {
            get { return this.Value.ToString("yyyy-MM-dd"); }
            set
            {
                if (value is string)
                {
                    this.Value = DateTime.Parse((string)value);
                }
            }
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
