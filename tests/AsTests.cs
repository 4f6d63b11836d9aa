/*
 * Drives the after-service case screen through its own button and cell handlers, over a service
 * seed with three issued serials, one of them shipped to a customer. The constructor also writes
 * two single-colour PNGs to the temp folder that the tests load as case photos, and Dispose
 * deletes them. Register performs the whole new-case sequence, and Save returns the messages the
 * OK click shows. Each test asserts on that message text, on t_as, t_as_list and t_as_files rows,
 * and on item stock read back with Stock. Stock is what shows that a case takes its parts out of
 * inventory and that modifying or deleting the case puts them back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Cyotek.Windows.Forms;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>After-service cases (A/S) through frm_as's own handlers.</summary>
public class AsTests : IDisposable
{
    const string db = "test_svc_as";
    readonly frm_as frm;
    readonly FastDataListView fdl1;
    readonly string photo1 = Path.Combine(Path.GetTempPath(), "test_svc_as_1.png");
    readonly string photo2 = Path.Combine(Path.GetTempPath(), "test_svc_as_2.png");

    public AsTests()
    {
        // three serials of 제어기 issued on 2025-03-01; the first shipped to 가나상사 on an invoice
        Erp.Start(db, Seed.Service);
        // Both date arguments are this day, and the last argument gives three serials; the ones
        // the tests type, TS250301-0001 and -0002, come from it.
        DateTime d = new DateTime(2025, 3, 1);
        zzDB.Insert_Serial("G001", "제어기", "CTL-100", "완제품", "테스트전자", "", "", "", d, d, 3);
        Seed.Ship("TS250301-0001", "2025/03/02-1", "C001");
        frm = Erp.Menu<frm_as>("as");
        fdl1 = Erp.Get<FastDataListView>(frm, "fdl1");
        // Two 640×480 images, each filled with one colour.
        foreach (var (path, color) in new[] { (photo1, Color.SkyBlue), (photo2, Color.Orange) })
            using (Bitmap b = new Bitmap(640, 480))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(color);
                b.Save(path, ImageFormat.Png);
            }
    }
    public void Dispose()
    {
        Erp.Close(db);
        File.Delete(photo1);
        File.Delete(photo2);
    }

    zTEXTBOX Box(string name) => Erp.Get<zTEXTBOX>(frm, name);
    /// <summary>
    /// Ui.Answer clicks OK and collects, in order, each message box the click raises.
    /// </summary>
    string[] Save() => Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click", "bt_ok")).ToArray();
    /// <summary>
    /// Reads the quantity column of t_items as text; this is the stock that a case changes.
    /// </summary>
    static string Stock(string item) => Erp.Table($"SELECT quantity FROM t_items WHERE pkey='{item}'").Rows[0][0].ToString();
    static int Count(string sql) => Erp.Table(sql).Rows.Count;

    // New, the serial typed, intake text, parts (item, quantity), photos; returns the save's messages
    string[] Register(string serial, string intake, (string item, string qty)[] parts, params string[] photos)
    {
        // New clears the form; typing the serial then fills the product and customer from its
        // invoice, as the first test checks.
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        Erp.Type(frm, "ztb_serial", serial);
        Box("ztb_repair_name").T = intake;
        Box("ztb_repair_txt").T = "퓨즈 교체, 볼트 보강";
        for (int i = 0; i < parts.Length; i++)
        {
            // Searching a part code adds it as the next fdl1 row, so part i is edited at row i.
            Erp.Type(frm, "ztb_repair_search", parts[i].item);
            Erp.EditCell(fdl1, i, "quantity", parts[i].qty);
        }
        Erp.Get<DateTimePicker>(frm, "dtp_repair").Value = new DateTime(2025, 3, 5);
        for (int i = 0; i < photos.Length; i++)
            Ui.Answer(() => Erp.Click(frm, "zbt_img_load_Click", "zbt_img" + (i + 1) + "_load"), photos[i]);
        return Save();
    }

    [Fact]
    public void Register_a_case_fills_from_the_invoice_and_takes_the_parts_out_of_stock()
    {
        // an unshipped serial: no customer to take
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        Erp.Type(frm, "ztb_serial", "TS250301-0002");
        Box("ztb_repair_name").T = "전원 불량";
        // The unshipped serial has no invoice, so no customer is filled in and the save is
        // refused.
        Assert.Equal(new[] { "선택된 거래처가 없습니다.\n거래처를 선택하세요!" }, Save());
        Erp.Click(frm, "zbt_cancel_Click", "bt_cancel");

        // the shipped serial: product and customer from its invoice
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        Erp.Type(frm, "ztb_serial", "TS250301-0001");
        Assert.Equal(new[] { "G001", "제어기", "C001", "가나상사", "박담당" },
                     new[] { Box("ztb_items_pkey").T, Box("ztb_name").T, Box("ztb_customers_pkey").T, Box("ztb_customers").T, Box("ztb_person_name").T });
        // The intake text was not typed this time, so the save is refused for that.
        Assert.Equal(new[] { "접수 내용을 입력해주세요." }, Save());
        Erp.Click(frm, "zbt_cancel_Click", "bt_cancel");

        // A new case key is today's date in yyyy/MM/dd plus '-1' for the day's first case; the
        // invariant culture keeps the separators as slashes.
        string pkey = DateTime.Now.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + "-1";
        Assert.Equal(new[] { $"'{pkey}' 등록!" }, Register("TS250301-0001", "전원 불량", new[] { ("P001", "4"), ("P002", "2") }, photo1, photo2));
        DataRow c = Erp.Table("SELECT * FROM t_as").Rows.Cast<DataRow>().Single();
        Assert.Equal(new object[] { pkey, "TS250301-0001", "G001", "C001", "가나상사", "전원 불량", "2025-03-05", "1,600", "True" },
                     new[] { c["pkey"], c["serial"], c["items_pkey"], c["customers_pkey"], c["customers_name"], c["repair_name"], c["repair_date"], c["price"], c["chk_warehousing"] });
        Assert.Equal(2, Count("SELECT * FROM t_as_list"));
        Assert.Equal(2, Count("SELECT * FROM t_as_files WHERE thumbnail IS NOT NULL AND image IS NOT NULL"));
        // Stock drops by the parts used: P001 goes 100 - 4 = 96 and P002 goes 50 - 2 = 48. The
        // delete test shows these starting values coming back.
        Assert.Equal(new[] { "96", "48" }, new[] { Stock("P001"), Stock("P002") });
    }

    [Fact]
    public void Customer_picked_from_the_list_by_a_code_holding_a_quote()
    {
        // The doubled quote in the SQL stores the code O'NEIL.
        zMARIADB.cmd("INSERT INTO t_customers VALUES ('O''NEIL','오닐상사','','','02-999-9999','','','','','True','False','');");
        // Re-entering the screen reloads the customer list, so the new customer can be found.
        Erp.Click(frm, "frm_Enter_Tick");   // the screen is entered again
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        ListBox list = Erp.Get<ListBox>(frm, "listbox_customers");
        list.Items.Add(zzData.dt_public_customers.Select("org_name='오닐상사'")[0]["name"]);
        list.SelectedIndex = list.Items.Count - 1;
        // ztb_Text_Find, given the list, takes its selected name and fills code, name and phone
        // from it.
        Erp.Call(frm, "ztb_Text_Find", list);

        Assert.Equal(new[] { "O'NEIL", "오닐상사", "02-999-9999" }, new[] { Box("ztb_customers_pkey").T, Box("ztb_customers").T, Box("ztb_customers_tel").T });
    }

    [Fact]
    public void Open_modify_and_delete_cases_repost_and_restore_stock()
    {
        Register("TS250301-0001", "전원 불량", new[] { ("P001", "4"), ("P002", "2") }, photo1, photo2);

        // open it again: its photos, the full image on a click
        Erp.Pick(frm.dlv_sel, 0);
        string first = Box("ztb_pkey").T;
        ImageBox img1 = Erp.Get<ImageBox>(frm, "imgbox1");
        Assert.NotNull(Erp.Get<ImageBox>(frm, "imgbox2").Image);
        Size full = Size.Empty;
        // The image click opens frmImgBox with the full image; the callback records its size and
        // closes the form, and that size must be wider than the thumbnail in imgbox1.
        Ui.Answer(() => Erp.Click(frm, "zbt_img_Click", "imgbox1"), (Action<Form>)(f => { full = ((frmImgBox)f).img.Size; f.Close(); }));
        Assert.True(full.Width > img1.Image.Width);

        // modify: 4 bolts become 3, stock is posted again
        Erp.Click(frm, "zbt_modify_Click", "bt_modify");
        Erp.EditCell(fdl1, 0, "quantity", "3");
        Assert.Equal(new[] { $"'{first}' 저장!" }, Save());
        // Modify replaces the case's earlier movement instead of adding to it: P001 becomes 100 -
        // 3 = 97, not 96 - 3 = 93.
        Assert.Equal(new[] { "97", "48" }, new[] { Stock("P001"), Stock("P002") });
        Assert.Equal(2, Count("SELECT * FROM t_as_files WHERE image IS NOT NULL"));

        // a second case after viewing the first: it starts with no photos
        Register("TS250301-0001", "소음", new[] { ("P002", "1") });
        // Any t_as_files row under another key would mean photos carried over from the case viewed
        // before.
        Assert.Equal(0, Count($"SELECT * FROM t_as_files WHERE pkey<>'{first}'"));
        Assert.Equal("47", Stock("P002"));

        // delete both
        Erp.Pick(frm.dlv_sel, 0, 1);
        // With two cases picked, the prompt names one key and counts the rest as one more.
        Assert.Equal(new[] { $"'[{Box("ztb_pkey").T}]' 외 1건 삭제하시겠습니까?" },
                     Ui.Answer(() => Erp.Click(frm, "zbt_delete_Click", "bt_delete")));
        // Deleting restores the parts of both cases: P001 becomes 97 + 3 = 100, and P002 becomes
        // 47 + 1 + 2 = 50.
        Assert.Equal(new[] { "100", "50" }, new[] { Stock("P001"), Stock("P002") });
        // Every case row is gone, and so are the stock movements the cases wrote.
        Assert.Equal(0, Count("SELECT * FROM t_as") + Count("SELECT * FROM t_as_list") + Count("SELECT * FROM t_as_files") + Count("SELECT * FROM t_warehousing"));
        Assert.Empty(zzData.dt_as[0].Rows);
    }
}
