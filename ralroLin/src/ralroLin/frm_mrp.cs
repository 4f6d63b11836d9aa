/*
 * Runs the screen for building, saving, printing and ordering material-requirement sheets, working
 * over shared tables in zzData and list views registered in zzDLV. Saved sheets are listed from a
 * copy of zzData.t_mrp, and picking one copies its lines, sub-assemblies and summed parts into the
 * working tables dt_mrp_list, dt_mrp_sub and dt_mrp_detail. While editing, items picked from
 * category tabs become lines, each line's bill of materials is expanded, and detail_update sums
 * part quantities and compares them with stock. now_mode decides, through dlv_SelectRow and
 * ztb_enable, which panels and buttons show. Saving writes the header and all three line tables in
 * one MariaDB transaction, and printing splits the detail rows into report pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using BrightIdeasSoftware;
using Lib;

namespace ralroLin
{
    public partial class frm_mrp : Form
    {
        /// <summary>
        /// Index of the selected page in tabControl, or -1 when none is selected.
        /// tabControl_SelectedIndexChanged sets it together with dlv_sel.
        /// </summary>
        public int tab_idx = -1;
        public int tab_idx_items = -1;
        /// <summary>
        /// Normal means browsing, New and Modify mean editing, and Delete is held only briefly by
        /// zbt_delete_Click. dlv_SelectRow branches on this value, and several handlers do nothing
        /// in Normal mode.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;

        /// <summary>
        /// List view of the selected sheet tab. It stays null until tabControl_SelectedIndexChanged
        /// first runs, and most handlers return early while it is null.
        /// </summary>
        public FastDataListView dlv_sel = null;
        /// <summary>
        /// List view of the selected item-category tab, which is the source for
        /// zbt_items_add_Click. It is null until tabControl_Items_SelectedIndexChanged runs.
        /// </summary>
        public FastDataListView dlv_sel_items = null;
        
        /// <summary>
        /// Fires once, one millisecond after the form is entered, so the reload happens on the next
        /// timer tick rather than inside the Enter event itself.
        /// </summary>
        Timer timer_enter = new Timer();
        /// <summary>
        /// Snapshot of the browsing position (list view, search text, tab and row) taken by
        /// dlv_SelectRow whenever the mode leaves Normal. dlv_SelectOld puts it back after a save,
        /// cancel or delete.
        /// </summary>
        FastDataListView gbox_dlv;
        string gbox_search_txt = "";
        int gbox_tab_idx = 0;
        int gbox_row_idx = -1;

        /// <summary>
        /// Per-supplier row tables built by update_order_list, parallel to dt_order_pkey, which
        /// holds pkey, name and row count for each group in the same order. dt_order_count is the
        /// number of groups, or -1 when there are none.
        /// </summary>
        public DataTable[] dt_order_list;
        public DataTable dt_order_pkey;
        public int dt_order_count;


        #region 초기화
        /// <summary>
        /// Builds the designer controls, applies the layout overrides, then publishes the tab
        /// control and the three line list views through static fields so other code can reach
        /// them.
        /// </summary>
        public frm_mrp()
        {
            InitializeComponent();
            init_controls();
            DoubleBuffered = true;
            zzTabControls.tabControl_mrp = tabControl;
            zzDLV.dlv_mrp_list = fdl1;
            zzDLV.dlv_mrp_sub = fdl2;
            zzDLV.dlv_mrp_detail = fdl3;

            // An interval of 1 ms makes the deferred Enter reload run almost immediately after the
            // event returns.
            timer_enter.Interval = 1;
            timer_enter.Tick += new System.EventHandler(frm_Enter_Tick);
        }

        /// <summary>
        /// Adjusts the designer layout so each editing control shares a slot with a browsing
        /// control. ztb_enable never shows both members of a pair at once.
        /// </summary>
        public void init_controls()
        {
            // The swap order matters: bt_order_purchase takes bt_cancel's old spot before
            // bt_cancel moves onto bt_new's spot, and bt_ok lands on bt_modify's spot. With the
            // designer positions, the order button sits at x 1250 and cancel at x 1004.
            bt_order_purchase.Location = bt_cancel.Location;
            bt_cancel.Location = bt_new.Location;
            bt_ok.Location = bt_modify.Location;
            // gbox (sheet list) and gbox_items (item picker) are stacked at the same origin. Only
            // one of them is visible at a time, gbox while browsing.
            gbox.Location = new Point(7, 5);
            gbox.Size = new Size(991, 949);
            gbox.Visible = true;
            gbox_items.Location = new Point(7, 5);
            gbox_items.Size = new Size(991, 810);
            gbox_items.Visible = false;
            // A single-space custom format shows an empty date box until a sheet or a new date
            // sets the format back to "".
            dtp_date.CustomFormat = " ";
            dtp_date.CloseUp += new System.EventHandler(zzEvent.dtp_CloseUp);
            dtp_date.ValueChanged += new System.EventHandler(dtp_date_ValueChanged);
            dtp_date.GotFocus += new System.EventHandler(zzEvent.dtp_GotFocus);
        }
        /// <summary>
        /// On first show the screen starts read-only, loads the MRP data, builds both tab sets
        /// (which also set dlv_sel and dlv_sel_items), and only then binds the three line views.
        /// When ztb_enable(false) runs first, fdl2 has no DataSource yet, so its column-16 branch
        /// is skipped.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            ztb_enable(false);

            zzDB.Load_MRP();
            tabControl_Data();
            tabControl_Data_Items();

            // gbox_list is collapsed to zero size while the three views get their columns, then
            // its saved size is restored.
            Size s = gbox_list.Size;
            gbox_list.Size = new Size(0, 0);
            dlv_Init_List(fdl1);
            dlv_Init_Sub(fdl2);
            dlv_Init_Detail(fdl3);
            gbox_list.Size = s;
            // The Enter handler is attached only after the first load. Later returns to the form
            // reload the data, while the first showing does not load twice.
            Enter += new EventHandler(frm_Enter);
        }
        #endregion

        #region frm 이벤트
        /// <summary>
        /// Starts the one-shot timer; frm_Enter_Tick does the actual reload.
        /// </summary>
        private void frm_Enter(object sender, EventArgs e)
        {
            timer_enter.Start();
        }
        /// <summary>
        /// Reloads the cached MRP tables and rebinds both tab sets. The timer is then stopped, so
        /// each Enter causes exactly one reload.
        /// </summary>
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            zzDB.Load_MRP();
            tabControl_Data();
            tabControl_Data_Items();

            timer_enter.Stop();
        }
        /// <summary>
        /// Filters the current sheet list by the typed text. It does nothing until a sheet tab has
        /// been selected.
        /// </summary>
        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            Lib.zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }

        /// <summary>
        /// Filters the current item-category list the same way while the item picker is shown.
        /// </summary>
        private void ztb_search_items_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            Lib.zDLV.TimedFilter(dlv_sel_items, ztb_search_items.Text);
        }
        #endregion

        #region 기능
        /// <summary>
        /// Empties the header fields and all image state. Clearing the img and thumbnail byte
        /// arrays forces img_load and thumbnail_load to query again for the next item.
        /// </summary>
        public void ztb_txt_clear()
        {
            ztb_pkey.Clear();
            ztb_pkey_org.Clear();
            dtp_date.CustomFormat = " ";
            ztb_name.Clear();
            ztb_user_name.Clear();
            ztb_memo.Clear();
            // Chained assignment: all four image boxes get null.
            imgbox1.Image = imgbox2.Image = imgbox3.Image = imgbox4.Image = null;
            img1 = img2 = img3 = img4 = null;
            thumbnail1 = thumbnail2 = thumbnail3 = thumbnail4 = null;
        }

        /// <summary>
        /// true switches the screen into editing: header inputs, save/cancel, line-order buttons,
        /// the item picker, image and text panels show or enable. false shows the sheet list,
        /// new/modify/delete/print, and the print and order options.
        /// </summary>
        public void ztb_enable(bool value)
        {

            dtp_date.Enabled = value;
            ztb_memo.Enabled = value;
            ztb_user_name.Enabled = value;
            bt_delete.Visible = bt_new.Visible = bt_modify.Visible = bt_print.Visible = !value;
            bt_cancel.Visible = bt_ok.Visible = value;
            bt_del.Enabled = bt_up.Enabled = bt_dn.Enabled = value;
            gbox.Visible = !value;
            gbox_items.Visible = gbox_image.Visible = gbox_txt.Visible = value;

            chk_buyer.Visible = chk_part_name.Visible = chk_price.Visible = !value;
            bt_order_purchase.Visible = !value;

            // Column 16 of fdl2 is the expand-to-parts checkbox. fdl2_SubItemChecking reads its
            // IsEditable flag to decide whether a toggle is allowed, so this flag is what keeps
            // the checkboxes locked while browsing.
            if (value)
            {
                fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
                // AllColumns is only filled after dlv_Init_Sub has bound a DataSource, so the
                // index is used only when one is present.
                if (fdl2.DataSource != null)
                    fdl2.AllColumns[16].IsEditable = true;
            }
            else
            {
                fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.None;
                if (fdl2.DataSource != null)
                    fdl2.AllColumns[16].IsEditable = false;
            }
        }
        /// <summary>
        /// The Visible check lets the Insert shortcut call this safely when the button is hidden.
        /// dlv_SelectRow in New mode enables editing and empties the working tables. Setting the
        /// date raises dtp_date_ValueChanged, which in New mode fills ztb_pkey with a locally
        /// generated number.
        /// </summary>
        private void zbt_new_Click(object sender, EventArgs e)
        {
            if (!bt_new.Visible) return;
            now_mode = zENUM.MODE.New;
            dlv_SelectRow();

            dtp_date.Value = System.DateTime.Now;
            // Switches the picker from the blank format left by ztb_txt_clear to its normal
            // display.
            dtp_date.CustomFormat = "";
            ztb_user_name.T = zzGlobal.dr_user["name"].ToString();
            ztb_search_items.Focus();
        }
        /// <summary>
        /// In Modify mode dlv_SelectRow enables editing only when a sheet is loaded (ztb_pkey has
        /// text). Otherwise it puts the mode back to Normal.
        /// </summary>
        private void zbt_modify_Click(object sender, EventArgs e)
        {
            if (!bt_modify.Visible) return;
            now_mode = zENUM.MODE.Modify;
            dlv_SelectRow();
            dlv_sel_items.Focus();
        }
        /// <summary>
        /// Delete mode is set only so dlv_SelectRow takes its snapshot of the browsing position;
        /// none of its mode branches match Delete. The mode is back to Normal before anything is
        /// deleted.
        /// </summary>
        private void zbt_delete_Click(object sender, EventArgs e)
        {
            if (!bt_delete.Visible) return;
            now_mode = zENUM.MODE.Delete;
            dlv_SelectRow();
            now_mode = zENUM.MODE.Normal;

            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            if (dt == null) return;
            string pkey = dt.Rows[0]["pkey"].ToString();
            string name = dt.Rows[0]["name"].ToString();
            int count = dt.Rows.Count;

            // The prompt names the single sheet, or the first pkey plus a count of the others.
            // Three selected sheets give "'first' 외 2건". Declining restores the saved position and
            // stops.
            if (dt.Rows.Count == 1)
            { if (!zMSG.Warning_YesNo(string.Format("'{0}' 삭제하시겠습니까?", pkey), zzGlobal.sys_time())) { dlv_SelectOld(); return; } }
            else
            { if (!zMSG.Warning_YesNo(string.Format("'{0}' 외 {1}건 삭제하시겠습니까?", pkey, count - 1), zzGlobal.sys_time())) { dlv_SelectOld(); return; } }
            
            // For each selected sheet, the header row and every row in the three line tables keyed
            // by mrp_pkey are deleted by one concatenated command inside one transaction.
            zMARIADB.transaction();
            zMARIADB.command = "";
            foreach (DataRow dr in dt.Rows)
            {
                zMARIADB.command += string.Format(
                    "DELETE FROM t_mrp WHERE pkey='{0}';", dr["pkey"]);

                zMARIADB.command += string.Format(
                    "DELETE FROM t_mrp_list WHERE mrp_pkey='{0}';", dr["pkey"]);

                zMARIADB.command += string.Format(
                    "DELETE FROM t_mrp_sub WHERE mrp_pkey='{0}';", dr["pkey"]);

                zMARIADB.command += string.Format(
                  "DELETE FROM t_mrp_detail WHERE mrp_pkey='{0}';", dr["pkey"]);
            }
            zMARIADB.cmd();
            zMARIADB.commit();

            // Reloads the cache and rebinds the tabs, then refreshes the fields for whatever is
            // selected now and moves back to the snapshot position.
            zzDB.Load_MRP();
            tabControl_Data();
            tabControl_Data_Items();
            dlv_SelectRow();
            dlv_SelectOld();
        }
        private void zbt_ok_Click(object sender, EventArgs e)
        {
            if (!bt_ok.Visible) return;
            bt_ok.Focus();

            // pkey may change below. pkey_org stays the key of the row being updated and of the
            // old lines being deleted.
            string pkey = ztb_pkey.T;
            string pkey_org = ztb_pkey_org.T;
            string name = "";

            // A sheet cannot be saved with no lines: the item search box is flagged and focused
            // instead.
            if (zzData.dt_mrp_list.Rows.Count == 0)
            {
                ztb_search_items._Error = true;
                zMSG.Warning("선택된 품목이 없습니다. 품목을 선택하세요!", zzGlobal.sys_time());
                ztb_search_items.Focus();
            }
            else
            {
                bool error = false;
                // Every line needs a quantity that converts to a positive integer. The first
                // failure stops the save and focuses the line list.
                foreach (DataRow dr in zzData.dt_mrp_list.Rows)
                    if (!(zX_TO_X.string_to_int32(dr["quantity"]) > 0))
                    { error = true; break; }

                if (error)
                {
                    zMSG.Warning("수량을 확인하세요!", zzGlobal.sys_time());
                    fdl1.Focus();
                    return;
                }

                // The header name summarises the lines. One line gives its own name. Three lines
                // whose first is Bolt give "'Bolt' 외 2건", where the count is Rows.Count - 1.
                if (zzData.dt_mrp_list.Rows.Count == 1)
                    name = zX_TO_X.string_to_db(zzData.dt_mrp_list.Rows[0]["name"]);
                else
                    name = zX_TO_X.string_to_db("'" + zzData.dt_mrp_list.Rows[0]["name"].ToString() + "'") + " 외 " + (zzData.dt_mrp_list.Rows.Count - 1) + "건";

                #region new
                // A new sheet gets its final number from the server, based on the chosen date. An
                // empty result from Update_Sheet_Pkey stops the save before any transaction is
                // opened.
                if (now_mode == zENUM.MODE.New)
                {
                    ztb_pkey.T = pkey = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                    if (zzDB.Update_Sheet_Pkey(pkey) == "") return;

                    zMARIADB.transaction();
                    // The INSERT lists values by position with no column names, so their order has
                    // to follow the column order of t_mrp.
                    zMARIADB.command = "INSERT INTO t_mrp VALUES (";
                    zMARIADB.command += string.Format("'{0}',", pkey);
                    zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += string.Format("'{0}',", "");
                    zMARIADB.command += string.Format("'{0}',", "");
                    zMARIADB.command += string.Format("'{0}',", "");
                    zMARIADB.command += string.Format("'{0}',", name);
                    zMARIADB.command += string.Format("'{0}',", "");
                    zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);
                    zMARIADB.command += string.Format("'{0}',", ztb_memo.Tdb);
                    zMARIADB.command += string.Format("'{0}'", ztb_items_txt.Tdb);
                    zMARIADB.command += ");";
                    zMARIADB.cmd();
                }
                #endregion
                #region modify
                else
                {
                    // ztb_pkey differs from ztb_pkey_org only after dtp_date_ValueChanged put a
                    // local number there for a different date. Only in that case is a new server
                    // number allocated; otherwise the sheet keeps its number.
                    if (ztb_pkey.T != ztb_pkey_org.T)
                    {
                        ztb_pkey.T = pkey = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                        if (zzDB.Update_Sheet_Pkey(pkey) == "") return;
                    }

                    // The header is matched by the old key and its pkey column is overwritten. A
                    // renumbered sheet therefore keeps one header row under its new number.
                    zMARIADB.transaction();
                    zMARIADB.command = "update t_mrp set ";
                    zMARIADB.command += string.Format("pkey='{0}',", pkey);
                    zMARIADB.command += string.Format("pkey_date='{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += string.Format("pkey_status='{0}',", "");
                    zMARIADB.command += string.Format("completion_date='{0}',", "");
                    zMARIADB.command += string.Format("name='{0}',", name);
                    zMARIADB.command += string.Format("price='{0}',", "");
                    zMARIADB.command += string.Format("user_name='{0}',", ztb_user_name.Tdb);
                    zMARIADB.command += string.Format("memo='{0}',", ztb_memo.Tdb);
                    zMARIADB.command += string.Format("txt='{0}'", "");
                    zMARIADB.command += string.Format(" where pkey='{0}';", pkey_org);
                    zMARIADB.cmd();

                    // All old lines under the old key are removed, and the loops below insert the
                    // current working tables again under the possibly new key.
                    zMARIADB.command = string.Format("DELETE FROM t_mrp_list WHERE mrp_pkey='{0}';", pkey_org);
                    zMARIADB.command += string.Format("DELETE FROM t_mrp_sub WHERE mrp_pkey='{0}';", pkey_org);
                    zMARIADB.command += string.Format("DELETE FROM t_mrp_detail WHERE mrp_pkey='{0}';", pkey_org);
                    zMARIADB.cmd();
                }
                #endregion

                // sort numbers the lines from 1 in the row order of dt_mrp_list. The order shown
                // in fdl1, after Up/Down moves, is what gets stored.
                int sort = 1;
                zMARIADB.command = "";
                foreach (DataRow dr in zzData.dt_mrp_list.Rows)
                {
                    zMARIADB.command += "INSERT INTO t_mrp_list VALUES (";
                    zMARIADB.command += string.Format("'{0}',", pkey);
                    zMARIADB.command += string.Format("'{0}',", sort);
                    zMARIADB.command += string.Format("'{0}',", dr["items_pkey"]);
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["unit"]));
                    zMARIADB.command += string.Format("'{0}',", dr["quantity"]);
                    zMARIADB.command += string.Format("'{0}',", dr["price"]);
                    zMARIADB.command += string.Format("'{0}',", dr["total_price"]);
                    zMARIADB.command += string.Format("'{0}'", "");
                    zMARIADB.command += ");";
                    sort += 1;
                }
                // The list insert always runs because the list was checked to be non-empty. Sub
                // and detail inserts run only when their tables have rows, and every result is
                // ANDed into saved.
                bool saved = zMARIADB.cmd();

                sort = 1;
                zMARIADB.command = "";
                foreach (DataRow dr in zzData.dt_mrp_sub.Rows)
                {
                    zMARIADB.command += "INSERT INTO t_mrp_sub VALUES (";
                    zMARIADB.command += string.Format("'{0}',", pkey);
                    zMARIADB.command += string.Format("'{0}',", sort);
                    zMARIADB.command += string.Format("'{0}',", dr["bom_pkey"]);
                    zMARIADB.command += string.Format("'{0}',", dr["items_pkey"]);
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["unit"]));
                    zMARIADB.command += string.Format("'{0}',", dr["list_quantity"]);
                    zMARIADB.command += string.Format("'{0}',", dr["quantity"]);
                    zMARIADB.command += string.Format("'{0}',", dr["total_quantity"]);
                    zMARIADB.command += string.Format("'{0}',", dr["price"]);
                    zMARIADB.command += string.Format("'{0}',", dr["total_price"]);
                    zMARIADB.command += string.Format("'{0}',", dr["chk"]);
                    zMARIADB.command += string.Format("'{0}'", "");
                    zMARIADB.command += ");";
                    sort += 1;
                }
                if (zMARIADB.command != "") saved &= zMARIADB.cmd();

                sort = 1;
                zMARIADB.command = "";
                foreach (DataRow dr in zzData.dt_mrp_detail.Rows)
                {
                    zMARIADB.command += "INSERT INTO t_mrp_detail VALUES (";
                    zMARIADB.command += string.Format("'{0}',", pkey);
                    zMARIADB.command += string.Format("'{0}',", sort);
                    zMARIADB.command += string.Format("'{0}',", dr["items_pkey"]);
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr["unit"]));
                    zMARIADB.command += string.Format("'{0}',", dr["quantity"]);
                    zMARIADB.command += string.Format("'{0}',", dr["price"]);
                    zMARIADB.command += string.Format("'{0}',", dr["total_price"]);
                    zMARIADB.command += string.Format("'{0}',", dr["now_quantity"]);
                    zMARIADB.command += string.Format("'{0}'", dr["lack_quantity"]);
                    zMARIADB.command += ");";
                    sort += 1;
                }
                if (zMARIADB.command != "") saved &= zMARIADB.cmd();

                // A sheet whose lines were not all written is rolled back whole, its old lines with it.
                if (!saved)
                {
                    zMARIADB.rollbak();
                    zMSG.Warning("실패!", zzGlobal.sys_time());
                    return;
                }
                // Only reached when all inserts reported success. The commit covers the header
                // change, the old-line deletes and all new lines together.
                zMARIADB.commit();

                // The message reflects the mode the save began in. After that the mode goes back
                // to Normal, the data is reloaded and the browsing position is restored.
                if (now_mode == zENUM.MODE.New) zMSG.Information(string.Format("'{0}' 등록!", pkey), zzGlobal.sys_time());
                if (now_mode == zENUM.MODE.Modify) zMSG.Information(string.Format("'{0}' 저장!", pkey), zzGlobal.sys_time());
                now_mode = zENUM.MODE.Normal;

                zzDB.Load_MRP();
                tabControl_Data();
                tabControl_Data_Items();
                dlv_SelectRow();
                dlv_SelectOld();
            }
        }
        /// <summary>
        /// Going back to Normal makes dlv_SelectRow reload the selected sheet from the cached
        /// tables, which discards the unsaved working copies. The snapshot position is then
        /// restored.
        /// </summary>
        private void zbt_cancel_Click(object o, EventArgs e)
        {
            if (!bt_cancel.Visible) return;
            now_mode = zENUM.MODE.Normal;
            dlv_SelectRow();
            dlv_SelectOld();
        }
        /// <summary>
        /// Closing removes this screen's tab from the main tab strip and repaints only the strip's
        /// area.
        /// </summary>
        private void zbt_close_Click(object sender, EventArgs e)
        {
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_mrp);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        /// <summary>
        /// sender is cast to Button, so keyboard callers pass the real button. The Visible and
        /// Enabled checks then apply the same edit-mode rules as a mouse click, since ztb_enable
        /// disables these buttons outside editing.
        /// </summary>
        private void zbt_up_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            Lib.zDLV.dlv_ItemUp(fdl1);
            fdl1.Focus();
        }
        private void zbt_dn_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            Lib.zDLV.dlv_ItemDown(fdl1);
            fdl1.Focus();
        }
        /// <summary>
        /// Removes the selected lines from fdl1 and, for each removed line, every sub-assembly row
        /// whose bom_pkey equals that line's items_pkey. detail_update then rebuilds the part
        /// totals from what is left.
        /// </summary>
        private void zbt_del_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            DataTable dt = zDLV.dlv_Selected(fdl1);
            if (dt == null) return;

            // One selected line is named as [code] name; several are named by the first plus a
            // count of the rest.
            if (dt.Rows.Count == 1)
            { if (zMSG.Warning_YesNo(string.Format("'[{0}] {1}'를 삭제?", dt.Rows[0]["items_pkey"], dt.Rows[0]["name"]), zzGlobal.sys_time()) == false) return; }
            else
            { if (zMSG.Warning_YesNo(string.Format("'[{0}] {1}' 외 {2}건 삭제?", dt.Rows[0]["items_pkey"], dt.Rows[0]["name"], (dt.Rows.Count - 1)), zzGlobal.sys_time()) == false) return; }

            zDLV.dlv_Selected_Delete(fdl1);
            foreach (DataRow dr in dt.Rows)
                foreach (DataRow d in zzData.dt_mrp_sub.Select(string.Format("bom_pkey='{0}'", dr["items_pkey"])))
                    zzData.dt_mrp_sub.Rows.Remove(d);
            
            detail_update();
            fdl1.Focus();
        }
        /// <summary>
        /// Turns each selected item into a new line unless a line with the same items_pkey already
        /// exists. Skipped duplicates are collected and reported in one warning after the loop.
        /// </summary>
        private void zbt_items_add_Click(object o, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            if (!bt_items_add.Visible) return;

            DataTable dt = Lib.zDLV.dlv_Selected(dlv_sel_items);
            if (dt == null) return;
            
            bool err = false;
            string err_msg = "";
            foreach (DataRow dr in dt.Rows)
            {
                // The array is sized to the table's column count, and positions 4 to 12 follow the
                // layout that dlv_Init_List shows: code, name, standard, part name, vender, unit,
                // quantity, price, total. The table must therefore have at least 14 columns.
                object[] items = new object[zzData.dt_mrp_list.Columns.Count];
                items[0] = "";
                items[1] = "";
                items[2] = "";
                items[3] = 0;
                items[4] = dr["pkey"];
                items[5] = dr["name"];
                items[6] = dr["standard"];
                items[7] = dr["part_name"];
                items[8] = dr["vender"];
                items[9] = dr["unit"];
                // A new line starts at quantity 1, so its total equals its unit price. A purchase
                // price of 1250.5 gives a total of 1250.5, both passed through chipher with 2 as
                // its second argument.
                items[10] = "1";
                items[11] = zX_TO_X.chipher(dr["purchase"], 2);
                items[12] = zX_TO_X.chipher(zX_TO_X.string_to_int32(items[10]) * zX_TO_X.string_to_double(items[11]), 2);
                items[13] = "";

                DataRow[] drs = zzData.dt_mrp_list.Select(string.Format("items_pkey='{0}'", dr["pkey"]));

                if (drs.Length == 0)
                {
                    zzData.dt_mrp_list.Rows.Add(items);

                    #region 리스트 추가 => sub_list 출력
                    // Expands the added item's bill of materials by one level, in idx order. A
                    // child is copied to dt_mrp_sub only when it has children of its own in t_bom,
                    // so only sub-assemblies that can be broken down further appear there.
                    DataRow[] dr_lists = zzData.t_bom.Select(string.Format("bom_pkey='{0}'", dr["pkey"]), "idx");
                    foreach (DataRow dr_list in dr_lists)
                    {
                        DataRow[] drl2s = zzData.t_bom.Select(string.Format("bom_pkey='{0}'", dr_list["items_pkey"]), "idx");
                        if (drl2s.Length == 0) continue;

                        items = new object[zzData.dt_mrp_sub.Columns.Count];
                        items[0] = "";
                        items[1] = "";
                        items[2] = "";
                        items[3] = 0;
                        items[4] = dr_list["bom_pkey"];
                        items[5] = dr_list["items_pkey"];
                        items[6] = dr_list["name"];
                        items[7] = dr_list["standard"];
                        items[8] = dr_list["part_name"];
                        items[9] = dr_list["vender"];
                        items[10] = dr_list["unit"];
                        // list_quantity starts at 1 to match the new line's quantity, so
                        // total_quantity equals the per-unit quantity. The row's total is that
                        // quantity times the BOM price, and its expand flag starts false.
                        items[11] = "1";
                        items[12] = dr_list["quantity"];
                        items[13] = dr_list["quantity"];
                        items[14] = zX_TO_X.chipher(dr_list["price"], 2);
                        items[15] = zX_TO_X.chipher(zX_TO_X.string_to_int32(dr_list["quantity"]) * zX_TO_X.string_to_double(items[14]), 2);
                        items[16] = false;
                        items[17] = "";
                        zzData.dt_mrp_sub.Rows.Add(items);
                    }
                    fdl2.DataSource = zzData.dt_mrp_sub;
                    #endregion
                }
                else
                {
                    // A newline goes before every duplicate name after the first, so the warning
                    // shows one entry per line.
                    if (err == true) err_msg += "\n";
                    err = true;
                    err_msg += string.Format("'[{0}] {1}'", dr["pkey"], dr["name"]);
                }
            }

            // Rebinding the lists and calling detail_update makes the parts table include the new
            // lines' children.
            fdl1.DataSource = zzData.dt_mrp_list;
            detail_update();
            if (err == true) zMSG.Warning(string.Format("리스트 중복!\n--------------------\n{0}", err_msg), zzGlobal.sys_time());
            dlv_sel_items.Focus();
        }
        /// <summary>
        /// Shows the sheet number the chosen date would produce. It does nothing while browsing or
        /// before both lists exist, because loading a sheet also sets the date.
        /// </summary>
        private void dtp_date_ValueChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (dlv_sel_items == null) return;
            if (now_mode == zENUM.MODE.Normal) return;
            if (now_mode == zENUM.MODE.New)
                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
            else
            {
                // In Modify mode, the part of the original number before the first '-' is compared
                // with the picked date written as yyyy/MM/dd. Going back to the original date
                // restores the original number; any other date shows a local number, which makes
                // zbt_ok_Click allocate a server number.
                if (string.Format("{0}/{1}/{2}", dtp_date.Value.ToString("yyyy"), dtp_date.Value.ToString("MM"), dtp_date.Value.ToString("dd")) ==
                    ztb_pkey_org.T.Split('-')[0]) { ztb_pkey.T = ztb_pkey_org.T; return; }

                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
            }
        }
        /// <summary>
        /// Prints the selected sheet. It builds the supplier-annotated order table, groups it by
        /// supplier, lays out the list rows and detail rows over report pages, renders one report
        /// per page, and shows a preview that leads to PDF export or printing.
        /// </summary>
        private void zbt_print_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (!bt_print.Visible) return;
            if (zzData.dt_mrp_list == null) return;
            bt_print.Focus();

            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            if (dt == null) return;


            // add_detail_customers returns null when no detail row maps to a known item.
            // update_order_list then returns false and printing stops.
            zzData.dt_mrp_order = add_detail_customers();
            if (!update_order_list(false)) return;

            #region 변수
            // When checked, detail rows are printed in supplier groups, each opened by a separator
            // row.
            bool ChkCustomersQuantity0 = chk_buyer.Checked;


            DataTable dt_list;


            var items = new Object[10];
            int sort = 0;
            double sum = 0;
            double[] sums;
            int page_count, page_count0, i, j;
            DataTable[] ptable;
            DataTable dt_total;
            double list_total;
            Microsoft.Reporting.WinForms.ReportViewer[] printViewer;
            frmPrint_Preview printPreviewDialog;
            #endregion
            // sum is the grand total of all detail rows, whatever grouping is used below.
            foreach (DataRow dr in zzData.dt_mrp_order.Rows) sum += zX_TO_X.string_to_double(dr["total_price"]);
            if (!ChkCustomersQuantity0)
            {
                dt_list = zzData.dt_mrp_order.Copy();
                sums = new double[1] { sum };
            }
            else
            {
                #region ChkCustomersQuantity0 = true 시 row 추가
                // Clone copies only the columns. Rows are added group by group, and each group's
                // own total goes into sums. At least one group exists here because dt_mrp_order
                // has at least one row.
                dt_list = zzData.dt_mrp_order.Clone();
                sums = new double[dt_order_count];

                #region sum 초기화
                for (int order = 0; order < dt_order_count; order++)
                {
                    foreach (DataRow dr in dt_order_list[order].Rows)
                    {
                        sums[order] += zX_TO_X.string_to_double(dr["total_price"]);
                    }
                }
                #endregion
                #region Row 추가
                for (int order = 0; order < dt_order_count; order++)
                {
                    DataRow iDR = dt_list.NewRow();
                    iDR["items_pkey"] = "- - - - -";
                    // The separator shows a marker for rows with no supplier. Otherwise it shows
                    // (pkey) name, and the group total as well when prices are printed.
                    if (dt_order_pkey.Rows[order]["pkey"].ToString() == "") iDR["name"] = string.Format("  ▶ 미등록");
                    else
                    {
                        if (chk_price.Checked) iDR["name"] = string.Format("  ▶ ({0}) {1}    \\{2}", dt_order_pkey.Rows[order]["pkey"], dt_order_pkey.Rows[order]["name"], zX_TO_X.chipher(sums[order]));
                        else iDR["name"] = string.Format("  ▶ ({0}) {1}", dt_order_pkey.Rows[order]["pkey"], dt_order_pkey.Rows[order]["name"]);
                    }
                    iDR["standard"] = " - - - - - - - - - - - - - - - - ";
                    iDR["vender"] = " - - - - - - - - - - - - - - ";
                    iDR["quantity"] = " - - - - - - - - ";
                    dt_list.Rows.Add(iDR.ItemArray);
                    for (int line = 0; line < dt_order_list[order].Rows.Count; line++)
                    {
                        dt_list.Rows.Add(dt_order_list[order].Rows[line].ItemArray);
                    }
                }
                #endregion
                #endregion
            }

            #region 리스트 형성
            // i is the number of rows that fit on a page: 36, or 23 when part names make each row
            // two lines. page_count is how many of those rows the list block uses on the first
            // page: 4 plus one per line, or 8 plus one per line with part names.
            page_count = 4; page_count += zzData.dt_mrp_list.Rows.Count;
            page_count0 = 0; i = 36; j = dt_list.Rows.Count;

            if (chk_part_name.Checked)
            {
                page_count = 8; page_count += zzData.dt_mrp_list.Rows.Count;
                i = 23;
            }
            // The page count is the ceiling of (detail rows + first-page offset) / i. With 10
            // lines, 50 detail rows and no part names: offset 14, total 64, 64 % 36 = 28, so 2
            // pages. j then returns to 50 for the row loop.
            j += page_count;

            if (j <= i) page_count0 = 1;
            else
            {
                if (j % i == 0) page_count0 = j / i;
                else
                {
                    if (j % i == 0) page_count0 = j / i;
                    else page_count0 = j / i + 1;
                }
            }
            j -= page_count;
            #endregion
            // One table per page with the ten string columns that the page's second report dataset
            // reads.
            ptable = new DataTable[page_count0];
            for (int page = 0; page < page_count0; page++)
            {
                ptable[page] = new DataTable();
                ptable[page].Columns.Add("idx");
                ptable[page].Columns.Add("pkey");
                ptable[page].Columns.Add("name");
                ptable[page].Columns.Add("standard");
                ptable[page].Columns.Add("vender");
                ptable[page].Columns.Add("quantity");
                ptable[page].Columns.Add("price");
                ptable[page].Columns.Add("total_price");
                ptable[page].Columns.Add("now_quantity");
                ptable[page].Columns.Add("lack_quantity");
            }
            #region total 테이블

            // dt_total holds the sheet's lines for the first dataset. They are numbered from 1,
            // with part names on a second line when chosen. list_total sums line totals even when
            // the price cells are blanked.
            dt_total = new DataTable();
            sort = 0;
            list_total = 0;
            dt_total = new DataTable();
            dt_total.Columns.Add("idx");
            dt_total.Columns.Add("pkey");
            dt_total.Columns.Add("name");
            dt_total.Columns.Add("standard");
            dt_total.Columns.Add("vender");
            dt_total.Columns.Add("quantity");
            dt_total.Columns.Add("price");
            dt_total.Columns.Add("total_price");
            dt_total.Columns.Add("now_quantity");
            dt_total.Columns.Add("lack_quantity");
            #endregion
            #region total_list
            foreach (DataRow dr in zzData.dt_mrp_list.Rows)
            {
                items = new object[10];
                items[0] = sort = sort + 1;
                items[1] = dr["items_pkey"];
                items[2] = dr["name"];
                items[3] = dr["standard"];
                items[4] = dr["vender"];
                items[5] = dr["quantity"];
                items[6] = dr["price"];
                items[7] = dr["total_price"];
                items[8] = "";
                items[9] = "";
                if (chk_part_name.Checked)
                    items[2] += "\n ⓟ " + dr["part_name"];
                if (!chk_price.Checked) items[6] = items[7] = "";
                dt_total.Rows.Add(items);
                list_total += zX_TO_X.string_to_double(dr["total_price"]);
            }
            #endregion
            #region main


            // sort restarts at 0, so the first printed row gets a blank number.
            sort = 0;
            for (int row = 0; row < j; row++)
            {
                items = new object[10];
                DataRow dr = dt_list.Rows[row];

                #region 정렬항목
                // A row with an empty mrp_pkey, which includes every separator row built with
                // NewRow above, gets a blank number and restarts the count. The rows after it are
                // numbered from 1.
                if (dr["mrp_pkey"].ToString() == "") sort = 0;
                if (sort == 0)
                {
                    items[0] = "";
                }
                else
                {
                    items[0] = sort.ToString();
                }
                sort++;
                #endregion
                items[1] = dr["items_pkey"];
                items[2] = dr["name"];
                items[3] = dr["standard"];
                items[4] = dr["vender"];
                items[5] = dr["quantity"];
                items[6] = dr["price"];
                items[7] = dr["total_price"];
                items[8] = dr["now_quantity"];
                items[9] = dr["lack_quantity"];
                // After the increment, sort == 1 means this row was a blank-numbered one. It gets
                // a two-line number cell instead of a part name, so its height matches the rows
                // with part names.
                if (chk_part_name.Checked)
                {
                    if (sort == 1) items[0] = "\n ";
                    else items[2] += "\n ⓟ " + dr["part_name"];
                }
                if (!chk_price.Checked) items[6] = items[7] = "";
                // A shortage of zero prints as an empty cell.
                if (zX_TO_X.string_to_int32(items[9]) == 0) items[9] = "";

                // Rows are shifted by the first-page offset. With an offset of 14 and 36 rows per
                // page, rows 0 to 21 go to the first page and rows 22 onward to the second.
                ptable[(row + page_count) / i].Rows.Add(items);
            }
            #endregion
            #region 마무리 빈칸 채우기
            #region page_count0 = 1
            // A single page is padded until its rows plus the list block fill i. With an offset of
            // 14 and 10 detail rows it grows to 22 rows. With several pages only the last page is
            // padded, up to the full i.
            if (page_count0 == 1)
            {
                while (ptable[page_count0 - 1].Rows.Count + page_count < i)
                {
                    items = new object[10];
                    if (!chk_part_name.Checked) items[0] = "";
                    else items[0] = "\n ";
                    items[1] = "";
                    items[2] = "";
                    items[3] = "";
                    items[4] = "";
                    items[5] = "";
                    items[6] = "";
                    items[7] = "";
                    items[8] = "";
                    items[9] = "";
                    ptable[page_count0 - 1].Rows.Add(items);
                }
            }
            #endregion
            #region page_count0 > 1
            else
            {
                while (ptable[page_count0 - 1].Rows.Count < i)
                {
                    items = new object[10];
                    if (!chk_part_name.Checked) items[0] = "";
                    else items[0] = "\n ";
                    items[1] = "";
                    items[2] = "";
                    items[3] = "";
                    items[4] = "";
                    items[5] = "";
                    items[6] = "";
                    items[7] = "";
                    items[8] = "";
                    items[9] = "";
                    ptable[page_count0 - 1].Rows.Add(items);
                }
            }

            #endregion
            #endregion


            #region 리스트 출력
            // One viewer per page. The first page uses the layout with the header and list block,
            // and later pages use the second layout. Every page gets the full list as DataSet1 and
            // its own rows as DataSet2.
            printViewer = new Microsoft.Reporting.WinForms.ReportViewer[page_count0];
            for (int page = 0; page < page_count0; page++)
            {
                printViewer[page] = new Microsoft.Reporting.WinForms.ReportViewer();
                if (page == 0) zRDLC.Init(printViewer[page], "", true, "./RDLC/mrp_doc.rdlc");
                else zRDLC.Init(printViewer[page], "", true, "./RDLC/mrp_doc0.rdlc");

                Microsoft.Reporting.WinForms.ReportDataSource rp = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", dt_total);
                printViewer[page].LocalReport.DataSources.Add(rp);

                rp = new Microsoft.Reporting.WinForms.ReportDataSource("DataSet2", ptable[page]);
                printViewer[page].LocalReport.DataSources.Add(rp);

                Microsoft.Reporting.WinForms.ReportParameterCollection pcol = new Microsoft.Reporting.WinForms.ReportParameterCollection();
                // Header values come from the sheet row selected in dlv_sel, not from the edit
                // fields.
                pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("pkey", dt.Rows[0]["pkey"].ToString()));
                pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("date", dt.Rows[0]["pkey_date"].ToString()));
                pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("name", dt.Rows[0]["user_name"].ToString()));
                pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("memo", dt.Rows[0]["memo"].ToString()));
                // Stamps the print moment and the logged-in user's name.
                pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("proof", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + zzGlobal.dr_user["name"].ToString() + "]"));
                pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("page_number", (page + 1).ToString()));
                pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("total_page", page_count0.ToString()));

                // The logo image is used when zzGlobal.img_logo is set; otherwise a placeholder
                // image fills the same slot.
                if (zzGlobal.img_logo) pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("url_logo", "file://" + new FileInfo("./IMG/logo.png").FullName));
                else pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("url_logo", "file://" + new FileInfo("./IMG/null.png").FullName)); //빈칸

                // With prices on, every page shows the list total, and only the last page shows
                // the detail grand total.
                if (chk_price.Checked)
                {
                    pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("list_total_price", zX_TO_X.chipher(list_total)));
                    if (page == page_count0 - 1) pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("detail_total_price", zX_TO_X.chipher(sum)));
                    else pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("detail_total_price", ""));
                }
                else
                {
                    pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("list_total_price", ""));
                    pcol.Add(new Microsoft.Reporting.WinForms.ReportParameter("detail_total_price", ""));
                }

                printViewer[page].LocalReport.SetParameters(pcol);
                printViewer[page].RefreshReport();
            }
            #endregion

            #region report
            // Each page is rendered to a bitmap for the preview. Cancelling the dialog ends
            // printing without output.
            printPreviewDialog = new frmPrint_Preview(true);
            printPreviewDialog.bitmap_page = new Bitmap[printViewer.Length];
            for (int page = 0; page < printViewer.Length; page++)
                printPreviewDialog.bitmap_page[page] = zRDLC.Save_Bitmap(printViewer[page]);

            if (printPreviewDialog.ShowDialog() == DialogResult.Cancel) return;

            if (printPreviewDialog.print_pdf)
            {
                // The default file name joins a fixed prefix with the sheet number minus its
                // slashes, since '/' cannot appear in a file name.
                string file_name = string.Format("{0}({1})", "소요량산출", ztb_pkey.T.Replace("/", ""));
                string save_diaolog_result = zRDLC.Save_PDF_Dialog(file_name);
                if (save_diaolog_result == null)
                    return;

                // One page is saved to the chosen path. Several pages are saved as separate files:
                // the directory and name that zFILE extracts from the chosen path, followed by
                // _p1.pdf, _p2.pdf and so on.
                if (page_count0 == 1)
                    zRDLC.Save_PDF(printViewer[0], save_diaolog_result);
                else
                {
                    for (int page = 0; page < page_count0; page++)
                    {
                        string save_file_dir = zFILE.file_path_to_dir_name(save_diaolog_result);
                        save_file_dir += @"\";
                        save_file_dir += zFILE.file_path_to_file_name(save_diaolog_result);
                        save_file_dir = save_file_dir + "_p" + (page + 1) + ".pdf";

                        zRDLC.Save_PDF(printViewer[page], save_file_dir);
                    }
                }
            }
            else
            {
                // Each page goes to the printer chosen in the preview, drawn with a fixed offset
                // of (-10, 0).
                for (int page = 0; page < page_count0; page++)
                {
                    printViewer[page].PrinterSettings.PrinterName = printPreviewDialog.printer_name;
                    zRDLC.Print(printViewer[page], new Point(-10, 0));
                }
            }
            #endregion
        }

        /// <summary>
        /// Builds the supplier-annotated detail table in zzData.dt_mrp_order for the order dialog.
        /// It stops when no detail row maps to a known item, and otherwise passes the loaded
        /// sheet's name to the modal dialog.
        /// </summary>
        private void zbt_order_purchase_Click(object sender, EventArgs e)
        {
            if (!bt_order_purchase.Visible) return;

            zzData.dt_mrp_order = add_detail_customers();
            if (zzData.dt_mrp_order == null) return;

            frm_mrp_order frm = new frm_mrp_order();
            frm.frm_gbox_txt = ztb_name.T;
            frm.ShowDialog();
        }

        #endregion


        #region dlv_mrp_list
        /// <summary>
        /// Sets up each sheet list view: only document number, content and memo are shown, and
        /// columns 11 and above are hidden. The loop returns at the first view without a
        /// DataSource, so the views after it stay unconfigured. tabControl_Data calls it only for
        /// newly created views, so handlers are attached once per view.
        /// </summary>
        public void dlv_Init(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null) return;
                dlv[i].Visible = false;
                zDLV.dlv_Init(dlv[i]);

                zDLV.col_Init(dlv[i], 0,  "", 0);
                zDLV.col_Init(dlv[i], 1,  "", 45);
                zDLV.col_Init(dlv[i], 2,  "문서번호", 120);
                zDLV.col_Init(dlv[i], 3,  false);
                zDLV.col_Init(dlv[i], 4,  false);
                zDLV.col_Init(dlv[i], 5,  false);
                zDLV.col_Init(dlv[i], 6,  "내용", 350);
                zDLV.col_Init(dlv[i], 7,  false);
                zDLV.col_Init(dlv[i], 8,  false);
                zDLV.col_Init(dlv[i], 9,  "     메모", 300);
                dlv[i].AllColumns[9].HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                zDLV.col_Init(dlv[i], 10, false);
                for (int j = 11; j < zDLV.dlv_ColumnsCount(dlv[i]); j++)
                    dlv[i].AllColumns[j].IsVisible = false;

                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(dlv_SelectionChanged);
                dlv[i].MouseDoubleClick += new MouseEventHandler(dlv_MouseDoubleClick);
                
                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);
                dlv[i].Visible = true;
            }
        }
        #endregion
        #region dlv_mrp_items
        /// <summary>
        /// Sets up the item-category views with code, category, name, standard, maker, quantity,
        /// purchase and sale price, and memo. The category column is hidden on every tab except the
        /// last, which collects items matching no named category.
        /// </summary>
        public void dlv_Init_Items(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null) return;
                dlv[i].Visible = false;
                zDLV.dlv_Init(dlv[i]);

                zDLV.col_Init(dlv[i], 0, "", 0);
                zDLV.col_Init(dlv[i], 1, "", 45);
                zDLV.col_Init(dlv[i], 2, "품목코드", 70);
                zDLV.col_Init(dlv[i], 3, "구분", 75);
                if (i < (dlv.Length - 1)) zDLV.col_Init(dlv[i], 3, "구분", 75, false);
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
                    dlv[i].AllColumns[j].IsVisible = false;

                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(dlv_items_SelectionChanged);
                dlv[i].MouseDoubleClick += new MouseEventHandler(dlv_items_MouseDoubleClick);

                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);
                dlv[i].Visible = true;
            }
        }
        #endregion

        #region dlv_mrp_list
        /// <summary>
        /// Binds fdl1 to dt_mrp_list and shows code, name, standard, maker, quantity, unit price
        /// and total. Column 10 is the quantity column that fdl1_FormatCell colours and
        /// fdl1_CellEditFinished recalculates from.
        /// </summary>
        public void dlv_Init_List(FastDataListView dlv)
        {
            if (zzData.dt_mrp_list == null) return;
            dlv.DataSource = zzData.dt_mrp_list;
            dlv.Visible = false;
            zDLV.dlv_Init(dlv);

            zDLV.col_Init(dlv, 0, "", 0);
            zDLV.col_Init(dlv, 1,  "", 25);
            zDLV.col_Init(dlv, 2,  false);
            zDLV.col_Init(dlv, 3,  false);
            zDLV.col_Init(dlv, 4,  "품목코드", 70);
            zDLV.col_Init(dlv, 5,  "품목명", 220);
            zDLV.col_Init(dlv, 6,  "규격", 100);
            zDLV.col_Init(dlv, 7,  false);
            zDLV.col_Init(dlv, 8,  "제조사", 80);
            zDLV.col_Init(dlv, 9,  false);
            zDLV.col_Init(dlv, 10, "수량", 65, true, true);
            zDLV.col_Init(dlv, 11, "단가", 85);
            zDLV.col_Init(dlv, 12, "총액", 90);
            zDLV.col_Init(dlv, 13, false);
            dlv.FormatCell += new EventHandler<FormatCellEventArgs>(fdl1_FormatCell);
            dlv.CellEditFinished += fdl1_CellEditFinished;
            dlv.MouseDoubleClick += new MouseEventHandler(fdl1_MouseDoubleClick);


            dlv.RebuildColumns();
            zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }
        #endregion
        #region dlv_mrp_sub
        /// <summary>
        /// Binds fdl2 to dt_mrp_sub. Column 16 is the expand-to-parts flag, centred; toggling it
        /// goes through fdl2_SubItemChecking, and ztb_enable switches its IsEditable flag.
        /// </summary>
        public void dlv_Init_Sub(FastDataListView dlv)
        {
            if (zzData.dt_mrp_sub == null) return;
            dlv.DataSource = zzData.dt_mrp_sub;
            dlv.Visible = false;
            zDLV.dlv_Init(dlv);

            zDLV.col_Init(dlv, 0,  "", 0);
            zDLV.col_Init(dlv, 1,  "", 25);
            zDLV.col_Init(dlv, 2,  false);
            zDLV.col_Init(dlv, 3,  false);
            zDLV.col_Init(dlv, 4,  "BOM코드", 75);
            zDLV.col_Init(dlv, 5,  false);
            zDLV.col_Init(dlv, 6,  "품목명", 220);
            zDLV.col_Init(dlv, 7,  "규격", 100);
            zDLV.col_Init(dlv, 8,  false);
            zDLV.col_Init(dlv, 9,  "제조사", 80);
            zDLV.col_Init(dlv, 10, false);
            zDLV.col_Init(dlv, 11, false);
            zDLV.col_Init(dlv, 12, false);
            zDLV.col_Init(dlv, 13, "수량", 65);
            zDLV.col_Init(dlv, 14, "단가", 85);
            zDLV.col_Init(dlv, 15, "총액", 90);
            zDLV.col_Init(dlv, 16, "부품으로 풀기", 115);
            dlv.AllColumns[16].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            zDLV.col_Init(dlv, 17, false);
            dlv.FormatCell += new EventHandler<FormatCellEventArgs>(fdl2_FormatCell);
            dlv.MouseDoubleClick += new MouseEventHandler(fdl2_MouseDoubleClick);
            dlv.SubItemChecking += new EventHandler<SubItemCheckingEventArgs>(fdl2_SubItemChecking);

            dlv.RebuildColumns();
            zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }
        #endregion
        #region dlv_mrp_detail
        /// <summary>
        /// Binds fdl3 to dt_mrp_detail and shows the summed need next to stock (column 13) and
        /// shortage (column 14).
        /// </summary>
        public void dlv_Init_Detail(FastDataListView dlv)
        {
            if (zzData.dt_mrp_detail == null) return;
            dlv.DataSource = zzData.dt_mrp_detail;
            dlv.Visible = false;
            zDLV.dlv_Init(dlv);

            zDLV.col_Init(dlv, 0,  "", 0);
            zDLV.col_Init(dlv, 1,  "", 25);
            zDLV.col_Init(dlv, 2,  false);
            zDLV.col_Init(dlv, 3,  false);
            zDLV.col_Init(dlv, 4,  "품목코드", 70);
            zDLV.col_Init(dlv, 5,  "품목명", 220);
            zDLV.col_Init(dlv, 6,  "규격", 100);
            zDLV.col_Init(dlv, 7,  false);
            zDLV.col_Init(dlv, 8,  "제조사", 80);
            zDLV.col_Init(dlv, 9,  false);
            zDLV.col_Init(dlv, 10, "수량", 65);
            zDLV.col_Init(dlv, 11, "단가", 85);
            zDLV.col_Init(dlv, 12, false);
            zDLV.col_Init(dlv, 13, "재고", 90);
            zDLV.col_Init(dlv, 14, "부족량", 90);
            dlv.FormatCell += new EventHandler<FormatCellEventArgs>(fdl3_FormatCell);

            dlv.RebuildColumns();
            zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }
        #endregion

        #region dlv_mrp_list func
        /// <summary>
        /// Applies now_mode to the screen. New empties the working tables and enables editing.
        /// Modify enables editing only when a sheet is loaded. Normal loads the selected sheet
        /// read-only. The Delete mode used by zbt_delete_Click matches none of these and reaches
        /// only the snapshot step at the end.
        /// </summary>
        public void dlv_SelectRow()
        {
            if (dlv_sel == null) return;

            #region now_mode == New
            if (now_mode == zENUM.MODE.New)
            {
                ztb_enable(true);

                ztb_txt_clear();
                
                zzData.dt_mrp_list.Clear();
                fdl1.DataSource = zzData.dt_mrp_list;

                zzData.dt_mrp_sub.Clear();
                fdl2.DataSource = zzData.dt_mrp_sub;

                zzData.dt_mrp_detail.Clear();
                fdl3.DataSource = zzData.dt_mrp_detail;
            }
            #endregion
            #region now_mode == Modify
            else if (now_mode == zENUM.MODE.Modify)
            {
                // Falling back to Normal here does not run the Normal branch in the same call, and
                // it also skips the snapshot below.
                if (ztb_pkey.Text.Length == 0) now_mode = zENUM.MODE.Normal;
                else ztb_enable(true);
            }
            #endregion
            #region now_mode == Normal
            else if (now_mode == zENUM.MODE.Normal)
            {
                ztb_enable(false);

                ztb_txt_clear();

                // With nothing selected, the working tables are emptied and rebound, and the
                // method returns before taking any snapshot.
                DataTable dt = zDLV.dlv_Selected(dlv_sel);

                if (dt == null)
                {
                    zzData.dt_mrp_list.Clear();
                    fdl1.DataSource = zzData.dt_mrp_list;

                    zzData.dt_mrp_sub.Clear();
                    fdl2.DataSource = zzData.dt_mrp_sub;

                    zzData.dt_mrp_detail.Clear();
                    fdl3.DataSource = zzData.dt_mrp_detail;
                    return;
                }

                DataRow dr = dt.Rows[0];

                // Both the current and the original number start as the stored key.
                // dtp_date_ValueChanged and zbt_ok_Click compare the two to detect renumbering.
                ztb_pkey_org.T = ztb_pkey.T = dr["pkey"].ToString();
                dtp_date.Value = zTIME.string_to_datetime(dr["pkey_date"].ToString(), new[] { "-" });
                // A date that fails to parse becomes zTIME.error_time and is shown as blank.
                dtp_date.CustomFormat = (dtp_date.Value == zTIME.error_time) ? " " : "";
                ztb_name.T = dr["name"].ToString();
                ztb_memo.T = dr["memo"].ToString();
                ztb_user_name.T = dr["user_name"].ToString();

                // Each working table is a copy of the cached rows for this sheet, so edits do not
                // touch the cache. CopyToDataTable throws on an empty sequence, which is why an
                // empty Clone with the same columns is used when no rows match.
                zzData.dt_mrp_list = (zzData.t_mrp_list.Select(string.Format("mrp_pkey='{0}'", ztb_pkey.T)).Length == 0) ?
                    zzData.t_mrp_list.Clone() : zzData.t_mrp_list.Select(string.Format("mrp_pkey='{0}'", ztb_pkey.T)).CopyToDataTable<DataRow>();
                fdl1.DataSource = zzData.dt_mrp_list;

                zzData.dt_mrp_sub = (zzData.t_mrp_sub.Select(string.Format("mrp_pkey='{0}'", ztb_pkey.T)).Length == 0) ?
                    zzData.t_mrp_sub.Clone() : zzData.t_mrp_sub.Select(string.Format("mrp_pkey='{0}'", ztb_pkey.T)).CopyToDataTable<DataRow>();
                fdl2.DataSource = zzData.dt_mrp_sub;

                zzData.dt_mrp_detail = (zzData.t_mrp_detail.Select(string.Format("mrp_pkey='{0}'", ztb_pkey.T)).Length == 0) ?
                    zzData.t_mrp_detail.Clone() : zzData.t_mrp_detail.Select(string.Format("mrp_pkey='{0}'", ztb_pkey.T)).CopyToDataTable<DataRow>();
                fdl3.DataSource = zzData.dt_mrp_detail;

                // Stock and shortage are recomputed from the current item table instead of
                // trusting the stored values.
                detail_quantity_update();
            }
            #endregion

            // The browsing position is saved when entering New, Modify or the Delete step, so
            // dlv_SelectOld can return to the same search text, tab and row.
            if (now_mode != zENUM.MODE.Normal)
            {
                gbox_search_txt = ztb_search.T;
                gbox_tab_idx = tabControl.SelectedIndex;
                gbox_row_idx = (zDLV.dlv_Selected_Indexes(dlv_sel) == null) ? -1 : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
                gbox_dlv = dlv_sel;
            }
        }
        /// <summary>
        /// Selection changes reload the header and lines only while browsing, so edits in progress
        /// are never replaced.
        /// </summary>
        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (now_mode != zENUM.MODE.Normal) return;
            dlv_SelectRow();
        }
        /// <summary>
        /// While editing, picking an item shows its notes and thumbnails and remembers its pkey and
        /// name for zbt_img_Items_Click.
        /// </summary>
        public void dlv_items_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            if (now_mode == zENUM.MODE.Normal) return;
            DataRow[] dr = zDLV.dlv_Selected_Sync(dlv_sel_items);
            if (dr == null) return;
            ztb_items_txt.T = dr[0]["txt"].ToString();

            thumbnail_load("items", dr[0]["pkey"].ToString());
            items_image_pkey = dr[0]["pkey"].ToString();
            items_image_name = dr[0]["name"].ToString();
        }
        private void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
        }
        /// <summary>
        /// Double-clicking an item adds the selected items as lines.
        /// </summary>
        private void dlv_items_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel_items == null) return;
            zbt_items_add_Click(bt_items_add, null);
        }

        /// <summary>
        /// Restores the snapshot position. Setting the search text raises its TextChanged handler,
        /// so the list is filtered again before the row is selected. It does nothing until a
        /// snapshot exists.
        /// </summary>
        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;
            ztb_search.T = gbox_search_txt;
            tabControl.SelectedIndex = gbox_tab_idx;
            zDLV.dlv_Select(gbox_dlv, gbox_row_idx);
            dlv_sel.Focus();
        }
        #endregion

        #region fdl1 dlv event
        private void fdl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
        }
        /// <summary>
        /// Column 1 shows a one-based row number. Quantity cells are green because they are the
        /// cells editable in edit mode.
        /// </summary>
        public static void fdl1_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else if (e.Column.Name == "quantity")
            {
                e.SubItem.BackColor = Color.LightGreen;
            }
        }
        /// <summary>
        /// After a quantity edit, every line is recalculated, not only the edited one. For each
        /// line, total = quantity × price. Its sub rows get list_quantity = line quantity,
        /// total_quantity = list_quantity × per-unit quantity, and total_price = total_quantity ×
        /// price. A line quantity of 3 with a sub quantity of 2 at price 10 gives 6 and 60.
        /// </summary>
        private void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            if (e.Column.Name != "quantity") return;
            if (zzData.dt_mrp_list == null) return;
            if (zzData.dt_mrp_sub == null) return;

            foreach (DataRow dr in zzData.dt_mrp_list.Rows)
            {
                DataRow[] drs = zzData.dt_mrp_sub.Select(string.Format("bom_pkey='{0}'", dr["items_pkey"]));

                dr["quantity"] = zX_TO_X.chipher(dr["quantity"]);
                dr["total_price"] = zX_TO_X.chipher(zX_TO_X.string_to_int32(dr["quantity"]) * zX_TO_X.string_to_double(dr["price"]), 2);

                foreach (DataRow dr2 in drs)
                {
                    dr2["list_quantity"] = zX_TO_X.chipher(dr["quantity"]);
                    dr2["total_quantity"] = zX_TO_X.chipher(zX_TO_X.string_to_int32(dr2["list_quantity"]) * zX_TO_X.string_to_int32(dr2["quantity"]), 2);
                    dr2["total_price"] = zX_TO_X.chipher(zX_TO_X.string_to_int32(dr2["total_quantity"]) * zX_TO_X.string_to_double(dr2["price"]), 2);
                }
            }
            detail_update();
        }
        #endregion
        #region fdl2 dlv event
        /// <summary>
        /// While editing (modify button hidden), a double-click toggles the selected rows as Space
        /// does. With a null argument the clicked-cell branch is skipped.
        /// </summary>
        private void fdl2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
            if (!bt_modify.Visible) fdl2_SubItemChecking(sender, null);
        }
        public static void fdl2_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
        }
        /// <summary>
        /// Toggles the expand flag on the selected sub rows, then rebuilds the parts. Nothing
        /// happens while column 16 is locked, which is the state outside editing.
        /// </summary>
        private void fdl2_SubItemChecking(object sender, SubItemCheckingEventArgs e)
        {
            if (fdl2.AllColumns[16].IsEditable == false) return;
            if (e != null)
            {
                // For a checkbox click with at most one row selected, the clicked row first gets
                // true when e.CurrentValue reads "Checked" and false otherwise. The selection
                // toggle below then applies on top of that.
                if (zDLV.dlv_Selected_Indexes(fdl2) == null || zDLV.dlv_Selected_Indexes(fdl2).Length == 1)
                    zDLV.dlv_Select(fdl2, e.ListViewItem.Index)["chk"] = ((e.CurrentValue.ToString() == "Checked") ? 1 : 0) == 1;
            }

            DataRow[] drs = zDLV.dlv_Selected_Sync((FastDataListView)sender);

            if (drs == null) return;
            bool true_chk = true;
            bool false_chk = true;

            // If every selected row is checked, all are cleared. Otherwise, whether the selection
            // is all unchecked or mixed, all are set. Two selected rows with one checked both end
            // up checked.
            foreach (DataRow dr in drs)
            {
                if (zX_TO_X.string_to_bool(dr["chk"].ToString())) false_chk = false;
                if (!zX_TO_X.string_to_bool(dr["chk"].ToString())) true_chk = false;
            }
            foreach (DataRow dr in drs)
            {
                if (true_chk) dr["chk"] = false;
                else if (false_chk) dr["chk"] = true;
                else dr["chk"] = true;
            }
            detail_update();
        }
        #endregion
        #region fdl3 dlv event
        /// <summary>
        /// Item name and shortage are drawn in red for rows whose shortage is negative.
        /// </summary>
        public static void fdl3_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else if (e.Column.Name.ToLower() == "lack_quantity" || e.Column.Name.ToLower() == "name")
            {
                if (zX_TO_X.string_to_int32(((DataRowView)e.Item.RowObject).Row["lack_quantity"]) < 0)
                    e.SubItem.ForeColor = Color.Red;
            }
        }
        #endregion
        #region function
        /// <summary>
        /// Rebuilds the summed parts table from scratch out of the lines and the expand flags, then
        /// refreshes stock and shortage. fdl3 stays hidden while its rows change.
        /// </summary>
        public void detail_update()
        {
            fdl3.Visible = false;
            zzData.dt_mrp_detail.Rows.Clear();
            fdl3.DataSource = zzData.dt_mrp_detail;

            // First pass: every direct BOM child of every line adds line quantity × child quantity
            // to the parts row with the same code. A new row is created when none exists yet or
            // when the child's code is empty.
            foreach (DataRow dr in zzData.dt_mrp_list.Rows)
            {
                DataRow[] drs = zzData.t_bom.Select(string.Format("bom_pkey='{0}'", dr["items_pkey"]), "idx");
                foreach (DataRow dr2 in drs)
                {
                    DataRow[] drs2 = zzData.dt_mrp_detail.Select(string.Format("items_pkey='{0}'", dr2["items_pkey"]));
                    int iip = zX_TO_X.string_to_int32(dr["quantity"]);
                    int iiip = zX_TO_X.string_to_int32(dr2["quantity"]);
                    int iiiip = iip * iiip;

                    DataRow[] drs3 = zzData.t_items.Select(string.Format("pkey='{0}'", dr2["items_pkey"]));

                    if (drs2.Length != 0 && dr2["items_pkey"].ToString() != "")
                    {
                        drs2[0]["quantity"] = zX_TO_X.string_to_int32(drs2[0]["quantity"]) + iiiip;
                    }
                    else
                    {
                        object[] items = new object[zzData.dt_mrp_detail.Columns.Count];
                        items[0] = "";
                        items[1] = "";
                        items[2] = "";
                        items[3] = 0;
                        items[4] = dr2["items_pkey"];
                        items[5] = dr2["name"];
                        items[6] = dr2["standard"];
                        items[7] = dr2["part_name"];
                        items[8] = dr2["vender"];
                        items[9] = dr2["unit"];
                        items[10] = zX_TO_X.chipher(iiiip, 2);
                        items[11] = dr2["price"];
                        items[12] = "";
                        items[13] = "";
                        items[14] = "";

                        zzData.dt_mrp_detail.Rows.Add(items);
                    }
                }
            }


            // Second pass, for each sub-assembly flagged for expansion: its own children are added
            // with list_quantity × per-unit quantity × child quantity. Then the same list_quantity
            // × per-unit quantity is taken off the sub-assembly's own parts row, since it is now
            // counted as its parts.
            DataRow[] drs_list = zzData.dt_mrp_sub.Select(string.Format("chk='True'"));
            foreach (DataRow dr in drs_list)
            {
                DataRow[] drs = zzData.t_bom.Select(string.Format("bom_pkey='{0}'", dr["items_pkey"]));
                DataRow[] drs3 = zzData.t_items.Select(string.Format("pkey='{0}'", dr["items_pkey"]));
                foreach (DataRow dr2 in drs)
                {
                    DataRow[] drs2 = zzData.dt_mrp_detail.Select(string.Format("items_pkey='{0}'", dr2["items_pkey"]));
                    int iip = zX_TO_X.string_to_int32(dr["list_quantity"]);
                    int zzIip = zX_TO_X.string_to_int32(dr["quantity"]);
                    int iiip = zX_TO_X.string_to_int32(dr2["quantity"]);
                    int iiiip = iip * zzIip * iiip;
                    #region drs2 = 기존, drs3 = 재고
                    if (drs2.Length != 0)
                    {
                        drs2[0]["quantity"] = zX_TO_X.string_to_int32(drs2[0]["quantity"]) + iiiip;
                    }
                    else
                    {
                        object[] items = new object[zzData.dt_mrp_detail.Columns.Count];
                        items[0] = "";
                        items[1] = "";
                        items[2] = "";
                        items[3] = 0;
                        items[4] = dr2["items_pkey"];
                        items[5] = dr2["name"];
                        items[6] = dr2["standard"];
                        items[7] = dr2["part_name"];
                        items[8] = dr2["vender"];
                        items[9] = dr2["unit"];
                        items[10] = zX_TO_X.chipher(iiiip, 2);
                        items[11] = dr2["price"];
                        items[12] = "";
                        items[13] = "";
                        items[14] = "";

                        zzData.dt_mrp_detail.Rows.Add(items);
                    }
                    #endregion
                }

                // Example: a line of 2 whose sub-assembly is 3 per unit gives that sub-assembly 6
                // in the first pass. Expanding it with a part of 4 per unit adds 24 to that part
                // and leaves the sub-assembly at 6 - 6 = 0, which the zero-removal step then
                // drops.
                DataRow[] end_drs = zzData.dt_mrp_detail.Select(string.Format("items_pkey='{0}'", dr["items_pkey"]));

                if (end_drs.Length != 0)
                {
                    int iip = zX_TO_X.string_to_int32(dr["list_quantity"]);
                    int iiip = zX_TO_X.string_to_int32(dr["quantity"]);
                    int zippw = zX_TO_X.string_to_int32(end_drs[0]["quantity"]);
                    int iiiip = zippw - (iip * iiip);
                    end_drs[0]["quantity"] = iiiip;
                }
            }
            #region 0 없애기
            // Rows whose quantity matches '0' are dropped, so fully expanded sub-assemblies
            // disappear from the parts table.
            DataRow[] drs_remove = zzData.dt_mrp_detail.Select(string.Format("quantity='0'"));
            foreach (DataRow dr in drs_remove)
                zzData.dt_mrp_detail.Rows.Remove(dr);

            // Each remaining row gets its quantity reformatted and total = quantity × price.
            foreach (DataRow dr in zzData.dt_mrp_detail.Rows)
            {
                int iip = zX_TO_X.string_to_int32(dr["quantity"]);
                double ddp = zX_TO_X.string_to_double(dr["price"]);
                double dp = ddp * iip;
                dr["quantity"] = zX_TO_X.chipher(iip);
                dr["total_price"] = zX_TO_X.chipher(dp, 2);
            }
            #endregion
            detail_quantity_update();
            fdl3.Visible = true;
        }
        #endregion
        #region fdl_detail func
        /// <summary>
        /// Fills stock and shortage for every parts row from the item table. Shortage is stock
        /// minus need, capped at 0, so only shortages show as negative. Stock 5 with need 8 gives
        /// -3, and stock 10 gives 0. Negative stock counts as none, so stock -2 with need 8 gives
        /// -8.
        /// </summary>
        public static void detail_quantity_update()
        {
            if (zzData.dt_mrp_detail == null) return;
            int result;
            foreach (DataRow dr3 in zzData.dt_mrp_detail.Rows)
            {
                DataRow[] array = zzData.t_items.Select(string.Format("pkey='{0}'", dr3["items_pkey"]));
                if (array.Length != 0)
                {
                    dr3["now_quantity"] = zX_TO_X.chipher(array[0]["quantity"]);
                    if (zX_TO_X.string_to_int32(dr3["now_quantity"]) < 0)
                        result = zX_TO_X.string_to_int32(dr3["quantity"]) * -1;
                    else result = zX_TO_X.string_to_int32(array[0]["quantity"]) - zX_TO_X.string_to_int32(dr3["quantity"]);
                    if (result > 0) result = 0;
                    dr3["lack_quantity"] = zX_TO_X.chipher(result);
                }
                else
                {
                    // Parts missing from the item table show 0 stock and 0 shortage.
                    dr3["now_quantity"] = "0";
                    dr3["lack_quantity"] = "0";
                }
            }
        }
        #endregion



        #region tab
        /// <summary>
        /// Keeps the sheet-list tab set in step with the cache. Views and pages are created only
        /// when the page count differs, as on the first call. Later calls just rebind the existing
        /// view to a fresh copy of t_mrp.
        /// </summary>
        public void tabControl_Data()
        {
            int count = 1;
            string[] text = new string[] {

                "소요량 산출목록"
            };
            bool new_loading = false;
            if (tabControl.TabCount != count)
            {
                new_loading = true;

                zzData.dt_mrp = new DataTable[count];
                zzDLV.dlv_mrp = new FastDataListView[count];
                zzData.tab_mrp = new TabPage[count];
                for (int i = 0; i < count; i++)
                {
                    zzData.dt_mrp[i] = new DataTable();
                    zzDLV.dlv_mrp[i] = new FastDataListView();
                    zzData.tab_mrp[i] = new TabPage();
                }
            }
            // A copy is bound rather than t_mrp itself, so filtering or selecting in the view
            // never touches the cache.
            zzData.dt_mrp[0] = zzData.t_mrp.Copy(); //리스트 불러오기



            if (new_loading)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();
                // gbox is collapsed while the pages are rebuilt and then restored. The explicit
                // SelectedIndexChanged call then sets dlv_sel to the new view.
                Size s = gbox.Size;
                gbox.Size = new Size(0, 0);
                for (int i = 0; i < count; i++)
                {
                    zzDLV.dlv_mrp[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_mrp[i].DataSource = zzData.dt_mrp[i];
                    zzData.tab_mrp[i].Text = text[i];
                    zzData.tab_mrp[i].Controls.Add(zzDLV.dlv_mrp[i]);
                    tabControl.TabPages.Add(zzData.tab_mrp[i]);
                }
                dlv_Init(zzDLV.dlv_mrp);
                gbox.Size = s;

                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                for (int i = 0; i < count; i++)
                    zzDLV.dlv_mrp[i].DataSource = zzData.dt_mrp[i];
            }
        }



        /// <summary>
        /// Builds the item picker tabs: tab 0 holds all items, one tab per category follows
        /// (matched on pkey_name), and a last tab holds items matching none of them. With
        /// categories A, B and C there are 5 tabs, and the last filter is pkey_name&lt;&gt;'A' and
        /// pkey_name&lt;&gt;'B' and pkey_name&lt;&gt;'C'.
        /// </summary>
        public void tabControl_Data_Items()
        {
            int count = zzData.dt_items_pkey.Rows.Count + 2;
            string[] text = new string[count];
            object name;
            bool new_loading = false;
            if (tabControl_Items.TabCount != count)
            {
                new_loading = true;

                zzData.dt_mrp_items = new DataTable[count];
                zzDLV.dlv_mrp_items = new FastDataListView[count];
                zzData.tab_mrp_items = new TabPage[count];
                for (int i = 0; i < count; i++)
                {
                    zzData.dt_mrp_items[i] = new DataTable();
                    zzDLV.dlv_mrp_items[i] = new FastDataListView();
                    zzData.tab_mrp_items[i] = new TabPage();
                }
            }
            else
            {
                // When the tab count is unchanged, the category titles are refreshed anyway, so
                // renamed categories show their new names.
                for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++)
                    zzData.tab_mrp_items[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
            }



            for (int i = 0; i < count; i++)
            {
                if (i == 0)
                {
                    text[i] = "전체";
                    zzData.dt_mrp_items[i] = zzData.t_items.Copy();
                }
                else if (i < (count - 1))
                {
                    name = zzData.dt_items_pkey.Rows[i - 1]["name"];
                    text[i] = name.ToString();
                    zzData.dt_mrp_items[i] = zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", name));
                }
                else
                {
                    string odby = "";
                    // The " and " goes between terms only, never after the last. With no
                    // categories the loop never runs and the filter string stays empty.
                    for (int j = 0; j < (count - 2); j++)
                    {
                        odby += string.Format("pkey_name<>'{0}'", zzData.dt_items_pkey.Rows[j]["name"]);
                        if (j < (count - 3)) odby += " and ";
                    }
                    text[i] = "기타";
                    zzData.dt_mrp_items[i] = zDATATABLE.select(zzData.t_items, odby);
                }
            }


            if (new_loading)
            {
                tabControl_Items.Focus();   // mono: the focus leaves the pages before they go
                tabControl_Items.TabPages.Clear();
                Size s = gbox_items.Size;
                gbox_items.Size = new Size(0, 0);
                // The group box is shown during the build and hidden again unless editing is in
                // progress, since gbox_items belongs to the editing layout.
                gbox_items.Visible = true;
                for (int i = 0; i < count; i++)
                {
                    zzDLV.dlv_mrp_items[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_mrp_items[i].DataSource = zzData.dt_mrp_items[i];
                    zzData.tab_mrp_items[i].Text = text[i];
                    zzData.tab_mrp_items[i].Controls.Add(zzDLV.dlv_mrp_items[i]);

                    tabControl_Items.TabPages.Add(zzData.tab_mrp_items[i]);
                }
                dlv_Init_Items(zzDLV.dlv_mrp_items);
                gbox_items.Size = s;
                if (now_mode == zENUM.MODE.Normal) gbox_items.Visible = false;

                tabControl_Items_SelectedIndexChanged(null, null);
            }
            else
            {
                for (int i = 0; i < count; i++)
                    zzDLV.dlv_mrp_items[i].DataSource = zzData.dt_mrp_items[i];
            }
        }


        /// <summary>
        /// A tab index of -1 leaves dlv_sel null, and the null checks elsewhere then turn most
        /// actions off.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx = tabControl.SelectedIndex;
            dlv_sel = (tab_idx == -1) ? null : zzDLV.dlv_mrp[tab_idx];
            ztb_search.Focus();
        }
        private void tabControl_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx_items = tabControl_Items.SelectedIndex;
            dlv_sel_items = (tab_idx_items == -1) ? null : zzDLV.dlv_mrp_items[tab_idx_items];
            ztb_search_items.Focus();
        }
        #endregion

        #region items_image_func
        /// <summary>
        /// Maps the clicked image box to slot 0 to 3, loads that slot's full image for the
        /// remembered item, and opens it in a modal viewer titled pkey_name_slot. An empty slot
        /// opens nothing.
        /// </summary>
        private void zbt_img_Items_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            int i = 0;
            string pkey = items_image_pkey;
            string name = items_image_name;


            if (sender == imgbox1) i = 0;
            if (sender == imgbox2) i = 1;
            if (sender == imgbox3) i = 2;
            if (sender == imgbox4) i = 3;



            frmImgBox imgbox_frm = new frmImgBox();
            imgbox_frm.img = img_load("items", pkey, i);
            if (imgbox_frm.img != null)
            {
                imgbox_frm.Text = pkey + "_" + name + "_" + (i + 1);

                imgbox_frm.StartPosition = FormStartPosition.CenterParent;
                imgbox_frm.ShowDialog(this);
            }
        }


        /// <summary>
        /// Per-item caches for four image slots. Thumbnails are read in full by thumbnail_load;
        /// full images are fetched on demand by img_load. Both are reset when the item or sheet
        /// changes.
        /// </summary>
        byte[] thumbnail1 = null; byte[] thumbnail2 = null; byte[] thumbnail3 = null; byte[] thumbnail4 = null;
        byte[] img1 = null; byte[] img2 = null; byte[] img3 = null; byte[] img4 = null;
        string items_image_pkey = "";
        string items_image_name;
        /// <summary>
        /// Clears the full-image cache for the newly picked item, then reads the four thumbnails by
        /// slot from the t_&lt;table_name&gt;_files table ("items" gives t_items_files) and shows
        /// them.
        /// </summary>
        public void thumbnail_load(string table_name, string pkey)
        {
            img1 = img2 = img3 = img4 = null;
            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "0");
            thumbnail1 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "1");
            thumbnail2 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "2");
            thumbnail3 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "3");
            thumbnail4 = zMARIADB.cmd_read_byte();

            imgbox1.Image = zIMAGE.byte_to_image(thumbnail1);
            imgbox2.Image = zIMAGE.byte_to_image(thumbnail2);
            imgbox3.Image = zIMAGE.byte_to_image(thumbnail3);
            imgbox4.Image = zIMAGE.byte_to_image(thumbnail4);
        }
        /// <summary>
        /// A slot whose thumbnail box is empty returns null without querying. Otherwise the full
        /// image is read once per item and served from the byte cache after that. An index outside
        /// 0 to 3 returns null.
        /// </summary>
        public Image img_load(string table_name, string pkey, int idx)
        {
            if (idx == 0)
            {
                if (imgbox1.Image == null) return null;
                else
                {
                    if (img1 == null)
                    {
                        zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                        img1 = zMARIADB.cmd_read_byte();
                    }
                    return zIMAGE.byte_to_image(img1);
                }
            }
            else if (idx == 1)
            {
                if (imgbox2.Image == null) return null;
                else
                {
                    if (img2 == null)
                    {
                        zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                        img2 = zMARIADB.cmd_read_byte();
                    }
                    return zIMAGE.byte_to_image(img2);
                }
            }
            else if (idx == 2)
            {
                if (imgbox3.Image == null) return null;
                else
                {
                    if (img3 == null)
                    {
                        zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                        img3 = zMARIADB.cmd_read_byte();
                    }
                    return zIMAGE.byte_to_image(img3);
                }
            }
            else if (idx == 3)
            {
                if (imgbox4.Image == null) return null;
                else
                {
                    if (img4 == null)
                    {
                        zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                        img4 = zMARIADB.cmd_read_byte();
                    }
                    return zIMAGE.byte_to_image(img4);
                }
            }
            else return null;
        }
        #endregion



        /// <summary>
        /// Keyboard shortcuts for the whole screen. All keys are swallowed until both list views
        /// exist. Most cases then fall through to the base handler, so the focused control still
        /// gets the key, while Ctrl+P, Ctrl+S and Ctrl+W are consumed. The called handlers keep
        /// their own visibility checks, so a shortcut only works in the mode where its button is
        /// shown.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            if (dlv_sel == null) return true;
            if (dlv_sel_items == null) return true;
            Keys m_keyCode = (keyData & Keys.KeyCode);

            switch (m_keyCode)
            {
                case Keys.F5:
                    zzDB.Load_MRP();
                    tabControl_Data();
                    tabControl_Data_Items();
                    break;
                // Enter in a search box moves into its list and selects the first row if none is
                // selected. Enter in the item list adds the selected items.
                case Keys.Enter:
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null)
                            zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (ztb_search_items.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel_items) == null)
                            zDLV.dlv_Select(dlv_sel_items, 0);
                        dlv_sel_items.Focus();
                    }
                    else if (dlv_sel_items.Focused)
                        zbt_items_add_Click(bt_items_add, null);
                    break;
                case Keys.Insert:
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;
                // Delete removes whole sheets when the sheet list has focus, and lines when the
                // line list has focus.
                case Keys.Delete:
                    if (dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
                    else if (fdl1.Focused) zbt_del_Click(bt_del, null);
                    break;
                case Keys.Escape:
                    if (dlv_sel.Focused)
                    {
                        ztb_search.Focus();
                    }
                    else if (dlv_sel_items.Focused)
                    {
                        ztb_search_items.Focus();
                    }
                    break;
                // Up on the top row of either list moves focus back to its search box.
                case Keys.Up:
                    if (dlv_sel.Focused)
                    {
                        if (dlv_sel.SelectedIndex == 0)
                            ztb_search.Focus();
                    }
                    else if (dlv_sel_items.Focused)
                    {
                        if (dlv_sel_items.SelectedIndex == 0)
                            ztb_search_items.Focus();
                    }
                    break;
                case Keys.Down:
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null)
                            zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (ztb_search_items.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel_items) == null)
                            zDLV.dlv_Select(dlv_sel_items, 0);
                        dlv_sel_items.Focus();
                    }
                    break;
                // The keypad plus and minus keys move the selected line up and down.
                case Keys.Add:
                    if (fdl1.Focused)
                        zbt_up_Click(bt_up, null);
                    break;
                case Keys.Subtract:
                    if (fdl1.Focused)
                        zbt_dn_Click(bt_dn, null);
                    break;
                case Keys.Space:
                    if (fdl2.Focused)
                        fdl2_SubItemChecking(fdl2, null);
                    break;
                case Keys.P:
                    if ((keyData & Keys.Control) != 0)
                    {
                        zbt_print_Click(bt_print, null);
                        return true;
                    }
                    break;
                // Ctrl+F goes to the sheet search while browsing and to the item search while
                // editing.
                case Keys.F:
                    if ((keyData & Keys.Control) != 0)
                    {
                        if (now_mode == zENUM.MODE.Normal) ztb_search.Focus();
                        else ztb_search_items.Focus();
                    }
                    break;
                case Keys.S:
                    if ((keyData & Keys.Control) != 0)
                    {
                        zbt_ok_Click(bt_ok, null);
                        return true;
                    }
                    break;
                case Keys.W:
                    if ((keyData & Keys.Control) != 0)
                    {
                        zbt_close_Click(bt_close, null);
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg1, keyData);
        }

        /// <summary>
        /// Groups zzData.dt_mrp_order by customers_pkey into dt_order_pkey and dt_order_list. It
        /// returns false only when there is no order table, and it returns true with empty results
        /// when there are no rows.
        /// </summary>
        public bool update_order_list(bool order_zero_remove)
        {
            #region 기본정보
            if (zzData.dt_mrp_order == null) return false;
            DataTable d = zDATATABLE.select(zzData.dt_mrp_order, "");

            DataTable d_all = null;
            DataRow[] ds;

            dt_order_pkey = new DataTable();
            dt_order_pkey.Columns.Add("pkey");
            dt_order_pkey.Columns.Add("name");
            dt_order_pkey.Columns.Add("count");
            #endregion

            #region order_quantity 유효성 검사
            // Any order quantity that does not convert to a positive integer becomes "0". When
            // order_zero_remove is set, those rows are dropped from the grouping.
            for (int i = 0; i < d.Rows.Count; i++)
            {
                if (!(zX_TO_X.string_to_int32(d.Rows[i]["order_quantity"]) > 0))
                    d.Rows[i]["order_quantity"] = "0";
            }

            if (order_zero_remove)
            {
                ds = d.Select("order_quantity='0'");
                foreach (DataRow dr in ds) d.Rows.Remove(dr);
            }
            #endregion

            #region main
            d_all = d.Copy();
            // Rows with no supplier form the first group, with an empty pkey and name.
            ds = d.Select("customers_pkey=''");
            if (ds.Length != 0)
            {
                dt_order_pkey.Rows.Add("", "", ds.Length);
                for (int i = 0; i < ds.Length; i++) d.Rows.Remove(ds[i]);
            }

            // The remaining suppliers are grouped in order of first appearance: each pass takes
            // the first remaining row's supplier, counts its rows and removes them. Rows with
            // suppliers X, none, Y, X give the groups (none, 1), (X, 2), (Y, 1).
            while (true)
            {
                if (d.Rows.Count == 0) break;
                ds = d.Select(string.Format("customers_pkey='{0}'", d.Rows[0]["customers_pkey"]));
                dt_order_pkey.Rows.Add(d.Rows[0]["customers_pkey"], d.Rows[0]["customers_name"], ds.Length);
                for (int i = 0; i < ds.Length; i++) d.Rows.Remove(ds[i]);
            }
            #endregion

            #region 발주처별 리스트
            if (dt_order_pkey.Rows.Count == 0)
            {
                dt_order_list = null;
                dt_order_pkey = null;
                dt_order_count = -1;
                return true;
            }

            dt_order_count = dt_order_pkey.Rows.Count;
            // The row tables are filled from the untouched copy, in the same order as
            // dt_order_pkey, so dt_order_list[i] belongs to dt_order_pkey.Rows[i].
            d = d_all.Copy();
            dt_order_list = new DataTable[dt_order_count];

            for (int i = 0; i < dt_order_list.Length; i++)
            {
                dt_order_list[i] = d.Clone();
                ds = d.Select(string.Format("customers_pkey='{0}'", dt_order_pkey.Rows[i][0]));
                foreach (DataRow dr in ds)
                {
                    dt_order_list[i].Rows.Add(dr.ItemArray);
                }
            }
            #endregion

            return true;
        }
        /// <summary>
        /// Copies each parts row and adds four columns: order quantity, memo, supplier pkey and
        /// supplier name. Only rows whose item exists in the item table are kept, and null is
        /// returned when none remain.
        /// </summary>
        public DataTable add_detail_customers()
        {
            DataTable d = zzData.dt_mrp_detail.Clone();
            d.Columns.Add("order_quantity");
            d.Columns.Add("memo");
            d.Columns.Add("customers_pkey");
            d.Columns.Add("customers_name");
            foreach (DataRow dr in zzData.dt_mrp_detail.Rows)
            {
                object[] copys = dr.ItemArray;
                object[] items = new object[copys.Length + 4];

                for (int i = 0; i < copys.Length; i++) items[i] = copys[i];
                // The order quantity is the negated value of the parts row's last column (index
                // items.Length - 5). A last-column value of -3 gives 3.
                items[items.Length - 4] = zX_TO_X.string_to_int32(items[items.Length - 5]) * -1;
                items[items.Length - 4] = zX_TO_X.chipher(items[items.Length - 4]);
                DataRow[] ds = zzData.t_items.Select(string.Format("pkey='{0}'", dr["items_pkey"]));
                if (ds.Length != 0)
                {
                    // Supplier code and name come from the item's purchase_pkey and purchase_name.
                    // The memo column stays unset.
                    items[items.Length - 2] = ds[0]["purchase_pkey"];
                    items[items.Length - 1] = ds[0]["purchase_name"];

                    d.Rows.Add(items);
                }
            }
            if (d.Rows.Count == 0)
                return null;
            else
                return d.Copy();
        }
    }


}
