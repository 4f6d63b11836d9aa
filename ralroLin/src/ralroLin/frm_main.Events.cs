/*
 * Drives the list views of the invoice form. It binds the line-item, serial-entry and serial-list
 * grids to shared tables in zzData, and fills the header controls from the document picked in a
 * tabbed invoice/estimate list. It also keeps the total labels current and builds the tab pages
 * for both the document list and the item catalogue. Selection events lead into dlv_SelectRow,
 * which branches on now_mode (New, Modify, Normal) and on tab_idx (0 for invoices, otherwise
 * estimates). Outside Normal mode the gbox_* fields record the current position so that
 * dlv_SelectOld can return to it.
 */
using BrightIdeasSoftware;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Media;
using System.Windows.Forms;

namespace ralroLin
{
    partial class frm_invoice
    {
        /// <summary>
        /// Sets up the line-item grid on zzData.dt_invoice_list and does nothing if that table is
        /// null, so the table must exist first. Column indexes are positions in that table: index 1
        /// is overwritten with a row number by fdl1_FormatCell, and index 12 is shown or hidden
        /// later by dlv_SelectRow.
        /// </summary>
        public void dlv_Init_List(FastDataListView dlv)
        {
            if (zzData.dt_invoice_list == null) return;

            dlv.DataSource = zzData.dt_invoice_list;
            // Hidden while the columns are reconfigured and shown again at the end.
            dlv.Visible = false;

            Lib.zDLV.dlv_Init(dlv);

            Lib.zDLV.col_Init(dlv, 0, "", 0); // hidden
            Lib.zDLV.col_Init(dlv, 1, "", 25); // 순번
            Lib.zDLV.col_Init(dlv, 2, false);
            Lib.zDLV.col_Init(dlv, 3, false);
            Lib.zDLV.col_Init(dlv, 4, false); // hidden
            Lib.zDLV.col_Init(dlv, 5, "품목코드", 70);
            Lib.zDLV.col_Init(dlv, 6, "품목명", 220, true, true);
            Lib.zDLV.col_Init(dlv, 7, "규격", 100, true, true);
            Lib.zDLV.col_Init(dlv, 8, false);
            Lib.zDLV.col_Init(dlv, 9, "제조사", 80, true, true);
            Lib.zDLV.col_Init(dlv, 10, false);
            Lib.zDLV.col_Init(dlv, 11, "수량", 65, true, true);
            Lib.zDLV.col_Init(dlv, 12, "출고수량", 70, true, true);
            Lib.zDLV.col_Init(dlv, 13, "단가", 85, true, true);
            Lib.zDLV.col_Init(dlv, 14, "금액", 90);
            Lib.zDLV.col_Init(dlv, 15, "     메모", 300, true, true);
            // The memo header text starts with spaces and is left-aligned, unlike the other
            // headers.
            dlv.AllColumns[15].HeaderTextAlign = HorizontalAlignment.Left;

            // Each call adds these handlers again, so this should run once per control; otherwise
            // every handler fires twice.
            dlv.CellEditFinished += fdl1_CellEditFinished;
            dlv.DoubleClick += fdl1_DoubleClick;
            dlv.FormatCell += fdl1_FormatCell;
            // Applies the visibility settings made by col_Init.
            dlv.RebuildColumns();
            // Starts with no row selected.
            Lib.zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }

        /// <summary>
        /// Sets up the serial-entry grid on zzData.dt_invoice_serial_temp. Only the serial column
        /// (index 3) gets a title, and a double-click adds the selected serial through
        /// fdl2_DoubleClick.
        /// </summary>
        public void dlv_Init_Serial_temp(FastDataListView dlv)
        {
            if (zzData.dt_invoice_serial_temp == null) return;

            dlv.DataSource = zzData.dt_invoice_serial_temp;
            dlv.Visible = false;

            Lib.zDLV.dlv_Init(dlv);

            Lib.zDLV.col_Init(dlv, 0, "", 0); // hidden
            Lib.zDLV.col_Init(dlv, 1, "", 25); // 순번
            Lib.zDLV.col_Init(dlv, 2, false);
            Lib.zDLV.col_Init(dlv, 3, "일련번호", 150);

            Lib.zDLV.col_Init(dlv, 4, false);
            Lib.zDLV.col_Init(dlv, 5, false);
            Lib.zDLV.col_Init(dlv, 6, false);
            Lib.zDLV.col_Init(dlv, 7, false);
            Lib.zDLV.col_Init(dlv, 8, false);

            dlv.DoubleClick += fdl2_DoubleClick;
            dlv.FormatCell += fdl2_FormatCell;
            dlv.RebuildColumns();
            Lib.zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }

