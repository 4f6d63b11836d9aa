/*
 * Static helpers for a Windows Forms app: configuring and driving ObjectListView FastDataListView
 * controls bound to a DataTable, AES text encryption keyed by a password hash, app and assembly
 * information, byte-array helpers, character and number checks, and monitor size queries. The
 * list-view helpers resolve a displayed row to its DataRowView and DataRow, then read, copy,
 * reorder or remove rows in the bound table. dlv_Init wires a right-click handler into static
 * clipboard fields that the Copy menu items read afterward, so a right-click on a row must come
 * before either Copy works. The other classes keep no shared state beyond their static fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.IO.Compression;

using BrightIdeasSoftware;
using System.Runtime.CompilerServices;

using System.Management;
using System.Data.Common;

namespace Lib
{
    /// <summary>
    ///  ObjectListView(FastDataListView) Utile Functions
    /// </summary>
    public class zDLV
    {
        FastDataListView dlv1= new FastDataListView();
        /// <summary>
        /// Shared by every list set up through dlv_Init: the right-click handler stores the clicked
        /// column index and a snapshot of that row's cell texts here, and both Copy menu handlers
        /// read them; -1 means no row has been right-clicked yet.
        /// </summary>
        static int dlv_clipboard_idx = -1;
        static string[] dlv_clipboard_txt;

        int dlv1_selected_index = -1;

        private void dlv1_SelectionChanged(object sender, EventArgs e)
        {
            // dlv_Selected_Index scans every row each time and gives the lowest selected display
            // index, or -1 when nothing is selected, so the cached value changes only when the
            // first selected row changes.
            if (dlv1_selected_index == zDLV.dlv_Selected_Index(dlv1)) return;
            dlv1_selected_index = zDLV.dlv_Selected_Index(dlv1);
        }

        private void dlv1_CellEditFinished(object sender, CellEditEventArgs e)
        {

        }

        /// <summary>
        /// Runs dlv_Init, then raises the header font to 10.5, hides column 0, turns column 1 into
        /// a 45-pixel row-number column filled by dlv_FormatCell, and hides every column from index
        /// 2 on. The list needs at least two columns, or AllColumns[1] throws.
        /// </summary>
        private void ex_dlv_Init(FastDataListView dlv)
        {
            zDLV.dlv_Init(dlv);
            // The control stays hidden until the columns are rebuilt and the selection cleared,
            // then it is shown again.
            dlv.Visible = false;


            for (int i = 0; i < zDLV.dlv_ColumnsCount(dlv); i++)
            {
                dlv.AllColumns[i].HeaderTextAlign = HorizontalAlignment.Center;
                dlv.AllColumns[i].TextAlign = HorizontalAlignment.Left;
                dlv.AllColumns[i].HeaderForeColor = Color.MidnightBlue;
                dlv.AllColumns[i].HeaderFont = new Font("맑은 고딕", 10.5f, FontStyle.Bold);
                dlv.AllColumns[i].AutoCompleteEditor = false;
            }
            // Setting MaximumWidth to 0 as well as Width keeps the user from dragging the hidden
            // column open.
            dlv.AllColumns[0].Text = "";
            dlv.AllColumns[0].Width = 0;
            dlv.AllColumns[0].MaximumWidth = 0;

            dlv.AllColumns[1].Text = "";
            dlv.AllColumns[1].Width = 45;

            // Columns from index 2 on start hidden; callers show the ones they need through
            // col_Init or dlv_Columns_Visible.
            for (int i = 2; i < zDLV.dlv_ColumnsCount(dlv); i++)
            {
                dlv.AllColumns[i].IsVisible = false;
            }

            // dlv_FormatCell is only raised because dlv_Init turns UseCellFormatEvents on.
            dlv.FormatCell += new EventHandler<FormatCellEventArgs>(dlv_FormatCell);

            // ObjectListView applies IsVisible changes to the displayed columns only on
            // RebuildColumns.
            dlv.RebuildColumns();

            dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }

        /// <summary>
        /// Gives a list the shared look and behavior: bold centered headers, a renderer that
        /// highlights filter matches, multi-select, full-row selection, filtering, editing off
        /// until dlv_Edit, and a context menu whose Copy items use the row last right-clicked. Each
        /// call adds another CellRightClick subscription and a new ContextMenuStrip, so calling it
        /// twice on one control runs the handler twice per click.
        /// </summary>
        public static void dlv_Init(FastDataListView dlv)
        {
            for (int i = 0; i < zDLV.dlv_ColumnsCount(dlv); i++)
            {
                dlv.AllColumns[i].HeaderTextAlign = HorizontalAlignment.Center;
                dlv.AllColumns[i].TextAlign = HorizontalAlignment.Left;
                dlv.AllColumns[i].HeaderForeColor = Color.MidnightBlue;
                dlv.AllColumns[i].HeaderFont = new Font("맑은 고딕", 9.5f, FontStyle.Bold);
                dlv.AllColumns[i].AutoCompleteEditor = false;
            }

            dlv.Font = new Font("맑은 고딕", 10.5f);
            dlv.RowHeight = 23;
            // The HighlightTextRenderer paints text matched by the filter that TimedFilter sets,
            // with a light green fill and a transparent frame.
            TimedFilter_Init(dlv, Color.LightGreen, Color.Transparent);

            dlv.GridLines = true;
            dlv.MultiSelect = true;
            dlv.FullRowSelect = true;
            dlv.HideSelection = false;

            dlv.UseAlternatingBackColors = true;
            dlv.AlternateRowBackColor = Color.WhiteSmoke;

            // Cells are not editable here; dlv_Edit switches editing to single-click.
            dlv.CellEditActivation = ObjectListView.CellEditActivateMode.None;
            dlv.CellEditUseWholeCell = true;

            dlv.SelectColumnsOnRightClick = true;
            dlv.ShowFilterMenuOnRightClick = true;
            dlv.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.Submenu;

            dlv.UseExplorerTheme = false;
            dlv.UseFiltering = true;
            dlv.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            dlv.ShowSortIndicators = true;

            dlv.UseCellFormatEvents = true;
            // The handler records the clicked row before the context menu opens, which is what the
            // Copy handlers depend on.
            dlv.CellRightClick += new EventHandler<CellRightClickEventArgs>(dlv_CellRightClick);

            // Copy puts the single cell under the last right-click on the clipboard; Copy(Row)
            // puts every non-empty cell of that row there, joined by spaces.
            ContextMenuStrip strip = new ContextMenuStrip();
            ToolStripItem[] stripItems = new ToolStripMenuItem[] { new ToolStripMenuItem(), new ToolStripMenuItem() };
            stripItems[0].Text = "Copy";
            stripItems[0].Click += new EventHandler(stripItems_Copy_Click);
            strip.Items.Add(stripItems[0]);

            stripItems[1].Text = "Copy(Row)";
            stripItems[1].Click += new EventHandler(stripItems_CopyA_Click);
            strip.Items.Add(stripItems[1]);

            dlv.ContextMenuStrip = strip;
        }

        /// <summary>
        /// A null text keeps the current header. A width of 0 also pins MaximumWidth at 0 so the
        /// column cannot be widened; a later nonzero width does not reset that maximum. IsVisible
        /// changes made here show only after RebuildColumns, which this method does not call.
        /// </summary>
        public static void col_Init(FastDataListView dlv, int idx, string text, int width, bool visible, bool edit)
        {
            if (text != null) dlv.AllColumns[idx].Text = text;
            dlv.AllColumns[idx].Width = width;
            dlv.AllColumns[idx].IsVisible = visible;
            dlv.AllColumns[idx].IsEditable = edit;
            if (width == 0) dlv.AllColumns[idx].MaximumWidth = 0;
        }

        public static void col_Init(FastDataListView dlv, int idx, string text, int width, bool visible)
        {
            col_Init(dlv, idx, text, width, visible, false);
        }

        public static void col_Init(FastDataListView dlv, int idx, string text, int width)
        {
            col_Init(dlv, idx, text, width, true, false);
        }

        /// <summary>
        /// The argument order here is visible then width, unlike the text-then-width overloads
        /// above.
        /// </summary>
        public static void col_Init(FastDataListView dlv, int idx, bool visible, int width)
        {
            col_Init(dlv, idx, null, width, visible);
        }

        /// <summary>
        /// Width defaults to 100 and the header text is kept.
        /// </summary>
        public static void col_Init(FastDataListView dlv, int idx, bool visible)
        {
            col_Init(dlv, idx, null, 100, visible);
        }

        /// <summary>
        /// Single-click editing only reaches columns whose IsEditable is true, which col_Init sets
        /// through its edit argument.
        /// </summary>
        public static void dlv_Edit(FastDataListView dlv, bool edit)
        {
            dlv.CellEditActivation = edit ? ObjectListView.CellEditActivateMode.SingleClick : ObjectListView.CellEditActivateMode.None;
        }

        public static void dlv_Edit(FastDataListView dlv)
        {
            dlv_Edit(dlv, true);
        }

        // clipboard

        private static void dlv_CellRightClick(object sender, BrightIdeasSoftware.CellRightClickEventArgs e)
        {
            // A click outside any row leaves the previous snapshot in place, so Copy still acts on
            // the last row clicked.
            if (e.RowIndex == -1)
                return;

            // The texts are copied when the click happens, so edits made afterwards to that row
            // are not part of what gets copied.
            dlv_clipboard_idx = e.ColumnIndex;
            FastDataListView fdlv = sender as FastDataListView;
            int cnt = fdlv.Items[e.RowIndex].SubItems.Count;
            dlv_clipboard_txt = new string[cnt];
            for (int i = 0; i < cnt; i++)
                dlv_clipboard_txt[i] = fdlv.Items[e.RowIndex].SubItems[i].Text;
        }

        private static void stripItems_Copy_Click(object sender, EventArgs e)
        {
            // No row has been right-clicked yet, so there is nothing to copy.
            if (dlv_clipboard_idx == -1) return;

            // Empty cells are skipped because Clipboard.SetText rejects an empty string.
            if (dlv_clipboard_txt[dlv_clipboard_idx] == "")
                return;

            Clipboard.SetText(dlv_clipboard_txt[dlv_clipboard_idx]);
        }

        private static void stripItems_CopyA_Click(object sender, EventArgs e)
        {
            // Copy(Row) joins the non-empty cells with single spaces: cells "", "3", "Pen", ""
            // build "3 Pen " and the trailing space is cut to give "3 Pen".
            if(dlv_clipboard_idx == -1) return;

            string s = "";
            for (int i = 0; i < dlv_clipboard_txt.Length; i++)
            {
                if (dlv_clipboard_txt[i] != "")
                {
                    s += dlv_clipboard_txt[i];
                    s += " ";
                }
            }

            // When every cell is empty nothing is put on the clipboard, since SetText rejects an
            // empty string.
            if (s.Length != 0)
            {
                s = s.Remove(s.Length - 1, 1);
                Clipboard.SetText(s);
            }
        }

        /// <summary>
        /// Replaces the list's default renderer; dlv_Init calls this with light green fill and a
        /// transparent frame.
        /// </summary>
        public static void TimedFilter_Init(ObjectListView olv, Color cr_Fill, Color cr_Frame)
        {
            BrightIdeasSoftware.HighlightTextRenderer renderer = new BrightIdeasSoftware.HighlightTextRenderer();
            renderer.FillBrush = new SolidBrush(cr_Fill);
            renderer.FramePen = new Pen(cr_Frame);
            olv.DefaultRenderer = renderer;
        }

        public static void TimedFilter(ObjectListView olv, string txt)
        {
            TimedFilter(olv, txt, 0);
        }

        /// <summary>
        /// matchKind 1 matches a prefix, 2 a regular expression, and any other value a substring.
        /// Filtering takes effect because dlv_Init sets UseFiltering.
        /// </summary>
        public static void TimedFilter(ObjectListView olv, string txt, int matchKind)
        {
            BrightIdeasSoftware.TextMatchFilter filter = null;
            // A null or empty text leaves the filter null, which clears any earlier filter.
            if (!String.IsNullOrEmpty(txt))
            {
                switch (matchKind)
                {
                    case 1:
                        filter = TextMatchFilter.Prefix(olv, new string[] { txt });
                        break;
                    case 2:
                        filter = TextMatchFilter.Regex(olv, new string[] { txt });
                        break;
                    default:
                        filter = TextMatchFilter.Contains(olv, new string[] { txt });
                        break;
                }
            }

            olv.AdditionalFilter = filter;
        }

        /// <summary>
        /// Selects one row and returns its DataRow, falling back when that fails: an empty list
        /// gives null, -1 or 0 selects the first row, and any other failing index selects the last.
        /// With 5 rows, index 9 selects nothing, so the call recurses with 4 and returns the last
        /// row; index -2 also ends on the last row.
        /// </summary>
        public static DataRow dlv_Select(FastDataListView dlv, int row_idx)
        {
            if (dlv == null) return null;

            DataRow[] rows = zDLV.dlv_Select(dlv, new int[] { row_idx });
            if (rows == null)
            {
                if (zDLV.dlv_RowsCount(dlv) == 0) return null;
                else if (row_idx == -1) return zDLV.dlv_Select(dlv, 0);
                else if (row_idx == 0) return zDLV.dlv_Select(dlv, 0);
                else return zDLV.dlv_Select(dlv, zDLV.dlv_RowsCount(dlv) - 1);
            }
            else
                return rows[0]; // 1개
        }

        /// <summary>
        /// Deselects everything, then selects and focuses each index below the row count, so the
        /// last valid index ends up focused. Indexes past the end are skipped, but a negative one
        /// returns null at once and leaves earlier ones selected. Rows come back in SelectedObjects
        /// order, not in the order given, and each item must be a DataRowView, that is, the list
        /// must be bound to a DataTable.
        /// </summary>
        public static DataRow[] dlv_Select(FastDataListView dlv, int[] rows_idx)
        {
            if (dlv == null) return null;

            List<DataRow> rows = new List<DataRow>();
            int max = zDLV.dlv_RowsCount(dlv);

            dlv.DeselectAll();
            foreach (int row_idx in rows_idx)
            {
                if (row_idx < max)
                {
                    if (row_idx < 0) return null;
                    dlv.Items[row_idx].Selected = true;
                    dlv.Items[row_idx].Focused = true;
                }
            }

            ArrayList selected = (ArrayList)dlv.SelectedObjects;
            if (selected.Count == 0)
                return null;

            for (int i = 0; i < selected.Count; i++)
            {
                rows.Add(((DataRowView)selected[i]).Row);
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Returns a new table with the bound table's schema (Clone copies structure only) holding
        /// copies of the selected rows' values, so changing it leaves the bound table untouched.
        /// Null when there is no DataSource or nothing is selected; the DataSource must be a
        /// DataTable.
        /// </summary>
        public static DataTable dlv_Selected(FastDataListView dlv)
        {
            if (dlv == null) return null;
            if (dlv.DataSource == null) return null;

            DataTable result = ((DataTable)dlv.DataSource).Clone();
            ArrayList selected = (ArrayList)dlv.SelectedObjects;

            foreach (DataRowView item in selected)
                result.Rows.Add(item.Row.ItemArray);

            if (result.Rows.Count == 0) return null;

            return result;
        }

        /// <summary>
        /// Unlike dlv_Selected, this returns the bound DataRow objects themselves, in display
        /// order, so changes to them reach the bound table; null when the list is empty or nothing
        /// is selected.
        /// </summary>
        public static DataRow[] dlv_Selected_Sync(FastDataListView dlv)
        {
            if (dlv == null) return null;

            if (zDLV.dlv_RowsCount(dlv) == 0) return null;

            List<DataRow> rows = new List<DataRow>();
            for (int i = 0; i < zDLV.dlv_RowsCount(dlv); i++)
            {
                if(dlv.Items[i].Selected)
                    rows.Add(zDLV.dlv_GetItem(dlv, i));
            }
            if (rows.Count == 0) return null;

            return rows.ToArray();
        }

        public static void dlv_Selected_Clear(FastDataListView dlv)
        {
            if (dlv == null) return;
            if (dlv.IsDisposed) return;

            dlv.DeselectAll();
        }

        /// <summary>
        /// Removes the selected rows from the bound table at once with Rows.Remove, unlike
        /// dlv_ItemRemove which only marks a row Deleted, and returns a table holding copies of
        /// their values. The selection is read into a list before the loop, so the removals do not
        /// change what is iterated.
        /// </summary>
        public static DataTable dlv_Selected_Delete(FastDataListView dlv)
        {
            if (dlv == null) return null;

            if (dlv.SelectedObjects.Count == 0) return null;

            ArrayList selected = (ArrayList)dlv.SelectedObjects;
            DataRow[] rows = new DataRow[selected.Count];
            DataTable result = ((DataTable)dlv.DataSource).Clone();

            for (int i = 0; i < selected.Count; i++)
            {
                // Values are copied into the result before the row is taken out of the table.
                result.Rows.Add(((DataRowView)selected[i]).Row.ItemArray);
                ((DataTable)dlv.DataSource).Rows.Remove(((DataRowView)selected[i]).Row);

                rows[i] = ((DataRowView)selected[i]).Row;
            }

            return result;
        }

        /// <summary>
        /// Gives the lowest selected display index, or -1 for a null list, an empty list or no
        /// selection.
        /// </summary>
        public static int dlv_Selected_Index(FastDataListView dlv)
        {
            int[] idxs = zDLV.dlv_Selected_Indexes(dlv);
            if (idxs == null)
                return -1;

            return idxs[0];
        }

        /// <summary>
        /// Indexes are display positions in ascending order, which can differ from positions in the
        /// DataTable once the list is sorted or filtered.
        /// </summary>
        public static int[] dlv_Selected_Indexes(FastDataListView dlv)
        {
            if (dlv == null) return null;

            if (zDLV.dlv_RowsCount(dlv) == 0) return null;

            List<int> indexes = new List<int>();
            for (int i = 0; i < zDLV.dlv_RowsCount(dlv); i++)
            {
                if (dlv.Items[i].Selected)
                    indexes.Add(i);
            }
            if (indexes.Count == 0) return null;
            else return indexes.ToArray();
        }

        /// <summary>
        /// Moves the column at AllColumns index value1 to display position value2 without changing
        /// its index in AllColumns.
        /// </summary>
        public static void dlv_Columns_Index(FastDataListView dlv, int value1, int value2)
        {
            if (dlv == null) return;
            dlv.AllColumns[value1].DisplayIndex = value2;
        }

        /// <summary>
        /// -1 marks a null list, which callers can tell apart from a list with no columns.
        /// </summary>
        public static int dlv_ColumnsCount(FastDataListView dlv)
        {
            if (dlv == null) return -1;
            return dlv.AllColumns.Count;
        }

        /// <summary>
        /// -1 marks a null list, which callers can tell apart from a list with no rows.
        /// </summary>
        public static int dlv_RowsCount(FastDataListView dlv)
        {
            if (dlv == null) return -1;
            return dlv.GetItemCount();
        }

        /// <summary>
        /// Maps a display index to its bound DataRow; a null list, -1, or an index past the last
        /// item gives null. The display index is not the DataTable index under sort or filter,
        /// which is why dlv_ItemUp and dlv_ItemDown convert it with IndexOf.
        /// </summary>
        public static DataRow dlv_GetItem(FastDataListView dlv, int idx)
        {
            if (dlv == null) return null;
            if (idx == -1) return null;
            if (idx > dlv.Items.Count - 1) return null;

            var item = dlv.GetItem(idx);
            DataRow rr = ((DataRowView)item.RowObject).Row;
            return rr;
        }

        /// <summary>
        /// Unlike col_Init, the rebuild happens here, so the change shows at once.
        /// </summary>
        public static void dlv_Columns_Visible(FastDataListView dlv, int value, bool visible)
        {
            if (dlv == null) return;

            dlv.AllColumns[value].IsVisible = visible;
            dlv.RebuildColumns();
        }

        /// <summary>
        /// Recomputes a line total once a cell edit ends. The row needs price, quantity and
        /// total_price columns, and the writes go through the DataRowView into the bound table.
        /// With price 1200 and quantity 3, total_price is set from 3600.
        /// </summary>
        public static void dlv_CellEditFinished(object sender, BrightIdeasSoftware.CellEditEventArgs e)
        {
            DataRowView dr = (DataRowView)e.RowObject;

            // 특정값 변경시 계산
            double price = zX_TO_X.string_to_double(dr["price"]);
            double quantity = zX_TO_X.string_to_double(dr["quantity"]);
            // The total is taken from the parsed values before price and quantity are written
            // back.
            double total_price = price * quantity;
            dr["price"] = zX_TO_X.chipher(price, 2);
            dr["quantity"] = zX_TO_X.chipher(quantity);
            dr["total_price"] = zX_TO_X.chipher(total_price, 2);
        }

        public static void dlv_FormatCell(object sender, FormatCellEventArgs e)
        {
            // column 1에 행 번호를 표시한다.
            if (e.ColumnIndex == 1)
            {
                // RowIndex is zero-based, so the first row shows 1; the number follows display
                // position and changes after a sort or filter.
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
        }

        /// <summary>
        /// Draws a red 2-pixel border with rounded corners and no fill around the row under the
        /// mouse; translucent hot items are turned off so this style is the one used.
        /// </summary>
        public static void dlv_HotItemStyle(FastDataListView dlv)
        {
            dlv.UseTranslucentHotItem = false;
            dlv.UseHotItem = true;
            dlv.UseExplorerTheme = false;

            var style = new HotItemStyle();
            var deco = new RowBorderDecoration();
            deco.BorderPen = new Pen(Color.Red, 2);
            deco.FillBrush = null;
            deco.CornerRounding = 3.0f;
            style.Decoration = deco;

            dlv.HotItemStyle = style;
        }

        /// <summary>
        /// Moves the selected row one place up by copying its values into a new row, removing the
        /// original and inserting the copy. Both rows are resolved to DataTable positions with
        /// IndexOf because display order can differ. With rowIndex 4 and prevIndex 2, the copy is
        /// inserted at 2; with prevIndex 6, removing row 4 shifts the row above to 5, so the copy
        /// goes in at 5.
        /// </summary>
        public static void dlv_ItemUp(FastDataListView dlv)
        {
            if (dlv == null) return;

            int selIndex = dlv.SelectedIndex;
            // A selection at the top (0) or none (-1) cannot move up.
            if (selIndex < 1) return;

            var dt = (DataTable)dlv.DataSource;
            if (dt == null) return;

            var dr = zDLV.dlv_GetItem(dlv, selIndex);
            var prev = zDLV.dlv_GetItem(dlv, selIndex - 1);
            int rowIndex = dt.Rows.IndexOf(dr);
            int prevIndex = dt.Rows.IndexOf(prev);

            // The copy is a new row in Added state; the original DataRow object leaves the table,
            // so references held to it no longer point into the table.
            DataRow NewRow = dt.NewRow();
            NewRow.ItemArray = dr.ItemArray;

            //remove it and insert it
            dt.Rows.RemoveAt(rowIndex);
            // The row is placed in the DataTable just before the row shown above it; an active
            // sort still decides the displayed order.
            dt.Rows.InsertAt(NewRow, prevIndex < rowIndex ? prevIndex : prevIndex - 1);

            // The moved row is reselected at its new display position.
            zDLV.dlv_Select(dlv, selIndex - 1);
        }

        /// <summary>
        /// Moves the selected row one place down in the same way as dlv_ItemUp. With rowIndex 2 and
        /// nextIndex 3, removing row 2 shifts the next row to 2 and the copy is inserted at 3, just
        /// after it.
        /// </summary>
        public static void dlv_ItemDown(FastDataListView dlv)
        {
            if (dlv == null) return;

            int selIndex = dlv.SelectedIndex;
            // Only the no-selection case stops here; the last row is handled below.
            if (selIndex == -1) return;

            var dt = (DataTable)dlv.DataSource;
            if (dt == null) return;

            var dr = zDLV.dlv_GetItem(dlv, selIndex);
            var next = zDLV.dlv_GetItem(dlv, selIndex + 1);
            int rowIndex = dt.Rows.IndexOf(dr);
            // For the last row there is no next row, so nextIndex becomes rowIndex - 1 and the
            // insert position works out to rowIndex, putting the row back where it was.
            int nextIndex = next == null ? rowIndex - 1 : dt.Rows.IndexOf(next);

            DataRow NewRow = dt.NewRow();
            NewRow.ItemArray = dr.ItemArray;

            //remove it and insert it
            dt.Rows.RemoveAt(rowIndex);
            // Insert positions use indexes taken before the removal, adjusted for the shift the
            // removal causes.
            dt.Rows.InsertAt(NewRow, nextIndex > rowIndex ? nextIndex : nextIndex + 1);

            // The last row stays selected where it is; any other row is followed to its new
            // position.
            if (selIndex == dlv.Items.Count-1)
                zDLV.dlv_Select(dlv, dlv.Items.Count - 1);
            else
                zDLV.dlv_Select(dlv, selIndex + 1);
        }

        /// <summary>
        /// dr.Delete marks an unchanged or modified row Deleted, so it stays in the table until
        /// AcceptChanges while a default DataView hides it; a row still in Added state is removed
        /// at once.
        /// </summary>
        public static void dlv_ItemRemove(FastDataListView dlv, int idx)
        {
            if (dlv == null) return;

            var dr = zDLV.dlv_GetItem(dlv, idx);
            if (dr == null) return;

            dr.Delete();
        }
    }

    /// <summary>
    /// Encrypts and decrypts with AES through RijndaelManaged's defaults (CBC, PKCS7 padding,
    /// 128-bit blocks). The key is the 32-byte SHA-256 hash of the UTF-8 password and the IV is the
    /// first 16 bytes of that hash, so one password and plaintext always produce the same
    /// ciphertext. The hash and cipher objects are static and shared by every call.
    /// </summary>
    public class zAES_DES
    {
        /// <summary>
        /// Key text for encryption and decryption; changing it makes values written earlier
        /// undecodable, and decryption then usually returns null.
        /// </summary>
        public static string pwd = "PASSWORD_PLACEHOLDER";
        private static SHA256Managed sha256Managed = new SHA256Managed();
        private static RijndaelManaged aes = new RijndaelManaged();

        public static byte[] AESEncrypt256(byte[] encryptData, string password)
        {
            byte[] key = sha256Managed.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            // key.Take(16) gives the 16-byte IV that AES's 128-bit block needs from the 32-byte
            // hash.
            using (ICryptoTransform enc = aes.CreateEncryptor(key, key.Take(16).ToArray()))
                return enc.TransformFinalBlock(encryptData, 0, encryptData.Length);
        }

        public static byte[] AESDecrypt256(byte[] decryptData, string password)
        {
            byte[] key = sha256Managed.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            using (ICryptoTransform dec = aes.CreateDecryptor(key, key.Take(16).ToArray()))
                return dec.TransformFinalBlock(decryptData, 0, decryptData.Length);
        }

        /// <summary>
        /// Text goes to UTF-8 bytes, is encrypted, then Base64-encoded so it can be stored as text.
        /// </summary>
        public static string AESEncrypt256_Base64(string encryptString, string password)
        {
            return Convert.ToBase64String(AESEncrypt256(System.Text.Encoding.UTF8.GetBytes(encryptString), password));
        }

        /// <summary>
        /// Reverses AESEncrypt256_Base64: text that is not Base64 throws FormatException, and a
        /// wrong key usually fails the padding check with a CryptographicException.
        /// </summary>
        public static string AESDecrypt256_Base64(string decryptString, string password)
        {
            return System.Text.Encoding.UTF8.GetString(AESDecrypt256(Convert.FromBase64String(decryptString), password));
        }

        /// <summary>
        /// 설정 파일에 쓰는 값 암호화 (pwd 키)
        /// </summary>
        public static string encryption(string value)
        {
            return AESEncrypt256_Base64(value, pwd);
        }

        /// <summary>
        /// encryption 의 역. 복호화할 수 없는 값(빈 값, 손상)은 null
        /// </summary>
        public static string decryption(string value)
        {
            // Every exception, Base64 or cryptographic, is turned into null here.
            try { return AESDecrypt256_Base64(value, pwd); }
            catch { return null; }
        }
    }

    /// <summary>
    /// Static fields set once when the class is first used. The project values come from the entry
    /// assembly (the running executable); dll_name and dll_version come from the assembly holding
    /// this class.
    /// </summary>
    public class zAPP
    {
        public static string project_name = Assembly.GetEntryAssembly().GetName().Name;
        public static string project_version = Assembly.GetEntryAssembly().GetName().Version.ToString();
        /// <summary>
        /// Major plus Minor times 0.01, ignoring build and revision: version 2.5 gives 2.05, and a
        /// minor of 100 or more reaches into the next whole number, so 1.120 gives 2.2.
        /// </summary>
        public static double project_version_z = Assembly.GetEntryAssembly().GetName().Version.Major + (Assembly.GetEntryAssembly().GetName().Version.Minor * 0.01);

        public static string path = Application.StartupPath;
        public static string exe = new FileInfo(Application.ExecutablePath).Name;

        public static string dll_name = Assembly.GetExecutingAssembly().GetName().Name;
        public static string dll_version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Folder under the user's local application data named after the entry assembly; it is not
        /// created here.
        /// </summary>
        public static string local_appdata = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), project_name);
    }


    public class zBYTE
    {
        /// <summary>
        /// Returns a new array with the first array followed by the second, or null when either is
        /// null or empty.
        /// </summary>
        public static byte[] combine(byte[] byte_arr, byte[] byte_arr1)
        {
            if (byte_arr == null || byte_arr1 == null) return null;
            if(byte_arr.Length==0 || byte_arr1.Length==0) return null;

            byte[] combined = new byte[byte_arr.Length + byte_arr1.Length];
            Array.Copy(byte_arr, 0, combined, 0, byte_arr.Length);
            Array.Copy(byte_arr1, 0, combined, byte_arr.Length, byte_arr1.Length);

            return combined;
        }

        /// <summary>
        /// Copies count bytes starting at start_idx; a negative count or a range past the end
        /// throws from the allocation or Array.Copy.
        /// </summary>
        public static byte[] between_get(byte[] value, int start_idx, int count)
        {
            if (value == null) return null;

            byte[] between = new byte[count];
            Array.Copy(value, start_idx, between, 0, count);
            return between;
        }

        /// <summary>
        /// Returns a new array in reverse order and leaves the input untouched: {1, 2, 3} gives {3,
        /// 2, 1}.
        /// </summary>
        public static byte[] reverse(byte[] value)
        {
            if (value == null) return null;

            byte[] reverse = new byte[value.Length];
            for (int i = 0; i < value.Length; i++)
                reverse[i] = value[(value.Length - 1) - i];

            return reverse;
        }
    }

    public class zCHECK
    {
        /// <summary>
        /// True only for a non-empty string of ASCII letters: "abC" is true, "ab1" and accented
        /// letters are false; a null string throws.
        /// </summary>
        public static bool a_to_z(string str)
        {
            if (str.Length == 0) return false;

            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] >= 'A' && str[i] <= 'Z') { continue; }
                if (str[i] >= 'a' && str[i] <= 'z') { continue; }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Same as a_to_z but ASCII digits are allowed too, so "ab1" is true and "a-1" is false.
        /// </summary>
        public static bool a_to_z_int(string str)
        {
            if (str.Length == 0) return false;

            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] >= 'A' && str[i] <= 'Z') { continue; }
                if (str[i] >= 'a' && str[i] <= 'z') { continue; }
                if (str[i] >= '0' && str[i] <= '9') { continue; }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Tells whether the text is a whole number once commas and spaces are removed: "1,234"
        /// becomes "1234" and passes, "-5" passes, "12.5" fails. A null value throws at Replace.
        /// </summary>
        public static bool check_number_field(string value)
        {
            value = value.Replace(",", "");
            value = value.Replace(" ", "");

            int result = 0;
            int.TryParse(value, out result);
            // TryParse gives 0 both for "0" and for text that does not parse, so only a nonzero
            // result counts as proof here.
            if (result != 0)
                return true;

            // Convert.ToInt32 settles the zero case: "0" converts and returns true, while text
            // that does not parse or is out of int range throws and returns false.
            try
            {
                result = Convert.ToInt32(value);
                return true;
            }
            catch { return false; }
        }

    }

    public class zCOMPUTER
    {
        /// <summary>
        /// Mirrors the Win32 DEVMODE layout with ANSI strings so EnumDisplaySettings can fill it;
        /// dmSize must be set to the struct's marshaled size before each call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct DEVMODE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public Int16 dmSpecVersion;
            public Int16 dmDriverVersion;
            public Int16 dmSize;
            public Int16 dmDriverExtra;
            public Int32 dmFields;
            public Int32 dmPositionX;
            public Int32 dmPositionY;
            public ScreenOrientation dmDisplayOrientation;
            public Int32 dmDisplayFixedOutput;
            public Int16 dmColor;
            public Int16 dmDuplex;
            public Int16 dmYResolution;
            public Int16 dmTTOption;
            public Int16 dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public Int16 dmLogPixels;
            public Int32 dmBitsPerPel;
            public Int32 dmPelsWidth;
            public Int32 dmPelsHeight;
            public Int32 dmDisplayFlags;
            public Int32 dmDisplayFrequency;
            public Int32 dmICMMethod;
            public Int32 dmICMIntent;
            public Int32 dmMediaType;
            public Int32 dmDitherType;
            public Int32 dmReserved1;
            public Int32 dmReserved2;
            public Int32 dmPanningWidth;
            public Int32 dmPanningHeight;
        }

        [DllImport("user32.dll")]
        private static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

        public static int zMonitor_count()
        {
            return Screen.AllScreens.Length;
        }

        /// <summary>
        /// Returns each monitor's current mode width and height in pixels, in Screen.AllScreens
        /// order. iModeNum -1 is the Win32 ENUM_CURRENT_SETTINGS value. The return value of
        /// EnumDisplaySettings is not checked, so a monitor whose call fails stays 0×0.
        /// </summary>
        public static Size[] zMonitor_size()
        {
            Size[] result = new Size[Screen.AllScreens.Length];
            int idx = 0;
            foreach (var screenItem in Screen.AllScreens)
            {
                DEVMODE dm = new DEVMODE();
                dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
                EnumDisplaySettings(screenItem.DeviceName, -1, ref dm);
                result[idx].Width = dm.dmPelsWidth;
                result[idx].Height = dm.dmPelsHeight;
                idx++;
            }
            return result;
        }

        /// <summary>
        /// The virtual screen is the rectangle bounding all monitors, so two 1920×1080 monitors
        /// side by side give 3840×1080.
        /// </summary>
        public static Size zMonitor_full_size()
        {
            int screenWidth = SystemInformation.VirtualScreen.Width;
            int screenHeight = SystemInformation.VirtualScreen.Height;
            return new Size(screenWidth, screenHeight);
        }
    }
}
