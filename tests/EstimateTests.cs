using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// The sales screens as the program joins them: a database of the test's own holding what a sign-up
/// (approved, in this fixture only) and the master screens make, the session the login sets, the main
/// window and its menu. The screens are then driven through their own handlers.
/// </summary>
static class Sales
{
    const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    static frmMain main;

    public static T Open<T>(string db, string key) where T : Form
    {
        MySql.Data.MySqlClient.MySqlConnection.ClearAllPools();   // a pooled connection may still stand in the last test's dropped database
        TestDb.Open(db);
        zMARIADB.cmd("INSERT INTO t_my_company VALUES ('0','제조업','전자부품','','(주)테스트전자','123-45-67890','홍길동','True','제조','전자부품','서울시 강남구 1','02-123-4567','','me@example.com','20250101000000');");
        zMARIADB.cmd("INSERT INTO z_config VALUES ('0','TS');");
        zMARIADB.cmd("INSERT INTO t_staff (name,password,work_type,department,position,tel1,email,leave_date,allow_login) VALUES ('관리자','','','','대리','010-1111-2222','','','True');");
        zMARIADB.cmd("INSERT INTO t_customers VALUES ('C001','가나상사','111-11-11111','김대표','02-111-1111','박담당','010-3333-4444','park@ganada.kr','부산시 1','True','False','');");
        zMARIADB.cmd("INSERT INTO t_items_pkey (idx,name) VALUES (1,'부품'),(2,'제품');");
        zMARIADB.cmd("INSERT INTO t_items VALUES ('P001','부품','볼트 M8','M8x20','부품A','대한볼트','','','EA','100','100','150','10','','','','',''), " +
                     "('P002','부품','너트 M8','M8','부품B','대한볼트','','','EA','200','50','80','10','','','','',''), " +
                     "('G001','제품','제어기','CTL-100','완제품','테스트전자','','','SET','10','50000','80000','1','','','','','');");
        zMARIADB.cmd_read("SELECT * FROM t_staff WHERE name='관리자';");
        zzGlobal.dr_user = zMARIADB.dt.Rows[0];
        zzDB.Load_My_Company();

        main = new frmMain();
        main.Show();
        Ui.Pump(100);
        main.menu_Click(key);
        Ui.Pump(500);
        return (T)typeof(zzFormControls).GetField("form_" + key).GetValue(null);
    }

    public static void Close(string db)
    {
        main.Dispose();
        Ui.Pump(50);
        TestDb.Drop(db);
    }

    /// <summary>Runs a handler of the screen (public or private) as its control would.</summary>
    public static void Click(Form f, string handler, object sender = null)
    {
        f.GetType().GetMethod(handler, any).Invoke(f, new object[] { sender, EventArgs.Empty });
    }

    public static T Get<T>(Form f, string field) => (T)f.GetType().GetField(field, any).GetValue(f);

    /// <summary>A customer typed in full into the name box, then the box is left.</summary>
    public static void Customer(Form f, string name)
    {
        Get<zTEXTBOX>(f, "ztb_customers").T = name;
        f.GetType().GetMethod("ztb_Text_Find").Invoke(f, new object[] { Get<zTEXTBOX>(f, "ztb_customers") });
    }

    /// <summary>Picks rows of an item category tab and adds them with the add button.</summary>
    public static void AddItems(Form f, int tab, params int[] rows)
    {
        Get<TabControl>(f, "tabControl_Items").SelectedIndex = tab;
        zDLV.dlv_Select(Get<FastDataListView>(f, "dlv_sel_items"), rows);
        Click(f, "zbt_items_add_Click", Get<Button>(f, "bt_items_add"));
    }

    /// <summary>A click on a cell of a list, the text typed into its editor, Enter.</summary>
    public static void EditCell(FastDataListView dlv, int row, string column, string text)
    {
        Ui.Pump(30);
        Rectangle b = dlv.GetItem(row).Bounds;
        int x = b.X;
        foreach (ColumnHeader c in dlv.Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
        {
            if (((OLVColumn)c).Name == column) break;
            x += c.Width;
        }
        typeof(Control).GetMethod("OnMouseClick", any).Invoke(dlv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x + 3, b.Y + 3, 0) });
        TextBox editor = dlv.Controls.OfType<TextBox>().Single();
        editor.Text = text;
        typeof(Control).GetMethod("OnKeyDown", any).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
    }

    /// <summary>Selects rows of the screen's current document list (as a click or shift-click does).</summary>
    public static void SelectDocs(Form f, params int[] rows)
    {
        zDLV.dlv_Select(Get<FastDataListView>(f, "dlv_sel"), rows);
        Ui.Pump(50);
    }

    public static DataTable Rows(string sql)
    {
        zMARIADB.cmd_read(sql);
        return zMARIADB.dt.Copy();
    }
}