        /// <summary>
        /// Sets up the serial-list grid on zzData.dt_invoice_serial_list. Columns 3 to 8 hold the
        /// fields that dlv_SelectRow copies from t_serial: serial, items_pkey, name, standard,
        /// part_name and vender. A double-click removes a serial through fdl3_DoubleClick.
        /// </summary>
        public void dlv_Init_Serial_List(FastDataListView dlv)
        {
            if (zzData.dt_invoice_serial_list == null) return;

            dlv.DataSource = zzData.dt_invoice_serial_list;
            dlv.Visible = false;

            Lib.zDLV.dlv_Init(dlv);

            Lib.zDLV.col_Init(dlv, 0, "", 0); // hidden
            Lib.zDLV.col_Init(dlv, 1, "", 25); // 순번
            Lib.zDLV.col_Init(dlv, 2, false);

            Lib.zDLV.col_Init(dlv, 3, "일련번호", 150);
            Lib.zDLV.col_Init(dlv, 4, "품목코드", 70, false);
            Lib.zDLV.col_Init(dlv, 5, "품목명", 220);
            Lib.zDLV.col_Init(dlv, 6, "규격", 100);
            Lib.zDLV.col_Init(dlv, 7, false);
            Lib.zDLV.col_Init(dlv, 8, "제조사", 80);

            dlv.DoubleClick += fdl3_DoubleClick;
            dlv.FormatCell += fdl3_FormatCell;
            dlv.RebuildColumns();
            Lib.zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }

