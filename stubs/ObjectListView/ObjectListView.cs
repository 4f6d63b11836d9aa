// Stand-in for ObjectListView (namespace BrightIdeasSoftware, assembly ObjectListView): FastDataListView
// and the types its callers in this repository use, written from those callers alone on the Windows Forms
// ListView. A DataTable given to DataSource is shown through its DefaultView, one row per DataRow and one
// generated OLVColumn per DataColumn (AllColumns[i] is the table's column i, Name is its ColumnName); changes
// to the bound table show up in the list. FormatCell, cell editing written back into the DataRow
// (CellEditFinished), CellRightClick, SubItemChecking on bool columns and the text filter (TextMatchFilter)
// do real work. VirtualMode is accepted as a plain flag: the list underneath is an ordinary ListView, so
// Items[i] keeps working. Appearance members the base ListView cannot show are kept as plain properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    /// <summary>Decides whether a row (model object) is shown.</summary>
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    /// <summary>Draws cells (kept only: the base ListView draws them itself).</summary>
    public interface IRenderer { }

    /// <summary>Draws over an item (kept only).</summary>
    public interface IDecoration { }

    public class OLVColumn : ColumnHeader
    {
        int displayIndex = -1;

        public bool IsVisible { get; set; } = true;
        public bool IsEditable { get; set; } = true;
        /// <summary>Largest width the column may take; -1 means no limit.</summary>
        public int MaximumWidth { get; set; } = -1;
        public HorizontalAlignment HeaderTextAlign { get; set; }
        public Color HeaderForeColor { get; set; }
        public Font HeaderFont { get; set; }
        public bool AutoCompleteEditor { get; set; } = true;

        /// <summary>Display position among the visible columns, applied by RebuildColumns.</summary>
        public new int DisplayIndex
        {
            get { return displayIndex >= 0 ? displayIndex : (ListView != null ? base.DisplayIndex : -1); }
            set
            {
                displayIndex = value;
                if (ListView != null && value >= 0 && value < ListView.Columns.Count) base.DisplayIndex = value;
            }
        }

        internal int RequestedDisplayIndex { get { return displayIndex; } }
        internal bool IsCheckBox { get; set; }
    }

    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
        public OLVListSubItem(string text) { Text = text; }
    }

    public class OLVListItem : ListViewItem
    {
        internal OLVListItem(object rowObject, OLVListSubItem[] subItems) : base(subItems, -1)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; private set; }

        /// <summary>The cell of the visible column at the given index.</summary>
        public OLVListSubItem GetSubItem(int index)
        {
            if (index < 0 || index >= SubItems.Count) return null;
            return SubItems[index] as OLVListSubItem;
        }
    }

    public class FormatCellEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public int RowIndex { get; internal set; }
        /// <summary>Index of the cell among the visible columns.</summary>
        public int ColumnIndex { get; internal set; }
        public OLVColumn Column { get; internal set; }
        public OLVListSubItem SubItem { get; internal set; }
    }

    /// <summary>
    /// Carries only these four members, unlike ObjectListView, whose CellEditEventArgs also holds
    /// Cancel, Value, Control, SubItem and the cell bounds.
    /// </summary>
    public class CellEditEventArgs : EventArgs
    {
        public OLVColumn Column { get; internal set; }
        public object RowObject { get; internal set; }
        public OLVListItem ListViewItem { get; internal set; }
        public object NewValue { get; internal set; }
    }

    public class CellRightClickEventArgs : EventArgs
    {
        /// <summary>Display row under the mouse, -1 outside the rows.</summary>
        public int RowIndex { get; internal set; }
        /// <summary>Visible column under the mouse, -1 outside the columns.</summary>
        public int ColumnIndex { get; internal set; }
    }

    public class SubItemCheckingEventArgs : EventArgs
    {
        public OLVListItem ListViewItem { get; internal set; }
        /// <summary>The check state before the click.</summary>
        public CheckState CurrentValue { get; internal set; }
    }

    /// <summary>
    /// Keeps its brush and pen but draws nothing, unlike ObjectListView, where this renderer paints
    /// the cells and highlights the text that the list's TextMatchFilter matched.
    /// </summary>
    public class HighlightTextRenderer : IRenderer
    {
        public Brush FillBrush { get; set; }
        public Pen FramePen { get; set; }
    }

    /// <summary>
    /// Keeps its pen, brush and corner rounding but draws nothing, unlike ObjectListView, where
    /// this decoration draws a bordered, optionally rounded box over a row.
    /// </summary>
    public class RowBorderDecoration : IDecoration
    {
        public Pen BorderPen { get; set; }
        public Brush FillBrush { get; set; }
        public float CornerRounding { get; set; }
    }

    public class HotItemStyle
    {
        public IDecoration Decoration { get; set; }
    }

    /// <summary>Shows only the rows where the text of some visible cell matches one of the given texts
    /// (case-insensitive).</summary>
    public class TextMatchFilter : IModelFilter
    {
        enum MatchKind { Contains, Prefix, Regex }

        readonly ObjectListView olv;
        readonly string[] texts;
        readonly MatchKind kind;
        readonly System.Text.RegularExpressions.Regex[] regexes;

        TextMatchFilter(ObjectListView olv, string[] texts, MatchKind kind)
        {
            this.olv = olv;
            this.texts = texts ?? new string[0];
            this.kind = kind;
            if (kind == MatchKind.Regex)
            {
                var list = new List<System.Text.RegularExpressions.Regex>();
                foreach (string t in this.texts)
                {
                    try { list.Add(new System.Text.RegularExpressions.Regex(t, System.Text.RegularExpressions.RegexOptions.IgnoreCase)); }
                    catch (ArgumentException) { } // a pattern that does not parse matches nothing
                }
                regexes = list.ToArray();
            }
        }

        public static TextMatchFilter Contains(ObjectListView olv, params string[] texts) { return new TextMatchFilter(olv, texts, MatchKind.Contains); }
        public static TextMatchFilter Prefix(ObjectListView olv, params string[] texts) { return new TextMatchFilter(olv, texts, MatchKind.Prefix); }
        public static TextMatchFilter Regex(ObjectListView olv, params string[] texts) { return new TextMatchFilter(olv, texts, MatchKind.Regex); }

        public bool Filter(object modelObject)
        {
            foreach (OLVColumn column in olv.FilterColumns())
            {
                string cell = olv.GetCellText(column, modelObject);
                if (kind == MatchKind.Regex)
                {
                    foreach (var re in regexes)
                        if (re.IsMatch(cell)) return true;
                    continue;
                }
                foreach (string t in texts)
                {
                    if (String.IsNullOrEmpty(t)) continue;
                    if (kind == MatchKind.Prefix)
                    {
                        if (cell.StartsWith(t, StringComparison.CurrentCultureIgnoreCase)) return true;
                    }
                    else if (cell.IndexOf(t, StringComparison.CurrentCultureIgnoreCase) >= 0) return true;
                }
            }
            return false;
        }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        /// <summary>
        /// Only None and SingleClick exist here, unlike ObjectListView, which also offers
        /// DoubleClick, F2Only and SingleClickAlways.
        /// </summary>
        public enum CellEditActivateMode { None, SingleClick }
        /// <summary>
        /// ObjectListView also has InlineMenu and ModelDialog; in this stub the chosen value is
        /// only stored, and right-clicking a header shows no column menu.
        /// </summary>
        public enum ColumnSelectBehaviour { None, Submenu }

        readonly List<OLVColumn> allColumns = new List<OLVColumn>();
        DataView view;
        bool dirty;
        bool syncing;
        bool syncPosted;
        bool selectionPosted;
        int initializing;
        int suppressSelection;
        IModelFilter additionalFilter;
        bool useFiltering;
        int rowHeight = -1;

        TextBox editor;
        OLVListItem editItem;
        OLVColumn editColumn;

        public ObjectListView()
        {
            View = View.Details;
        }

        // ---- columns -------------------------------------------------------------------------

        /// <summary>Every column, visible or not; Columns holds the visible ones after RebuildColumns.</summary>
        public List<OLVColumn> AllColumns { get { return allColumns; } }

        /// <summary>Puts the columns whose IsVisible is set into Columns, in AllColumns order, with their
        /// Text, Width (held to MaximumWidth), TextAlign and DisplayIndex, and rebuilds the rows.</summary>
        public void RebuildColumns()
        {
            EndCellEdit(false);
            BeginUpdate();
            try
            {
                base.Columns.Clear();
                var shown = new List<OLVColumn>();
                foreach (OLVColumn c in allColumns)
                {
                    if (!c.IsVisible) continue;
                    if (c.MaximumWidth >= 0 && c.Width > c.MaximumWidth) c.Width = c.MaximumWidth;
                    shown.Add(c);
                }
                base.Columns.AddRange(shown.ToArray());
                foreach (OLVColumn c in shown)
                    if (c.RequestedDisplayIndex >= 0 && c.RequestedDisplayIndex < shown.Count) c.DisplayIndex = c.RequestedDisplayIndex;
            }
            finally { EndUpdate(); }
            dirty = true;
            Sync();
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            base.OnColumnWidthChanging(e);
            var c = base.Columns[e.ColumnIndex] as OLVColumn;
            if (c != null && c.MaximumWidth >= 0 && e.NewWidth > c.MaximumWidth)
            {
                e.NewWidth = c.MaximumWidth;
                e.Cancel = true;
            }
        }

        /// <summary>Makes AllColumns follow the table's columns: a column already there (same name) keeps
        /// its settings, missing ones are generated, others are dropped.</summary>
        void GenerateColumns(DataTable table)
        {
            bool same = allColumns.Count == table.Columns.Count;
            for (int i = 0; same && i < allColumns.Count; i++)
                same = allColumns[i].Name == table.Columns[i].ColumnName;
            if (same)
            {
                for (int i = 0; i < allColumns.Count; i++) allColumns[i].IsCheckBox = table.Columns[i].DataType == typeof(bool);
                return;
            }

            var old = new Dictionary<string, OLVColumn>();
            foreach (OLVColumn c in allColumns) old[c.Name] = c;
            allColumns.Clear();
            foreach (DataColumn dc in table.Columns)
            {
                OLVColumn c;
                if (!old.TryGetValue(dc.ColumnName, out c))
                {
                    c = new OLVColumn();
                    c.Name = dc.ColumnName;
                    c.Text = dc.Caption;
                    c.IsEditable = !dc.ReadOnly;
                }
                c.IsCheckBox = dc.DataType == typeof(bool);
                allColumns.Add(c);
            }
            RebuildColumns();
        }

        // ---- binding (used by FastDataListView.DataSource) -----------------------------------

        protected void Bind(DataView newView)
        {
            EndCellEdit(false);
            if (view != null) view.ListChanged -= View_ListChanged;
            view = newView;
            dirty = true;
            if (view != null)
            {
                view.ListChanged += View_ListChanged;
                GenerateColumns(view.Table);
            }
            Sync();
        }

        void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
                GenerateColumns(view.Table);
            MarkDirty();
        }

        void MarkDirty()
        {
            dirty = true;
            if (syncPosted || IsDisposed || !IsHandleCreated) return;
            syncPosted = true;
            BeginInvoke((MethodInvoker)delegate
            {
                syncPosted = false;
                if (!IsDisposed) Sync();
            });
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (dirty) MarkDirty();
        }

        // mono's ListView lays itself out again on every change of columns or rows; done while the list is
        // not shown, its rows' area is left stacked over the column header, which then shows blank. Laying it
        // out again once the list is shown puts the header back on top.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) { BeginUpdate(); EndUpdate(); }
        }

        /// <summary>Brings the items up to date with the bound view if it changed.</summary>
        void Sync()
        {
            if (!dirty || syncing || initializing > 0) return;
            dirty = false;
            syncing = true;
            suppressSelection++;
            var before = new HashSet<DataRow>();
            var after = new HashSet<DataRow>();
            try
            {
                EndCellEdit(false);
                DataRow focused = null;
                foreach (ListViewItem it in base.SelectedItems) before.Add(RowOf(it));
                if (base.FocusedItem != null) focused = RowOf(base.FocusedItem);

                var items = new List<OLVListItem>();
                if (view != null)
                {
                    var rows = new DataRowView[view.Count];
                    view.CopyTo(rows, 0);
                    IModelFilter filter = useFiltering ? additionalFilter : null;
                    foreach (DataRowView drv in rows)
                    {
                        if (filter != null && !filter.Filter(drv)) continue;
                        items.Add(MakeItem(drv, items.Count));
                    }
                }

                BeginUpdate();
                try
                {
                    base.Items.Clear();
                    base.Items.AddRange(items.ToArray());
                    foreach (OLVListItem it in items)
                    {
                        DataRow r = RowOf(it);
                        if (before.Contains(r)) { it.Selected = true; after.Add(r); }
                        if (focused != null && r == focused) it.Focused = true;
                    }
                }
                finally { EndUpdate(); }
            }
            finally
            {
                syncing = false;
                suppressSelection--;
            }
            if (!before.SetEquals(after)) RaiseSelectionChanged();
        }

        static DataRow RowOf(ListViewItem item)
        {
            var o = item as OLVListItem;
            var drv = o == null ? null : o.RowObject as DataRowView;
            return drv == null ? null : drv.Row;
        }

        OLVListItem MakeItem(DataRowView drv, int rowIndex)
        {
            int n = base.Columns.Count;
            var subs = new OLVListSubItem[Math.Max(n, 1)];
            for (int i = 0; i < subs.Length; i++)
                subs[i] = new OLVListSubItem(i < n ? GetCellText((OLVColumn)base.Columns[i], drv) : "");
            var item = new OLVListItem(drv, subs);
            item.UseItemStyleForSubItems = false;
            if (UseAlternatingBackColors && rowIndex % 2 == 1)
                foreach (OLVListSubItem s in subs) s.BackColor = AlternateRowBackColor;

            if (UseCellFormatEvents && FormatCell != null)
            {
                for (int i = 0; i < n; i++)
                {
                    var e = new FormatCellEventArgs();
                    e.ListView = this;
                    e.Item = item;
                    e.RowIndex = rowIndex;
                    e.ColumnIndex = i;
                    e.Column = (OLVColumn)base.Columns[i];
                    e.SubItem = subs[i];
                    FormatCell(this, e);
                }
            }
            return item;
        }

        internal IEnumerable<OLVColumn> FilterColumns()
        {
            if (base.Columns.Count == 0) return allColumns;
            var list = new List<OLVColumn>();
            foreach (ColumnHeader c in base.Columns) list.Add((OLVColumn)c);
            return list;
        }

        /// <summary>The text a row shows in a column (before FormatCell).</summary>
        internal string GetCellText(OLVColumn column, object rowObject)
        {
            object v = GetCellValue(column, rowObject);
            if (v == null || v == DBNull.Value) return "";
            if (v is bool) return (bool)v ? "\u2611" : "\u2610";
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        static object GetCellValue(OLVColumn column, object rowObject)
        {
            var drv = rowObject as DataRowView;
            if (drv == null) return null;
            DataRow row = drv.Row;
            if (row.RowState == DataRowState.Detached && row.Table == null) return null;
            int idx = row.Table.Columns.IndexOf(column.Name);
            if (idx < 0) return null;
            if (row.RowState == DataRowState.Deleted) return row[idx, DataRowVersion.Original];
            return row[idx];
        }

        // ---- rows and selection ----------------------------------------------------------------

        /// <summary>Shown with the bound rows brought up to date first.</summary>
        public new ListViewItemCollection Items
        {
            get { Sync(); return base.Items; }
        }

        /// <summary>Accepted and kept: the list underneath is never virtual, so Items[i] works.</summary>
        public new bool VirtualMode { get; set; }

        public int GetItemCount()
        {
            Sync();
            return base.Items.Count;
        }

        public OLVListItem GetItem(int index)
        {
            Sync();
            if (index < 0 || index >= base.Items.Count) return null;
            return (OLVListItem)base.Items[index];
        }

        /// <summary>The row objects (DataRowView) of the selected rows, in display order.</summary>
        public IList SelectedObjects
        {
            get
            {
                Sync();
                var list = new ArrayList();
                foreach (int i in SortedSelection()) list.Add(((OLVListItem)base.Items[i]).RowObject);
                return list;
            }
        }

        /// <summary>The display index of the selected row when exactly one is selected, else -1.</summary>
        public int SelectedIndex
        {
            get
            {
                Sync();
                var sel = SortedSelection();
                return sel.Count == 1 ? sel[0] : -1;
            }
        }

        List<int> SortedSelection()
        {
            var list = new List<int>();
            foreach (int i in base.SelectedIndices) list.Add(i);
            list.Sort();
            return list;
        }

        public void DeselectAll()
        {
            Sync();
            var sel = new List<ListViewItem>();
            foreach (ListViewItem it in base.SelectedItems) sel.Add(it);
            foreach (ListViewItem it in sel) it.Selected = false;
        }

        /// <summary>Raised once after one or more selection changes.</summary>
        public event EventHandler SelectionChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (suppressSelection == 0) RaiseSelectionChanged();
        }

        void RaiseSelectionChanged()
        {
            if (!IsHandleCreated || IsDisposed)
            {
                if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
                return;
            }
            if (selectionPosted) return;
            selectionPosted = true;
            BeginInvoke((MethodInvoker)delegate
            {
                selectionPosted = false;
                if (!IsDisposed && SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
            });
        }

        // ---- filter ---------------------------------------------------------------------------

        public bool UseFiltering
        {
            get { return useFiltering; }
            set { useFiltering = value; dirty = true; Sync(); }
        }

        /// <summary>Rows the filter refuses are hidden while UseFiltering is on; null shows all.</summary>
        public IModelFilter AdditionalFilter
        {
            get { return additionalFilter; }
            set { additionalFilter = value; dirty = true; Sync(); }
        }

        // ---- formatting -----------------------------------------------------------------------

        public bool UseCellFormatEvents { get; set; }
        public event EventHandler<FormatCellEventArgs> FormatCell;

        public bool UseAlternatingBackColors { get; set; }
        public Color AlternateRowBackColor { get; set; }

        /// <summary>Row height, applied through a small image list of that height.</summary>
        public int RowHeight
        {
            get { return rowHeight; }
            set
            {
                rowHeight = value;
                if (value > 0 && (SmallImageList == null || SmallImageList.ImageSize.Height != Math.Min(value, 256)))
                {
                    var il = new ImageList();
                    il.ImageSize = new Size(1, Math.Min(value, 256));
                    SmallImageList = il;
                }
            }
        }

        // appearance switches the base ListView has no use for, kept as set
        public IRenderer DefaultRenderer { get; set; }
        public bool SelectColumnsOnRightClick { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowFilterMenuOnRightClick { get; set; }
        public bool UseExplorerTheme { get; set; }
        public bool ShowSortIndicators { get; set; }
        public bool UseHotItem { get; set; }
        public bool UseTranslucentHotItem { get; set; }
        public HotItemStyle HotItemStyle { get; set; }
        public bool CellEditUseWholeCell { get; set; }

        // ---- mouse: cell editing, check boxes, right click ---------------------------------------

        public CellEditActivateMode CellEditActivation { get; set; }

        public event CellEditEventHandler CellEditFinished;
        public event EventHandler<CellRightClickEventArgs> CellRightClick;
        public event EventHandler<SubItemCheckingEventArgs> SubItemChecking;

        /// <summary>The display row and visible column under a point of the client area.</summary>
        void HitCell(Point p, out int row, out int column)
        {
            row = -1;
            column = -1;
            for (int i = 0; i < base.Items.Count; i++)
            {
                Rectangle b = base.Items[i].Bounds;
                if (p.Y >= b.Top && p.Y < b.Bottom)
                {
                    row = i;
                    column = ColumnAtX(b.X, p.X);
                    return;
                }
            }
        }

        List<ColumnHeader> ColumnsInDisplayOrder()
        {
            var cols = new List<ColumnHeader>();
            foreach (ColumnHeader c in base.Columns) cols.Add(c);
            cols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            return cols;
        }

        int ColumnAtX(int rowX, int x)
        {
            int left = rowX;
            foreach (ColumnHeader c in ColumnsInDisplayOrder())
            {
                if (x >= left && x < left + c.Width) return c.Index;
                left += c.Width;
            }
            return -1;
        }

        Rectangle CellBounds(int row, int column)
        {
            Rectangle b = base.Items[row].Bounds;
            int left = b.X;
            foreach (ColumnHeader c in ColumnsInDisplayOrder())
            {
                if (c.Index == column) return new Rectangle(left, b.Y, c.Width, b.Height);
                left += c.Width;
            }
            return Rectangle.Empty;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndCellEdit(true);
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right && CellRightClick != null)
            {
                int row, column;
                Sync();
                HitCell(e.Location, out row, out column);
                var args = new CellRightClickEventArgs();
                args.RowIndex = row;
                args.ColumnIndex = column;
                CellRightClick(this, args);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            int row, column;
            Sync();
            HitCell(e.Location, out row, out column);
            if (row < 0 || column < 0) return;
            var item = (OLVListItem)base.Items[row];
            var col = (OLVColumn)base.Columns[column];
            if (col.IsCheckBox)
                ToggleCheckBox(item, col);
            else if (CellEditActivation == CellEditActivateMode.SingleClick && col.IsEditable)
                StartCellEdit(item, row, col);
        }

        void ToggleCheckBox(OLVListItem item, OLVColumn col)
        {
            object v = GetCellValue(col, item.RowObject);
            bool current = v is bool && (bool)v;
            // Unlike ObjectListView, whose SubItemCheckingEventArgs also carries NewValue and
            // Canceled, this handler cannot veto the change or pick another value. Whatever it
            // does, an editable column is toggled next.
            if (SubItemChecking != null)
            {
                var args = new SubItemCheckingEventArgs();
                args.ListViewItem = item;
                args.CurrentValue = current ? CheckState.Checked : CheckState.Unchecked;
                SubItemChecking(this, args);
            }
            if (col.IsEditable) PutValue(item, col, !current);
        }

        static bool PutValue(OLVListItem item, OLVColumn col, object value)
        {
            var drv = item.RowObject as DataRowView;
            if (drv == null) return false;
            DataRow row = drv.Row;
            if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached) return false;
            row[col.Name] = value;
            return true;
        }

        void StartCellEdit(OLVListItem item, int row, OLVColumn col)
        {
            Rectangle r = CellBounds(row, col.Index);
            if (r.Width <= 0) return;
            editItem = item;
            editColumn = col;
            editor = new TextBox();
            editor.BorderStyle = BorderStyle.FixedSingle;
            editor.Font = Font;
            editor.Bounds = r;
            editor.Text = Convert.ToString(GetCellValue(col, item.RowObject), CultureInfo.CurrentCulture);
            editor.KeyDown += Editor_KeyDown;
            editor.LostFocus += Editor_LostFocus;
            Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            editor.SelectAll();
        }

        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; EndCellEdit(true); Focus(); }
            else if (e.KeyCode == Keys.Escape) { e.Handled = true; e.SuppressKeyPress = true; EndCellEdit(false); Focus(); }
        }

        void Editor_LostFocus(object sender, EventArgs e)
        {
            EndCellEdit(true);
        }

        /// <summary>Closes the cell editor; on commit the text, turned into the column's type, goes into the
        /// DataRow and then CellEditFinished is raised. Text that does not fit the type is dropped.</summary>
        void EndCellEdit(bool commit)
        {
            if (editor == null) return;
            TextBox ed = editor;
            OLVListItem item = editItem;
            OLVColumn col = editColumn;
            editor = null;
            editItem = null;
            editColumn = null;
            ed.KeyDown -= Editor_KeyDown;
            ed.LostFocus -= Editor_LostFocus;
            ed.Visible = false;
            Controls.Remove(ed);
            BeginInvoke((MethodInvoker)ed.Dispose);
            if (!commit) return;

            var drv = item.RowObject as DataRowView;
            if (drv == null) return;
            DataRow row = drv.Row;
            if (row.Table == null) return;
            int idx = row.Table.Columns.IndexOf(col.Name);
            if (idx < 0) return;
            object value;
            if (!TryConvert(ed.Text, row.Table.Columns[idx], out value)) return;
            if (!PutValue(item, col, value)) return;

            if (CellEditFinished != null)
            {
                var args = new CellEditEventArgs();
                args.Column = col;
                args.RowObject = drv;
                args.ListViewItem = item;
                args.NewValue = value;
                CellEditFinished(this, args);
            }
        }

        static bool TryConvert(string text, DataColumn dc, out object value)
        {
            value = null;
            if (dc.DataType == typeof(string)) { value = text; return true; }
            if (text.Length == 0)
            {
                if (!dc.AllowDBNull) return false;
                value = DBNull.Value;
                return true;
            }
            try
            {
                value = Convert.ChangeType(text, dc.DataType, CultureInfo.CurrentCulture);
                return true;
            }
            catch (FormatException) { return false; }
            catch (InvalidCastException) { return false; }
            catch (OverflowException) { return false; }
        }

        // ---- ISupportInitialize ---------------------------------------------------------------

        public void BeginInit()
        {
            initializing++;
        }

        public void EndInit()
        {
            if (initializing > 0) initializing--;
            Sync();
        }
    }

    /// <summary>An ObjectListView showing a DataTable (or DataView) given to DataSource.</summary>
    public class FastDataListView : ObjectListView
    {
        object dataSource;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                var dt = value as DataTable;
                Bind(dt != null ? dt.DefaultView : value as DataView);
            }
        }
    }
}
