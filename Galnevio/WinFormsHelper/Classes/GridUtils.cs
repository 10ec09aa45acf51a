/*
 * Static helpers for Windows Forms grids, combo boxes and list boxes. They bind the first table of
 * a DataSet, or an ArrayList of ID/NAME items, to controls, save and restore row selection by an
 * identifier field, and turn a DataGridView into a query front end. makeFilterGrid builds a
 * one-row grid of editable cells that keeps its column widths, order and horizontal scroll in step
 * with a source grid. makeTopGrid puts a row-limit picker in the top-left header cell, and
 * makeSortedGrid handles header clicks. BuildFilter, BuildTop and BuildSortlist read that state
 * back as SQL text: a WHERE condition, a TOP clause and a sort list such as "X DESC". State rides
 * on the controls themselves (the source grid's Tag, context menu Tags and a SortHelpContainer
 * child control); only the ArrayList sort mode keeps its direction in one static flag shared by
 * all grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Reflection;
using System.Drawing;
using System.Runtime.InteropServices;

using Galnevio.WinFormsHelper.Controls;

namespace Galnevio.WinFormsHelper.Classes
{
    /// <summary>
    /// All event handlers here are static and shared by every grid wired through this class, so
    /// they tell grids apart only through sender, control Tags and child controls.
    /// </summary>
    public class GridUtils
    {
        /// <summary>
        /// Item type for the ArrayLists built by the ...UsingAL binders. Those binders set
        /// DisplayMember "NAME" and ValueMember "ID", which resolve to these property names, so the
        /// names must stay as they are.
        /// </summary>
        public class ALObject
        {
            /// <summary>
            /// Nullable so that a DBNull source ID becomes null instead of failing the int
            /// conversion.
            /// </summary>
            private int? _ID;
            private string _NAME;

            public int? ID
            {
                get { return _ID; }
                set { _ID = value; }
            }

            public string NAME
            {
                get { return _NAME; }
                set { _NAME = value; }
            }
            public ALObject(int? ID, string NAME)
            {
                _ID = ID;
                _NAME = NAME;
            }
        }

        /// <summary>
        /// IComparer for ArrayList.Sort that orders objects by a public property named at
        /// construction and read by reflection; the direction is fixed when the comparer is built.
        /// </summary>
        public class IfLineSort : IComparer
        {
            private string propertyName;
            private bool _ascending;
            private string _formatValue;

            /// <summary>
            /// Used by grid sorting.
            /// </summary>
            /// <param name="propertyName">Property used for sorting.</param>
            public IfLineSort(string propertyName, string formatValue, ref bool ascending)
            {
                // The current ascending value is captured and then the caller's variable is
                // flipped through ref, so the next comparer built from the same variable sorts the
                // other way. With the static flag starting false, the first header click sorts
                // descending and the second ascending.
                this.propertyName = propertyName;
                this._ascending = ascending;
                this._formatValue = formatValue;
                ascending = !ascending;
            }

            /// <summary>
            /// The sort function itself.
            /// </summary>
            /// <param name="x">Comparison object 1</param>
            /// <param name="y">Comparison object 2</param>
            /// <returns>Aritmetic comparison result</returns>
            int IComparer.Compare(Object x, Object y)
            {
                int result;
                // The property is looked up on each object's own runtime type, so x and y may be
                // different classes as long as both expose it; if either lacks it, GetProperty
                // returns null and GetValue below throws.
                PropertyInfo info = x.GetType().GetProperty(propertyName);
                PropertyInfo info2 = y.GetType().GetProperty(propertyName);
                object xValue = info.GetValue(x, null);
                object yValue = info2.GetValue(y, null);

                // Nulls go first in ascending order and last in descending order. This returns
                // without the final negation because the sign factor already applies the
                // direction. Example, ascending with x null and y set: 1 * (0 - 1) = -1, so x
                // comes first; two nulls give 0.
                if (xValue == null ||yValue == null)
                {
                    return (_ascending ? 1 : -1) * ((xValue == null ? 0 : 1) - (yValue == null ? 0 : 1));
                }

                // The numeric check uses x's declared property type. Both values pass through
                // double and Math.Sign keeps only the sign, e.g. 3 and 10 give Sign(-7) = -1;
                // 64-bit or decimal values closer together than double precision compare as 0.
                if (IsNumericType(info.PropertyType))
                {
                    result = Math.Sign(Convert.ToDouble(xValue) - Convert.ToDouble(yValue));
                }
                else
                {
                    // Dates are compared as the text produced by the format from
                    // sortCellMouseClick. "yyyy-MM-dd" gives text whose character order follows
                    // calendar order and ignores the time. "HH:mm" compares only hour and minute.
                    // An empty format falls back to DateTime's default text.
                    if (xValue is DateTime)
                    {
                        DateTime dtX = (DateTime)xValue;
                        string sX = dtX.ToString(_formatValue);
                        string sY = ((DateTime)yValue).ToString(_formatValue);
                        result = (string.Compare(sX,sY));

                    }
                    else
                    {
                        // Every other type, including strings, bool, char and enums, is compared
                        // as culture-sensitive ToString text, so "10" sorts before "9".
                        string s1 = xValue.ToString();
                        string s2 = yValue.ToString();
                        result = (string.Compare(s1, s2));
                    }
                }

                if (_ascending)
                {
                    return result;
                }
                else
                {
                    return -1 * result;
                }
            }

            /// <summary>
            /// Covers the built-in integer and floating types plus decimal, each also as Nullable;
            /// char, bool and enums count as non-numeric and take the text path in Compare.
            /// </summary>
            public bool IsNumericType(Type type)
            {
                if (type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) ||
                   type == typeof(ushort) || type == typeof(int) || type == typeof(uint) ||
                   type == typeof(long) || type == typeof(ulong) || type == typeof(float) ||
                   type == typeof(double) || type == typeof(byte?) || type == typeof(sbyte?) || type == typeof(short?) ||
                   type == typeof(ushort?) || type == typeof(int?) || type == typeof(uint?) ||
                   type == typeof(long?) || type == typeof(ulong?) || type == typeof(float?) ||
                   type == typeof(double?) || type == typeof(decimal) || type == typeof(decimal?)
                   )
                {
                    return true;
                }
                return false;
            }

        }

        #region Pamięć wyszukiwarki
        /// <summary>
        /// Plain holder: the constructor copies each argument into the public field of the same
        /// name and checks nothing.
        /// </summary>
        public class BrowseHistoryKeeper
        {
            public string ObjectName;
            public string IDField;
            public string IDHField;
            public string IDMField;
            public string MDField;
            public DataGridView DGV;
            public string dgvIDColumnName;

            public BrowseHistoryKeeper(string ObjectName, string IDField, string IDHField, string IDMField, string MDField, DataGridView DGV, string dgvIDColumnName)
            {
                this.ObjectName = ObjectName;
                this.IDField = IDField;
                this.IDHField = IDHField;
                this.IDMField = IDMField;
                this.MDField = MDField;
                this.DGV = DGV;
                this.dgvIDColumnName = dgvIDColumnName;
            }
        }
        #endregion

        #region Pamięć sortowania
        /// <summary>
        /// Used as the Name of the SortHelpContainer child so that
        /// dgv.Controls[sortHelpContainerName] finds it. Its presence is what switches
        /// sortCellMouseClick and BuildSortlist to the handler-driven sort mode.
        /// </summary>
        private const string sortHelpContainerName = "HelpContainerName";
        /// <summary>
        /// Derives from Control only so it can be stored in the grid's own Controls collection and
        /// carry that grid's sort state.
        /// </summary>
        public class SortHelpContainer : Control
        {
            /// <summary>
            /// The clicked column's DataPropertyName; it stays empty until the first header click,
            /// and until then BuildSortlist returns an empty string.
            /// </summary>
            public string sortProperty = "";
            /// <summary>
            /// Toggled before searchHandler runs, so starting at false makes the first click
            /// ascending.
            /// </summary>
            public bool sortAscending = false;
            /// <summary>
            /// The caller's reload callback, invoked on every header click so the caller can
            /// requery using BuildSortlist.
            /// </summary>
            public System.EventHandler searchHandler;
        }
        /// <summary>
        /// Direction for the ArrayList sort mode, flipped by each IfLineSort construction. Because
        /// it is static, clicks on any grid in that mode share one toggle.
        /// </summary>
        private static bool sortAscending = false;
        #endregion

        #region Czynności na DataGridView
        public static void deselectRows(ref DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Selected = false;
            }
        }

        /// <summary>
        /// Obsługa kolumny typu combobox - przyciski operacji na liście itp
        /// </summary>
        /// <param name="grid">DataGridView</param>
        /// <param name="dict">Dataset źródłowy</param>
        /// <param name="ColumnName">Nazwa kolumny</param>
        public static void BindComboBoxColumnUsingAL(ref System.Windows.Forms.DataGridView grid, DataSet dict, string ColumnName, string ValueMember)
        {
            // Builds ALObject items from the "ID" and "NAME" columns of table 0. If there are no
            // rows, or the grid has no column of that name, the column keeps whatever source it
            // had. The named column must be a DataGridViewComboBoxColumn or the cast throws.
            if (dict.Tables[0].Rows.Count > 0)
            {
                ArrayList al = new ArrayList();
                int? value = null;

                foreach (DataRow row in dict.Tables[0].Rows)
                {
                    value = null;
                    // A DBNull ID becomes a null ALObject.ID; any other value must convert to
                    // Int32 or Convert throws.
                    if (row["ID"] != null && row["ID"] != DBNull.Value)
                    {
                        value = Convert.ToInt32(row["ID"]);
                    }
                    al.Add(new ALObject(value, Convert.ToString(row["NAME"])));
                }
                if (grid.Columns.Contains(ColumnName))
                {
                    DataGridViewComboBoxColumn dgvClmn = (DataGridViewComboBoxColumn)grid.Columns[ColumnName];
                    dgvClmn.DataSource = al;
                    dgvClmn.DisplayMember = "NAME";
                    // ValueMember names an ALObject property, so only "ID" or "NAME" can resolve.
                    dgvClmn.ValueMember = ValueMember;
                }
            }//tu nie ma rekordów można zakładać że kolumna pusta - kolumna jest pomijana
        }

        public static void BindComboBoxColumnUsingAL(ref System.Windows.Forms.DataGridView grid, DataSet dict, string ColumnName)
        {
            // Default overload: cell values are matched against ALObject.ID.
            BindComboBoxColumnUsingAL(ref grid, dict, ColumnName, "ID");
        }

        public static void BindComboBoxColumn(ref System.Windows.Forms.DataGridView grid, DataSet dict, string ColumnName)
        {
            BindComboBoxColumn(ref grid, dict, ColumnName, "NAME");
        }

        public static void BindComboBoxColumn(ref System.Windows.Forms.DataGridView grid, DataSet dict, string ColumnName, string DisplayMember)
        {
            // Binds the DataTable itself, so table 0 needs an "ID" column and the DisplayMember
            // column. Unlike the ALObject overload, there is no row-count or Columns.Contains
            // check.
            DataGridViewComboBoxColumn dgvClmn = (DataGridViewComboBoxColumn)grid.Columns[ColumnName];
            dgvClmn.DataSource = dict.Tables[0];
            dgvClmn.DisplayMember = DisplayMember;
            dgvClmn.ValueMember = "ID";
        }

        public static void BindComboBoxColumn(ref System.Windows.Forms.DataGridView grid, System.Collections.ArrayList dict, string ColumnName, string DisplayMember)
        {
            // Each list item must expose an ID property and the DisplayMember property, as
            // ALObject does.
            DataGridViewComboBoxColumn dgvClmn = (DataGridViewComboBoxColumn)grid.Columns[ColumnName];
            dgvClmn.DataSource = dict;
            dgvClmn.DisplayMember = DisplayMember;
            dgvClmn.ValueMember = "ID";
        }

        public static bool ExistValue(int id, ListBox list, string id_field)
        {
            // The ListBox's DataSource must itself be a DataTable and id_field must hold boxed
            // Int32 values, because both are direct casts that throw otherwise. It returns true at
            // the first match and false for an empty table.
            DataTable dt = (DataTable)list.DataSource;

            int id_value;
            foreach (DataRow row in dt.Rows)
            {
                id_value = (int)row[id_field];
                if (id == id_value)
                    return true;
            }
            return false;
        }

        public static List<string> GetSelectedRows(ref DataGridView grid, string ident_field)
        {
            // Collects the identifier of each selected row as text, in row order and without
            // duplicates. TrySelectRows can then reselect the same records after the grid is
            // reloaded with new row objects.
            List<string> list = new List<string>();
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                DataGridViewRow row = grid.Rows[i];
                if (row.Selected)
                {
                    // DataTable-backed rows are read by column name; any other bound object is
                    // read by reflection on a property named ident_field.
                    DataRowView rowView = row.DataBoundItem as DataRowView;
                    string value = "";
                    if (rowView != null)
                    {
                        value = Convert.ToString(rowView[ident_field]);
                    }
                    else
                    {
                        // A selected row with no bound item, or a property that is missing or
                        // null, makes this branch throw, and this method has no catch.
                        object rowItem = row.DataBoundItem;
                        PropertyInfo property = rowItem.GetType().GetProperty(ident_field);
                        value = property.GetValue(rowItem, null).ToString();
                    }
                    if (!list.Contains(value))
                    {
                        list.Add(value);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Counterpart of GetSelectedRows: rows are matched by the same string form of ident_field.
        /// </summary>
        public static void TrySelectRows(ref DataGridView grid, string ident_field, List<string> selectedList)
        {
            try
            {
                //zaznaczenie elementów na liście tak jak selected
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Selected = false;
                }

                // Any exception inside the loop, for example from a row with no bound object, ends
                // it silently in the catch; rows selected before that point stay selected.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    DataGridViewRow row = grid.Rows[i];
                    DataRowView rowView = row.DataBoundItem as DataRowView;
                    string value = "";
                    if (rowView != null)
                    {
                        value = Convert.ToString(rowView[ident_field]);
                    }
                    else
                    {
                        object rowItem = row.DataBoundItem;
                        PropertyInfo property = rowItem.GetType().GetProperty(ident_field);
                        value = property.GetValue(rowItem, null).ToString();
                    }
                    if (selectedList.Contains(value))
                    {
                        row.Selected = true;
                        // Each match scrolls the grid, so after the loop the last matching row is
                        // the first one displayed.
                        grid.FirstDisplayedScrollingRowIndex = i;
                    }
                }
            }
            catch
            {
                //nie zaznacza
            }
        }

        /// <summary>
        /// Single-value form of TrySelectRows. It compares with exact string equality, stops at the
        /// first match and does not scroll.
        /// </summary>
        public static void TrySelectRow(ref DataGridView grid, string ident_field, string value)
        {
            try
            {
                //zaznaczenie elementów na liście tak jak selected
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Selected = false;
                }

                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    DataGridViewRow row = grid.Rows[i];
                    DataRowView rowView = row.DataBoundItem as DataRowView;
                    string rowValue = "";
                    if (rowView != null)
                    {
                        rowValue = Convert.ToString(rowView[ident_field]);
                    }
                    else
                    {
                        object rowItem = row.DataBoundItem;
                        PropertyInfo property = rowItem.GetType().GetProperty(ident_field);
                        rowValue = property.GetValue(rowItem, null).ToString();
                    }
                    if (rowValue == value)
                    {
                        row.Selected = true;
                        return;
                    }
                }
            }
            catch
            {
                //nie zaznacza
            }
        }
        #endregion

        #region Obsługa kontrolek ( combo list button void method)

        /// <summary>
        /// Copies the rows of table 0 that pass the filter into a new table in a new DataSet and
        /// leaves the input untouched. The filter uses DataColumn expression syntax (e.g. "ID &gt;
        /// 5"), and an empty filter copies every row.
        /// </summary>
        public static DataSet FilterDataSet(DataSet dsInput, string filter)
        {
            DataSet ds = new DataSet();
            DataView dv = new DataView(dsInput.Tables[0]);
            dv.RowFilter = filter;
            ds.Tables.Add(dv.ToTable());
            return ds;
        }

        public static void BindLanguagesToCombo(DataSet lang, ref ComboBox cbx)
        {
            // Binds the table's shared DefaultView, so any Sort or RowFilter already set on it,
            // for example by the binders below, also applies to this combo.
            DataView ds = lang.Tables[0].DefaultView;
            cbx.DataSource = ds;
            cbx.DisplayMember = "NAME";
            cbx.ValueMember = "ID";
        }

        public static void BindDataSetToCombo(DataSet ds, ref ComboBox cbx)
        {
            BindDataSetToCombo(ds, ref cbx, "NAME");
        }

        public static void BindDataSetToCombo(DataSet ds, ref ComboBox cbx, string sByField)
        {
            // Sort is set on the table's shared DefaultView. Binding the same DataSet to two
            // controls with different sort fields leaves both showing the last sort.
            DataView dv = ds.Tables[0].DefaultView;
            dv.Sort = sByField;
            cbx.DataSource = dv;
            cbx.DisplayMember = sByField;
            cbx.ValueMember = "ID";
        }

        public static void BindDataSetToComboUsingAL(DataSet ds, ref ComboBox cbx)
        {
            BindDataSetToComboUsingAL(ds, ref cbx, "NAME", false);
        }

        public static void BindDataSetToComboUsingAL(DataSet ds, ref ComboBox cbx, bool add_empty)
        {
            BindDataSetToComboUsingAL(ds, ref cbx, "NAME", add_empty);
        }

        public static void BindDataSetToComboUsingAL(DataSet ds, ref ComboBox cbx, string sByField, bool add_empty)
        {
            // Same ALObject approach as BindComboBoxColumnUsingAL, but the NAME text comes from
            // sByField. Rows keep table order because no view sort is applied, and an empty table
            // leaves the combo's existing binding in place.
            if (ds.Tables[0].Rows.Count > 0)
            {
                ArrayList al = new ArrayList();

                if (add_empty)
                {
                    // The blank first entry carries ID 0, not null, so SelectedValue reads 0 when
                    // it is chosen.
                    al.Add(new ALObject(0, ""));
                }

                int? value = null;
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    value = null;
                    if (row["ID"] != null && row["ID"] != DBNull.Value)
                    {
                        value = Convert.ToInt32(row["ID"]);
                    }
                    al.Add(new ALObject(value, Convert.ToString(row[sByField])));
                }
                cbx.DataSource = al;
                cbx.DisplayMember = "NAME";
                cbx.ValueMember = "ID";
            }//tu nie ma rekordów można zakładać że kolumna pusta - kolumna jest pomijana
        }

        /// <summary>
        /// Display member and value member are the same column, so SelectedValue yields the shown
        /// text instead of an ID.
        /// </summary>
        public static void BindDataSetToComboText(DataSet ds, ref ComboBox cbx, string sByField)
        {
            DataView dv = ds.Tables[0].DefaultView;
            dv.Sort = sByField;
            cbx.DataSource = dv;
            cbx.DisplayMember = sByField;
            cbx.ValueMember = sByField;
        }

        public static void BindDataSetToListBox(DataSet ds, ref ListBox lbx)
        {
            BindDataSetToListBox(ds, ref lbx, "NAME");
        }

        public static void BindDataSetToListBox(DataSet ds, ref ListBox lbx, string sByField)
        {
            // List box form of BindDataSetToCombo: sorted shared view, values taken from "ID".
            DataView dv = ds.Tables[0].DefaultView;
            dv.Sort = sByField;
            lbx.DataSource = dv;
            lbx.DisplayMember = sByField;
            lbx.ValueMember = "ID";
        }

        public static void BindDataSetToCheckedListBox(DataSet ds, ref CheckedListBox lbx)
        {
            BindDataSetToCheckedListBox(ds, ref lbx, "NAME");
        }

        public static void BindDataSetToCheckedListBox(DataSet ds, ref CheckedListBox lbx, string sByField)
        {
            // Same binding as the list box version, for a CheckedListBox.
            DataView dv = ds.Tables[0].DefaultView;
            dv.Sort = sByField;
            lbx.DataSource = dv;
            lbx.DisplayMember = sByField;
            lbx.ValueMember = "ID";
        }

        public static void BindDataSetToComboAuto(DataSet ds, ref ComboBox cbx)
        {
            BindDataSetToComboAuto(ds, ref cbx, "NAME", null);
        }

        public static void BindDataSetToComboAuto(DataSet ds, ref ComboBox cbx, AutoCompleteStringCollection acsc)
        {
            BindDataSetToComboAuto(ds, ref cbx, "NAME", acsc);
        }

        public static void BindDataSetToComboAuto(DataSet ds, ref ComboBox cbx, string sByField, AutoCompleteStringCollection acsc)
        {
            // DropDown style lets the user type, which autocomplete needs. The completion list is
            // built from the sorted view only when the caller passes none; a passed collection is
            // used as is.
            DataView dv = ds.Tables[0].DefaultView;
            dv.Sort = sByField;
            cbx.DataSource = dv;
            cbx.DisplayMember = sByField;
            cbx.ValueMember = "ID";
            cbx.DropDownStyle = ComboBoxStyle.DropDown;
            if (acsc == null)
            {
                acsc = new AutoCompleteStringCollection();
                foreach (DataRowView d in dv)
                {
                    acsc.Add(d[sByField].ToString());
                }
            }
            cbx.AutoCompleteSource = AutoCompleteSource.CustomSource;
            cbx.AutoCompleteCustomSource = acsc;
            cbx.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        /// <summary>
        /// Replaces the grid's whole context menu with one refresh item whose Click goes straight
        /// to the caller's handler.
        /// </summary>
        private static void addRefreshMenu(ref DataGridView dgv, EventHandler topChangedEventHandler)
        {
            ContextMenuStrip dgvContextMenu = new ContextMenuStrip();
            ToolStripItem ti = dgvContextMenu.Items.Add("Odśwież");
            ti.Click += topChangedEventHandler;
            dgv.ContextMenuStrip = dgvContextMenu;
        }

        public static void makeTopGrid(ref DataGridView dgv, EventHandler topChangedEventHandler)
        {
            // Cells enter edit mode only from code, so clicks in a grid prepared here do not start
            // editing.
            dgv.EditMode = DataGridViewEditMode.EditProgrammatically;

            ContextMenuStrip ctxLT = new ContextMenuStrip();
            ctxLT.Opening += new CancelEventHandler(ctxLT_Opening);
            // The menu's Tag carries the caller's handler to the shared static ctxLT_Opening,
            // which has no other way to reach it.
            ctxLT.Tag = topChangedEventHandler;
            dgv.TopLeftHeaderCell.ContextMenuStrip = ctxLT;

            // The default "100" makes BuildTop yield "TOP 100" until the user picks another value.
            // It also keeps ctxLT_Opening from calling ToString on a null value.
            if (dgv.TopLeftHeaderCell.Value == null)
            {
                dgv.TopLeftHeaderCell.Value = "100";
            }
            addRefreshMenu(ref dgv, topChangedEventHandler);
        }

        /// <summary>
        /// The context menu serves only as a right-click trigger: it is always cancelled, and a
        /// selector control is shown over the header corner instead.
        /// </summary>
        private static void ctxLT_Opening(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            ContextMenuStrip ctx = sender as ContextMenuStrip;
            DataGridView dgv = ctx.SourceControl as DataGridView;
            Galnevio.WinFormsHelper.Controls.CtrlTopRowsSelector ctrl = null;

            // A selector kept in the header cell's Tag is reused; otherwise a new one is sized to
            // the header corner and added to the grid's Controls.
            if (dgv.TopLeftHeaderCell.Tag != null && dgv.TopLeftHeaderCell.Tag is Galnevio.WinFormsHelper.Controls.CtrlTopRowsSelector)
            {
                ctrl = dgv.TopLeftHeaderCell.Tag as Galnevio.WinFormsHelper.Controls.CtrlTopRowsSelector;
            }
            else
            {
                ctrl = new CtrlTopRowsSelector(dgv);
                ctrl.Height = dgv.ColumnHeadersHeight;
                ctrl.Width = dgv.RowHeadersWidth;
                // selector_ValueSelected is subscribed before the caller's handler. With in-order
                // delegate invocation, the header cell already holds the new value when the caller
                // rebuilds its query through BuildTop.
                ctrl.ValueSelected += new System.EventHandler(selector_ValueSelected);
                var eh = ctx.Tag as EventHandler;
                ctrl.ValueSelected += eh;
                dgv.Controls.Add(ctrl);
            }
            // Preloads the selector with the current limit taken from the header cell.
            ctrl.Value = dgv.TopLeftHeaderCell.Value.ToString();
            ctrl.Show();
            ctrl.Focus();
        }

        /// <summary>
        /// Copies the chosen value into the grid's top-left header cell, where BuildTop reads it,
        /// then hides the selector.
        /// </summary>
        private static void selector_ValueSelected(object sender, System.EventArgs e)
        {
            Galnevio.WinFormsHelper.Controls.CtrlTopRowsSelector selected = sender as Galnevio.WinFormsHelper.Controls.CtrlTopRowsSelector;
            selected.dgv.TopLeftHeaderCell.Value = selected.Value;
            selected.Hide();
        }

        /// <summary>
        /// Builds a one-row filter grid from sourceGrid's columns, with the same look and order,
        /// and keeps it aligned as the source changes. The caller's handler runs on each filter
        /// cell change, and BuildFilter reads the row back as a condition.
        /// </summary>
        public static void makeFilterGrid(ref DataGridView sourceGrid, ref DataGridView destinationGrid, DataGridViewCellEventHandler cellValueChangedEventHandler)
        {
            // One context menu is shared by every filter cell. Its two items must stay at indexes
            // 0 and 1 because ctxMS_Opening tags them by position.
            ContextMenuStrip ctxMS = new ContextMenuStrip();
            ctxMS.Opening += new CancelEventHandler(ctxMS_Opening);
            ToolStripMenuItem m1 = new ToolStripMenuItem("Clear");
            m1.Click += new EventHandler(MenuItemOne_Click);
            ctxMS.Items.Add(m1);
            m1 = new ToolStripMenuItem("Clear all");
            m1.Click += new EventHandler(MenuItemAll_Click);
            ctxMS.Items.Add(m1);

            // The static source-grid handlers find the filter grid only through this Tag, so the
            // source's Tag must not be used for anything else.
            sourceGrid.Tag = destinationGrid;

            destinationGrid.Columns.Clear();
            destinationGrid.ColumnHeadersVisible = false;

            DataGridViewColumn dgvc, dgvc2;
            foreach (DataGridViewColumn dgvcSource in sourceGrid.Columns)
            {
                // Clones keep the source column's Name, and because they are added in order they
                // also keep its index; the second loop and the sync handlers pair columns by
                // these.
                dgvc = (DataGridViewColumn)dgvcSource.Clone();

                //clonowanie nowej wersji pozwalającej na zakres obiegów
                if (dgvc.GetType() == typeof(DataGridViewSpecialColumns.CalendarColumn))
                {
                    // A calendar column becomes a DateRangeColumn with copied settings;
                    // BuildFilter reads DateRangeCell text as "from>to".
                    dgvc2 = new DataGridViewSpecialColumns.DateRangeColumn();
                    ToolClass.TryCopyObjectToObject(dgvc, dgvc2);
                    dgvc = dgvc2;
                }
                dgvc.ReadOnly = false;
                dgvc.Resizable = DataGridViewTriState.False;
                dgvc.CellTemplate.ContextMenuStrip = ctxMS;

                // Three-state lets an indeterminate box mean no filter; BuildFilter adds a
                // condition only for Checked or Unchecked.
                if (dgvc.GetType() == typeof(DataGridViewCheckBoxColumn))
                {
                    ((DataGridViewCheckBoxColumn)dgvc).ThreeState = true;
                }
                destinationGrid.Columns.Add(dgvc);
            }
            // Display order is copied only after all columns exist, because a DisplayIndex beyond
            // the current column count cannot be set.
            foreach (DataGridViewColumn dgvcSource in sourceGrid.Columns)
            {
                destinationGrid.Columns[dgvcSource.Index].DisplayIndex = dgvcSource.DisplayIndex;
                // The column displayed second from last is narrowed by the scroll bar width.
                // Further down, the last column by index is widened by the same amount when the
                // source shows a vertical scroll bar.
                if (destinationGrid.Columns[dgvcSource.Index].DisplayIndex == destinationGrid.Columns.Count - 2)
                {
                    destinationGrid.Columns[dgvcSource.Index].Width -= SystemInformation.VerticalScrollBarWidth;
                }
            }

            destinationGrid.AllowUserToAddRows = false;
            destinationGrid.AllowUserToDeleteRows = false;
            destinationGrid.AllowUserToResizeColumns = false;
            destinationGrid.AllowUserToResizeRows = false;
            destinationGrid.EnableHeadersVisualStyles = sourceGrid.EnableHeadersVisualStyles;
            destinationGrid.DefaultCellStyle = sourceGrid.DefaultCellStyle.Clone();
            destinationGrid.RowsDefaultCellStyle = sourceGrid.RowsDefaultCellStyle.Clone(); //to clone - in order to not obliterate source !!!
            // The header style and RowTemplate are shared by reference with the source, not
            // cloned, so changes to them through either grid affect both.
            destinationGrid.ColumnHeadersDefaultCellStyle = sourceGrid.ColumnHeadersDefaultCellStyle;
            destinationGrid.RowTemplate = sourceGrid.RowTemplate;
            destinationGrid.ColumnHeadersHeight = sourceGrid.ColumnHeadersHeight;
            destinationGrid.ContextMenuStrip = sourceGrid.ContextMenuStrip;
            destinationGrid.Font = sourceGrid.Font;

            // Selection colors equal the normal colors, and destinationGrid_SelectionChanged also
            // deselects row 0, so the filter row never looks selected.
            destinationGrid.RowsDefaultCellStyle.SelectionBackColor = destinationGrid.RowsDefaultCellStyle.BackColor;
            destinationGrid.RowsDefaultCellStyle.SelectionForeColor = destinationGrid.RowsDefaultCellStyle.ForeColor;

            destinationGrid.SelectionChanged += new EventHandler(destinationGrid_SelectionChanged);

            destinationGrid.RowTemplate = sourceGrid.RowTemplate;
            // The grey background lands on the cloned DefaultCellStyle, so the source grid keeps
            // its own color.
            destinationGrid.DefaultCellStyle.BackColor = Color.FromArgb(190, 190, 190);
            destinationGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            destinationGrid.TabStop = false;
            // Rows.Add needs at least one column, hence the guard; a source with no columns gives
            // an empty filter grid.
            if (destinationGrid.Columns.Count > 0)
            {
                destinationGrid.Rows.Add(1);
            }
            // With headers hidden and one row, the filter grid is exactly one source row tall.
            destinationGrid.Height = sourceGrid.RowTemplate.Height;
            destinationGrid.CellValueChanged += cellValueChangedEventHandler;

            // These handlers keep widths, column order and horizontal scroll position in step,
            // each finding the filter grid through sourceGrid.Tag.
            sourceGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(sourceGrid_ColumnWidthChanged);
            sourceGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(sourceGrid_ColumnDisplayIndexChanged);
            sourceGrid.Scroll += new ScrollEventHandler(sourceGrid_Scroll);

            // The filter grid has no scroll bars of its own; its horizontal offset is driven from
            // the source's Scroll event.
            destinationGrid.ScrollBars = ScrollBars.None;
            if (sourceGrid.ScrollBars == ScrollBars.Both || sourceGrid.ScrollBars == ScrollBars.Vertical)
            {
                if (destinationGrid.Columns.Count > 0)
                {
                    int width = destinationGrid.Columns[destinationGrid.Columns.Count - 1].Width;
                    destinationGrid.Columns[destinationGrid.Columns.Count - 1].Width = width + SystemInformation.VerticalScrollBarWidth;
                }
            }

            destinationGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// ArrayList mode: with no SortHelpContainer on the grid, header clicks sort an ArrayList
        /// data source in place.
        /// </summary>
        public static void makeSortedGrid(ref DataGridView dgv)
        {
            dgv.CellMouseClick += new DataGridViewCellMouseEventHandler(sortCellMouseClick);
        }
        /// <summary>
        /// Handler mode: Programmatic sort mode stops the grid's built-in sorting. The
        /// SortHelpContainer, added once per grid, stores column and direction for BuildSortlist
        /// before the caller's handler reloads the data.
        /// </summary>
        public static void makeSortedGrid(ref DataGridView dgv, EventHandler sortChangedEventHandler)
        {
            //Włączenie manualnego sortowania
            foreach (DataGridViewColumn dgvc in dgv.Columns)
            {
                dgvc.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            dgv.CellMouseClick += new DataGridViewCellMouseEventHandler(sortCellMouseClick);

            if (dgv.Controls[sortHelpContainerName] == null)
            {
                SortHelpContainer hlp = new SortHelpContainer();
                hlp.Name = sortHelpContainerName;
                hlp.searchHandler = sortChangedEventHandler;
                dgv.Controls.Add(hlp);
            }
        }

        private static void sortCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reacts only to column header clicks: RowIndex -1 is the header row, and ColumnIndex
            // -1 is the row-header column, including the top-left corner.
            if (e.ColumnIndex >= 0 && e.RowIndex == -1)
            {
                DataGridView dgv = (DataGridView)sender;
                // The column's DataPropertyName is the sort key in both modes: it is the property
                // IfLineSort reads and the text BuildSortlist returns.
                string sortProperty = dgv.Columns[e.ColumnIndex].DataPropertyName;
                string sortPropertyFormat = "";
                if (dgv.Controls[sortHelpContainerName] != null)
                {
                    //Nowy tryb sortowania
                    SortHelpContainer hlp = dgv.Controls[sortHelpContainerName] as SortHelpContainer;
                    if (dgv.Columns[e.ColumnIndex] is DataGridViewSpecialColumns.CalendarColumn)
                    {
                        sortPropertyFormat = "yyyy-MM-dd";
                    }
                    if (dgv.Columns[e.ColumnIndex] is DataGridViewSpecialColumns.TimeColumn)
                    {
                        sortPropertyFormat = "HH:mm";
                    }
                    // Property and direction are stored before the handler runs so that it sees
                    // the new state. Clicking a different column still flips the direction instead
                    // of restarting it.
                    hlp.sortProperty = sortProperty;
                    hlp.sortAscending = !hlp.sortAscending;
                    hlp.searchHandler.Invoke(sender, new EventArgs());
                }
                else
                {
                    // ArrayList mode sorts a bare ArrayList, or one wrapped in a BindingSource, in
                    // place; any other data source only gets the repaint below.
                    if (dgv.DataSource is ArrayList)
                    {
                        ArrayList data = (ArrayList)dgv.DataSource;
                        if (dgv.Columns[e.ColumnIndex] is DataGridViewSpecialColumns.CalendarColumn)
                        {
                            sortPropertyFormat = "yyyy-MM-dd";
                        }
                        if (dgv.Columns[e.ColumnIndex] is DataGridViewSpecialColumns.TimeColumn)
                        {
                            sortPropertyFormat = "HH:mm";
                        }
                        // Calendar columns compare dates as "yyyy-MM-dd" text, so the time is
                        // ignored; time columns compare "HH:mm" text, so the date is ignored.
                        data.Sort(new IfLineSort(sortProperty, sortPropertyFormat, ref sortAscending));
                    }

                    if (dgv.DataSource is BindingSource)
                    {
                        BindingSource bs = dgv.DataSource as BindingSource;
                        if (bs.DataSource is ArrayList)
                        {
                            ArrayList data = bs.DataSource as ArrayList;
                            if (dgv.Columns[e.ColumnIndex] is DataGridViewSpecialColumns.CalendarColumn)
                            {
                                sortPropertyFormat = "yyyy-MM-dd";
                            }
                            if (dgv.Columns[e.ColumnIndex] is DataGridViewSpecialColumns.TimeColumn)
                            {
                                sortPropertyFormat = "HH:mm";
                            }
                            data.Sort(new IfLineSort(sortProperty, sortPropertyFormat, ref sortAscending));
                            bs.DataSource = data;
                        }
                    }
                }

                dgv.Refresh();
            }
        }

        /// <summary>
        /// Decides at right-click time which filter cell the shared menu acts on. The cursor's
        /// screen position from GetCursorPos is converted to grid coordinates and hit-tested. The
        /// menu is cancelled off a cell or over a cell that is not displayed.
        /// </summary>
        private static void ctxMS_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip ctx = sender as ContextMenuStrip;
            DataGridView dgv = ctx.SourceControl as DataGridView;
            Point loc = new Point();
            GetCursorPos(ref loc);
            loc = dgv.PointToClient(loc);
            DataGridView.HitTestInfo pointerLocation = dgv.HitTest(loc.X, loc.Y);

            if (pointerLocation.RowIndex < 0 || pointerLocation.ColumnIndex < 0)
            {
                e.Cancel = true;
                return;
            }

            DataGridViewCell cell = dgv.Rows[pointerLocation.RowIndex].Cells[pointerLocation.ColumnIndex];
            if (cell.Displayed)
            {
                // The target cell goes into both items' Tags because their Click handlers receive
                // only the menu item as sender.
                ctx.Items[0].Tag = cell;
                ctx.Items[1].Tag = cell;

            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Setting Value to null goes through the grid's CellValueChanged, so the caller's filter
        /// handler runs as it would for a typed change.
        /// </summary>
        private static void MenuItemOne_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = (sender as ToolStripMenuItem).Tag as DataGridViewCell;
            if (cell != null)
            {
                cell.Value = null;
            }
        }

        /// <summary>
        /// Clears every cell of the filter row that owns the right-clicked cell; each assignment
        /// goes through CellValueChanged like the single clear.
        /// </summary>
        private static void MenuItemAll_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = (sender as ToolStripMenuItem).Tag as DataGridViewCell;
            if (cell != null)
            {
                DataGridViewRow filterRow = cell.OwningRow;
                foreach (DataGridViewCell c in filterRow.Cells)
                {
                    c.Value = null;
                }
            }
        }

        /// <summary>
        /// Keeps the single filter row unselected whenever the selection changes.
        /// </summary>
        private static void destinationGrid_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv.Rows.Count > 0)
            {
                dgv.Rows[0].Selected = false;
            }
        }

        /// <summary>
        /// Fills a System.Drawing.Point with the cursor position in screen coordinates; its two int
        /// fields match the Win32 POINT layout.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetCursorPos")]
        public static extern bool GetCursorPos(ref Point lpPoint);

        private static void sourceGrid_Scroll(object sender, ScrollEventArgs e)
        {
            // Only horizontal scrolling is mirrored, since the filter grid has a single row;
            // e.NewValue is the source's new pixel offset.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                DataGridView dgvSource = sender as DataGridView;
                DataGridView dgvDestin = dgvSource.Tag as DataGridView;
                dgvDestin.HorizontalScrollingOffset = e.NewValue;
            }
        }

        private static void sourceGrid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DataGridView dgvSource = sender as DataGridView;
            DataGridView dgvDestin = dgvSource.Tag as DataGridView;
            // Columns are paired by Name, which the clones kept from the source.
            dgvDestin.Columns[e.Column.Name].DisplayIndex = e.Column.DisplayIndex;

            makeSameWidth(ref dgvSource, ref dgvDestin);
        }

        private static void sourceGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DataGridView dgvSource = sender as DataGridView;
            DataGridView dgvDestin = (sender as DataGridView).Tag as DataGridView;
            dgvDestin.Columns[e.Column.Name].Width = e.Column.Width;

            makeSameWidth(ref dgvSource, ref dgvDestin);
        }

        /// <summary>
        /// Copies each column width from source to filter grid and locks resizing. It then widens
        /// the filter column shown last by the vertical scroll bar width when the source can show
        /// one, and copies the horizontal offset. Example: a last source column of 80 px with a 17
        /// px bar gives 97 px.
        /// </summary>
        private static void makeSameWidth(ref DataGridView dgvSource, ref DataGridView dgvDestin)
        {

            int mDisplayIndex = 0;
            string mName = "";
            foreach (DataGridViewColumn dgvc in dgvSource.Columns)
            {
                // The strict ">" starts from 0, so a column at display index 0 is never picked and
                // a single-column grid gets no widening.
                if (dgvc.DisplayIndex > mDisplayIndex)
                {
                    mDisplayIndex = dgvc.DisplayIndex;
                    mName = dgvc.Name;
                }
                dgvDestin.Columns[dgvc.Name].Width = dgvc.Width;
                dgvDestin.Columns[dgvc.Name].Resizable = DataGridViewTriState.False;
            }

            if (dgvSource.ScrollBars == ScrollBars.Both || dgvSource.ScrollBars == ScrollBars.Vertical)
            {
                if (mName != "")
                {
                    int width = dgvDestin.Columns[mName].Width;
                    dgvDestin.Columns[mName].Width = width + SystemInformation.VerticalScrollBarWidth;
                }
            }
            dgvDestin.HorizontalScrollingOffset = dgvSource.HorizontalScrollingOffset;
        }

        public static string BuildFilter(ref DataGridView dgvFXBD)
        {
            return BuildFilter(ref dgvFXBD, false);
        }

        /// <summary>
        /// Builds a WHERE condition using T-SQL functions from filter row 0. It starts from "1=1 "
        /// so every condition can be appended with a leading AND. NULLasEVERY makes integer filters
        /// also match rows whose column is NULL.
        /// </summary>
        public static string BuildFilter(ref DataGridView dgvFXBD, bool NULLasEVERY)
        {
            string result = "1=1 ";
            try
            {
                foreach (DataGridViewCell cell in dgvFXBD.Rows[0].Cells)
                {
                    // Only string, DateTime, int, bool and CheckState values add conditions; null
                    // cells and other value types such as decimal are skipped.
                    if (cell.Value != null)
                    {
                        // Plain text becomes a prefix match with single quotes doubled, e.g. ab'c
                        // gives LIKE 'ab''c%'.
                        if (cell.Value.GetType() == typeof(string))
                        {
                            string cellValue = Convert.ToString(cell.Value);
                            if (cellValue.Length > 0)
                            {
                                // Date-range text is split on '>': "A>B" adds col >= 'A' and col <
                                // DATEADD(dd,1,'B'), so the whole end day is included. Text
                                // without '>' adds nothing, and parts after the second are
                                // ignored.
                                if (cell.GetType() == typeof(DataGridViewSpecialColumns.DateRangeCell))
                                {
                                    if (cellValue.Trim().Length > 0)
                                    {
                                        string[] testSplit = cellValue.Split(new char[] { '>' });
                                        if (testSplit.Length > 1)
                                        {
                                            result += "AND " + cell.OwningColumn.DataPropertyName + " >= '" + testSplit[0].Replace("'", "''") + "' ";
                                            result += "AND " + cell.OwningColumn.DataPropertyName + " < DATEADD(dd,1,'" + testSplit[1].Replace("'", "''") + "') ";
                                        }
                                    }
                                }
                                else
                                {
                                    result += "AND " + cell.OwningColumn.DataPropertyName + " LIKE '" + cellValue.Replace("'", "''") + "%' ";
                                }
                            }
                        }

                        // DateTime values are matched by parts only: calendar cells by year, month
                        // and day, time cells by hour and minute. Other cell types holding a
                        // DateTime add nothing.
                        if (cell.Value.GetType() == typeof(DateTime) && (System.Convert.ToString(cell.Value).Length > 0))
                        {
                            DateTime dateValue = (DateTime)cell.Value;
                            if (cell.GetType() == typeof(DataGridViewSpecialColumns.CalendarCell))
                            {
                                result += "AND YEAR(" + cell.OwningColumn.DataPropertyName + ") = " + dateValue.Year.ToString() + " ";
                                result += "AND MONTH(" + cell.OwningColumn.DataPropertyName + ") = " + dateValue.Month.ToString() + " ";
                                result += "AND DAY(" + cell.OwningColumn.DataPropertyName + ") = " + dateValue.Day.ToString() + " ";
                            }
                            else if (cell.GetType() == typeof(DataGridViewSpecialColumns.TimeCell))
                            {
                                result += "AND DATEPART(HH, " + cell.OwningColumn.DataPropertyName + ") = " + dateValue.Hour.ToString() + " ";
                                result += "AND DATEPART(n, " + cell.OwningColumn.DataPropertyName + ") = " + dateValue.Minute.ToString() + " ";
                            }
                        }

                        // Integers are compared for equality. With NULLasEVERY, 5 gives
                        // ISNULL(col,5) = 5, which also matches NULL rows.
                        if (cell.Value.GetType() == typeof(int))
                        {
                            string numberAsString = Convert.ToString(cell.Value).Replace("'", "''");
                            if (NULLasEVERY)
                            {
                                result += "AND ISNULL(" + cell.OwningColumn.DataPropertyName + ",";
                                result += numberAsString + ") = " + numberAsString + " ";
                            }
                            else
                            {
                                result += "AND " + cell.OwningColumn.DataPropertyName + " = " + numberAsString + " ";
                            }
                        }
                        // True requires 1; false accepts 0 or NULL through ISNULL(col,0) = 0.
                        if (cell.Value.GetType() == typeof(bool))
                        {
                            if ((bool)cell.Value)
                                result += "AND " + cell.OwningColumn.DataPropertyName + " = 1";
                            if (!(bool)cell.Value)
                                result += "AND ISNULL(" + cell.OwningColumn.DataPropertyName + ",0) = 0";
                        }
                        // Three-state boxes follow the bool rule, and Indeterminate adds nothing,
                        // so it means no filter on that column.
                        if (cell.Value.GetType() == typeof(CheckState))
                        {
                            if ((CheckState)cell.Value == CheckState.Checked)
                                result += "AND " + cell.OwningColumn.DataPropertyName + " = 1";
                            if ((CheckState)cell.Value == CheckState.Unchecked)
                                result += "AND ISNULL(" + cell.OwningColumn.DataPropertyName + ",0) = 0";
                        }
                    }
                }
            }
            catch
            {

            }
            // Any exception, such as a filter grid with no rows, is caught and the conditions
            // built so far are returned; with no rows that is "1=1 ".
            return result;
        }

        /// <summary>
        /// "100" gives "TOP 100". Non-numeric text, zero, a negative number or a non-string header
        /// value gives an empty string.
        /// </summary>
        public static string BuildTop(ref DataGridView dgv)
        {
            string top = "";
            if (dgv.TopLeftHeaderCell.Value is string)
            {
                int top_n = 0;
                int.TryParse(dgv.TopLeftHeaderCell.Value as string, out top_n);
                if (top_n > 0)
                {
                    top = "TOP " + top_n.ToString();
                }
            }
            return top;
        }

        /// <summary>
        /// Returns the sort column, with " DESC" when descending: the first click on a column bound
        /// to X gives "X" and the next click "X DESC". The result is empty when there is no
        /// SortHelpContainer or no click yet.
        /// </summary>
        public static string BuildSortlist(ref DataGridView dgv)
        {
            string sortList = "";

            //Nowy tryb sortowania
            if (dgv.Controls[sortHelpContainerName] != null)
            {
                SortHelpContainer hlp = dgv.Controls[sortHelpContainerName] as SortHelpContainer;
                sortList = hlp.sortProperty;
                if (sortList.Trim().Length > 0 && !(hlp.sortAscending))
                {
                    sortList += " DESC";
                }
            }
            return sortList;
        }
        #endregion

        #region właściwy przezentowany w gridzie

        /// <summary>
        /// Appends a line break and a running " ( n ) " number to each visible column whose
        /// collection index is greater than pierwsza_kolumna. Numbering follows collection order,
        /// not display order. Example: with 0 and four visible columns, columns 1 to 3 get 1, 2 and
        /// 3; calling it again appends a second number.
        /// </summary>
        public static void FormatujNaglowekGrida(ref DataGridView dataGridView, int pierwsza_kolumna)
        {
            int j = 1;
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                if (dataGridView.Columns.IndexOf(col) > pierwsza_kolumna && col.Visible)
                {
                    col.HeaderText = col.HeaderText + Environment.NewLine + String.Format(" ( {0} ) ", j);
                    col.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    j++;
                }
            }
        }
        #endregion
    }
}