        /// <summary>
        /// Refreshes the form for the current mode. New empties the edit boxes and hides column 12.
        /// Modify keeps what was entered, and Normal loads the selected row of dlv_sel into the
        /// controls and reloads all three grids. After the branch it recomputes both total labels
        /// and, outside Normal mode, saves the current position.
        /// </summary>
        public void dlv_SelectRow()
        {
            if (dlv_sel == null) return;

            if (now_mode == zENUM.MODE.New)
            {
                ztb_enable(true);
                ztb_txt_clear();

                (fdl1.AllColumns[12]).IsVisible = false;
                // Needed so the IsVisible change above takes effect.
                fdl1.RebuildColumns();
            }
            else if (now_mode == zENUM.MODE.Modify)
            {
                // With an empty key, Modify falls back to Normal. Because this is an else-if
                // chain, the Normal branch below does not run during this call.
                if (ztb_pkey.Text.Length == 0) now_mode = zENUM.MODE.Normal;
                else ztb_enable(true);

                (fdl1.AllColumns[12]).IsVisible = true;
                fdl1.RebuildColumns();
            }
            else if (now_mode == zENUM.MODE.Normal)
            {
                ztb_enable(false); // 편집잠금
                ztb_txt_clear();

                // A null result is treated as no selection.
                var work_dt = Lib.zDLV.dlv_Selected(dlv_sel);
                if (work_dt == null)
                {
                    // With nothing selected, all three grids are emptied in place and rebound.
                    zzData.dt_invoice_list.Clear();
                    fdl1.DataSource = zzData.dt_invoice_list;
                    zzData.dt_invoice_serial_temp.Clear();
                    fdl2.DataSource = zzData.dt_invoice_serial_temp;
                    zzData.dt_invoice_serial_list.Clear();
                    fdl3.DataSource = zzData.dt_invoice_serial_list;
                }
                else
                {
                    // Only the first selected row is loaded, even when several rows are selected.
                    var dr = work_dt.Rows[0];

                    // 컬럼 재설정
                    if (tab_idx == 0) (fdl1.AllColumns[12]).IsVisible = true;
                    else (fdl1.AllColumns[12]).IsVisible = false;
                    // Column 12 (shipped quantity) is visible only on the invoice tab (tab_idx 0).
                    fdl1.RebuildColumns();

                    // 정보부
                    if (tab_idx == 0)
                    {
                        // The same pkey goes into both key boxes.
                        ztb_pkey_org.T = ztb_pkey.T = dr["pkey"].ToString();
                        dtp_date.Value = Lib.zTIME.string_to_datetime(dr["pkey_date"].ToString(), "-");
                        // When the parsed date equals Lib.zTIME.error_time, a single-space custom
                        // format shows the picker as blank; otherwise the format is reset to an
                        // empty string. The same pattern is repeated for every date picker below.
                        dtp_date.CustomFormat = dtp_date.Value == Lib.zTIME.error_time ? " " : "";
                        ztb_user_name.T = dr["user_name"].ToString();
                        ztb_user_tel.T = dr["user_tel"].ToString();

                        dtp_deadline.Value = Lib.zTIME.string_to_datetime(dr["deadline_date"].ToString(), "-");
                        dtp_deadline.CustomFormat = dtp_deadline.Value == Lib.zTIME.error_time ? " " : "";
                        dtp_completion.Value = Lib.zTIME.string_to_datetime(dr["completion_date"].ToString(), "-");
                        dtp_completion.CustomFormat = dtp_completion.Value == Lib.zTIME.error_time ? " " : "";

                        ztb_customers_pkey.T = dr["customers_pkey"].ToString();
                        ztb_customers.T = dr["customers_name"].ToString();
                        ztb_customers_registration.T = dr["customers_registration"].ToString();
                        ztb_customers_resident.T = dr["customers_resident"].ToString();
                        ztb_customers_tel.T = dr["customers_tel"].ToString();
                        ztb_person_name.T = dr["person_name"].ToString();
                        ztb_person_tel.T = dr["person_tel"].ToString();
                        ztb_customers_email.T = dr["customers_email"].ToString();

                        ztb_address.T = dr["customers_address"].ToString();

                        // price_mode is turned into a bool that drives the VAT checkbox.
                        chk_vat.Checked = Lib.zX_TO_X.string_to_bool(dr["price_mode"]);

                        ztb_expiration_period.T = dr["expiration_period"].ToString();
                        ztb_payment_terms.T = dr["payment_terms"].ToString();
                        ztb_delivery_place.T = dr["delivery_place"].ToString();
                        ztb_memo.T = dr["memo"].ToString();
                        ztb_txt.T = dr["txt"].ToString();

                        dtp_tax.Value = Lib.zTIME.string_to_datetime(dr["tax_date"].ToString(), "-");
                        dtp_tax.CustomFormat = dtp_tax.Value == Lib.zTIME.error_time ? " " : "";
                        dtp_payment.Value = Lib.zTIME.string_to_datetime(dr["payment_date"].ToString(), "-");
                        dtp_payment.CustomFormat = dtp_payment.Value == Lib.zTIME.error_time ? " " : "";

                        // Line items are the rows of t_invoice_list whose pkey matches the
                        // document. If none match, Clone gives an empty table with the same
                        // columns, because CopyToDataTable throws on an empty sequence.
                        // dt_invoice_list becomes a new table object, so the grid has to be
                        // rebound on the next line.
                        zzData.dt_invoice_list = zzData.t_invoice_list.Select(string.Format("pkey='{0}'", dr["pkey"]), "pkey DESC").Length == 0 ? zzData.t_invoice_list.Clone() : zzData.t_invoice_list.Select(string.Format("pkey='{0}'", dr["pkey"]), "pkey DESC").CopyToDataTable();
                        fdl1.DataSource = zzData.dt_invoice_list;

                        // The serial-entry grid always starts empty when a document is loaded.
                        zzData.dt_invoice_serial_temp.Clear();
                        fdl2.DataSource = zzData.dt_invoice_serial_temp;

                        zzData.dt_invoice_serial_list.Clear();
                        // Copies every t_serial row whose output_sheet equals the document key
                        // into the serial list. objs is sized from the target's column count, so
                        // dt_invoice_serial_list needs at least nine columns. The first three
                        // slots are filled with empty strings.
                        foreach (DataRow dr_ in Lib.zDATATABLE.select(zzData.t_serial, string.Format("output_sheet='{0}'", dr["pkey"])).Rows)
                        {
                            object[] objs = new object[zzData.dt_invoice_serial_list.Columns.Count];
                            objs[0] = "";
                            objs[1] = "";
                            objs[2] = "";
                            objs[3] = dr_["serial"];
                            objs[4] = dr_["items_pkey"];
                            objs[5] = dr_["name"];
                            objs[6] = dr_["standard"];
                            objs[7] = dr_["part_name"];
                            objs[8] = dr_["vender"];
                            zzData.dt_invoice_serial_list.Rows.Add(objs);
                        }
                        fdl3.DataSource = zzData.dt_invoice_serial_list;
                        // Removes the combo box's data binding.
                        cb_serial.DataSource = null;

                        Lib.zDLV.dlv_Selected_Clear(fdl1);
                    }
                    // 견적서
                    else
                    {
                        // Estimate tab: loads the same header fields as the invoice branch, except
                        // that the deadline, completion, tax and payment pickers are not set here.
                        dr_estimate = dr;

                        ztb_pkey_org.T = ztb_pkey.T = dr["pkey"].ToString();
                        dtp_date.Value = Lib.zTIME.string_to_datetime(dr["pkey_date"].ToString(), "-");
                        dtp_date.CustomFormat = dtp_date.Value == Lib.zTIME.error_time ? " " : "";
                        ztb_user_name.T = dr["user_name"].ToString();
                        ztb_user_tel.T = dr["user_tel"].ToString();

                        ztb_customers_pkey.T = dr["customers_pkey"].ToString();
                        ztb_customers.T = dr["customers_name"].ToString();
                        ztb_customers_registration.T = dr["customers_registration"].ToString();
                        ztb_customers_resident.T = dr["customers_resident"].ToString();
                        ztb_customers_tel.T = dr["customers_tel"].ToString();
                        ztb_person_name.T = dr["person_name"].ToString();
                        ztb_person_tel.T = dr["person_tel"].ToString();
                        ztb_customers_email.T = dr["customers_email"].ToString();

                        ztb_address.T = dr["customers_address"].ToString();

                        chk_vat.Checked = Lib.zX_TO_X.string_to_bool(dr["price_mode"]);

                        ztb_expiration_period.T = dr["expiration_period"].ToString();
                        ztb_payment_terms.T = dr["payment_terms"].ToString();
                        ztb_delivery_place.T = dr["delivery_place"].ToString();
                        ztb_memo.T = dr["memo"].ToString();
                        ztb_txt.T = dr["txt"].ToString();

                        // Line items come from t_estimate_list, with the same empty-table fallback
                        // as for invoices.
                        zzData.dt_invoice_list = zzData.t_estimate_list.Select(string.Format("pkey='{0}'", dr["pkey"]), "pkey DESC").Length == 0 ? zzData.t_estimate_list.Clone() : zzData.t_estimate_list.Select(string.Format("pkey='{0}'", dr["pkey"]), "pkey DESC").CopyToDataTable();
                        // Only the copied rows are changed, so t_estimate_list keeps its values.
                        // This matches hiding column 12 on this tab.
                        foreach (DataRow dr_est in zzData.dt_invoice_list.Rows) dr_est["quantity_ok"] = ""; // 견적서는 출고수량을 0처리한다
                        fdl1.DataSource = zzData.dt_invoice_list;

                        zzData.dt_invoice_serial_temp.Clear();
                        fdl2.DataSource = zzData.dt_invoice_serial_temp;

                        zzData.dt_invoice_serial_list.Clear();
                        foreach (DataRow dr_ in Lib.zDATATABLE.select(zzData.t_serial, string.Format("output_sheet='{0}'", dr["pkey"])).Rows)
                        {
                            object[] objs = new object[zzData.dt_invoice_serial_list.Columns.Count];
                            objs[0] = "";
                            objs[1] = "";
                            objs[2] = "";
                            objs[3] = dr_["serial"];
                            objs[4] = dr_["items_pkey"];
                            objs[5] = dr_["name"];
                            objs[6] = dr_["standard"];
                            objs[7] = dr_["part_name"];
                            objs[8] = dr_["vender"];
                            zzData.dt_invoice_serial_list.Rows.Add(objs);
                        }
                        fdl3.DataSource = zzData.dt_invoice_serial_list;
                        cb_serial.DataSource = null;

                        Lib.zDLV.dlv_Selected_Clear(fdl1);
                    }

                }
            }

            // The grand total is the sum of total_price over all line rows. In New mode
            // dt_invoice_list is not cleared in this method, so the total is forced to 0. Example:
            // lines of 4000 and 1000 show 5000, but in New mode they show 0.
            double work_all_price = 0;
            foreach (DataRow dr in zzData.dt_invoice_list.Rows)
                work_all_price += Lib.zX_TO_X.string_to_double(dr["total_price"]);
            if (now_mode == zENUM.MODE.New) work_all_price = 0;
            lb_all_price.Text = string.Format("총계: {0}원", Lib.zX_TO_X.chipher(work_all_price, 2));

            // The group-box total sums the price column of the selected documents. With nothing
            // selected it sums every row of dlv_sel's table; for example, three documents priced
            // 100, 200 and 300 give 600. dlv_sel's DataSource must be a DataTable for the cast
            // below.
            double work_gbox_price = 0;
            var items_work_dt = Lib.zDLV.dlv_Selected(dlv_sel);
            if (items_work_dt == null)
            {
                foreach (DataRow dr in ((DataTable)dlv_sel.DataSource).Rows)
                    work_gbox_price += Lib.zX_TO_X.string_to_double(dr["price"]);
            }
            else
            {
                foreach (DataRow dr in items_work_dt.Rows)
                    work_gbox_price += Lib.zX_TO_X.string_to_double(dr["price"]);
            }
            lb_gbox_price.Text = string.Format("합계액: {0}원", Lib.zX_TO_X.chipher(work_gbox_price, 2));

            // In New or Modify mode this saves the search text, tab, first selected row index (-1
            // when none) and list for dlv_SelectOld.
            if (now_mode != zENUM.MODE.Normal)
            {
                gbox_search_txt = ztb_search.T;
                gbox_tab_idx = tabControl.SelectedIndex;
                gbox_row_idx = Lib.zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1 : Lib.zDLV.dlv_Selected_Indexes(dlv_sel)[0];
                gbox_dlv = dlv_sel;
            }
        }

