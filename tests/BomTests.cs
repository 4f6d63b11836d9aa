using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// The production screens (BOM, MRP, production) as the program joins them: a database of the test's
/// own holding what a sign-up (approved, in this fixture only) and the master screens make, the
/// session the login sets, the main window and its menu; the screens are driven through their own
/// handlers. Items: parts P001-P004 (suppliers C001 가나상사, C002 다라부품), sub-assembly S001,
/// products G001, G002.
/// </summary>
static class Make
{
    const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    static frmMain main;

    public static T Open<T>(string db, string key, params string[] sql) where T : Form
    {
        TestDb.Open(db);
        zMARIADB.cmd("INSERT INTO t_my_company VALUES ('0','제조업','전자부품','','(주)테스트전자','123-45-67890','홍길동','True','제조','전자부품','서울시 1','02-123-4567','','me@example.com','20250101000000');");
        zMARIADB.cmd("INSERT INTO z_config VALUES ('0','TS');");
        zMARIADB.cmd("INSERT INTO t_staff (name,password,work_type,department,position,tel1,email,leave_date,allow_login) VALUES ('관리자','','','','대리','010-1111-2222','','','True');");
        zMARIADB.cmd("INSERT INTO t_customers VALUES ('C001','가나상사','111-11-11111','김대표','02-111-1111','박담당','010-3333-4444','','부산시 1','False','True',''), " +
                     "('C002','다라부품','222-22-22222','이대표','02-222-2222','최담당','010-5555-6666','','대구시 2','False','True','');");
        zMARIADB.cmd("INSERT INTO t_items_pkey (idx,name) VALUES (1,'부품'),(2,'반제품'),(3,'제품');");
        zMARIADB.cmd("INSERT INTO t_items VALUES " +
                     "('G001','제품','제어기','CTL-100','CTL','테스트전자','','','SET','0','50,000','80,000','1','','','','','')," +
                     "('G002','제품','제어기 II','CTL-200','CTL2','테스트전자','','','SET','0','60,000','90,000','1','','','','','')," +
                     "('P001','부품','저항 10K','0603','R10K','삼성','가나상사','C001','EA','100','10','15','10','','','','','')," +
                     "('P002','부품','콘덴서 1uF','0805','C1U','무라타','가나상사','C001','EA','50','20','30','10','','','','','')," +
                     "('P003','부품','IC MCU','QFP48','STM32','ST','다라부품','C002','EA','5','3,000','4,000','2','','','','','')," +
                     "('P004','부품','커넥터 4P','2.54','CN4','몰렉스','다라부품','C002','EA','20','150','200','5','','','','','')," +
                     "('S001','반제품','메인보드 PCB','100x80','PCB','테스트전자','','','EA','0','5,000','0','0','','','','','');");
        foreach (string s in sql) zMARIADB.cmd(s);
        zMARIADB.cmd_read("SELECT * FROM t_staff;");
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

    // BOM lines as the BOM screen saves them
    public const string BomG001 = "INSERT INTO t_bom VALUES (NULL,'G001',1,'P001','저항 10K','0603','R10K','삼성','EA','R1,R2,R3','3','10','30',''), " +
                                  "(NULL,'G001',2,'P003','IC MCU','QFP48','STM32','ST','EA','','1','3,000','3,000',''), " +
                                  "(NULL,'G001',3,'P002','콘덴서 1uF','0805','C1U','무라타','EA','','2','20','40','');";
    public const string BomG002 = "INSERT INTO t_bom VALUES (NULL,'G002',1,'S001','메인보드 PCB','100x80','PCB','테스트전자','EA','','1','5,000','5,000',''), " +
                                  "(NULL,'G002',2,'P003','IC MCU','QFP48','STM32','ST','EA','','1','3,000','3,000',''), " +
                                  "(NULL,'G002',3,'P004','커넥터 4P','2.54','CN4','몰렉스','EA','','2','150','300',''), " +
                                  "(NULL,'S001',1,'P001','저항 10K','0603','R10K','삼성','EA','','2','10','20',''), " +
                                  "(NULL,'S001',2,'P002','콘덴서 1uF','0805','C1U','무라타','EA','','4','20','80','');";

    /// <summary>Runs a handler of the screen (public or private) as its control would.</summary>
    public static object Call(object f, string handler, params object[] args) => f.GetType().GetMethod(handler, any).Invoke(f, args);
    public static void Click(Form f, string handler, string button = null) => Call(f, handler, button == null ? null : Get<object>(f, button), EventArgs.Empty);
    public static T Get<T>(object f, string field) => (T)f.GetType().GetField(field, any).GetValue(f);

    /// <summary>A click (or shift-click) on rows of a list.</summary>
    public static void Pick(FastDataListView dlv, params int[] rows)
    {
        zDLV.dlv_Select(dlv, rows);
        Ui.Pump(100);
    }

    /// <summary>A click on a cell (its row becomes the selected one), the text typed into its editor, Enter.</summary>
    public static void EditCell(FastDataListView dlv, int row, string column, string text)
    {
        Pick(dlv, row);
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

    public static string[] Rows(string sql)
    {
        zMARIADB.cmd_read(sql);
        return zMARIADB.dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
    }

    /// <summary>The preview answered with a PDF printer and PDF chosen, then the file name asked for.</summary>
    public static int PrintToPdf(Action print, string path)
    {
        int pages = 0;
        Ui.Answer(print, (Action<Form>)(f =>
        {
            pages = ((frmPrint_Preview)f).bitmap_page.Length;
            var printer = (ComboBox)f.Controls.Find("cb_printer", true)[0];
            printer.SelectedItem = printer.Items[printer.Items.Count - 1];
            ((RadioButton)f.Controls.Find("rb_pdf", true)[0]).Checked = true;
            ((Button)f.Controls.Find("bt_print", true)[0]).PerformClick();
        }), path);
        return pages;
    }

    /// <summary>A folder of the test's own as the current one (the print handlers read ./IMG, ./zINI).</summary>
    public static void InFolder(string name, Action<string> body)
    {
        string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), name);
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Directory.CreateDirectory(dir);
        Environment.CurrentDirectory = dir;
        try { body(dir); }
        finally
        {
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }
    }