/// <summary>Estimates (견적서, issue 7) through frm_estimate's own handlers.</summary>
public class EstimateTests : IDisposable
{
    const string db = "test_sales_estimate";
    readonly frm_estimate frm;
    readonly FastDataListView fdl1;
    static string Today => DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

    public EstimateTests()
    {
        frm = Sales.Open<frm_estimate>(db, "estimate");
        fdl1 = Sales.Get<FastDataListView>(frm, "fdl1");
    }
    public void Dispose() { Sales.Close(db); }

    List<string> Save() => Ui.Answer(() => Sales.Click(frm, "zbt_ok_Click"));

    // New; two items of the category '부품' and one blank line; quantities and prices as typed in the list
    void NewLines()
    {
        Sales.Click(frm, "zbt_new_Click");
        Sales.AddItems(frm, 1, 0, 1);
        Sales.Click(frm, "zbt_add_Click", Sales.Get<Button>(frm, "bt_add"));
        Sales.EditCell(fdl1, 0, "quantity", "10");
        Sales.EditCell(fdl1, 1, "quantity", "20");
        Sales.EditCell(fdl1, 1, "price", "85");
        Sales.EditCell(fdl1, 2, "name", "설치비");
        Sales.EditCell(fdl1, 2, "quantity", "2");
        Sales.EditCell(fdl1, 2, "price", "1000");
    }

    string Create()
    {
        NewLines();
        Sales.Customer(frm, "가나상사");
        Save();
        Ui.Pump(100);   // the list selects the new estimate again
        return Sales.Get<zTEXTBOX>(frm, "ztb_pkey").T;
    }

    [Fact]
    public void Create_with_items_and_a_blank_line_refused_without_customer()
    {
        NewLines();
        Assert.Equal("총계: 5,200원", Sales.Get<Label>(frm, "lb_all_price").Text);   // 10x150 + 20x85 + 2x1,000

        Assert.Equal(new[] { "선택된 거래처가 없습니다.\n거래처를 선택하세요!" }, Save());
        Assert.Equal(0, Sales.Rows("SELECT * FROM t_estimate").Rows.Count);

        Sales.Customer(frm, "가나상사");
        Assert.Equal(new[] { $"'{Today}-1' 등록!" }, Save());

        DataRow head = Sales.Rows("SELECT * FROM t_estimate").Rows.Cast<DataRow>().Single();
        Assert.Equal($"{Today}-1", head["pkey"]);
        Assert.Equal("C001", head["customers_pkey"]);
        Assert.Equal("'볼트 M8' 외 2건", head["name"]);
        Assert.Equal("5,200", head["price"]);
        var lines = Sales.Rows("SELECT items_pkey, name, quantity, price, total_price FROM t_estimate_list ORDER BY idx").Rows.Cast<DataRow>()
            .Select(r => string.Join("|", r.ItemArray)).ToArray();
        Assert.Equal(new[] { "P001|볼트 M8|10|150|1,500", "P002|너트 M8|20|85|1,700", "|설치비|2|1,000|2,000" }, lines);
    }

    [Fact]
    public void Open_again_shows_header_and_lines_as_saved()
    {
        string key = Create();
        Sales.SelectDocs(frm);
        Assert.Equal("", Sales.Get<zTEXTBOX>(frm, "ztb_pkey").T);

        Sales.SelectDocs(frm, 0);
        Assert.Equal(key, Sales.Get<zTEXTBOX>(frm, "ztb_pkey").T);
        Assert.Equal("가나상사", Sales.Get<zTEXTBOX>(frm, "ztb_customers").T);
        Assert.Equal("park@ganada.kr", Sales.Get<zTEXTBOX>(frm, "ztb_customers_email").T);
        Assert.Equal(DateTime.Today, Sales.Get<DateTimePicker>(frm, "dtp_date").Value.Date);
        Assert.Equal(new[] { "10", "20", "2" }, zzData.dt_estimate_list.Rows.Cast<DataRow>().Select(r => r["quantity"].ToString()));
        Assert.Equal("총계: 5,200원", Sales.Get<Label>(frm, "lb_all_price").Text);
    }

