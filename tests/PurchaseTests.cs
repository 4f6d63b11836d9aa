using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using MySql.Data.MySqlClient;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// Purchase orders and goods receipt (issue 9): the jobs of frm_order_purchase and frm_order_input,
/// run through the screens' own handlers as the main window opens them, in a database of their own.
/// </summary>
public class PurchaseTests : IDisposable
{
    const string db = "test_buy_po";
    const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    readonly frmMain main;

    public PurchaseTests()
    {
        TestDb.Open(db);
        zMARIADB.cmd("INSERT INTO t_my_company VALUES ('0','','','','우리전자','123-45-67890','','False','제조','전자부품','서울시','02-111-2222','','we@example.com','test');");
        zMARIADB.cmd("INSERT INTO t_staff (name,password,work_type,department,position,tel1,email,leave_date,allow_login) VALUES ('관리자','','','','과장','010-1111-2222','','','True');");
        zMARIADB.cmd("INSERT INTO t_customers VALUES ('C001','한빛부품','111-11-11111','','02-333-4444','김구매','010-3333-4444','hb@example.com','부산시','False','True','');");
        zMARIADB.cmd("INSERT INTO t_items_pkey (idx,name) VALUES (1,'부품');");
        zMARIADB.cmd("INSERT INTO t_items VALUES ('I001','부품','저항 10k','1/4W','칩','R사','','','EA','50','100','150','','','','','','');");
        zMARIADB.cmd("INSERT INTO t_items VALUES ('I002','부품','콘덴서 100uF','25V','전해','C사','','','EA','0','250','400','','','','','','');");
        zMARIADB.command = "SELECT * FROM t_staff;";
        zMARIADB.cmd_read();
        zzGlobal.dr_user = zMARIADB.dr[0];
        zzDB.Load_My_Company();

        main = new frmMain();
        main.Show();
        Ui.Pump(200);
    }

    public void Dispose()
    {
        main.Close();
        main.Dispose();
        Ui.Pump(100);
        TestDb.Drop(db);
    }

