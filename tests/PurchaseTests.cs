/*
 * Drives the purchase-order and goods-receipt screens through their own click handlers against a
 * database seeded with one supplier and two items, then reads the results back with SQL. Each test
 * first creates an order with NewOrder, which answers the save message and returns its text. The
 * test then modifies, completes, deletes, receives or prints that order. Stock checks rely on the
 * seed: the items start at 50 and 0, so receiving 10 and 4 gives 60 and 4. Dispose closes the
 * database after every test, so each test's order is the day's first, with the key ending in "-1".
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using MySql.Data.MySqlClient;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// Purchase orders and goods receipt: the jobs of frm_order_purchase and frm_order_input,
/// run through the screens' own handlers as the main window opens them, in a database of their own.
/// </summary>
public class PurchaseTests : IDisposable
{
    const string db = "test_buy_po";
    readonly frm_order_purchase po;

    public PurchaseTests()
    {
        // The supplier C001 and the items I001 and I002 are what NewOrder types and selects. The
        // item rows hold the stock counts that the tests see rise and fall.
        po = Erp.Open<frm_order_purchase>(db, "order_purchase",
            "INSERT INTO t_customers VALUES ('C001','한빛부품','111-11-11111','','02-333-4444','김구매','010-3333-4444','hb@example.com','부산시','False','True','');",
            "INSERT INTO t_items_pkey (idx,name) VALUES (1,'부품');",
            "INSERT INTO t_items VALUES ('I001','부품','저항 10k','1/4W','칩','R사','','','EA','50','100','150','','','','','','');",
            "INSERT INTO t_items VALUES ('I002','부품','콘덴서 100uF','25V','전해','C사','','','EA','0','250','400','','','','','','');");
    }
    public void Dispose() { Erp.Close(db); }

    // a value read back for the order key @key
    static string Scalar(string sql, string key = "")
    {
        var cmd = new MySqlCommand(sql, zMARIADB.database_conn);
        // @key is always bound, even for queries that do not use it, where it is ignored.
        // Convert.ToString turns a NULL column into "", which is how an unset total_quantity
        // reads.
        cmd.Parameters.AddWithValue("@key", key);
        return Convert.ToString(cmd.ExecuteScalar());
    }

    // New, the supplier typed, both items added at their purchase price with their quantities, Save
    string NewOrder(bool received, params string[] quantities)
    {
        Erp.Click(po, "zbt_new_Click");
        Erp.Get<CheckBox>(po, "chk_completion").Checked = received;
        Erp.Type(po, "ztb_customers", "한빛부품");
        // Rows 0 and 1 of the item picker are the two seeded items, so the lines come in the order
        // I001, I002 and quantities[i] goes to line i.
        zDLV.dlv_Select(po.dlv_sel_items, new[] { 0, 1 });
        Erp.Click(po, "zbt_items_add_Click");
        var fdl1 = Erp.Get<FastDataListView>(po, "fdl1");
        for (int i = 0; i < quantities.Length; i++) Erp.EditCell(fdl1, i, "quantity", quantities[i]);
        // Single requires the save to show exactly one message box, answered Yes by default; it
        // throws if there are none or more than one.
        return Ui.Answer(() => Erp.Click(po, "zbt_ok_Click")).Single();
    }

    [Fact]
    public void New_order_needs_a_supplier_and_puts_what_is_received_into_stock()
    {
        Assert.True(Erp.Get<Button>(po, "bt_new").Visible);

        Erp.Click(po, "zbt_new_Click");
        // Saving with no supplier shows only this message. Cancel then drops the unsaved order
        // before NewOrder starts another.
        Assert.Equal(new[] { "선택된 거래처가 없습니다.\n거래처를 선택하세요!" }, Ui.Answer(() => Erp.Click(po, "zbt_ok_Click")));
        Erp.Click(po, "zbt_cancel_Click");

        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        Assert.Equal($"'{key}' 등록!", NewOrder(true, "10", "4"));

        // Both lines are worth 1,000 (10 at 100, 4 at 250), which gives the 2,000 order price.
        // total_quantity reads OK because every line is fully received.
        Assert.Equal("'저항 10k' 외 1건|C001|2,000|OK|", Scalar("SELECT CONCAT_WS('|',name,customers_pkey,price,total_quantity,doc_mode) FROM t_order_purchase WHERE pkey=@key;", key));
        Assert.Equal("10,4", Scalar("SELECT GROUP_CONCAT(quantity_ok ORDER BY idx) FROM t_order_purchase_list;"));
        Assert.Equal("0|I001|10|1,000|order_purchase,0|I002|4|1,000|order_purchase",
            Scalar("SELECT GROUP_CONCAT(CONCAT_WS('|',pkey_mode,items_pkey,quantity,`sum`,pkey_sheet_mode) ORDER BY items_pkey) FROM t_warehousing WHERE pkey_sheet=@key;", key));
        // 50 + 10 = 60 and 0 + 4 = 4: saving a received order adds its quantities to stock.
        Assert.Equal("60,4", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
        // the list shows it on the purchase order tab
        Assert.Equal(key, zzData.dt_order_purchase[1].Rows[0]["pkey"]);
    }

    [Fact]
    public void Modify_takes_the_received_quantity_and_dates_and_reposts_stock()
    {
        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        NewOrder(true, "10", "4");

        Erp.Pick(po.dlv_sel, 0);
        Erp.Click(po, "zbt_modify_Click");
        // Receiving 2 of the 4 ordered on the second line clears total_quantity and reposts that
        // line, so stock becomes 50 + 10 and 0 + 2.
        Erp.EditCell(Erp.Get<FastDataListView>(po, "fdl1"), 1, "quantity_ok", "2");
        var tax = Erp.Get<DateTimePicker>(po, "dtp_tax");
        tax.Value = new DateTime(2025, 3, 10);
        Assert.Equal(new[] { $"'{key}' 저장!" }, Ui.Answer(() => Erp.Click(po, "zbt_ok_Click")));

        Assert.Equal("2025-03-10||", Scalar("SELECT CONCAT_WS('|',tax_date,payment_date,total_quantity) FROM t_order_purchase WHERE pkey=@key;", key));
        Assert.Equal("10,2", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY items_pkey) FROM t_warehousing WHERE pkey_sheet=@key;", key));
        Assert.Equal("60,2", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
    }

    [Fact]
    public void All_received_marks_every_line_and_the_save_posts_it()
    {
        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        NewOrder(false, "10", "4");
        // An order saved as not received leaves stock at its seed values.
        Assert.Equal("50,0", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));

        Erp.Pick(po.dlv_sel, 0);
        Erp.Click(po, "zbt_modify_Click");
        // Completion fills each line's received quantity with its ordered quantity; the following
        // save writes it and posts it to stock.
        Erp.Click(po, "zbt_completion_Click");
        Ui.Answer(() => Erp.Click(po, "zbt_ok_Click"));

        Assert.Equal("OK", Scalar("SELECT total_quantity FROM t_order_purchase WHERE pkey=@key;", key));
        Assert.Equal("10,4", Scalar("SELECT GROUP_CONCAT(quantity_ok ORDER BY idx) FROM t_order_purchase_list;"));
        Assert.Equal("60,4", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
    }

    [Fact]
    public void Delete_removes_the_order_and_takes_its_receipt_out_of_stock()
    {
        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        NewOrder(true, "10", "4");

        Erp.Pick(po.dlv_sel, 0);
        // The confirmation is answered Yes. The order, its lines and its receipt rows all go, and
        // stock returns to 50 and 0.
        Assert.Equal(new[] { $"'{key}' 삭제하시겠습니까?" }, Ui.Answer(() => Erp.Click(po, "zbt_delete_Click"), DialogResult.Yes));

        Assert.Equal("0", Scalar("SELECT COUNT(*) FROM t_order_purchase;"));
        Assert.Equal("0", Scalar("SELECT COUNT(*) FROM t_order_purchase_list;"));
        Assert.Equal("0", Scalar("SELECT COUNT(*) FROM t_warehousing;"));
        Assert.Equal("50,0", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
        Assert.Empty(zzData.dt_order_purchase[0].Rows);
    }

    [Fact]
    public void Goods_receipt_opens_a_waiting_order_and_the_save_raises_stock()
    {
        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        NewOrder(false, "20", "5");

        // The receipt screen, opened from the menu, lists the waiting order; its New and Delete
        // buttons are hidden.
        frm_order_input input = Erp.Menu<frm_order_input>("order_input");
        Assert.False(Erp.Get<Button>(input, "bt_new").Visible);
        Assert.False(Erp.Get<Button>(input, "bt_delete").Visible);
        Erp.Pick(input.dlv_sel, 0);
        Assert.Equal(key, Erp.Get<zTEXTBOX>(input, "ztb_pkey").T);

        Erp.Click(input, "zbt_modify_Click");
        var fdl1 = Erp.Get<FastDataListView>(input, "fdl1");
        // 15 of 20 and 5 of 5 are received, so stock becomes 65 and 5, and total_quantity stays
        // empty because the first line is short.
        Erp.EditCell(fdl1, 0, "quantity_ok", "15");
        Erp.EditCell(fdl1, 1, "quantity_ok", "5");
        Assert.Equal(new[] { $"'{key}' 저장!" }, Ui.Answer(() => Erp.Click(input, "zbt_ok_Click")));

        Assert.Equal("15,5", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY items_pkey) FROM t_warehousing WHERE pkey_sheet=@key;", key));
        Assert.Equal("65,5", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
        Assert.Equal("", Scalar("SELECT total_quantity FROM t_order_purchase WHERE pkey=@key;", key));
    }

    [Fact]
    public void Print_previews_the_order_and_writes_it_as_pdf()
    {
        NewOrder(true, "10", "4");
        Erp.Pick(po.dlv_sel, 0);
        // With chk_price set, the print must still come out as one page: /Count 1 is the page
        // count in the PDF's page tree.
        Erp.Get<CheckBox>(po, "chk_price").Checked = true;
        // the program's paths (report, images, printer choice) are relative to the current folder
        Erp.InFolder("test_buy_print", dir =>
        {
            string path = Path.Combine(dir, "발주서.pdf");
            Erp.PrintToPdf(() => Erp.Click(po, "zbt_print_Click"), path);
            string pdf = Erp.Pdf(path);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("/Count 1", pdf);
        });
    }
}
