/*
 * Drives the material requirements screen, and the purchase order dialog it opens, through their
 * own handlers. The database is seeded with stock and bills of materials for G001 and G002. The
 * constructor keeps the screen's two lists: fdl1 holds the finished items and quantities, fdl2 the
 * sub-assemblies that can be exploded. NewRun builds the same run for each test, and Parts or the
 * SQL reads compare requirement, stock and shortage per part. Later tests save a run first, then
 * turn its shortages into purchase orders or print it to PDF.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>Material requirements (소요량 산출) through frm_mrp and frm_mrp_order's own handlers.</summary>
public class MrpTests : IDisposable
{
    const string db = "test_make_mrp";
    readonly frm_mrp frm;
    readonly FastDataListView fdl1, fdl2;
    /// <summary>
    /// Sheet keys are this date plus a running number.
    /// </summary>
    static string Today => DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

    public MrpTests()
    {
        frm = Erp.Open<frm_mrp>(db, "mrp", Seed.Production, Seed.BomG001, Seed.BomG002);
        fdl1 = Erp.Get<FastDataListView>(frm, "fdl1");
        fdl2 = Erp.Get<FastDataListView>(frm, "fdl2");
    }
    public void Dispose() { Erp.Close(db); }

    string[] Save() => Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click", "bt_ok")).ToArray();

    // the parts list: item, requirement, stock, shortage
    static string[] Parts() => zzData.dt_mrp_detail.Rows.Cast<DataRow>()
        .Select(r => $"{r["items_pkey"]}|{r["quantity"]}|{r["now_quantity"]}|{r["lack_quantity"]}").ToArray();

    // New: 제어기 x10 and 제어기 II x5; on the 세부항목 tab the sub-assembly 메인보드 PCB is ticked to explode it
    void NewRun()
    {
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        // Rows 0 and 1 of the picker are G001 and G002.
        Erp.Pick(frm.dlv_sel_items, 0, 1);
        Erp.Click(frm, "zbt_items_add_Click", "bt_items_add");
        Erp.EditCell(fdl1, 0, "quantity", "10");
        Erp.EditCell(fdl1, 1, "quantity", "5");
        Erp.Get<TabControl>(frm, "tabControl1").SelectedIndex = 1;
        Erp.Pick(fdl2, 0);
        // The handler is invoked directly with a two-click left-button event on the picked row.
        Erp.Call(frm, "fdl2_MouseDoubleClick", fdl2, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
    }

    [Fact]
    public void New_run_explodes_a_sub_assembly_shows_shortages_and_is_saved_modified_and_deleted()
    {
        Erp.Click(frm, "zbt_new_Click", "bt_new");
        // Saving with no item selected is refused.
        Assert.Equal(new[] { "선택된 품목이 없습니다. 품목을 선택하세요!" }, Save());

        NewRun();
        // 저항 3x10 + 2x(1x5), IC 1x10 + 1x5, 콘덴서 2x10 + 4x(1x5), 커넥터 2x5; 메인보드 itself is no longer needed
        Assert.Equal(new[] { "P001|40|100|0", "P003|15|5|-10", "P002|40|50|0", "P004|10|20|0" }, Parts());
        Assert.Equal(new[] { $"'{Today}-1' 등록!" }, Save());
        // The name is the first item plus the count of the others.
        Assert.Equal(new[] { $"{Today}-1|'제어기' 외 1건|관리자" }, Erp.Rows("SELECT pkey,name,user_name FROM t_mrp"));
        // Totals imply 50,000 per 제어기 (×10) and 60,000 per 제어기 II (×5).
        Assert.Equal(new[] { "G001|10|500,000", "G002|5|300,000" }, Erp.Rows("SELECT items_pkey,quantity,total_price FROM t_mrp_list ORDER BY idx"));
        // One S001 per 제어기 II gives 5 in all, ticked for explosion.
        Assert.Equal(new[] { "G002|S001|5|1|5|True" }, Erp.Rows("SELECT bom_pkey,items_pkey,list_quantity,quantity,total_quantity,chk FROM t_mrp_sub"));
        Assert.Equal(new[] { "P001|40|100|0", "P003|15|5|-10", "P002|40|50|0", "P004|10|20|0" },
            Erp.Rows("SELECT items_pkey,quantity,now_quantity,lack_quantity FROM t_mrp_detail ORDER BY idx"));

        Erp.Pick(frm.dlv_sel, 0);
        Erp.Click(frm, "zbt_modify_Click", "bt_modify");
        Erp.EditCell(fdl1, 1, "quantity", "3");
        Assert.Equal(new[] { $"'{Today}-1' 저장!" }, Save());
        // With 제어기 II at 3: 저항 30+2×3=36; IC 10+3=13, with shortage 5-13=-8; 콘덴서 20+4×3=32; 커넥터
        // 2×3=6.
        Assert.Equal(new[] { "P001|36|100|0", "P003|13|5|-8", "P002|32|50|0", "P004|6|20|0" },
            Erp.Rows("SELECT items_pkey,quantity,now_quantity,lack_quantity FROM t_mrp_detail ORDER BY idx"));

        Erp.Pick(frm.dlv_sel, 0);
        Assert.Equal(new[] { $"'{Today}-1' 삭제하시겠습니까?" }, Ui.Answer(() => Erp.Click(frm, "zbt_delete_Click", "bt_delete")));
        // Deletion removes the run's rows from all four tables.
        Assert.Empty(Erp.Rows("SELECT pkey FROM t_mrp UNION ALL SELECT mrp_pkey FROM t_mrp_list UNION ALL SELECT mrp_pkey FROM t_mrp_sub UNION ALL SELECT mrp_pkey FROM t_mrp_detail"));
    }

    [Fact]
    public void Shortages_become_one_purchase_order_per_supplier_under_the_mrp_tab()
    {
        NewRun();
        Save();
        Erp.Pick(frm.dlv_sel, 0);

        // 자재발주: the shortage (IC 10) is proposed; 저항 is ordered too (50), then 발주완료
        var shown = Ui.Answer(() => Erp.Click(frm, "zbt_order_purchase_Click", "bt_order_purchase"), (Action<Form>)(order =>
        {
            // Lets the dialog fill its list before reading it.
            Ui.Pump(200);
            var fdl = Erp.Get<FastDataListView>(order, "fdl");
            // Proposals follow the parts order P001, P003, P002, P004: only IC's shortage of 10 is
            // proposed.
            Assert.Equal(new[] { "0", "10", "0", "0" }, zzData.dt_mrp_order.Rows.Cast<DataRow>().Select(r => r["order_quantity"].ToString()));
            Erp.EditCell(fdl, 0, "order_quantity", "50");
            Erp.Click(order, "zbt_ok_Click", "bt_ok");
        }));
        Assert.Equal(new[] { "발주를 진행하시겠습니까?\n[구매관리]-[발주서]에서 확인이 가능합니다." }, shown);

        // One order per supplier, keyed -2 and -3 of today, both marked as coming from the
        // requirements run.
        Assert.Equal(new[] { $"{Today}-2|저항 10K|mrp|C001|가나상사|500", $"{Today}-3|IC MCU|mrp|C002|다라부품|30,000" },
            Erp.Rows("SELECT pkey,name,doc_mode,customers_pkey,customers_name,price FROM t_order_purchase ORDER BY pkey"));
        // Amounts are quantity × price: 50×10=500 and 10×3,000=30,000. Nothing is received yet.
        Assert.Equal(new[] { $"{Today}-2|P001|50||10|500", $"{Today}-3|P003|10||3,000|30,000" },
            Erp.Rows("SELECT pkey,items_pkey,quantity,quantity_ok,price,total_price FROM t_order_purchase_list ORDER BY pkey, idx"));
        Assert.Empty(Erp.Rows("SELECT * FROM t_warehousing"));

        zzFormControls.form_main.menu_Click("order_purchase");
        Ui.Pump(400);
        // The purchase order screen's third tab lists the run's orders, newest key first.
        Assert.Equal("소요량 발주", zzData.tab_order_purchase[2].Text);
        Assert.Equal(new[] { $"{Today}-3", $"{Today}-2" }, zzData.dt_order_purchase[2].Rows.Cast<DataRow>().Select(r => r["pkey"].ToString()));
    }

    [Fact]
    public void Print_previews_the_report_grouped_by_supplier_and_writes_a_pdf()
    {
        NewRun();
        Save();
        Erp.Pick(frm.dlv_sel, 0);
        // Supplier grouping and prices are switched on for the report.
        Erp.Get<CheckBox>(frm, "chk_buyer").Checked = true;
        Erp.Get<CheckBox>(frm, "chk_price").Checked = true;
        Erp.InFolder("test_make_mrp_print", dir =>
        {
            string path = Path.Combine(dir, $"소요량산출({Today.Replace("/", "")}-1).pdf");
            Assert.Equal(1, Erp.PrintToPdf(() => Erp.Click(frm, "zbt_print_Click", "bt_print"), path));
            string pdf = Erp.Pdf(path);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("/Count 1", pdf);
            // A single A4 landscape page: 841.89 by 595.28 points.
            Assert.Contains("/MediaBox [0 0 841.89 595.28]", pdf);
        });
    }
}
