/*
 * Drives the estimate screen against a database of its own for each test. The constructor opens
 * the screen from the menu over the sales seed rows, and Dispose closes the window and drops the
 * database, so every fact starts from empty estimate tables. NewLines fills a new document through
 * the screen's own add and cell-edit handlers. Create also types the customer, saves, and returns
 * the key the list reselects. The facts then read the tables back with SQL and compare them with
 * the screen's fields, its cached tables and the messages Save collected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>Estimates (견적서) through frm_estimate's own handlers.</summary>
public class EstimateTests : IDisposable
{
    const string db = "test_sales_estimate";
    readonly frm_estimate frm;
    readonly FastDataListView fdl1;
    /// <summary>
    /// Keys begin with the current day in year/month/day form. The invariant culture keeps the '/'
    /// separators whatever the machine's locale, so the expected key text matches the one the
    /// screen shows.
    /// </summary>
    static string Today => DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

    public EstimateTests()
    {
        frm = Erp.Open<frm_estimate>(db, "estimate", Seed.Sales);
        fdl1 = Erp.Get<FastDataListView>(frm, "fdl1");
    }
    public void Dispose() { Erp.Close(db); }

    /// <summary>
    /// Ui.Answer catches every message box the save handler raises and returns their texts in
    /// order. The facts compare that list to tell a refusal from a save.
    /// </summary>
    List<string> Save() => Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));

    // New; two items of the category '부품' and one blank line; quantities and prices as typed in the list
    void NewLines()
    {
        Erp.Click(frm, "zbt_new_Click");
        // Category tab 1, rows 0 and 1, which the saved lines show to be P001 and P002. The
        // add-line button then appends a line with no item code, which is used for the free-text
        // charge.
        Erp.AddItems(frm, 1, 0, 1);
        Erp.Click(frm, "zbt_add_Click", "bt_add");
        Erp.EditCell(fdl1, 0, "quantity", "10");
        Erp.EditCell(fdl1, 1, "quantity", "20");
        Erp.EditCell(fdl1, 1, "price", "85");
        Erp.EditCell(fdl1, 2, "name", "설치비");
        Erp.EditCell(fdl1, 2, "quantity", "2");
        Erp.EditCell(fdl1, 2, "price", "1000");
    }

    string Create()
    {
        NewLines();
        Erp.Type(frm, "ztb_customers", "가나상사");
        Save();
        Ui.Pump(100);   // the list selects the new estimate again
        return Erp.Get<zTEXTBOX>(frm, "ztb_pkey").T;
    }

    [Fact]
    public void Create_with_items_and_a_blank_line_refused_without_customer()
    {
        NewLines();
        Assert.Equal("총계: 5,200원", Erp.Get<Label>(frm, "lb_all_price").Text);   // 10x150 + 20x85 + 2x1,000

        // Without a customer the save stops with one message and writes nothing, as the empty
        // t_estimate shows. Once the customer is typed, the same lines save under the day's first
        // key, suffix -1.
        Assert.Equal(new[] { "선택된 거래처가 없습니다.\n거래처를 선택하세요!" }, Save());
        Assert.Equal(0, Erp.Table("SELECT * FROM t_estimate").Rows.Count);

        Erp.Type(frm, "ztb_customers", "가나상사");
        Assert.Equal(new[] { $"'{Today}-1' 등록!" }, Save());

        DataRow head = Erp.Table("SELECT * FROM t_estimate").Rows.Cast<DataRow>().Single();
        Assert.Equal($"{Today}-1", head["pkey"]);
        Assert.Equal("C001", head["customers_pkey"]);
        // The blank line keeps an empty item code but is still counted among the two extra lines
        // in the name. Stored numbers keep their thousands separators, as 1,500 and 2,000 show.
        Assert.Equal("'볼트 M8' 외 2건", head["name"]);
        Assert.Equal("5,200", head["price"]);
        var lines = Erp.Rows("SELECT items_pkey, name, quantity, price, total_price FROM t_estimate_list ORDER BY idx");
        Assert.Equal(new[] { "P001|볼트 M8|10|150|1,500", "P002|너트 M8|20|85|1,700", "|설치비|2|1,000|2,000" }, lines);
    }

    [Fact]
    public void Open_again_shows_header_and_lines_as_saved()
    {
        string key = Create();
        // Picking no rows clears the selection, and the key box empties with it. Picking row 0
        // then loads the saved estimate back into the header and lines.
        Erp.Pick(frm.dlv_sel);
        Assert.Equal("", Erp.Get<zTEXTBOX>(frm, "ztb_pkey").T);

        Erp.Pick(frm.dlv_sel, 0);
        Assert.Equal(key, Erp.Get<zTEXTBOX>(frm, "ztb_pkey").T);
        Assert.Equal("가나상사", Erp.Get<zTEXTBOX>(frm, "ztb_customers").T);
        Assert.Equal("park@ganada.kr", Erp.Get<zTEXTBOX>(frm, "ztb_customers_email").T);
        Assert.Equal(DateTime.Today, Erp.Get<DateTimePicker>(frm, "dtp_date").Value.Date);
        // dt_estimate_list is the table behind the line list, so these are the quantities the
        // reload put on screen.
        Assert.Equal(new[] { "10", "20", "2" }, zzData.dt_estimate_list.Rows.Cast<DataRow>().Select(r => r["quantity"].ToString()));
        Assert.Equal("총계: 5,200원", Erp.Get<Label>(frm, "lb_all_price").Text);
    }

    [Fact]
    public void Modify_a_line_and_the_date_saves_under_the_new_key()
    {
        string key = Create();
        Erp.Pick(frm.dlv_sel, 0);
        Erp.Click(frm, "zbt_modify_Click");
        Erp.EditCell(fdl1, 0, "quantity", "12");
        // Moving the date three days back changes the key to that day plus -1 at once, before any
        // save.
        DateTime day = DateTime.Today.AddDays(-3);
        Erp.Get<DateTimePicker>(frm, "dtp_date").Value = day;
        string moved = day.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "-1";
        Assert.Equal(moved, Erp.Get<zTEXTBOX>(frm, "ztb_pkey").T);

        Assert.Equal(new[] { $"'{moved}' 저장!" }, Save());

        DataRow head = Erp.Table("SELECT * FROM t_estimate").Rows.Cast<DataRow>().Single();
        Assert.Equal(moved, head["pkey"]);
        Assert.Equal(day.ToString("yyyy-MM-dd"), head["pkey_date"]);
        Assert.Equal("5,500", head["price"]);
        Assert.Equal(0, Erp.Table($"SELECT * FROM t_estimate_list WHERE pkey='{key}'").Rows.Count);
        Assert.Equal("12", Erp.Table($"SELECT quantity FROM t_estimate_list WHERE pkey='{moved}' AND idx=0").Rows[0][0]);
    }

    [Fact]
    public void Delete_two_after_the_confirmation()
    {
        string first = Create();
        Create();
        // Both rows are selected, so the delete asks once for the pair, and Ui.Answer replies Yes.
        Erp.Pick(frm.dlv_sel, 0, 1);

        var shown = Ui.Answer(() => Erp.Click(frm, "zbt_delete_Click"), DialogResult.Yes);

        Assert.Single(shown);
        Assert.EndsWith("' 외 1건 삭제하시겠습니까?", shown[0]);
        Assert.Equal(0, Erp.Table("SELECT * FROM t_estimate").Rows.Count);
        Assert.Equal(0, Erp.Table("SELECT * FROM t_estimate_list").Rows.Count);
        // The screen's cached estimate table at index 0 is emptied too, so the deleted rows leave
        // the screen as well as the database.
        Assert.Equal(0, zzData.dt_estimate[0].Rows.Count);
    }

    [Fact]
    public void Search_as_you_type_and_the_customer_screen_from_the_button()
    {
        Create();
        string second = Create();
        FastDataListView list = frm.dlv_sel;
        Assert.Equal(2, list.GetItemCount());

        // Setting Text runs the search as typing would. The pump lets the list refilter before it
        // is counted.
        Erp.Get<zTEXTBOX>(frm, "ztb_search").Text = second;
        Ui.Pump(100);
        Assert.Equal(1, list.GetItemCount());
        Erp.Get<zTEXTBOX>(frm, "ztb_search").Text = "";
        Ui.Pump(100);
        Assert.Equal(2, list.GetItemCount());

        // The button's question is answered Yes. That opens the customer screen in a tab of its
        // own and selects that tab.
        Ui.Answer(() => Erp.Click(frm, "zbt_config_purchase_name_Click"), DialogResult.Yes);
        Assert.NotNull(zzFormControls.form_customers);
        Assert.Same(zzTabControls.manina_tab_customers, zzGlobal.tabcontrol.SelectedTab);
    }
}
