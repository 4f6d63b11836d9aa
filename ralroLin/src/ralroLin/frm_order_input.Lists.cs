/*
 * Drives an order form that runs in one of two modes picked by order_enable, a purchase view and
 * an input view. Both modes share the same controls but keep separate tables in zzData and
 * separate lists in zzDLV. tabControl_Data and tabControl_Data_Items build or refresh the tabbed
 * lists, and their SelectedIndexChanged handlers set dlv_sel and dlv_sel_items, which the other
 * handlers check for null first. A header selection flows into dlv_SelectRow, which fills the
 * detail fields, rebinds the line-item grid fdl1 and recomputes the total labels, while editing a
 * fdl1 cell recalculates that row and the grand total. Selecting an item loads its four thumbnails
 * from the database, and clicking a thumbnail fetches the full image once and caches it until the
 * next thumbnail load.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using BrightIdeasSoftware;
using System.Drawing;
using Lib;
using MySql.Data.MySqlClient;



namespace ralroLin
{
    public partial class frm_order_input : Form
    {

        /// <summary>
        /// Brings the detail panel and fdl1 in line with now_mode and the dlv_sel selection. New
        /// clears and unlocks the fields, Modify unlocks them only when a pkey is loaded, and
        /// Normal locks them and reloads every field and the line items from the selected row.
        /// After the mode branch, every mode recomputes both price labels, and non-Normal modes
        /// store the current selection.
        /// </summary>
        public void dlv_SelectRow()
        {
            // dlv_sel is null while no header tab is selected, so there is no list to read.
            if(dlv_sel == null) return;
            

            //-------------------------------
            // ADD, MODIFY  확인미리하기
            // gbox 건드리기 전에 작성
            //-------------------------------
            if(now_mode == zENUM.MODE.New)
            {
                ztb_enable(true);
                ztb_txt_clear();

                fdl1.AllColumns[12].IsVisible = false;
                fdl1.RebuildColumns();
            }
            else if(now_mode == zENUM.MODE.Modify)
            {
                // An empty pkey means no record is loaded to edit, so the mode drops back to
                // Normal without reloading anything; the totals below still run.
                if(ztb_pkey.Text.Length == 0) now_mode = zENUM.MODE.Normal;
                else ztb_enable(true);

                fdl1.AllColumns[12].IsVisible = true;
                fdl1.RebuildColumns();
            }
            else if(now_mode == zENUM.MODE.Normal)
            {
                ztb_enable(false);
                ztb_txt_clear();


                //선택값 가져오기
                DataTable   dt = zDLV.dlv_Selected(dlv_sel);
                // dt is null when nothing is selected. The current mode's line-item table is then
                // emptied in place and rebound, so fdl1 shows no rows.
                if(dt == null)
                {
                    if(order_enable)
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
                    // Only the first selected row fills the panel, even if several rows are
                    // selected.
                    DataRow dr = dt.Rows[0];

                    //gbox
                    ztb_pkey_org.T = ztb_pkey.T = dr["pkey"].ToString();
                    dtp_date.Value = zTIME.string_to_datetime(dr["pkey_date"].ToString(), new string[] { "-" });
                    // When the stored date comes back as zTIME.error_time, a custom format of a
                    // single space makes the picker look blank; otherwise the format is set to an
                    // empty string. Every date picker below uses the same rule.
                    dtp_date.CustomFormat = (dtp_date.Value == zTIME.error_time) ? " " : "";
                    
                    ztb_user_name.T = dr["user_name"].ToString();
                    ztb_user_tel.T = dr["user_tel"].ToString();

                    dtp_deadline.Value = zTIME.string_to_datetime(dr["deadline_date"].ToString(), new string[] { "-" });
                    dtp_deadline.CustomFormat = (dtp_deadline.Value == zTIME.error_time) ? " " : "";
                    
                    dtp_completion.Value = zTIME.string_to_datetime(dr["completion_date"].ToString(), new string[] { "-" });
                    dtp_completion.CustomFormat = (dtp_completion.Value == zTIME.error_time) ? " " : "";
                    
                    ztb_customers_pkey.T = dr["customers_pkey"].ToString();
                    ztb_customers.T = dr["customers_name"].ToString();

                    ztb_customers_registration.T = dr["customers_registration"].ToString();
                    ztb_customers_resident.T = dr["customers_resident"].ToString();
                    ztb_customers_tel.T = dr["customers_tel"].ToString();

                    ztb_person_name.T = dr["person_name"].ToString();
                    ztb_person_tel.T = dr["person_tel"].ToString();
                    ztb_customers_email.T = dr["customers_email"].ToString();

                    ztb_address.T = dr["customers_address"].ToString();
                    chk_vat.Checked = zX_TO_X.string_to_bool(dr["price_mode"]);

                    ztb_expiration_period.T = dr["expiration_period"].ToString();
                    ztb_payment_terms.T = dr["payment_terms"].ToString();
                    ztb_delivery_place.T = dr["delivery_place"].ToString();
                    ztb_memo.T = dr["memo"].ToString();
                    ztb_txt.T = dr["txt"].ToString();

                    dtp_tax.Value = zTIME.string_to_datetime(dr["tax_date"].ToString(), new string[] { "-" });
                    dtp_tax.CustomFormat = (dtp_tax.Value == zTIME.error_time) ? " " : "";
                   
                    dtp_payment.Value = zTIME.string_to_datetime(dr["payment_date"].ToString(), new string[] { "-" });
                    dtp_payment.CustomFormat = (dtp_payment.Value == zTIME.error_time) ? " " : "";
                    

                    //right dlv
                    if(order_enable)
                    {
                        // Takes the line items whose pkey equals the header's pkey.
                        // DataTable.Select returns an empty array when nothing matches, and
                        // CopyToDataTable throws on an empty sequence, so a schema-only Clone is
                        // used in that case.
                        zzData.dt_order_purchase_list = (zzData.t_order_purchase_list.Select(string.Format("pkey='{0}'", dr["pkey"]), "pkey DESC").Length == 0) ? zzData.t_order_purchase_list.Clone() : zzData.t_order_purchase_list.Select(string.Format("pkey='{0}'", dr["pkey"]), "pkey DESC").CopyToDataTable();
                        fdl1.DataSource = zzData.dt_order_purchase_list;
                    }
                    else
                    {
                        // The input view builds its own table from the same t_order_purchase_list
                        // source, following the same empty-result rule.
                        zzData.dt_order_input_list = (zzData.t_order_purchase_list.Select(string.Format("pkey='{0}'", dr["pkey"]), "pkey DESC").Length == 0) ? zzData.t_order_purchase_list.Clone() : zzData.t_order_purchase_list.Select(string.Format("pkey='{0}'", dr["pkey"]), "pkey DESC").CopyToDataTable();
                        fdl1.DataSource = zzData.dt_order_input_list;
                    }
                    
                    // Drops any selection left in fdl1 from the rows it showed before the rebind.
                    zDLV.dlv_Selected_Clear(fdl1);
                }
            }


            //product
            double total_price = 0;
            // The grand total adds total_price over every line item bound for the current mode,
            // reading each cell through zX_TO_X.string_to_double.
            if (order_enable)
            {
                foreach (DataRow dr in zzData.dt_order_purchase_list.Rows) total_price += zX_TO_X.string_to_double(dr["total_price"]);
            }
            else
            {
                foreach (DataRow dr in zzData.dt_order_input_list.Rows) total_price += zX_TO_X.string_to_double(dr["total_price"]);
            }
            // In New mode the total is forced to 0, whatever rows the table still holds.
            if (now_mode == zENUM.MODE.New) total_price = 0;
            
            lb_all_price.Text = string.Format("총계: {0}원", zX_TO_X.chipher(total_price, 2));

            fdl1.AllColumns[12].IsVisible = true;
            fdl1.RebuildColumns();

            //gbox_price
            double gbox_price = 0;


            // Sums the price column of the selected header rows, or of every row bound to dlv_sel
            // when nothing is selected. For example, two selected rows priced 1000 and 2500 give
            // 3500. The cast expects DataSource to be a DataTable, which is what tabControl_Data
            // assigns.
            DataTable dt2 = zDLV.dlv_Selected(dlv_sel);
            if (dt2 == null)
            {
                foreach (DataRow dr in ((DataTable)dlv_sel.DataSource).Rows) gbox_price += zX_TO_X.string_to_double(dr["price"]);
            }
            else
            {
                foreach (DataRow dr in dt2.Rows) gbox_price += zX_TO_X.string_to_double(dr["price"]);
            }

            lb_gbox_price.Text = string.Format("합계액: {0}원", zX_TO_X.chipher(gbox_price, 2));


            //gbox에서 클릭한 정보 기억하기
            if(now_mode != zENUM.MODE.Normal)
            {
                // Outside Normal mode, the search text, the tab, the first selected row (or -1
                // when none) and the list are stored so that dlv_SelectOld can put them back
                // later.
                gbox_search_txt = ztb_search.T;
                gbox_tab_idx    = tabControl.SelectedIndex;
                gbox_row_idx    = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1 : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
                gbox_dlv        = dlv_sel;
            }
        }

        /// <summary>
        /// Follows the header list only in Normal mode, so a record being added or modified is not
        /// overwritten by a selection change.
        /// </summary>
        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if(dlv_sel == null) return;
            if(now_mode != zENUM.MODE.Normal)return;

            dlv_SelectRow();
        }

        /// <summary>
        /// Reacts only outside Normal mode. It shows the first selected item's text, loads its
        /// thumbnails and stores its pkey and name for zbt_img_Items_Click.
        /// </summary>
        public void dlv_Items_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            if (now_mode == zENUM.MODE.Normal) return;

            DataRow[] dr = zDLV.dlv_Selected_Sync(dlv_sel_items);
            // A null result means nothing is selected in the item list.
            if (dr == null) return;


            ztb_items_txt.T = dr[0]["txt"].ToString();
            // thumbnail_load also clears the cached full images, so the next click on a thumbnail
            // box fetches the new item's image.
            thumbnail_load("items", dr[0]["pkey"].ToString());
            items_image_pkey = dr[0]["pkey"].ToString();
            items_image_name = dr[0]["name"].ToString();
            return;
        }


        private void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if(dlv_sel == null) return;
        }


        private void dlv_Items_MouseDoubleClick(object sender,MouseEventArgs e)
        {
            if (dlv_sel_items == null) return;

            // A double-click acts as a press of the add button, with bt_items_add passed as the
            // sender.
            zbt_items_add_Click(bt_items_add, null);
        }

        /// <summary>
        /// Colors cells in the header lists. Column 1 shows the row number. Columns 2 and 3 are
        /// colored only when total_quantity, tax_date or payment_date is empty, and then their
        /// color depends on total_quantity alone. Empty tax_date and payment_date cells get red
        /// placeholder text. For example, a row with total_quantity "5" and an empty tax_date gets
        /// a light green column 2, a black column 3 and a red "미발행" in tax_date.
        /// </summary>
        static public void dlv_FormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            //order_purchase_list
            if (e.ColumnIndex == 1)
            {
                // RowIndex starts at zero, so the first row shows 1.
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                // The casts expect each RowObject to be a DataRowView, as it is when the list is
                // bound to a DataTable.
                if (((DataRowView)e.Item.RowObject).Row["total_quantity"].ToString() == "" || ((DataRowView)e.Item.RowObject).Row["tax_date"].ToString() == "" || ((DataRowView)e.Item.RowObject).Row["payment_date"].ToString() == "")
                {
                    if (e.ColumnIndex == 2) e.SubItem.BackColor = (((DataRowView)e.Item.RowObject).Row["total_quantity"].ToString() == "") ? Color.LightPink : Color.LightGreen;
                    if (e.ColumnIndex == 3) e.SubItem.ForeColor = (((DataRowView)e.Item.RowObject).Row["total_quantity"].ToString() == "") ? Color.Red: Color.Black;
                }
            }

            else if (e.Column.Name == "tax_date")
            {
                // A filled date keeps the text the list already gave it.
                if (e.SubItem.Text != "")
                    return;

                e.SubItem.Text = "미발행";
                e.SubItem.ForeColor =Color.Red;
            }
            else if (e.Column.Name == "payment_date")
            {
                if (e.SubItem.Text != "")
                    return;

                e.SubItem.Text = "미출금";
                e.SubItem.ForeColor = Color.Red;
            }
        }



        /// <summary>
        /// Restores the search text, tab and row that dlv_SelectRow stored outside Normal mode. It
        /// does nothing until such a selection has been stored.
        /// </summary>
        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;

            ztb_search.T = gbox_search_txt;
            tabControl.SelectedIndex = gbox_tab_idx;
            zDLV.dlv_Select(gbox_dlv, gbox_row_idx);

            dlv_sel.Focus();
        }

        private void fdl1_DoubleClick(object sender,EventArgs e)
        {
            if (dlv_sel == null) return;
        }



        private void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            // auto_pkey identifies the edited row within the current mode's line-item table.
            string auto_pkey  = ((DataRowView)e.ListViewItem.RowObject)["auto_pkey"].ToString();
            string eval_str   = string.Format("auto_pkey='{0}'", auto_pkey);
            DataRow[] dr;

            if (order_enable) dr = zzData.dt_order_purchase_list.Select(eval_str);
            else              dr = zzData.dt_order_input_list.Select(eval_str);
            // No match means the edited row is not in the table bound for this mode, so nothing is
            // recalculated.
            if (dr.Length == 0) return;


            //product
            int     quantity            = 0;
            int     quantity_ok         = 0;
            double  price               = 0;
            double  total_price         = 0;


            // The edited cells are rewritten through zX_TO_X.chipher before being read back, so
            // the calculation below works on the rewritten text.
            dr[0]["quantity"]           = zX_TO_X.chipher(dr[0]["quantity"]);
            dr[0]["quantity_ok"]        = zX_TO_X.chipher(dr[0]["quantity_ok"]);
            dr[0]["price"]              = zX_TO_X.chipher(dr[0]["price"], 2);


            //productsum
            quantity = zX_TO_X.string_to_int32(dr[0]["quantity"]);
            quantity_ok = zX_TO_X.string_to_int32(dr[0]["quantity_ok"]);

            price = zX_TO_X.string_to_double(dr[0]["price"]);
            // The row total is quantity times price. For example, quantity 3 and price 1500.5 give
            // 4501.5.
            total_price = quantity * price;



            dr[0]["total_price"] = zX_TO_X.chipher(total_price, 2);


            //product
            double all_price = 0;

            if (order_enable)
            {
                // Every row is summed again rather than adjusting by the difference, so the label
                // always matches the table after an edit.
                foreach (DataRow dr2 in zzData.dt_order_purchase_list.Rows) all_price += zX_TO_X.string_to_double(dr2["total_price"]);
            }
            else
            {
                foreach (DataRow dr2 in zzData.dt_order_input_list.Rows) all_price += zX_TO_X.string_to_double(dr2["total_price"]);
            }
            lb_all_price.Text = string.Format("총계: {0}원", zX_TO_X.chipher(all_price, 2));
        }

        /// <summary>
        /// Colors fdl1 cells. Column 1 shows the 1-based row number. In New mode column 6 is always
        /// green. In other modes columns 6 and 7 turn pink when their shown values differ as
        /// integers and green when they match; for example, 10 against 7 is pink and 10 against 10
        /// is green.
        /// </summary>
        public void fdl1_FormatCell(object sender, BrightIdeasSoftware.FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else
            {
                if(now_mode == zENUM.MODE.New)
                {
                    if(e.ColumnIndex == 6) e.SubItem.BackColor = Color.LightGreen;
                }
                else
                {
                    if (e.ColumnIndex == 6) e.SubItem.BackColor = (zX_TO_X.string_to_int32(e.Item.GetSubItem(6).Text) != zX_TO_X.string_to_int32(e.Item.GetSubItem(7).Text))? Color.LightPink: Color.LightGreen;
                    if (e.ColumnIndex == 7) e.SubItem.BackColor = (zX_TO_X.string_to_int32(e.Item.GetSubItem(6).Text) != zX_TO_X.string_to_int32(e.Item.GetSubItem(7).Text))? Color.LightPink: Color.LightGreen;
                }
            }
        }


        /// <summary>
        /// Keeps three header tabs: "전체" holding every row of t_order_purchase, one holding rows
        /// whose doc_mode is empty, and one holding rows whose doc_mode is 'mrp'. The name of the
        /// second tab depends on the mode. Controls and arrays are created only when the tab count
        /// is not three; otherwise only the tables are rebuilt and rebound to the existing lists.
        /// </summary>
        public void tabControl_Data()
        {
            const int tabPage_count = 3;
            string[] tabPage_name;
            bool building_yn = false;

            if(order_enable) tabPage_name = new string[tabPage_count] { "전체", "발주서", "소요량 발주" };
            else             tabPage_name = new string[tabPage_count] { "전체", "입고처리", "소요량 발주" };


            // After the first build TabCount is three, so new arrays replace the zzData and zzDLV
            // entries only on the first call or when the tab count has changed.
            if (tabControl.TabCount != tabPage_count)
            {
                building_yn = true;
                if(order_enable)
                {
                    zzData . dt_order_purchase      = new DataTable[tabPage_count];
                    zzDLV  . dlv_order_purchase     = new FastDataListView[tabPage_count];
                    zzData. tab_order_purchase      = new TabPage[tabPage_count];

                    for (int i = 0; i < tabPage_count; i++)
                    {
                        zzData.  dt_order_purchase[i]       = new DataTable();
                        zzDLV.   dlv_order_purchase[i]      = new FastDataListView();
                        zzData.tab_order_purchase[i]        = new TabPage();
                    }
                }
                else
                {
                    zzData.    dt_order_input            = new DataTable[tabPage_count];
                    zzDLV.     dlv_order_input           = new FastDataListView[tabPage_count];
                    zzData.   tab_order_input            = new TabPage[tabPage_count];

                    for (int i = 0; i < tabPage_count; i++)
                    {
                        zzData.    dt_order_input[i]        = new DataTable();
                        zzDLV.     dlv_order_input[i]       = new FastDataListView();
                        zzData.    tab_order_input[i]       = new TabPage();
                    }
                }

            }


            if (order_enable)
            {
                // Slot 0 is a DataTable.Copy, so changes to it do not reach t_order_purchase;
                // slots 1 and 2 come from zDATATABLE.select with the doc_mode filters.
                zzData.dt_order_purchase[0] = zzData.t_order_purchase.Copy();
                zzData.dt_order_purchase[1] = zDATATABLE.select(zzData.t_order_purchase, "doc_mode=''");
                zzData.dt_order_purchase[2] = zDATATABLE.select(zzData.t_order_purchase, "doc_mode='mrp'");
            }
            else
            {
                zzData.dt_order_input[0]    = zzData.t_order_purchase.Copy();
                zzData.dt_order_input[1]    = zDATATABLE.select(zzData.t_order_purchase, "doc_mode=''");
                zzData.dt_order_input[2]    = zDATATABLE.select(zzData.t_order_purchase, "doc_mode='mrp'");
            }

            if (building_yn)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();
                // gbox is shrunk to zero while the pages are added and gets its saved size back
                // once all pages are in place.
                Size gbox_size = gbox.Size;
                gbox.Size = new Size(0, 0);

                if(order_enable)
                {
                    for (int i = 0; i < tabPage_count; i++)
                    {
                        zzDLV.     dlv_order_purchase[i].            Dock = DockStyle.Fill;
                        zzDLV.     dlv_order_purchase[i].      DataSource = zzData.dt_order_purchase[i];
                        zzData.   tab_order_purchase[i].            Text = tabPage_name[i];
                        zzData.   tab_order_purchase[i].        Controls.Add(zzDLV.dlv_order_purchase[i]);
                        tabControl.                 TabPages.       Add(zzData.tab_order_purchase[i]);
                    }

                    // dlv_Init gets the whole array only after every list is docked, bound and
                    // placed on its page.
                    dlv_Init(zzDLV.dlv_order_purchase);
                }
                else
                {
                    for (int i = 0; i < tabPage_count; i++)
                    {
                        zzDLV.     dlv_order_input[i].            Dock = DockStyle.Fill;
                        zzDLV.     dlv_order_input[i].      DataSource = zzData.dt_order_input[i];
                        zzData.   tab_order_input[i].                Text = tabPage_name[i];
                        zzData.   tab_order_input[i].        Controls.Add(zzDLV.dlv_order_input[i]);
                        tabControl.                 TabPages.       Add(zzData.tab_order_input[i]);
                    } 

                    dlv_Init(zzDLV.dlv_order_input);
                }

                gbox.Size = gbox_size;

                // Called directly so that dlv_sel points at the list on the page now selected,
                // because the old pages were removed.
                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                if (order_enable)
                {
                    // The DataSource must be set again because the tables above are new objects on
                    // every call.
                    for (int i = 0; i < tabPage_count; i++)     zzDLV.dlv_order_purchase[i].DataSource = zzData.dt_order_purchase[i];
                }
                else
                {
                    for (int i = 0; i < tabPage_count; i++)     zzDLV.dlv_order_input[i].   DataSource = zzData.dt_order_input   [i];
                }
            }
        }

        /// <summary>
        /// Builds one item tab per row of dt_items_pkey, with "전체" first and "기타" last. For
        /// example, group names A and B give four tabs: all items, A, B, and a last tab filtered by
        /// pkey_name&lt;&gt;'A' and pkey_name&lt;&gt;'B'. Controls are created only when the tab
        /// count changes.
        /// </summary>
        public void tabControl_Data_Items()
        {
            // The two extra tabs are the all-items tab and the remainder tab.
            int tabPage_count = zzData.dt_items_pkey.Rows.Count + 2;
            string[] tabPage_name = new string[tabPage_count];
            object varObject;
            bool building_yn = false;




 
            //-------------------------------
            // dt, dlv, tabpage hold
            //-------------------------------
            if (tabControl_Items.TabCount != tabPage_count)
            {
                building_yn = true;
                if(order_enable)
                {
                    zzData. dt_order_purchase_items                     = new DataTable[tabPage_count];
                    zzDLV.  dlv_order_purchase_items                    = new FastDataListView[tabPage_count];
                    zzData.tab_order_purchase_items                     = new TabPage[tabPage_count];

                    for (int i = 0; i < tabPage_count; i++)
                    {
                        zzData.dt_order_purchase_items[i]               = new DataTable();
                        zzDLV .dlv_order_purchase_items[i]              = new FastDataListView();
                        zzData.tab_order_purchase_items[i]              = new TabPage();
                    }
                }
                else
                {
                    zzData.dt_order_input_items                         = new DataTable[tabPage_count];
                    zzDLV.dlv_order_input_items                         = new FastDataListView[tabPage_count];
                    zzData.tab_order_input_items                        = new TabPage[tabPage_count];

                    for (int i = 0; i < tabPage_count; i++)
                    {
                        zzData.dt_order_input_items[i]                  = new DataTable();
                        zzDLV .dlv_order_input_items[i]                 = new FastDataListView();
                        zzData.tab_order_input_items[i]                 = new TabPage();
                    }
                }

            }
            else
            {
                if(order_enable)
                {
                    // With the count unchanged, the middle tabs are renamed from dt_items_pkey, so
                    // a renamed group shows its new name without a rebuild.
                    for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++) zzData.tab_order_purchase_items[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
                }
                else
                {
                    for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++) zzData.tab_order_input_items[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
                }

            }

            //-------------------------------
            // dt, tabpage text
            //-------------------------------
            for (int i = 0; i < tabPage_count; i++)
            {
                if (i == 0)
                {
                    tabPage_name[i] = "전체";

                    if (order_enable) zzData.dt_order_purchase_items[i] = zzData.t_items.Copy();
                    else              zzData.dt_order_input_items[i] = zzData.t_items.Copy();

                }
                else if (i < tabPage_count - 1)
                {
                    // Tab i shows group i-1 because tab 0 is the all-items tab.
                    varObject = zzData.dt_items_pkey.Rows[i - 1]["name"];
                    tabPage_name[i] = varObject.ToString();

                    if (order_enable) zzData.dt_order_purchase_items[i] = zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", varObject));
                    else              zzData.dt_order_input_items[i] = zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", varObject));

                }
                else
                {
                    // Joins one pkey_name<>'name' clause per group with " and ". The j <
                    // tabPage_count - 3 test leaves out a trailing " and " after the last clause,
                    // and with no groups the filter stays empty.
                    string eval_str = "";
                    for (int j = 0; j < tabPage_count - 2; j++)
                    {
                        // Group names are placed between single quotes in the filter exactly as
                        // they are stored.
                        eval_str += string.Format("pkey_name<>'{0}'", zzData.dt_items_pkey.Rows[j]["name"]);
                        if (j < tabPage_count - 3) eval_str += " and ";
                    }

                    tabPage_name[i] = "기타";


                    if (order_enable) zzData.dt_order_purchase_items[i] = zDATATABLE.select(zzData.t_items, eval_str);
                    else              zzData.dt_order_input_items[i]    = zDATATABLE.select(zzData.t_items, eval_str);

                }
            }

            //-------------------------------
            // tabPage New, Assign
            //-------------------------------
            if (building_yn)
            {
                tabControl_Items.Focus();   // mono: the focus leaves the pages before they go
                tabControl_Items.TabPages.Clear();
                Size gbox_items_size = gbox_items.Size;
                gbox_items.Size = new Size(0, 0);
                // The item box is shown while its pages are built and hidden again in Normal mode,
                // where the item lists do not react to selection.
                gbox_items.Visible = true;

                if(order_enable)
                {
                    for (int i = 0; i < tabPage_count; i++)
                    {
                        zzDLV.dlv_order_purchase_items[i].              Dock = DockStyle.Fill;
                        zzDLV.dlv_order_purchase_items[i].        DataSource = zzData.dt_order_purchase_items[i];
                        zzData.tab_order_purchase_items[i].              Text = tabPage_name[i];
                        zzData.tab_order_purchase_items[i].          Controls.Add(zzDLV.dlv_order_purchase_items[i]);
                        tabControl_Items.                 TabPages.       Add(zzData.tab_order_purchase_items[i]);
                    }
                    dlv_Init_Items(zzDLV.dlv_order_purchase_items);
                }
                else
                {
                    for (int i = 0; i < tabPage_count; i++)
                    {
                        zzDLV.dlv_order_input_items[i].               Dock = DockStyle.Fill;
                        zzDLV.dlv_order_input_items[i].         DataSource = zzData.dt_order_input_items[i];
                        zzData.tab_order_input_items[i].                 Text = tabPage_name[i];
                        zzData.tab_order_input_items[i].             Controls.Add(zzDLV.dlv_order_input_items[i]);
                        tabControl_Items.                    TabPages.       Add(zzData.tab_order_input_items[i]);

                    }
                    dlv_Init_Items(zzDLV.dlv_order_input_items);
                }
                

                gbox_items.Size = gbox_items_size;
                if(now_mode == zENUM.MODE.Normal) gbox_items.Visible = false;

                // Called directly so that dlv_sel_items points at the list on the item page now
                // selected after the rebuild.
                tabControl_Items_SelectedIndexChanged(null, null);
            }
            else
            {
                if(order_enable)
                {
                    for (int i = 0; i < tabPage_count; i++)   zzDLV.dlv_order_purchase_items[i].DataSource = zzData.dt_order_purchase_items[i];
                }
                else
                {
                    for (int i = 0; i < tabPage_count; i++)   zzDLV.dlv_order_input_items   [i].  DataSource = zzData.dt_order_input_items   [i];
                }
            }
        }


        /// <summary>
        /// Maps the selected header tab to its list for the current mode. An index of -1 (no tab)
        /// gives a null dlv_sel, which the other handlers check before doing anything. Focus then
        /// moves to the search box.
        /// </summary>
        void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx = tabControl.SelectedIndex;

            if(order_enable) dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_order_purchase[tab_idx];
            else             dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_order_input[tab_idx];

            ztb_search.Focus();
        }

        /// <summary>
        /// Does the same for the item tabs. A null dlv_sel_items makes the item handlers return
        /// early.
        /// </summary>
        void tabControl_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx_items = tabControl_Items.SelectedIndex;
            if(order_enable) dlv_sel_items = tab_idx_items == -1 ? null : zzDLV.dlv_order_purchase_items[tab_idx_items];
            else             dlv_sel_items = tab_idx_items == -1 ? null : zzDLV.dlv_order_input_items[tab_idx_items];



            ztb_search_items.Focus();
        }

        /// <summary>
        /// Opens the full-size image for the clicked thumbnail box in a dialog. imgbox1 to imgbox4
        /// map to indexes 0 to 3, and the image belongs to the item stored by
        /// dlv_Items_SelectionChanged. For the second box of an item, the dialog title reads
        /// pkey_name_2.
        /// </summary>
        private void zbt_img_Items_Click(object sender, EventArgs e)
        {
            if(dlv_sel == null) return;

            int img_idx = 0;
            string pkey = items_image_pkey;
            string name = items_image_name;
            if (sender == imgbox1) img_idx = 0;
            if (sender == imgbox2) img_idx = 1;
            if (sender == imgbox3) img_idx = 2;
            if (sender == imgbox4) img_idx = 3;


            //-------------------------------
            //form
            //-------------------------------
            frmImgBox          cfrm = new frmImgBox();
            cfrm.img = img_load("items", pkey, img_idx);

            // img_load returns null when the matching thumbnail box is empty, and then no dialog
            // opens.
            if (cfrm.img != null)
            {
                cfrm.Text = pkey + "_" + name + "_" + (img_idx + 1).ToString();
                cfrm.StartPosition = FormStartPosition.CenterParent;
                cfrm.ShowDialog(this);
            }
        }


        /// <summary>
        /// Passes null through unchanged and runs any other string through MySqlHelper.EscapeString
        /// before it is placed inside quotes in the SQL text.
        /// </summary>
        static string sql_escape(string value)
        {
            return value == null ? value : MySqlHelper.EscapeString(value);
        }


        /// <summary>
        /// Reads the thumbnail column for indexes 0 to 3 of pkey from t_{table_name}_files, one
        /// query each. Each query sets zMARIADB.command and then calls cmd_read_byte, so this
        /// set-then-read order must be kept for each read. The thumbnails are then shown and the
        /// full-image cache is cleared.
        /// </summary>
        public void thumbnail_load(string table_name, string pkey)
        {
            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), "0");
            thumbnail1        = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), "1");
            thumbnail2        = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), "2");
            thumbnail3        = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), "3");
            thumbnail4        = zMARIADB.cmd_read_byte();
            
            //-------------------------------
            //image assign
            //-------------------------------
            imgbox1.Image = zIMAGE.byte_to_image(thumbnail1);
            imgbox2.Image = zIMAGE.byte_to_image(thumbnail2);
            imgbox3.Image = zIMAGE.byte_to_image(thumbnail3);
            imgbox4.Image = zIMAGE.byte_to_image(thumbnail4);
            // img_load caches by index, not by pkey, so clearing the cache here makes the next
            // click fetch images for the newly loaded item.
            img1 = null; img2 = null; img3 = null; img4 = null;
        }


        /// <summary>
        /// Returns the full image at idx 0 to 3 for pkey, or null when the matching thumbnail box
        /// is empty or idx is out of range. The first request for an index reads the image column
        /// and keeps the bytes in img1 to img4, and later requests reuse them until thumbnail_load
        /// clears them.
        /// </summary>
        public Image img_load(string table_name, string pkey, int idx)
        {
            //image cash check
            if (idx == 0)
            {
                // An empty thumbnail box means there is no file at this index, so no query is
                // made.
                if (imgbox1.Image == null)  return null;

                if (img1 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), idx);
                    img1 = zMARIADB.cmd_read_byte();
                }

                return zIMAGE.byte_to_image(img1);
            }
            else if (idx == 1)
            {
                if (imgbox2.Image == null)  return null;

                if (img2 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), idx);
                    img2 = zMARIADB.cmd_read_byte();
                }

                return zIMAGE.byte_to_image(img2);
            }
            else if (idx == 2)
            {
                if (imgbox3.Image == null)  return null;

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

                if (img4 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, sql_escape(pkey), idx);
                    img4 = zMARIADB.cmd_read_byte();
                }

                return zIMAGE.byte_to_image(img4);
            }
            else return null;
        }
    }
}
