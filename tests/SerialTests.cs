using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// The service screens (serial numbers, A/S) as the program joins them: a database of the test's own
/// holding what a sign-up (approved, in this fixture only) and the master screens make, the session the
/// login sets, the main window and its menu; the screen is then driven through its own handlers.
/// </summary>
static class Svc
{
    const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    static frmMain main;

    /// <summary>A fresh database, the session, the main window, then the screen from the menu;
    /// seed (e.g. serials shipped on an invoice) runs before the screen first loads.</summary>
    public static T Open<T>(string db, string key, Action seed = null) where T : Form
    {
        TestDb.Open(db);
        zMARIADB.cmd("INSERT INTO t_my_company VALUES ('0','제조업','전자부품','','(주)테스트전자','123-45-67890','홍길동','True','제조','전자부품','서울시 강남구 1','02-123-4567','','me@example.com','20250101000000');");
        zMARIADB.cmd("INSERT INTO z_config VALUES ('0','TS');");
        zMARIADB.cmd("INSERT INTO t_staff (name,password,work_type,department,position,tel1,email,leave_date,allow_login) VALUES ('관리자','','','','대리','010-1111-2222','','','True');");
        zMARIADB.cmd("INSERT INTO t_customers VALUES ('C001','가나상사','111-11-11111','김대표','02-111-1111','박담당','010-3333-4444','park@ganada.kr','부산시 1','True','False','');");
        zMARIADB.cmd("INSERT INTO t_items_pkey (idx,name) VALUES (1,'부품'),(2,'제품');");
        zMARIADB.cmd("INSERT INTO t_items VALUES ('P001','부품','볼트 M8','M8x20','부품A','대한볼트','','','EA','100','100','150','10','','','','',''), " +
                     "('P002','부품','퓨즈 5A','5A','부품B','대한전기','','','EA','50','300','500','10','','','','',''), " +
                     "('G001','제품','제어기','CTL-100','완제품','테스트전자','','','SET','10','50000','80000','1','','','','','');");
        zMARIADB.cmd_read("SELECT * FROM t_staff WHERE name='관리자';");
        zzGlobal.dr_user = zMARIADB.dt.Rows[0];
        zzDB.Load_My_Company();
        seed?.Invoke();

        main = new frmMain();
        main.Show();
        Ui.Pump(100);
        return Menu<T>(key);
    }

