/*
 * Drives the production screen through its own click handlers, in a database seeded with stock and
 * a bill of materials for G001 that the constructor opens and Dispose closes. The first test
 * follows one sheet through four steps: registration, completion, a refused second completion and
 * deletion. After each step it reads the stock and serial rows. The second test checks that saving
 * a new order leaves serial rows issued elsewhere without a sheet.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>Production (생산) through frm_made's own handlers.</summary>
public class MadeTests : IDisposable
{
    const string db = "test_make_made";
    readonly frm_made frm;

    public MadeTests() { frm = Erp.Open<frm_made>(db, "made", Seed.Production, Seed.BomG001); }
    public void Dispose() { Erp.Close(db); }

    /// <summary>
    /// Gives the finished item and its three parts as "pkey|quantity" rows in key order, the shape
    /// every stock assertion below compares against.
    /// </summary>
    static string[] Stock() => Erp.Rows("SELECT pkey, quantity FROM t_items WHERE pkey IN ('G001','P001','P002','P003') ORDER BY pkey");

    [Fact]
    public void Production_issues_the_parts_completion_stocks_the_product_with_serials_and_delete_restores()
    {
        // Sheet keys are today's date plus a running number, so the first sheet in a fresh
        // database ends in -1.
        string key = DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + "-1";
        // Serial numbers put the day, in yyMMdd form, after the TS prefix.
        string day = DateTime.Now.ToString("yyMMdd", CultureInfo.InvariantCulture);

        // New: 제어기 x2 (its BOM: 저항 3, IC 1, 콘덴서 2), 일련번호 자동부여 as New sets it
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        Assert.True(Erp.Get<CheckBox>(frm, "chk_serial").Checked);
        Erp.Pick(frm.dlv_sel_items, 0);
        Erp.Click(frm, "zbt_items_add_Click", "bt_items_add");
        // Two units on the first row, which multiplies every BOM line by two.
        Erp.EditCell(Erp.Get<FastDataListView>(frm, "fdl1"), 0, "quantity", "2");
        Assert.Equal(new[] { $"'{key}' 등록!" }, Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click", "bt_ok")));
        // Registering already issues the parts for two units: P001 100→94 (3×2), P002 50→46 (2×2),
        // P003 5→3 (1×2). G001 stays at 0 until completion.
        Assert.Equal(new[] { "G001|0", "P001|94", "P002|46", "P003|3" }, Stock());
        // No serials exist before completion, even with automatic numbering ticked.
        Assert.Empty(Erp.Rows("SELECT * FROM t_serial"));

        Erp.Pick(frm.dlv_sel, 0);
        Assert.Equal(new[] { "[생산완료]를 진행하시겠습니까?" }, Ui.Answer(() => Erp.Click(frm, "zbt_made_Click", "bt_made")));
        // Completion adds only the two finished units, and the parts are not issued a second time;
        // each unit gets one serial.
        Assert.Equal(new[] { "G001|2", "P001|94", "P002|46", "P003|3" }, Stock());
        Assert.Equal(new[] { $"G001|제어기|CTL|TS{day}-0001|made|{key}|{key}", $"G001|제어기|CTL|TS{day}-0002|made|{key}|{key}" },
            Erp.Rows("SELECT items_pkey,name,part_name,serial,input_sheet_mode,input_sheet,sheet FROM t_serial ORDER BY serial"));

        Erp.Pick(frm.dlv_sel, 0);
        Assert.Equal(new[] { "이미 '생산완료' 처리가 되었습니다." }, Ui.Answer(() => Erp.Click(frm, "zbt_made_Click", "bt_made")));
        // The refused completion issues no further serials.
        Assert.Equal(2, Erp.Rows("SELECT * FROM t_serial").Length);

        Erp.Pick(frm.dlv_sel, 0);
        Ui.Answer(() => Erp.Click(frm, "zbt_delete_Click", "bt_delete"));
        // Deletion returns the parts to their seeded stock of 100, 50 and 5 and takes G001 back to
        // 0.
        Assert.Equal(new[] { "G001|0", "P001|100", "P002|50", "P003|5" }, Stock());
        // The serials, the warehousing entry and every production row go with the sheet.
        Assert.Empty(Erp.Rows("SELECT serial FROM t_serial UNION ALL SELECT pkey FROM t_warehousing UNION ALL SELECT pkey FROM t_made " +
                               "UNION ALL SELECT made_pkey FROM t_made_list UNION ALL SELECT made_pkey FROM t_made_detail"));
    }

    [Fact]
    public void A_new_order_leaves_the_serials_issued_on_the_serial_screen()
    {
        // a batch issued on the serial screen has no sheet, as the original key of a new order
        zzDB.Insert_Serial("G002", "제어기 II", "CTL-200", "CTL2", "테스트전자", "", "", "", DateTime.Now, DateTime.Now, 2);
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        Erp.Pick(frm.dlv_sel_items, 0);
        Erp.Click(frm, "zbt_items_add_Click", "bt_items_add");
        Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click", "bt_ok"));
        // Both pre-issued rows keep their empty sheet, so the new order did not claim them.
        Assert.Equal(new[] { "G002|", "G002|" }, Erp.Rows("SELECT items_pkey, sheet FROM t_serial"));
    }
}