    public static string Pdf(string path) => Encoding.ASCII.GetString(File.ReadAllBytes(path));
}

/// <summary>BOM (부품표, issue 10) through frm_bom, frm_bom_etc and frm_bom_excel's own handlers.</summary>
public class BomTests : IDisposable
{
    string db = "test_make_bom";
    frm_bom frm;
    FastDataListView fdl1;

    void Open(params string[] sql)
    {
        frm = Make.Open<frm_bom>(db, "bom", sql);
        fdl1 = Make.Get<FastDataListView>(frm, "fdl1");
    }
    public void Dispose() { Make.Close(db); }

    FastDataListView Items => frm.dlv_sel;
    static string[] Bom(string pkey) => Make.Rows($"SELECT idx,items_pkey,unit,reference,quantity,price,total_price FROM t_bom WHERE bom_pkey='{pkey}' ORDER BY idx");

    // the item (rows of the 전체 tab: G001, G002, P001-P004, S001) picked, then BOM편집
    void Edit(int row)
    {
        Make.Pick(Items, row);
        Make.Click(frm, "zbt_modify_Click", "bt_modify");
    }

    [Fact]
    public void Edit_a_bom_refusing_the_item_itself_and_duplicates_then_save()
    {
        Open();
        Edit(0);

        Make.Pick(Items, 0, 2, 3);   // 제어기 itself, 저항, 콘덴서
        Assert.Equal(new[] { "리스트 중복!\n--------------------\n'[G001] 제어기' (자신)" }, Ui.Answer(() => Make.Click(frm, "zbt_items_add_Click", "bt_items_add")));
        Make.Pick(Items, 2, 4);      // 저항 again, IC
        Assert.Equal(new[] { "리스트 중복!\n--------------------\n'[P001] 저항 10K'" }, Ui.Answer(() => Make.Click(frm, "zbt_items_add_Click", "bt_items_add")));

        Make.EditCell(fdl1, 0, "reference", "R1,R2,R3");   // three references: quantity 3
        Make.EditCell(fdl1, 1, "quantity", "2");
        Make.EditCell(fdl1, 2, "quantity", "1");
        Make.EditCell(fdl1, 2, "price", "2900");
        Make.Pick(fdl1, 2);
        Make.Click(frm, "zbt_up_Click", "bt_up");
        Make.Pick(Items, 5);
        Make.Click(frm, "zbt_items_add_Click", "bt_items_add");
        Make.Pick(fdl1, 3);
        Assert.Equal(new[] { "'[P004] 커넥터 4P'를 삭제하시겠습니까?" }, Ui.Answer(() => Make.Click(frm, "zbt_del_Click", "bt_del")));
        Assert.Equal("총계: 2,970원", Make.Get<Label>(frm, "lb_all_price").Text);

        Assert.Equal(new[] { "'[G001] 제어기' 저장!" }, Ui.Answer(() => Make.Click(frm, "zbt_ok_Click", "bt_ok")));
        Assert.Equal(new[] { "1|P001|EA|R1,R2,R3|3|10|30", "2|P003|EA||1|2,900|2,900", "3|P002|EA||2|20|40" }, Bom("G001"));
        Ui.Pump(200);   // the screen reloads and shows the saved BOM
        Assert.Equal(3, zzData.dt_bom_list.Rows.Count);
    }

