/*
 * Defines a grid column whose cells must be TimeCell. Its editing control is an HH:mm picker with
 * up/down arrows, and typed text changes only the time, keeping the date the control already
 * holds.
 */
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
                // Null is accepted, but any other cell type throws, which keeps every cell of the
                // column a TimeCell.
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
    public class TimeEditingControl : DateTimePickerEditingControl
    {
        public TimeEditingControl()
            : base("HH:mm")
        {
            // Replaces the drop-down calendar with up/down arrows, which suits a time-only field.
            this.ShowUpDown = true;
        }

        /// <summary>
        /// Keeps the date part of the current Value and takes the time of day from the parsed text,
        /// following ConcatDateTime's date-from-first, time-from-second rule. For example, the text
        /// "13:30" turns a 09:00 value into 13:30 on the same date.
        /// </summary>
        protected override DateTime DajWartosc(DateTime wpisana)
        {
            return Galnevio.WinFormsHelper.Classes.Utils.ConcatDateTime(this.Value, wpisana).Value;
        }
    }
}
