/*
 * Drives the order screen of a form that works in one of two sets, chosen by order_enable:
 * purchase-order tables and list views, or input tables and list views, held in shared zzData and
 * zzDLV arrays. tabControl_Data splits zzData.t_order_purchase into three tabbed list views, and
 * switching tabs sets dlv_sel. Choosing a row in dlv_sel calls dlv_SelectRow, which fills the
 * editors and binds that order's line items to fdl1. tabControl_Data_Items builds one item tab per
 * group, and choosing an item loads four thumbnails. Full images are read from the database only
 * when a thumbnail is clicked, and are cached per slot until the next thumbnail load. now_mode
 * (New, Modify, Normal) decides which selections are acted on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lib;
using BrightIdeasSoftware;
using MySql.Data.MySqlClient;

namespace ralroLin
{
    public partial class frm_order_purchase : Form
    {
        /// <summary>
        /// Refreshes the form from dlv_sel according to now_mode. New enables and clears the
        /// editors and hides column 12 of fdl1. Modify drops back to Normal when ztb_pkey is empty
        /// and otherwise enables the editors. Normal loads the selected order into read-only
        /// editors and its line items into fdl1. Every path then recomputes both price labels;
        /// outside Normal it also saves search text, tab and row for dlv_SelectOld.
        /// </summary>
        public void dlv_SelectRow()
        {
            // dlv_sel is null when tabControl has no selected tab (index -1), so there is no list
            // to read.
            if (dlv_sel == null) return;

            if (now_mode == zENUM.MODE.New) 
            { 
                ztb_enable(true); 
                ztb_txt_clear();
                fdl1.AllColumns[12].IsVisible = false;
                fdl1.RebuildColumns();
            }
            else if (now_mode == zENUM.MODE.Modify) 
            {
                // With no key loaded there is nothing to modify, so the mode falls back to Normal;
                // the rest of this call then runs as Normal and skips the snapshot at the end.
                if (ztb_pkey.Text.Length == 0) now_mode = zENUM.MODE.Normal;
                else ztb_enable(true); 
                fdl1.AllColumns[12].IsVisible = true;
                fdl1.RebuildColumns();
            }
            else if (now_mode == zENUM.MODE.Normal)
            {
                ztb_enable(false); 
                ztb_txt_clear();

                // A null result is handled as "nothing selected": the active detail table is
                // emptied and rebound so fdl1 shows no lines; otherwise only the first selected
                // row is loaded.
                DataTable dt = zDLV.dlv_Selected(dlv_sel);
                if (dt == null)
                {
                    if (order_enable)
                    {
                        zzData.dt_order_purchase_list.Clear();
                        fdl1.DataSource = zzData.dt_order_purchase_list;
                    }
                    else
                    {
                        zzData.dt_order_input_list.Clear();
                        fdl1.DataSource = zzData.dt_order_input_list;
                    }
                }
                else
                {
                    DataRow row = dt.Rows[0];
                    // Both the original-key box and the editable key box receive the loaded key in
                    // one chained assignment.
                    ztb_pkey_org.T = ztb_pkey.T = row["pkey"].ToString();

                    // Each date string is parsed with "-" as separator; when the result equals
                    // zTIME.error_time the picker gets a one-space custom format, otherwise the
                    // custom format is reset to empty.
                    dtp_date.Value = zTIME.string_to_datetime(row["pkey_date"].ToString(), new[] { "-" });
                    dtp_date.CustomFormat = dtp_date.Value == zTIME.error_time ? " " : "";
                    ztb_user_name.T = row["user_name"].ToString();
                    ztb_user_tel.T = row["user_tel"].ToString();
                    dtp_deadline.Value = zTIME.string_to_datetime(row["deadline_date"].ToString(), new[] { "-" });
                    dtp_deadline.CustomFormat = dtp_deadline.Value == zTIME.error_time ? " " : "";
                    dtp_completion.Value = zTIME.string_to_datetime(row["completion_date"].ToString(), new[] { "-" });
                    dtp_completion.CustomFormat = dtp_completion.Value == zTIME.error_time ? " " : "";

                    ztb_customers_pkey.T = row["customers_pkey"].ToString();
                    ztb_customers.T = row["customers_name"].ToString();
                    ztb_customers_registration.T = row["customers_registration"].ToString();
                    ztb_customers_resident.T = row["customers_resident"].ToString();
                    ztb_customers_tel.T = row["customers_tel"].ToString();
                    ztb_person_name.T = row["person_name"].ToString();
                    ztb_person_tel.T = row["person_tel"].ToString();
                    ztb_customers_email.T = row["customers_email"].ToString();
                    ztb_address.T = row["customers_address"].ToString();

                    // price_mode is turned into the VAT checkbox state through
                    // zX_TO_X.string_to_bool.
                    chk_vat.Checked = zX_TO_X.string_to_bool(row["price_mode"]);
                    ztb_expiration_period.T = row["expiration_period"].ToString();
                    ztb_payment_terms.T = row["payment_terms"].ToString();
                    ztb_delivery_place.T = row["delivery_place"].ToString();
                    ztb_memo.T = row["memo"].ToString();
                    ztb_txt.T = row["txt"].ToString();
                
                    dtp_tax.Value = zTIME.string_to_datetime(row["tax_date"].ToString(), new[] { "-" });
                    dtp_tax.CustomFormat = dtp_tax.Value == zTIME.error_time ? " " : "";
                    dtp_payment.Value = zTIME.string_to_datetime(row["payment_date"].ToString(), new[] { "-" });
                    dtp_payment.CustomFormat = dtp_payment.Value == zTIME.error_time ? " " : "";

                    if (order_enable)
                    {
                        // The line items whose pkey matches the order are copied, sorted by pkey
                        // descending; when none match, Clone supplies an empty table with the same
                        // columns, because CopyToDataTable throws on an empty row set.
                        zzData.dt_order_purchase_list = zzData.t_order_purchase_list.Select(string.Format("pkey='{0}'", row["pkey"]), "pkey DESC").Length == 0 ? zzData.t_order_purchase_list.Clone() :
                            zzData.t_order_purchase_list.Select(string.Format("pkey='{0}'", row["pkey"]), "pkey DESC").CopyToDataTable();
                        fdl1.DataSource = zzData.dt_order_purchase_list;
                    }
                    else
                    {
                        // In the input set the lines still come from t_order_purchase_list, but
                        // they are stored in dt_order_input_list and bound from there.
                        zzData.dt_order_input_list = zzData.t_order_purchase_list.Select(string.Format("pkey='{0}'", row["pkey"]), "pkey DESC").Length == 0 ? zzData.t_order_purchase_list.Clone() :
                            zzData.t_order_purchase_list.Select(string.Format("pkey='{0}'", row["pkey"]), "pkey DESC").CopyToDataTable();
                        fdl1.DataSource = zzData.dt_order_input_list;
                    }

                    // Runs only after fdl1 has been rebound to the newly loaded order's lines.
                    zDLV.dlv_Selected_Clear(fdl1);
                }
            }

            // Sums total_price over every row of the active detail table, e.g. lines of 1000 and
            // 2500 give 3500, which is formatted with zX_TO_X.chipher at 2 before display.
            double dlv_all_price = 0;
            if (order_enable)
            {
                foreach (DataRow row in zzData.dt_order_purchase_list.Rows) dlv_all_price += zX_TO_X.string_to_double(row["total_price"]);
            }
            else
            {
                foreach (DataRow row in zzData.dt_order_input_list.Rows) dlv_all_price += zX_TO_X.string_to_double(row["total_price"]);
            }
            // In New mode fdl1 keeps whatever table it was bound to, so the overall label is
            // forced to zero rather than showing those rows.
            if (now_mode == zENUM.MODE.New) dlv_all_price = 0;
            lb_all_price.Text = string.Format("총계: {0}원", zX_TO_X.chipher(dlv_all_price, 2));

            fdl1.AllColumns[12].IsVisible = true;
            fdl1.RebuildColumns();

            // Sums the price column of the rows selected in dlv_sel, or of every row of its bound
            // DataTable when nothing is selected; the cast relies on tabControl_Data binding each
            // list view to a DataTable.
            double total_price = 0d;
            DataTable dt2 = zDLV.dlv_Selected(dlv_sel);
            if (dt2 == null) { foreach (DataRow row in ((DataTable)dlv_sel.DataSource).Rows) total_price += zX_TO_X.string_to_double(row["price"]); }
            else { foreach (DataRow row in dt2.Rows) total_price += zX_TO_X.string_to_double(row["price"]); }
            lb_gbox_price.Text = string.Format("합계액: {0}원", zX_TO_X.chipher(total_price, 2));

            // Saved only while editing, so dlv_SelectOld can return to the same search text, tab
            // and row afterwards; the row index is -1 when nothing was selected, and only the
            // first selected index is kept.
            if (now_mode != zENUM.MODE.Normal)
            {
                gbox_search_txt = ztb_search.T;
                gbox_tab_idx = tabControl.SelectedIndex;
                gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1 : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
                gbox_dlv = dlv_sel;
            }
        }
        /// <summary>
        /// Selection changes in the order lists reload the form only in Normal mode, so browsing
        /// during New or Modify leaves the editors untouched.
        /// </summary>
        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (now_mode != zENUM.MODE.Normal) return;
            dlv_SelectRow();
        }
        /// <summary>
        /// The item lists respond only outside Normal mode; the first selected item supplies the
        /// text box, the four thumbnails and the key and name used by zbt_img_Items_Click.
        /// </summary>
        public void dlv_Items_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            if (now_mode == zENUM.MODE.Normal) return;

            DataRow[] drs = zDLV.dlv_Selected_Sync(dlv_sel_items);
            if (drs == null) return;
            ztb_items_txt.T = drs[0]["txt"].ToString();
            thumbnail_load("items", drs[0]["pkey"].ToString());

            // Stored after thumbnail_load so the key and name match the thumbnails shown and the
            // emptied full-image cache.
            items_image_pkey = drs[0]["pkey"].ToString();
            items_image_name = drs[0]["name"].ToString();
        }
        private void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
        }
        private void dlv_Items_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel_items == null) return;
            // A double-click on an item acts like pressing the add button, passing bt_items_add as
            // sender and null event arguments.
            zbt_items_add_Click(bt_items_add, null);
        }
        /// <summary>
        /// Static, so it needs no form state. Column 1 shows a 1-based row number. Columns 2 and 3
        /// are coloured only when at least one of total_quantity, tax_date and payment_date is
        /// empty, and the colour depends on total_quantity alone. For example, an empty
        /// total_quantity gives a pink column 2 and red text in column 3, while total_quantity "5"
        /// with an empty tax_date gives green and black.
        /// </summary>
        public static void dlv_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                // Rows with all three fields filled keep the default colours.
                if (((DataRowView)e.Item.RowObject).Row["total_quantity"].ToString() != "" && ((DataRowView)e.Item.RowObject).Row["tax_date"].ToString() != "" && ((DataRowView)e.Item.RowObject).Row["payment_date"].ToString() != "") return;
                if (e.ColumnIndex == 2) e.SubItem.BackColor = ((DataRowView)e.Item.RowObject).Row["total_quantity"].ToString() == "" ? Color.LightPink : Color.LightGreen;
                if (e.ColumnIndex == 3) e.SubItem.ForeColor = ((DataRowView)e.Item.RowObject).Row["total_quantity"].ToString() == "" ? Color.Red : Color.Black;
            }
            else if (e.Column.Name == "tax_date")
            {
                // An empty tax_date or payment_date cell is replaced by fixed red text; a filled
                // cell is left as it is.
                if (e.SubItem.Text != "") return;
                e.SubItem.Text = "미발행";
                e.SubItem.ForeColor = Color.Red;
            }
            else if (e.Column.Name == "payment_date")
            {
                if (e.SubItem.Text != "") return;
                e.SubItem.Text = "미출금";
                e.SubItem.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Restores the snapshot taken by dlv_SelectRow in this order: search text, tab, the saved
        /// row in the saved list view, then focus on dlv_sel; without a snapshot it does nothing.
        /// </summary>
        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;
            ztb_search.T = gbox_search_txt; 
            tabControl.SelectedIndex = gbox_tab_idx;
            zDLV.dlv_Select(gbox_dlv, gbox_row_idx);
            dlv_sel.Focus();
        }
        private void fdl1_DoubleClick(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
        }

        private void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            // The edited row is found again by its auto_pkey in the active detail table, through a
            // filter built with the key in single quotes.
            string auto_pkey = ((DataRowView)e.ListViewItem.RowObject)["auto_pkey"].ToString();
            string order_by = string.Format("auto_pkey='{0}'", auto_pkey);

            DataRow[] drs;

            if (order_enable) drs = zzData.dt_order_purchase_list.Select(order_by);
            else drs = zzData.dt_order_input_list.Select(order_by);

            // When no row has that key, nothing is recomputed.
            if (drs.Length == 0) return;

            int quantity = 0, quantity_ok = 0;
            double price = 0d, total_price = 0d;

            // The edited values are first rewritten through zX_TO_X.chipher (price at 2) and then
            // read back as numbers for the calculation.
            drs[0]["quantity"] = zX_TO_X.chipher(drs[0]["quantity"]);
            drs[0]["quantity_ok"] = zX_TO_X.chipher(drs[0]["quantity_ok"]);
            drs[0]["price"] = zX_TO_X.chipher(drs[0]["price"], 2);

            quantity = zX_TO_X.string_to_int32(drs[0]["quantity"]);
            quantity_ok = zX_TO_X.string_to_int32(drs[0]["quantity_ok"]);
            price = zX_TO_X.string_to_double(drs[0]["price"]);
            // The line total is quantity times price, e.g. 3 × 1500 = 4500, stored back in
            // formatted form.
            total_price = quantity * price;
            drs[0]["total_price"] = zX_TO_X.chipher(total_price, 2);

            // The overall label is recomputed from every row, so it matches the summation in
            // dlv_SelectRow.
            double dlv_all_price = 0;
            if (order_enable)
            {
                foreach (DataRow row in zzData.dt_order_purchase_list.Rows) dlv_all_price += zX_TO_X.string_to_double(row["total_price"]);
            }
            else
            {
                foreach (DataRow row in zzData.dt_order_input_list.Rows) dlv_all_price += zX_TO_X.string_to_double(row["total_price"]);
            }
            lb_all_price.Text = string.Format("총계: {0}원", zX_TO_X.chipher(dlv_all_price, 2));
        }
        /// <summary>
        /// Column 1 shows a 1-based row number. In New mode column 6 is always green. Otherwise
        /// columns 6 and 7 are both pink when their integer values differ and both green when
        /// equal; for example 10 and 7 give pink, 10 and 10 give green.
        /// </summary>
        public void fdl1_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else
            {
                if (now_mode == zENUM.MODE.New)
                {
                    if (e.ColumnIndex == 6) e.SubItem.BackColor = Color.LightGreen;
                }
                else
                {
                    if (e.ColumnIndex == 6) e.SubItem.BackColor = zX_TO_X.string_to_int32(e.Item.GetSubItem(6).Text) != zX_TO_X.string_to_int32(e.Item.GetSubItem(7).Text) ? Color.LightPink : Color.LightGreen;
                    if (e.ColumnIndex == 7) e.SubItem.BackColor = zX_TO_X.string_to_int32(e.Item.GetSubItem(6).Text) != zX_TO_X.string_to_int32(e.Item.GetSubItem(7).Text) ? Color.LightPink : Color.LightGreen;
                }
            }
        }
        /// <summary>
        /// Builds or refreshes the three order tabs: all rows, rows with an empty doc_mode, and
        /// rows with doc_mode 'mrp'. Tab titles depend on order_enable. Tables, list views and
        /// pages are created only when the tab count is not 3; later calls only recopy the data and
        /// rebind.
        /// </summary>
        public void tabControl_Data()
        {
            int n = 3;
            string[] tt;

            if (order_enable) tt = new[] { "전체", "발주서", "소요량 발주" };
            else tt = new[] { "전체", "입고처리", "소요량 발주" };

            bool tab_data_create = false;
            // A tab count other than 3 is taken as the first build (or a cleared control), so
            // fresh arrays replace whatever the shared zzData and zzDLV fields held.
            if (tabControl.TabCount != n)
            {
                tab_data_create = true;
                if (order_enable)
                {
                    zzData.dt_order_purchase = new DataTable[n];
                    zzDLV.dlv_order_purchase = new FastDataListView[n];
                    zzData.tab_order_purchase = new TabPage[n];
                    for (int i = 0; i < n; i++)
                    {
                        zzData.dt_order_purchase[i] = new DataTable();
                        zzDLV.dlv_order_purchase[i] = new FastDataListView();
                        zzData.tab_order_purchase[i] = new TabPage();
                    }
                }
                else
                {
                    zzData.dt_order_input = new DataTable[n];
                    zzDLV.dlv_order_input = new FastDataListView[n];
                    zzData.tab_order_input = new TabPage[n];
                    for (int i = 0; i < n; i++)
                    {
                        zzData.dt_order_input[i] = new DataTable();
                        zzDLV.dlv_order_input[i] = new FastDataListView();
                        zzData.tab_order_input[i] = new TabPage();
                    }
                }
            }
            else
            {
                //order dt 갯수는 n개 고정
            }
            
            //전체 list
            if (order_enable)
            {
                // Index order must match the tt titles: tab 0 is a full copy, tabs 1 and 2 are
                // filtered by doc_mode.
                zzData.dt_order_purchase[0] = zzData.t_order_purchase.Copy();
                zzData.dt_order_purchase[1] = zDATATABLE.select(zzData.t_order_purchase, "doc_mode=''");
                zzData.dt_order_purchase[2] = zDATATABLE.select(zzData.t_order_purchase, "doc_mode='mrp'");
            }
            else
            {
                zzData.dt_order_input[0] = zzData.t_order_purchase.Copy();
                zzData.dt_order_input[1] = zDATATABLE.select(zzData.t_order_purchase, "doc_mode=''");
                zzData.dt_order_input[2] = zDATATABLE.select(zzData.t_order_purchase, "doc_mode='mrp'");
            }


            // On a new build the pages are cleared and re-added, and dlv_Init runs once on the
            // whole array. The selection handler is then called directly so tab_idx and dlv_sel
            // point at the current tab.
            if (tab_data_create)
            {
                // Focus moves to the tab control before its pages are removed.
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();

                //tab을 추가할때마다 gbox에 리사이즈 이벤트가 발생, 이로인하여 dlv column의 width가 적용되지 않음 따라서 강제로
                //0,0으로 만드는 것, 모두 적용하고 다시 원래 크기로
                Size gbox_size = gbox.Size;
                // Shrinking gbox to zero while pages are added, then restoring its saved size,
                // follows the reason given in the comment above.
                gbox.Size = new Size(0, 0);

                if (order_enable)
                {
                    for (int i = 0; i < n; i++)
                    {
                        zzDLV.dlv_order_purchase[i].Dock = DockStyle.Fill;
                        zzDLV.dlv_order_purchase[i].DataSource = zzData.dt_order_purchase[i];

                        zzData.tab_order_purchase[i].Text = tt[i];
                        zzData.tab_order_purchase[i].Controls.Add(zzDLV.dlv_order_purchase[i]);
                        tabControl.TabPages.Add(zzData.tab_order_purchase[i]);
                    }
                    dlv_Init(zzDLV.dlv_order_purchase);
                }
                else
                {
                    for (int i = 0; i < n; i++)
                    {
                        zzDLV.dlv_order_input[i].Dock = DockStyle.Fill;
                        zzDLV.dlv_order_input[i].DataSource = zzData.dt_order_input[i];

                        zzData.tab_order_input[i].Text = tt[i];
                        zzData.tab_order_input[i].Controls.Add(zzDLV.dlv_order_input[i]);
                        tabControl.TabPages.Add(zzData.tab_order_input[i]);
                    }
                    dlv_Init(zzDLV.dlv_order_input);
                }

                gbox.Size = gbox_size;
                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                if (order_enable)
                {
                    // When the tabs already exist, only the DataSource of each existing list view
                    // is replaced with the recomputed tables.
                    for (int i = 0; i < n; i++) zzDLV.dlv_order_purchase[i].DataSource = zzData.dt_order_purchase[i];
                }
                else
                {
                    for (int i = 0; i < n; i++) zzDLV.dlv_order_input[i].DataSource = zzData.dt_order_input[i];
                }
            }
        }
        /// <summary>
        /// Builds one item tab per row of zzData.dt_items_pkey, plus a first tab with all items and
        /// a last tab for items outside every group, so n is the group count plus 2. For example,
        /// groups A and B give four tabs: all, A, B, and a last tab filtered by
        /// "pkey_name&lt;&gt;'A' and pkey_name&lt;&gt;'B'".
        /// </summary>
        public void tabControl_Data_Items()
        {
            int n = zzData.dt_items_pkey.Rows.Count + 2;
            string[] tt = new string[n]; object t;

            bool tab_data_create = false;
            // Controls are recreated only when the tab count no longer matches n; with an
            // unchanged count only the group tab titles are refreshed, because names can change
            // without the count changing.
            if (tabControl_Items.TabCount != n)
            {
                tab_data_create = true;
                if (order_enable)
                {
                    zzData.dt_order_purchase_items = new DataTable[n];
                    zzDLV.dlv_order_purchase_items = new FastDataListView[n];
                    zzData.tab_order_purchase_items = new TabPage[n];
                    for (int i = 0; i < n; i++)
                    {
                        zzData.dt_order_purchase_items[i] = new DataTable();
                        zzDLV.dlv_order_purchase_items[i] = new FastDataListView();
                        zzData.tab_order_purchase_items[i] = new TabPage();
                    }
                }
                else
                {
                    zzData.dt_order_input_items = new DataTable[n];
                    zzDLV.dlv_order_input_items = new FastDataListView[n];
                    zzData.tab_order_input_items = new TabPage[n];
                    for (int i = 0; i < n; i++)
                    {
                        zzData.dt_order_input_items[i] = new DataTable();
                        zzDLV.dlv_order_input_items[i] = new FastDataListView();
                        zzData.tab_order_input_items[i] = new TabPage();
                    }
                }
            }
            else
            {
                //품목그룹
                if (order_enable)
                {
                    // Group i in dt_items_pkey sits on tab i + 1, because tab 0 is the all-items
                    // tab.
                    for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++) zzData.tab_order_purchase_items[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
                }
                else
                {
                    for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++) zzData.tab_order_input_items[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
                }
            }

            
            for (int i = 0; i < n; i++)
            {
                if (i == 0)
                {
                    tt[i] = "전체";
                    if (order_enable) zzData.dt_order_purchase_items[i] = zzData.t_items.Copy();
                    else zzData.dt_order_input_items[i] = zzData.t_items.Copy();
                }
                else if (i < n - 1)
                {
                    // The group name is placed in single quotes in the pkey_name filter.
                    t = zzData.dt_items_pkey.Rows[i - 1]["name"];
                    tt[i] = t.ToString();
                    if (order_enable) zzData.dt_order_purchase_items[i] = zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", t));
                    else zzData.dt_order_input_items[i] = zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", t));
                }
                else
                {
                    string str = "";
                    // " and " joins the terms and is left out after the last group; with no groups
                    // the filter string stays empty.
                    for (int j = 0; j < n - 2; j++)
                    {
                        str += string.Format("pkey_name<>'{0}'", zzData.dt_items_pkey.Rows[j]["name"]);
                        if (j < n - 3) str += " and ";
                    }
                    tt[i] = "기타";
                    if (order_enable) zzData.dt_order_purchase_items[i] = zDATATABLE.select(zzData.t_items, str);
                    else zzData.dt_order_input_items[i] = zDATATABLE.select(zzData.t_items, str);
                }
            }

            if (tab_data_create)
            {
                tabControl_Items.Focus();   // mono: the focus leaves the pages before they go
                tabControl_Items.TabPages.Clear();
                // Same size workaround as for the order tabs. The panel is made visible during the
                // build and hidden again in Normal mode.
                Size gbox_size = gbox_items.Size;
                gbox_items.Size = new Size(0, 0);
                gbox_items.Visible = true;

                if (order_enable)
                {
                    for (int i = 0; i < n; i++)
                    {
                        zzDLV.dlv_order_purchase_items[i].Dock = DockStyle.Fill;
                        zzDLV.dlv_order_purchase_items[i].DataSource = zzData.dt_order_purchase_items[i];

                        zzData.tab_order_purchase_items[i].Text = tt[i];
                        zzData.tab_order_purchase_items[i].Controls.Add(zzDLV.dlv_order_purchase_items[i]);
                        tabControl_Items.TabPages.Add(zzData.tab_order_purchase_items[i]);
                    }
                    dlv_Init_Items(zzDLV.dlv_order_purchase_items);
                }
                else
                {
                    for (int i = 0; i < n; i++)
                    {
                        zzDLV.dlv_order_input_items[i].Dock = DockStyle.Fill;
                        zzDLV.dlv_order_input_items[i].DataSource = zzData.dt_order_input_items[i];

                        zzData.tab_order_input_items[i].Text = tt[i];
                        zzData.tab_order_input_items[i].Controls.Add(zzDLV.dlv_order_input_items[i]);
                        tabControl_Items.TabPages.Add(zzData.tab_order_input_items[i]);
                    }
                    dlv_Init_Items(zzDLV.dlv_order_input_items);
                }

                gbox_items.Size = gbox_size;
                if (now_mode == zENUM.MODE.Normal) gbox_items.Visible = false;
                // Called directly so tab_idx_items and dlv_sel_items follow the rebuilt tabs.
                tabControl_Items_SelectedIndexChanged(null, null);
            }
            else
            {
                if (order_enable)
                {
                    // When the tabs already exist, only the DataSource of each existing item list
                    // view is replaced.
                    for (int i = 0; i < n; i++) zzDLV.dlv_order_purchase_items[i].DataSource = zzData.dt_order_purchase_items[i];
                }
                else
                {
                    for (int i = 0; i < n; i++) zzDLV.dlv_order_input_items[i].DataSource = zzData.dt_order_input_items[i];
                }
            }
        }
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A SelectedIndex of -1 leaves dlv_sel null, which is what the null guards in the list
            // handlers check.
            tab_idx = tabControl.SelectedIndex;
            if (order_enable) dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_order_purchase[tab_idx];
            else dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_order_input[tab_idx];
            ztb_search.Focus();
        }

        private void tabControl_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx_items = tabControl_Items.SelectedIndex;
            // Same mapping for the item tabs: -1 leaves dlv_sel_items null.
            if (order_enable) dlv_sel_items = tab_idx_items == -1 ? null : zzDLV.dlv_order_purchase_items[tab_idx_items];
            else dlv_sel_items = tab_idx_items == -1 ? null : zzDLV.dlv_order_input_items[tab_idx_items];
            ztb_search_items.Focus();
        }








        //이미지 관련
        private void zbt_img_Items_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            int idx = 0;
            
            // The item shown comes from the key and name stored by dlv_Items_SelectionChanged, not
            // from the current list selection.
            string pkey = items_image_pkey;
            string name = items_image_name;

            // Each image box maps to slot 0 to 3; any other sender keeps slot 0.
            if (sender == imgbox1) idx = 0;
            if (sender == imgbox2) idx = 1;
            if (sender == imgbox3) idx = 2;
            if (sender == imgbox4) idx = 3;

            frmImgBox img_form = new frmImgBox();
            // img_load returns null for a slot without a thumbnail, and then no dialog opens;
            // otherwise the title joins key, name and the 1-based slot with underscores.
            img_form.img = img_load("items", pkey, idx);
            if (img_form.img != null)
            {
                img_form.Text = pkey + "_" + name + "_" + (idx + 1).ToString();
                img_form.StartPosition = FormStartPosition.CenterParent;
                img_form.ShowDialog(this);
            }
        }

        #region 쿼리로 이미지 불러오기
        /// <summary>
        /// Escapes a value with MySqlHelper.EscapeString for use inside a quoted SQL literal; null
        /// is returned unchanged.
        /// </summary>
        private static string sql_escape(string value)
        {
            return value == null ? null : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Reads the thumbnail column for slots 0 to 3 of t_{table_name}_files, one query each.
        /// Each query is placed in the shared zMARIADB.command and then read with cmd_read_byte, so
        /// every command must be set right before its read.
        /// </summary>
        public void thumbnail_load(string table_name, string pkey)
        {
            //첫번째 데이터 썸네일
            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), "0");
            thumbnail1 = zMARIADB.cmd_read_byte();

            //두번째 데이터 썸네일
            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), "1");
            thumbnail2 = zMARIADB.cmd_read_byte();

            //세번째 데이터
            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), "2");
            thumbnail3 = zMARIADB.cmd_read_byte();

            //네번째 데이터
            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), "3");
            thumbnail4 = zMARIADB.cmd_read_byte();

            // Full images cached for the previously loaded item no longer apply.
            img1 = null; img2 = null; img3 = null; img4 = null;

            // img_load treats a null image in these boxes as an empty slot, so these assignments
            // decide which slots can later open a full image.
            imgbox1.Image = zIMAGE.byte_to_image(thumbnail1);
            imgbox2.Image = zIMAGE.byte_to_image(thumbnail2);
            imgbox3.Image = zIMAGE.byte_to_image(thumbnail3);
            imgbox4.Image = zIMAGE.byte_to_image(thumbnail4);
        }

        /// <summary>
        /// Loads a full image on demand for slot 0 to 3. A slot whose thumbnail box is empty gives
        /// null, and any other index gives null. Otherwise the image column is read once into img1
        /// to img4 and converted on every call. Cached bytes are reused whatever pkey is passed,
        /// until thumbnail_load clears them, so callers pass the key last given to thumbnail_load.
        /// </summary>
        public Image img_load(string table_name, string pkey, int idx)
        {
            if (idx == 0)
            {
                if (imgbox1.Image == null) return null;

                //첫번째 데이터
                if (img1 == null)
                {
                    // The slot number is written into the query as a quoted value, like the key.
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), idx);
                    img1 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(img1);
            }
            else if (idx == 1)
            {
                if (imgbox2.Image == null) return null;

                //두번째 데이터
                if (img2 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), idx);
                    img2 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(img2);
            }
            else if (idx == 2)
            {
                if (imgbox3.Image == null) return null;

                //세번째 데이터
                if (img3 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), idx);
                    img3 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(img3);
            }
            else if (idx == 3)
            {
                if (imgbox4.Image == null) return null;

                //네번째 데이터
                if (img4 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), idx);
                    img4 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(img4);
            }
            else return null;
        }
        #endregion
    }
}