    static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, any).Invoke(o, args);
    static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, any).GetValue(o);

    // a value read back for the order key @key
    static string Scalar(string sql, string key = "")
    {
        var cmd = new MySqlCommand(sql, zMARIADB.database_conn);
        cmd.Parameters.AddWithValue("@key", key);
        return Convert.ToString(cmd.ExecuteScalar());
    }

    static Form Open(string key)
    {
        zzFormControls.form_main.menu_Click(key);
        Ui.Pump(400);
        return (Form)typeof(zzFormControls).GetField("form_" + key).GetValue(null);
    }

    // a click on a row of the document list
    static void Pick(Form f, int row)
    {
        zDLV.dlv_Select((FastDataListView)f.GetType().GetField("dlv_sel").GetValue(f), row);
        Ui.Pump(200);
    }

    // a click on the cell, the text typed, Enter: the list's editor puts it in the row and raises CellEditFinished
    static void TypeInto(FastDataListView dlv, int row, string column, string text)
    {
        OLVColumn col = dlv.AllColumns.First(c => c.Name == column);
        typeof(ObjectListView).GetMethod("StartCellEdit", any).Invoke(dlv, new object[] { (OLVListItem)dlv.Items[row], row, col });
        ((TextBox)typeof(ObjectListView).GetField("editor", any).GetValue(dlv)).Text = text;
        typeof(ObjectListView).GetMethod("EndCellEdit", any).Invoke(dlv, new object[] { true });
    }

    // New, the supplier typed, both items added at their purchase price with their quantities, Save
    static string NewOrder(Form po, bool received, params string[] quantities)
    {
        Call(po, "zbt_new_Click", null, null);
        Get<CheckBox>(po, "chk_completion").Checked = received;
        var ztb = Get<zTEXTBOX>(po, "ztb_customers");
        ztb.T = "한빛부품";
        Call(po, "ztb_Text_Find", ztb);
        var items = (FastDataListView)po.GetType().GetField("dlv_sel_items").GetValue(po);
        zDLV.dlv_Select(items, new[] { 0, 1 });
        Call(po, "zbt_items_add_Click", null, null);
        var fdl1 = Get<FastDataListView>(po, "fdl1");
        for (int i = 0; i < quantities.Length; i++) TypeInto(fdl1, i, "quantity", quantities[i]);
        return Ui.Answer(() => Call(po, "zbt_ok_Click", null, null)).Single();
    }

    [Fact]
    public void New_order_needs_a_supplier_and_puts_what_is_received_into_stock()
    {
        Form po = Open("order_purchase");
        Assert.True(Get<Button>(po, "bt_new").Visible);

        Call(po, "zbt_new_Click", null, null);
        Assert.Equal(new[] { "선택된 거래처가 없습니다.\n거래처를 선택하세요!" }, Ui.Answer(() => Call(po, "zbt_ok_Click", null, null)));
        Call(po, "zbt_cancel_Click", null, null);

        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        Assert.Equal($"'{key}' 등록!", NewOrder(po, true, "10", "4"));

        Assert.Equal("'저항 10k' 외 1건|C001|2,000|OK|", Scalar("SELECT CONCAT_WS('|',name,customers_pkey,price,total_quantity,doc_mode) FROM t_order_purchase WHERE pkey=@key;", key));
        Assert.Equal("10,4", Scalar("SELECT GROUP_CONCAT(quantity_ok ORDER BY idx) FROM t_order_purchase_list;"));
        Assert.Equal("0|I001|10|1,000|order_purchase,0|I002|4|1,000|order_purchase",
            Scalar("SELECT GROUP_CONCAT(CONCAT_WS('|',pkey_mode,items_pkey,quantity,`sum`,pkey_sheet_mode) ORDER BY items_pkey) FROM t_warehousing WHERE pkey_sheet=@key;", key));
        Assert.Equal("60,4", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
        // the list shows it on the purchase order tab
        Assert.Equal(key, zzData.dt_order_purchase[1].Rows[0]["pkey"]);
    }

    [Fact]
    public void Modify_takes_the_received_quantity_and_dates_and_reposts_stock()
    {
        Form po = Open("order_purchase");
        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        NewOrder(po, true, "10", "4");

        Pick(po, 0);
        Call(po, "zbt_modify_Click", null, null);
        TypeInto(Get<FastDataListView>(po, "fdl1"), 1, "quantity_ok", "2");
        var tax = Get<DateTimePicker>(po, "dtp_tax");
        tax.Value = new DateTime(2025, 3, 10);
        Assert.Equal(new[] { $"'{key}' 저장!" }, Ui.Answer(() => Call(po, "zbt_ok_Click", null, null)));

        Assert.Equal("2025-03-10||", Scalar("SELECT CONCAT_WS('|',tax_date,payment_date,total_quantity) FROM t_order_purchase WHERE pkey=@key;", key));
        Assert.Equal("10,2", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY items_pkey) FROM t_warehousing WHERE pkey_sheet=@key;", key));
        Assert.Equal("60,2", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
    }

    [Fact]
    public void All_received_marks_every_line_and_the_save_posts_it()
    {
        Form po = Open("order_purchase");
        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        NewOrder(po, false, "10", "4");
        Assert.Equal("50,0", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));

        Pick(po, 0);
        Call(po, "zbt_modify_Click", null, null);
        Call(po, "zbt_completion_Click", null, null);
        Ui.Answer(() => Call(po, "zbt_ok_Click", null, null));

        Assert.Equal("OK", Scalar("SELECT total_quantity FROM t_order_purchase WHERE pkey=@key;", key));
        Assert.Equal("10,4", Scalar("SELECT GROUP_CONCAT(quantity_ok ORDER BY idx) FROM t_order_purchase_list;"));
        Assert.Equal("60,4", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
    }

    [Fact]
    public void Delete_removes_the_order_and_takes_its_receipt_out_of_stock()
    {
        Form po = Open("order_purchase");
        string key = DateTime.Now.ToString("yyyy/MM/dd") + "-1";
        NewOrder(po, true, "10", "4");

        Pick(po, 0);
        Assert.Equal(new[] { $"'{key}' 삭제하시겠습니까?" }, Ui.Answer(() => Call(po, "zbt_delete_Click", null, null), DialogResult.Yes));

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
        NewOrder(Open("order_purchase"), false, "20", "5");

        Form input = Open("order_input");
        Assert.False(Get<Button>(input, "bt_new").Visible);
        Assert.False(Get<Button>(input, "bt_delete").Visible);
        Pick(input, 0);
        Assert.Equal(key, Get<zTEXTBOX>(input, "ztb_pkey").T);

        Call(input, "zbt_modify_Click", null, null);
        var fdl1 = Get<FastDataListView>(input, "fdl1");
        TypeInto(fdl1, 0, "quantity_ok", "15");
        TypeInto(fdl1, 1, "quantity_ok", "5");
        Assert.Equal(new[] { $"'{key}' 저장!" }, Ui.Answer(() => Call(input, "zbt_ok_Click", null, null)));

        Assert.Equal("15,5", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY items_pkey) FROM t_warehousing WHERE pkey_sheet=@key;", key));
        Assert.Equal("65,5", Scalar("SELECT GROUP_CONCAT(quantity ORDER BY pkey) FROM t_items;"));
        Assert.Equal("", Scalar("SELECT total_quantity FROM t_order_purchase WHERE pkey=@key;", key));
    }

    [Fact]
    public void Print_previews_the_order_and_writes_it_as_pdf()
    {
        string dir = Path.Combine(Path.GetTempPath(), "test_buy_print");
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Directory.CreateDirectory(dir);
        Form po = Open("order_purchase");
        NewOrder(po, true, "10", "4");
        Pick(po, 0);
        Get<CheckBox>(po, "chk_price").Checked = true;
        // the program's paths (report, images, printer choice) are relative to the current folder
        string cwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = dir;

        string path = Path.Combine(dir, "발주서.pdf");
        try
        {
            Ui.Answer(() => Call(po, "zbt_print_Click", null, null), (Action<Form>)(f =>
            {
                var cb = (ComboBox)f.Controls.Find("cb_printer", true)[0];
                if (cb.SelectedIndex < 0) cb.SelectedIndex = 0;
                ((RadioButton)f.Controls.Find("rb_pdf", true)[0]).Checked = true;
                ((Button)f.Controls.Find("bt_print", true)[0]).PerformClick();
            }), path);
        }
        finally { Environment.CurrentDirectory = cwd; }

        string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(path));
        Assert.StartsWith("%PDF-", pdf);
        Assert.Contains("/Count 1", pdf);
        Directory.Delete(dir, true);
    }
}