    /// <summary>Opens (or returns to) a screen from the main menu.</summary>
    public static T Menu<T>(string key) where T : Form
    {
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

    public static void Call(Form f, string method, params object[] args) => f.GetType().GetMethod(method, any).Invoke(f, args);

    public static T Get<T>(Form f, string field) => (T)f.GetType().GetField(field, any).GetValue(f);

    /// <summary>A value typed in full into a lookup box, then the box is left (ztb_Text_Find).</summary>
    public static void Type(Form f, string box, string text)
    {
        Get<zTEXTBOX>(f, box).T = text;
        Call(f, "ztb_Text_Find", Get<zTEXTBOX>(f, box));
    }

    /// <summary>A click on a cell of a list, the text typed into its editor, Enter.</summary>
    public static void EditCell(FastDataListView dlv, int row, string column, string text)
    {
        System.Drawing.Rectangle b = dlv.GetItem(row).Bounds;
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

    public static DataTable Rows(string sql)
    {
        zMARIADB.cmd_read(sql);
        return zMARIADB.dt.Copy();
    }

    /// <summary>What frm_invoice's save writes for a serial shipped on an invoice.</summary>
    public static void Ship(string serial, string invoice, string customer)
    {
        zMARIADB.cmd($"INSERT INTO t_invoice (pkey,pkey_date,name,customers_pkey,customers_name,customers_registration,customers_resident,customers_tel,person_name,person_tel,customers_email,customers_address) " +
                     $"SELECT '{invoice}','2025-03-02','제어기 납품',pkey,name,registration,resident,tel,person_name,person_tel,person_email,address FROM t_customers WHERE pkey='{customer}';");
        zMARIADB.cmd($"UPDATE t_serial SET output_date='2025-03-02', output_sheet_mode='invoice', output_sheet='{invoice}', output_sheet_date='2025-03-02' WHERE serial='{serial}';");
    }
}

/// <summary>Serial numbers (일련번호, issue 12) through frm_serial's own handlers.</summary>
public class SerialTests : IDisposable
{
    const string db = "test_svc_serial";
    readonly frm_serial frm;
    readonly FastDataListView fdl1;
    static readonly string day = DateTime.Now.ToString("yyMMdd", System.Globalization.CultureInfo.InvariantCulture);

    public SerialTests()
    {
        frm = Svc.Open<frm_serial>(db, "serial");
        fdl1 = Svc.Get<FastDataListView>(frm, "fdl1");
    }
    public void Dispose() { Svc.Close(db); }

    // New, the item by its code, a quantity; returns the preview and the messages of 추가 (answered Yes)
    string[] Issue(string item, int qty, out string preview)
    {
        Svc.Click(frm, "zbt_new_Click", frm.bt_new);
        Svc.Type(frm, "ztb_items_pkey", item);
        Svc.Get<zTEXTBOX>(frm, "ztb_quantity").T = qty.ToString();
        preview = Svc.Get<zTEXTBOX>(frm, "ztb_serial_preview").T;
        return Ui.Answer(() => Svc.Click(frm, "bt_add_Click", Svc.Get<Button>(frm, "bt_add"))).ToArray();
    }

    static string[] Serials(DataTable dt) => dt.Rows.Cast<DataRow>().Select(r => r["serial"].ToString()).ToArray();

    [Fact]
    public void Issue_serials_continues_the_numbering_and_refuses_an_unknown_item()
    {
        string preview;
        string[] shown = Issue("G001", 3, out preview);
        Assert.Equal($"TS{day}-0001 ~ TS{day}-0003", preview);
        Assert.Equal(new[] { $"[G001] 제어기 (CTL-100)\n'TS{day}-0001 ~ TS{day}-0003'\n3건 발행하시겠습니까?" }, shown);
        Assert.Equal(new[] { $"TS{day}-0001", $"TS{day}-0002", $"TS{day}-0003" }, Serials(zzData.dt_serial_list));
        Assert.Equal($"TS{day}-0004 ~ TS{day}-0006", Svc.Get<zTEXTBOX>(frm, "ztb_serial_preview").T);

        Svc.Get<zTEXTBOX>(frm, "ztb_quantity").T = "2";
        Ui.Answer(() => Svc.Click(frm, "bt_add_Click", Svc.Get<Button>(frm, "bt_add")));
        Assert.Equal(new[] { "0001", "0002", "0003", "0004", "0005" },
                     Svc.Rows("SELECT serial_num FROM t_serial WHERE items_pkey='G001' AND serial_code='TS' ORDER BY serial").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        Svc.Click(frm, "zbt_cancel_Click", frm.bt_cancel);

        Assert.Equal(new[] { "품목코드가 존재하지 않습니다." }, Issue("X999", 1, out preview));
        Assert.Equal(5, Svc.Rows("SELECT * FROM t_serial").Rows.Count);
    }

    [Fact]
    public void Summary_counts_total_in_stock_and_shipped_after_an_invoice_ships_one()
    {
        string preview;
        Issue("G001", 3, out preview);
        Svc.Click(frm, "zbt_cancel_Click", frm.bt_cancel);
        DataRow row = zzData.dt_serial[0].Rows.Cast<DataRow>().Single();
        Assert.Equal(new[] { "G001", "3", "3", "0" }, new[] { row["items_pkey"], row["temp1"], row["temp2"], row["temp3"] });

        // an invoice ships one serial; back on the serial screen (Enter reloads it)
        Svc.Menu<frm_invoice>("invoice");
        Svc.Ship($"TS{day}-0002", "2025/03/02-1", "C001");
        Svc.Menu<frm_serial>("serial");
        Svc.Get<zTEXTBOX>(frm, "ztb_search").Focus();   // the user clicks into the screen
        Ui.Pump(100);
        row = zzData.dt_serial[0].Rows.Cast<DataRow>().Single();
        Assert.Equal(new[] { "3", "2", "1" }, new[] { row["temp1"], row["temp2"], row["temp3"] });
    }

    [Fact]
    public void Serial_prefix_typed_is_saved_to_z_config_and_used()
    {
        Svc.Click(frm, "zbt_new_Click", frm.bt_new);
        Svc.Get<zTEXTBOX>(frm, "ztb_serial_auto1").Text = "AB";
        Assert.Equal("AB", Svc.Rows("SELECT v1 FROM z_config WHERE pkey='0'").Rows[0][0]);
        Assert.Equal($"AB{day}-0001", Svc.Get<zTEXTBOX>(frm, "ztb_serial_preview").T);
    }

    [Fact]
    public void Delete_a_serial_number()
    {
        string preview;
        Issue("G001", 3, out preview);
        Svc.Click(frm, "zbt_cancel_Click", frm.bt_cancel);
        zDLV.dlv_Select(frm.dlv_sel, 0);   // the item in the summary
        Ui.Pump(100);
        Svc.Click(frm, "zbt_modify_Click", frm.bt_modify);
        zDLV.dlv_Select(fdl1, Serials(zzData.dt_serial_list).ToList().IndexOf($"TS{day}-0002"));
        Assert.Equal(new[] { $"'[TS{day}-0002]'를 삭제하시겠습니까?" }, Ui.Answer(() => Svc.Click(frm, "bt_del_Click", Svc.Get<Button>(frm, "bt_del"))));
        Assert.Equal(new[] { $"TS{day}-0001", $"TS{day}-0003" }, Serials(Svc.Rows("SELECT serial FROM t_serial ORDER BY serial")));
        Assert.Equal(2, zzData.dt_serial_list.Rows.Count);
    }
}
