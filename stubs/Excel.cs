// ZASTĘPSTWO: stand-in for the Microsoft Office Excel interop (namespace Excel) used by GWOP2Excel.
// Only the members that GWOP2Excel.Helper calls; the real work (open the template, write cells,
// shade and align rows, save) is handed on to ClosedXML.
using System;
using System.IO;
using ClosedXML.Excel;

namespace Excel
{
    public enum XlPattern
    {
        xlPatternSolid = 1
    }

    public enum Constants
    {
        xlSolid = 1,
        xlLeft = -4131
    }

    public interface Application
    {
        Workbooks Workbooks { get; }
        bool DisplayAlerts { get; set; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private Workbooks m_objWorkbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return m_objWorkbooks; }
        }

        public bool DisplayAlerts { get; set; }

        /// <summary>
        /// Nie ma osobnego procesu Excela do zamknięcia: skoroszyty czytają pliki przez strumienie w pamięci
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>
        /// Otwiera skoroszyt przez strumień (ClosedXML nie przyjmuje nazwy pliku z rozszerzeniem .dat)
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            // ClosedXML czyta z tego strumienia jeszcze przy zapisie
            return new Workbook(new XLWorkbook(new MemoryStream(File.ReadAllBytes(Filename))));
        }
    }

    public class Workbook
    {
        private XLWorkbook m_objSkoroszyt;

        internal Workbook(XLWorkbook skoroszyt)
        {
            m_objSkoroszyt = skoroszyt;
        }

        public Sheets Worksheets
        {
            get { return new Sheets(m_objSkoroszyt); }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                using (FileStream plik = File.Create((string)Filename))
                {
                    m_objSkoroszyt.SaveAs(plik);
                }
            }
            m_objSkoroszyt.Dispose();
        }
    }

    public class Sheets
    {
        private XLWorkbook m_objSkoroszyt;

        internal Sheets(XLWorkbook skoroszyt)
        {
            m_objSkoroszyt = skoroszyt;
        }

        /// <summary>
        /// Arkusz o numerze liczonym od 1
        /// </summary>
        public object this[object Index]
        {
            // Index must be a number here, and a sheet name throws. Excel's Sheets also accepts a
            // name.
            get { return new Worksheet(m_objSkoroszyt.Worksheet(Convert.ToInt32(Index))); }
        }
    }

    public class Worksheet
    {
        private IXLWorksheet m_objArkusz;

        internal Worksheet(IXLWorksheet arkusz)
        {
            m_objArkusz = arkusz;
        }

        public Range Cells
        {
            get { return new Range(m_objArkusz, null); }
        }

        public Range Rows
        {
            get { return new Range(m_objArkusz, null); }
        }
    }

    public class Interior
    {
        private IXLStyle m_objStyl;

        internal Interior(IXLStyle styl)
        {
            m_objStyl = styl;
        }

        /// <summary>
        /// Numer koloru palety Excela (1-56); w OpenXML paleta zaczyna się od indeksu 8
        /// </summary>
        public object ColorIndex
        {
            set { m_objStyl.Fill.BackgroundColor = XLColor.FromIndex(Convert.ToInt32(value) + 7); }
        }

        public object Pattern
        {
            set
            {
                // Any pattern other than solid is silently ignored, whereas Excel applies it.
                if (Convert.ToInt32(value) == (int)XlPattern.xlPatternSolid)
                    m_objStyl.Fill.PatternType = XLFillPatternValues.Solid;
            }
        }
    }

    public class Range
    {
        private IXLWorksheet m_objArkusz;
        private IXLRangeBase m_objZakres;

        internal Range(IXLWorksheet arkusz, IXLRangeBase zakres)
        {
            m_objArkusz = arkusz;
            m_objZakres = zakres;
        }

        /// <summary>
        /// Cells[wiersz, kolumna] - komórka; Rows[wiersz, Missing] - cały wiersz
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int wiersz = Convert.ToInt32(RowIndex);
                if (ColumnIndex == null || ColumnIndex == Type.Missing)
                    return new Range(m_objArkusz, m_objArkusz.Row(wiersz));
                return new Range(m_objArkusz, m_objArkusz.Cell(wiersz, Convert.ToInt32(ColumnIndex)).AsRange());
            }
            set
            {
                IXLCell komorka = m_objArkusz.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex));
                if (value == null)
                    komorka.Clear(XLClearOptions.Contents);
                else if (value is string)
                    komorka.SetValue((string)value);
                else
                    komorka.Value = value;
            }
        }

        public Interior Interior
        {
            get { return new Interior(m_objZakres.Style); }
        }

        public object HorizontalAlignment
        {
            set
            {
                // Only xlLeft has an effect, and other alignments that Excel would apply are
                // ignored.
                if (Convert.ToInt32(value) == (int)Constants.xlLeft)
                    m_objZakres.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            }
        }
    }
}
