/*
 * Shows four order-analysis grids in tabs: per seller customer and per item, each split by month
 * of the current year and by each of the last twelve years, all built from warehousing lines whose
 * pkey_mode is "0". The static DataUpdate rebuilds zzData.dt_order_analyze from in-memory
 * customer, item and warehousing tables plus one database query. tabControl_Data creates the tab
 * pages and FastDataListViews when the tab control doesn't hold four pages, and dlv_Init sets up
 * their columns. Every refresh (first Shown, each later Enter, F5) calls zzDB.Load_Sale_Analyze
 * and then tabControl_Data. Tables, lists and pages are kept in the static holders zzData and
 * zzDLV rather than on the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using BrightIdeasSoftware;
using Lib;

namespace ralroLin
{
    public partial class frm_order_analyze : Form
    {
        /// <summary>
        /// Defers the reload that follows Enter until after the Enter event has returned;
        /// frm_Enter_Tick stops it once the reload is done.
        /// </summary>
        System.Windows.Forms.Timer timer_enter = new System.Windows.Forms.Timer();

        public frm_order_analyze()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it hands the created tabControl to
            // zzTabControls.
            init_controls();
        }

        public void init_controls()
        {
            this.DoubleBuffered = true;

            // Publishes this form's tab control through the static zzTabControls holder.
            zzTabControls.tabControl_order_analyze = tabControl;

            // With a 1 ms interval the Tick arrives on a following pass of the message loop rather
            // than inside the Enter event.
            timer_enter.Interval = 1;
            timer_enter.Tick += new EventHandler(frm_Enter_Tick);
        }
        private void frm_Shown(object sender, EventArgs e)
        {
            // The first load happens here, not in the constructor, so the form is already on
            // screen when the data is built.
            zzDB.Load_Sale_Analyze();
            tabControl_Data();

            // Enter is subscribed only after this first load, so reloads on Enter start with the
            // next time the form gets focus.
            this.Enter += new EventHandler(frm_Enter);
        }
        private void frm_Enter(object sender, EventArgs e)
        {
            timer_enter.Start();
        }
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            // Same reload as Shown and F5; the timer is stopped only after it finishes, giving one
            // reload per Enter.
            zzDB.Load_Sale_Analyze();
            tabControl_Data();

            timer_enter.Stop();
        }

        public void zbt_close_Click(object sender, EventArgs e)
        {
            // Removes the tab registered as zzTabControls.manina_tab_order_analyze from
            // zzGlobal.tabcontrol and repaints only zzGlobal.rect_tab_Invalidate. Ctrl+W calls
            // this with null arguments, so the parameters must stay unused.
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_order_analyze);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        public void dlv_Init(FastDataListView[] dlv)
        {
            // List index matches table index: 0 monthly by customer, 1 yearly by customer, 2
            // monthly by item, 3 yearly by item. Column positions follow DataUpdate's layout: 2
            // pkey, 3 name, 4 standard, 5 vender, 6–17 periods, 18 total, 19 total_double.
            for (int i = 0; i < dlv.Length; i++)
            {
                // A list with no DataSource ends the whole method, so it and every later list stay
                // unconfigured.
                if(dlv[i].DataSource == null) return;

                // Hidden while its columns change and shown again at the end of the iteration.
                dlv[i].Visible = false;
                zDLV.dlv_Init(dlv[i]);

                // Right-aligns the period, total and total_double columns.
                for (int j = 6; j < zDLV.dlv_ColumnsCount(dlv[i]); j++) dlv[i].AllColumns[j].TextAlign = HorizontalAlignment.Right;

                zDLV.col_Init(dlv[i], 0, "", 0);
                zDLV.col_Init(dlv[i], 1, "", 45);
                // Column 2 holds pkey, used only for matching; standard and vender in the customer
                // tabs and total_double also get the false overload.
                zDLV.col_Init(dlv[i], 2, null, 70, false);

                if (i==0)
                {
                    zDLV.col_Init(dlv[i], 3, "상호명", 220);
                    zDLV.col_Init(dlv[i], 4, false);
                    zDLV.col_Init(dlv[i], 5, false);
                    // Columns 6–17 hold m1..m12, January to December of the current year.
                    for (int j = 0; j < 12; j++) zDLV.col_Init(dlv[i], 6 + j, (j + 1).ToString() + "월", 110);
                }
                else if(i==1)
                {
                    zDLV.col_Init(dlv[i], 3, "상호명", 220);
                    zDLV.col_Init(dlv[i], 4, false);
                    zDLV.col_Init(dlv[i], 5, false);

                    // Column 6 is the current year and column 6+j is j years back, matching m(j+1)
                    // in DataUpdate's yearly pass; for j=11, column 17 is labelled with the year
                    // eleven years ago.
                    for (int j = 0; j < 12; j++) zDLV.col_Init(dlv[i], 6 + j, DateTime.Now.AddYears(j * -1).ToString("yyyy")+"년", 110);



                    // Row 0 is the summary row DataUpdate always inserts. Starting at the oldest
                    // year (column 17) and moving toward the present, each year whose summary text
                    // is "0" gets the false call, and the first other value stops the loop. j ends
                    // at 10, so column 7 is the newest year that can be dropped and the current
                    // year always stays. Example: with amounts only in the current and previous
                    // year, columns 17 down to 8 are passed false.
                    DataRow row = zzData.dt_order_analyze[1].Rows[0];
                    for (int j = 0; j < 11; j++)
                    {
                        if (row[17 - j].ToString()=="0") zDLV.col_Init(dlv[i], 17 - j, false);
                        else break;
                    }
                }
                else if(i==2)
                {
                    zDLV.col_Init(dlv[i], 3, "품목명", 220);
                    zDLV.col_Init(dlv[i], 4, "규격", 120);
                    zDLV.col_Init(dlv[i], 5, "제조사", 80);

                    for (int j = 0; j < 12; j++) zDLV.col_Init(dlv[i], 6 + j, (j + 1).ToString() + "월", 90);
                }
                else if (i == 3)
                {
                    zDLV.col_Init(dlv[i], 3, "품목명", 220);
                    zDLV.col_Init(dlv[i], 4, "규격", 120);
                    zDLV.col_Init(dlv[i], 5, "제조사", 80);

                    for (int j = 0; j < 12; j++) zDLV.col_Init(dlv[i], 6 + j, DateTime.Now.AddYears(j * -1).ToString("yyyy") + "년", 110);



                    // Same trimming of empty oldest years for the yearly item table.
                    DataRow row = zzData.dt_order_analyze[3].Rows[0];
                    for (int j = 0; j < 11; j++)
                    {
                        if (row[17 - j].ToString() == "0") zDLV.col_Init(dlv[i], 17 - j, false);
                        else break;
                    }
                }

                // Column 18 shows the formatted total; column 19 holds total_double, the sort key.
                zDLV.col_Init(dlv[i], 18, "합계", 150);
                zDLV.col_Init(dlv[i], 19, false);

                // Subscribed on every run, but dlv_Init only runs on freshly created lists, so
                // each list gets the handler once.
                dlv[i].FormatCell += zDLV.dlv_FormatCell;

                // The header, width and alignment changes above take effect after RebuildColumns.
                dlv[i].RebuildColumns();

                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the data on every call, but recreates pages and lists only when the tab control
        /// doesn't hold exactly four pages, which is the case on the first call when it has none.
        /// </summary>
        public void tabControl_Data()
        {
            int tabCount = 4;
            string[] tabs = { "월별집계", "년간집계", "월별 품목별집계", "년간 품목별집계" };

            bool TabRefresh = false;

            if (tabControl.TabCount != tabCount)
            {
                TabRefresh = true;

                // Replaces the shared arrays with new tables, lists and pages, so earlier
                // instances are no longer referenced from zzData or zzDLV.
                zzData.dt_order_analyze = new DataTable[tabCount];
                zzDLV.dlv_order_analyze = new FastDataListView[tabCount];
                zzData.tab_order_analyze = new TabPage[tabCount];

                for (int i = 0; i < tabCount; i++)
                {
                    zzData.dt_order_analyze[i] = new DataTable();
                    zzDLV.dlv_order_analyze[i] = new FastDataListView();
                    zzData.tab_order_analyze[i] = new TabPage();
                }
            }


            // DataUpdate writes into zzData.dt_order_analyze, so the array must already exist
            // (allocated above on the first call). It replaces every table object, so the lists
            // are bound afterwards.
            DataUpdate();

            if (TabRefresh)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();

                // gbox is collapsed to 0×0 while pages are added and columns set, then restored,
                // which resizes the anchored tab control back to fill it.
                Size size = gbox.Size;
                gbox.Size = new Size(0, 0);
                for (int i = 0; i < tabCount; i++)
                {
                    zzDLV.dlv_order_analyze[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_order_analyze[i].DataSource = zzData.dt_order_analyze[i];
                    zzData.tab_order_analyze[i].Text = tabs[i];
                    zzData.tab_order_analyze[i].Controls.Add(zzDLV.dlv_order_analyze[i]);

                    tabControl.TabPages.Add(zzData.tab_order_analyze[i]);
                }

                // Runs after the binding above, because dlv_Init returns on a null DataSource and
                // reads row 0 of tables 1 and 3.
                dlv_Init(zzDLV.dlv_order_analyze);

                gbox.Size = size;
            }
            else
            {
                // Rebinding is needed on each refresh: DataUpdate has created new DataTable
                // objects, and without it the lists would keep showing the previous ones.
                for (int i = 0; i < tabCount; i++) zzDLV.dlv_order_analyze[i].DataSource = zzData.dt_order_analyze[i];
            }

        }

        /// <summary>
        /// Builds all four tables from scratch. One 20-column template is copied four times; seller
        /// customers seed tables 0 and 1, items and unlinked warehousing groups seed tables 2 and
        /// 3, each row starting at zero. Four passes then add warehousing amounts into those rows,
        /// sort each table, and put a summary row on top.
        /// </summary>
        public static void DataUpdate()
        {
            DataTable dt = new DataTable();

            // Every column except total_double is a string column, so the integer zeros written
            // below are stored as "0", the text that the total<>'0' filter and dlv_Init's year
            // trimming compare against.
            dt.Columns.Add("null");
            dt.Columns.Add("index");
            dt.Columns.Add("pkey");
            dt.Columns.Add("name");
            dt.Columns.Add("standard");
            dt.Columns.Add("vender");

            // m1..m12 take indexes 6–17, total 18, and total_double 19, the positions the object
            // arrays below fill.
            for (int i = 1; i < 13; i++) dt.Columns.Add("m" + i);
            dt.Columns.Add("total");
            dt.Columns.Add("total_double", typeof(double));

            zzData.dt_order_analyze[0] = dt.Copy();
            zzData.dt_order_analyze[1] = dt.Copy();
            zzData.dt_order_analyze[2] = dt.Copy();
            zzData.dt_order_analyze[3] = dt.Copy();

            DataRow[] dRow_sum = new DataRow[4];



            //********************************
            // zzData.dt_order_analyze[0] 초기화
            //********************************
            Object[] nulls = new Object[dt.Columns.Count];
            // Template for each table's summary row, labelled "[전체]". Assigning ItemArray copies
            // the values, so this one array serves all four tables, and its zero cells are
            // overwritten once each table is summed.
            nulls[0] = "";
            nulls[1] = "";
            nulls[2] = "";
            nulls[3] = "[전체]";
            nulls[4] = "";
            nulls[5] = "";
            for (int j = 0; j < 12; j++) nulls[6 + j] = 0;
            nulls[18] = 0;
            nulls[19] = 0;

            // Only customers with seller='True' get a row, so warehousing lines for any other
            // customer are skipped later.
            foreach (DataRow row in zzData.t_customers.Select("seller='True'"))
            {
                Object[] objs = new Object[dt.Columns.Count];
                objs[0] = "";
                objs[1] = "";
                objs[2] = row["pkey"];
                objs[3] = row["name"];
                objs[4] = "";
                objs[5] = "";
                for (int j = 0; j < 12; j++) objs[6 + j] = 0;
                objs[18] = 0;
                objs[19] = 0;

                zzData.dt_order_analyze[0].Rows.Add(objs);
                // Rows.Add with an object array creates a new row, so tables 0 and 1 get separate
                // rows from the same array.
                zzData.dt_order_analyze[1].Rows.Add(objs);
            }

            foreach (DataRow row in zzData.t_items.Rows)
            {
                Object[] objs = new Object[dt.Columns.Count];
                objs[0] = "";
                objs[1] = "";
                objs[2] = row["pkey"];
                objs[3] = row["name"];
                objs[4] = row["standard"];
                objs[5] = row["vender"];
                for (int j = 0; j < 12; j++) objs[6 + j] = 0;
                objs[18] = 0;
                objs[19] = 0;

                zzData.dt_order_analyze[2].Rows.Add(objs);
                zzData.dt_order_analyze[3].Rows.Add(objs);
            }

            // Warehousing lines with an empty items_pkey are fetched from the database grouped by
            // name, standard and vender. Each group becomes one item row, keyed by its row's pkey,
            // so the item passes can match unlinked lines by those three fields.
            zMARIADB.command = "SELECT * FROM t_warehousing WHERE items_pkey='' GROUP BY name,standard,vender;";
            zMARIADB.cmd_read();
            zzData.t_warehousing_none_group = zMARIADB.dt.Copy();

            foreach (DataRow row in zzData.t_warehousing_none_group.Rows)
            {
                Object[] objs = new Object[dt.Columns.Count];
                objs[0] = "";
                objs[1] = "";
                objs[2] = row["pkey"];
                objs[3] = row["name"];
                objs[4] = row["standard"];
                objs[5] = row["vender"];
                for (int j = 0; j < 12; j++) objs[6 + j] = 0;
                objs[18] = 0;
                objs[19] = 0;

                zzData.dt_order_analyze[2].Rows.Add(objs);
                zzData.dt_order_analyze[3].Rows.Add(objs);
            }

            //***************************
            // zzData.dt_order_analyze[0]
            //***************************
            for (int i = 0; i < 12; i++)
            {
                // Month pass for customers: pkey_mode '0', non-'0' sum, and pkey_sheet_date text
                // strictly between 'YYYY-MM-00' and 'YYYY-(MM+1)-00' of the current year. For i=2
                // the bounds are '-03-00' and '-04-00', which select March; for i=11 the upper
                // bound '-13-00' still takes all of December.
                foreach (DataRow row in zzData.t_warehousing.Select(String.Format("pkey_mode='{0}' and pkey_sheet_date>'{1}-{2}-00' and pkey_sheet_date<'{1}-{3}-00' and sum<>'0'",
                                                                                                   "0", DateTime.Now.ToString("yyyy"), (i + 1).ToString("00"), (i + 2).ToString("00"))))
                {
                    DataRow[] dataRows = zzData.dt_order_analyze[0].Select(String.Format("pkey='{0}'", row["customers_pkey"]));
                    // The first row with that customer pkey gets the amount; lines for customers
                    // not in the table are skipped.
                    if (dataRows.Length == 0) continue;

                    // Running values are read back from the text chipher wrote on earlier matches,
                    // so string_to_double must parse chipher's output.
                    double total = Lib.zX_TO_X.string_to_double(dataRows[0]["total"]);
                    double m = Lib.zX_TO_X.string_to_double(dataRows[0]["m" + (i + 1).ToString()]);

                    // The amount is added negated: a sum of -1500 adds 1500 to the month and the
                    // total.
                    double pay = Lib.zX_TO_X.string_to_double(row["sum"]) * -1;
                    m += pay;
                    total += pay;

                    dataRows[0]["m" + (i + 1).ToString()] = Lib.zX_TO_X.chipher(m, 2);
                    dataRows[0]["total"] = Lib.zX_TO_X.chipher(total, 2);

                    // Unformatted running total, kept only for sorting.
                    dataRows[0]["total_double"] = total;
                }
            }

            // Sorted ascending by total_double, with no filter, so every seller customer stays,
            // including those still at 0.
            zzData.dt_order_analyze[0] = zDATATABLE.select(zzData.dt_order_analyze[0], "", "total_double asc");
            dRow_sum[0] = zzData.dt_order_analyze[0].NewRow();
            dRow_sum[0].ItemArray = nulls;
            // Inserted after sorting so the summary stays at index 0, where dlv_Init reads it.
            zzData.dt_order_analyze[0].Rows.InsertAt(dRow_sum[0], 0);
            
            DataRow dr = zzData.dt_order_analyze[0].Rows[0];
            double[] m_sum = new double[12];
            double t_sum = 0;
            // Starts at row 1 to leave out the summary row itself. The grand total is the sum of
            // the twelve month sums, so it comes from re-parsed month cells rather than the rows'
            // total column.
            for (int i = 1; i < zzData.dt_order_analyze[0].Rows.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {                    
                    m_sum[j] += Lib.zX_TO_X.string_to_double(zzData.dt_order_analyze[0].Rows[i]["m" + (j + 1).ToString()]);
                }
            }

            for (int j = 0; j < 12; j++)
            {
                dr["m" + (j + 1).ToString()] = Lib.zX_TO_X.chipher(m_sum[j]);

                t_sum += m_sum[j];
            }

            dr["total"] = Lib.zX_TO_X.chipher(t_sum);
            dr["total_double"] = t_sum;


            //***************************
            // zzData.dt_order_analyze[1]
            //***************************
            for (int i = 0; i < 12; i++)
            {
                // Yearly pass: i counts years back, and the bounds 'Y-00-00' and '(Y+1)-00-00'
                // take all of year Y by string order. Results go to m(i+1): for i=1, last year's
                // lines land in m2, and m12 holds eleven years back.
                foreach (DataRow row in zzData.t_warehousing.Select(String.Format("pkey_mode='{0}' and pkey_sheet_date>'{1}-00-00' and pkey_sheet_date<'{2}-00-00' and sum<>'0'",
                                                                                                   "0", DateTime.Now.AddYears(i * -1).ToString("yyyy"), DateTime.Now.AddYears((i * -1) + 1).ToString("yyyy"))))
                {
                    DataRow[] dataRows = zzData.dt_order_analyze[1].Select(String.Format("pkey='{0}'", row["customers_pkey"]));
                    if (dataRows.Length == 0) continue;

                    double total = Lib.zX_TO_X.string_to_double(dataRows[0]["total"]);
                    double m = Lib.zX_TO_X.string_to_double(dataRows[0]["m" + (i + 1).ToString()]);

                    double pay = Lib.zX_TO_X.string_to_double(row["sum"]) * -1;
                    m += pay;
                    total += pay;

                    dataRows[0]["m" + (i + 1).ToString()] = Lib.zX_TO_X.chipher(m, 2);
                    dataRows[0]["total"] = Lib.zX_TO_X.chipher(total, 2);

                    dataRows[0]["total_double"] = total;
                }
            }

            // As for the monthly table, every seller customer stays and the summary goes on top
            // after sorting.
            zzData.dt_order_analyze[1] = zDATATABLE.select(zzData.dt_order_analyze[1], "", "total_double asc");
            dRow_sum[1] = zzData.dt_order_analyze[1].NewRow();
            dRow_sum[1].ItemArray = nulls;
            zzData.dt_order_analyze[1].Rows.InsertAt(dRow_sum[1], 0);

            dr = zzData.dt_order_analyze[1].Rows[0];
            m_sum = new double[12];
            t_sum = 0;
            for (int i = 1; i < zzData.dt_order_analyze[1].Rows.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    m_sum[j] += Lib.zX_TO_X.string_to_double(zzData.dt_order_analyze[1].Rows[i]["m" + (j + 1).ToString()]);
                }
            }

            for (int j = 0; j < 12; j++)
            {
                dr["m" + (j + 1).ToString()] = Lib.zX_TO_X.chipher(m_sum[j]);

                t_sum += m_sum[j];
            }

            dr["total"] = Lib.zX_TO_X.chipher(t_sum);
            dr["total_double"] = t_sum;

            //***************************
            // zzData.dt_order_analyze[2]
            //***************************
            for (int i = 0; i < 12; i++)
            {
                foreach (DataRow row in zzData.t_warehousing.Select(String.Format("pkey_mode='{0}' and pkey_sheet_date>'{1}-{2}-00' and pkey_sheet_date<'{1}-{3}-00' and sum<>'0'",
                                                                                                   "0", DateTime.Now.ToString("yyyy"), (i + 1).ToString("00"), (i + 2).ToString("00"))))
                {
                    DataRow[] dataRows = null;
                    // Lines linked to an item match by items_pkey; unlinked ones match by name,
                    // standard and vender, finding the row seeded from t_warehousing_none_group.
                    // Single quotes are doubled for the filter expression syntax.
                    if (row["items_pkey"].ToString() != "")
                    {
                        dataRows = zzData.dt_order_analyze[2].Select(String.Format("pkey='{0}'", row["items_pkey"]));
                    }
                    else
                    {
                        dataRows = zzData.dt_order_analyze[2].Select(String.Format("name='{0}' and standard='{1}' and vender='{2}'", row["name"].ToString().Replace("'", "''"), row["standard"].ToString().Replace("'", "''"), row["vender"].ToString().Replace("'", "''")));
                    }

                    if (dataRows.Length == 0) continue;

                    double total = Lib.zX_TO_X.string_to_double(dataRows[0]["total"]);
                    double m = Lib.zX_TO_X.string_to_double(dataRows[0]["m" + (i + 1).ToString()]);

                    double pay = Lib.zX_TO_X.string_to_double(row["sum"]) * -1;
                    m += pay;
                    total += pay;

                    dataRows[0]["m" + (i + 1).ToString()] = Lib.zX_TO_X.chipher(m, 2);
                    dataRows[0]["total"] = Lib.zX_TO_X.chipher(total, 2);

                    dataRows[0]["total_double"] = total;
                }
            }

            // Item rows whose total text is still "0" are dropped before sorting, unlike the
            // customer tables.
            zzData.dt_order_analyze[2] = zDATATABLE.select(zzData.dt_order_analyze[2], "total<>'0'", "total_double asc");
            dRow_sum[2] = zzData.dt_order_analyze[2].NewRow();
            dRow_sum[2].ItemArray = nulls;
            zzData.dt_order_analyze[2].Rows.InsertAt(dRow_sum[2], 0);

            dr = zzData.dt_order_analyze[2].Rows[0];
            m_sum = new double[12];
            t_sum = 0;
            for (int i = 1; i < zzData.dt_order_analyze[2].Rows.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    m_sum[j] += Lib.zX_TO_X.string_to_double(zzData.dt_order_analyze[2].Rows[i]["m" + (j + 1).ToString()]);
                }
            }

            for (int j = 0; j < 12; j++)
            {
                dr["m" + (j + 1).ToString()] = Lib.zX_TO_X.chipher(m_sum[j]);

                t_sum += m_sum[j];
            }

            dr["total"] = Lib.zX_TO_X.chipher(t_sum);
            dr["total_double"] = t_sum;

            //***************************
            // zzData.dt_order_analyze[3]
            //***************************
            for (int i = 0; i < 12; i++)
            {
                foreach (DataRow row in zzData.t_warehousing.Select(String.Format("pkey_mode='{0}' and pkey_sheet_date>'{1}-00-00' and pkey_sheet_date<'{2}-00-00' and sum<>'0'",
                                                                "0", DateTime.Now.AddYears(i * -1).ToString("yyyy"), DateTime.Now.AddYears((i * -1) + 1).ToString("yyyy"))))
                {
                    DataRow[] dataRows = null;
                    // Same item matching as the monthly item pass, over the yearly windows.
                    if (row["items_pkey"].ToString() != "")
                    {
                        dataRows = zzData.dt_order_analyze[3].Select(String.Format("pkey='{0}'", row["items_pkey"]));
                    }
                    else
                    {
                        dataRows = zzData.dt_order_analyze[3].Select(String.Format("name='{0}' and standard='{1}' and vender='{2}'", row["name"].ToString().Replace("'", "''"), row["standard"].ToString().Replace("'", "''"), row["vender"].ToString().Replace("'", "''")));
                    }

                    if (dataRows.Length == 0) continue;

                    double total = Lib.zX_TO_X.string_to_double(dataRows[0]["total"]);
                    double m = Lib.zX_TO_X.string_to_double(dataRows[0]["m" + (i + 1).ToString()]);

                    double pay = Lib.zX_TO_X.string_to_double(row["sum"]) * -1;
                    m += pay;
                    total += pay;

                    dataRows[0]["m" + (i + 1).ToString()] = Lib.zX_TO_X.chipher(m, 2);
                    dataRows[0]["total"] = Lib.zX_TO_X.chipher(total, 2);

                    dataRows[0]["total_double"] = total;
                }
            }

            // Same "0"-total filter, sort and summary row as the monthly item table.
            zzData.dt_order_analyze[3] = zDATATABLE.select(zzData.dt_order_analyze[3], "total<>'0'", "total_double asc");
            dRow_sum[3] = zzData.dt_order_analyze[3].NewRow();
            dRow_sum[3].ItemArray = nulls;
            zzData.dt_order_analyze[3].Rows.InsertAt(dRow_sum[3], 0);

            dr = zzData.dt_order_analyze[3].Rows[0];
            m_sum = new double[12];
            t_sum = 0;
            for (int i = 1; i < zzData.dt_order_analyze[3].Rows.Count; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    m_sum[j] += Lib.zX_TO_X.string_to_double(zzData.dt_order_analyze[3].Rows[i]["m" + (j + 1).ToString()]);
                }
            }

            for (int j = 0; j < 12; j++)
            {
                dr["m" + (j + 1).ToString()] = Lib.zX_TO_X.chipher(m_sum[j]);

                t_sum += m_sum[j];
            }

            dr["total"] = Lib.zX_TO_X.chipher(t_sum);
            dr["total_double"] = t_sum;

        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg1, Keys keyData)
        {
            // Modifier bits are cleared, so Shift+F5 or Ctrl+F5 reloads like F5; the W case checks
            // Control on the raw keyData instead.
            Keys key = keyData & (~(Keys.Shift | Keys.Control | Keys.Alt));

            switch (key)
            {
                case Keys.F5:
                    // Same reload sequence as Shown.
                    zzDB.Load_Sale_Analyze();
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
                    // Only Ctrl+W closes the tab and returns true to consume the key; a plain W,
                    // like every other case here, reaches the base handler.
                    if ((((Keys)keyData) & Keys.Control) == Keys.Control)
                    {
                        zbt_close_Click(null, null);
                        return true;
                    }

                    break;
            }

            return base.ProcessCmdKey(ref msg1, keyData);
        }


    }
}
