/*
 * Sets up the purchase-order form's list views and handles its printing, completion and
 * supplier-lookup actions. Three setup methods give each list fixed column positions, attach
 * format, selection and click handlers, then rebuild the columns. The line-item list binds
 * zzData.dt_order_purchase_list and passes extra column options when order_enable is set. Printing
 * reads the active list (purchase or input, chosen by order_enable), pads it to a 25-row sheet and
 * fills an RDLC report from form fields and the company and user rows. It then hands the report to
 * a preview dialog for PDF or printer output. Typing in the supplier box fills a suggestion list
 * box, and leaving the box or clicking a suggestion copies the matching customer row into the
 * detail fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using System.Resources;

using Microsoft.Reporting.WinForms;

using BrightIdeasSoftware;

using Lib;

using MySql.Data.MySqlClient;


namespace ralroLin
{
  public partial class frm_order_purchase : Form
  {
    /// <summary>
    /// Gives each list view fixed columns 0 to 10 and hides any further columns. Handlers are added
    /// with +=, so calling this twice on one view attaches them twice. The loop returns at the
    /// first view whose DataSource is null, so that view and every later one stay unconfigured.
    /// </summary>
    public void dlv_Init (FastDataListView[] dlv)
    {
      for (int pos = 0; pos < dlv.Length; pos++) {
        if (dlv [pos].DataSource == null)
          return;
        // The view is hidden while its columns are set up and shown again at the end, after
        // RebuildColumns has applied the changes.
        dlv [pos].Visible = false;
        zDLV.dlv_Init (dlv [pos]);
        zDLV.col_Init (dlv [pos], 0, "", 0);
        zDLV.col_Init (dlv [pos], 1, "", 45);
        zDLV.col_Init (dlv [pos], 2, "문서번호", 120);
        zDLV.col_Init (dlv [pos], 3, "납기일", 90, false);
        zDLV.col_Init (dlv [pos], 4, "내용", 350);
        zDLV.col_Init (dlv [pos], 5, "상호명", 150);
        zDLV.col_Init (dlv [pos], 6, "총액", 90);
        zDLV.col_Init (dlv [pos], 7, "세금계산서", 90);
        zDLV.col_Init (dlv [pos], 8, "출금완료일", 90);
        zDLV.col_Init (dlv [pos], 9, false);
        zDLV.col_Init (dlv [pos], 10, "     메모", 300);
        // Only the memo column's header is left-aligned, and its title is padded with leading
        // spaces.
        dlv [pos].AllColumns [10].HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        // Columns past the memo column are carried by the data but not shown; the upper bound is
        // the view's actual column count.
        for (int i = 11; i < zDLV.dlv_ColumnsCount (dlv [pos]); i++)
          dlv [pos].AllColumns [i].IsVisible = false;
        dlv [pos].FormatCell += new EventHandler<FormatCellEventArgs> (dlv_FormatCell);
        dlv [pos].SelectionChanged += new EventHandler (dlv_SelectionChanged);
        dlv [pos].MouseDoubleClick += new MouseEventHandler (dlv_MouseDoubleClick);
        dlv [pos].RebuildColumns ();
        zDLV.dlv_Selected_Clear (dlv [pos]);
        dlv [pos].Visible = true;
      }
    }

    /// <summary>
    /// Follows the same pattern as dlv_Init for item lists, but the memo sits at position 11,
    /// columns from 12 on are hidden, and the shared zDLV.dlv_FormatCell replaces this form's
    /// formatter.
    /// </summary>
    public void dlv_Init_Items (FastDataListView[] dlv)
    {
      for (int pos = 0; pos < dlv.Length; pos++) {
        if (dlv [pos].DataSource == null)
          return;
        dlv [pos].Visible = false;
        zDLV.dlv_Init (dlv [pos]);
        zDLV.col_Init (dlv [pos], 0, "", 0);
        zDLV.col_Init (dlv [pos], 1, "", 45);
        zDLV.col_Init (dlv [pos], 2, "품목코드", 70);
        zDLV.col_Init (dlv [pos], 3, "구분", 75);
        // Every view except the last in the array gets a second column-3 call with an extra false
        // argument. With three views, positions 0 and 1 get the second call and position 2 keeps
        // only the first.
        if (pos < dlv.Length - 1)
          zDLV.col_Init (dlv [pos], 3, "구분", 75, false);
        zDLV.col_Init (dlv [pos], 4, "품목명", 300);
        zDLV.col_Init (dlv [pos], 5, "규격", 150);
        zDLV.col_Init (dlv [pos], 6, "제조사", 120);
        zDLV.col_Init (dlv [pos], 7, "수량", 65);
        zDLV.col_Init (dlv [pos], 8, "매입가", 85);
        zDLV.col_Init (dlv [pos], 9, "판매가", 85);
        zDLV.col_Init (dlv [pos], 10, false);
        zDLV.col_Init (dlv [pos], 11, "     메모", 300);
        dlv [pos].AllColumns [11].HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
        for (int i = 12; i < zDLV.dlv_ColumnsCount (dlv [pos]); i++)
          dlv [pos].AllColumns [i].IsVisible = false;
        dlv [pos].FormatCell += new EventHandler<FormatCellEventArgs> (zDLV.dlv_FormatCell);
        dlv [pos].SelectionChanged += new EventHandler (dlv_Items_SelectionChanged);
        dlv [pos].MouseDoubleClick += new MouseEventHandler (dlv_Items_MouseDoubleClick);
        dlv [pos].RebuildColumns ();
        zDLV.dlv_Selected_Clear (dlv [pos]);
        dlv [pos].Visible = true;
      }
    }

    /// <summary>
    /// Binds the purchase-order line list to the view. If the shared table is not loaded yet,
    /// nothing changes, including the DataSource.
    /// </summary>
    public void dlv_Init_List (FastDataListView dlv)
    { if (zzData.dt_order_purchase_list == null) return;
      dlv.DataSource = zzData.dt_order_purchase_list;
      dlv.Visible = false;

      zDLV.dlv_Init (dlv);

      // The two layouts differ only in the extra true, true arguments. With order_enable they go
      // to name, spec, maker, quantity and unit price, while received quantity and memo get them
      // in both modes.
      if (order_enable) {
        zDLV.col_Init (dlv, 0, "", 0);
        zDLV.col_Init (dlv, 1, "", 25);
        zDLV.col_Init (dlv, 2, false);
        zDLV.col_Init (dlv, 3, false);
        zDLV.col_Init (dlv, 4, false);
        zDLV.col_Init (dlv, 5, "품목코드", 70);
        zDLV.col_Init (dlv, 6, "품목명", 220, true, true);
        zDLV.col_Init (dlv, 7, "규격", 100, true, true);
        zDLV.col_Init (dlv, 8, false);
        zDLV.col_Init (dlv, 9, "제조사", 80, true, true);
        zDLV.col_Init (dlv, 10, false);
        zDLV.col_Init (dlv, 11, "수량", 65, true, true);
        zDLV.col_Init (dlv, 12, "입고수량", 70, true, true);
        zDLV.col_Init (dlv, 13, "단가", 85, true, true);
        zDLV.col_Init (dlv, 14, "금액", 90);
        zDLV.col_Init (dlv, 15, "     메모", 300, true, true);
        dlv.AllColumns [15].HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      } else {
        zDLV.col_Init (dlv, 0, "", 0);
        zDLV.col_Init (dlv, 1, "", 25);
        zDLV.col_Init (dlv, 2, false);
        zDLV.col_Init (dlv, 3, false);
        zDLV.col_Init (dlv, 4, false);
        zDLV.col_Init (dlv, 5, "품목코드", 70);
        zDLV.col_Init (dlv, 6, "품목명", 220);
        zDLV.col_Init (dlv, 7, "규격", 100);
        zDLV.col_Init (dlv, 8, false);
        zDLV.col_Init (dlv, 9, "제조사", 80);
        zDLV.col_Init (dlv, 10, false);
        zDLV.col_Init (dlv, 11, "수량", 65);
        zDLV.col_Init (dlv, 12, "입고수량", 70, true, true);
        zDLV.col_Init (dlv, 13, "단가", 85);
        zDLV.col_Init (dlv, 14, "금액", 90);
        zDLV.col_Init (dlv, 15, "     메모", 300, true, true);
        dlv.AllColumns [15].HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      }

      // These handlers are attached with +=, so each call of this method adds another
      // subscription.
      dlv.CellEditFinished += new CellEditEventHandler (fdl1_CellEditFinished);
      dlv.DoubleClick += new EventHandler (fdl1_DoubleClick);
      dlv.FormatCell += new EventHandler<FormatCellEventArgs> (fdl1_FormatCell);
      dlv.RebuildColumns ();
      zDLV.dlv_Selected_Clear (dlv);
      dlv.Visible = true;

    }
    #region 인쇄
    /// <summary>
    /// Builds a one-page purchase-order sheet and previews it before saving it to PDF or printing
    /// it. The guards run in order: a selection must exist, the print button must be visible, and
    /// the active list must hold at most 25 rows, the size the sheet is padded to.
    /// </summary>
    private void zbt_print_Click (object sender, EventArgs e)
    {
      if (dlv_sel == null) return;
      if (!bt_print.Visible) return;
      // order_enable picks which list is printed; both tables go through the same 25-row check and
      // row mapping.
      DataTable dt = order_enable ? zzData.dt_order_purchase_list : zzData.dt_order_input_list;
      if (dt == null) return;
      if (dt.Rows.Count > 25) {
	zMSG.Error ("최대 25개 까지만 출력이 가능합니다.", zzGlobal.sys_time ());
	return;
      }
      bt_print.Focus ();
      DataTable dt_selected = zDLV.dlv_Selected (dlv_sel);
      if (dt_selected == null) return;

      // These column names are the fields read by the report dataset DataSet1. All columns are
      // untyped strings.
      DataTable dt_sheet = new DataTable ();
      dt_sheet.Columns.Add ("idx");
      dt_sheet.Columns.Add ("pkey");
      dt_sheet.Columns.Add ("name");
      dt_sheet.Columns.Add ("standard");
      dt_sheet.Columns.Add ("vender");
      dt_sheet.Columns.Add ("quantity");
      dt_sheet.Columns.Add ("unit");
      dt_sheet.Columns.Add ("price");
      dt_sheet.Columns.Add ("total_price");
      dt_sheet.Columns.Add ("vat");
      dt_sheet.Columns.Add ("memo");

      object[] row;
      int cnt_row = 0;
      double price = 0;
      double total_price = 0;
      foreach (DataRow dr in dt.Rows) {
	row = new object[11];
	row [0] = ++cnt_row;
	row [1] = dr ["items_pkey"];
	row [2] = dr ["name"];
	row [3] = dr ["standard"];
	row [4] = dr ["vender"];
	row [5] = dr ["quantity"];
	row [6] = dr ["unit"];
	row [7] = dr ["price"];
	row [8] = dr ["total_price"];
	row [9] = "";
	row [10] = dr ["memo"];
	// When the part-name box is ticked and the part name is not empty, the name cell gets a second
	// line holding the part name after a marker.
	if (chk_part_name.Checked) {
	  if (dr ["part_name"].ToString ().Length != 0)
	    row [2] = row [2]?.ToString () + "\n ⓟ " + dr ["part_name"].ToString ();
	}
	// price adds up each line's total_price rather than multiplying unit price by quantity. For
	// lines of 10000 and 5000 with VAT ticked, price ends at 15000 and total_price at 16500;
	// without VAT both are 15000. When prices are hidden, both stay 0 and the price cells are
	// blanked.
	if (!chk_price.Checked) {
	  row [7] = row [8] = "";
	} else {
	  price += zX_TO_X.string_to_double (row [8]);
	  if (chk_vat1.Checked)
	    total_price = price * 1.1;
	  else
	    total_price = price;
	}
	if (!chk_vender.Checked) row [4] = "";
	dt_sheet.Rows.Add (row);
      }
      // Pads the sheet to exactly 25 rows. With 3 data rows, 22 blank rows are added and numbered
      // 4 to 25. Only the first blank row carries the end-of-list marker in the name column, and
      // the marker's dash count depends on whether the vendor column is shown.
      int cnt_sheet = dt_sheet.Rows.Count;
      int cnt_1 = 25 - cnt_sheet;
      for (int pos = 0; pos < cnt_1; pos++) {
	object[] _row = new object[dt_sheet.Columns.Count];
	_row [0] = (cnt_sheet + 1 + pos).ToString ();
	if (pos == 0) {
	  if (!chk_vender.Checked)
	    _row [2] = "     ----------- [ 이하여백 ] -----------";
	  else
	    _row [2] = "     -------- [ 이하여백 ] --------";
	}
	dt_sheet.Rows.Add (_row);
      }
      ReportViewer rptview1 = new ReportViewer ();
      // The vendor layout uses its own RDLC file; the vendor cells were already blanked when that
      // box is unticked.
      if (chk_vender.Checked)
	zRDLC.Init (rptview1, "", "./RDLC/order_purchase_doc_vender.rdlc");
      else
	zRDLC.Init (rptview1, "", "./RDLC/order_purchase_doc.rdlc");
      ReportDataSource rds0 = new ReportDataSource ("DataSet1", dt_sheet);
      rptview1.LocalReport.DataSources.Add (rds0);
      ReportParameterCollection rpc = new ReportParameterCollection ();
      rpc.Add (new ReportParameter ("sheet_name", "발 주 서"));
      rpc.Add (new ReportParameter ("sheet_txt", "아래와 같이 발주합니다."));
      rpc.Add (new ReportParameter ("custom_txt", "납기일"));
      rpc.Add (new ReportParameter ("user", zzGlobal.dr_user ["name"].ToString ()));
      rpc.Add (new ReportParameter ("vat_txt", chk_vat1.Checked ? "부가세포함" : "부가세별도"));
      rpc.Add (new ReportParameter ("pkey", ztb_pkey.T));
      rpc.Add (new ReportParameter ("customers_name", ztb_customers.T));
      rpc.Add (new ReportParameter ("customers_tel", ztb_customers_tel.T));
      rpc.Add (new ReportParameter ("customers_email", ztb_customers_email.T));
      // A CustomFormat of a single space is how the date picker shows "no date", so in that case
      // the parameter is sent empty instead of the picker's value.
      rpc.Add (new ReportParameter ("customers_date", dtp_deadline.CustomFormat == " " ? "" : dtp_deadline.Value.ToString ("yyyy-MM-dd")));

      rpc.Add (new ReportParameter ("name", zzGlobal.dr_my_company ["name"].ToString ()));
      rpc.Add (new ReportParameter ("registration", zzGlobal.dr_my_company ["registration"].ToString ()));
      rpc.Add (new ReportParameter ("resident", zzGlobal.dr_my_company ["resident"].ToString ()));
      rpc.Add (new ReportParameter ("address", zzGlobal.dr_my_company ["address"].ToString ()));
      rpc.Add (new ReportParameter ("type", zzGlobal.dr_my_company ["type"].ToString ()));
      rpc.Add (new ReportParameter ("item", zzGlobal.dr_my_company ["item"].ToString ()));
      rpc.Add (new ReportParameter ("tel", zzGlobal.dr_my_company ["tel"].ToString ()));
      rpc.Add (new ReportParameter ("person_name", zzGlobal.dr_user ["name"].ToString () + " " + zzGlobal.dr_user ["position"].ToString ()));
      rpc.Add (new ReportParameter ("person_tel", zzGlobal.dr_user ["tel1"].ToString ()));
      // Falls back to the company email when the user's email is an empty string.
      rpc.Add (new ReportParameter ("email", zzGlobal.dr_user ["email"].ToString () != "" ? zzGlobal.dr_user ["email"].ToString () : zzGlobal.dr_my_company ["email"].ToString ()));

      rpc.Add (new ReportParameter ("expiration_period", ztb_expiration_period.T));
      rpc.Add (new ReportParameter ("payment_terms", ztb_payment_terms.T));
      rpc.Add (new ReportParameter ("delivery_place", ztb_delivery_place.T));
      rpc.Add (new ReportParameter ("memo", ztb_memo.T));

      // total_price shows the pre-VAT sum with two decimals. total and its Hangul wording use
      // total_price cast to long, which drops the fraction, so 16500.7 becomes 16500.
      rpc.Add (new ReportParameter ("total_price", chk_price.Checked ? zX_TO_X.chipher (price, 2) : ""));
      if (chk_price.Checked) {
	rpc.Add (new ReportParameter ("total", zX_TO_X.chipher ((double)(long)(total_price))));
	rpc.Add (new ReportParameter ("total_hangul", zX_TO_X.long_to_hangle ((long)(total_price))));
      } else {
	rpc.Add (new ReportParameter ("total", ""));
	rpc.Add (new ReportParameter ("total_hangul", ""));
      }

      // When no logo or stamp is configured, a placeholder image path is passed so these report
      // parameters are always set.
      if (zzGlobal.img_logo) rpc.Add (new ReportParameter ("url_logo", "file://" + new FileInfo ("./IMG/logo.png").FullName));
      else rpc.Add (new ReportParameter ("url_logo", "file://" + new FileInfo ("./IMG/null.png").FullName));
      if (zzGlobal.img_stamp) rpc.Add (new ReportParameter ("url_stamp", "file://" + new FileInfo ("./IMG/stamp.png").FullName));
      else rpc.Add (new ReportParameter ("url_stamp", "file://" + new FileInfo ("./IMG/null.png").FullName));

      rptview1.LocalReport.SetParameters (rpc);
      rptview1.RefreshReport ();

      frmPrint_Preview dialog = new frmPrint_Preview (false);
      dialog.bitmap_page = new Bitmap[1];
      // The preview shows one bitmap of the refreshed report, and the same viewer is then saved or
      // printed according to the dialog's choice.
      dialog.bitmap_page [0] = zRDLC.Save_Bitmap (rptview1);

      if (dialog.ShowDialog () == DialogResult.Cancel) return;
      if (dialog.print_pdf) {
	// Slashes are removed from the document number for the file name, so a number of A/12 appears
	// as A12 inside the parentheses.
	string file_name = string.Format ("{0}({1})", "발주서", ztb_pkey.T.Replace ("/", ""));
	string f = zRDLC.Save_PDF_Dialog (file_name);
	// A null path ends the action without writing a PDF.
	if (f == null) return;
	zRDLC.Save_PDF (rptview1, f);
      } else {
	rptview1.PrinterSettings.PrinterName = dialog.printer_name;
	zRDLC.Print (rptview1);
      }
    }
    #endregion
    #region 완료처리
    /// <summary>
    /// Marks every line of the active list as fully received by copying quantity into quantity_ok.
    /// Only the in-memory table rows are written here.
    /// </summary>
    private void zbt_completion_Click (object sender, EventArgs e)
    {
      if (dlv_sel == null) return;
      if (order_enable) {
	foreach (DataRow dr in zzData.dt_order_purchase_list.Rows) {
	  dr ["quantity_ok"] = dr ["quantity"];
	}
      } else {
	foreach (DataRow dr in zzData.dt_order_input_list.Rows) dr ["quantity_ok"] = dr ["quantity"];
      }
    }

    #endregion
    #region CheckBox Change CheckChanged

    /// <summary>
    /// Ticking sets the completion date to now. Unticking blanks the picker through the
    /// single-space CustomFormat used elsewhere for "no date".
    /// </summary>
    private void chk_completion_CheckedChanged (object sender, EventArgs e)
    {
      if (chk_completion.Checked)
	dtp_completion.Value = DateTime.Now;
      else
	dtp_completion.CustomFormat = " ";
    }

    /// <summary>
    /// Asks for confirmation first, then switches the main form to the customers screen.
    /// </summary>
    private void zbt_config_purchase_name_Click (object sender, EventArgs e)
    {
      if (zMSG.Information_YesNo ("[업체관리] 화면으로 이동하시겠습니까?", zzGlobal.sys_time ()))
	zzFormControls.form_main.menu_Click ("customers");
    }
    #endregion
    #region ztb 공급받는자
    /// <summary>
    /// Entering the box reuses the text-changed logic, so suggestions can appear as soon as it
    /// gains focus.
    /// </summary>
    private void ztb_Enter (object sender, EventArgs e)
    {
      ztb_TextChanged (sender, e);
    }

    /// <summary>
    /// The list box stays visible if focus moved into it, so a click on a suggestion still reaches
    /// Listbox_MouseDown. The lookup then runs on whatever text the box holds.
    /// </summary>
    private void ztb_LostFocus (object sender, EventArgs e)
    {
      if (sender == ztb_customers && !listbox_customers.Focused) listbox_customers.Visible = false;
      ztb_Text_Find (sender);
    }

    /// <summary>
    /// Fills the suggestion list and places it under the focused supplier box. It does nothing
    /// unless the box is enabled and focused, so text set from code does not pop up the list.
    /// </summary>
    private void ztb_TextChanged (object sender, EventArgs e)
    {
      if (dlv_sel == null) return;
      zTEXTBOX ztb = sender as zTEXTBOX;
      ListBox listbox = null;
      DataTable dt = null;
      Point p = new Point ();
      Size size = new Size ();
      if (!ztb.Enabled || !ztb.Focused)
	return;
      if (sender == ztb_customers) {
	listbox = listbox_customers;
	dt = zzData.dt_public_customers_seller;
      }
      // The box's location is relative to groupBox4, so the group's offset is added to place the
      // list just below the box. The list is made 150 pixels wider than the box.
      p.X = groupBox4.Location.X + ztb.Location.X;
      p.Y = groupBox4.Location.Y + ztb.Location.Y + ztb.Size.Height;
      size.Width = ztb.Width + 150;
      size.Height = zzGlobal.listbox_height;
      listbox.Location = p;
      listbox.Size = size;

      listbox.ScrollAlwaysVisible = true;
      listbox.Items.Clear ();
      // A null e lists every name; otherwise names are filtered by the current text.
      if (e == null)
	listbox.Items.AddRange (zTEXTSEARCH.find_list (dt, "name", "").ToArray ());
      else
	listbox.Items.AddRange (zTEXTSEARCH.find_list (dt, "name", ztb.Text).ToArray ());
      listbox.BringToFront ();

      // The list is hidden when there is nothing to choose, or when the only match equals the
      // typed text, such as one entry identical to the box text.
      if (listbox.Items.Count == 0 ||
	  (listbox.Items.Count == 1 && listbox.Items [0].ToString () == ztb.Text)) {
	listbox.Visible = false;
      } else {
	if (e == null) {
	  listbox.Visible = true;
	} else {
	  if (ztb.Focused)
	    listbox.Visible = true;
	}
      }
    }
    #region ztb_Text_Find
    /// <summary>
    /// Copies the matching customer's details into the supplier fields, matching either the typed
    /// name or the clicked suggestion. Single quotes are doubled because the value goes inside a
    /// DataTable.Select filter string.
    /// </summary>
    public void ztb_Text_Find (object sender)
    {
      if (sender == ztb_customers || sender == listbox_customers) {
	string text;
	string select_text;
	if (sender == ztb_customers) {
	  text = ztb_customers.Tdb;
	  select_text = string.Format ("org_name='{0}'", text?.Replace ("'", "''"));
	} else {
	  ListBox listbox = listbox_customers;
	  // The text before the first ')' of the selected item is used as the customer pkey.
	  text = listbox.Items [listbox.SelectedIndex].ToString ().Split (')') [0];
	  select_text = string.Format ("pkey='{0}'", text.Replace ("'", "''"));
	}
	DataRow[] dr = zzData.dt_public_customers.Select (select_text);
	// With no match, the detail fields are cleared but the supplier name box keeps its text. With
	// several matches, the first row is used.
	if (dr.Length == 0) {
	  ztb_customers_pkey.Clear ();
	  ztb_customers_registration.Clear ();
	  ztb_customers_resident.Clear ();
	  ztb_customers_tel.Clear ();
	  ztb_person_name.Clear ();
	  ztb_person_tel.Clear ();
	  ztb_customers_email.Clear ();
	  ztb_address.Clear ();
	} else {
	  ztb_customers.T = dr [0] ["org_name"].ToString ();
	  ztb_customers_pkey.T = dr [0] ["pkey"].ToString ();
	  ztb_customers_registration.T = dr [0] ["registration"].ToString ();
	  ztb_customers_resident.T = dr [0] ["resident"].ToString ();
	  ztb_customers_tel.T = dr [0] ["tel"].ToString ();
	  ztb_person_name.T = dr [0] ["person_name"].ToString ();
	  ztb_person_tel.T = dr [0] ["person_tel"].ToString ();
	  ztb_customers_email.T = dr [0] ["person_email"].ToString ();
	  ztb_address.T = dr [0] ["address"].ToString ();
	}
      }
    }
    #endregion
    #region Listbox
    /// <summary>
    /// Acts only when an item is selected. After filling the fields, it moves focus to the item
    /// search box and hides the list.
    /// </summary>
    private void Listbox_MouseDown (object sender, MouseEventArgs e)
    {
      ListBox listbox = sender as ListBox;
      if (sender == listbox_customers) {
	if (listbox.Items.Count == 0 || listbox.SelectedIndex == -1) {
	} else {
	  ztb_Text_Find (sender);
	  ztb_search_items.Focus ();
	  listbox.Visible = false;
	}
      }
    }

    /// <summary>
    /// Hides the suggestions once the list itself loses focus. This pairs with ztb_LostFocus, which
    /// leaves the list visible while it holds focus.
    /// </summary>
    private void Listbox_LostFocus (object sender, EventArgs e)
    {
      if (sender == listbox_customers) listbox_customers.Visible = false;
    }

    #endregion
    #endregion
  }
}