    [Fact]
    public void Prices_update_from_the_item_master_and_reset_clears_the_bom()
    {
        Open(Make.BomG001);
        zMARIADB.cmd("UPDATE t_items SET purchase='12' WHERE pkey='P001';");

        Edit(0);
        Make.Click(frm, "zbt_update_Click", "bt_update");
        Assert.StartsWith("※ [", Make.Get<Label>(frm, "lb_update").Text);
        Assert.Equal("총계: 3,076원", Make.Get<Label>(frm, "lb_all_price").Text);
        Ui.Answer(() => Make.Click(frm, "zbt_ok_Click", "bt_ok"));
        Assert.Equal("1|P001|EA|R1,R2,R3|3|12|36", Bom("G001")[0]);

        Make.Pick(Items, 0);
        Assert.Equal(new[] { "'[G001] 제어기' 초기화하시겠습니까?" }, Ui.Answer(() => Make.Click(frm, "zbt_delete_Click", "bt_delete")));
        Assert.Empty(Bom("G001"));
        Assert.Equal(0, zzData.dt_bom_list.Rows.Count);
    }

    static string Png(string dir, string name, Color color)
    {
        string path = Path.Combine(dir, name + ".png");
        using (var b = new Bitmap(400, 300))
        {
            using (var g = Graphics.FromImage(b)) g.Clear(color);
            b.Save(path, ImageFormat.Png);
        }
        return path;
    }

    static Image Shown(object f, string box) { object b = Make.Get<object>(f, box); return (Image)b.GetType().GetProperty("Image").GetValue(b); }

    [Fact]
    public void Notes_and_four_photos_are_saved_and_show_again()
    {
        Open();
        Make.InFolder("test_make_bom_photos", dir =>
        {
            Edit(0);
            Ui.Answer(() => Make.Click(frm, "zbt_etc_Click", "bt_etc"), (Action<Form>)(etc =>
            {
                Make.Get<zTEXTBOX>(etc, "ztb_txt").T = "납땜 주의";
                foreach (string n in new[] { "1", "2", "3", "4" }) Make.Click(etc, "zbt_img_load_Click", "zbt_img" + n + "_load");
                Make.Click(etc, "zbt_img_delete_Click", "zbt_img3_delete");
                Make.Click(etc, "bt_ok_Click");
            }), Png(dir, "a", Color.Red), Png(dir, "b", Color.Green), Png(dir, "c", Color.Blue), Png(dir, "d", Color.Orange));
        });

        Assert.Equal(new[] { "G001|0", "G001|1", "G001|3" }, Make.Rows("SELECT pkey, idx FROM t_items_files WHERE thumbnail IS NOT NULL AND image IS NOT NULL ORDER BY idx"));
        Assert.Equal(new[] { "납땜 주의" }, Make.Rows("SELECT txt FROM t_items WHERE pkey='G001'"));

        Ui.Answer(() => Make.Click(frm, "zbt_ok_Click", "bt_ok"));   // 저장: the screen reloads
        Make.Pick(Items, 1);
        Make.Pick(Items, 0);
        Assert.Equal("납땜 주의", Make.Get<zTEXTBOX>(frm, "ztb_items_txt").T);
        Assert.NotNull(Shown(frm, "imgbox1"));
        Assert.NotNull(Shown(frm, "imgbox2"));
        Assert.Null(Shown(frm, "imgbox3"));
        Assert.Equal(Color.Orange.ToArgb(), new Bitmap(Shown(frm, "imgbox4")).GetPixel(200, 150).ToArgb());
    }

