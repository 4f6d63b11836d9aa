/*
 * Implements the estimate form's editing and printing handlers: adding catalogue items to the
 * estimate line table, re-deriving the document key when the date changes, a customer lookup box
 * with a drop-down list, and printing the estimate. Item rows picked in one list view are copied
 * into zzData.dt_estimate_list, which the line grid shows. The print handler reads that table,
 * pads it to a fixed page of 25 rows, and fills an RDLC report. Selecting a saved estimate in
 * Normal mode loads its header fields and its line rows into the form. now_mode decides which
 * handlers act: header lists respond only in Normal mode, item lists and the date picker only
 * outside it.
 */
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;

namespace ralroLin
{
    public partial class frm_estimate : Form
    {
        private void zbt_items_add_Click(object sender, EventArgs e)
        {
            // Does nothing while the add button is hidden, so the handler acts only where that
            // button is available.
            if (dlv_sel_items == null)  return;
            if (!bt_items_add.Visible)  return;

            // A null table stops the add, so nothing happens when no item row is selected.
            DataTable dt_sel_items = Lib.zDLV.dlv_Selected(dlv_sel_items);
            if (dt_sel_items == null) return;

            bool same = false;
            string same_msg = "";

            // Counter mixed into each temporary key so that rows added in the same millisecond
            // still get different keys.
            int i = 0;
            foreach (DataRow dr in dt_sel_items.Rows)
            {
                i++;
                // The array is sized from the target table, and the slot order below must match
                // its column order. The indices here are the same ones dlv_Init_List uses for the
                // grid columns, e.g. 5 item code, 6 name, 11 quantity, 13 unit price, 14 amount.
                object[] add_row = new object[zzData.dt_estimate_list.Columns.Count];
                add_row[0] = "";    // org_key
                add_row[1] = "";    // 제조일
                // A negative temporary key built from the milliseconds of the day times ten plus the
                // loop counter, so each new row differs from the others and from stored keys; e.g.
                // 14:03:05, 7 ms, i=2 gives 50585007 * 10 + 2 and the key -505850072. The largest
                // value of the day still fits in an int.
                add_row[2] = -((int)DateTime.Now.TimeOfDay.TotalMilliseconds * 10 + i);
                add_row[3] = "";    // 비고
                add_row[4] = 0;     // 순번
                add_row[5] = dr["pkey"].ToString();     // 품목코드       
                add_row[6] = dr["name"].ToString();     // 품목명        
                add_row[7] = dr["standard"].ToString();   // 규격
                add_row[8] = dr["part_name"].ToString();        // 구분
                add_row[9] = dr["vender"].ToString();    // 제조사
                add_row[10] = dr["unit"].ToString();    // 단위
                // Quantity and amount start at "0" and the unit price is copied from the item's
                // sales price, so the user fills in the quantity afterwards.
                add_row[11] = "0";    // 발주수량
                add_row[12] = "0";
                add_row[13] = dr["sales"].ToString();    // 발주단가
                add_row[14] = "0";    // 발주금액   
                add_row[15] = "";    // 비고

                // Looks for existing lines that have the same item code. A match does not block
                // the add: the row is added in both branches, and matches are only gathered for
                // the warning below.
                DataRow[] r = zzData.dt_estimate_list.Select(string.Format("items_pkey='{0}'", dr["pkey"]));
                if (r.Length == 0) zzData.dt_estimate_list.Rows.Add(add_row);
                else
                {
                    zzData.dt_estimate_list.Rows.Add(add_row);
                    // A newline goes between entries after the first one, so the message lists one
                    // duplicate item per line, e.g. two repeats give "'[A] x'\n'[B] y'".
                    if (same) same_msg += "\n";
                    same = true;
                    same_msg += string.Format("'[{0}] {1}'", dr["pkey"], dr["name"]);
                }
            }
            // One warning for the whole batch, shown after every selected row has been added.
            if (same) Lib.zMSG.Warning(string.Format("리스트 중복!\n--------------------\n{0}", same_msg), zzGlobal.sys_time());
            // 編集状態で追加項目が他のカラムにコピーされる現象を修正
            dlv_sel_items.Focus();
        }

