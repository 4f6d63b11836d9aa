/*
 * Shows sales totals in four grid tabs: per customer by month of the current year, per customer by
 * year over the current year and the eleven before it, and the same two views per item. DataUpdate
 * builds the four tables from the shared zzData customer, item and warehousing tables, plus a
 * query for warehousing rows that have no item key. tabControl_Data binds those tables to
 * FastDataListView grids kept in zzDLV, creating tabs and grids only on first use. Data is
 * reloaded through zzDB.Load_Sale_Analyze on first show, on each later Enter (deferred by a
 * one-millisecond timer), and on F5.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

using Lib;

using BrightIdeasSoftware;
using Cyotek.Windows.Forms;

namespace ralroLin
{
    public partial class frm_sale_analyze : Form
    {

        public Button bt_new;
        GroupBox gbox;
        public TabControl tabControl;

        /// <summary>
        /// Defers the reload that follows Enter to a later message-loop tick; frm_Enter_Tick stops
        /// it after one run, so each Enter reloads once.
        /// </summary>
        Timer timer_enter = new Timer();

        public frm_sale_analyze()
        {
            InitializeComponent();
            init_controls();
        }
        public void init_controls()
        {
            DoubleBuffered = true;

            // Publishes this form's TabControl through the shared zzTabControls holder so code
            // outside the form can reach it.
            zzTabControls.tabControl_sale_analyze = tabControl;

            timer_enter.Interval = 1;
            timer_enter.Tick += frm_Enter_Tick;
        }
        /// <summary>
        /// The first load happens here. Enter is subscribed only afterwards, so the initial display
        /// is not loaded a second time by an Enter event.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            zzDB.Load_Sale_Analyze();
            tabControl_Data();
            Enter += frm_Enter;
        }

        private void frm_Enter(object sender, EventArgs e)
        {
            timer_enter.Start();
        }
        /// <summary>
        /// Runs once per Enter: it reloads, rebuilds the tables, then stops the timer. Because Stop
        /// comes after the reload, a slow reload still triggers only one tick.
        /// </summary>
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            zzDB.Load_Sale_Analyze();
            tabControl_Data();
            timer_enter.Stop();
        }

        /// <summary>
        /// Detaches this form's page from the global tab strip and repaints only the rectangle
        /// stored in zzGlobal.rect_tab_Invalidate. It is also called with null arguments from
        /// Ctrl+W.
        /// </summary>
        public void zbt_close_Click(object sender, EventArgs e)
        {
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_sale_analyze);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        /// <summary>
        /// Sets headers, widths and alignment for each grid. The array order must match
        /// tabControl_Data: 0 is monthly by customer, 1 is yearly by customer, 2 is monthly by
        /// item, 3 is yearly by item. Columns follow the schema built in DataUpdate.
        /// </summary>
        public void dlv_Init(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                // Returns from the whole method, not just this grid, so any grid after an unbound
                // one is left uninitialised.
                if (dlv[i].DataSource == null) return;
                // The grid stays hidden while its columns are reworked and is shown again once
                // RebuildColumns and the selection clear have run.
                dlv[i].Visible = false;

                zDLV.dlv_Init(dlv[i]);

                    // Columns 6 and up hold the twelve period values, the total and total_double,
                    // so they are right-aligned as numbers.
                    for (int j = 6; j < zDLV.dlv_ColumnsCount(dlv[i]); j++) dlv[i].AllColumns[j].TextAlign = HorizontalAlignment.Right;

                zDLV.col_Init(dlv[i], 0, "", 0);
                zDLV.col_Init(dlv[i], 1, "", 45);
                zDLV.col_Init(dlv[i], 2, null, 70, false);

                if (i == 0)
                {
                    zDLV.col_Init(dlv[i], 3, "상호명", 220);
                    // Customer rows leave standard (4) and vender (5) empty, so the customer tabs
                    // call the false form of col_Init for them.
                    zDLV.col_Init(dlv[i], 4, false);
                    zDLV.col_Init(dlv[i], 5, false);
                    for (int j = 0; j < 12; j++) zDLV.col_Init(dlv[i], 6 + j, (j + 1) + "월", 110);
                }
                else if(i == 1)
                {
                    zDLV.col_Init(dlv[i], 3, "상호명", 220);
                    zDLV.col_Init(dlv[i], 4, false);
                    zDLV.col_Init(dlv[i], 5, false);
                    // Header j counts back from the current year: 6 is this year, 7 is last year,
                    // and so on up to 17. This matches DataUpdate, where column m(i+1) collects
                    // year now minus i.
                    for (int j = 0; j < 12; j++) zDLV.col_Init(dlv[i], 6 + j, DateTime.Now.AddYears(j * -1).ToString("yyyy") + "년", 110);
                    // Row 0 is the "[전체]" total row that DataUpdate inserts at the top, so these
                    // checks read the column totals.
                    DataRow dr = zzData.dt_sale_analyze[1].Rows[0];
                    // Walks from the oldest year (column 17) toward the newest and calls col_Init
                    // with false while the total cell reads "0". It stops at the first non-zero
                    // year. Since j stops at 10, column 6, the current year, is never included.
                    for (int j = 0; j < 11; j++)
                    {
                        if(dr[17 - j].ToString() == "0") zDLV.col_Init(dlv[i], 17 - j, false);
                        else break;
                    }
                    
                }
                else if (i == 2)
                {
                    zDLV.col_Init(dlv[i], 3, "품목명", 220);
                    zDLV.col_Init(dlv[i], 4, "규격", 120);
                    zDLV.col_Init(dlv[i], 5, "제조사", 80);
                    for (int j = 0; j < 12; j++) zDLV.col_Init(dlv[i], 6 + j, (j + 1) + "월", 90);
                }
                else if (i == 3)
                {
                    zDLV.col_Init(dlv[i], 3, "품목명", 220);
                    zDLV.col_Init(dlv[i], 4, "규격", 120);
                    zDLV.col_Init(dlv[i], 5, "제조사", 80);
                    for (int j = 0; j < 12; j++) zDLV.col_Init(dlv[i], 6 + j, DateTime.Now.AddYears(j * -1).ToString("yyyy") + "년", 90);
                    // Same trailing-year check as the yearly customer tab, applied to the yearly
                    // item table.
                    DataRow dr = zzData.dt_sale_analyze[3].Rows[0];
                    for (int j = 0; j < 11; j++)
                    {
                        if (dr[17 - j].ToString() == "0") zDLV.col_Init(dlv[i], 17 - j, false);
                        else break;
                    }
                }

                // Column 18 is the displayed text total. Column 19 is the numeric total_double,
                // used only for sorting, so it gets the false form.
                zDLV.col_Init(dlv[i], 18, "합계", 150);
                zDLV.col_Init(dlv[i], 19, false);


                // The handler is added on every call to this method. The first-use guard in
                // tabControl_Data limits how often that happens.
                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);

                dlv[i].RebuildColumns();

                zDLV.dlv_Selected_Clear(dlv[i]);
                dlv[i].Visible = true;
            }
            
        }

        /// <summary>
        /// Rebuilds the data and binds it. Pages and grids are created only while the control does
        /// not already hold four tabs, which in practice is the first run. Later runs just rebind
        /// DataSource.
        /// </summary>
        public void tabControl_Data()
        {
            int tap_count = 4;

            string[] tab_name = new string[] { "월별집계", "년간집계", "월별 품목별집계", "년간 품목별집계"};

            bool MAKE = false;

            if(tabControl.TabCount != tap_count)
            {
                MAKE = true;
                // These arrays must exist before DataUpdate runs, because that static method
                // writes straight into zzData.dt_sale_analyze by index.
                zzData.dt_sale_analyze = new DataTable[tap_count];
                zzDLV.dlv_sale_analyze = new FastDataListView[tap_count];
                zzData.tab_sale_analyze = new TabPage[tap_count];

                for (int i = 0; i < tap_count; i++)
                {
                    zzData.dt_sale_analyze[i] = new DataTable();
                    zzDLV.dlv_sale_analyze[i] = new FastDataListView();
                    zzData.tab_sale_analyze[i] = new TabPage();
                }
            }
            else
            {
            }

            // DataUpdate replaces every element of zzData.dt_sale_analyze with a new table. For
            // that reason both branches below assign DataSource again, rather than relying on the
            // tables created above.
            DataUpdate();

            if (MAKE)
            {
                // Moves focus onto the TabControl before its pages are cleared, so focus is not
                // left on a control inside a page that is being removed.
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();

                // The group box is kept at zero size while pages are added and the grids are
                // initialised. Its saved size is put back afterwards.
                Size size = gbox.Size;
                gbox.Size = new Size(0, 0);

                for (int i = 0; i < tap_count; i++)
                {
                    zzDLV.dlv_sale_analyze[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_sale_analyze[i].DataSource = zzData.dt_sale_analyze[i];

                    zzData.tab_sale_analyze[i].Text = tab_name[i];
                    zzData.tab_sale_analyze[i].Controls.Add(zzDLV.dlv_sale_analyze[i]);

                    tabControl.TabPages.Add(zzData.tab_sale_analyze[i]);
                }

                // Runs only on creation, after every grid has a DataSource, because dlv_Init stops
                // at the first grid without one.
                dlv_Init(zzDLV.dlv_sale_analyze);
                gbox.Size = size;
            }
            else
            {
                for (int i = 0; i < tap_count; i++) zzDLV.dlv_sale_analyze[i].DataSource = zzData.dt_sale_analyze[i];
            }
        }
        /// <summary>
        /// Rebuilds all four tables in full on each call. Rows are seeded first (customers with
        /// buyer='True' for tabs 0 and 1, items and unkeyed warehousing groups for tabs 2 and 3).
        /// Then warehousing rows with pkey_mode '1' and a nonzero sum are added into the matching
        /// period column. Each table is sorted, and a total row is placed at index 0.
        /// </summary>
        public static void DataUpdate()
        {
            DataTable dt = new DataTable();

            // The 20 columns are: 0–5 are labels and keys, 6–17 are m1..m12, 18 is the text total,
            // and 19 is the numeric total. Only total_double is typed as double, so it sorts by
            // value rather than as text.
            dt.Columns.Add("null");
            dt.Columns.Add("index");
            dt.Columns.Add("pkey");
            dt.Columns.Add("name");
            dt.Columns.Add("standard");
            dt.Columns.Add("vender");
            for (int i = 1; i < 13; i++) dt.Columns.Add("m" + i);
            dt.Columns.Add("total");
            dt.Columns.Add("total_double", typeof(double));

            // Copy gives the four tables the same schema with no shared rows.
            zzData.dt_sale_analyze[0] = dt.Copy();
            zzData.dt_sale_analyze[1] = dt.Copy();
            zzData.dt_sale_analyze[2] = dt.Copy();
            zzData.dt_sale_analyze[3] = dt.Copy();


            DataRow[] drs_total = new DataRow[4];

            DataTable dt_total = new DataTable();
            dt_total = dt.Clone();

            // Template for the "[전체]" row. It starts at zero, and the totals are written into the
            // inserted row after sorting.
            object[] items_total = new object[dt.Columns.Count];

            items_total[0] = "";
            items_total[1] = "";
            items_total[2] = "";
            items_total[3] = "[전체]";
            items_total[4] = "";
            items_total[5] = "";
            for (int i = 0; i < 12; i++) items_total[6 + i] = 0;
            items_total[18] = 0;
            items_total[19] = 0;

            object[] items;

            foreach (DataRow dr in zzData.t_customers.Select("buyer='True'"))
            {
                items = new object[dt.Columns.Count];

                items[0] = "";
                items[1] = "";
                items[2] = dr["pkey"];
                items[3] = dr["name"];
                items[4] = "";
                items[5] = "";
                for (int i = 0; i < 12; i++) items[6 + i] = 0;
                items[18] = 0;
                items[19] = 0;

                zzData.dt_sale_analyze[0].Rows.Add(items);
                // Rows.Add copies the values out of the array, so reusing the same items array for
                // both tables gives them separate rows.
                zzData.dt_sale_analyze[1].Rows.Add(items);
            }

            foreach (DataRow dr in zzData.t_items.Rows)
            {
                items = new object[dt.Columns.Count];

                items[0] = "";
                items[1] = "";
                items[2] = dr["pkey"];
                items[3] = dr["name"];
                items[4] = dr["standard"];
                items[5] = dr["vender"];
                for (int i = 0; i < 12; i++) items[6 + i] = 0;
                items[18] = 0;
                items[19] = 0;

                zzData.dt_sale_analyze[2].Rows.Add(items);
                zzData.dt_sale_analyze[3].Rows.Add(items);
            }

            // Groups unlinked warehousing rows by name, standard and vender. Each distinct product
            // without an item key then gets one row, keyed by the pkey of one row in its group.
            zMARIADB.command = "SELECT * FROM t_warehousing WHERE items_pkey='' GROUP BY name,standard,vender;";
            zMARIADB.cmd_read();
            zzData.t_warehousing_none_group = zMARIADB.dt.Copy();
            foreach (DataRow dr in zzData.t_warehousing_none_group.Rows)
            {
                items = new object[dt.Columns.Count];

                items[0] = "";
                items[1] = "";
                items[2] = dr["pkey"];
                items[3] = dr["name"];
                items[4] = dr["standard"];
                items[5] = dr["vender"];
                for (int i = 0; i < 12; i++) items[6 + i] = 0;
                items[18] = 0;
                items[19] = 0;

                zzData.dt_sale_analyze[2].Rows.Add(items);
                zzData.dt_sale_analyze[3].Rows.Add(items);
            }

            #region 월별집계 고객
            // i runs over the months of the current year. For i = 0 the filter keeps dates that
            // compare between 'YYYY-01-00' and 'YYYY-02-00' as strings, so all of January goes
            // into m1. For i = 11 the upper bound is month "13", which still sorts after any
            // December date.
            for (int i = 0; i < 12; i++)
            {
                foreach (DataRow dr in
                    zzData.t_warehousing.Select(string.Format("pkey_mode='{0}' and pkey_sheet_date>'{1}-{2}-00' and pkey_sheet_date<'{1}-{3}-00' and sum<>'0'", "1", DateTime.Now.ToString("yyyy"), (i + 1).ToString("00"), (i + 2).ToString("00"))))
                {
                    // Only the first customer row with a matching pkey is updated. Sales from
                    // customers not seeded above are skipped.
                    DataRow[] drs = zzData.dt_sale_analyze[0].Select(string.Format("pkey='{0}'", dr["customers_pkey"]));
                    if (drs.Length != 0)
                    {
                        double total = zX_TO_X.string_to_double(drs[0]["total"]);
                        double my = zX_TO_X.string_to_double(drs[0]["m" + (i + 1)]);

                        // The stored sum is negated before it is added, so a stored "-1500" adds
                        // 1500 to the month and the total.
                        double sum = zX_TO_X.string_to_double(dr["sum"]) * -1;

                        my += sum;
                        total += sum;

                        drs[0]["m" + (i + 1)] = zX_TO_X.chipher(my,2);
                        drs[0]["total"] = zX_TO_X.chipher(total, 2);
                        // The total is also written as a double, so the sort on total_double below
                        // orders by value.
                        drs[0]["total_double"] = total;
                    }
                }
            }

            // The filter is empty, so every seeded customer stays, including those with no sales.
            // The total row is inserted only after sorting, so it stays on top.
            zzData.dt_sale_analyze[0] = zDATATABLE.select(zzData.dt_sale_analyze[0], "", "total_double desc");
            drs_total[0] = zzData.dt_sale_analyze[0].NewRow();
            drs_total[0].ItemArray = items_total;
            zzData.dt_sale_analyze[0].Rows.InsertAt(drs_total[0], 0);


            DataRow drt = zzData.dt_sale_analyze[0].Rows[0];
            double[] dbs = new double[12];
            double dbs_total = 0;
            // Starts at row 1 to skip the total row itself. The total row's grand total is then
            // the sum of its twelve column sums.
            for (int i = 1; i < zzData.dt_sale_analyze[0].Rows.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    dbs[j] += zX_TO_X.string_to_double(zzData.dt_sale_analyze[0].Rows[i]["m" + (j + 1)]);
                }
            }
            for (int i = 0; i < 12; i++)
            {
                drt["m" + (i + 1)] = zX_TO_X.chipher(dbs[i]);
                dbs_total += dbs[i];
            }
            drt["total"] = zX_TO_X.chipher(dbs_total);
            drt["total_double"] = dbs_total;
            #endregion

            #region 년별집계 고객
            // Here i counts years back from the current one. Filtering between 'Y-00-00' and
            // '(Y+1)-00-00' as strings keeps every date in year Y, so m1 is this year and m12 is
            // eleven years ago.
            for (int i = 0; i < 12; i++)
            {
                foreach (DataRow dr in
                    zzData.t_warehousing.Select(string.Format("pkey_mode='{0}' and pkey_sheet_date>'{1}-00-00' and pkey_sheet_date<'{2}-00-00' and sum<>'0'", "1", DateTime.Now.AddYears(i * -1).ToString("yyyy"), DateTime.Now.AddYears((i * -1) + 1).ToString("yyyy"))))
                {
                    DataRow[] drs = zzData.dt_sale_analyze[1].Select(string.Format("pkey='{0}'", dr["customers_pkey"]));
                    if (drs.Length != 0)
                    {
                        double total = zX_TO_X.string_to_double(drs[0]["total"]);
                        double my = zX_TO_X.string_to_double(drs[0]["m" + (i + 1)]);

                        double sum = zX_TO_X.string_to_double(dr["sum"]) * -1;

                        my += sum;
                        total += sum;

                        drs[0]["m" + (i + 1)] = zX_TO_X.chipher(my, 2);
                        drs[0]["total"] = zX_TO_X.chipher(total, 2);
                        drs[0]["total_double"] = total;
                    }
                }
            }

            zzData.dt_sale_analyze[1] = zDATATABLE.select(zzData.dt_sale_analyze[1], "", "total_double desc");
            drs_total[1] = zzData.dt_sale_analyze[1].NewRow();
            drs_total[1].ItemArray = items_total;
            zzData.dt_sale_analyze[1].Rows.InsertAt(drs_total[1], 0);


            drt = zzData.dt_sale_analyze[1].Rows[0];
            dbs = new double[12];
            dbs_total = 0;
            for (int i = 1; i < zzData.dt_sale_analyze[1].Rows.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    dbs[j] += zX_TO_X.string_to_double(zzData.dt_sale_analyze[1].Rows[i]["m" + (j + 1)]);
                }
            }
            for (int i = 0; i < 12; i++)
            {
                drt["m" + (i + 1)] = zX_TO_X.chipher(dbs[i]);
                dbs_total += dbs[i];
            }
            drt["total"] = zX_TO_X.chipher(dbs_total);
            drt["total_double"] = dbs_total;
            #endregion

            #region 월별 품목별집계
            for (int i = 0; i < 12; i++)
            {
                foreach (DataRow dr in
                    zzData.t_warehousing.Select(string.Format("pkey_mode='{0}' and pkey_sheet_date>'{1}-{2}-00' and pkey_sheet_date<'{1}-{3}-00' and sum<>'0'", "1", DateTime.Now.ToString("yyyy"), (i + 1).ToString("00"), (i + 2).ToString("00"))))
                {
                    DataRow[] drs = null;

                    // Sales linked to an item match on pkey. Unlinked sales match on name,
                    // standard and vender, which is how the grouped rows were seeded.
                    if (dr["items_pkey"].ToString() != "")
                    {
                        drs = zzData.dt_sale_analyze[2].Select(string.Format("pkey='{0}'", dr["items_pkey"]));
                    }
                    else
                    {
                        // Single quotes are doubled so that names containing an apostrophe stay
                        // valid inside the DataTable.Select expression.
                        drs = zzData.dt_sale_analyze[2].Select(string.Format(
                            "name='{0}' and standard='{1}' and vender='{2}'", dr["name"].ToString().Replace("'", "''"), dr["standard"].ToString().Replace("'", "''"), dr["vender"].ToString().Replace("'", "''")));
                    }

                    if (drs != null && drs.Length != 0)
                    {
                        double total = zX_TO_X.string_to_double(drs[0]["total"]);
                        double my = zX_TO_X.string_to_double(drs[0]["m" + (i + 1)]);

                        double sum = zX_TO_X.string_to_double(dr["sum"]) * -1;

                        my += sum;
                        total += sum;

                        drs[0]["m" + (i + 1)] = zX_TO_X.chipher(my, 2);
                        drs[0]["total"] = zX_TO_X.chipher(total, 2);
                        drs[0]["total_double"] = total;
                    }
                }
            }

            // Unlike the customer tabs, item rows whose total is still the seeded "0" are dropped
            // before sorting.
            zzData.dt_sale_analyze[2] = zDATATABLE.select(zzData.dt_sale_analyze[2], "total<>'0'", "total_double desc");
            drs_total[2] = zzData.dt_sale_analyze[2].NewRow();
            drs_total[2].ItemArray = items_total;
            zzData.dt_sale_analyze[2].Rows.InsertAt(drs_total[2], 0);


            drt = zzData.dt_sale_analyze[2].Rows[0];
            dbs = new double[12];
            dbs_total = 0;
            for (int i = 1; i < zzData.dt_sale_analyze[2].Rows.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    dbs[j] += zX_TO_X.string_to_double(zzData.dt_sale_analyze[2].Rows[i]["m" + (j + 1)]);
                }
            }
            for (int i = 0; i < 12; i++)
            {
                drt["m" + (i + 1)] = zX_TO_X.chipher(dbs[i]);
                dbs_total += dbs[i];
            }
            drt["total"] = zX_TO_X.chipher(dbs_total);
            drt["total_double"] = dbs_total;
            #endregion

            #region 년별 품목별집계
            // Same year windows as the yearly customer tab, applied to item rows.
            for (int i = 0; i < 12; i++)
            {
                foreach (DataRow dr in
                    zzData.t_warehousing.Select(string.Format("pkey_mode='{0}' and pkey_sheet_date>'{1}-00-00' and pkey_sheet_date<'{2}-00-00' and sum<>'0'", "1", DateTime.Now.AddYears(i * -1).ToString("yyyy"), DateTime.Now.AddYears((i * -1) + 1).ToString("yyyy"))))
                {


                    DataRow[] drs = null;

                    if (dr["items_pkey"].ToString() != "")
                    {
                        drs = zzData.dt_sale_analyze[3].Select(string.Format("pkey='{0}'", dr["items_pkey"]));
                    }
                    else
                    {
                        drs = zzData.dt_sale_analyze[3].Select(string.Format(
                            "name='{0}' and standard='{1}' and vender='{2}'", dr["name"].ToString().Replace("'", "''"), dr["standard"].ToString().Replace("'", "''"), dr["vender"].ToString().Replace("'", "''")));
                    }

                    if (drs != null && drs.Length != 0)
                    {
                        double total = zX_TO_X.string_to_double(drs[0]["total"]);
                        double my = zX_TO_X.string_to_double(drs[0]["m" + (i + 1)]);

                        double sum = zX_TO_X.string_to_double(dr["sum"]) * -1;

                        my += sum;
                        total += sum;

                        drs[0]["m" + (i + 1)] = zX_TO_X.chipher(my, 2);
                        drs[0]["total"] = zX_TO_X.chipher(total, 2);
                        drs[0]["total_double"] = total;
                    }
                }
            }

            // Rows with a zero total are dropped here as well. The "[전체]" row then sums only the
            // remaining rows.
            zzData.dt_sale_analyze[3] = zDATATABLE.select(zzData.dt_sale_analyze[3], "total<>'0'", "total_double desc");
            drs_total[3] = zzData.dt_sale_analyze[3].NewRow();
            drs_total[3].ItemArray = items_total;
            zzData.dt_sale_analyze[3].Rows.InsertAt(drs_total[3], 0);


            drt = zzData.dt_sale_analyze[3].Rows[0];
            dbs = new double[12];
            dbs_total = 0;
            for (int i = 1; i < zzData.dt_sale_analyze[3].Rows.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    dbs[j] += zX_TO_X.string_to_double(zzData.dt_sale_analyze[3].Rows[i]["m" + (j + 1)]);
                }
            }
            for (int i = 0; i < 12; i++)
            {
                drt["m" + (i + 1)] = zX_TO_X.chipher(dbs[i]);
                dbs_total += dbs[i];
            }
            drt["total"] = zX_TO_X.chipher(dbs_total);
            drt["total_double"] = dbs_total;
            #endregion

        }

        /// <summary>
        /// Strips the modifier bits so that keys match with or without Shift, Ctrl or Alt. W is the
        /// exception, since it checks Ctrl on the raw keyData.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg1, System.Windows.Forms.Keys keyData)
        {
            Keys key = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);

            switch (key)
            {
                case Keys.F5:
                    zzDB.Load_Sale_Analyze();
                    // F5 does not return true, so the key still reaches the base handler after the
                    // reload.
                    tabControl_Data();
                    break;
                case Keys.Enter:
                    break;
                case Keys.Insert:
                    break;
                case Keys.Delete:
                    break;
                case Keys.Escape:
                    break;
                case Keys.Up:
                    break;
                case Keys.Down:
                    break;
                case Keys.P:
                    break;
                case Keys.F:
                    break;
                case Keys.S:
                    break;
                case Keys.W:
                    if ((keyData & Keys.Control) != 0)
                    {
                        zbt_close_Click(null, null);
                        // Returning true consumes Ctrl+W after closing. A plain W falls through to
                        // the base handler.
                        return true;
                    }
                    break;
                default:
                    break;
            }
            return base.ProcessCmdKey(ref msg1, keyData);
        }
    }
}