    [Fact]
    public void A_bom_exported_to_excel_is_imported_into_another_item()
    {
        Open(Make.BomG001);
        Make.InFolder("test_make_bom_excel", dir =>
        {
            Make.Pick(Items, 0);
            string one = Path.Combine(dir, "bom.xlsx"), all = Path.Combine(dir, "all.xlsx");
            Assert.Equal(new[] { "저장!" }, Ui.Answer(() => Make.Click(frm, "zbt_export_list_Click", "bt_export_list"), one));
            Assert.Equal(new[] { "저장!" }, Ui.Answer(() => Make.Click(frm, "zbt_export_Click", "bt_export"), all));
            Assert.True(File.Exists(one) && File.Exists(all));

            Make.Pick(Items, 1);
            Assert.Equal(new[] { "3건 저장!" }, Ui.Answer(() => Make.Click(frm, "zbt_import_Click", "bt_import"), one,
                (Action<Form>)(f => Make.Click(f, "zbt_ok_Click"))));
        });

        Assert.Equal(Bom("G001"), Bom("G002"));
        Ui.Pump(200);   // the screen reloads and shows the imported BOM
        Assert.Equal(new[] { "G002|P001|저항 10K", "G002|P003|IC MCU", "G002|P002|콘덴서 1uF" },
            zzData.dt_bom_list.Rows.Cast<DataRow>().Select(r => $"{r["bom_pkey"]}|{r["items_pkey"]}|{r["name"]}"));
    }

    [Fact]
    public void The_all_boms_file_puts_each_bom_back_under_its_own_code()
    {
        Open(Make.BomG001, Make.BomG002);
        string[] g001 = Bom("G001"), s001 = Bom("S001");
        Make.InFolder("test_make_bom_all", dir =>
        {
            string all = Path.Combine(dir, "all.xlsx");
            Ui.Answer(() => Make.Click(frm, "zbt_export_Click", "bt_export"), all);
            zMARIADB.cmd("DELETE FROM t_bom WHERE bom_pkey IN ('G001','S001');");

            Make.Pick(Items, 3);   // an item without a BOM is selected: the file names its own BOMs
            Assert.Equal(new[] { "8건 저장!" }, Ui.Answer(() => Make.Click(frm, "zbt_import_Click", "bt_import"), all,
                (Action<Form>)(f => Make.Click(f, "zbt_ok_Click"))));
        });

        Assert.Equal(g001, Bom("G001"));
        Assert.Equal(s001, Bom("S001"));
        Assert.Empty(Bom("P002"));
    }

    [Fact]
    public void Print_previews_landscape_pages_of_26_lines_and_writes_a_pdf_per_page()
    {
        var lines = Enumerable.Range(1, 30).Select(i => $"(NULL,'G001',{i},'X{i:00}','부품 {i}','','','','EA','','1','10','10','')");
        Open("INSERT INTO t_bom VALUES " + string.Join(",", lines) + ";");
        Make.Pick(Items, 0);
        Make.InFolder("test_make_bom_print", dir =>
        {
            Assert.Equal(2, Make.PrintToPdf(() => Make.Click(frm, "zbt_print_Click", "bt_print"), Path.Combine(dir, "BOM(G001).pdf")));
            Assert.Equal(new[] { "BOM(G001)_p1.pdf", "BOM(G001)_p2.pdf" }, Directory.GetFiles(dir, "*.pdf").Select(Path.GetFileName).OrderBy(n => n));
            foreach (string pdf in Directory.GetFiles(dir, "*.pdf"))
            {
                Assert.StartsWith("%PDF-", Make.Pdf(pdf));
                Assert.Contains("/MediaBox [0 0 841.89 595.28]", Make.Pdf(pdf));   // A4 landscape
            }
        });
    }
}