        private void dtp_date_ValueChanged(object sender, EventArgs e)
        {
            // Only New and Modify mode change the key. In Normal mode the picker just shows a
            // loaded estimate's date, and the key stays as it is.
            if (dlv_sel == null)            return;
            if (dlv_sel_items == null)       return;
            if (now_mode == zENUM.MODE.Normal)     return;

            if (now_mode == zENUM.MODE.New)
                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
            else
            {
                // 修正時
                if ($"{dtp_date.Value.ToString("yyyy")}/{dtp_date.Value.ToString("MM")}/{dtp_date.Value.ToString("dd")}" ==
                                                                                             ztb_pkey_org.T.Split('-')[0])
                {
                    // pkey年月日と入力値の年月日が同じ時は
                    ztb_pkey.T = ztb_pkey_org.T;
                }
                else
                {
                    // pkey年月日と入力値年月日が異なる時は
                    ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
                }
            }

        }
        #region Callbacks
        private void bt_print_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null)                return;
            if (!bt_print.Visible)              return;
            if (zzData.dt_estimate_list == null) return;
            // The report page has room for 25 lines, so longer estimates are refused before
            // anything is built.
            if (zzData.dt_estimate_list.Rows.Count > 25)
            {
                Lib.zMSG.Error("최대 25개 까지만 출력이 가능합니다.", zzGlobal.sys_time());
                return;
            }

            // Focus moves to the button first, so a grid cell that is still being edited ends its
            // edit before the table is read.
            bt_print.Focus();

            DataTable dt_sel = Lib.zDLV.dlv_Selected(dlv_sel);
            if (dt_sel == null) return;

            // Every column is created untyped. The table only carries display values for the
            // report dataset, so quantities and prices are passed along as they are and blanks are
            // allowed.
            DataTable dt_data1 = new DataTable();
            dt_data1.Columns.Add("idx");
            dt_data1.Columns.Add("pkey");
            dt_data1.Columns.Add("name");
            dt_data1.Columns.Add("standard");
            dt_data1.Columns.Add("vender");
            dt_data1.Columns.Add("quantity");
            dt_data1.Columns.Add("unit");
            dt_data1.Columns.Add("price");
            dt_data1.Columns.Add("total_price");
            dt_data1.Columns.Add("vat");
            dt_data1.Columns.Add("memo");

            int idx = 0;
            double sum_price = 0, vat_price = 0;
            foreach (DataRow dr in zzData.dt_estimate_list.Rows)
            {
                object[] add_row = new object[11];
                // The running line number is assigned and then stored, so printed lines are
                // numbered from 1.
                add_row[0] = idx += 1;
                add_row[1] = dr["items_pkey"];
                add_row[2] = dr["name"];
                add_row[3] = dr["standard"];
                add_row[4] = dr["vender"];
                add_row[5] = dr["quantity"];
                add_row[6] = dr["unit"];
                add_row[7] = dr["price"];
                add_row[8] = dr["total_price"];
                add_row[9] = "";
                add_row[10] = dr["memo"];

                // 목록에 구분 출력
                //說明欄を記入
                if (chk_part_name.Checked)
                {
                    // Empty part names are skipped. Otherwise the part name is added on a new line
                    // under the item name, behind a marker.
                    if (dr["part_name"].ToString().Length != 0)
                        add_row[2] += "\n ⓟ " + dr["part_name"].ToString();
                }

                // With prices hidden, unit price and line total are blanked, and neither sum
                // grows, so the totals further down are empty too.
                if (!chk_price.Checked)
                {
                    // ~/공란 출력
                    //単価/合計/空白出力 
                    add_row[7] = add_row[8] = "";
                }
                else
                {
                    // 합계/부가세 포함/부가세 별도 계산
                    //合計/付加税込/付加税別計算
                    sum_price += Lib.zX_TO_X.string_to_double(add_row[8]);
                    if (chk_vat1.Checked)   vat_price = sum_price * 1.1;
                    else                    vat_price = sum_price;
                }
                
                if (!chk_vender.Checked)
                    add_row[4] = "";

                dt_data1.Rows.Add(add_row);
            }

            int row_count = dt_data1.Rows.Count;
            // Pads the table to exactly 25 rows, e.g. 7 item lines give 18 blank rows numbered 8
            // to 25.
            int full_count = 25 - row_count;

