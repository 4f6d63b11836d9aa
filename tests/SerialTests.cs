/*
 * Issues, lists, summarises and deletes serial numbers through the serial screen, on a database
 * seeded with Seed.Service. It checks both the screen's tables in zzData and t_serial itself.
 * Issue starts a new issue, reads the preview before adding, and returns the confirmation texts,
 * which are answered Yes. A serial is a prefix, the day as yyMMdd and a four-digit running number;
 * day uses the invariant culture.
 */
using System;
using System.Data;
using System.Linq;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>Serial numbers (일련번호) through frm_serial's own handlers.</summary>
public class SerialTests : IDisposable
{
    const string db = "test_svc_serial";
    readonly frm_serial frm;
    readonly FastDataListView fdl1;
    static readonly string day = DateTime.Now.ToString("yyMMdd", System.Globalization.CultureInfo.InvariantCulture);

    public SerialTests()
    {
        frm = Erp.Open<frm_serial>(db, "serial", Seed.Service);
        fdl1 = Erp.Get<FastDataListView>(frm, "fdl1");
    }
    public void Dispose() { Erp.Close(db); }

    // New, the item by its code, a quantity; returns the preview and the messages of 추가 (answered Yes)
    string[] Issue(string item, int qty, out string preview)
    {
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        Erp.Type(frm, "ztb_items_pkey", item);
        Erp.Get<zTEXTBOX>(frm, "ztb_quantity").T = qty.ToString();
        // The preview is read before the add, so it shows the range the add is about to issue.
        preview = Erp.Get<zTEXTBOX>(frm, "ztb_serial_preview").T;
        return Ui.Answer(() => Erp.Click(frm, "bt_add_Click", "bt_add")).ToArray();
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
        // After three are issued, the preview moves on to the next three because the quantity is
        // still 3.
        Assert.Equal($"TS{day}-0004 ~ TS{day}-0006", Erp.Get<zTEXTBOX>(frm, "ztb_serial_preview").T);

        Erp.Get<zTEXTBOX>(frm, "ztb_quantity").T = "2";
        Ui.Answer(() => Erp.Click(frm, "bt_add_Click", "bt_add"));
        // The second add continues at 0004, so five serials now exist.
        Assert.Equal(new[] { "0001", "0002", "0003", "0004", "0005" },
                     Erp.Rows("SELECT serial_num FROM t_serial WHERE items_pkey='G001' AND serial_code='TS' ORDER BY serial"));
        Erp.Click(frm, "zbt_cancel_Click", "bt_cancel");

        // An unknown item code gets only this message and issues nothing: the table still holds
        // five rows.
        Assert.Equal(new[] { "품목코드가 존재하지 않습니다." }, Issue("X999", 1, out preview));
        Assert.Equal(5, Erp.Table("SELECT * FROM t_serial").Rows.Count);
    }

    [Fact]
    public void Summary_counts_total_in_stock_and_shipped_after_an_invoice_ships_one()
    {
        string preview;
        Issue("G001", 3, out preview);
        Erp.Click(frm, "zbt_cancel_Click", "bt_cancel");
        DataRow row = zzData.dt_serial[0].Rows.Cast<DataRow>().Single();
        // temp1 to temp3 are the item's total, in-stock and shipped counts: 3 issued, 3 in stock,
        // none shipped.
        Assert.Equal(new[] { "G001", "3", "3", "0" }, new[] { row["items_pkey"], row["temp1"], row["temp2"], row["temp3"] });

        // an invoice ships one serial; back on the serial screen (Enter reloads it)
        Erp.Menu<frm_invoice>("invoice");
        Seed.Ship($"TS{day}-0002", "2025/03/02-1", "C001");
        Erp.Menu<frm_serial>("serial");
        // Focusing a control raises the screen's Enter, and the pump lets its reload run before
        // the summary is read: 3 total, 2 in stock, 1 shipped.
        Erp.Get<zTEXTBOX>(frm, "ztb_search").Focus();   // the user clicks into the screen
        Ui.Pump(100);
        row = zzData.dt_serial[0].Rows.Cast<DataRow>().Single();
        Assert.Equal(new[] { "3", "2", "1" }, new[] { row["temp1"], row["temp2"], row["temp3"] });
    }

    [Fact]
    public void Serial_prefix_typed_is_saved_to_z_config_and_used()
    {
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        Erp.Get<zTEXTBOX>(frm, "ztb_serial_auto1").Text = "AB";
        // Typing the prefix writes it to z_config at once, with no save, and the preview picks it
        // up.
        Assert.Equal("AB", Erp.Table("SELECT v1 FROM z_config WHERE pkey='0'").Rows[0][0]);
        Assert.Equal($"AB{day}-0001", Erp.Get<zTEXTBOX>(frm, "ztb_serial_preview").T);
    }

    [Fact]
    public void Delete_a_serial_number()
    {
        string preview;
        Issue("G001", 3, out preview);
        Erp.Click(frm, "zbt_cancel_Click", "bt_cancel");
        Erp.Pick(frm.dlv_sel, 0);   // the item in the summary
        Erp.Click(frm, "zbt_modify_Click", "bt_modify");
        // The list index of the second serial is looked up by its text.
        zDLV.dlv_Select(fdl1, Serials(zzData.dt_serial_list).ToList().IndexOf($"TS{day}-0002"));
        Assert.Equal(new[] { $"'[TS{day}-0002]'를 삭제하시겠습니까?" }, Ui.Answer(() => Erp.Click(frm, "bt_del_Click", "bt_del")));
        Assert.Equal(new[] { $"TS{day}-0001", $"TS{day}-0003" }, Serials(Erp.Table("SELECT serial FROM t_serial ORDER BY serial")));
        // The deletion reaches both t_serial and the list on screen.
        Assert.Equal(2, zzData.dt_serial_list.Rows.Count);
    }
}
