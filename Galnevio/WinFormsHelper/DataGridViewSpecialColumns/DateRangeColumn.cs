using System;
using System.Windows.Forms;

namespace Galnevio.WinFormsHelper.DataGridViewSpecialColumns
{
    /// <summary>
    /// Kolumna zakresu dat w wierszu filtra: wartość "od>do" (yyyy-MM-dd>yyyy-MM-dd)
    /// </summary>
    public class DateRangeColumn : DataGridViewColumn
    {
        public DateRangeColumn()
            : base(new DateRangeCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            // Accepting only DateRangeCell keeps the range as text, so it is never parsed as a
            // single date.
            set
            {
                // GridUtils.makeFilterGrid kopiuje tu właściwości kolumny kalendarza - jej szablonu nie przyjmujemy
                if (value != null && !(value is DateRangeCell))
                {
                    throw new InvalidCastException("Szablon komórki musi być typu DateRangeCell");
                }
                base.CellTemplate = value;
            }
        }
    }

    /// <summary>
    /// It inherits the text box editor, so the "from&gt;to" range is typed as plain text.
    /// </summary>
    public class DateRangeCell : DataGridViewTextBoxCell
    {
        public override Type ValueType
        {
            // A string value type stops the grid from converting the range text to DateTime.
            get { return typeof(string); }
        }
    }
}