            for (int i = 0; i < full_count; i++)
            {
                object[] add_row = new object[dt_data1.Columns.Count];
                add_row[0] = (row_count + 1 + i).ToString();
                // Only the first padding row carries the end-of-list marker. Its width depends on
                // which layout is used, since the vendor column changes the space available for
                // the name.
                if (i == 0)
                {
                    if (!chk_vender.Checked)    add_row[2] = "     ----------- [ 이하여백 ] -----------";
                    else                        add_row[2] = "     -------- [ 이하여백 ] --------";
                }
                dt_data1.Rows.Add(add_row);
            }

            ReportViewer rpt = new ReportViewer();
            // The vendor checkbox picks the report layout as well as whether vendors are printed,
            // so the layout and the blanked column stay in step.
            if(chk_vender.Checked)   Lib.zRDLC.Init(rpt, "", "./RDLC/estimate_doc_vender.rdlc");
            else                     Lib.zRDLC.Init(rpt, "", "./RDLC/estimate_doc.rdlc");
            
            // The data source name has to match the dataset name inside the RDLC file, or the
            // report gets no rows.
            var rd_src = new ReportDataSource("DataSet1", dt_data1);
            rpt.LocalReport.DataSources.Add(rd_src);

            ReportParameterCollection parmas = new ReportParameterCollection();
            
            parmas.Add(new ReportParameter("sheet_name", "견 적 서"));
            parmas.Add(new ReportParameter("sheet_txt", "아래와 같이 견적합니다."));

            parmas.Add(new ReportParameter("custom_txt", "견적일"));

            parmas.Add(new ReportParameter("user", zzGlobal.dr_user["name"].ToString()));
            
            parmas.Add(new ReportParameter("vat_txt", chk_vat1.Checked ? "부가세포함" : "부가세별도"));
            
            parmas.Add(new ReportParameter("pkey", ztb_pkey.T));
            parmas.Add(new ReportParameter("customers_name", ztb_customers.T));
            parmas.Add(new ReportParameter("customers_tel", ztb_customers_tel.T));
            parmas.Add(new ReportParameter("customers_email", ztb_customers_email.T));
            parmas.Add(new ReportParameter("customers_date", dtp_date.Value.ToString("yyyy-MM-dd")));
            parmas.Add(new ReportParameter("name", zzGlobal.dr_my_company["name"].ToString()));
            parmas.Add(new ReportParameter("registration", zzGlobal.dr_my_company["registration"].ToString()));
            parmas.Add(new ReportParameter("resident", zzGlobal.dr_my_company["resident"].ToString()));
            parmas.Add(new ReportParameter("address", zzGlobal.dr_my_company["address"].ToString()));
            parmas.Add(new ReportParameter("type", zzGlobal.dr_my_company["type"].ToString()));
            parmas.Add(new ReportParameter("item", zzGlobal.dr_my_company["item"].ToString()));
            parmas.Add(new ReportParameter("tel", zzGlobal.dr_my_company["tel"].ToString()));
            parmas.Add(new ReportParameter("person_name", zzGlobal.dr_user["name"].ToString() + " " + zzGlobal.dr_user["position"].ToString()));
            parmas.Add(new ReportParameter("person_tel", zzGlobal.dr_user["tel1"].ToString()));
            // Uses the user's own e-mail, and falls back to the company's address only when the
            // user's is an empty string.
            parmas.Add(new ReportParameter("email", zzGlobal.dr_user["email"].ToString() != "" ? zzGlobal.dr_user["email"].ToString() : zzGlobal.dr_my_company["email"].ToString()));
            parmas.Add(new ReportParameter("expiration_period", ztb_expiration_period.T));
            parmas.Add(new ReportParameter("payment_terms", ztb_payment_terms.T));
            parmas.Add(new ReportParameter("delivery_place", ztb_delivery_place.T));
            parmas.Add(new ReportParameter("memo", ztb_memo.T));
            parmas.Add(new ReportParameter("total_price", chk_price.Checked ? Lib.zX_TO_X.chipher(sum_price, 2) : ""));
            if (chk_price.Checked)
            {
                // The gross total is truncated to a whole number before it is printed in digits
                // and in Hangul words, e.g. 3300.7 becomes 3300.
                parmas.Add(new ReportParameter("total", Lib.zX_TO_X.chipher((long)vat_price)));
                parmas.Add(new ReportParameter("total_hangul", Lib.zX_TO_X.long_to_hangle((long)vat_price)));
            }
            else
            {
                parmas.Add(new ReportParameter("total", ""));
                parmas.Add(new ReportParameter("total_hangul", ""));
            }