        /// <summary>
        /// Document selection reloads the form only in Normal mode, so changing the selection while
        /// editing does not overwrite entered data.
        /// </summary>
        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (now_mode != zENUM.MODE.Normal) return;

            dlv_SelectRow();
        }

        /// <summary>
        /// Item-catalogue selection works only while editing. It shows the first selected item's
        /// txt, loads its thumbnail and records its pkey and name in the items_image_* fields.
        /// </summary>
        public void dlv_Items_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            if (now_mode == zENUM.MODE.Normal) return;

            var items_work_dt = Lib.zDLV.dlv_Selected_Sync(dlv_sel_items);
            if (items_work_dt == null) return;
            ztb_items_txt.T = items_work_dt[0]["txt"].ToString();

            thumbnail_load("items", items_work_dt[0]["pkey"].ToString());
            items_image_pkey = items_work_dt[0]["pkey"].ToString();
            items_image_name = items_work_dt[0]["name"].ToString();
        }

        private void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
        }

        /// <summary>
        /// A double-click in the catalogue does the same as the add-item button, passing that
        /// button as the sender.
        /// </summary>
        private void dlv_Items_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel_items == null) return;

            zbt_items_add_Click(bt_items_add, null);
        }

        /// <summary>
        /// Formats the document lists. Column 1 shows a 1-based row number (row 0 shows 1).
        /// Everything else applies only on the invoice tab.
        /// </summary>
        public void dlv_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else
            {
                if (tab_idx != 0) return;

                if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                {
                    // A row whose total_quantity, tax_date and payment_date are all filled keeps
                    // the default colours.
                    if (e.Item.RowObject is DataRowView row && row["total_quantity"].ToString() != "" && row["tax_date"].ToString() != "" && row["payment_date"].ToString() != "") return;

                    // An empty total_quantity shows pink in column 2 and red text in column 3;
                    // otherwise these are green and black.
                    if (e.ColumnIndex == 2) e.SubItem.BackColor = ((DataRowView)e.Item.RowObject).Row["total_quantity"].ToString() == "" ? Color.LightPink : Color.LightGreen;
                    if (e.ColumnIndex == 3) e.SubItem.ForeColor = ((DataRowView)e.Item.RowObject).Row["total_quantity"].ToString() == "" ? Color.Red : Color.Black;
                }
                else
                {
                    // These columns are matched by name rather than by index. Empty cells get
                    // placeholder text in red ("not issued" and "not paid").
                    if (e.Column.Name == "tax_date")
                    {
                        if (e.SubItem.Text != "") return;

                        e.SubItem.Text = "미발행";
                        e.SubItem.ForeColor = Color.Red;
                    }
                    else if (e.Column.Name == "payment_date")
                    {
                        if (e.SubItem.Text != "") return;

                        e.SubItem.Text = "미입금";
                        e.SubItem.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the search text, tab and row saved by dlv_SelectRow outside Normal mode. It
        /// does nothing until such a save has happened. The row index refers to gbox_dlv as it was
        /// when saved, and focus then moves to dlv_sel.
        /// </summary>
        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;

            ztb_search.T = gbox_search_txt;
            tabControl.SelectedIndex = gbox_tab_idx;
            Lib.zDLV.dlv_Select(gbox_dlv, gbox_row_idx);


            dlv_sel.Focus();
        }

        private void fdl1_DoubleClick(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
        }

        /// <summary>
        /// Runs after a cell edit in the line-item grid. It finds the edited row in dt_invoice_list
        /// by auto_pkey and returns silently if the row is not found. Example: quantity 5, shipped
        /// 7, price 1200 gives shipped capped to 5 and a total of 6000, after which the grand total
        /// label is refreshed.
        /// </summary>
        private void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            var work_auto_pkey = ((DataRowView)e.ListViewItem.RowObject)["auto_pkey"].ToString();
            var find_sql = string.Format("auto_pkey='{0}'", work_auto_pkey);
            var find_dr = zzData.dt_invoice_list.Select(find_sql);
            if (find_dr.Length == 0) return;

            int work_quantity = 0; // 수량
            int work_quantity2 = 0; // 출고수량 
            double work_price = 0; // 단가
            double work_total_price = 0; // 금액

            // Each edited value is rewritten through chipher before it is read back as a number.
            find_dr[0]["quantity"] = Lib.zX_TO_X.chipher(find_dr[0]["quantity"]);
            find_dr[0]["quantity_ok"] = Lib.zX_TO_X.chipher(find_dr[0]["quantity_ok"]);
            find_dr[0]["price"] = Lib.zX_TO_X.chipher(find_dr[0]["price"], 2);

            work_quantity = Lib.zX_TO_X.string_to_int32(find_dr[0]["quantity"]);
            work_quantity2 = Lib.zX_TO_X.string_to_int32(find_dr[0]["quantity_ok"]);
            work_price = Lib.zX_TO_X.string_to_double(find_dr[0]["price"]);

            // The shipped quantity may never exceed the ordered quantity. Both the local value and
            // the cell are lowered to match.
            if (work_quantity2 > work_quantity)
            {
                work_quantity2 = work_quantity;
                find_dr[0]["quantity_ok"] = find_dr[0]["quantity"];
            }

            // The line total uses the ordered quantity, not the shipped quantity.
            work_total_price = work_quantity * work_price;
            find_dr[0]["total_price"] = Lib.zX_TO_X.chipher(work_total_price, 2);

            double work_all_price = 0;
            foreach (DataRow dr in zzData.dt_invoice_list.Rows)
                work_all_price += Lib.zX_TO_X.string_to_double(dr["total_price"]);
            lb_all_price.Text = string.Format("총계: {0}원", Lib.zX_TO_X.chipher(work_all_price, 2));
        }

        /// <summary>
        /// Formats the line-item grid. Column 1 shows row numbers. On the invoice tab outside New
        /// mode, columns 6 and 7 turn green when their displayed integers are equal (10 and 10) and
        /// pink when they differ (10 and 8). In New mode and on other tabs, only column 6 is
        /// painted green.
        /// </summary>
        public void fdl1_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
                return;
            }

            if (tab_idx == 0)
            {
                if (now_mode == zENUM.MODE.New)
                {
                    if (e.ColumnIndex == 6) e.SubItem.BackColor = Color.LightGreen;
                }
                else
                {
                    if (e.ColumnIndex == 6) e.SubItem.BackColor = Lib.zX_TO_X.string_to_int32(e.Item.GetSubItem(6).Text) == Lib.zX_TO_X.string_to_int32(e.Item.GetSubItem(7).Text) ? Color.LightGreen : Color.LightPink;
                    if (e.ColumnIndex == 7) e.SubItem.BackColor = Lib.zX_TO_X.string_to_int32(e.Item.GetSubItem(6).Text) == Lib.zX_TO_X.string_to_int32(e.Item.GetSubItem(7).Text) ? Color.LightGreen : Color.LightPink;
                }
            }
            else
            {
                if (e.ColumnIndex == 6) e.SubItem.BackColor = Color.LightGreen;
            }
        }

        /// <summary>
        /// A double-click in the serial-entry grid runs the add-serial button handler.
        /// </summary>
        private void fdl2_DoubleClick(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            zbt_serial_add_Click(bt_serial_add, null);
        }

        public void fdl2_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
        }

        /// <summary>
        /// A double-click in the serial-list grid runs the delete-serial button handler.
        /// </summary>
        private void fdl3_DoubleClick(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            zbt_serial_del_Click(bt_serial_del, null);
        }

        public void fdl3_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
        }

        /// <summary>
        /// Builds the two document tabs: every invoice from t_invoice, and the estimates whose
        /// completion_date is empty. Tables, lists and pages are recreated only when the tab count
        /// differs from two. On later calls only the data sources are rebound.
        /// </summary>
        public void tabControl_Data() // 자료 불러오기
        {
            int work_int = 2;
            string[] work_ns = new string[] { "거래명세서 발행목록", "견적서 발행건" };
            bool work_init = false;

            if (tabControl.TabCount != work_int)
            {
                work_init = true;

                zzData.dt_invoice = new DataTable[work_int];
                zzDLV.dlv_invoice = new FastDataListView[work_int];
                zzData.tab_invoice = new TabPage[work_int];
                for (int i = 0; i < work_int; i++)
                {
                    zzData.dt_invoice[i] = new DataTable();
                    zzDLV.dlv_invoice[i] = new FastDataListView();
                    zzData.tab_invoice[i] = new TabPage();
                }
            }

            // Both tables are refreshed on every call. Copy keeps edits in the list away from
            // t_invoice.
            zzData.dt_invoice[0] = zzData.t_invoice.Copy();
            zzData.dt_invoice[1] = Lib.zDATATABLE.select(zzData.t_estimate, "completion_date=''");

            if (work_init)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear(); // 여기서 index가 변경됨
                // The group box is shrunk to zero while the pages are added and then restored to
                // its saved size after dlv_Init.
                Size work_size = gbox.Size;
                gbox.Size = new Size(0, 0);

                for (int i = 0; i < work_int; i++)
                {
                    zzDLV.dlv_invoice[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_invoice[i].DataSource = zzData.dt_invoice[i];
                    zzData.tab_invoice[i].Text = work_ns[i];
                    zzData.tab_invoice[i].Controls.Add(zzDLV.dlv_invoice[i]);
                    tabControl.TabPages.Add(zzData.tab_invoice[i]);
                }
                // The whole array is configured once, after every page exists.
                dlv_Init(zzDLV.dlv_invoice);
                gbox.Size = work_size;

                // Clearing the pages changed the selected index, so the tab-change handler is run
                // directly for the new state.
                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                for (int i = 0; i < work_int; i++)
                    zzDLV.dlv_invoice[i].DataSource = zzData.dt_invoice[i];
            }
        }

        /// <summary>
        /// Builds the item catalogue tabs: an all-items tab, one tab per dt_items_pkey row
        /// filtering t_items by pkey_name, and a final tab for items matching none of them. The
        /// count is rows + 2, so three groups give five tabs. Pages are recreated only when that
        /// count changes.
        /// </summary>
        public void tabControl_Data_Items()
        {
            int work_int = zzData.dt_items_pkey.Rows.Count + 2;
            string[] work_ns = new string[work_int];
            object work_n;
            bool work_init = false;

            if (tabControl_Items.TabCount != work_int)
            {
                work_init = true;

                zzData.dt_invoice_items = new DataTable[work_int];
                zzDLV.dlv_invoice_items = new FastDataListView[work_int];
                zzData.tab_invoice_items = new TabPage[work_int];
                for (int i = 0; i < work_int; i++)
                {
                    zzData.dt_invoice_items[i] = new DataTable();
                    zzDLV.dlv_invoice_items[i] = new FastDataListView();
                    zzData.tab_invoice_items[i] = new TabPage();
                }
            }
            else
            {
                // With an unchanged count, only the titles are refreshed. Page i+1 belongs to
                // group row i.
                for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++) zzData.tab_invoice_items[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
            }
            

            for (int i = 0; i < work_int; i++)
            {
                if (i == 0)
                {
                    work_ns[i] = "전체";
                    zzData.dt_invoice_items[i] = zzData.t_items.Copy();
                }
                else if (i < work_int - 1)
                {
                    work_n = zzData.dt_items_pkey.Rows[i - 1]["name"];
                    work_ns[i] = work_n.ToString();
                    zzData.dt_invoice_items[i] = Lib.zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", work_n));
                }
                else
                {
                    string work_txt = "";
                    // Joins one inequality per group with " and ". For groups A, B, C the filter
                    // becomes pkey_name<>'A' and pkey_name<>'B' and pkey_name<>'C'.
                    for (int j = 0; j < work_int - 2; j++)
                    {
                        work_txt += string.Format("pkey_name<>'{0}'", zzData.dt_items_pkey.Rows[j]["name"]);
                        if (j < work_int - 3) work_txt += " and ";
                    }
                    work_ns[i] = "기타";
                    zzData.dt_invoice_items[i] = Lib.zDATATABLE.select(zzData.t_items, work_txt);
                }
            }

            if (work_init)
            {
                tabControl_Items.Focus();   // mono: the focus leaves the pages before they go
                tabControl_Items.TabPages.Clear(); // 여기서 index가 변경됨.
                Size work_size = gbox_items.Size;
                gbox_items.Size = new Size(0, 0);
                // The box is shown while the pages are built and hidden again afterwards in Normal
                // mode.
                gbox_items.Visible = true;

                for (int i = 0; i < work_int; i++)
                {
                    zzDLV.dlv_invoice_items[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_invoice_items[i].DataSource = zzData.dt_invoice_items[i];
                    zzData.tab_invoice_items[i].Text = work_ns[i];
                    zzData.tab_invoice_items[i].Controls.Add(zzDLV.dlv_invoice_items[i]);
                    tabControl_Items.TabPages.Add(zzData.tab_invoice_items[i]);
                }
                dlv_Init_Items(zzDLV.dlv_invoice_items);
                gbox_items.Size = work_size;
                if (now_mode == zENUM.MODE.Normal) gbox_items.Visible = false;

                // Runs the tab-change handler so the selected catalogue tab is applied after the
                // rebuild.
                tabControl_Items_SelectedIndexChanged(null, null);
            }
            else
            {
                for (int i = 0; i < work_int; i++)
                    zzDLV.dlv_invoice_items[i].DataSource = zzData.dt_invoice_items[i];
            }
        }
        
    }
}
