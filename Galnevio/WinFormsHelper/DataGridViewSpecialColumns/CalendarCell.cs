using System;
using System.Windows.Forms;

namespace Galnevio.WinFormsHelper.DataGridViewSpecialColumns
{
    /// <summary>
    /// Date-only cell. Its value is a DateTime and it is edited with CalendarEditingControl.
    /// </summary>
    public class CalendarCell : DataGridViewTextBoxCell
    {
        public CalendarCell()
            : base()
        {
            // Use the short date format.
            this.Style.Format = "yyyy-MM-dd";
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);
            // EditType makes the grid create a CalendarEditingControl, so this cast is expected to
            // succeed.
            CalendarEditingControl ctl = (this.DataGridView.EditingControl) as CalendarEditingControl;
            // Use the default row value when Value property is null.
            if (this.GetValue(rowIndex) is DateTime)
            {
                ctl.Value = (DateTime)this.GetValue(rowIndex);
            }
            else
            {
                // A null or non-DateTime value starts the picker at the current date and time.
                ctl.Value = DateTime.Now;
            }
        }

        public override Type EditType
        {
            get
            {
                // Return the type of the editing control that CalendarCell uses.
                return typeof(CalendarEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // Return the type of the value that CalendarCell contains.
                return typeof(DateTime);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // Use the current date and time as the default value.
                return DateTime.Now;
            }
        }

        protected override bool SetValue(int rowIndex, object value)
        {
            // Only when both the stored and new values are DateTime are they merged. Otherwise the
            // new value, such as null, is stored as given.
            if (this.GetValue(rowIndex) is DateTime && value is DateTime)
            {
                DateTime valTime = (DateTime)this.GetValue(rowIndex);
                // ConcatDateTime gets the new value first and the stored one second. TimeCell
                // passes them the other way round.
                DateTime valDate = Classes.Utils.ConcatDateTime((DateTime)value, valTime).Value;
                return base.SetValue(rowIndex, valDate);
            }
            else
            {
                return base.SetValue(rowIndex, value);
            }
        }
    }
}