            // The report is always given an image path; when the logo or stamp flag is off, it
            // points to a placeholder file.
            if (zzGlobal.img_logo)  parmas.Add(new ReportParameter("url_logo", "file://" + new FileInfo("./IMG/logo.png").FullName));
            else                    parmas.Add(new ReportParameter("url_logo", "file://" + new FileInfo("./IMG/null.png").FullName));

            if (zzGlobal.img_stamp) parmas.Add(new ReportParameter("url_stamp", "file://" + new FileInfo("./IMG/stamp.png").FullName));
            else                    parmas.Add(new ReportParameter("url_stamp", "file://" + new FileInfo("./IMG/null.png").FullName));
            
            rpt.LocalReport.SetParameters(parmas);
            rpt.RefreshReport();
            
            // Renders a single page to a bitmap for the preview dialog. Cancel there ends the
            // handler without printing or saving.
            frmPrint_Preview frm = new frmPrint_Preview(false);
            frm.bitmap_page = new Bitmap[1];
            frm.bitmap_page[0] = Lib.zRDLC.Save_Bitmap(rpt);
            if (frm.ShowDialog() == DialogResult.Cancel) return;

            if (frm.print_pdf)
            {
                // The document key goes into the file name with its slashes removed, since slashes
                // can't appear in file names.
                string file_name = string.Format("{0}({1})", "견적서", ztb_pkey.T.Replace("/", ""));
                string path = Lib.zRDLC.Save_PDF_Dialog(file_name);
                // A null path means the save dialog was dismissed, so nothing is written.
                if (path == null) return;
                Lib.zRDLC.Save_PDF(rpt, path);
            }
            else
            {
                // The printer is the one chosen in the preview dialog.
                rpt.PrinterSettings.PrinterName = frm.printer_name;
                Lib.zRDLC.Print(rpt);
            }
        }
        private void zbt_config_purchase_name_Click(object sender, EventArgs e)
        {
            // Asks first, then switches the main window to the customer management menu.
            if (Lib.zMSG.Information_YesNo("[업체관리] 화면으로 이동하시겠습니까?", zzGlobal.sys_time()))
                zzFormControls.form_main.menu_Click("customers");
        }

        // for ZTEXTBOX*************************************************
        private void ztb_Enter(object sender, EventArgs e)
        {
            // A null EventArgs tells ztb_TextChanged that the call came from entering the box, so
            // the full customer list is shown instead of a filtered one.
            ztb_TextChanged(sender, null);
        }
        private void ztb_LostFocus(object sender, EventArgs e)
        {
            // The list stays open when focus has moved into it. Otherwise a click on an entry
            // would hide the list before Listbox_MouseDown could read the choice.
            if (sender == ztb_customers && !listbox_customers.Focused)                   listbox_customers.Visible = false;
            
            // The text is looked up when the box loses focus, so typing a full name fills the
            // other customer fields without using the list.
            ztb_Text_Find(sender);
        }
        private void ztb_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null)        return;

            Lib.zTEXTBOX ztb = sender as Lib.zTEXTBOX;
            ListBox listbox = null;
            DataTable dt = null;

            Point listbox_loc = new Point();
            Size listbox_size = new Size();

            // Reacts only to the focused, enabled box. Programmatic text changes, such as loading
            // a saved estimate, don't open the list.
            if (!ztb.Enabled || !ztb.Focused) return;

            // The customer box is the only sender mapped to a list and data table here.
            if (sender == ztb_customers) { listbox = listbox_customers; dt = zzData.dt_public_customers_buyer; }
            
            // The list is placed just below the text box. Its position is the box's position
            // inside groupBox4 plus the group box's own position, so both use the form's
            // coordinates.
            listbox_loc.X = groupBox4.Location.X + ztb.Location.X;
            listbox_loc.Y = groupBox4.Location.Y + ztb.Location.Y + ztb.Size.Height;
            listbox_size.Width = ztb.Width + 150; listbox_size.Height = zzGlobal.listbox_height;

            listbox.Location = listbox_loc;
            listbox.Size = listbox_size;
            
            listbox.ScrollAlwaysVisible = true;

            // The list is rebuilt on every keystroke: with an empty filter on entry, otherwise
            // with the current text.
            listbox.Items.Clear();
            if (e == null)
                listbox.Items.AddRange(Lib.zTEXTSEARCH.find_list(dt,"name", "").ToArray());
            else
                listbox.Items.AddRange(Lib.zTEXTSEARCH.find_list(dt, "name", ztb.Text).ToArray());
            listbox.BringToFront();

            // The list is hidden when there are no matches, or when the only match is exactly the
            // typed text, since there is nothing left to choose.
            if (listbox.Items.Count == 0 || listbox.Items.Count == 1 && listbox.Items[0].ToString() == ztb.Text)
            {
                listbox.Visible = false;
            }
            else
            {
                if (e == null)                      listbox.Visible = true;
                else if (ztb.Focused)               listbox.Visible = true;
            }
        }

        /// <summary>
        /// Fills the customer fields from the customer table. The lookup key comes from the text
        /// box or from the chosen list entry, depending on the sender; other senders are ignored.
        /// </summary>
        public void ztb_Text_Find(object sender)
        {
            if (sender == ztb_customers || sender == listbox_customers)
            {
                string find_txt, find_colum;
                if (sender == ztb_customers)
                {
                    // From the text box, the match is made on org_name using the box's Tdb value.
                    find_txt = ztb_customers.Tdb;
                    find_colum = $"org_name='{find_txt}'";
                }
                else
                {
                    ListBox lb = listbox_customers;
                    // From the list, the text before the first ')' is taken as the customer pkey,
                    // e.g. an entry "C01) Foo" gives "C01". Single quotes are doubled so the value
                    // fits in the filter string.
                    find_txt = lb.Items[lb.SelectedIndex].ToString().Split(')')[0];
                    find_colum = $"pkey='{find_txt.Replace("'", "''")}'";
                }
                DataRow[] r = zzData.dt_public_customers.Select($"{find_colum}");
                // No match clears the dependent fields but leaves the name box as typed, so an
                // unknown name can still be entered.
                if (r.Length == 0)
                {
                    
                    // 시트에서 삭제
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
                    // On a match the name box is overwritten with the stored name, which
                    // normalises what was typed or chosen.
                    ztb_customers.T = r[0]["org_name"].ToString();
                    ztb_customers_pkey.T = r[0]["pkey"].ToString();
                    ztb_customers_registration.T = r[0]["registration"].ToString();
                    ztb_customers_resident.T = r[0]["resident"].ToString();
                    ztb_customers_tel.T = r[0]["tel"].ToString();
                    ztb_person_name.T   = r[0]["person_name"].ToString();
                    ztb_person_tel.T    = r[0]["person_tel"].ToString();
                    ztb_customers_email.T = r[0]["person_email"].ToString();
                    ztb_address.T       = r[0]["address"].ToString();
                }
                return;
            }
        }
        // for ListBox *************************************************
        private void Listbox_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox lb = sender as ListBox;

            if (sender == listbox_customers)
            {
                // Clicks on an empty list, or clicks that don't land on an entry, are ignored.
                if (lb.Items.Count == 0 || lb.SelectedIndex == -1) return;
                ztb_Text_Find(sender);                          // search 기능

                // Focus moves on to the item search box, and the list is hidden because a choice
                // has been made.
                ztb_search_items.Focus();                          // enter 후에 버튼으로 가기
                lb.Visible = false;
            }
        }

        private void Listbox_LostFocus(object sender, EventArgs e)
        {
            if (sender == listbox_customers) listbox_customers.Visible = false;
        }
        #endregion
    }
    #region DataListView❤

    public partial class frm_estimate : Form
    {
        #region DataListView Functions (dlv_Init, dlv_SelectionChanged)
        /// <summary>
        /// Sets up the estimate header list views with the same columns and handlers. Column
        /// indices follow the bound table's column order, as the trailing comments show.
        /// </summary>
        public void dlv_Init(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                // A list with no data source ends the whole loop, so lists after it are not set up
                // either.
                if (dlv[i].DataSource == null) return;
                // The view is hidden while its columns are rebuilt and shown again at the end.
                dlv[i].Visible = false;
                Lib.zDLV.dlv_Init(dlv[i]);
                Lib.zDLV.col_Init(dlv[i], 0, "", 0);                      //  0
                Lib.zDLV.col_Init(dlv[i], 1, "", 45);                     //  1 : idx
                Lib.zDLV.col_Init(dlv[i], 2, "문서번호", 120);                   //  2 : pkey
                Lib.zDLV.col_Init(dlv[i], 3, false);                      //  3 : pkey_date
                Lib.zDLV.col_Init(dlv[i], 4, "내용", 350);                   //  4 : name
                Lib.zDLV.col_Init(dlv[i], 5, "상호명", 150);                  //  5 : customers_name
                Lib.zDLV.col_Init(dlv[i], 6, "총액", 90);                    //  6 : total_price
                Lib.zDLV.col_Init(dlv[i], 7, false);                      //  7 : user_pkey
                Lib.zDLV.col_Init(dlv[i], 8, false);                      //  8 : memo
                Lib.zDLV.col_Init(dlv[i], 9, "     메모", 300);                 //  9 : txt
                dlv[i].AllColumns[9].HeaderTextAlign = HorizontalAlignment.Left;

                // Every column from index 10 up is hidden, so extra columns in the source table
                // stay out of view.
                for (int j = 10; j < Lib.zDLV.dlv_ColumnsCount(dlv[i]); j++) dlv[i].AllColumns[j].IsVisible = false;

                // Handlers are attached on each call, so this is meant to run once per list view.
                dlv[i].FormatCell += Lib.zDLV.dlv_FormatCell;
                dlv[i].SelectionChanged += dlv_SelectionChanged;
                dlv[i].MouseDoubleClick += dlv_MouseDoubleClick;
                // 再表示
                dlv[i].RebuildColumns();
                Lib.zDLV.dlv_Selected_Clear(dlv[i]);
                dlv[i].Visible = true;
            }
        }
        /// <summary>
        /// Sets up the catalogue item list views in the same way as dlv_Init, with item columns and
        /// the item selection handlers.
        /// </summary>
        public void dlv_Init_Items(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null) return;
                dlv[i].Visible = false;
                Lib.zDLV.dlv_Init(dlv[i]);
                Lib.zDLV.col_Init(dlv[i], 0, "", 0);                      //  0
                Lib.zDLV.col_Init(dlv[i], 1,  "", 45);                     //  1 : idx
                Lib.zDLV.col_Init(dlv[i], 2, "품목코드", 70);                 // 2 : pkey
                Lib.zDLV.col_Init(dlv[i], 3, "구분", 75);                 // 3 : part_name
                // Column 3 is set up again with an extra false argument on every list but the
                // last, so only the last list keeps the setup made on the line above.
                if (i < dlv.Length - 1)     Lib.zDLV.col_Init(dlv[i], 3, "구분", 75, false); // 3 : part_name
                Lib.zDLV.col_Init(dlv[i], 4, "품목명", 300);                 // 4 : name
                Lib.zDLV.col_Init(dlv[i], 5, "규격", 150);                 // 5 : standard
                Lib.zDLV.col_Init(dlv[i], 6, "제조사", 120);                 // 6 : vender
                Lib.zDLV.col_Init(dlv[i], 7, "수량", 65);                 // 7 : quantity
                Lib.zDLV.col_Init(dlv[i], 8, "매입가", 85);                   // 8 : purchase
                Lib.zDLV.col_Init(dlv[i], 9, "판매가", 85);                   // 9 : sales
                Lib.zDLV.col_Init(dlv[i], 10, false);                     // 10
                Lib.zDLV.col_Init(dlv[i], 11, "     메모", 300); // 11 : memo
                dlv[i].AllColumns[11].HeaderTextAlign = HorizontalAlignment.Left;

                for (int j = 12; j < Lib.zDLV.dlv_ColumnsCount(dlv[i]); j++) dlv[i].AllColumns[j].IsVisible = false;

                dlv[i].FormatCell += Lib.zDLV.dlv_FormatCell;
                dlv[i].SelectionChanged += dlv_Items_SelectionChanged;
                dlv[i].MouseDoubleClick += dlv_Items_MouseDoubleClick;
                // 再表示
                dlv[i].RebuildColumns();
                Lib.zDLV.dlv_Selected_Clear(dlv[i]);
                dlv[i].Visible = true;
            }
        }

        /// <summary>
        /// Binds the line grid to zzData.dt_estimate_list and sets up its columns in the same order
        /// as the rows built in zbt_items_add_Click.
        /// </summary>
        public void dlv_Init_List(FastDataListView dlv)
        {
            if (zzData.dt_estimate_list == null) return;

            dlv.DataSource = zzData.dt_estimate_list;
            dlv.Visible = false;
            Lib.zDLV.dlv_Init(dlv);
            Lib.zDLV.col_Init(dlv, 0, "", 0);
            Lib.zDLV.col_Init(dlv, 1, "", 25);
            Lib.zDLV.col_Init(dlv, 2, false);
            Lib.zDLV.col_Init(dlv, 3, false);
            Lib.zDLV.col_Init(dlv, 4, false);
            Lib.zDLV.col_Init(dlv, 5, "품목코드", 70);
            // The editable-looking columns get two extra true arguments; the cell edit and
            // double-click handlers attached below apply only to this grid.
            Lib.zDLV.col_Init(dlv, 6, "품목명", 220, true, true);
            Lib.zDLV.col_Init(dlv, 7, "규격", 100, true, true);
            Lib.zDLV.col_Init(dlv, 8, false);
            Lib.zDLV.col_Init(dlv, 9, "제조사", 80, true, true);
            Lib.zDLV.col_Init(dlv, 10, false);
            Lib.zDLV.col_Init(dlv, 11, "수량", 65, true, true);
            Lib.zDLV.col_Init(dlv, 12, false);
            Lib.zDLV.col_Init(dlv, 13, "단가", 85, true, true);
            Lib.zDLV.col_Init(dlv, 14, "금액", 90);
            Lib.zDLV.col_Init(dlv, 15, "     메모", 300, true, true);    // 15 : memo  
            dlv.AllColumns[15].HeaderTextAlign = HorizontalAlignment.Left;

            dlv.CellEditFinished += fdl1_CellEditFinished;
            dlv.DoubleClick += fdl1_DoubleClick;

            dlv.FormatCell += Lib.zDLV.dlv_FormatCell;
            dlv.RebuildColumns();
            Lib.zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }
        // fdl row 선택시  ❤️기존 함수
        public void dlv_SelectRow()
        {
            // Brings the form into line with the current mode and selection, then recomputes the
            // total labels. It is called from dlv_SelectionChanged and can also be called on its
            // own.
            if (dlv_sel == null) return;

            // 新規時
            if (now_mode == zENUM.MODE.New)
            {
                ztb_enable(true);
                ztb_txt_clear();
            }
            // 修正時
            else if (now_mode == zENUM.MODE.Modify)
            {
                // In Modify mode an empty key means there is nothing to edit, so the form falls
                // back to Normal mode.
                if (ztb_pkey.Text.Length == 0)  now_mode = zENUM.MODE.Normal;
                else                            ztb_enable(true);
            }
            // 一般時
            else if (now_mode == zENUM.MODE.Normal)
            {
                ztb_enable(false);
                ztb_txt_clear();

                // In Normal mode the fields are read-only and are refilled from the first selected
                // estimate. With no selection, the line table is emptied instead.
                DataTable dt_sel = Lib.zDLV.dlv_Selected(dlv_sel);
                if (dt_sel == null)     {
                    zzData.dt_estimate_list.Clear();
                    fdl1.DataSource = zzData.dt_estimate_list;
                }
                else
                {
                DataRow dr = dt_sel.Rows[0];
                
                // 시트에 담기
                ztb_pkey_org.T          = 
                ztb_pkey.T              = dr["pkey"].ToString();
                dtp_date.Value          = Lib.zTIME.string_to_datetime(dr["pkey_date"].ToString(), "-");
                // A date that failed to parse comes back as error_time. A single-space custom
                // format then shows the picker as blank.
                dtp_date.CustomFormat   = dtp_date.Value == Lib.zTIME.error_time ? " " : "";
                 ztb_user_name.T         = dr["user_name"].ToString();
                ztb_user_tel.T          = dr["user_tel"].ToString();
                ztb_customers_pkey.T    = dr["customers_pkey"].ToString();
                ztb_customers.T         = dr["customers_name"].ToString();
                ztb_customers_registration.T  = dr["customers_registration"].ToString();
                ztb_customers_resident.T  = dr["customers_resident"].ToString();
                ztb_customers_tel.T     = dr["customers_tel"].ToString();
                ztb_person_name.T     = dr["person_name"].ToString();
                ztb_person_tel.T      = dr["person_tel"].ToString();
                ztb_customers_email.T   = dr["customers_email"].ToString();
                ztb_address.T           = dr["customers_address"].ToString();
                chk_vat.Checked         = Lib.zX_TO_X.string_to_bool(dr["price_mode"]);
                ztb_expiration_period.T = dr["expiration_period"].ToString();
                ztb_payment_terms.T     = dr["payment_terms"].ToString();
                ztb_delivery_place.T    = dr["delivery_place"].ToString();
                ztb_memo.T              = dr["memo"].ToString();
                ztb_txt.T               = dr["txt"].ToString();

                // The line table is rebuilt from the stored lines that have this key. The empty
                // case uses Clone, because CopyToDataTable throws when no rows match.
                zzData.dt_estimate_list = zzData.t_estimate_list.Select($"pkey='{@dr["pkey"]}'", "pkey DESC").Length == 0 ? zzData.t_estimate_list.Clone() :
                                    zzData.t_estimate_list.Select($"pkey='{@dr["pkey"]}'", "pkey DESC").CopyToDataTable();
                // The grid is rebound because the line table was replaced by a new object, not
                // changed in place.
                fdl1.DataSource = zzData.dt_estimate_list;
                Lib.zDLV.dlv_Selected_Clear(fdl1);
                }
            }
            // The grand total label adds up the line totals of the current line table, and is
            // forced to zero for a new estimate.
            double sum_total_price = 0;
            foreach (DataRow dr in zzData.dt_estimate_list.Rows) 
                sum_total_price += Lib.zX_TO_X.string_to_double(dr["total_price"]);

            if (now_mode == zENUM.MODE.New) sum_total_price = 0;
            lb_all_price.Text = $"총계: {Lib.zX_TO_X.chipher(sum_total_price,2)}원";

            double sum_price = 0;

            // The group box total adds up the price column over the selected header rows, or over
            // every row in the list when nothing is selected.
            DataTable dt_sel_list = Lib.zDLV.dlv_Selected(dlv_sel);
            if (dt_sel_list == null)
            {   foreach (DataRow dr in ((DataTable)dlv_sel.DataSource).Rows) 
                    sum_price += Lib.zX_TO_X.string_to_double(dr["price"]);
            }
            else
            {
                foreach (DataRow dr in dt_sel_list.Rows) 
                    sum_price += Lib.zX_TO_X.string_to_double(dr["price"]);
            }
            lb_gbox_price.Text = $"합계액: {Lib.zX_TO_X.chipher(sum_price, 2)}원";

            // buff
            if (now_mode != zENUM.MODE.Normal)
            {
                gbox_search_txt = ztb_search.T;
                gbox_tab_idx = tabControl.SelectedIndex;
                gbox_row_idx = Lib.zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1 : Lib.zDLV.dlv_Selected_Indexes(dlv_sel)[0];
                gbox_dlv = dlv_sel;
            }
        }
        // fdl selection 변경시
        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null)    return;
            // Selection changes in the header lists are ignored while editing, so loading another
            // estimate can't overwrite fields that are being edited.
            if (now_mode != zENUM.MODE.Normal)  return;

            dlv_SelectRow();
        }

        public void dlv_Items_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            // Item selection matters only while an estimate is being created or edited.
            if (now_mode == zENUM.MODE.Normal)      return;

            DataRow[] dr_items = Lib.zDLV.dlv_Selected_Sync(dlv_sel_items);
            if (dr_items == null)
            {
                return;
            }
            // Only the first selected item is used: its text is shown, its thumbnail loaded, and
            // its key and name kept for the image functions.
            ztb_items_txt.T = dr_items[0]["txt"].ToString();

            thumbnail_load("items", dr_items[0]["pkey"].ToString());
            items_image_pkey = dr_items[0]["pkey"].ToString();
            items_image_name = dr_items[0]["name"].ToString();
        }
        private void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null)        return;
        }
        #endregion
    }
    #endregion
}
