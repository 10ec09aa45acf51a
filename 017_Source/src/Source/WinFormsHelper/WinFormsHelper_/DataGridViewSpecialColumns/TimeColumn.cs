using System;
using System.Windows.Forms;

namespace Galnevio.WinFormsHelper.DataGridViewSpecialColumns
{
    /// <summary>
    /// Kolumna godziny (HH:mm) edytowanej polem z przewijaniem
    /// </summary>
    public class TimeColumn : DataGridViewColumn
    {
        public TimeColumn()
            : base(new TimeCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                if (value != null && !(value is TimeCell))
                {
                    throw new InvalidCastException("Szablon komórki musi być typu TimeCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    /// <summary>
    /// Kontrolka edycji komórki TimeCell
    /// </summary>
    public class TimeEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView m_objGrid;
        private bool m_bZmieniono = false;
        private int m_nWiersz;

        public TimeEditingControl()
        {
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = "HH:mm";
            this.ShowUpDown = true;
        }

        public object EditingControlFormattedValue
        {
            get { return this.Value.ToString("HH:mm"); }
            set
            {
                if (value is string)
                {
                    this.Value = Galnevio.WinFormsHelper.Classes.Utils.ConcatDateTime(this.Value, DateTime.Parse((string)value)).Value;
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
