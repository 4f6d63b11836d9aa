/*
 * Sets up and drives ObjectListView FastDataListView grids that are bound to a DataTable. Static
 * helpers give every list a common look, a two-item right-click copy menu, per-column header,
 * width, visibility and edit settings, and text filters whose matches are highlighted. Selection
 * helpers move between display indexes, the DataRowView objects the list holds and the DataRows
 * behind them. A right-click on a data cell stores that row's texts in static fields shared by
 * every list, and the Copy menu items read only what the last right-click stored. Row moves and
 * deletes change the bound DataTable rather than the list items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace Lib
{
    /// <summary>
    /// Instance members hold one list and track its selection; every other member is static and
    /// takes the list as an argument.
    /// </summary>
    public class zDLV
    {
        private FastDataListView dlv1 = new FastDataListView();
        /// <summary>
        /// Index of the first selected row as last seen by dlv1_SelectionChanged, or -1 when no row
        /// is selected.
        /// </summary>
        private int dlv1_selected_index = -1;
        /// <summary>
        /// Texts of every subitem in the last right-clicked row. This field is shared across all
        /// lists set up by dlv_Init and is null until the first right-click on a row.
        /// </summary>
        private static string[] dlv_clipboard_txt;
        /// <summary>
        /// Column of the last right-clicked cell. It stays -1 until a data row is right-clicked,
        /// and both copy handlers test it before touching dlv_clipboard_txt.
        /// </summary>
        private static int dlv_clipboard_idx = -1;

        private void dlv1_SelectionChanged(object sender, EventArgs e)
        {
            // dlv_Selected_Index scans every row, so the field is only rewritten when the first
            // selected row actually changes.
            if (dlv1_selected_index == dlv_Selected_Index(dlv1)) return;

            dlv1_selected_index = dlv_Selected_Index(dlv1);
        }

        private void dlv1_CellEditFinished(object sender, CellEditEventArgs e)
        {
        }

        /// <summary>
        /// Applies dlv_Init, then uses a larger header font. Column 0 is fully hidden and column 1
        /// becomes a 45-pixel row-number column filled by dlv_FormatCell. All later columns are
        /// hidden, so callers must show them with col_Init. The list needs at least two columns,
        /// and it stays hidden while it is restyled.
        /// </summary>
        private void ex_dlv_Init(FastDataListView dlv)
        {
            dlv_Init(dlv);
            dlv.Visible = false;
            for (int i = 0; i < dlv_ColumnsCount(dlv); i++)
            {
                dlv.AllColumns[i].HeaderTextAlign = HorizontalAlignment.Center;
                dlv.AllColumns[i].TextAlign = HorizontalAlignment.Left;
                dlv.AllColumns[i].HeaderForeColor = Color.MidnightBlue;
                dlv.AllColumns[i].HeaderFont = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
                dlv.AllColumns[i].AutoCompleteEditor = false;
            }
            dlv.AllColumns[0].Text = "";
            dlv.AllColumns[0].Width = 0;
            // A maximum width of 0 keeps the user from dragging the hidden column open.
            dlv.AllColumns[0].MaximumWidth = 0;
            dlv.AllColumns[1].Text = "";
            dlv.AllColumns[1].Width = 45;

            for (int i = 2; i < dlv_ColumnsCount(dlv); i++)
                dlv.AllColumns[i].IsVisible = false;

            dlv.FormatCell += dlv_FormatCell;
            // Visibility changes to columns show only after RebuildColumns.
            dlv.RebuildColumns();
            dlv_Selected_Clear(dlv);

            dlv.Visible = true;
        }

        /// <summary>
        /// Applies the shared style and behaviour. Editing starts off until dlv_Edit is called, and
        /// filtering is on so that TimedFilter's AdditionalFilter has an effect. Each call also
        /// creates a new Copy / Copy(Row) context menu for the list and subscribes the right-click
        /// handler that feeds it.
        /// </summary>
        public static void dlv_Init(FastDataListView dlv)
        {
            for (int i = 0; i < dlv_ColumnsCount(dlv); i++)
            {
                dlv.AllColumns[i].HeaderTextAlign = HorizontalAlignment.Center;
                dlv.AllColumns[i].TextAlign = HorizontalAlignment.Left;
                dlv.AllColumns[i].HeaderForeColor = Color.MidnightBlue;
                dlv.AllColumns[i].HeaderFont = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
                dlv.AllColumns[i].AutoCompleteEditor = false;
            }
            dlv.Font = new Font("맑은 고딕", 10.5F);
            dlv.RowHeight = 23;

            // The default renderer becomes a highlighter, so text matched by a TimedFilter is
            // filled light green with no visible frame.
            TimedFilter_Init(dlv, Color.LightGreen, Color.Transparent);

            dlv.GridLines = true;
            dlv.MultiSelect = true;
            dlv.FullRowSelect = true;
            dlv.HideSelection = false;
            dlv.UseAlternatingBackColors = true;
            dlv.AlternateRowBackColor = Color.WhiteSmoke;
            // Cells cannot be edited until dlv_Edit switches activation to single click.
            dlv.CellEditActivation = ObjectListView.CellEditActivateMode.None;
            dlv.CellEditUseWholeCell = true;
            dlv.SelectColumnsOnRightClick = false;
            dlv.ShowFilterMenuOnRightClick = false;
            dlv.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            dlv.UseExplorerTheme = false;
            dlv.UseFiltering = true;
            dlv.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            dlv.ShowSortIndicators = true;
            // FormatCell handlers such as dlv_FormatCell are raised only while this is true.
            dlv.UseCellFormatEvents = true;
            // This handler records the row's text before a menu item is clicked, which is what the
            // two Click handlers below depend on.
            dlv.CellRightClick += dlv_CellRightClick;

            ContextMenuStrip ste = new ContextMenuStrip();
            ToolStripMenuItem[] stripItems = { null, null };
            stripItems[0] = new ToolStripMenuItem();
            stripItems[0].Text = "Copy";
            stripItems[0].Click += new EventHandler(stripItems_Copy_Click);
            ste.Items.Add(stripItems[0]);

            stripItems[1] = new ToolStripMenuItem();
            stripItems[1].Text = "Copy(Row)";
            stripItems[1].Click += new EventHandler(stripItems_CopyA_Click);
            ste.Items.Add(stripItems[1]);

            dlv.ContextMenuStrip = ste;
        }

        /// <summary>
        /// A null text keeps the current header. A width of 0 also caps MaximumWidth at 0 so the
        /// column cannot be widened. A change to IsVisible needs a RebuildColumns call, which this
        /// method does not make.
        /// </summary>
        public static void col_Init(FastDataListView dlv, int idx, string text, int width, bool visible, bool edit)
        {
            if (text != null) dlv.AllColumns[idx].Text = text;
            dlv.AllColumns[idx].Width = width;
            dlv.AllColumns[idx].IsVisible = visible;
            dlv.AllColumns[idx].IsEditable = edit;
            if (width == 0) dlv.AllColumns[idx].MaximumWidth = 0;
        }

        /// <summary>
        /// Same as the full overload, with editing off.
        /// </summary>
        public static void col_Init(FastDataListView dlv, int idx, string text, int width, bool visible)
        {
            col_Init(dlv, idx, text, width, visible, false);
        }

        /// <summary>
        /// Shows the column, with editing off.
        /// </summary>
        public static void col_Init(FastDataListView dlv, int idx, string text, int width)
        {
            col_Init(dlv, idx, text, width, true, false);
        }

        /// <summary>
        /// Keeps the existing header text, with editing off.
        /// </summary>
        public static void col_Init(FastDataListView dlv, int idx, bool visible, int width)
        {
            col_Init(dlv, idx, null, width, visible);
        }

        /// <summary>
        /// Keeps the existing header text and uses a width of 100, with editing off.
        /// </summary>
        public static void col_Init(FastDataListView dlv, int idx, bool visible)
        {
            col_Init(dlv, idx, null, 100, visible);
        }

        /// <summary>
        /// True lets a single click start editing a cell; false turns editing off, which is also
        /// dlv_Init's setting.
        /// </summary>
        public static void dlv_Edit(FastDataListView dlv, bool edit)
        {
            dlv.CellEditActivation = edit ? ObjectListView.CellEditActivateMode.SingleClick : ObjectListView.CellEditActivateMode.None;
        }

        public static void dlv_Edit(FastDataListView dlv)
        {
            dlv_Edit(dlv, true);
        }

        /// <summary>
        /// Clicks outside a row report RowIndex -1 and are ignored, so the previously stored row
        /// stays. The texts are kept in subitem order so that the stored column index picks out the
        /// clicked cell.
        /// </summary>
        private static void dlv_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.RowIndex == -1) return;

            dlv_clipboard_idx = e.ColumnIndex;
            // The handler is only attached by dlv_Init, so the sender is the FastDataListView.
            FastDataListView c = sender as FastDataListView;
            int cnt = c.Items[e.RowIndex].SubItems.Count;

            dlv_clipboard_txt = new string[cnt];
            for (int i = 0; i < cnt; i++)
                dlv_clipboard_txt[i] = c.Items[e.RowIndex].SubItems[i].Text;
        }

        /// <summary>
        /// Copies the single clicked cell. Empty text is skipped because Clipboard.SetText throws
        /// on an empty string.
        /// </summary>
        private static void stripItems_Copy_Click(object sender, EventArgs e)
        {
            if (dlv_clipboard_idx == -1) return;
            if (dlv_clipboard_txt[dlv_clipboard_idx] == "") return;
            Clipboard.SetText(dlv_clipboard_txt[dlv_clipboard_idx]);
        }

        /// <summary>
        /// Joins the non-empty cell texts of the stored row with single spaces. For example, "",
        /// "3", "pen", "", "2" builds "3 pen 2 ", and the trailing space is then cut to give "3 pen
        /// 2". When every text is empty, nothing is copied.
        /// </summary>
        private static void stripItems_CopyA_Click(object sender, EventArgs e)
        {
            if (dlv_clipboard_idx == -1) return;
            string str = "";
            for (int i = 0; i < dlv_clipboard_txt.Length; i++)
            {
                if (dlv_clipboard_txt[i] != "")
                {
                    str += dlv_clipboard_txt[i];
                    str += " ";
                }
            }

            if (str.Length != 0)
            {
                str = str.Remove(str.Length - 1, 1);
                Clipboard.SetText(str);
            }
        }

        /// <summary>
        /// Installs the highlight renderer used to mark filter matches; the fill and frame colours
        /// are supplied by the caller.
        /// </summary>
        public static void TimedFilter_Init(ObjectListView olv, Color cr_Fill, Color cr_Frame)
        {
            HighlightTextRenderer highlighter1 = new HighlightTextRenderer();
            highlighter1.FillBrush = new SolidBrush(cr_Fill);
            highlighter1.FramePen = new Pen(cr_Frame);
            olv.DefaultRenderer = highlighter1;
        }

        public static void TimedFilter(ObjectListView olv, string txt) { TimedFilter(olv, txt, 0); }

        /// <summary>
        /// matchKind 0 keeps rows whose text contains txt, 1 keeps rows where txt is a prefix, and
        /// 2 treats txt as a regular expression. Any other value falls back to contains. A null or
        /// empty txt clears the filter by assigning null.
        /// </summary>
        public static void TimedFilter(ObjectListView olv, string txt, int matchKind)
        {
            TextMatchFilter filter = null;
            if (!String.IsNullOrEmpty(txt))
            {
                switch (matchKind)
                {
                    case 0: // Normal matching: "BR" anywhere in the string
                        filter = TextMatchFilter.Contains(olv, txt);
                        break;
                    case 1: // match string prefixes: "BR" at the front of the string
                        filter = TextMatchFilter.Prefix(olv, txt);
                        break;
                    case 2: // Regex match
                        filter = TextMatchFilter.Regex(olv, txt);
                        break;
                    default:
                        filter = TextMatchFilter.Contains(olv, txt);
                        break;
                }

                olv.AdditionalFilter = filter;
            }
            else // Remove filter on empty
            {
                // filter is still null on this path, so the list shows every row again.
                olv.AdditionalFilter = filter;
            }
        }

        /// <summary>
        /// Selects one row and returns its DataRow. When nothing ends up selected, it falls back:
        /// an empty list returns null, -1 selects the first row, and any other index selects the
        /// last row. For example, index 10 on a 4-row list is skipped by the array overload, which
        /// gives null, and row 3 is selected instead.
        /// </summary>
        public static DataRow dlv_Select(FastDataListView dlv, int row_idx)
        {
            if (dlv == null) return null;

            DataRow[] ss = dlv_Select(dlv, new int[] { row_idx });
            if (ss == null)
            {
                if (dlv_RowsCount(dlv) == 0) return null;
                else if (row_idx == -1) return dlv_Select(dlv, 0);
                else if (row_idx != 0) return dlv_Select(dlv, dlv_RowsCount(dlv) - 1);
                else return dlv_Select(dlv, 0);
            }

            return ss[0];
        }

        /// <summary>
        /// Clears the selection first, then selects and focuses each index. Indexes at or past the
        /// row count are skipped, while a negative index below the count returns null at once. The
        /// result is built from SelectedObjects, which must be DataRowView objects, so the list has
        /// to be bound to a DataTable or DataView.
        /// </summary>
        public static DataRow[] dlv_Select(FastDataListView dlv, int[] rows_idx)
        {
            if (dlv == null) return null;

            List<DataRow> rows = new List<DataRow>();

            int cnt = dlv_RowsCount(dlv);

            dlv.DeselectAll();
            foreach (int x in rows_idx)
            {
                if (x < cnt)
                {
                    if (x < 0) return null;
                    dlv.Items[x].Selected = true;
                    dlv.Items[x].Focused = true;
                }
            }

            ArrayList arr1 = (ArrayList)dlv.SelectedObjects;
            if (arr1.Count == 0) return null;
            for (int i = 0; i < arr1.Count; i++)
            {
                rows.Add(((DataRowView)arr1[i]).Row);
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Returns copies of the selected rows in a clone of the bound table, which has the same
        /// schema but starts with no rows. The values are copied through ItemArray, so the returned
        /// rows are not the list's rows. It returns null when there is no data source or nothing is
        /// selected.
        /// </summary>
        public static DataTable dlv_Selected(FastDataListView dlv)
        {
            if (dlv == null) return null;
            if (dlv.DataSource == null) return null;

            DataTable dt = ((DataTable)dlv.DataSource).Clone();

            ArrayList arr1 = (ArrayList)dlv.SelectedObjects;

            foreach (DataRowView row1 in arr1)
                dt.Rows.Add(row1.Row.ItemArray);

            if (dt.Rows.Count == 0) return null;

            return dt;
        }

        /// <summary>
        /// Walks the display items in order and returns the original DataRows of the selected ones,
        /// not copies. It returns null rather than an empty array.
        /// </summary>
        public static DataRow[] dlv_Selected_Sync(FastDataListView dlv)
        {
            if (dlv == null) return null;
            if (dlv_RowsCount(dlv) == 0) return null;

            List<DataRow> rows = new List<DataRow>();

            for (int i = 0; i < dlv_RowsCount(dlv); i++)
            {
                if (dlv.Items[i].Selected)
                    rows.Add(dlv_GetItem(dlv, i));
            }

            if (rows.Count == 0) return null;

            return rows.ToArray();
        }

        /// <summary>
        /// Does nothing for a null or disposed list.
        /// </summary>
        public static void dlv_Selected_Clear(FastDataListView dlv)
        {
            if (dlv == null) return;
            if (dlv.IsDisposed) return;

            dlv.DeselectAll();
        }

        /// <summary>
        /// Copies each selected row into a clone of the bound table and then removes the original
        /// with Rows.Remove, so it leaves the table at once. This differs from dlv_ItemRemove,
        /// which only marks the row deleted. The returned copies keep the removed values, and null
        /// means nothing was selected.
        /// </summary>
        public static DataTable dlv_Selected_Delete(FastDataListView dlv)
        {
            if (dlv == null) return null;
            if (dlv.SelectedObjects.Count == 0) return null;

            // The selection is read once before the loop, so removing rows does not change the
            // list that is walked.
            ArrayList arr1 = (ArrayList)dlv.SelectedObjects;
            DataRow[] rows = new DataRow[arr1.Count];
            DataTable dt1 = ((DataTable)dlv.DataSource).Clone();

            for (int i = 0; i < arr1.Count; i++)
            {
                dt1.Rows.Add(((DataRowView)arr1[i]).Row.ItemArray);
                ((DataTable)dlv.DataSource).Rows.Remove(((DataRowView)arr1[i]).Row);
                rows[i] = ((DataRowView)arr1[i]).Row;
            }

            return dt1;
        }

        /// <summary>
        /// Returns the first selected display index, or -1.
        /// </summary>
        public static int dlv_Selected_Index(FastDataListView dlv)
        {
            int[] idx = dlv_Selected_Indexes(dlv);
            if (idx == null) return -1;

            return idx[0];
        }

        /// <summary>
        /// Returns null for a null list, an empty list or no selection, and never an empty array.
        /// </summary>
        public static int[] dlv_Selected_Indexes(FastDataListView dlv)
        {
            if (dlv == null) return null;
            if (dlv_RowsCount(dlv) == 0) return null;

            List<int> idx = new List<int>();

            for (int i = 0; i < dlv_RowsCount(dlv); i++)
            {
                if (dlv.Items[i].Selected)
                    idx.Add(i);
            }
            if (idx.Count == 0) return null;

            return idx.ToArray();
        }

        /// <summary>
        /// Moves column value1 to screen position value2; order in AllColumns is unchanged.
        /// </summary>
        public static void dlv_Columns_Index(FastDataListView dlv, int value1, int value2)
        {
            if (dlv == null) return;

            dlv.AllColumns[value1].DisplayIndex = value2;
        }

        /// <summary>
        /// -1 for a null list makes loops of the form i &lt; count run zero times.
        /// </summary>
        public static int dlv_ColumnsCount(FastDataListView dlv)
        {
            if (dlv == null) return -1;
            return dlv.AllColumns.Count;
        }

        public static int dlv_RowsCount(FastDataListView dlv)
        {
            if (dlv == null) return -1;
            return dlv.GetItemCount();
        }

        /// <summary>
        /// The index is a display index. Only -1 and indexes past the last item are turned into
        /// null.
        /// </summary>
        public static DataRow dlv_GetItem(FastDataListView dlv, int idx)
        {
            if (dlv == null) return null;
            if (idx == -1) return null;
            if (idx > dlv.Items.Count - 1) return null;

            OLVListItem item = dlv.GetItem(idx);
            DataRow row = ((DataRowView)item.RowObject).Row;
            
            return row;
        }

        /// <summary>
        /// Rebuilding right away makes the change show without calling col_Init again.
        /// </summary>
        public static void dlv_Columns_Visible(FastDataListView dlv, int value, bool visible)
        {
            if (dlv == null) return;

            dlv.AllColumns[value].IsVisible = visible;
            dlv.RebuildColumns();  // 현재 데이터 그래도 리뉴얼 시킴.

        }

        /// <summary>
        /// After a cell edit, reads the row's price and quantity through zX_TO_X.string_to_double
        /// and sets total_price to price times quantity. It writes all three back through
        /// zX_TO_X.chipher, passing 2 for price and total. The bound table must have price,
        /// quantity and total_price columns; for example, 2.5 and 4 give a total of 10.
        /// </summary>
        public static void dlv_CellEditFinished(object sender, CellEditEventArgs e)
        {
            DataTable dt1 = new DataTable();
            DataRowView dv = (DataRowView)e.RowObject;

            double price = zX_TO_X.string_to_double(dv["price"]);
            double quantity = zX_TO_X.string_to_double(dv["quantity"]);
            double total_price = price * quantity;

            dv["price"] = zX_TO_X.chipher(price, 2);
            dv["quantity"] = zX_TO_X.chipher(quantity);
            dv["total_price"] = zX_TO_X.chipher(total_price, 2);

            
            foreach (DataRow row in dt1.Rows)
            {
                Console.WriteLine(string.Format("{0} / {1}", row["name"], row["total_price"]));
            }
        }

        /// <summary>
        /// Shows a 1-based row number in column 1, so RowIndex 0 shows "1", in grey over whatever
        /// the data holds. It is attached by ex_dlv_Init.
        /// </summary>
        public static void dlv_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
        }

        /// <summary>
        /// Draws a 2-pixel red rounded border, with no fill, around the row under the mouse.
        /// </summary>
        public static void dlv_HotItemStyle(FastDataListView dlv)
        {
            dlv.UseTranslucentHotItem = false;
            dlv.UseHotItem = true;
            dlv.UseExplorerTheme = false;

            RowBorderDecoration rbd = new RowBorderDecoration();
            rbd.BorderPen = new Pen(Color.Red, 2);
            rbd.FillBrush = null;
            rbd.CornerRounding = 3;

            HotItemStyle hss = new HotItemStyle();
            hss.Decoration = rbd;
            dlv.HotItemStyle = hss;
        }

        /// <summary>
        /// Moves the selected row up by one in the bound table. Its values are copied into a new
        /// row, the original is removed, the copy is inserted before the previous row, and the new
        /// position is selected. Nothing happens when no row is selected or the first row is
        /// selected.
        /// </summary>
        public static void dlv_ItemUp(FastDataListView dlv)
        {
            if (dlv == null) return;

            int srcIndex = dlv.SelectedIndex;

            if (srcIndex < 1)
                return;

            DataTable dataTable = (DataTable)dlv.DataSource;
            if (dataTable == null) return;

            DataRow row = dlv_GetItem(dlv, srcIndex);
            DataRow prevRow = dlv_GetItem(dlv, srcIndex - 1);
            DataRow newRow = dataTable.NewRow();
            newRow.ItemArray = row.ItemArray;

            dataTable.Rows.Remove(row);
            // IndexOf runs after the removal, so it gives the previous row's current position and
            // the copy lands just before it.
            dataTable.Rows.InsertAt(newRow, dataTable.Rows.IndexOf(prevRow));

            dlv_Select(dlv, srcIndex - 1);

        }

        /// <summary>
        /// Moves the selected row down by one. When it is the last row, nextRow is null and the
        /// copy goes back to the end. Otherwise it is inserted just after the next row; for
        /// example, display row 1 of 4 is removed, the next row shifts to index 1, and the copy
        /// goes in at 2.
        /// </summary>
        public static void dlv_ItemDown(FastDataListView dlv)
        {
            if (dlv == null) return;

            int srcIndex = dlv.SelectedIndex;

            if (srcIndex == -1)
                return;

            DataTable dataTable = (DataTable)dlv.DataSource;

            if (dataTable == null) return;

            DataRow row = dlv_GetItem(dlv, srcIndex);
            DataRow nextRow = dlv_GetItem(dlv, srcIndex + 1);
            DataRow newRow = dataTable.NewRow();
            newRow.ItemArray = row.ItemArray;

            dataTable.Rows.Remove(row);
            dataTable.Rows.InsertAt(newRow, nextRow == null ? dataTable.Rows.Count : dataTable.Rows.IndexOf(nextRow) + 1);

            // A row that was already last keeps the selection on the last item.
            if (srcIndex == dlv.Items.Count - 1) dlv_Select(dlv, dlv.Items.Count - 1);
            else dlv_Select(dlv, srcIndex + 1);

        }

        /// <summary>
        /// DataRow.Delete only marks an existing row as Deleted, which stays in the table until
        /// AcceptChanges; a newly added row leaves at once.
        /// </summary>
        public static void dlv_ItemRemove(FastDataListView dlv, int idx)
        {
            if (dlv == null) return;

            DataRow row = dlv_GetItem(dlv, idx);
            if (row == null) return;

            row.Delete();
        }

    }
}
