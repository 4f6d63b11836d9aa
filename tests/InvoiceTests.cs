/*
 * Drives the invoice screen the same way the estimate tests do: each fact gets a fresh database
 * seeded with the sales rows, and Dispose closes it again. NewLines builds a two-line invoice for
 * buyer C001 through the screen's handlers and sets the shipped checkbox as asked; Create saves it
 * and returns its key. Stock and Ledger read t_items and t_warehousing back. This lets each fact
 * check how saving, modifying and deleting an invoice move item stock, the warehousing ledger and
 * serial numbers, alongside the saved header and lines.
 */
using System;
using System.Collections.Generic;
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

/// <summary>Invoices / delivery statements (거래명세서) through frm_invoice's own handlers.</summary>
public class InvoiceTests : IDisposable
{
    const string db = "test_sales_invoice";
    readonly frm_invoice frm;
    readonly FastDataListView fdl1;
    static string Today => DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);

    public InvoiceTests()
    {
        frm = Erp.Open<frm_invoice>(db, "invoice", Seed.Sales);
        fdl1 = Erp.Get<FastDataListView>(frm, "fdl1");
    }
    public void Dispose() { Erp.Close(db); }

    List<string> Save() => Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));

    /// <summary>
    /// Stored stock of one item, as text; for example "8" once two of the ten G001 have shipped.
    /// </summary>
    static string Stock(string item) => Erp.Table($"SELECT quantity FROM t_items WHERE pkey='{item}'").Rows[0][0].ToString();

    /// <summary>
    /// One string per ledger row, ordered by key: item, signed quantity, signed amount, mode and
    /// the sheet the row came from. A shipment out shows a negative quantity and a negative amount.
    /// </summary>
    static string[] Ledger() => Erp.Rows("SELECT items_pkey, quantity, `sum`, pkey_mode, pkey_sheet_mode, pkey_sheet FROM t_warehousing ORDER BY pkey");

    // New; buyer; 2 x 제어기 (G001, stock 10) and 5 x 볼트 M8 (P001, stock 100); '출고처리 완료' as given
    void NewLines(bool shipped)
    {
        Erp.Click(frm, "zbt_new_Click");
        Erp.Type(frm, "ztb_customers", "가나상사");
        // Category tab 0, rows 0 and 1, which the ledger shows to be G001 and P001.
        Erp.AddItems(frm, 0, 0, 1);
        Erp.EditCell(fdl1, 0, "quantity", "2");
        Erp.EditCell(fdl1, 1, "quantity", "5");
        Erp.Get<CheckBox>(frm, "chk_completion").Checked = shipped;
    }

    string Create(bool shipped)
    {
        NewLines(shipped);
        Save();
        Ui.Pump(100);   // the list selects the new invoice again
        return Erp.Get<zTEXTBOX>(frm, "ztb_pkey").T;
    }

    [Fact]
    public void Create_ships_the_items_out_of_stock_and_is_refused_without_items()
    {
        Erp.Click(frm, "zbt_new_Click");
        Erp.Type(frm, "ztb_customers", "가나상사");
        // An invoice with a customer but no lines is refused with a single message.
        Assert.Equal(new[] { "선택된 품목이 없습니다. 품목을 선택하세요!" }, Save());

        Erp.AddItems(frm, 0, 0, 1);
        Erp.EditCell(fdl1, 0, "quantity", "2");
        Erp.EditCell(fdl1, 1, "quantity", "5");
        Erp.Get<CheckBox>(frm, "chk_completion").Checked = true;
        Assert.Equal(new[] { $"'{Today}-1' 등록!" }, Save());

        // Shipped at save: G001 goes 10-2 = 8 and P001 goes 100-5 = 95. Ledger amounts are
        // quantity times sale price, -2x80,000 = -160,000 and -5x150 = -750, and their sizes add
        // up to the header price 160,750. total_quantity reads OK because every line shipped.
        Assert.Equal("8", Stock("G001"));
        Assert.Equal("95", Stock("P001"));
        Assert.Equal(new[] { $"G001|-2|-160,000|1|invoice|{Today}-1", $"P001|-5|-750|1|invoice|{Today}-1" }, Ledger());
        DataRow head = Erp.Table("SELECT * FROM t_invoice").Rows[0];
        Assert.Equal("C001", head["customers_pkey"]);
        Assert.Equal("160,750", head["price"]);
        Assert.Equal("OK", head["total_quantity"]);
    }

    [Fact]
    public void A_pending_estimate_becomes_an_invoice_and_leaves_the_pending_tab()
    {
        // an estimate as the estimate screen saves it
        zMARIADB.cmd("INSERT INTO t_estimate VALUES ('2025/03/04-1','2025-03-04','''제어기'' 외 1건','','','','','C001','가나상사','111-11-11111','김대표'," +
                     "'02-111-1111','박담당','010-3333-4444','park@ganada.kr','부산시 1','30일','현금','본사','','243,200','False','','관리자','010-1111-2222','','','','','OK');");
        // Its two lines are 3 of G001 at 80,000 and 40 of P002 at 80; 240,000 + 3,200 gives the
        // header's 243,200.
        zMARIADB.cmd("INSERT INTO t_estimate_list VALUES (NULL,'2025/03/04-1',0,'G001','제어기','CTL-100','완제품','테스트전자','SET','3','3','80,000','240,000','')," +
                     "(NULL,'2025/03/04-1',1,'P002','너트 M8','M8','부품B','대한볼트','EA','40','40','80','3,200','');");
        // Rows inserted straight into the tables only appear after the enter handler reloads. Tab
        // 1 then lists pending estimates, and row 0 is the one just inserted.
        Erp.Click(frm, "frm_Enter_Tick");   // the screen is entered again
        Erp.Get<TabControl>(frm, "tabControl").SelectedIndex = 1;
        Ui.Pump(50);
        Erp.Pick(frm.dlv_sel, 0);

        // Turns the selected estimate into a new invoice, carrying over its customer and lines.
        Erp.Click(frm, "zbt_invoice_Click");
        Assert.Equal("가나상사", Erp.Get<zTEXTBOX>(frm, "ztb_customers").T);
        Erp.Get<CheckBox>(frm, "chk_completion").Checked = true;
        Assert.Equal(new[] { $"'{Today}-1' 등록!" }, Save());

        // The estimate gets today's completion date, and its lines become invoice lines shipped in
        // full. G001 drops from 10 to 7, and the pending tab's cached table dt_invoice[1] no
        // longer holds the estimate.
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Erp.Table("SELECT completion_date FROM t_estimate").Rows[0][0]);
        Assert.Equal(new[] { "G001|3|3|240,000", "P002|40|40|3,200" }, Erp.Rows("SELECT items_pkey, quantity, quantity_ok, total_price FROM t_invoice_list ORDER BY idx"));
        Assert.Equal("7", Stock("G001"));
        Assert.Equal(0, zzData.dt_invoice[1].Rows.Count);
    }

    [Fact]
    public void All_lines_shipped_then_saved()
    {
        // Saved unshipped: stock stays at 10 and total_quantity stays empty.
        string key = Create(false);
        Assert.Equal("10", Stock("G001"));
        Assert.Equal("", Erp.Table("SELECT total_quantity FROM t_invoice").Rows[0][0]);

        Erp.Pick(frm.dlv_sel, 0);
        Erp.Click(frm, "zbt_modify_Click");
        // The completion button sets each line's shipped quantity to its ordered quantity (2|2 and
        // 5|5). The save then posts the stock and marks the header OK.
        Erp.Click(frm, "zbt_completion_Click");
        Assert.Equal(new[] { $"'{key}' 저장!" }, Save());

        Assert.Equal(new[] { "2|2", "5|5" }, Erp.Rows("SELECT quantity, quantity_ok FROM t_invoice_list ORDER BY idx"));
        Assert.Equal("OK", Erp.Table("SELECT total_quantity FROM t_invoice").Rows[0][0]);
        Assert.Equal("8", Stock("G001"));
        Assert.Equal("95", Stock("P001"));
    }

    [Fact]
    public void Two_serials_assigned_one_removed_the_saved_one_is_shipped()
    {
        // Three G001 serials, none shipped yet; frm_Enter_Tick reloads so the serial lists include
        // them.
        for (int i = 1; i <= 3; i++)
            zMARIADB.cmd($"INSERT INTO t_serial (pkey_date,items_pkey,name,standard,part_name,vender,serial,input_date,output_date,output_sheet_mode,output_sheet,output_sheet_date) " +
                         $"VALUES ('2025-03-04','G001','제어기','CTL-100','완제품','테스트전자','TS250304-000{i}','2025-03-04','','','','');");
        Erp.Click(frm, "frm_Enter_Tick");
        NewLines(true);
        Erp.Get<TabControl>(frm, "tabControl_List").SelectedIndex = 1;
        Ui.Pump(50);
        FastDataListView free = Erp.Get<FastDataListView>(frm, "fdl2"), chosen = Erp.Get<FastDataListView>(frm, "fdl3");
        Assert.Equal(3, free.GetItemCount());   // the first line's item, 제어기

        // The first two free serials move to the chosen list. Then row 1 of the chosen list is
        // removed, leaving only the first serial on the invoice.
        zDLV.dlv_Select(free, new[] { 0, 1 });
        Erp.Click(frm, "zbt_serial_add_Click", "bt_serial_add");
        zDLV.dlv_Select(chosen, new[] { 1 });
        Erp.Click(frm, "zbt_serial_del_Click", "bt_serial_del");
        Save();

        string key = $"{Today}-1";
        // Only the kept serial is tied to the invoice; the removed serial and the one never added
        // keep empty sheet fields.
        Assert.Equal(new[] { $"TS250304-0001|invoice|{key}", "TS250304-0002||", "TS250304-0003||" },
            Erp.Rows("SELECT serial, output_sheet_mode, output_sheet FROM t_serial ORDER BY serial"));
        // Clearing and reselecting the invoice reloads its serial list from the tables, which
        // proves the save kept just the one serial.
        Erp.Pick(frm.dlv_sel);
        Erp.Pick(frm.dlv_sel, 0);
        Assert.Equal(new[] { "TS250304-0001" }, zzData.dt_invoice_serial_list.Rows.Cast<DataRow>().Select(r => r["serial"].ToString()));
    }

    [Fact]
    public void Modify_reposts_the_stock()
    {
        // After Create(true), G001 stands at 8. The edit orders 4 but ships 3, and the save
        // replaces the earlier posting rather than adding to it. Stock becomes 10-3 = 7, the
        // ledger holds one G001 row of -3 and -3x80,000 = -240,000, and total_quantity empties
        // because 3 is less than 4.
        string key = Create(true);
        Erp.Pick(frm.dlv_sel, 0);
        Erp.Click(frm, "zbt_modify_Click");
        Erp.EditCell(fdl1, 0, "quantity", "4");
        Erp.EditCell(fdl1, 0, "quantity_ok", "3");
        Assert.Equal(new[] { $"'{key}' 저장!" }, Save());

        Assert.Equal("7", Stock("G001"));
        Assert.Equal("95", Stock("P001"));
        Assert.Equal(new[] { $"G001|-3|-240,000|1|invoice|{key}", $"P001|-5|-750|1|invoice|{key}" }, Ledger());
        Assert.Equal("", Erp.Table("SELECT total_quantity FROM t_invoice").Rows[0][0]);
    }

    [Fact]
    public void Delete_two_returns_the_stock_and_releases_the_serials()
    {
        string first = Create(true);
        Create(true);
        // A shipped serial tied to the first invoice. Two invoices shipping 2 each leave G001 at
        // 10-2-2 = 6.
        zMARIADB.cmd($"INSERT INTO t_serial (items_pkey,serial,output_date,output_sheet_mode,output_sheet,output_sheet_date) VALUES ('G001','TS250304-0001','2025-03-04','invoice','{first}','2025-03-04');");
        Assert.Equal("6", Stock("G001"));
        Erp.Pick(frm.dlv_sel, 0, 1);

        var shown = Ui.Answer(() => Erp.Click(frm, "zbt_delete_Click"), DialogResult.Yes);

        Assert.Single(shown);
        Assert.EndsWith("' 외 1건 삭제하시겠습니까?", shown[0]);
        // Deleting both returns every shipped unit (G001 to 10, P001 to 100) and removes their
        // ledger rows, headers and lines. It also clears the serial's output fields.
        Assert.Equal("10", Stock("G001"));
        Assert.Equal("100", Stock("P001"));
        Assert.Empty(Ledger());
        Assert.Equal(0, Erp.Table("SELECT * FROM t_invoice").Rows.Count + Erp.Table("SELECT * FROM t_invoice_list").Rows.Count);
        Assert.Equal("||", Erp.Rows("SELECT output_date, output_sheet_mode, output_sheet FROM t_serial")[0]);
    }

    [Fact]
    public void Print_preview_then_one_pdf_per_page()
    {
        Erp.Click(frm, "zbt_new_Click");
        Erp.Type(frm, "ztb_customers", "가나상사");
        // Each click appends a blank line; eleven lines at ten a page make two pages.
        for (int i = 0; i < 11; i++) Erp.Click(frm, "zbt_add_Click", "bt_add");   // 11 lines: 10 a page
        Save();
        Erp.Pick(frm.dlv_sel, 0);

        // The print handler reads ./IMG and ./zINI, so it runs inside a temporary folder of its
        // own. PrintToPdf returns the preview's page count, and the PDFs come out one per page,
        // with _p and the page number added to the chosen file name.
        Erp.InFolder("test_sales_invoice_print", dir =>
        {
            Assert.Equal(2, Erp.PrintToPdf(() => Erp.Click(frm, "zbt_print_Click"), Path.Combine(dir, "명세서.pdf")));
            Assert.Equal(new[] { "명세서_p1.pdf", "명세서_p2.pdf" }, Directory.GetFiles(dir, "*.pdf").Select(Path.GetFileName).OrderBy(n => n));
            foreach (string pdf in Directory.GetFiles(dir, "*.pdf"))
                Assert.StartsWith("%PDF-", Erp.Pdf(pdf));
        });
    }
}
