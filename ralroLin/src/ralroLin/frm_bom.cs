/*
 * Manages bills of materials. The left side shows tabbed item lists: "all", one tab per category
 * in zzData.dt_items_pkey, and a final "other" tab. The right list fdl1 shows the BOM lines of the
 * chosen item, held in zzData.dt_bom_list. In Normal mode, selecting an item copies its lines out
 * of zzData.t_bom. Modify mode, entered through bt_modify or Insert, lets lines be added from the
 * left lists, reordered and edited in place; saving deletes and re-inserts every line in one
 * transaction. Printing, Excel export and import, and item thumbnails hang off the same selection.
 * The gbox_* fields record the search text, tab and row before a reload so dlv_SelectOld can
 * restore them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Lib;

using BrightIdeasSoftware;

using OfficeOpenXml;

using Microsoft.Reporting.WinForms;

namespace ralroLin
{
    public partial class frm_bom : Form
    {
        /// <summary>
        /// Index of the selected tab, copied from tabControl in tabControl_SelectedIndexChanged;
        /// stays -1 until that handler first runs.
        /// </summary>
        int tab_idx = -1;
        /// <summary>
        /// Drives dlv_SelectRow, the keyboard shortcuts and the guards in the buttons; only Normal
        /// and Modify are ever assigned in this class.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;

        /// <summary>
        /// The item list on the selected tab, taken from zzDLV.dlv_bom; most handlers return early
        /// while it is null.
        /// </summary>
        public FastDataListView dlv_sel = null;
        /// <summary>
        /// A 1 ms timer that defers the reload after the form gains focus until the Enter event has
        /// finished; the tick stops it, so it fires once per Enter.
        /// </summary>
        Timer timer_enter = new Timer();

        /// <summary>
        /// Snapshot of the search text, tab index, selected row and list, taken before modify,
        /// reset or import so that dlv_SelectOld can return the user to the same place after the
        /// data is reloaded; gbox_dlv null means nothing to restore.
        /// </summary>
        string gbox_search_txt = "";
        int gbox_tab_idx = 0;
        int gbox_row_idx = -1;
        FastDataListView gbox_dlv;

        /// <summary>
        /// Key and name of the item whose thumbnails are shown; zbt_img_Items_Click uses them for
        /// the full-image query and the viewer caption.
        /// </summary>
        string items_image_pkey = "";
        string items_image_name;

        /// <summary>
        /// Thumbnail bytes for image slots 0 to 3 of the current item, replaced on each
        /// thumbnail_load.
        /// </summary>
        byte[] thumbnail1 = null, thumbnail2 = null
                , thumbnail3 = null, thumbnail4 = null;
        /// <summary>
        /// Full-size image bytes per slot, fetched lazily by img_load on the first click and reset
        /// whenever the thumbnails reload, so a stale picture of the previous item is never reused.
        /// </summary>
        byte[] img1 = null, img2 = null
                , img3 = null, img4 = null;

        /// <summary>
        /// Set when Modify mode starts and handed to frm_bom_etc; bt_etc is only enabled in Modify
        /// mode, so it holds the BOM being edited.
        /// </summary>
        string bom_pkey = "";

        /// <summary>
        /// InitializeComponent must run before init_controls, which moves buttons that it creates;
        /// the tab control is registered in zzTabControls for use outside this form.
        /// </summary>
        public frm_bom()
        {
            InitializeComponent();
            init_controls();

            this.DoubleBuffered = true;

            zzTabControls.tabControl_bom = tabControl;

            timer_enter.Interval = 1;
            timer_enter.Tick += new EventHandler(frm_Enter_Tick);
        }
        /// <summary>
        /// Puts bt_ok where bt_cancel was and bt_cancel where bt_modify was. The order matters:
        /// bt_ok must copy cancel's position before cancel moves. In Modify mode bt_modify is
        /// hidden and bt_cancel takes its slot.
        /// </summary>
        public void init_controls()
        {
            bt_ok.Location = bt_cancel.Location;
            bt_cancel.Location = bt_modify.Location;
        }

        /// <summary>
        /// First display: the UI starts in Normal state, the BOM data is loaded, the item tabs are
        /// built, and only then is fdl1 bound to zzData.dt_bom_list. The Enter handler is attached
        /// last so the reload on focus does not run during this first setup.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            ztb_enable(false);

            zzDB.Load_BOM();

            tabControl_Data();

            dlv_Init_List(fdl1);

            this.Enter += new EventHandler(frm_Enter);
        }
        private void frm_Enter(object sender, EventArgs e)
        {
            timer_enter.Start();
        }
        /// <summary>
        /// Reloads the BOM data and rebinds the tab lists each time the form regains focus, then
        /// stops so the timer acts as a one-shot.
        /// </summary>
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            zzDB.Load_BOM();
            tabControl_Data();
            timer_enter.Stop();
        }

        /// <summary>
        /// Filters the list on the active tab as the user types; nothing happens before a tab has
        /// been selected.
        /// </summary>
        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }
        
        /// <summary>
        /// Clears the note box, the four picture boxes and both byte caches so no data from the
        /// previous item remains.
        /// </summary>
        public void ztb_txt_clear()
        {
            ztb_items_txt.Clear();

            imgbox1.Image = imgbox2.Image = imgbox3.Image = imgbox4.Image = null;
            img1 = img2 = img3 = img4 = null;
            thumbnail1 = thumbnail2 = thumbnail3 = thumbnail4 = null;
        }

        /// <summary>
        /// Switches the visible controls between Normal (false) and Modify (true). True shows
        /// save/cancel, the add button and the banner, enables Up/Down/Delete/Update/Notes, and
        /// allows single-click cell editing in fdl1. It also hides modify, print, the check boxes,
        /// export and import; false reverses this. Only false clears the hidden key/name boxes and
        /// restores the list title. lb_update is hidden in both cases, so an earlier update notice
        /// never carries over.
        /// </summary>
        public void ztb_enable(bool value)
        {
            if (value == false)
            {
                ztb_pkey.Clear();
                ztb_name.Clear();
            }

            bt_modify.Visible = bt_print.Visible = !value;
            bt_ok.Visible = bt_cancel.Visible = value;

            bt_up.Enabled = bt_dn.Enabled = bt_del.Enabled
                = value;

            chk_part_name.Visible = chk_price.Visible = !value;

            bt_update.Enabled = value;
            bt_etc.Enabled = value;
            
            bt_export_list.Visible = bt_export.Visible = bt_import.Visible = !value;

            lb_modify_mode.Visible = value;

            lb_update.Visible = false;

            if (value) fdl1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            else fdl1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.None;

            bt_items_add.Visible = value;

            if (!value)
            {
                gbox_list.Text = "BOM 리스트";
                gbox_list.ForeColor = Color.MidnightBlue;
            }
        }

        private void zbt_new_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts Modify mode for the item selected in the active list. The Visible/Enabled checks
        /// matter because the Insert key calls this with bt_modify as sender; once Modify mode
        /// hides the button, a second Insert does nothing.
        /// </summary>
        private void zbt_modify_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;

            DataTable table = zDLV.dlv_Selected(dlv_sel);
            if (table == null)
            {
                zMSG.Information("선택 안됨!");
                return;
            }

            // now_mode is set before the call below, so dlv_SelectionChanged skips dlv_SelectRow;
            // it only loads the note text and thumbnails and leaves fdl1's current lines in place.
            now_mode = zENUM.MODE.Modify;

            if (ztb_pkey.T.Length == 0) dlv_SelectionChanged(null, null);
            ztb_enable(true);
            ztb_txt_clear();

            // The hidden ztb_pkey holds the key of the BOM being edited; zbt_ok_Click saves under
            // it, and zbt_items_add_Click uses it to refuse adding the item to its own BOM.
            ztb_pkey.T = table.Rows[0]["pkey"].ToString();
            ztb_name.T = table.Rows[0]["name"].ToString();

            gbox_list.Text = "BOM 리스트 ▶ "
                + table.Rows[0]["pkey"].ToString() + ") "
                + table.Rows[0]["name"].ToString()
                + " (" + table.Rows[0]["standard"].ToString() + ") <편집중>";

            bom_pkey = table.Rows[0]["pkey"].ToString();

            // Record where the user was so that save or cancel can return there through
            // dlv_SelectOld.
            gbox_search_txt = ztb_search.T;
            gbox_tab_idx = tabControl.SelectedIndex;
            gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1
                : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
            gbox_dlv = dlv_sel;

            // Jumps to the "all" tab and calls the handler directly, because SelectedIndexChanged
            // does not fire when the index is already 0 and dlv_sel must point at that tab's list.
            // The search is cleared so the whole item list is available for adding.
            tabControl.SelectedIndex = 0;
            tabControl_SelectedIndexChanged(null, null);
            ztb_search.Clear();
        }
        /// <summary>
        /// Clears the BOM of every selected item by deleting all t_bom rows with that bom_pkey;
        /// blocked in Modify mode. Guards exist because the Delete key calls this with bt_delete as
        /// sender.
        /// </summary>
        private void zbt_delete_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;

            if (now_mode == zENUM.MODE.Modify) return;

            gbox_search_txt = ztb_search.T;
            gbox_tab_idx = tabControl.SelectedIndex;
            gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1
                : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
            gbox_dlv = dlv_sel;

            DataTable table = zDLV.dlv_Selected(dlv_sel);
            if (table == null) return;

            string pkey = table.Rows[0]["pkey"].ToString();
            string name = table.Rows[0]["name"].ToString();

            int count = table.Rows.Count;

            // The prompt names the first item and counts the rest; for example, 3 selected rows
            // give "… 외 2건". Declining restores the remembered selection.
            if (count == 1)
            {
                if (!zMSG.Warning_YesNo(string.Format
                    ("'[{0}] {1}' 초기화하시겠습니까?", pkey, name)
                    , zzGlobal.sys_time()))
                {
                    dlv_SelectOld();
                    return;
                }
            }
            else
            {
                if (!zMSG.Warning_YesNo(string.Format
                    ("'[{0}] {1}' 외 {2}건 초기화하시겠습니까?", pkey, name, count - 1)
                    , zzGlobal.sys_time()))
                {
                    dlv_SelectOld();
                    return;
                }
            }

            // One DELETE statement per selected row is appended into a single command string, run
            // with one cmd() call; then the data, the tabs and fdl1 are refreshed and the old
            // place is restored.
            zMARIADB.command = "";
            foreach (DataRow dr in table.Rows)
                zMARIADB.command += string.Format(@"DELETE FROM t_bom WHERE bom_pkey='{0}';", dr["pkey"]);
            zMARIADB.cmd();

            zzDB.Load_BOM();
            tabControl_Data();
            dlv_SelectRow();
            dlv_SelectOld();
        }
        /// <summary>
        /// Saves the lines in fdl1 as the BOM of ztb_pkey. The Visible check matters because Ctrl+S
        /// calls this in any mode, and bt_ok is only visible in Modify mode.
        /// </summary>
        private void zbt_ok_Click(object sender, EventArgs e)
        {
            if (bt_ok.Visible == false) return;

            // Moves focus off fdl1 before its rows are read.
            bt_ok.Focus();

            string pkey = ztb_pkey.T;
            string name = ztb_name.T;
            
            // All existing lines for the key are deleted and the current ones inserted inside one
            // transaction, so the table is replaced as a whole rather than merged.
            zMARIADB.transaction();

            zMARIADB.command = string.Format("delete from t_bom where bom_pkey='{0}'", pkey);
            zMARIADB.cmd();

            // Lines get idx 1, 2, 3 … in their current order in zzData.dt_bom_list, which is how
            // Up/Down reordering is stored; dlv_SelectRow sorts by idx when reading them back.
            int idx_count = 0;

            foreach(DataRow dr in zzData.dt_bom_list.Rows)
            {
                object[] args = new object[]{
                    pkey
                    , ++idx_count
                    , dr["items_pkey"]
                    , Lib.zX_TO_X.string_to_db(dr["name"])
                    , Lib.zX_TO_X.string_to_db(dr["standard"])
                    , Lib.zX_TO_X.string_to_db(dr["part_name"])
                    , Lib.zX_TO_X.string_to_db(dr["vender"])
                    , Lib.zX_TO_X.string_to_db(dr["unit"])
                    , Lib.zX_TO_X.string_to_db(dr["reference"])
                    , Lib.zX_TO_X.string_to_db(dr["quantity"])
                    , Lib.zX_TO_X.string_to_db(dr["price"])
                    , Lib.zX_TO_X.string_to_db(dr["total_price"])
                    , Lib.zX_TO_X.string_to_db(dr["memo"])
                };

                zMARIADB.command = string.Format(
                @"INSERT INTO t_bom VALUES(NULL,'{0}',{1},'{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}');"
                    , args);
                zMARIADB.cmd();
            }

            zMARIADB.commit();

            zMSG.Information(string.Format("'[{0}] {1}' 저장!", pkey, name), zzGlobal.sys_time());

            // Back to Normal before the reload, so dlv_SelectRow rebuilds the list from the
            // freshly loaded t_bom and resets the buttons.
            now_mode = zENUM.MODE.Normal;

            zzDB.Load_BOM();
            tabControl_Data();
            dlv_SelectRow();
            dlv_SelectOld();
        }
        /// <summary>
        /// Discards edits. With the mode set to Normal, dlv_SelectRow replaces zzData.dt_bom_list
        /// with a fresh copy from zzData.t_bom and restores the Normal buttons. dlv_SelectOld then
        /// reselects the remembered row, whose selection change loads that item's lines.
        /// </summary>
        private void zbt_cancel_Click(object sender, EventArgs e)
        {
            if (bt_cancel.Visible == false) return;

            now_mode = zENUM.MODE.Normal;

            dlv_SelectRow();
            dlv_SelectOld();
        }
        /// <summary>
        /// Removes this form's tab from the main tab strip and repaints only the header rectangle.
        /// </summary>
        private void zbt_close_Click(object sender, EventArgs e)
        {
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_bom);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }
        /// <summary>
        /// Moves the selected line up in fdl1; it is also called by the keypad plus key, hence the
        /// Visible/Enabled guards. The buttons are enabled only in Modify mode.
        /// </summary>
        private void zbt_up_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;

            zDLV.dlv_ItemUp(fdl1);
            fdl1.Focus();
        }
        /// <summary>
        /// Moves the selected line down in fdl1; it is also called by the keypad minus key.
        /// </summary>
        private void zbt_dn_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;

            zDLV.dlv_ItemDown(fdl1);
            fdl1.Focus();
        }
        /// <summary>
        /// Removes the selected lines from fdl1 after confirmation. It only changes the in-memory
        /// list; the database changes when the BOM is saved. It is also reached through the Delete
        /// key while fdl1 has focus.
        /// </summary>
        private void zbt_del_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;
            
            DataTable table = zDLV.dlv_Selected(fdl1);
            if (table == null) return;

            if (table.Rows.Count == 1)
            {
                if (zMSG.Warning_YesNo(
                    string.Format("'[{0}] {1}'를 삭제하시겠습니까?"
                        , table.Rows[0]["items_pkey"], table.Rows[0]["name"])
                        , zzGlobal.sys_time()))
                    zDLV.dlv_Selected_Delete(fdl1);
            }
            else
            {
                if (zMSG.Warning_YesNo(
                    string.Format("'[{0}] {1}' 외 {2}건 삭제하시겠습니까?"
                        , table.Rows[0]["items_pkey"], table.Rows[0]["name"]
                        , table.Rows.Count - 1)
                        , zzGlobal.sys_time()))
                    zDLV.dlv_Selected_Delete(fdl1);
            }
        }
        /// <summary>
        /// Appends each item selected in the active list to the BOM being edited. It runs from the
        /// button, from a double-click, and from Enter in Modify mode.
        /// </summary>
        private void zbt_items_add_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            if (bt_items_add.Visible == false) return;

            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            if (dt == null) return;

            bool chk_add = false;
            string msg_same = "";

            foreach (DataRow dr in dt.Rows)
            {
                // The array is sized to the table's column count and filled by position, in the
                // layout that dlv_Init_List shows. Slot 3 is the BOM key and slot 4 the idx; the
                // real idx is assigned on save. Slot 5 is the item key. Reference and memo start
                // empty, and quantity and total start at "0". The unit price starts as the item's
                // purchase price.
                object[] args = new object[zzData.dt_bom_list.Columns.Count];
                args[0] = "";
                args[1] = "";
                args[2] = -1;
                args[3] = ztb_pkey.T;
                args[4] = 0;
                args[5] = dr["pkey"];
                args[6] = dr["name"];
                args[7] = dr["standard"];
                args[8] = dr["part_name"];
                args[9] = dr["vender"];
                args[10] = dr["unit"];
                args[11] = "";
                args[12] = "0";
                args[13] = dr["purchase"];
                args[14] = "0";
                args[15] = "";

                // An item already in the list, matched by items_pkey, is not added again, and
                // neither is the BOM's own item. Both cases are gathered into one
                // newline-separated warning; selecting one listed item and the BOM item itself
                // gives two lines, the second marked "(자신)".
                DataRow[] dr_find = zzData.dt_bom_list.Select(string.Format("items_pkey='{0}'", args[5]));
                if (dr_find.Length == 0)
                {
                    if (args[5].ToString() == ztb_pkey.T)
                    {
                        if (chk_add) msg_same += "\n";
                        chk_add = true;
                        msg_same += string.Format("'[{0}] {1}' (자신)", dr["pkey"], dr["name"]);
                    }
                    else
                    {
                        zzData.dt_bom_list.Rows.Add(args);
                    }
                }
                else
                {
                    if (chk_add) msg_same += "\n";
                    chk_add = true;
                    msg_same += string.Format("'[{0}] {1}'", dr["pkey"], dr["name"]);
                }
            }

            if (chk_add) zMSG.Warning(string.Format("리스트 중복!\n--------------------\n{0}", msg_same), zzGlobal.sys_time());

            dlv_sel.Focus();
        }
        /// <summary>
        /// Opens the notes dialog for the BOM being edited.
        /// </summary>
        private void zbt_etc_Click(object sender, EventArgs e)
        {
            frm_bom_etc win = new frm_bom_etc();
            win.bom_pkey = bom_pkey;
            win.ShowDialog();
        }
        /// <summary>
        /// Prints the lines in zzData.dt_bom_list through the bom_doc.rdlc report. Each page shows
        /// 26 rows, and the header comes from the first item selected in the active list.
        /// </summary>
        private void zbt_print_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (bt_print.Visible == false) return;
            if (zzData.dt_bom_list == null) return;

            bt_print.Focus();

            DataTable table = zDLV.dlv_Selected(dlv_sel);
            if (table == null) return;

            int page_count = 0;

            // page_count is count / 26 rounded up, and at least 1. For example, 26 lines make 1
            // page, 27 lines make 2 pages, and an empty list still gives one page of blank rows.
            int row_max = 26;
            int count = zzData.dt_bom_list.Rows.Count;
            if (count <= row_max) page_count = 1;
            else
            {
                if (count % row_max == 0) page_count = count / row_max;
                else
                {
                    if (count % row_max == 0) page_count = count / row_max;
                    else page_count = (count / row_max) + 1;
                }
            }

            // One table per page, each with the 10 columns the report's DataSet1 expects.
            DataTable[] dt = new DataTable[page_count];
            for (int i = 0; i < page_count; i++)
            {
                dt[i] = new DataTable();

                dt[i].Columns.Add("idx");
                dt[i].Columns.Add("pkey");
                dt[i].Columns.Add("name");
                dt[i].Columns.Add("standard");
                dt[i].Columns.Add("vender");
                dt[i].Columns.Add("reference");
                dt[i].Columns.Add("quantity");
                dt[i].Columns.Add("price");
                dt[i].Columns.Add("total_price");
                dt[i].Columns.Add("memo");
            }

            int idx_count = 0;
            double all_price = 0;

            object[] args;
            // Row i goes to page i / 26. Its total is quantity × price, recomputed here rather
            // than read from total_price, and these values are summed into all_price.
            for (int i = 0; i < count; i++)
            {
                args = new object[10];

                DataRow dr = zzData.dt_bom_list.Rows[i];
                args = new object[10];
                args[0] = ++idx_count;
                args[1] = dr["items_pkey"];
                args[2] = dr["name"];
                args[3] = dr["standard"];
                args[4] = dr["vender"];
                args[5] = dr["reference"];
                args[6] = dr["quantity"];
                args[7] = dr["price"];
                args[8] = Lib.zX_TO_X.chipher(Lib.zX_TO_X.string_to_double(dr["quantity"])
                    * Lib.zX_TO_X.string_to_double(dr["price"]));
                args[9] = dr["memo"];

                // With part names on, the part name goes on a second line of the name cell after
                // "ⓟ", and the marker is printed even when the part name is empty.
                if (chk_part_name.Checked)
                {
                    if (dr["part_name"].ToString().Length != 0)
                        args[2] += "\n ⓟ " + dr["part_name"].ToString();
                    else
                        args[2] += "\n ⓟ";
                }

                // With prices off, the price and total cells are blanked; the grand total is then
                // also sent as empty.
                if (!chk_price.Checked)
                {
                    args[7] = "";
                    args[8] = "";
                }

                all_price += Lib.zX_TO_X.string_to_double(args[8]);

                dt[i / row_max].Rows.Add(args);
            }

            // The last page is padded with blank rows up to 26 so every page has the same table
            // height, and numbering continues. For example, 30 lines give page 2 rows 27 to 30,
            // then blank rows 31 to 52. These arrays fill 9 of the 10 columns, and Rows.Add leaves
            // the memo column at its default.
            while (dt[page_count - 1].Rows.Count < row_max)
            {
                args = new object[9];
                args[0] = ++idx_count;
                args[1] = "";
                args[2] = "";
                args[3] = "";
                args[4] = "";
                args[5] = "";
                args[6] = "";
                args[7] = "";
                args[8] = "";

                // With part names on, a blank row gets a two-line key cell, so its height matches
                // filled rows that carry the part-name line.
                if (chk_part_name.Checked) args[1] = " \n";

                dt[page_count - 1].Rows.Add(args);
            }

            ReportViewer[] rdlc = new ReportViewer[page_count];
            DataRow row = table.Rows[0];

            for (int i = 0; i < page_count; i++)
            {
                rdlc[i] = new ReportViewer();
                zRDLC.Init(rdlc[i], "", true, "./RDLC/bom_doc.rdlc");

                ReportDataSource rds = new ReportDataSource("DataSet1", dt[i]);
                rdlc[i].LocalReport.DataSources.Add(rds);

                ReportParameterCollection paras = new ReportParameterCollection();
                paras.Add(new ReportParameter("pkey", row["pkey"].ToString()));
                paras.Add(new ReportParameter("name", row["name"].ToString()));
                paras.Add(new ReportParameter("standard", row["standard"].ToString()));
                paras.Add(new ReportParameter("vender", row["vender"].ToString()));

                // The "proof" parameter stamps the print time and the logged-in user's name onto
                // each page.
                paras.Add(new ReportParameter("proof"
                    , DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    + " [" + zzGlobal.dr_user["name"].ToString() + "]"));

                paras.Add(new ReportParameter("page_number", (i + 1).ToString()));
                paras.Add(new ReportParameter("total_page", page_count.ToString()));

                // The grand total is given only to the last page; earlier pages get an empty
                // string.
                if (i + 1 == page_count)
                {
                    if (chk_price.Checked)
                        paras.Add(new ReportParameter("total_price", Lib.zX_TO_X.chipher(all_price)));
                    else
                        paras.Add(new ReportParameter("total_price", ""));
                }
                else
                {
                    paras.Add(new ReportParameter("total_price", ""));
                }

                if (zzGlobal.img_logo)
                    paras.Add(new ReportParameter(
                    "url_logo", @"file://" + (new FileInfo("./IMG/logo.png")).FullName));
                else
                    paras.Add(new ReportParameter(
                    "url_logo", @"file://" + (new FileInfo("./IMG/null.png")).FullName));

                rdlc[i].LocalReport.SetParameters(paras);

                rdlc[i].RefreshReport();
            }

            // Each page is rendered to a bitmap for the preview; cancelling the preview ends the
            // print without output.
            frmPrint_Preview win = new frmPrint_Preview(true);
            win.bitmap_page = new System.Drawing.Bitmap[rdlc.Length];
            for (int i = 0; i < rdlc.Length; i++)
                win.bitmap_page[i] = zRDLC.Save_Bitmap(rdlc[i]);
            if (win.ShowDialog() == DialogResult.Cancel) return;

            // For PDF output, a single page is saved to the chosen path. With several pages, each
            // one is saved next to it as the chosen name plus "_p1.pdf", "_p2.pdf" and so on.
            if (win.print_pdf)
            {
                string filename = string.Format("{0}({1})", "BOM", row["pkey"].ToString());
                string pdf_path = zRDLC.Save_PDF_Dialog(filename);
                if (pdf_path == null) return;

                if (page_count == 1)
                    zRDLC.Save_PDF(rdlc[0], pdf_path);
                else
                {
                    for (int i = 0; i < page_count; i++)
                    {
                        string path = zFILE.file_path_to_dir_name(pdf_path);
                        path += "\\";
                        path += zFILE.file_path_to_file_name(pdf_path);
                        path += "_p" + (i + 1).ToString() + ".pdf";

                        zRDLC.Save_PDF(rdlc[i], path);
                    }
                }
            }
            else
            {
                // Otherwise every page goes to the printer picked in the preview, with the same
                // offset of -10, 0.
                for (int i = 0; i < page_count; i++)
                {
                    rdlc[i].PrinterSettings.PrinterName = win.printer_name;
                    zRDLC.Print(rdlc[i], new Point(-10, 0));
                }
            }
        }

        /// <summary>
        /// In Modify mode, refreshes every line from the current item table (zzData.t_items,
        /// reloaded first). It also recomputes the line totals and the grand total. A selection is
        /// required, although its data is not used here.
        /// </summary>
        private void zbt_update_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;

            if (now_mode != zENUM.MODE.Modify) return;

            DataTable table = zDLV.dlv_Selected(dlv_sel);
            if (table == null)
            {
                zMSG.Information("선택 안됨!");
                return;
            }

            zzDB.Load_Items();

            DataRow[] items_find;
            double all_price = 0;
            foreach (DataRow dr in zzData.dt_bom_list.Rows)
            {
                // A line whose item no longer exists gets an empty items_pkey and keeps its old
                // values. The grand total then counts only the lines that were found.
                items_find = zzData.t_items.Select(string.Format("pkey='{0}'", dr["items_pkey"]));
                if (items_find.Length == 0) dr["items_pkey"] = "";
                else
                {
                    dr["name"] = items_find[0]["name"];
                    dr["standard"] = items_find[0]["standard"];
                    dr["part_name"] = items_find[0]["part_name"];
                    dr["vender"] = items_find[0]["vender"];
                    dr["price"] = items_find[0]["purchase"];
                    // A line that has a reference but a quantity of 0 gets quantity 1, so it is
                    // not priced at zero. Its total becomes quantity × purchase price to 2
                    // decimals; for example, 3 × 1200.5 gives 3601.5.
                    if (dr["reference"].ToString().Length != 0)
                        if (zX_TO_X.string_to_double(dr["quantity"]) == 0)
                            dr["quantity"] = 1;

                    dr["total_price"] = zX_TO_X.chipher(zX_TO_X.string_to_double(dr["quantity"])
                        * zX_TO_X.string_to_double(items_find[0]["purchase"]),2);

                    all_price += zX_TO_X.string_to_double(dr["total_price"]);
                }
            }
            lb_all_price.Text = string.Format("총계: {0}원", zX_TO_X.chipher(all_price,2));

            // Shows when the update ran; ztb_enable hides this label again on the next mode
            // switch.
            lb_update.Visible = true;
            lb_update.Text = string.Format("※ [{0}] 기준으로 업데이트 되었습니다.", zzGlobal.sys_time());
        }

        /// <summary>
        /// Sets up the columns and events of every tab's item list. It stops at the first list that
        /// has no DataSource, leaving it and the later lists as they are.
        /// </summary>
        public void dlv_Init(FastDataListView[] dlv)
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

                // Column 3 is hidden again on every tab except the last one, the "other" tab.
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
                dlv[i].AllColumns[11].HeaderTextAlign = HorizontalAlignment.Left;

                // Columns from 12 onward are hidden, however many the item table has.
                for (int j = 12; j < zDLV.dlv_ColumnsCount(dlv[i]); j++)
                {
                    dlv[i].AllColumns[j].IsVisible = false;
                }

                // The handlers are attached here, and tabControl_Data calls this only right after
                // creating new list objects, so each list gets them once.
                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
                dlv[i].SelectionChanged += dlv_SelectionChanged;
                dlv[i].MouseDoubleClick += new MouseEventHandler(dlv_MouseDoubleClick);

                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }

        /// <summary>
        /// Binds fdl1 to zzData.dt_bom_list and configures its columns once. Later code replaces
        /// the table and reassigns DataSource, and the setup carries over. If the table is still
        /// null, fdl1 stays unconfigured.
        /// </summary>
        public void dlv_Init_List(FastDataListView dlv)
        {
            if (zzData.dt_bom_list == null) return;

            dlv.DataSource = zzData.dt_bom_list;

            dlv.Visible = false;

            zDLV.dlv_Init(dlv);

            zDLV.col_Init(dlv, 0, "", 0);
            zDLV.col_Init(dlv, 1, "", 25);
            zDLV.col_Init(dlv, 2, false);
            zDLV.col_Init(dlv, 3, false);                                                // bom_pkey
            zDLV.col_Init(dlv, 4, false);                                                // idx

            zDLV.col_Init(dlv, 5, "품목코드", 70);                                     // items_pkey
            zDLV.col_Init(dlv, 6, "품목명", 220);                                   // name
            zDLV.col_Init(dlv, 7, "규격", 100);                        // standard
            zDLV.col_Init(dlv, 8, false);                                            // part_name
            zDLV.col_Init(dlv, 9, "제조사", 80);                       // vender

            zDLV.col_Init(dlv, 10, false);                                             // unit
            // Reference, quantity, unit price and memo are the only columns given the two extra
            // flags. fdl1_CellEditFinished recomputes quantity and totals from the first three.
            zDLV.col_Init(dlv, 11, "레퍼런스(위치)", 370, true, true);                       // reference
            zDLV.col_Init(dlv, 12, "수량", 65, true, true);                       // quantity
            zDLV.col_Init(dlv, 13, "단가", 85, true, true);                       // price
            zDLV.col_Init(dlv, 14, "합계", 90);                       // total_price
            zDLV.col_Init(dlv, 15, "     메모", 300, true, true);                       // memo
            dlv.AllColumns[15].HeaderTextAlign = HorizontalAlignment.Left;

            dlv.FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
            dlv.CellEditFinished += new CellEditEventHandler(fdl1_CellEditFinished);
            dlv.MouseDoubleClick += new MouseEventHandler(fdl1_MouseDoubleClick);

            dlv.RebuildColumns();
            zDLV.dlv_Selected_Clear(dlv);

            dlv.Visible = true;
        }

        /// <summary>
        /// Updates the right side for the current selection. In Modify mode it only keeps the edit
        /// controls on and leaves the edited lines untouched.
        /// </summary>
        public void dlv_SelectRow()
        {
            if (dlv_sel == null) return;

            DataTable table = zDLV.dlv_Selected(dlv_sel);

            if (now_mode == zENUM.MODE.New)
            {
            }
            else if (now_mode == zENUM.MODE.Modify)
            {
                ztb_enable(true);
            }
            else if (now_mode == zENUM.MODE.Normal)
            {
                // In Normal mode the edit state is reset first. With no selection, fdl1 is emptied
                // and the total shows zero.
                ztb_enable(false);

                ztb_txt_clear();

                if (table == null)
                {
                    zzData.dt_bom_list.Clear();
                    fdl1.DataSource = zzData.dt_bom_list;
                    lb_all_price.Text = string.Format("총계: {0}원", zX_TO_X.chipher(0));
                }
                else
                {
                    // The selected item's lines are copied from zzData.t_bom, sorted by idx, into
                    // a new table that replaces zzData.dt_bom_list, so edits never touch t_bom
                    // directly. Clone is used when there are no rows, because CopyToDataTable
                    // throws on an empty sequence.
                    zzData.dt_bom_list = zzData.t_bom.Select(
                        string.Format("bom_pkey='{0}'", table.Rows[0]["pkey"]), "idx").Length == 0
                        ? zzData.t_bom.Clone()
                        : zzData.t_bom.Select(
                        string.Format("bom_pkey='{0}'", table.Rows[0]["pkey"]), "idx").CopyToDataTable();
                    fdl1.DataSource = zzData.dt_bom_list;

                    // The grand total is the sum of the stored total_price values.
                    double all_price = 0;

                    foreach (DataRow dr in zzData.dt_bom_list.Rows)
                        all_price += zX_TO_X.string_to_double(dr["total_price"]);

                    lb_all_price.Text = string.Format("총계: {0}원", zX_TO_X.chipher(all_price, 2));

                    gbox_list.Text = "BOM 리스트 ▶ "
                            + table.Rows[0]["pkey"].ToString() + ") "
                            + table.Rows[0]["name"].ToString()
                            + " (" + table.Rows[0]["standard"].ToString() + ")";
                    gbox_list.ForeColor = Color.MidnightBlue;
                    gbox_list.BackColor = this.BackColor;
                }
            }
        }

        /// <summary>
        /// Runs when the selection in a tab's list changes. In Normal mode the right list follows
        /// the selection; in Modify mode it stays on the BOM being edited while the user browses
        /// items to add.
        /// </summary>
        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            DataTable table = zDLV.dlv_Selected(dlv_sel);
            
            if (now_mode == zENUM.MODE.Normal)
                dlv_SelectRow();

            // In any mode, the first selected item's note text and thumbnails are shown, and its
            // key and name are kept for the image viewer.
            if (table != null)
            {
                ztb_items_txt.T = table.Rows[0]["txt"].ToString();
                thumbnail_load("items", table.Rows[0]["pkey"].ToString());

                items_image_pkey = table.Rows[0]["pkey"].ToString();
                items_image_name = table.Rows[0]["name"].ToString();
            }
        }
        /// <summary>
        /// Double-clicking an item in Modify mode adds the selected items to the BOM, like the add
        /// button.
        /// </summary>
        private void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
            
            if (now_mode == zENUM.MODE.New)
            {
            }
            else if (now_mode == zENUM.MODE.Modify)
            {
                zbt_items_add_Click(bt_items_add, null);
            }
        }

        /// <summary>
        /// Restores the snapshot from modify, reset or import. Changing the tab index fires
        /// SelectedIndexChanged, which repoints dlv_sel, before the remembered row is selected in
        /// its list.
        /// </summary>
        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;

            ztb_search.T = gbox_search_txt;
            tabControl.SelectedIndex = gbox_tab_idx;
            zDLV.dlv_Select(gbox_dlv, gbox_row_idx);

            dlv_sel.Focus();
        }

        private void fdl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
        }

        private void fdl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// After an in-place edit in fdl1, recomputes the edited line and the grand total.
        /// </summary>
        private void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            DataRow dr = zDLV.dlv_Select(fdl1, zDLV.dlv_Selected_Index(fdl1));

            // When the reference is edited, the quantity becomes the number of non-empty
            // comma-separated parts. For example, "R1,R2,,R3" gives 3, and a space after a comma
            // still counts as a part.
            if (e.Column.Name == "reference")
            {
                string[] refs = dr["reference"].ToString().Split(',');
                int quant = 0;
                foreach (string str in refs)
                {
                    if (str.Length == 0) continue;
                    quant++;
                }
                dr["quantity"] = quant;
            }

            // The line total is the integer quantity × price. The quantity is rewritten by
            // chipher, and the price and total are rewritten with 2 decimals; for example, "C1,C2"
            // at 150 gives quantity 2 and total 300.
            int quantity = zX_TO_X.string_to_int32(dr["quantity"]);
            double price = zX_TO_X.string_to_double(dr["price"]);
            double total_price = quantity * price;

            
            dr["quantity"] = zX_TO_X.chipher(dr["quantity"]);
            dr["price"] = zX_TO_X.chipher(dr["price"],2);
            dr["total_price"] = zX_TO_X.chipher(total_price, 2);

            // The grand total is summed again over all lines, because one edit changes it.
            total_price = 0;
            foreach (DataRow r in zzData.dt_bom_list.Rows)
                total_price += zX_TO_X.string_to_double(r["total_price"]);
            lb_all_price.Text = string.Format("총계: {0}원", zX_TO_X.chipher(total_price,2));
        }

        /// <summary>
        /// Builds or refreshes the item tabs. There is one tab per category plus "all" first and
        /// "other" last; for example, 3 categories give 5 tabs: all, the 3 categories, other.
        /// </summary>
        public void tabControl_Data()
        {
            int tabPages_Count = zzData.dt_items_pkey.Rows.Count + 2;
            string[] temp = new string[tabPages_Count];
            object type;

            bool tabCount_Change = false;
            // When the tab count changes, the tables, lists and pages are all created anew.
            // Otherwise the existing pages are kept and only the category titles at indexes 1 to n
            // are renewed.
            if (tabControl.TabCount != tabPages_Count)
            {
                tabCount_Change = true;
                zzData.dt_bom = new DataTable[tabPages_Count];
                zzDLV.dlv_bom = new FastDataListView[tabPages_Count];
                zzData.tab_bom = new TabPage[tabPages_Count];
                for (int i = 0; i < tabPages_Count; i++)
                {
                    zzData.dt_bom[i] = new DataTable();
                    zzDLV.dlv_bom[i] = new FastDataListView();
                    zzData.tab_bom[i] = new TabPage();
                }
            }
            else
            {
                for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++)
                    zzData.tab_bom[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
            }

            for (int i = 0; i < tabPages_Count; i++)
            {
                // Tab 0 gets a copy of all items, and each category tab gets the items whose
                // pkey_name equals its name.
                if (i == 0)
                {
                    temp[i] = "전체";
                    zzData.dt_bom[i] = zzData.t_items.Copy();
                }
                else if (i < tabPages_Count - 1)
                {
                    type = zzData.dt_items_pkey.Rows[i - 1]["name"];
                    temp[i] = type.ToString();
                    zzData.dt_bom[i] = zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", type));
                }
                else
                {
                    // The "other" tab excludes every category. For categories A and B, the filter
                    // is "pkey_name<>'A' and pkey_name<>'B'".
                    string str = "";
                    for (int j = 0; j < tabPages_Count - 2; j++)
                    {
                        str += string.Format("pkey_name<>'{0}'", zzData.dt_items_pkey.Rows[j]["name"]);
                        if (j < tabPages_Count - 3)
                            str += " and ";
                    }
                    temp[i] = "기타";
                    zzData.dt_bom[i] = zDATATABLE.select(zzData.t_items, str);
                }
            }

            if (tabCount_Change)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();
                // gbox is collapsed to zero size while the pages are rebuilt and given its old
                // size back afterwards.
                Size sz = gbox.Size;
                gbox.Size = new Size(0, 0);

                for (int i = 0; i < tabPages_Count; i++)
                {
                    zzDLV.dlv_bom[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_bom[i].DataSource = zzData.dt_bom[i];

                    zzData.tab_bom[i].Text = temp[i];
                    zzData.tab_bom[i].Controls.Add(zzDLV.dlv_bom[i]);
                    tabControl.TabPages.Add(zzData.tab_bom[i]);
                }

                // The new lists are configured, and the handler is called so that dlv_sel points
                // at one of the new list objects rather than a discarded one.
                dlv_Init(zzDLV.dlv_bom);

                gbox.Size = sz;
                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                // With an unchanged tab count, only the data is rebound, which keeps the
                // configured columns and handlers.
                for (int i = 0; i < tabPages_Count; i++)
                    zzDLV.dlv_bom[i].DataSource = zzData.dt_bom[i];
            }
        }

        /// <summary>
        /// Keeps tab_idx and dlv_sel in step with the selected tab and returns focus to the search
        /// box.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx = tabControl.SelectedIndex;
            dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_bom[tab_idx];
            ztb_search.Focus();
        }

        /// <summary>
        /// Opens the full image of the clicked slot, numbered 0 to 3 from imgbox1 to imgbox4. The
        /// viewer opens only when img_load returns an image, and its caption is key_name_slot with
        /// the slot counted from 1.
        /// </summary>
        private void zbt_img_Items_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            int idx = 0;

            string pkey = items_image_pkey;
            string name = items_image_name;

            if (sender == imgbox1) idx = 0;
            if (sender == imgbox2) idx = 1;
            if (sender == imgbox3) idx = 2;
            if (sender == imgbox4) idx = 3;

            frmImgBox win = new frmImgBox();
            win.img = img_load("items", pkey, idx);

            if (win.img != null)
            {
                win.Text = pkey + "_" + name + "_" + (idx + 1).ToString();
                win.StartPosition = FormStartPosition.CenterParent;
                win.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the thumbnails for slots 0 to 3 with one query each. The full-image cache is
        /// cleared because it belonged to the previous item.
        /// </summary>
        public void thumbnail_load(string table_name, string pkey)
        {
            zMARIADB.command = string.Format(
            "SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';"
            , table_name, pkey, "0");
            thumbnail1 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format(
            "SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';"
            , table_name, pkey, "1");
            thumbnail2 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format(
            "SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';"
            , table_name, pkey, "2");
            thumbnail3 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format(
            "SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';"
            , table_name, pkey, "3");
            thumbnail4 = zMARIADB.cmd_read_byte();

            imgbox1.Image = zIMAGE.byte_to_image(thumbnail1);
            imgbox2.Image = zIMAGE.byte_to_image(thumbnail2);
            imgbox3.Image = zIMAGE.byte_to_image(thumbnail3);
            imgbox4.Image = zIMAGE.byte_to_image(thumbnail4);

            img1 = img2 = img3 = img4 = null;
        }
        /// <summary>
        /// Returns the full image for a slot. A slot without a thumbnail returns null without
        /// querying, and the bytes are fetched once and reused until the next thumbnail_load or
        /// ztb_txt_clear. An idx outside 0 to 3 gives null.
        /// </summary>
        public Image img_load(string table_name, string pkey, int idx)
        {
            if (idx == 0)
            {
                if (imgbox1.Image == null) return null;
                if (img1 == null)
                {
                    zMARIADB.command =
                    string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';"
                    , table_name, pkey, idx);
                    img1 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(img1);
            }

            if (idx == 1)
            {
                if (imgbox2.Image == null) return null;
                if (img2 == null)
                {
                    zMARIADB.command =
                    string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';"
                    , table_name, pkey, idx);
                    img2 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(img2);
            }

            if (idx == 2)
            {
                if (imgbox3.Image == null) return null;
                if (img3 == null)
                {
                    zMARIADB.command =
                    string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';"
                    , table_name, pkey, idx);
                    img3 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(img3);
            }

            if (idx == 3)
            {
                if (imgbox4.Image == null) return null;
                if (img4 == null)
                {
                    zMARIADB.command =
                    string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';"
                    , table_name, pkey, idx);
                    img4 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(img4);
            }

            return null;
        }


        /// <summary>
        /// Exports the selected item's BOM to an Excel sheet. The lines are read again from t_bom,
        /// so unsaved edits in fdl1 are not included; fdl1 only has to be non-empty.
        /// </summary>
        private void zbt_export_list_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;

            DataTable table = zDLV.dlv_Selected(dlv_sel);
            if (table == null) return;
            if (zzData.dt_bom_list.Rows.Count == 0) return;

            string pkey = table.Rows[0]["pkey"].ToString();

            // In the suggested file name, "/" is removed from the item name and "*" becomes "-".
            string path = zEXCEL.Save_Dialog(string.Format("BOM({0})_{1}", pkey
                , table.Rows[0]["name"].ToString().Replace("/", "").Replace("*", "-")));
            if (path == null) return;

            zMARIADB.command =
                string.Format("select items_pkey,name,standard,part_name,vender,reference,quantity,price,total_price,memo"
                + " from t_bom where bom_pkey='{0}';"
                , pkey);

            zMARIADB.cmd_read();
            DataTable dt = zMARIADB.dt.Copy();

            zEXCEL.init(path);

            // The sheet is named by today's date, and a sheet of that name is deleted before being
            // added.
            zEXCEL.sheet_delete(DateTime.Now.ToString("yyyyMMdd"));
            zEXCEL.sheet_add(DateTime.Now.ToString("yyyyMMdd"));

            ExcelWorksheet sheet = zEXCEL.sheet_find(DateTime.Now.ToString("yyyyMMdd"));

            sheet.Cells.Style.Font.Name = "맑은 고딕";
            sheet.Cells.Style.Font.Size = 10;
            sheet.Cells.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            // LoadFromDataTable writes the column names to row 1 and the data from row 2. The loop
            // then rewrites quantity, price and total (columns G, H and I) as numbers, and the
            // header names are replaced with display titles.
            sheet.Cells["A1"].LoadFromDataTable(dt, true);

            int row = 2;
            foreach (DataRow dr in dt.Rows)
            {
                sheet.Cells["G" + row.ToString()].Value = zX_TO_X.string_to_int32(dr["quantity"]);
                sheet.Cells["H" + row.ToString()].Value = zX_TO_X.string_to_double(dr["price"]);
                sheet.Cells["I" + row.ToString()].Value = zX_TO_X.string_to_double(dr["total_price"]);

                row++;
            }

            sheet.Cells["A1"].Value = "품목코드";
            sheet.Column(1).Width = 10;
            sheet.Cells["B1"].Value = "품목명";
            sheet.Column(2).Width = 40;
            sheet.Cells["C1"].Value = "규격";
            sheet.Column(3).Width = 25;
            sheet.Cells["D1"].Value = "파트명";
            sheet.Column(4).Width = 20;
            sheet.Cells["E1"].Value = "제조사";
            sheet.Column(5).Width = 13;
            sheet.Cells["F1"].Value = "레퍼런스(위치)";
            sheet.Column(6).Width = 100;

            sheet.Cells["G1"].Value = "수량";
            sheet.Cells["H1"].Value = "단가";
            sheet.Cells["I1"].Value = "합계";
            sheet.Cells["J1"].Value = "메모";
            sheet.Column(10).Width = 30;

            sheet.Cells["A1:J1"].Style.Font.Color.SetColor(Color.MidnightBlue);
            sheet.Cells["A1:J1"].Style.Font.Bold = true;

            sheet.Cells["A1:J1"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            sheet.Cells["A1:J1"].Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            sheet.Cells["A1:J1"].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            sheet.Cells["A1:J1"].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            sheet.Cells["A1:J1"].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            sheet.Cells["A1:J1"].Style.Border.Top.Color.SetColor(Color.Black);
            sheet.Cells["A1:J1"].Style.Border.Bottom.Color.SetColor(Color.Black);
            sheet.Cells["A1:J1"].Style.Border.Left.Color.SetColor(Color.Black);
            sheet.Cells["A1:J1"].Style.Border.Right.Color.SetColor(Color.Black);
            sheet.Cells["A1:J1"].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
            sheet.Cells["A1:J1"].Style.Fill.BackgroundColor.SetColor(Color.WhiteSmoke);

            if (zEXCEL.save()) zMSG.Information("저장!", zzGlobal.sys_time());
            else zMSG.Warning("실패!", zzGlobal.sys_time());
        }
        private void zbt_export_Click(object sender, EventArgs e)
        {
            string path = zEXCEL.Save_Dialog("BOM", true);
            if (path == null) return;

            zMARIADB.command =
                "select bom_pkey,items_pkey,name,standard,part_name,vender,reference,quantity,price,total_price,memo"
                + " from t_bom;";

            zMARIADB.cmd_read();
            DataTable dt = zMARIADB.dt.Copy();

            zEXCEL.init(path);

            zEXCEL.sheet_delete("BOM");
            zEXCEL.sheet_add("BOM");

            ExcelWorksheet sheet = zEXCEL.sheet_find("BOM");

            sheet.Cells.Style.Font.Name = "맑은 고딕";
            sheet.Cells.Style.Font.Size = 10;
            sheet.Cells.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;

            sheet.Cells["A1"].LoadFromDataTable(dt, true);

            int row = 2;
            foreach(DataRow dr in dt.Rows)
            {
                sheet.Cells["H" + row.ToString()].Value = zX_TO_X.string_to_int32(dr["quantity"]);
                sheet.Cells["I" + row.ToString()].Value = zX_TO_X.string_to_double(dr["price"]);
                sheet.Cells["J" + row.ToString()].Value = zX_TO_X.string_to_double(dr["total_price"]);
                
                row++;
            }

            sheet.Cells["A1"].Value = "BOM코드";
            sheet.Column(1).Width = 10;
            sheet.Cells["B1"].Value = "품목코드";
            sheet.Column(2).Width = 10;
            sheet.Cells["C1"].Value = "품목명";
            sheet.Column(3).Width = 40;
            sheet.Cells["D1"].Value = "규격";
            sheet.Column(4).Width = 25;
            sheet.Cells["E1"].Value = "파트명";
            sheet.Column(5).Width = 20;
            sheet.Cells["F1"].Value = "제조사";
            sheet.Column(6).Width = 13;
            sheet.Cells["G1"].Value = "레퍼런스(위치)";
            sheet.Column(7).Width = 100;

            sheet.Cells["H1"].Value = "수량";
            sheet.Cells["I1"].Value = "단가";
            sheet.Cells["J1"].Value = "합계";
            sheet.Cells["K1"].Value = "메모";
            sheet.Column(11).Width = 30;

            sheet.Cells["A1:K1"].Style.Font.Color.SetColor(Color.MidnightBlue);
            sheet.Cells["A1:K1"].Style.Font.Bold = true;

            sheet.Cells["A1:K1"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
            sheet.Cells["A1:K1"].Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            sheet.Cells["A1:K1"].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            sheet.Cells["A1:K1"].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            sheet.Cells["A1:K1"].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
            sheet.Cells["A1:K1"].Style.Border.Top.Color.SetColor(Color.Black);
            sheet.Cells["A1:K1"].Style.Border.Bottom.Color.SetColor(Color.Black);
            sheet.Cells["A1:K1"].Style.Border.Left.Color.SetColor(Color.Black);
            sheet.Cells["A1:K1"].Style.Border.Right.Color.SetColor(Color.Black);
            sheet.Cells["A1:K1"].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
            sheet.Cells["A1:K1"].Style.Fill.BackgroundColor.SetColor(Color.WhiteSmoke);

            if (zEXCEL.save()) zMSG.Information("저장!", zzGlobal.sys_time());
            else zMSG.Warning("실패!", zzGlobal.sys_time());
        }

        /// <summary>
        /// Imports a BOM from an Excel file through frm_bom_excel. It passes the selected item's
        /// key, or an empty key when nothing is selected, then reloads and restores the remembered
        /// place after the dialog closes.
        /// </summary>
        private void zbt_import_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;

            DataTable table = zDLV.dlv_Selected(dlv_sel);
            string pkey = "";
            if (table == null)
            {
                pkey = "";
            }
            else
            {
                pkey = table.Rows[0]["pkey"].ToString();
            }

            gbox_search_txt = ztb_search.T;
            gbox_tab_idx = tabControl.SelectedIndex;
            gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1
                : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
            gbox_dlv = dlv_sel;

            string path = zEXCEL.Open_Dialog();
            if (path == null) return;

            zzDB.Load_BOM();

            frm_bom_excel win = new frm_bom_excel();
            win.Text = "[BOM관리]-[불러오기]";
            win.bom_pkey = pkey;
            win.path = path;
            win.ShowDialog();

            zzDB.Load_BOM();
            tabControl_Data();
            dlv_SelectRow();
            dlv_SelectOld();
        }

        /// <summary>
        /// Keyboard shortcuts for the form. Until a tab has been selected, every key is reported as
        /// handled and nothing else runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            if (dlv_sel == null) return true;

            // The modifier bits are stripped, so Ctrl+P reaches case Keys.P; the Ctrl cases then
            // check keyData again.
            Keys key = (keyData & ~(Keys.Shift | Keys.Control | Keys.Alt));
            switch (key)
            {
                case Keys.F5:
                    zzDB.Load_BOM();
                    tabControl_Data();
                    break;

                // Enter in the search box moves into the list and selects row 0 when nothing is
                // selected. Enter in the list adds the selected items while in Modify mode.
                case Keys.Return:
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (dlv_sel.Focused)
                    {
                        if (now_mode == zENUM.MODE.Modify) zbt_items_add_Click(bt_items_add, null);
                    }
                    break;

                case Keys.Insert:
                    if (now_mode == zENUM.MODE.Normal) zbt_modify_Click(bt_modify, null);
                    break;

                // Delete clears the BOM of the selected items when the item list has focus, and
                // removes lines when fdl1 has focus.
                case Keys.Delete:
                    if (dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
                    else if (fdl1.Focused) zbt_del_Click(bt_del, null);
                    break;

                case Keys.Escape:
                    if (dlv_sel.Focused) ztb_search.Focus();
                    break;

                // Up on the first row of the item list moves focus back to the search box.
                case Keys.Up:
                    if (dlv_sel.Focused && ((ObjectListView)dlv_sel).SelectedIndex == 0) ztb_search.Focus();
                    break;

                case Keys.Down:
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    break;

                case Keys.Add:
                    if (fdl1.Focused) zbt_up_Click(bt_up, null);
                    break;

                case Keys.Subtract:
                    if (fdl1.Focused) zbt_dn_Click(bt_dn, null);
                    break;

                // The Ctrl shortcuts return true so the key goes no further; all other keys fall
                // through to the base handling.
                case Keys.P:
                    if ((keyData & Keys.Control) != 0)
                    {
                        zbt_print_Click(bt_print, null);
                        return true;
                    }
                    break;

                case Keys.F:
                    if ((keyData & Keys.Control) != 0)
                    {
                        ztb_search.Focus();
                        return true;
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
    }
}
