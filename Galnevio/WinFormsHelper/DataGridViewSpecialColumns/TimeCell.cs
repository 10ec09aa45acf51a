using System;
using System.Windows.Forms;

namespace Galnevio.WinFormsHelper.DataGridViewSpecialColumns
{
    /// <summary>
    /// Time-only cell. Its value is still a DateTime.
    /// </summary>
    public class TimeCell : DataGridViewTextBoxCell
    {
        public TimeCell()
            : base()
        {
            // 24-hour hours and minutes. Seconds are not shown.
            this.Style.Format = "HH:mm";
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue,
                dataGridViewCellStyle);
            TimeEditingControl ctl = this.DataGridView.EditingControl as TimeEditingControl;
            // Use the default row value when Value property is null.
            if (this.GetValue(rowIndex) is DateTime)
            {
                DateTime dtVal = (DateTime)this.GetValue(rowIndex);
                // Year 1 is default(DateTime). DateTimePicker rejects dates below its MinDate, so
                // a 1900 date is used instead.
                if (dtVal.Year == 1)
                {
                    dtVal = new System.DateTime(1900, 1, 1);
                }
                ctl.Value = dtVal;
            }
            else
            {
                // A null or non-DateTime value starts the picker at the current time.
                ctl.Value = DateTime.Now;
            }
        }

        public override Type EditType
        {
            get
            {
                // Return the type of the editing control that TimeCell uses.
                return typeof(TimeEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // Return the type of the value that TimeCell contains.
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
            if (this.GetValue(rowIndex) is DateTime && value is DateTime)
            {
                // The stored value goes first and the new value second, the reverse of
                // CalendarCell.SetValue.
                DateTime valTime = Galnevio.WinFormsHelper.Classes.Utils.ConcatDateTime((DateTime)this.GetValue(rowIndex), (DateTime)value).Value;
                return base.SetValue(rowIndex, valTime);
            }
            else
            {
                return base.SetValue(rowIndex, value);
            }
        }
    }
}
