/*
 * Defines a grid column whose cells must be CalendarCell and whose editing control is a date
 * picker fixed to the yyyy-MM-dd format.
 */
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
                // Null is accepted, but any other cell type throws, which keeps every cell of the
                // column a CalendarCell.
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
    public class CalendarEditingControl : DateTimePickerEditingControl
    {
        /// <summary>
        /// The format comes from the base constructor and is used both for display and for the text
        /// value returned to the grid.
        /// </summary>
        public CalendarEditingControl()
            : base("yyyy-MM-dd")
        {
        }
    }
}
