/*
 * Builds a five-row item table bound to a FastDataListView in a shown form and checks zDLV's
 * helpers. These cover row numbering, selection copies, filtering, moving lines past a deleted
 * row, editing a quantity into its total, and repainting the header after rebinding. The
 * constructor sets the list up in the screens' order, then pumps messages so the window is drawn
 * before any test reads items or pixels. The edit test drives the real mouse and keyboard through
 * xdotool, so it needs the window at a fixed screen position.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using Xunit;

/// <summary>
/// zDLV's list helpers on a bound DataTable, in a window shown under Xvfb, set up the way the screens do it
/// (DataSource, dlv_Init, col_Init, dlv_FormatCell, RebuildColumns).
/// </summary>
public class ZDlvTests : IDisposable
{
    readonly DataTable dt = new DataTable("items");
    readonly Form form = new Form();
    readonly FastDataListView dlv = new FastDataListView();

    public ZDlvTests()
    {
        // The no column is left empty in the data; the numbers RowNumbers reads come from the
        // list, not the table.
        foreach (string c in new[] { "pkey", "no", "name", "price", "quantity", "total_price", "memo" }) dt.Columns.Add(c);
        dt.Rows.Add("11", "", "볼트 M6", "1,500", "2", "3,000", "");
        dt.Rows.Add("12", "", "너트 M6", "200", "10", "2,000", "");
        dt.Rows.Add("13", "", "와셔", "50", "4", "200", "");
        dt.Rows.Add("14", "", "너트 M8", "300", "1", "300", "");
        dt.Rows.Add("15", "", "스프링", "700", "3", "2,100", "");

        form.StartPosition = FormStartPosition.Manual;
        form.Location = new Point(0, 0);
        form.Size = new Size(700, 400);
        dlv.Dock = DockStyle.Fill;
        form.Controls.Add(dlv);

        dlv.DataSource = dt;
        zDLV.dlv_Init(dlv);
        // Column 0 (pkey) gets width 0; column 1 shows the row numbers.
        zDLV.col_Init(dlv, 0, "", 0);
        zDLV.col_Init(dlv, 1, "", 45);
        zDLV.col_Init(dlv, 2, "품목명", 120);
        zDLV.col_Init(dlv, 3, "단가", 80);
        zDLV.col_Init(dlv, 4, "수량", 60, true, true);
        zDLV.col_Init(dlv, 5, "총액", 90);
        zDLV.col_Init(dlv, 6, false);
        dlv.FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
        dlv.RebuildColumns();
        zDLV.dlv_Selected_Clear(dlv);

        form.Show();
        Pump(300);
    }

    public void Dispose()
    {
        form.Close();
        form.Dispose();
        Pump(50);
    }

    static void Pump(int ms)
    {
        var sw = Stopwatch.StartNew();
        while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
    }

    /// <summary>
    /// Reads the second column's text for every row the list currently shows, so a filter changes
    /// what it returns.
    /// </summary>
    string[] RowNumbers() { return Enumerable.Range(0, zDLV.dlv_RowsCount(dlv)).Select(i => dlv.Items[i].SubItems[1].Text).ToArray(); }

    string[] Names(DataTable t) { return t.Rows.Cast<DataRow>().Select(r => r["name"].ToString()).ToArray(); }

    [Fact]
    public void Rows_are_numbered_and_selection_comes_back_as_rows()
    {
        Assert.Equal(7, zDLV.dlv_ColumnsCount(dlv));
        Assert.Equal(new[] { "1", "2", "3", "4", "5" }, RowNumbers());

        // the screens add to the bound table and read the list at once
        dt.Rows.Add("16", "", "핀", "10", "5", "50", "");
        // A row added to the bound table shows up at once, numbered 6.
        Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, RowNumbers());

        zDLV.dlv_Select(dlv, new[] { 1, 3 });
        Assert.Equal(1, zDLV.dlv_Selected_Index(dlv));
        DataTable sel = zDLV.dlv_Selected(dlv);
        Assert.Equal(new[] { "너트 M6", "너트 M8" }, Names(sel));
        // The selection is a copy: changing it leaves the bound row as it was.
        sel.Rows[0]["name"] = "x";
        Assert.Equal("너트 M6", dt.Rows[1]["name"]);

        zDLV.dlv_Selected_Clear(dlv);
        Assert.Null(zDLV.dlv_Selected(dlv));
        Assert.Equal(-1, zDLV.dlv_Selected_Index(dlv));
    }

    [Fact]
    public void TimedFilter_shows_matching_rows_renumbered_and_empty_text_shows_all()
    {
        zDLV.TimedFilter(dlv, "너트");
        Assert.Equal(2, zDLV.dlv_RowsCount(dlv));
        Assert.Equal(new[] { "1", "2" }, RowNumbers());
        // The second of the two matches is 너트 M8, with pkey 14.
        Assert.Equal("14", zDLV.dlv_Select(dlv, 1)["pkey"]);

        zDLV.TimedFilter(dlv, "");
        Assert.Equal(5, zDLV.dlv_RowsCount(dlv));
    }

    [Fact]
    public void Up_and_down_move_the_line_shown_when_a_saved_line_before_it_was_deleted()
    {
        // After AcceptChanges the rows are Unchanged, so deleting one marks it Deleted instead of
        // removing it from the table.
        dt.AcceptChanges();             // the lines as loaded from the database
        zDLV.dlv_ItemRemove(dlv, 0);    // 볼트 M6 is marked deleted and stays in the table
        Pump(100);

        // The shown lines are now 너트 M6, 와셔, 너트 M8, 스프링. 와셔 moves up to first, then 너트 M8, now
        // third, moves down to last, skipping the deleted row throughout.
        zDLV.dlv_Select(dlv, 1);
        zDLV.dlv_ItemUp(dlv);
        zDLV.dlv_Select(dlv, 2);
        zDLV.dlv_ItemDown(dlv);
        Pump(100);

        // DefaultView leaves out the deleted row, so the order checked is that of the lines still
        // shown.
        Assert.Equal(new[] { "와셔", "너트 M6", "스프링", "너트 M8" }, Names(dt.DefaultView.ToTable()));
        Assert.Equal(DataRowState.Deleted, dt.Rows[0].RowState);
    }

    [Fact]
    public void Edited_quantity_goes_into_the_row_and_dlv_CellEditFinished_totals_it()
    {
        zDLV.dlv_Edit(dlv);
        dlv.CellEditFinished += zDLV.dlv_CellEditFinished;

        // click the 수량 cell of the first row, type 3 and Enter, as a user does
        Rectangle row = dlv.Items[0].Bounds;
        // The click point is 20 pixels into the quantity cell: the widths of all columns before
        // it, added to the row's left edge.
        int x = row.X + dlv.Columns.Cast<ColumnHeader>().TakeWhile(c => c.Name != "quantity").Sum(c => c.Width) + 20;
        Point p = dlv.PointToScreen(new Point(x, row.Y + row.Height / 2));
        Xdotool($"mousemove {p.X} {p.Y} click 1");
        Pump(300);
        Xdotool("type 3");
        Xdotool("key Return");
        // The edit arrives through the X server, so the test polls for up to five seconds until
        // the total changes from 3,000 to 3 × 1,500 = 4,500.
        var sw = Stopwatch.StartNew();
        while (dt.Rows[0]["total_price"].ToString() == "3,000" && sw.ElapsedMilliseconds < 5000) Pump(50);

        Assert.Equal("3", dt.Rows[0]["quantity"]);
        Assert.Equal("4,500", dt.Rows[0]["total_price"]);
    }

    [Fact]
    public void Header_shows_again_after_rebinding_while_the_list_is_hidden()
    {
        // The header strip is captured before and after and compared pixel by pixel; any
        // difference fails the test.
        Bitmap before = HeaderOnScreen();
        // a refresh while the list is not shown (its tab not selected), as F5 or a save does it
        dlv.Visible = false;
        dlv.DataSource = dt.Copy();
        dlv.Visible = true;
        Pump(300);
        Bitmap after = HeaderOnScreen();
        Assert.True(Enumerable.Range(0, before.Width * before.Height)
            .All(i => before.GetPixel(i % before.Width, i / before.Width).ToArgb() == after.GetPixel(i % before.Width, i / before.Width).ToArgb()));
    }

    Bitmap HeaderOnScreen()
    {
        // The height runs from the client top to the first row's top, which is the header area.
        var bmp = new Bitmap(dlv.ClientSize.Width, dlv.Items[0].Bounds.Top);
        using (Graphics g = Graphics.FromImage(bmp)) g.CopyFromScreen(dlv.PointToScreen(Point.Empty), Point.Empty, bmp.Size);
        return bmp;
    }

    static void Xdotool(string args)
    {
        // Messages are pumped while xdotool runs so the form can react to the input it sends.
        using (var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
        {
            while (!p.WaitForExit(20)) Application.DoEvents();
        }
    }
}
