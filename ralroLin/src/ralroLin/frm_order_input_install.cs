/*
 * Builds and prints a purchase order from the order form's item table, manages the customer-name
 * autocomplete list, and sets up the columns and events of the form's list views. Printing copies
 * the active item table (chosen by order_enable) into a fixed 25-row table, adds header parameters
 * from the form fields, the global user row and the global company row, renders the report to a
 * bitmap for preview, and then saves a PDF or prints. The customer textbox, its popup ListBox and
 * ztb_Text_Find work together: typing filters the list, and picking an entry or leaving the box
 * looks up the customer in zzData.dt_public_customers and fills the related fields. The dlv_Init
 * methods hide each view, configure columns, attach handlers and show it again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.Data.OleDb;
using System.Linq;

namespace ralroLin
{
    public partial class frm_order_input : Form
    {
        #region 버튼이벤트

        /// <summary>
        /// 발주서 출력
        /// </summary>
        private void zbt_print_Click(object sender, EventArgs e)
        {
            // Stops unless a list view is set and the print button is showing; the source is the
            // purchase table in order mode and the input table otherwise.
            if (dlv_sel == null) return;
            if (!bt_print.Visible) return;
            DataTable dt = order_enable ? zzData.dt_order_purchase_list : zzData.dt_order_input_list;
            if (dt == null) return;

            // The report layout holds one page of 25 lines, so larger tables are refused rather
            // than cut off.
            if (dt.Rows.Count > 25)
            {
                Lib.zMSG.Error("최대 25개 까지만 출력이 가능합니다.", zzGlobal.sys_time());
                return;
            }

            bt_print.Focus();
            // Printing stops if the selection helper returns null, although the lines below come
            // from dt, not from this selection.
            DataTable dt_sel = Lib.zDLV.dlv_Selected(dlv_sel);
            if (dt_sel == null) return;

            // Every column is untyped, so the numbers, the blanks and the string indexes of the
            // padding rows can share a column.
            DataTable dt_lines = new DataTable();

            dt_lines.Columns.Add("idx");
            dt_lines.Columns.Add("pkey");
            dt_lines.Columns.Add("name");
            dt_lines.Columns.Add("standard");
            dt_lines.Columns.Add("vender");
            dt_lines.Columns.Add("quantity");
            dt_lines.Columns.Add("unit");
            dt_lines.Columns.Add("price");
            dt_lines.Columns.Add("total_price");
            dt_lines.Columns.Add("vat");
            dt_lines.Columns.Add("memo");

            object[] obj;
            int idx = 0;
            // total_price is the running sum of the line amounts; total_price2 is that sum with
            // 10% VAT added when chk_vat1 is checked. With line amounts 1000 and 2000 and VAT
            // checked, the last row gives 3000 and 3300.
            double total_price = 0;
            double total_price2 = 0;

            foreach (DataRow dr in dt.Rows)
            {
                obj = new object[dt_lines.Columns.Count];
                obj[0] = ++idx;
                obj[1] = dr["items_pkey"];
                obj[2] = dr["name"];
                obj[3] = dr["standard"];
                obj[4] = dr["vender"];
                obj[5] = dr["quantity"];
                obj[6] = dr["unit"];
                obj[7] = dr["price"];
                obj[8] = dr["total_price"];
                obj[9] = "";
                obj[10] = dr["memo"];

                if (chk_part_name.Checked == true)
                {
                    // The part name goes on a second line of the item name with a marker, only
                    // when the row has one.
                    if (dr["part_name"].ToString().Length > 0) obj[2] = obj[2]?.ToString() + "\n ⓟ " + dr["part_name"].ToString();
                }

                if (chk_price.Checked == true)
                {
                    total_price += Lib.zX_TO_X.string_to_double(obj[8]);
                    // total_price2 is recomputed from the running sum on every row, so after the
                    // loop it matches the final total.
                    if (chk_vat1.Checked) total_price2 = total_price * 1.1;
                    else total_price2 = total_price;
                }
                else
                {
                    // With prices hidden, unit price and amount are blanked and no totals are
                    // gathered, so both totals stay 0.
                    obj[7] = obj[8] = "";
                }

                if (chk_vender.Checked == false) obj[4] = "";

                dt_lines.Rows.Add(obj);
            }

            // Pads the table to exactly 25 rows. With 3 items, 22 blank rows numbered 4 to 25 are
            // added.
            int row_cnt = dt_lines.Rows.Count;
            int row_limit = 25 - row_cnt;

            for (int i = 0; i < row_limit; i++)
            {
                obj = new object[dt_lines.Columns.Count];
                obj[0] = (row_cnt + 1 + i).ToString();

                // Only the first padding row carries the end-of-list marker; its dash length
                // differs between the two report layouts.
                if (i == 0)
                {
                    if (chk_vender.Checked == false)
                        obj[2] = "     ----------- [ 이하여백 ] -----------";
                    else
                        obj[2] = "     -------- [ 이하여백 ] --------";
                }

                dt_lines.Rows.Add(obj);
            }

            ReportViewer rv = new ReportViewer();
            // The vendor checkbox chooses between two report files, matching the vendor column
            // that was blanked above.
            if (chk_vender.Checked)
                Lib.zRDLC.Init(rv, "", "./RDLC/order_purchase_doc_vender.rdlc");
            else
                Lib.zRDLC.Init(rv, "", "./RDLC/order_purchase_doc.rdlc");

            ReportDataSource rds1 = new ReportDataSource("DataSet1", dt_lines);
            rv.LocalReport.DataSources.Add(rds1);

            ReportParameterCollection param = new ReportParameterCollection();
            param.Add(new ReportParameter("sheet_name", "발 주 서"));
            param.Add(new ReportParameter("sheet_txt", "아래와 같이 발주합니다."));
            param.Add(new ReportParameter("custom_txt", "납기일"));
            param.Add(new ReportParameter("user", zzGlobal.dr_user["name"].ToString()));
            param.Add(new ReportParameter("vat_txt", chk_vat1.Checked ? "부가세포함" : "부가세별도"));

            param.Add(new ReportParameter("pkey", ztb_pkey.T));
            param.Add(new ReportParameter("customers_name", ztb_customers.T));
            param.Add(new ReportParameter("customers_tel", ztb_customers_tel.T));
            param.Add(new ReportParameter("customers_email", ztb_customers_email.T));
            // A CustomFormat of a single space is how the form marks an empty date (see
            // chk_completion_CheckedChanged), so the deadline is sent as an empty string.
            param.Add(new ReportParameter("customers_date", dtp_deadline.CustomFormat == " " ? "" : dtp_deadline.Value.ToString("yyyy-MM-dd")));

            param.Add(new ReportParameter("name", zzGlobal.dr_my_company["name"].ToString()));
            param.Add(new ReportParameter("registration", zzGlobal.dr_my_company["registration"].ToString()));
            param.Add(new ReportParameter("resident", zzGlobal.dr_my_company["resident"].ToString()));

            param.Add(new ReportParameter("address", zzGlobal.dr_my_company["address"].ToString()));
            param.Add(new ReportParameter("type", zzGlobal.dr_my_company["type"].ToString()));
            param.Add(new ReportParameter("item", zzGlobal.dr_my_company["item"].ToString()));

            param.Add(new ReportParameter("tel", zzGlobal.dr_my_company["tel"].ToString()));
            param.Add(new ReportParameter("person_name", zzGlobal.dr_user["name"].ToString() + " " + zzGlobal.dr_user["position"].ToString()));
            param.Add(new ReportParameter("person_tel", zzGlobal.dr_user["tel1"].ToString()));
            // The contact email falls back to the company email when the user's own email is
            // empty.
            param.Add(new ReportParameter("email", zzGlobal.dr_user["email"].ToString() != "" ? zzGlobal.dr_user["email"].ToString() : zzGlobal.dr_my_company["email"].ToString()));

            param.Add(new ReportParameter("expiration_period", ztb_expiration_period.T));
            param.Add(new ReportParameter("payment_terms", ztb_payment_terms.T));
            param.Add(new ReportParameter("delivery_place", ztb_delivery_place.T));
            param.Add(new ReportParameter("memo", ztb_memo.T));

            // The line total keeps two decimal places, while the grand total below drops its
            // fraction with a cast to long before formatting and conversion to Hangul words.
            param.Add(new ReportParameter("total_price", chk_price.Checked ? Lib.zX_TO_X.chipher(total_price, 2) : ""));

            if (chk_price.Checked)
            {
                param.Add(new ReportParameter("total", Lib.zX_TO_X.chipher((double)(long)total_price2)));
                param.Add(new ReportParameter("total_hangul", Lib.zX_TO_X.long_to_hangle((long)total_price2)));
            }
            else
            {
                param.Add(new ReportParameter("total", ""));
                param.Add(new ReportParameter("total_hangul", ""));
            }

            // When the logo or stamp flag is off, null.png is sent instead, so both image
            // parameters always hold a file URL. FileInfo turns the relative path into an absolute
            // one, based on the process's current directory.
            if (zzGlobal.img_logo)
                param.Add(new ReportParameter("url_logo", "file://" + new FileInfo("./IMG/logo.png").FullName));
            else
                param.Add(new ReportParameter("url_logo", "file://" + new FileInfo("./IMG/null.png").FullName));

            if (zzGlobal.img_stamp)
                param.Add(new ReportParameter("url_stamp", "file://" + new FileInfo("./IMG/stamp.png").FullName));
            else
                param.Add(new ReportParameter("url_stamp", "file://" + new FileInfo("./IMG/null.png").FullName));


            // Parameters are set and the report refreshed before the bitmap is taken, so the
            // preview shows the filled page.
            rv.LocalReport.SetParameters(param);
            rv.RefreshReport();

            frmPrint_Preview view = new frmPrint_Preview(false);
            // The preview gets only one page, which the 25-line limit makes enough.
            view.bitmap_page = new Bitmap[1];
            view.bitmap_page[0] = Lib.zRDLC.Save_Bitmap(rv);
            if (view.ShowDialog() == DialogResult.Cancel) return;

            if (view.print_pdf)
            {
                // Slashes are removed from the document number because they cannot appear in a
                // file name. A null path means the save dialog was cancelled.
                string filename = string.Format("{0}({1})", "발주서", ztb_pkey.T.Replace("/", ""));
                string path = Lib.zRDLC.Save_PDF_Dialog(filename);
                if (path == null) return;
                Lib.zRDLC.Save_PDF(rv, path);
            }
            else
            {
                // The printer chosen in the preview is applied before printing.
                rv.PrinterSettings.PrinterName = view.printer_name;
                Lib.zRDLC.Print(rv);
            }
        }

        /// <summary>
        /// 입고 완료처리
        /// </summary>
        private void zbt_completion_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            // Marks every line of the active table as fully received by copying quantity into
            // quantity_ok. Nothing is saved here.
            if (order_enable)
            {
                foreach (DataRow dr in zzData.dt_order_purchase_list.Rows)
                    dr["quantity_ok"] = dr["quantity"];
            }
            else
            {
                foreach (DataRow dr in zzData.dt_order_input_list.Rows)
                    dr["quantity_ok"] = dr["quantity"];
            }
        }

        #endregion

        #region CheckBox 이벤트

        private void chk_completion_CheckedChanged(object sender, EventArgs e)
        {
            // Checking sets today's date. Unchecking sets the single-space format that the
            // printing code reads as "no date".
            if (chk_completion.Checked) dtp_completion.Value = DateTime.Now;
            else dtp_completion.CustomFormat = " ";
        }

        #endregion

        #region LinkLabel 이벤트

        private void zbt_config_purchase_name_Click(object sender, EventArgs e)
        {
            // After the user confirms, opens the customers screen through the main form's menu
            // handler.
            if (Lib.zMSG.Information_YesNo("[업체관리] 화면으로 이동하시겠습니까?", zzGlobal.sys_time()))
                zzFormControls.form_main.menu_Click("customers");
        }

        #endregion

        #region TextBox 이벤트

        private void ztb_Enter(object sender, EventArgs e)
        {
            // Entering the box refreshes the popup list using the text already in the box.
            ztb_TextChanged(sender, e);
        }

        private void ztb_LostFocus(object sender, EventArgs e)
        {
            // The popup is hidden only if the focus did not move into it, so a click on an entry
            // still reaches Listbox_MouseDown. The field lookup then runs either way.
            if (sender == ztb_customers && !listbox_customers.Focused) listbox_customers.Visible = false;

            ztb_Text_Find(sender);
        }

        private void ztb_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            Lib.zTEXTBOX sch = sender as Lib.zTEXTBOX;
            ListBox lb = null;
            DataTable dt = null;
            Point point = new Point();
            Size size = new Size();

            // Only an enabled textbox that has focus drives the popup. Only ztb_customers is
            // mapped to a list and a data table.
            if (!sch.Enabled || !sch.Focused) return;

            if (sender == ztb_customers) { lb = listbox_customers; dt = zzData.dt_public_customers_seller; }

            // The textbox location is relative to groupBox4, so the group's offset is added to
            // place the list just below the box on the form; it is 150 px wider than the box.
            point.X = groupBox4.Location.X + sch.Location.X;
            point.Y = groupBox4.Location.Y + sch.Location.Y + sch.Size.Height;
            size.Width = sch.Width + 150;
            size.Height = zzGlobal.listbox_height;

            lb.Location = point;
            lb.Size = size;

            lb.ScrollAlwaysVisible = true;
            lb.Items.Clear();

            // A null EventArgs lists every name; otherwise the names are filtered by the current
            // text.
            if (e == null)
                lb.Items.AddRange(Lib.zTEXTSEARCH.find_list(dt, "name", "").ToArray());
            else
                lb.Items.AddRange(Lib.zTEXTSEARCH.find_list(dt, "name", sch.Text).ToArray());

            lb.BringToFront();

            // The popup stays hidden when nothing matches, or when the single match equals what is
            // already typed.
            if (lb.Items.Count == 0 || (lb.Items.Count == 1 && lb.Items[0].ToString() == sch.Text))
            {
                lb.Visible = false;
            }
            else
            {
                if (e == null)
                {
                    lb.Visible = true;
                }
                else if (sch.Focused == true)
                {
                    lb.Visible = true;
                }
            }
        }

        /// <summary>
        /// Fills the customer fields from zzData.dt_public_customers. For the textbox it matches
        /// org_name against the Tdb value; for the list it matches pkey. Single quotes are doubled
        /// so the value cannot break the DataTable.Select expression.
        /// </summary>
        public void ztb_Text_Find(object sender)
        {
            if (sender == ztb_customers || sender == listbox_customers)
            {
                string code; string condition;
                if (sender == ztb_customers) { code = ztb_customers.Tdb; condition = string.Format("org_name='{0}'", (code ?? "").Replace("'", "''")); }
                else { ListBox lb = listbox_customers; code = lb.Items[lb.SelectedIndex].ToString().Split(')')[0]; condition = string.Format("pkey='{0}'", code.Replace("'", "''")); }
                DataRow[] dr = zzData.dt_public_customers.Select(condition);

                // With no match, the dependent fields are cleared but the customer name box keeps
                // what was typed. With several matches, the first row wins.
                if (dr.Length == 0)
                {
                    { ztb_customers_pkey.Clear(); ztb_customers_registration.Clear(); ztb_customers_resident.Clear(); ztb_customers_tel.Clear(); ztb_person_name.Clear(); ztb_person_tel.Clear(); ztb_customers_email.Clear(); ztb_address.Clear(); }
                }
                else
                {
                    { ztb_customers.T = dr[0]["org_name"].ToString(); ztb_customers_pkey.T = dr[0]["pkey"].ToString(); ztb_customers_registration.T = dr[0]["registration"].ToString(); ztb_customers_resident.T = dr[0]["resident"].ToString(); ztb_customers_tel.T = dr[0]["tel"].ToString(); ztb_person_name.T = dr[0]["person_name"].ToString(); ztb_person_tel.T = dr[0]["person_tel"].ToString(); ztb_customers_email.T = dr[0]["person_email"].ToString(); ztb_address.T = dr[0]["address"].ToString(); }
                }
            }
        }

        #region ListBox 이벤트

        private void Listbox_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox sch = sender as ListBox;
            if (sender == listbox_customers)
            {
                // A click that selects nothing is ignored. Otherwise the fields are filled, focus
                // moves to the item search box, and the popup closes.
                if (sch.Items.Count == 0 || sch.SelectedIndex == -1) return;

                ztb_Text_Find(sender);
                ztb_search_items.Focus();
                sch.Visible = false;
            }
        }

        private void Listbox_LostFocus(object sender, EventArgs e)
        {
            // Closes the popup when it loses focus, the counterpart of the check in ztb_LostFocus.
            if (sender == listbox_customers) listbox_customers.Visible = false;
        }

        #endregion

        #endregion

        #region dlv_Init

        /// <summary>
        /// [입/발주] 리스트
        /// </summary>
        public void dlv_Init_List(BrightIdeasSoftware.FastDataListView dlv)
        {
            // The view is hidden while the columns are rebuilt and shown again at the end.
            if (zzData.dt_order_purchase_list == null) return;
            dlv.DataSource = zzData.dt_order_purchase_list;
            dlv.Visible = false;
            Lib.zDLV.dlv_Init(dlv);

            if (order_enable)
            {
                // Column 0 gets zero width and columns 2, 3, 4, 8 and 10 are initialised with
                // false. In order mode, columns 6, 7, 9, 11 and 13 get the same two trailing true
                // arguments that the other mode gives only to the received-quantity column 12 and
                // the memo column 15.
                Lib.zDLV.col_Init(dlv, 0, "", 0);
                Lib.zDLV.col_Init(dlv, 1, "", 25);
                Lib.zDLV.col_Init(dlv, 2, false);
                Lib.zDLV.col_Init(dlv, 3, false);
                Lib.zDLV.col_Init(dlv, 4, false);
                Lib.zDLV.col_Init(dlv, 5, "품목코드", 70);
                Lib.zDLV.col_Init(dlv, 6, "품목명", 220, true, true);
                Lib.zDLV.col_Init(dlv, 7, "규격", 100, true, true);
                Lib.zDLV.col_Init(dlv, 8, false);
                Lib.zDLV.col_Init(dlv, 9, "제조사", 80, true, true);
                Lib.zDLV.col_Init(dlv, 10, false);
                Lib.zDLV.col_Init(dlv, 11, "수량", 65, true, true);
                Lib.zDLV.col_Init(dlv, 12, "입고수량", 70, true, true);
                Lib.zDLV.col_Init(dlv, 13, "단가", 85, true, true);
                Lib.zDLV.col_Init(dlv, 14, "금액", 90);
                Lib.zDLV.col_Init(dlv, 15, "     메모", 300, true, true);
                dlv.AllColumns[15].HeaderTextAlign = HorizontalAlignment.Left;
            }
            else
            {
                Lib.zDLV.col_Init(dlv, 0, "", 0);
                Lib.zDLV.col_Init(dlv, 1, "", 25);
                Lib.zDLV.col_Init(dlv, 2, false);
                Lib.zDLV.col_Init(dlv, 3, false);
                Lib.zDLV.col_Init(dlv, 4, false);
                Lib.zDLV.col_Init(dlv, 5, "품목코드", 70);
                Lib.zDLV.col_Init(dlv, 6, "품목명", 220);
                Lib.zDLV.col_Init(dlv, 7, "규격", 100);
                Lib.zDLV.col_Init(dlv, 8, false);
                Lib.zDLV.col_Init(dlv, 9, "제조사", 80);
                Lib.zDLV.col_Init(dlv, 10, false);
                Lib.zDLV.col_Init(dlv, 11, "수량", 65);
                Lib.zDLV.col_Init(dlv, 12, "입고수량", 70, true, true);
                Lib.zDLV.col_Init(dlv, 13, "단가", 85);
                Lib.zDLV.col_Init(dlv, 14, "금액", 90);
                Lib.zDLV.col_Init(dlv, 15, "     메모", 300, true, true);
                dlv.AllColumns[15].HeaderTextAlign = HorizontalAlignment.Left;
            }

            // Handlers are added on every call, so the method is meant to run once per view.
            dlv.CellEditFinished += fdl1_CellEditFinished;
            dlv.DoubleClick += new EventHandler(fdl1_DoubleClick);
            dlv.FormatCell += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(fdl1_FormatCell);
            dlv.RebuildColumns();
            Lib.zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }

        /// <summary>
        /// [입/발주] 구성리스트
        /// </summary>
        public void dlv_Init_Items(BrightIdeasSoftware.FastDataListView[] dlv)
        {
            // A view with no DataSource ends the whole loop with return, so the views after it are
            // not set up either.
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null) return;
                dlv[i].Visible = false;
                Lib.zDLV.dlv_Init(dlv[i]);
                Lib.zDLV.col_Init(dlv[i], 0, "", 0);
                Lib.zDLV.col_Init(dlv[i], 1, "", 45);
                Lib.zDLV.col_Init(dlv[i], 2, "품목코드", 70);
                Lib.zDLV.col_Init(dlv[i], 3, "구분", 75);
                // Every view except the last re-initialises column 3 with false.
                if (i < dlv.Length - 1) Lib.zDLV.col_Init(dlv[i], 3, "구분", 75, false);
                Lib.zDLV.col_Init(dlv[i], 4, "품목명", 300);
                Lib.zDLV.col_Init(dlv[i], 5, "규격", 150);
                Lib.zDLV.col_Init(dlv[i], 6, "제조사", 120);
                Lib.zDLV.col_Init(dlv[i], 7, "수량", 65);
                Lib.zDLV.col_Init(dlv[i], 8, "매입가", 85);
                Lib.zDLV.col_Init(dlv[i], 9, "판매가", 85);
                Lib.zDLV.col_Init(dlv[i], 10, false);
                Lib.zDLV.col_Init(dlv[i], 11, "     메모", 300);
                dlv[i].AllColumns[11].HeaderTextAlign = HorizontalAlignment.Left;
                // Columns from index 12 on are hidden; the count comes from the helper so that
                // extra data columns are covered.
                for (int j = 12; j < Lib.zDLV.dlv_ColumnsCount(dlv[i]); j++) dlv[i].AllColumns[j].IsVisible = false;
                dlv[i].FormatCell += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(Lib.zDLV.dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(dlv_Items_SelectionChanged);
                dlv[i].MouseDoubleClick += new MouseEventHandler(dlv_Items_MouseDoubleClick);
                dlv[i].RebuildColumns();
                Lib.zDLV.dlv_Selected_Clear(dlv[i]);
                dlv[i].Visible = true;
            }
        }

        /// <summary>
        /// [수주/매출] 구성리스트
        /// </summary>
        public void dlv_Init(BrightIdeasSoftware.FastDataListView[] dlv)
        {
            // Same setup pattern as dlv_Init_Items for the sales lists: return on a missing
            // DataSource, columns 3 and 9 passed false, and columns from index 11 on hidden.
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null) return;
                dlv[i].Visible = false;
                Lib.zDLV.dlv_Init(dlv[i]);
                Lib.zDLV.col_Init(dlv[i], 0, "", 0);
                Lib.zDLV.col_Init(dlv[i], 1, "", 45);
                Lib.zDLV.col_Init(dlv[i], 2, "문서번호", 120);
                Lib.zDLV.col_Init(dlv[i], 3, "납기일", 90, false);
                Lib.zDLV.col_Init(dlv[i], 4, "내용", 350);
                Lib.zDLV.col_Init(dlv[i], 5, "상호명", 150);
                Lib.zDLV.col_Init(dlv[i], 6, "총액", 90);
                Lib.zDLV.col_Init(dlv[i], 7, "세금계산서", 90);
                Lib.zDLV.col_Init(dlv[i], 8, "출금완료일", 90);
                Lib.zDLV.col_Init(dlv[i], 9, false);
                Lib.zDLV.col_Init(dlv[i], 10, "     메모", 300);
                dlv[i].AllColumns[10].HeaderTextAlign = HorizontalAlignment.Left;
                for (int j = 11; j < Lib.zDLV.dlv_ColumnsCount(dlv[i]); j++) dlv[i].AllColumns[j].IsVisible = false;
                // These views use this form's own format, selection and double-click handlers,
                // unlike the item lists, which use the shared Lib.zDLV.dlv_FormatCell.
                dlv[i].FormatCell += new EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(dlv_SelectionChanged);
                dlv[i].MouseDoubleClick += new MouseEventHandler(dlv_MouseDoubleClick);
                dlv[i].RebuildColumns();
                Lib.zDLV.dlv_Selected_Clear(dlv[i]);
                dlv[i].Visible = true;
            }
        }
        #endregion
    }
}
