/*
 * Exercises the BOM editing screen and its notes/photo and Excel forms through their handlers,
 * over the production seed of seven items in the 전체 tab. Open starts the database with that seed
 * plus any extra SQL and opens the screen. Edit picks an item in the item list and switches to
 * editing, after which parts are added from the same list into fdl1. Bom reads one item's saved
 * t_bom lines as joined strings; saves, price updates, resets and Excel imports are all checked
 * that way, alongside the zzData.dt_bom_list table the screen reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>BOM (부품표) through frm_bom, frm_bom_etc and frm_bom_excel's own handlers.</summary>
public class BomTests : IDisposable
{
    /// <summary>
    /// Open assigns frm and fdl1 and must run first in every test.
    /// </summary>
    string db = "test_make_bom";
    frm_bom frm;
    FastDataListView fdl1;

    void Open(params string[] sql)
    {
        // The production seed runs before any extra SQL the test gives, so extra rows can refer to
        // seeded items.
        frm = Erp.Open<frm_bom>(db, "bom", sql.Prepend(Seed.Production).ToArray());
        fdl1 = Erp.Get<FastDataListView>(frm, "fdl1");
    }
    public void Dispose() { Erp.Close(db); }

    /// <summary>
    /// The item list of the selected category tab, used both to choose the BOM's own item and to
    /// pick parts to add.
    /// </summary>
    FastDataListView Items => frm.dlv_sel;
    /// <summary>
    /// Returns lines in idx order with quantity, price and total as stored, for example
    /// '1|P001|EA|R1,R2,R3|3|10|30'.
    /// </summary>
    static string[] Bom(string pkey) => Erp.Rows($"SELECT idx,items_pkey,unit,reference,quantity,price,total_price FROM t_bom WHERE bom_pkey='{pkey}' ORDER BY idx");

    // the item (rows of the 전체 tab: G001, G002, P001-P004, S001) picked, then BOM편집
    void Edit(int row)
    {
        Erp.Pick(Items, row);
        Erp.Click(frm, "zbt_modify_Click", "bt_modify");
    }

    [Fact]
    public void Edit_a_bom_refusing_the_item_itself_and_duplicates_then_save()
    {
        Open();
        Edit(0);

        Erp.Pick(Items, 0, 2, 3);   // 제어기 itself, 저항, 콘덴서
        // Picking rows 0, 2 and 3 tries to put G001 into its own BOM; only the item itself is
        // reported, and 저항 and 콘덴서 become fdl1 rows 0 and 1.
        Assert.Equal(new[] { "리스트 중복!\n--------------------\n'[G001] 제어기' (자신)" }, Ui.Answer(() => Erp.Click(frm, "zbt_items_add_Click", "bt_items_add")));
        Erp.Pick(Items, 2, 4);      // 저항 again, IC
        // 저항 is already a line and is reported, while IC becomes row 2.
        Assert.Equal(new[] { "리스트 중복!\n--------------------\n'[P001] 저항 10K'" }, Ui.Answer(() => Erp.Click(frm, "zbt_items_add_Click", "bt_items_add")));

        // The quantity follows from the count of comma-separated references.
        Erp.EditCell(fdl1, 0, "reference", "R1,R2,R3");   // three references: quantity 3
        Erp.EditCell(fdl1, 1, "quantity", "2");
        Erp.EditCell(fdl1, 2, "quantity", "1");
        Erp.EditCell(fdl1, 2, "price", "2900");
        Erp.Pick(fdl1, 2);
        // Moving row 2 up puts IC above 콘덴서, the order the saved idx values keep.
        Erp.Click(frm, "zbt_up_Click", "bt_up");
        Erp.Pick(Items, 5);
        Erp.Click(frm, "zbt_items_add_Click", "bt_items_add");
        Erp.Pick(fdl1, 3);
        // Row 5, P004, was added as row 3 and is removed again.
        Assert.Equal(new[] { "'[P004] 커넥터 4P'를 삭제하시겠습니까?" }, Ui.Answer(() => Erp.Click(frm, "zbt_del_Click", "bt_del")));
        // 3 × 10 + 1 × 2,900 + 2 × 20 = 2,970.
        Assert.Equal("총계: 2,970원", Erp.Get<Label>(frm, "lb_all_price").Text);

        Assert.Equal(new[] { "'[G001] 제어기' 저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click", "bt_ok")));
        Assert.Equal(new[] { "1|P001|EA|R1,R2,R3|3|10|30", "2|P003|EA||1|2,900|2,900", "3|P002|EA||2|20|40" }, Bom("G001"));
        Ui.Pump(200);   // the screen reloads and shows the saved BOM
        Assert.Equal(3, zzData.dt_bom_list.Rows.Count);
    }

    [Fact]
    public void Prices_update_from_the_item_master_and_reset_clears_the_bom()
    {
        Open(Seed.BomG001);
        // The update button picks up this new purchase price from the item master.
        zMARIADB.cmd("UPDATE t_items SET purchase='12' WHERE pkey='P001';");

        Edit(0);
        Erp.Click(frm, "zbt_update_Click", "bt_update");
        Assert.StartsWith("※ [", Erp.Get<Label>(frm, "lb_update").Text);
        // 3 × 12 = 36 replaces 30, so the total rises from 2,970 to 2,970 + 6 = 3,076.
        Assert.Equal("총계: 3,076원", Erp.Get<Label>(frm, "lb_all_price").Text);
        Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click", "bt_ok"));
        Assert.Equal("1|P001|EA|R1,R2,R3|3|12|36", Bom("G001")[0]);

        Erp.Pick(Items, 0);
        // With the item picked, delete asks whether to reset and then clears all its lines.
        Assert.Equal(new[] { "'[G001] 제어기' 초기화하시겠습니까?" }, Ui.Answer(() => Erp.Click(frm, "zbt_delete_Click", "bt_delete")));
        Assert.Empty(Bom("G001"));
        Assert.Equal(0, zzData.dt_bom_list.Rows.Count);
    }

    /// <summary>
    /// Writes a 400×300 PNG of one colour, so a shown image can be told apart by a single pixel.
    /// </summary>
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

    /// <summary>
    /// Reads the Image property by reflection from whatever control the name finds.
    /// </summary>
    static Image Shown(object f, string box) { object b = Erp.Get<object>(f, box); return (Image)b.GetType().GetProperty("Image").GetValue(b); }

    [Fact]
    public void Notes_and_four_photos_are_saved_and_show_again()
    {
        Open();
        Erp.InFolder("test_make_bom_photos", dir =>
        {
            Edit(0);
            Ui.Answer(() => Erp.Click(frm, "zbt_etc_Click", "bt_etc"), (Action<Form>)(etc =>
            {
                Erp.Get<zTEXTBOX>(etc, "ztb_txt").T = "납땜 주의";
                // The four file dialogs are answered with a to d in order, and then slot 3 is
                // cleared.
                foreach (string n in new[] { "1", "2", "3", "4" }) Erp.Click(etc, "zbt_img_load_Click", "zbt_img" + n + "_load");
                Erp.Click(etc, "zbt_img_delete_Click", "zbt_img3_delete");
                Erp.Click(etc, "bt_ok_Click");
            }), Png(dir, "a", Color.Red), Png(dir, "b", Color.Green), Png(dir, "c", Color.Blue), Png(dir, "d", Color.Orange));
        });

        // Slot n is stored with idx n - 1, so the cleared third slot leaves idx 0, 1 and 3.
        Assert.Equal(new[] { "G001|0", "G001|1", "G001|3" }, Erp.Rows("SELECT pkey, idx FROM t_items_files WHERE thumbnail IS NOT NULL AND image IS NOT NULL ORDER BY idx"));
        Assert.Equal(new[] { "납땜 주의" }, Erp.Rows("SELECT txt FROM t_items WHERE pkey='G001'"));

        Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click", "bt_ok"));   // 저장: the screen reloads
        // Picking another item and then G001 again makes the screen show G001's notes and photos
        // from the database.
        Erp.Pick(Items, 1);
        Erp.Pick(Items, 0);
        Assert.Equal("납땜 주의", Erp.Get<zTEXTBOX>(frm, "ztb_items_txt").T);
        Assert.NotNull(Shown(frm, "imgbox1"));
        Assert.NotNull(Shown(frm, "imgbox2"));
        Assert.Null(Shown(frm, "imgbox3"));
        // The centre pixel of slot 4 is orange, the colour of the fourth file loaded.
        Assert.Equal(Color.Orange.ToArgb(), new Bitmap(Shown(frm, "imgbox4")).GetPixel(200, 150).ToArgb());
    }

    [Fact]
    public void A_bom_exported_to_excel_is_imported_into_another_item()
    {
        Open(Seed.BomG001);
        Erp.InFolder("test_make_bom_excel", dir =>
        {
            Erp.Pick(Items, 0);
            string one = Path.Combine(dir, "bom.xlsx"), all = Path.Combine(dir, "all.xlsx");
            // The single BOM and the whole list are each written to the path given to the save
            // dialog.
            Assert.Equal(new[] { "저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_export_list_Click", "bt_export_list"), one));
            Assert.Equal(new[] { "저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_export_Click", "bt_export"), all));
            Assert.True(File.Exists(one) && File.Exists(all));

            Erp.Pick(Items, 1);
            // Item row 1, G002, is picked, and the import form's OK writes the file's three lines
            // under it.
            Assert.Equal(new[] { "3건 저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_import_Click", "bt_import"), one,
                (Action<Form>)(f => Erp.Click(f, "zbt_ok_Click"))));
        });

        // G002's lines match G001's line for line, including idx, prices and totals.
        Assert.Equal(Bom("G001"), Bom("G002"));
        Ui.Pump(200);   // the screen reloads and shows the imported BOM
        Assert.Equal(new[] { "G002|P001|저항 10K", "G002|P003|IC MCU", "G002|P002|콘덴서 1uF" },
            zzData.dt_bom_list.Rows.Cast<DataRow>().Select(r => $"{r["bom_pkey"]}|{r["items_pkey"]}|{r["name"]}"));
    }

    [Fact]
    public void The_all_boms_file_puts_each_bom_back_under_its_own_code()
    {
        Open(Seed.BomG001, Seed.BomG002);
        string[] g001 = Bom("G001"), s001 = Bom("S001");
        Erp.InFolder("test_make_bom_all", dir =>
        {
            string all = Path.Combine(dir, "all.xlsx");
            Ui.Answer(() => Erp.Click(frm, "zbt_export_Click", "bt_export"), all);
            zMARIADB.cmd("DELETE FROM t_bom WHERE bom_pkey IN ('G001','S001');");

            // Row 3 of the item list is P002.
            Erp.Pick(Items, 3);   // an item without a BOM is selected: the file names its own BOMs
            // The file brings back 8 lines, those of G001 and S001 together, and the picked item
            // gets none.
            Assert.Equal(new[] { "8건 저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_import_Click", "bt_import"), all,
                (Action<Form>)(f => Erp.Click(f, "zbt_ok_Click"))));
        });

        Assert.Equal(g001, Bom("G001"));
        Assert.Equal(s001, Bom("S001"));
        Assert.Empty(Bom("P002"));
    }

    [Fact]
    public void Print_previews_landscape_pages_of_26_lines_and_writes_a_pdf_per_page()
    {
        // Builds 30 lines with references X01 to X30, each with quantity 1 at a price of 10.
        var lines = Enumerable.Range(1, 30).Select(i => $"(NULL,'G001',{i},'X{i:00}','부품 {i}','','','','EA','','1','10','10','')");
        Open("INSERT INTO t_bom VALUES " + string.Join(",", lines) + ";");
        Erp.Pick(Items, 0);
        Erp.InFolder("test_make_bom_print", dir =>
        {
            // 30 lines at 26 per page give two pages, each written as its own PDF with _p1 or _p2
            // added to the given name.
            Assert.Equal(2, Erp.PrintToPdf(() => Erp.Click(frm, "zbt_print_Click", "bt_print"), Path.Combine(dir, "BOM(G001).pdf")));
            Assert.Equal(new[] { "BOM(G001)_p1.pdf", "BOM(G001)_p2.pdf" }, Directory.GetFiles(dir, "*.pdf").Select(Path.GetFileName).OrderBy(n => n));
            foreach (string pdf in Directory.GetFiles(dir, "*.pdf"))
            {
                Assert.StartsWith("%PDF-", Erp.Pdf(pdf));
                Assert.Contains("/MediaBox [0 0 841.89 595.28]", Erp.Pdf(pdf));   // A4 landscape
            }
        });
    }

    [Fact]
    public void F5_rebuilds_the_category_tabs_with_the_focus_in_a_list()
    {
        Open();
        Erp.Get<TabControl>(frm, "tabControl").SelectedIndex = 4;   // 기타, the last tab
        Items.Focus();
        Assert.True(Items.Focused);
        zMARIADB.cmd("DELETE FROM t_items_pkey WHERE name='반제품';");
        // Deleting 반제품 from t_items_pkey and pressing F5 must rebuild the tabs, even with the last
        // tab selected and a list focused, leaving four tabs.
        Erp.Key(frm, Keys.F5);
        Assert.Equal(new[] { "전체", "부품", "제품", "기타" }, Erp.Get<TabControl>(frm, "tabControl").TabPages.Cast<TabPage>().Select(t => t.Text));
    }
}