    [Fact]
    public void Modify_a_line_and_the_date_saves_under_the_new_key()
    {
        string key = Create();
        Sales.SelectDocs(frm, 0);
        Sales.Click(frm, "zbt_modify_Click");
        Sales.EditCell(fdl1, 0, "quantity", "12");
        DateTime day = DateTime.Today.AddDays(-3);
        Sales.Get<DateTimePicker>(frm, "dtp_date").Value = day;
        string moved = day.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "-1";
        Assert.Equal(moved, Sales.Get<zTEXTBOX>(frm, "ztb_pkey").T);

        Assert.Equal(new[] { $"'{moved}' 저장!" }, Save());

        DataRow head = Sales.Rows("SELECT * FROM t_estimate").Rows.Cast<DataRow>().Single();
        Assert.Equal(moved, head["pkey"]);
        Assert.Equal(day.ToString("yyyy-MM-dd"), head["pkey_date"]);
        Assert.Equal("5,500", head["price"]);
        Assert.Equal(0, Sales.Rows($"SELECT * FROM t_estimate_list WHERE pkey='{key}'").Rows.Count);
        Assert.Equal("12", Sales.Rows($"SELECT quantity FROM t_estimate_list WHERE pkey='{moved}' AND idx=0").Rows[0][0]);
    }

    [Fact]
    public void Delete_two_after_the_confirmation()
    {
        string first = Create();
        Create();
        Sales.SelectDocs(frm, 0, 1);

        var shown = Ui.Answer(() => Sales.Click(frm, "zbt_delete_Click"), DialogResult.Yes);

        Assert.Single(shown);
        Assert.EndsWith("' 외 1건 삭제하시겠습니까?", shown[0]);
        Assert.Equal(0, Sales.Rows("SELECT * FROM t_estimate").Rows.Count);
        Assert.Equal(0, Sales.Rows("SELECT * FROM t_estimate_list").Rows.Count);
        Assert.Equal(0, zzData.dt_estimate[0].Rows.Count);
    }

    [Fact]
    public void Search_as_you_type_and_the_customer_screen_from_the_button()
    {
        Create();
        string second = Create();
        FastDataListView list = Sales.Get<FastDataListView>(frm, "dlv_sel");
        Assert.Equal(2, list.GetItemCount());

        Sales.Get<zTEXTBOX>(frm, "ztb_search").Text = second;
        Ui.Pump(100);
        Assert.Equal(1, list.GetItemCount());
        Sales.Get<zTEXTBOX>(frm, "ztb_search").Text = "";
        Ui.Pump(100);
        Assert.Equal(2, list.GetItemCount());

        Ui.Answer(() => Sales.Click(frm, "zbt_config_purchase_name_Click"), DialogResult.Yes);
        Assert.NotNull(zzFormControls.form_customers);
        Assert.Same(zzTabControls.manina_tab_customers, zzGlobal.tabcontrol.SelectedTab);
    }

    [Fact]
    public void Print_preview_then_pdf()
    {
        string key = Create();
        Sales.SelectDocs(frm, 0);
        string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), "test_sales_estimate_print");
        Directory.CreateDirectory(dir);
        Environment.CurrentDirectory = dir;
        try
        {
            string path = Path.Combine(dir, "견적서.pdf");
            Ui.Answer(() => Sales.Click(frm, "bt_print_Click"), (Action<Form>)(f =>
            {
                var printer = (ComboBox)f.Controls.Find("cb_printer", true)[0];
                printer.SelectedItem = printer.Items[printer.Items.Count - 1];
                ((RadioButton)f.Controls.Find("rb_pdf", true)[0]).Checked = true;
                ((Button)f.Controls.Find("bt_print", true)[0]).PerformClick();
            }), path);

            string pdf = File.ReadAllText(path);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("/Count 1", pdf);
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }
    }
}
