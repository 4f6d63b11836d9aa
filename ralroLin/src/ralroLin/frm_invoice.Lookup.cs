/*
 * Builds and edits an invoice on a Windows Forms screen: items picked in one list are copied into
 * the shared invoice line table, serial numbers are added per item through a combo box, and the
 * customer fields are filled from a popup search list. The invoice line table in zzData is shared
 * state that the add, completion, serial combo and print handlers all read or change. Printing
 * splits the lines into pages of ten, renders each page with an RDLC report, shows a bitmap
 * preview, and then saves PDF files or sends each page to a printer. Two init methods lay out the
 * columns and hook the events of the document lists and the item lists.
 */
namespace ralroLin
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Collections.Generic;
    using BrightIdeasSoftware;
    using Cyotek.Windows.Forms;
    using Lib;
    using Microsoft.Reporting.WinForms;
    using System.Linq;
    using System.IO;

    public partial class frm_invoice : Form
    {

        /// <summary>
        /// Copies the rows selected in dlv_sel_items into zzData.dt_invoice_list, giving each a new
        /// negative temporary key, and then rebuilds the serial number combo from the whole invoice
        /// list.
        /// </summary>
        private void zbt_items_add_Click(object sender, EventArgs e)
        {
            // Returns quietly when the list is not built yet or the add button is hidden, so a
            // shortcut cannot add rows while the button is unavailable.
            if (dlv_sel_items == null) return;
            if (!bt_items_add.Visible) return;

            //-----
            // 선택 목록
            //-----
            DataTable dt_sel = zDLV.dlv_Selected(dlv_sel_items);
            if (dt_sel == null) return;

            bool overlap = false;
            string overlap_msg = "";
            int temp_count = 0;
            int temp_key = 0;
            // Deleted rows are skipped because reading a field of a deleted DataRow throws. The
            // start value is 0, so temp_key ends at the lowest key in the list or at 0, whichever
            // is lower.
            foreach (DataRow r in zzData.dt_invoice_list.Rows)
            {
                if (r.RowState == DataRowState.Deleted) continue;
                temp_key = Math.Min(temp_key, zX_TO_X.string_to_int32(r[2].ToString()));
            }
            foreach (DataRow dr in dt_sel.Rows)
            {
                temp_count++;
                // The array is sized to the invoice table's column count, and only the first
                // sixteen slots are set here. Quantities and amounts start as "0", and the sale
                // price is taken from the item's "sales" column.
                object[] data = new object[zzData.dt_invoice_list.Columns.Count];

                data[0] = "";
                data[1] = "";
                // The temporary key is negative and counts down from the lowest key already in the
                // list. The counter keeps rows added in one click apart. For example, with -5 as the
                // lowest key and count 3, the key is -8.
                data[2] = temp_key - temp_count;
                data[3] = "";
                data[4] = 0;
                data[5] = dr["pkey"].ToString();
                data[6] = dr["name"].ToString();
                data[7] = dr["standard"].ToString();
                data[8] = dr["part_name"].ToString();
                data[9] = dr["vender"].ToString();
                data[10] = dr["unit"].ToString();
                data[11] = "0";
                data[12] = "0";
                data[13] = dr["sales"].ToString();
                data[14] = "0";
                data[15] = "";

                // An item already in the list is still added; the match only records its code and
                // name for the warning shown after the loop.
                DataRow[] drs = zzData.dt_invoice_list.Select(string.Format("items_pkey='{0}'", dr["pkey"]));
                if (drs.Length == 0)
                {
                    zzData.dt_invoice_list.Rows.Add(data);
                }
                else
                {
                    zzData.dt_invoice_list.Rows.Add(data);

                    // A newline goes in before each name except the first, so the warning lists
                    // one duplicate per line.
                    if (overlap) { overlap_msg += "\n"; }
                    overlap = true;
                    overlap_msg += "'[" + dr["pkey"] + "] " + dr["name"] + "'";
                }

            }

            //-------
            // 일련번호 콤보 박스 데이터소스 생성  
            //-------
            DataTable t_Add = new DataTable();
            t_Add.Columns.Add("items");
            t_Add.Columns.Add("items_pkey");

            // Each combo entry is shown as name followed by the standard in parentheses, and it
            // carries items_pkey for cb_serial_SelectedIndexChanged to look up serials.
            foreach (DataRow dr in zzData.dt_invoice_list.Rows)
            {
                t_Add.Rows.Add(new object[] { dr["name"] + " (" + dr["standard"]  + ")", dr["items_pkey"]});
            }
            // DisplayMember is set before DataSource, so the combo shows the "items" text as soon
            // as it is bound.
            cb_serial.DisplayMember = "items";
            cb_serial.DataSource = t_Add.Copy();

            if (overlap)
            {
                // One warning lists every duplicate from this click, and it appears only after all
                // rows have already been added.
                zMSG.Warning("리스트 중복!\n--------------------\n" + overlap_msg, zzGlobal.sys_time());
            }

            dlv_sel_items.Focus();
        }




        /// <summary>
        /// Keeps the document key in ztb_pkey in step with the chosen date. In Normal mode nothing
        /// changes, and in New mode a fresh local key is made for the date.
        /// </summary>
        private void dtp_date_ValueChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (dlv_sel_items == null) return;

            if (now_mode == zENUM.MODE.Normal) return;

            // 새로 작성하는 경우
            if (now_mode == zENUM.MODE.New)
            {
                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
                return;
            }

            // 수정하는 경우
            if (dtp_date.Value.ToString("yyyy") + "/" + dtp_date.Value.ToString("MM") + "/" + dtp_date.Value.ToString("dd") == ztb_pkey_org.T.Split('-')[0])
            {
                ztb_pkey.T = ztb_pkey_org.T;
            }
            else
            {
                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
            }

        }


        /// <summary>
        /// Builds one report page per ten invoice lines, shows a preview, and then saves the pages
        /// as PDF or prints them. A row must be selected in dlv_sel, but the lines come from
        /// zzData.dt_invoice_list and not from the selection.
        /// </summary>
        private void zbt_print_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (!bt_print.Visible) return;
            if (zzData.dt_invoice_list == null) return;
            bt_print.Focus();

            // 선택 목록
            DataTable dt_sel = zDLV.dlv_Selected(dlv_sel);
            if (dt_sel == null) return;


            int max_page = 0;
            int row_max = 10;                                               // 페이지당 row 개수
            int row_cnt = zzData.dt_invoice_list.Rows.Count;                // 전체 row 개수

            // The page count is the row count divided by ten and rounded up, with a minimum of
            // one. For example, 10 rows give 1 page and 25 rows give 3 pages, and an empty list
            // still gets one blank page.
            if (row_cnt <= row_max) max_page = 1;
            else
            {
                if (row_cnt % row_max == 0) max_page = row_cnt / row_max;
                else
                {
                    if (row_cnt % row_max == 0) max_page = row_cnt / row_max;
                    else max_page = (row_cnt / row_max) + 1;
                }
            }

            // Each page has its own nine-column table, matching the DataSet1 fields that the
            // report template reads.
            DataTable[] dt = new DataTable[max_page];

            for (int i = 0; i < max_page; i++)
            {
                dt[i] = new DataTable();
                dt[i].Columns.Add("idx");
                dt[i].Columns.Add("name");
                dt[i].Columns.Add("standard");
                dt[i].Columns.Add("quantity");
                dt[i].Columns.Add("unit");
                dt[i].Columns.Add("price");
                dt[i].Columns.Add("total_price");
                dt[i].Columns.Add("vat");
                dt[i].Columns.Add("memo");
            }

            int idx = 0;
            double sum_price = 0;
            double sum_total_price = 0;
            double sum_remove_vat = 0;
            string part_name = "";          // 품목명
            string vender = "";             // 제조사

            for (int i = 0; i < row_cnt; i++)
            {
                object[] data = new object[9];

                DataRow dr = zzData.dt_invoice_list.Rows[i];
                // idx keeps counting across pages and into the blank filler rows, so numbering
                // runs on from page to page instead of restarting at 1.
                data[0] = idx = idx + 1;
                data[1] = dr["name"];
                part_name = "";
                vender = "";
                // Part name and maker are appended on a new line under the item name only when
                // their check box is ticked and the value is not empty. The two markers tell them
                // apart, and both can go on the same line.
                if (chk_part_name.Checked == true && dr["part_name"].ToString().Length > 0) part_name = dr["part_name"].ToString();
                if (chk_vender.Checked == true && dr["vender"].ToString().Length > 0) vender = dr["vender"].ToString();
                if (part_name.Length == 0 && vender.Length == 0)
                {
                }
                else if (part_name.Length > 0 && vender.Length > 0)
                {
                    data[1] = data[1].ToString() + string.Format("\n ⓟ {0} ⓥ {1}", part_name, vender);
                }
                else if (part_name.Length > 0)
                {
                    data[1] = data[1].ToString() + string.Format("\n ⓟ {0}", part_name);
                }
                else if (vender.Length > 0)
                {
                    data[1] = data[1].ToString() + string.Format("\n ⓥ {0}", vender);
                }
                data[2] = dr["standard"];
                data[3] = dr["quantity"];
                data[4] = dr["unit"];

                // With prices hidden, both price cells are blank. With chk_vat ticked, the unit
                // price and line total are shown with VAT removed through zMATH.vat_remove.
                if (chk_price.Checked == true)
                {
                    data[5] = chk_vat.Checked == false ? dr["price"] : zX_TO_X.chipher(zMATH.vat_remove(dr["price"]), 2); ;
                    data[6] = chk_vat.Checked == false ? dr["total_price"] : zX_TO_X.chipher(zMATH.vat_remove(dr["total_price"]), 2);
                }
                else
                {
                    data[5] = "";
                    data[6] = "";
                }
                data[7] = "";
                data[8] = dr["memo"];

                // Integer division picks the page, so with ten rows per page, row index 13 goes
                // into dt[1], the second page.
                dt[i / row_max].Rows.Add(data);

                //-----
                // 합계
                //-----
                sum_total_price += zX_TO_X.string_to_double(dr["total_price"]);
            }

            // 표에 빈 값 넣기
            while (dt[max_page - 1].Rows.Count < row_max)
            {
                object[] data = new object[9];

                data[0] = idx = idx + 1;
                data[1] = "";
                data[2] = "";
                data[3] = "";
                data[4] = "";
                data[5] = "";
                data[6] = "";
                data[7] = "";
                data[8] = "";
                dt[max_page - 1].Rows.Add(data);
            }

            //-----
            // 빈 뷰어
            //-----
            ReportViewer[] rv = new ReportViewer[max_page];
            for (int i = 0; i < max_page; i++)
            {
                // Every page gets its own ReportViewer, loaded with the same template and bound to
                // its own table, because each viewer is later rendered, saved or printed as a
                // separate document.
                rv[i] = new ReportViewer();
                zRDLC.Init(rv[i], "", "./RDLC/invoice_doc.rdlc");

                ReportDataSource rp_1 = new ReportDataSource("DataSet1", dt[i]);
                rv[i].LocalReport.DataSources.Add(rp_1);

                ReportParameterCollection rpc = new ReportParameterCollection();
                rpc.Add(new ReportParameter("date", dtp_date.Value.ToString("yyyy-MM-dd")));
                rpc.Add(new ReportParameter("pkey", ztb_pkey.T));
                rpc.Add(new ReportParameter("person_name", ztb_user_name.T));                           // 담당자
                // The page parameter reads as current/total, for example "2/3".
                rpc.Add(new ReportParameter("page", (i + 1) + "/" + max_page));
                rpc.Add(new ReportParameter("customers_pkey", ztb_customers_registration.T));
                rpc.Add(new ReportParameter("customers_name", ztb_customers.T));
                rpc.Add(new ReportParameter("customers_address", ztb_address.T));
                rpc.Add(new ReportParameter("my_pkey", zzGlobal.dr_my_company["registration"].ToString()));
                rpc.Add(new ReportParameter("my_name", zzGlobal.dr_my_company["name"].ToString()));
                rpc.Add(new ReportParameter("my_resident", zzGlobal.dr_my_company["resident"].ToString()));
                rpc.Add(new ReportParameter("my_address", zzGlobal.dr_my_company["address"].ToString()));
                rpc.Add(new ReportParameter("memo", ztb_memo.T));

                if (chk_price.Checked == true)
                {
                    // Totals appear only on the last page; earlier pages get empty strings so the
                    // report's parameters are always all set.
                    if (i + 1 == max_page)
                    {
                        if (chk_vat.Checked == false)
                        {
                            // With chk_vat off, the summed totals count as net amounts: the net is
                            // the sum, the grand total has VAT added, and the VAT is worked out
                            // from the net. With chk_vat on, the sum counts as gross, so VAT is
                            // removed to get the net.
                            sum_remove_vat = sum_total_price;
                            sum_total_price = zMATH.vat_add(sum_remove_vat);
                            sum_price = zMATH.vat(sum_remove_vat, false);
                        }
                        else    // Include VAT
                        {
                            sum_remove_vat = zMATH.vat_remove(sum_total_price);
                            sum_price = zMATH.vat(sum_remove_vat, false);
                        }
                        rpc.Add(new ReportParameter("price", zX_TO_X.chipher(sum_remove_vat)));
                        rpc.Add(new ReportParameter("vat", zX_TO_X.chipher(sum_price)));
                        rpc.Add(new ReportParameter("total", zX_TO_X.chipher(sum_total_price)));
                    }
                    else
                    {
                        rpc.Add(new ReportParameter("price", ""));
                        rpc.Add(new ReportParameter("vat", ""));
                        rpc.Add(new ReportParameter("total", ""));
                    }
                }
                else
                {
                    rpc.Add(new ReportParameter("price", ""));
                    rpc.Add(new ReportParameter("vat", ""));
                    rpc.Add(new ReportParameter("total", ""));
                }
                if (zzGlobal.img_stamp)
                {
                    rpc.Add(new ReportParameter("url_stamp", "file://" + new System.IO.FileInfo(@"./IMG/stamp.png").FullName));
                }
                else
                {
                    rpc.Add(new ReportParameter("url_stamp", "file://" + new System.IO.FileInfo(@"./IMG/null.png").FullName));
                }

                rv[i].LocalReport.SetParameters(rpc);
            }

            //--------
            // 출력
            //--------
            frmPrint_Preview frmPrint_Preview = new frmPrint_Preview(false);
            frmPrint_Preview.bitmap_page = new System.Drawing.Bitmap[rv.Length];                                // 미리보기용 비트맵
            for (int i = 0; i < rv.Length; i++)
                frmPrint_Preview.bitmap_page[i] = zRDLC.Save_Bitmap(rv[i]);                                     // 미리보기용 비트맵 저장
            if (frmPrint_Preview.ShowDialog() == DialogResult.Cancel) return;

            if (frmPrint_Preview.print_pdf == true)
            {

                #region // PDF

                string path;
                string trunk = "거래명세서" + "(" + ztb_pkey.T.Replace("/", "") + ")";                              // 파일명

                // A null path means the save dialog was dismissed, and no file is written.
                path = zRDLC.Save_PDF_Dialog(trunk);
                if (path == null) return;

                string path_temp;
                // A single page is written to the chosen path. Several pages are written as
                // separate files in the same folder, named from the chosen file name with _p1.pdf,
                // _p2.pdf and so on added.
                if (max_page == 1)
                    zRDLC.Save_PDF(rv[0], path);
                else
                {
                    for (int i = 0; i < max_page; i++)
                    {
                        path_temp = zFILE.file_path_to_dir_name(path);
                        path_temp += "\\";
                        path_temp += zFILE.file_path_to_file_name(path);
                        path_temp += "_p" + (i + 1) + ".pdf";
                        zRDLC.Save_PDF(rv[i], path_temp);
                    }
                }

                #endregion
            }
            else
            {

                #region // 프린터

                // Each page is printed as its own job on the printer chosen in the preview, with a
                // fixed point offset passed to zRDLC.Print.
                for (int i = 0; i < max_page; i++)
                {
                    rv[i].PrinterSettings.PrinterName = frmPrint_Preview.printer_name;
                    zRDLC.Print(rv[i], new Point(-10, 0));
                }


                #endregion
            }
        }

        /// <summary>
        /// Starts a new invoice from the estimate selected in dlv_sel: the form switches to New
        /// mode and the first tab, and the customer, terms and memo fields are copied from
        /// dr_estimate.
        /// </summary>
        private void zbt_invoice_Click(object sender, EventArgs e)
        {
            if (!bt_invoice.Visible) return;
            if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) return;

            now_mode = zENUM.MODE.New;

            tabControl.SelectedIndex = 0;
            // dr_estimate is read only after this call, so the selected row must be loaded first.
            dlv_SelectRow();

            if (chk_completion.Checked) dtp_completion.Value = DateTime.Now;

            chk_completion.Visible = true;
            bt_completion.Enabled = false;

            DataRow dr = dr_estimate;
            // Setting the date raises dtp_date_ValueChanged, which in New mode makes a new key for
            // today. An empty CustomFormat makes the picker show the date again.
            dtp_date.Value = DateTime.Now;
            dtp_date.CustomFormat = "";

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

            // price_mode from the estimate decides whether amounts are handled as VAT-inclusive,
            // which drives both the line prices and the totals when printing.
            chk_vat.Checked = zX_TO_X.string_to_bool(dr["price_mode"]);
            ztb_expiration_period.T = dr["expiration_period"].ToString();
            ztb_payment_terms.T = dr["payment_terms"].ToString();
            ztb_delivery_place.T = dr["delivery_place"].ToString();
            ztb_memo.T = dr["memo"].ToString();

            ztb_txt.T = dr["txt"].ToString();
            estimate_pkey = dr["pkey"].ToString();

            // The invoice line list is bound to the shared table, so rows added by
            // zbt_items_add_Click show up here.
            fdl1.DataSource = zzData.dt_invoice_list;

            ztb_search_items.Focus();
        }


        /// <summary>
        /// Marks every line as fully delivered by copying its ordered quantity into quantity_ok.
        /// </summary>
        private void zbt_completion_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            foreach (DataRow dr in zzData.dt_invoice_list.Rows)
            {
                dr["quantity_ok"] = dr["quantity"];
            }
        }



        /// <summary>
        /// A ticked box stamps the current time. When unticked, the value is left as it is and only
        /// the display format is set to a single space, since a DateTimePicker cannot hold an empty
        /// value.
        /// </summary>
        private void chk_completion_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_completion.Checked == true)
                dtp_completion.Value = DateTime.Now;
            else
                dtp_completion.CustomFormat = " ";
        }


        /// <summary>
        /// Asks for confirmation and then opens the customer management screen through the main
        /// form's menu.
        /// </summary>
        private void zbt_config_purchase_name_Click(object sender, EventArgs e)
        {
            if (zMSG.Information_YesNo("[업체관리] 화면으로 이동하시겠습니까?", zzGlobal.sys_time()))
            {
                zzFormControls.form_main.menu_Click("customers");
            }
        }

        /// <summary>
        /// Moves the serials selected in fdl2 into zzData.dt_invoice_serial_list, copying each
        /// row's values as they are. A serial already in the list is skipped and named in one
        /// warning at the end.
        /// </summary>
        private void zbt_serial_add_Click(object sender, EventArgs e)
        {
            // The checks run against whichever Button raised the event, so a shortcut call does
            // nothing while that button is hidden or disabled.
            if (!(sender as Button).Visible) return;
            if (!(sender as Button).Enabled) return;
            (sender as Button).Focus();

            //-------
            // 선택
            //-------
            DataTable dt_sel = zDLV.dlv_Selected(fdl2);
            if (dt_sel == null) return;

            bool overlap = false;
            string overlap_msg = "";
            foreach (DataRow dr in dt_sel.Rows)
            {
                object[] row = dr.ItemArray;

                // The serial goes into the filter without escaping. The match is on the serial
                // alone, so the same serial cannot be attached twice, even under different items.
                DataRow[] drs = zzData.dt_invoice_serial_list.Select(string.Format("serial='{0}'", dr["serial"]));
                if (drs.Length == 0)
                {
                    zzData.dt_invoice_serial_list.Rows.Add(row);
                }
                else
                {
                    if (overlap) { overlap_msg += "\n"; }
                    overlap = true;
                    overlap_msg += "'" + dr["serial"] + "'";
                }
            }

            if (overlap)
            {
                zMSG.Warning("일련번호 중복!\n--------------------\n" + overlap_msg, zzGlobal.sys_time());
            }

            fdl2.Focus();
        }

        /// <summary>
        /// Removes the rows selected in fdl3 through zDLV, and does nothing when there is no
        /// selection.
        /// </summary>
        private void zbt_serial_del_Click(object sender, EventArgs e)
        {
            if (!(sender as Button).Visible) return;
            if (!(sender as Button).Enabled) return;
            (sender as Button).Focus();

            //-------
            // 선택
            //-------
            DataTable dt_sel = zDLV.dlv_Selected(fdl3);
            if (dt_sel == null) return;

            zDLV.dlv_Selected_Delete(fdl3);
            fdl3.Focus();
        }


        /// <summary>
        /// Lists the serials available for the item chosen in cb_serial, in a scratch table shown
        /// in fdl2. Nothing happens in Normal mode.
        /// </summary>
        private void cb_serial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (now_mode == zENUM.MODE.Normal) return;


            // The grid is unbound before the scratch table is cleared and refilled, and bound
            // again at the end.
            fdl2.DataSource = null;
            zzData.dt_invoice_serial_temp.Clear();
            if (cb_serial.Items.Count > 0)
            {
                //----------
                // 일련번호
                //----------

                DataRowView drv = cb_serial.SelectedItem as DataRowView;
                string items_pkey = drv["items_pkey"].ToString();

                // Only serials of this item whose output_date is empty are offered.
                DataTable dt_temp = zDATATABLE.select(zzData.t_serial, string.Format("items_pkey='{0}' and output_date=''", items_pkey));
                object[] data;
                foreach (DataRow dr in dt_temp.Rows)
                {
                    data = new object[zzData.dt_invoice_serial_temp.Columns.Count];

                    // The first three columns of the scratch table are left empty, and the serial
                    // and item details fill columns three to eight.
                    data[0] = "";
                    data[1] = "";
                    data[2] = "";
                    data[3] = dr["serial"];
                    data[4] = dr["items_pkey"];
                    data[5] = dr["name"];
                    data[6] = dr["standard"];
                    data[7] = dr["part_name"];
                    data[8] = dr["vender"];
                    zzData.dt_invoice_serial_temp.Rows.Add(data);
                }
            }

            fdl2.DataSource = zzData.dt_invoice_serial_temp;
        }



        //-----------------------------------------------

        void ztb_Enter(object sender, EventArgs e)
        {
            // A null EventArgs tells ztb_TextChanged to search with empty text, so entering the
            // box lists all names.
            ztb_TextChanged(sender, null);
        }

        /// <summary>
        /// Hides the customer popup unless focus has moved into that list, so a click on a name
        /// still reaches Listbox_MouseDown. It then looks up the customer for whatever the box
        /// holds.
        /// </summary>
        void ztb_LostFocus(object sender, EventArgs e)
        {
            if (sender == ztb_customers && !listbox_customers.Focused)
                listbox_customers.Visible = false;

            ztb_Text_Find(sender);
        }

        /// <summary>
        /// Fills and places the suggestion popup under the focused text box. A null EventArgs means
        /// "list everything", and otherwise the entries are filtered by the box's text.
        /// </summary>
        void ztb_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            zTEXTBOX ztb = sender as zTEXTBOX;
            ListBox listbox = null;
            DataTable table = null;
            Point point = new Point();
            Size size = new Size();

            if (!ztb.Enabled || !ztb.Focused) return;

            // Only the customer box has a popup and source table set up here.
            if (sender == ztb_customers)
            {
                listbox = listbox_customers;
                table = zzData.dt_public_customers_buyer;
            }

            // The text box's location is relative to groupBox4, so the group box offset is added
            // to place the list right under the box. The list is 150 pixels wider than the box.
            point.X = (groupBox4.Location.X) + ztb.Location.X;
            point.Y = (groupBox4.Location.Y) + ztb.Location.Y + ztb.Size.Height;
            size.Width = ztb.Width + 150;
            size.Height = zzGlobal.listbox_height;

            listbox.Location = point;
            listbox.Size = size;

            listbox.ScrollAlwaysVisible = true;

            listbox.Items.Clear();

            if (e == null)
            {
                listbox.Items.AddRange(
                    zTEXTSEARCH.find_list(
                    table,
                    "name",
                    ""
                    ).ToArray()
                    );
            }
            else
            {
                listbox.Items.AddRange(
                    zTEXTSEARCH.find_list(
                    table,
                    "name",
                    ztb.Text
                    ).ToArray()
                    );
            }
            listbox.BringToFront();

            // The popup stays hidden when there are no matches, or when the only match already
            // equals the typed text, so it does not pop up over a finished entry.
            if (listbox.Items.Count == 0 ||
                (listbox.Items.Count == 1 && listbox.Items[0].ToString() == ztb.Text))
            {
                listbox.Visible = false;
                return;
            }

            if (e == null)
            {
                listbox.Visible = true;
                return;
            }

            if (ztb.Focused)
            {
                listbox.Visible = true;
                return;
            }
        }

        //-----------------------------------------------

        public void ztb_Text_Find(object sender)
        {
            if (sender == ztb_customers || sender == listbox_customers)
            {
                string org_name;
                string filter;

                if (sender == ztb_customers)
                {
                    org_name = ztb_customers.Tdb;
                    filter = string.Format("org_name='{0}'", org_name);
                }
                else
                {
                    ListBox listbox = (ListBox)listbox_customers;
                    org_name = listbox.Items[listbox.SelectedIndex].ToString().Split(')')[0];
                    // Single quotes are doubled so the pkey can sit inside the quoted Select
                    // filter.
                    filter = string.Format("pkey='{0}'", org_name.Replace("'", "''"));
                }

                DataRow[] row = zzData.dt_public_customers.Select(filter);
                // When no customer matches, every dependent field is cleared but the name box
                // keeps its text. On a match, the name is rewritten with the stored org_name.
                if (row.Length == 0)
                {
                    ztb_customers_pkey.Clear();
                    ztb_customers_registration.Clear();
                    ztb_customers_resident.Clear();
                    ztb_customers_tel.Clear();

                    ztb_person_name.Clear();
                    ztb_person_tel.Clear();
                    ztb_customers_email.Clear();
                    ztb_address.Clear();
                }
                else
                {
                    ztb_customers.T = row[0]["org_name"].ToString();
                    ztb_customers_pkey.T = row[0]["pkey"].ToString();
                    ztb_customers_registration.T = row[0]["registration"].ToString();
                    ztb_customers_resident.T = row[0]["resident"].ToString();
                    ztb_customers_tel.T = row[0]["tel"].ToString();

                    ztb_person_name.T = row[0]["person_name"].ToString();
                    ztb_person_tel.T = row[0]["person_tel"].ToString();
                    ztb_customers_email.T = row[0]["person_email"].ToString();
                    ztb_address.T = row[0]["address"].ToString();
                }
            }
        }

        //-----------------------------------------------

        void Listbox_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox Listbox = sender as ListBox;

            if (sender == listbox_customers)
            {
                if (Listbox.Items.Count == 0 || Listbox.SelectedIndex == -1)
                {
                    return;
                }
                ztb_Text_Find(sender);
                ztb_search_items.Focus();
                Listbox.Visible = false;
            }

        }

        //-----------------------------------------------

        void Listbox_LostFocus(object sender, EventArgs e)
        {
            if (sender == listbox_customers)
                listbox_customers.Visible = false;
        }

        #region dlv_..., col_...

        /// <summary>
        /// Sets the columns, header texts and widths of the document lists and attaches their
        /// events. The first list shows more columns (due date, tax invoice, payment date) than the
        /// others.
        /// </summary>
        public void dlv_Init(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                // A list without a data source ends the whole loop, so it and every later list are
                // left as they are.
                if (dlv[i].DataSource == null)
                {
                    return;
                }

                // The list stays hidden while its columns are rebuilt and is shown again at the
                // end.
                dlv[i].Visible = false;

                zDLV.dlv_Init(dlv[i]);

                if (i == 0)
                {
                    zDLV.col_Init(dlv[i], 0, "", 0);
                    zDLV.col_Init(dlv[i], 1, "", 45);
                    zDLV.col_Init(dlv[i], 2, "문서번호", 120);
                    zDLV.col_Init(dlv[i], 3, "납기일", 90, false);
                    zDLV.col_Init(dlv[i], 4, "내용", 350);
                    zDLV.col_Init(dlv[i], 5, "상호명", 150);
                    zDLV.col_Init(dlv[i], 6, "총액", 90);
                    zDLV.col_Init(dlv[i], 7, "세금계산서", 90);
                    zDLV.col_Init(dlv[i], 8, "입금완료일", 90);
                    zDLV.col_Init(dlv[i], 9, false);
                    zDLV.col_Init(dlv[i], 10, false);
                    zDLV.col_Init(dlv[i], 11, "     메모", 300);
                    // The memo header is aligned left, and every column after it is hidden,
                    // however many columns the source table has.
                    dlv[i].AllColumns[11].HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                    for (int j = 12; j < zDLV.dlv_ColumnsCount(dlv[i]); j++)
                    {
                        dlv[i].AllColumns[j].IsVisible = false;
                    }
                }
                else
                {
                    zDLV.col_Init(dlv[i], 0, "", 0);
                    zDLV.col_Init(dlv[i], 1, "", 45);
                    zDLV.col_Init(dlv[i], 2, "문서번호", 120);
                    zDLV.col_Init(dlv[i], 3, false);
                    zDLV.col_Init(dlv[i], 4, "내용", 350);
                    zDLV.col_Init(dlv[i], 5, "상호명", 150);
                    zDLV.col_Init(dlv[i], 6, "총액", 90);
                    zDLV.col_Init(dlv[i], 7, false);
                    zDLV.col_Init(dlv[i], 8, false);
                    zDLV.col_Init(dlv[i], 9, "     메모", 300);
                    dlv[i].AllColumns[9].HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                    for (int j = 10; j < zDLV.dlv_ColumnsCount(dlv[i]); j++)
                    {
                        dlv[i].AllColumns[j].IsVisible = false;
                    }
                }

                // Events
                dlv[i].FormatCell += dlv_FormatCell;
                dlv[i].SelectionChanged += dlv_SelectionChanged;
                dlv[i].MouseDoubleClick += dlv_MouseDoubleClick;

                // RebuildColumns applies the column settings above, and clearing the selection
                // afterwards starts the list with nothing selected.
                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }

        /// <summary>
        /// Lays out the item lists with code, category, name, standard, maker, quantity, purchase
        /// and sale price, and memo, and attaches the item selection and double-click handlers.
        /// </summary>
        public void dlv_Init_Items(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null)
                {
                    return;
                }

                dlv[i].Visible = false;

                zDLV.dlv_Init(dlv[i]);

                zDLV.col_Init(dlv[i], 0, "", 0);
                zDLV.col_Init(dlv[i], 1, "", 45);
                zDLV.col_Init(dlv[i], 2, "품목코드", 70);
                zDLV.col_Init(dlv[i], 3, "구분", 75);
                // Column 3 is set twice: every list first shows it, and each list except the last
                // then hides it again, so only the last list shows the category.
                if (i < dlv.Length - 1)
                    zDLV.col_Init(dlv[i], 3, "구분", 75, false);
                zDLV.col_Init(dlv[i], 4, "품목명", 300);
                zDLV.col_Init(dlv[i], 5, "규격", 150);
                zDLV.col_Init(dlv[i], 6, "제조사", 120);
                zDLV.col_Init(dlv[i], 7, "수량", 65);
                zDLV.col_Init(dlv[i], 8, "매입가", 85);
                zDLV.col_Init(dlv[i], 9, "판매가", 85);
                zDLV.col_Init(dlv[i], 10, false);
                zDLV.col_Init(dlv[i], 11, "     메모", 300);
                dlv[i].AllColumns[11].HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                for (int j = 12; j < zDLV.dlv_ColumnsCount(dlv[i]); j++)
                {
                    dlv[i].AllColumns[j].IsVisible = false;
                }

                // Events
                dlv[i].FormatCell += zDLV.dlv_FormatCell;
                dlv[i].SelectionChanged += dlv_Items_SelectionChanged;
                dlv[i].MouseDoubleClick += dlv_Items_MouseDoubleClick;

                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }
        #endregion

    }
}
