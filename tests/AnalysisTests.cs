/*
 * Checks the sales and purchase analysis screens against stock movement rows written straight into
 * t_warehousing. Each test seeds three customers and two items through Erp.Start, writes invoice
 * or purchase-order movements with Movement, and opens a screen through Erp.Menu. It then compares
 * the four tables the screen fills in zzData (by customer per month, by customer per year, by item
 * per month, by item per year) row by row. Rows and Headers flatten tables and list headers into
 * strings, so one assertion covers a whole table.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using MySql.Data.MySqlClient;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// Sales and purchase analysis: frm_sale_analyze and frm_order_analyze as the main
/// window opens them, over the stock movements invoices and received purchase orders write.
/// </summary>
public class AnalysisTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor creates and seeds this
    /// database before each test and Dispose closes it afterwards.
    /// </summary>
    const string db = "test_buy_analyze";
    /// <summary>
    /// Dates are built from the current year so that rows land in the this-year and last-year
    /// columns; in the yearly tables m1 is this year and m2 the year before.
    /// </summary>
    readonly int year = DateTime.Now.Year;

    public AnalysisTests()
    {
        Erp.Start(db,
            "INSERT INTO t_customers VALUES ('C001','한빛부품','','','','','','','','False','True','');",
            "INSERT INTO t_customers VALUES ('C002','대성전자','','','','','','','','True','True','');",
            "INSERT INTO t_customers VALUES ('C003','미래상사','','','','','','','','True','False','');",
            "INSERT INTO t_items VALUES ('I001','','저항 10k','1/4W','칩','R사','','','EA','0','100','150','','','','','','');",
            "INSERT INTO t_items VALUES ('I002','','콘덴서 100uF','25V','전해','C사','','','EA','0','250','400','','','','','','');");
    }
    public void Dispose() { Erp.Close(db); }

    // a stock movement line as the invoice ('1', out: quantity and sum negative) and the purchase
    // order ('0', in) write it, for a sheet of the given date
    static void Movement(string mode, string date, string customer, string item, int quantity, int price)
    {
        // An invoice ('1') stores quantity and sum negative: 10 × 150 becomes quantity -10 and sum
        // -1500, yet the sales analysis shows 1,500, while purchases stored positive show as
        // negative.
        int sign = mode == "1" ? -1 : 1;
        var cmd = new MySqlCommand("INSERT INTO t_warehousing VALUES (NULL,@date,@mode,@customer,'',@item,'','','','','EA',@quantity,@price,@sum,'','관리자',@sheet_mode,@sheet,@date,'','');",
            zMARIADB.database_conn);
        cmd.Parameters.AddWithValue("@date", date);
        cmd.Parameters.AddWithValue("@mode", mode);
        cmd.Parameters.AddWithValue("@customer", customer);
        cmd.Parameters.AddWithValue("@item", item);
        cmd.Parameters.AddWithValue("@quantity", zX_TO_X.chipher(quantity * sign));
        cmd.Parameters.AddWithValue("@price", price.ToString());
        cmd.Parameters.AddWithValue("@sum", zX_TO_X.chipher((double)(quantity * price * sign), 2));
        cmd.Parameters.AddWithValue("@sheet_mode", mode == "1" ? "invoice" : "order_purchase");
        // The sheet key is the date plus '-1', so movements on the same date share a sheet.
        cmd.Parameters.AddWithValue("@sheet", date + "-1");
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// Each row becomes the named columns' values joined with '|', so an assertion compares whole
    /// rows in table order.
    /// </summary>
    static string[] Rows(DataTable dt, params string[] columns) =>
        dt.Rows.Cast<DataRow>().Select(r => string.Join("|", columns.Select(c => r[c].ToString()))).ToArray();

    static string[] Headers(FastDataListView dlv) => dlv.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray();

    [Fact]
    public void Sales_by_customer_and_item_per_month_and_year_with_the_total_and_F5_reloads()
    {
        Movement("1", year + "-01-15", "C002", "I001", 10, 150);      //  1,500
        Movement("1", year + "-02-03", "C002", "I002", 5, 400);       //  2,000
        Movement("1", year + "-02-20", "C003", "I001", 20, 150);      //  3,000
        Movement("1", (year - 1) + "-06-10", "C003", "I002", 2, 400); //    800, last year
        Movement("0", year + "-01-05", "C001", "I001", 50, 100);      // a purchase: not a sale

        Form f = Erp.Menu<Form>("sale_analyze");

        // January is C002's 1,500, and February is 2,000 + 3,000 = 5,000, for a total of 6,500
        // that leaves out last year's 800 and the purchase. The [전체] row comes first, and
        // customers follow by total, largest first.
        Assert.Equal(new[] { "[전체]|1,500|5,000|0|6,500", "대성전자|1,500|2,000|0|3,500", "미래상사|0|3,000|0|3,000" },
            Rows(zzData.dt_sale_analyze[0], "name", "m1", "m2", "m3", "total"));
        // The yearly trace is this year 6,500 in m1 and last year 800 in m2; 미래상사 leads with 3,000
        // + 800 = 3,800.
        Assert.Equal(new[] { "[전체]|6,500|800|7,300", "미래상사|3,000|800|3,800", "대성전자|3,500|0|3,500" },
            Rows(zzData.dt_sale_analyze[1], "name", "m1", "m2", "total"));
        Assert.Equal(new[] { "[전체]|1,500|5,000|6,500", "저항 10k|1,500|3,000|4,500", "콘덴서 100uF|0|2,000|2,000" },
            Rows(zzData.dt_sale_analyze[2], "name", "m1", "m2", "total"));
        Assert.Equal(new[] { "[전체]|6,500|800|7,300", "저항 10k|4,500|0|4,500", "콘덴서 100uF|2,000|800|2,800" },
            Rows(zzData.dt_sale_analyze[3], "name", "m1", "m2", "total"));
        // the year columns are named after the years they hold, the empty older ones hidden
        Assert.Equal(new[] { "", "", "상호명", year + "년", (year - 1) + "년", "합계" }, Headers(zzDLV.dlv_sale_analyze[1]));
        // The fourth column of the monthly list, after the two unlabeled ones and the name, is
        // January.
        Assert.Equal("1월", Headers(zzDLV.dlv_sale_analyze[0])[3]);

        Movement("1", year + "-03-01", "C003", "I002", 3, 400);       //  1,200 more
        // F5 on the form reloads the data: the March 1,200 lifts 미래상사 to 4,200, ahead of 대성전자's
        // 3,500.
        Erp.Key(f, Keys.F5);
        Assert.Equal(new[] { "[전체]|1,500|5,000|1,200|7,700", "미래상사|0|3,000|1,200|4,200", "대성전자|1,500|2,000|0|3,500" },
            Rows(zzData.dt_sale_analyze[0], "name", "m1", "m2", "m3", "total"));
        // The reload refills the same DataTable the list is bound to rather than binding a new
        // one.
        Assert.Same(zzData.dt_sale_analyze[0], zzDLV.dlv_sale_analyze[0].DataSource);
    }

    [Fact]
    public void Purchases_by_supplier_and_item_per_month_and_year_with_the_total()
    {
        // January is C001's 3,000 and February is 1,250 + 500 = 1,750, for a total of 4,750;
        // yearly, last year holds C002's 1,000, for 5,750 in all.
        Movement("0", year + "-01-05", "C001", "I001", 30, 100);      //  3,000
        Movement("0", year + "-02-07", "C002", "I002", 5, 250);       //  1,250
        Movement("0", year + "-02-08", "C001", "I002", 2, 250);       //    500
        Movement("0", (year - 1) + "-09-09", "C002", "I001", 10, 100);//  1,000, last year
        Movement("1", year + "-01-15", "C002", "I001", 10, 150);      // a sale: not a purchase

        Erp.Menu<Form>("order_analyze");

        // purchases are shown as money going out, the largest first
        Assert.Equal(new[] { "[전체]|-3,000|-1,750|-4,750", "한빛부품|-3,000|-500|-3,500", "대성전자|0|-1,250|-1,250" },
            Rows(zzData.dt_order_analyze[0], "name", "m1", "m2", "total"));
        Assert.Equal(new[] { "[전체]|-4,750|-1,000|-5,750", "한빛부품|-3,500|0|-3,500", "대성전자|-1,250|-1,000|-2,250" },
            Rows(zzData.dt_order_analyze[1], "name", "m1", "m2", "total"));
        Assert.Equal(new[] { "[전체]|-3,000|-1,750|-4,750", "저항 10k|-3,000|0|-3,000", "콘덴서 100uF|0|-1,750|-1,750" },
            Rows(zzData.dt_order_analyze[2], "name", "m1", "m2", "total"));
        Assert.Equal(new[] { "[전체]|-4,750|-1,000|-5,750", "저항 10k|-3,000|-1,000|-4,000", "콘덴서 100uF|-1,750|0|-1,750" },
            Rows(zzData.dt_order_analyze[3], "name", "m1", "m2", "total"));
        Assert.Equal(new[] { "", "", "상호명", year + "년", (year - 1) + "년", "합계" }, Headers(zzDLV.dlv_order_analyze[1]));
    }
}
