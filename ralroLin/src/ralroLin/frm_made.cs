/*
 * Keeps production sheets, each a list of products to make, together with the stock and serial
 * records that follow from them. The user picks products from item tabs into zzData.dt_made_list,
 * and detail_update expands that list through zzData.t_bom into component needs in
 * zzData.dt_made_detail. Saving writes t_made, t_made_list and t_made_detail, and update_quantity
 * then writes matching t_warehousing rows and adjusts t_items.quantity. now_mode drives the whole
 * form: Normal browses, New and Modify switch to the edit panel, and Delete is set only briefly.
 * dlv_SelectRow records the browse position when the mode leaves Normal, and dlv_SelectOld
 * restores it afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.IO;
using Microsoft.Reporting.WinForms;
using Lib;

namespace ralroLin
{
    public partial class frm_made : Form
    {
        /// <summary>
        /// Selected index of tabControl, or -1 when no page is selected;
        /// tabControl_SelectedIndexChanged keeps dlv_sel in step with it.
        /// </summary>
        public int tab_idx = -1;
        /// <summary>
        /// Selected index of tabControl_Items, or -1; dlv_sel_items follows it in
        /// tabControl_Items_SelectedIndexChanged.
        /// </summary>
        public int tab_idx_items = -1;
        /// <summary>
        /// Normal shows the sheet list, and New or Modify shows the item picker with editable
        /// fields. Delete matches no case in dlv_SelectRow, so setting it for one call only records
        /// the browse position.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;
        /// <summary>
        /// List view on the current sheet tab. It stays null until a tab has been selected, and
        /// most handlers, including ProcessCmdKey, return early while it is null.
        /// </summary>
        public FastDataListView dlv_sel = null;
        /// <summary>
        /// List view on the current item tab; zbt_items_add_Click copies its selected rows into the
        /// production list.
        /// </summary>
        public FastDataListView dlv_sel_items = null;

        /// <summary>
        /// Defers the reload that frm_Enter asks for to the next message-loop pass; frm_Enter_Tick
        /// stops the timer after one reload.
        /// </summary>
        private Timer timer_enter = new Timer();
        /// <summary>
        /// Browse position saved by dlv_SelectRow whenever the mode is not Normal. It holds the
        /// list view, search text, tab index and first selected row, and dlv_SelectOld puts it
        /// back. While gbox_dlv is null there is nothing to restore.
        /// </summary>
        private FastDataListView gbox_dlv;
        private string gbox_search_txt = "";
        private int gbox_tab_idx = 0;
        private int gbox_row_idx = -1;

        /// <summary>
        /// Thumbnail bytes for image slots 0 to 3 of the item last selected in the picker, filled
        /// by thumbnail_load.
        /// </summary>
        private byte[] thumbnail1 = null;
        private byte[] thumbnail2 = null;
        private byte[] thumbnail3 = null;
        private byte[] thumbnail4 = null;

        /// <summary>
        /// Full-size image bytes per slot. img_load fetches one on first click and reuses it, and
        /// thumbnail_load and ztb_txt_clear reset all four to null.
        /// </summary>
        private byte[] img1 = null;
        private byte[] img2 = null;
        private byte[] img3 = null;
        private byte[] img4 = null;

        /// <summary>
        /// Key and name of the item whose thumbnails are shown; zbt_img_Items_Click uses them for
        /// the image query and the viewer caption.
        /// </summary>
        private string items_image_pkey = "";
        private string items_image_name;

        // 카운트/리포팅
        public DataTable[] dt_order_list;
        public DataTable dt_order_pkey;
        public int dt_order_count;

        /// <summary>
        /// InitializeComponent must run first because init_controls moves and wires the controls it
        /// creates. The list views are then published in the zzTabControls and zzDLV holders.
        /// </summary>
        public frm_made()
        {
            InitializeComponent();
            init_controls();

            this.DoubleBuffered = true;
            zzTabControls.tabControl_made = tabControl;
            zzDLV.dlv_made_list = fdl1;
            zzDLV.dlv_made_detail = fdl3;
            // A 1 ms interval makes the tick arrive almost as soon as the Enter event has
            // returned.
            timer_enter.Interval = 1;
            timer_enter.Tick    += new EventHandler(this.frm_Enter_Tick);
        }

        #region 초기화 버튼, 텍스트
        public void init_controls()
        {
            // Buttons in each pair are never visible together (see ztb_enable), so they can share
            // a spot. bt_made takes bt_cancel's designer spot (1250, 926) before bt_cancel moves
            // to bt_new's (1004, 926), and bt_ok goes to bt_modify's (1086, 926). Swapping the
            // first two assignments would put bt_made on bt_new.
            bt_made     .Location = bt_cancel.Location;
            bt_cancel   .Location = bt_new.Location;
            bt_ok       .Location = bt_modify.Location;

            // gbox and gbox_items share the origin (7, 5) and swap visibility. gbox_items is 810
            // high so the image and text groups designed at y=821 stay below it.
            gbox.Location = new Point(7, 5);
            gbox.Size = new Size(991, 949);
            gbox.Visible = true;
                                     
            gbox_items.Location = new Point(7, 5);
            gbox_items.Size = new Size(991, 810);
            gbox_items.Visible = false;

            // A CustomFormat of a single space is the "no date" marker everywhere in this class,
            // and "" means the date is shown. dtp_date gets its own ValueChanged handler because
            // it recomputes the sheet key. dtp_stx and dtp_etx use the shared zzEvent handlers,
            // and only those two also get KeyDown.
            dtp_date.CustomFormat = " ";
            dtp_date.CloseUp += new EventHandler(zzEvent.dtp_CloseUp);
            dtp_date.ValueChanged += new EventHandler(this.dtp_date_ValueChanged);
            dtp_date.GotFocus += new EventHandler(zzEvent.dtp_GotFocus);

            dtp_stx.CustomFormat = " ";
            dtp_stx.CloseUp += new EventHandler(zzEvent.dtp_CloseUp);
            dtp_stx.ValueChanged += new EventHandler(zzEvent.dtp_ValueChanged);
            dtp_stx.KeyDown += new KeyEventHandler(zzEvent.dtp_KeyDown);
            dtp_stx.GotFocus += new EventHandler(zzEvent.dtp_GotFocus);

            dtp_etx.CustomFormat = " ";
            dtp_etx.CloseUp += new EventHandler(zzEvent.dtp_CloseUp);
            dtp_etx.ValueChanged += new EventHandler(zzEvent.dtp_ValueChanged);
            dtp_etx.KeyDown += new KeyEventHandler(zzEvent.dtp_KeyDown);
            dtp_etx.GotFocus += new EventHandler(zzEvent.dtp_GotFocus);
        }
        #endregion

        #region frm_made 컨트롤 사항
        private void frm_Shown(object sender, EventArgs e)
        {
            // Starts in browse layout, then loads data and builds both tab sets before the list
            // views are configured.
            ztb_enable(false);

            zzDB.Load_Made();
            tabControl_Data();
            tabControl_Data_Items();

            // gbox_list is shrunk to 0x0 while fdl1 and fdl3 get their columns and handlers, then
            // given its designer size back.
            Size gbox_ofs = gbox_list.Size;
            gbox_list.Size = new Size(0, 0);
            dlv_Init_List(fdl1);
            dlv_Init_Detail(fdl3);
            gbox_list.Size = gbox_ofs;

            // Enter is hooked only now, so activations after the first show reload through
            // timer_enter rather than during setup.
            Enter += new EventHandler(frm_Enter);
        }

        private void frm_Enter(object sender, EventArgs e)
        {
            // Starts the deferred reload instead of reloading inside the Enter event itself.
            timer_enter.Start();
        }

        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            // Same reload order as frm_Shown: data first, then the sheet tabs, then the item tabs
            // that read zzData.dt_items_pkey.
            zzDB.Load_Made();
            tabControl_Data();
            tabControl_Data_Items();
            timer_enter.Stop();
        }

        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            // Before any sheet tab is selected there is no list to filter, so typed text is
            // ignored.
            if (dlv_sel == null) return;
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }

        private void ztb_search_items_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            zDLV.TimedFilter(dlv_sel_items, ztb_search_items.Text);
        }

        public void ztb_txt_clear()
        {
            // Dates are blanked by setting CustomFormat back to the space marker, not by changing
            // Value. chk_serial and ztb_items_txt are left as they are.
            ztb_pkey.Clear();
            ztb_pkey_org.Clear();
            dtp_date.CustomFormat = dtp_stx.CustomFormat = dtp_etx.CustomFormat = " ";
            ztb_name.Clear();
            ztb_user_name.Clear();
            ztb_memo.Clear();

            // Drops thumbnails and cached full images so that img_load cannot return a previous
            // item's picture.
            imgbox1.Image = imgbox2.Image = imgbox3.Image = imgbox4.Image = null;
            thumbnail1 = thumbnail2 = thumbnail3 = thumbnail4 = null;
            img1 = img2 = img3 = img4 = null;
        }

        public void ztb_enable(bool value)
        {
            // true gives the edit layout: date pickers, memo, person and the serial checkbox
            // become editable, Save and Cancel appear, Up/Down/Delete for lines are enabled, and
            // the item picker replaces the sheet list. false reverses each of these.
            dtp_date.Enabled    =
            dtp_stx.Enabled     =
            dtp_etx.Enabled     =
            ztb_memo.Enabled    =
            ztb_user_name.Enabled   =
            chk_serial.Enabled      = value;

            bt_new.Visible      =
            bt_modify.Visible   =
            bt_delete.Visible   = !value;

            // Print and the two print options are hidden in both layouts.
            bt_print.Visible    = false;

            bt_ok.Visible       =
            bt_cancel.Visible   = value;

            bt_up.Enabled       =
            bt_dn.Enabled       =
            bt_del.Enabled      = value;

            gbox.Visible        = !value;
            gbox_items.Visible  =
            gbox_image.Visible  =
            gbox_txt.Visible    = value;

            chk_part_name.Visible   =
            chk_price.Visible       = false;

            // The completion button appears only while browsing, in the spot it shares with
            // Cancel.
            bt_made.Visible     = !value;

            // Line quantities in fdl1 are editable by single click only in edit mode;
            // fdl1_CellEditFinished then recomputes totals and component needs.
            fdl1.CellEditActivation = value ? ObjectListView.CellEditActivateMode.SingleClick : ObjectListView.CellEditActivateMode.None;
        }

        private void zbt_new_Click(object sender, EventArgs e)
        {
            // The visibility check also guards the Insert key path in ProcessCmdKey, which calls
            // this handler directly.
            if (!bt_new.Visible) return;
            // The mode must be New before dtp_date.Value is set below. The ValueChanged handler
            // then fills ztb_pkey with a local key preview, whereas in Normal it would leave the
            // key unchanged.
            now_mode = zENUM.MODE.New;
            dlv_SelectRow();

            dtp_date.Value   = DateTime.Now;
            dtp_date.CustomFormat = "";
            // The person in charge defaults to the logged-in user's name from zzGlobal.dr_user.
            ztb_user_name.T = zzGlobal.dr_user["name"].ToString();

            chk_serial.Checked = true;

            ztb_search_items.Focus();
        }

        private void zbt_modify_Click(object sender, EventArgs e)
        {
            if (!bt_modify.Visible) return;
            now_mode = zENUM.MODE.Modify;
            // dlv_SelectRow goes back to Normal when no sheet is loaded (empty ztb_pkey), and the
            // layout is then unchanged.
            dlv_SelectRow();
            dlv_sel_items.Focus();
        }

        private void zbt_delete_Click(object sender, EventArgs e)
        {   
            if (!bt_delete.Visible) return;

            // The Delete mode only makes dlv_SelectRow record the browse position. The mode is
            // back to Normal before any dialog, so a refused prompt leaves nothing half-set.
            now_mode = zENUM.MODE.Delete;
            dlv_SelectRow();
            now_mode = zENUM.MODE.Normal;

            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            if (dt == null) return;
            String pkey = dt.Rows[0]["pkey"].ToString();
            String name = dt.Rows[0]["name"].ToString();
            // The prompt names the first selected key and the count of the rest. With three sheets
            // selected it reads "'<first>' 외 2건".
            int sel_count = dt.Rows.Count;
            int quantity = 0;
            if (dt.Rows.Count == 1)
            {
                if (!zMSG.Warning_YesNo(String.Format("'{0}' 삭제하시겠습니까?\n※변경된 재고를 복구하며, 일련번호도 같이 삭제됩니다.", pkey), zzGlobal.sys_time()))
                {
                    dlv_SelectOld();
                    return;
                }
            }
            else
            {
                if (!zMSG.Warning_YesNo(String.Format("'{0}' 외 {1}건 삭제하시겠습니까?\n※변경된 재고를 복구하며, 일련번호도 같이 삭제됩니다.", pkey, sel_count - 1), zzGlobal.sys_time()))
                {
                    dlv_SelectOld();
                    return;
                }
            }

            // All selected sheets are removed in one transaction, each one's stock movements being
            // reversed before its rows are deleted.
            zMARIADB.transaction();

            foreach (DataRow r in dt.Rows)
            {
                zMARIADB.command = String.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", r["pkey"]);
                zMARIADB.cmd_read();
                // A copy is kept because the cmd_read calls inside the loop read into zMARIADB.dt
                // again.
                DataTable dt_made_warehousing = zMARIADB.dt.Copy();
                foreach (DataRow dr in dt_made_warehousing.Rows)
                {
                    quantity = 0;
                    zMARIADB.command = String.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", dr["items_pkey"]);
                    zMARIADB.cmd_read();
                    // Reversal subtracts each movement's quantity from current stock. With stock
                    // at 10, a consumption row of -4 gives 10 - (-4) = 14. An item key no longer
                    // in t_items is skipped.
                    if (zMARIADB.dt.Rows.Count != 0)
                    {
                        quantity = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());
                        quantity += zX_TO_X.string_to_int32(dr["quantity"]) * (-1);
                        zMARIADB.command = String.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", dr["items_pkey"], zX_TO_X.chipher(quantity));
                        zMARIADB.cmd();
                    }
                }
                // After the stock is restored, the sheet's movement rows, header, lines, component
                // rows and serial rows are deleted under its key.
                zMARIADB.command = String.Format("DELETE FROM t_warehousing WHERE pkey_sheet='{0}';", r["pkey"]);
                zMARIADB.cmd();
                zMARIADB.command = String.Format("DELETE FROM t_made WHERE pkey='{0}';", r["pkey"]);
                zMARIADB.cmd();
                zMARIADB.command = String.Format("DELETE FROM t_made_list WHERE made_pkey='{0}';", r["pkey"]);
                zMARIADB.cmd();
                zMARIADB.command = String.Format("DELETE FROM t_made_detail WHERE made_pkey='{0}';", r["pkey"]);
                zMARIADB.cmd();

                zMARIADB.command = String.Format("DELETE FROM t_serial WHERE sheet='{0}';", r["pkey"]);
                zMARIADB.cmd();
            }
            zMARIADB.commit();

            // After reloading, the Normal branch of dlv_SelectRow refreshes the header fields.
            // dlv_SelectOld then reselects by row index, so the same index may now point at a
            // different sheet.
            zzDB.Load_Made();
            tabControl_Data();
            tabControl_Data_Items();

            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_ok_Click(object sender, EventArgs e)
        {
            if (!bt_ok.Visible) return;
            // Moving focus to the button first ends any cell edit in progress in fdl1, so its
            // value is committed before the rows are read.
            bt_ok.Focus();

            string pkey = ztb_pkey.T;
            string pkey_org = ztb_pkey_org.T;
            string name = "";

            // A sheet needs at least one line, and every line quantity must parse above zero. With
            // quantities "3" and "0" the loop stops at the second row and saving is refused.
            if (zzData.dt_made_list.Rows.Count == 0) { ztb_search_items._Error = true; zMSG.Warning("선택된 품목이 없습니다. 품목을 선택하세요!", zzGlobal.sys_time()); ztb_search_items.Focus(); return; }
            bool b_quantity = false;
            foreach (DataRow r in zzData.dt_made_list.Rows)
                if (!(zX_TO_X.string_to_int32(r["quantity"]) > 0)) { b_quantity = true; break; }
            if (b_quantity) { zMSG.Warning("수량을 확인하세요!", zzGlobal.sys_time()); fdl1.Focus(); return; }

            // Summary name for the header: one line gives its name, and with three lines named
            // first "Pump" it becomes "'Pump' 외 2건". The quotes are added before string_to_db
            // processes the text.
            if (zzData.dt_made_list.Rows.Count == 1) name = zX_TO_X.string_to_db(zzData.dt_made_list.Rows[0]["name"]);
            else name = zX_TO_X.string_to_db("'" + zzData.dt_made_list.Rows[0]["name"].ToString() + "'") + " 외 " + (zzData.dt_made_list.Rows.Count - 1).ToString() + "건";

            if (now_mode == zENUM.MODE.New)
            {
                // The server key replaces the local preview from dtp_date_ValueChanged. An empty
                // result from Update_Sheet_Pkey aborts before any transaction is opened.
                ztb_pkey.T = pkey = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                if (zzDB.Update_Sheet_Pkey(pkey) == "") return;
                zMARIADB.transaction();
                // Values follow the t_made column order: key, document date, blank status, start
                // date, completion date, summary name, blank price, person, memo, item text, then
                // the serial flag as bool text. Blank pickers are written as "".
                zMARIADB.command = String.Format("INSERT INTO t_made VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}');", 
                                pkey,                               //pkey
                                dtp_date.Value.ToString("yyyy-MM-dd"),   // 작성일
                                "",                                 //상태
                                dtp_stx.CustomFormat == " " ? "" : dtp_stx.Value.ToString("yyyy-MM-dd"),
                                dtp_etx.CustomFormat == " " ? "" : dtp_etx.Value.ToString("yyyy-MM-dd"),
                                name,                               //품명 생산품명 
                                "",                                 //금액
                                ztb_user_name.Tdb,                  //담당자
                                ztb_memo.Tdb,                       //메모
                                ztb_items_txt.Tdb,                  //txt
                                chk_serial.Checked);// 일련번호 자동생성여부
                zMARIADB.cmd();
            }
            else
            {
                // A new server key is fetched only when the date change made ztb_pkey.T differ
                // from ztb_pkey_org.T. The UPDATE matches on pkey_org, so the header row can
                // change its key.
                if (ztb_pkey.T != ztb_pkey_org.T)
                {
                    ztb_pkey.T = pkey = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                    if (zzDB.Update_Sheet_Pkey(pkey) == "") return;
                }
                zMARIADB.transaction();
                zMARIADB.command = "update t_made set ";
                zMARIADB.command += String.Format("pkey='{0}',", pkey);
                zMARIADB.command += String.Format("pkey_date='{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += String.Format("pkey_status='{0}',",    "");
                zMARIADB.command += String.Format("start_date='{0}',", dtp_stx.CustomFormat == " " ? "" : dtp_stx.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += String.Format("completion_date='{0}',", dtp_etx.CustomFormat == " " ? "" : dtp_etx.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += String.Format("name='{0}',", name);
                zMARIADB.command += String.Format("price='{0}',",        "");
                zMARIADB.command += String.Format("user_name='{0}',", ztb_user_name.Tdb);
                zMARIADB.command += String.Format("memo='{0}',", ztb_memo.Tdb);
                zMARIADB.command += String.Format("txt='{0}'", "");
                zMARIADB.command += String.Format(",auto_serial='{0}'", chk_serial.Checked); // 일련번호 자동생성여부
                zMARIADB.command += String.Format(" where pkey='{0}';", pkey_org);
                zMARIADB.cmd();

                // Both deletes use the old key and go in one cmd call. The lines are re-inserted
                // under the possibly new key below, so a re-keyed sheet takes its lines with it.
                zMARIADB.command  = String.Format("DELETE FROM t_made_list WHERE made_pkey='{0}';", pkey_org);
                zMARIADB.command += String.Format("DELETE FROM t_made_detail WHERE made_pkey='{0}';", pkey_org);
                zMARIADB.cmd();
            }

            {
                // Line numbers start at 1 and follow the current row order in dt_made_list, so the
                // Up/Down reordering is what gets stored.
                int num = 1;
                zMARIADB.command = "";
                foreach (DataRow r in zzData.dt_made_list.Rows)
                {
                    zMARIADB.command += "INSERT INTO t_made_list VALUES (";
                    zMARIADB.command += String.Format("'{0}',", pkey);
                    zMARIADB.command += String.Format("'{0}',", num);
                    zMARIADB.command += String.Format("'{0}',", r["items_pkey"]);
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["name"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["standard"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["part_name"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["vender"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["unit"]));
                    zMARIADB.command += String.Format("'{0}',", r["quantity"]);
                    zMARIADB.command += String.Format("'{0}',", r["price"]);
                    zMARIADB.command += String.Format("'{0}',", r["total_price"]);
                    zMARIADB.command += String.Format("'{0}'", "");
                    zMARIADB.command += ");";
                    num++;
                }
                // All list inserts go as one batched command, and saved records whether that batch
                // succeeded.
                bool saved = zMARIADB.cmd();

                // Component rows are batched the same way. When dt_made_detail is empty the
                // command stays "" and saved keeps the list result alone.
                num = 1;
                zMARIADB.command = "";
                foreach (DataRow r in zzData.dt_made_detail.Rows)
                {
                    zMARIADB.command += "INSERT INTO t_made_detail VALUES (";
                    zMARIADB.command += String.Format("'{0}',", pkey);
                    zMARIADB.command += String.Format("'{0}',", num);
                    zMARIADB.command += String.Format("'{0}',", r["items_pkey"]);
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["name"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["standard"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["part_name"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["vender"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["unit"]));
                    zMARIADB.command += String.Format("'{0}',", r["quantity"]);
                    zMARIADB.command += String.Format("'{0}',", r["price"]);
                    zMARIADB.command += String.Format("'{0}',", r["total_price"]);
                    zMARIADB.command += String.Format("'{0}',", r["now_quantity"]);
                    zMARIADB.command += String.Format("'{0}'", r["lack_quantity"]);
                    zMARIADB.command += ");";
                    num++;
                }
                if (zMARIADB.command != "") saved &= zMARIADB.cmd();

                // An order whose lines were not all written is rolled back whole, its old lines with it.
                if (!saved)
                {
                    zMARIADB.rollbak();
                    zMSG.Warning("실패!", zzGlobal.sys_time());
                    return;
                }
                zMARIADB.commit();
            }

            // Runs after the commit, in its own transaction. It reverses movements filed under
            // ztb_pkey_org.T (empty for a new sheet, which ztb_txt_clear blanked) and writes new
            // ones under ztb_pkey.T.
            update_quantity();

            // b is true when the completion date picker shows a date.
            bool b = dtp_etx.CustomFormat == " " ? false : true;

            // 일련번호 자동생성인 경우
            zMARIADB.command = String.Format("DELETE FROM t_serial WHERE sheet='{0}';", pkey_org);
            // Old serial rows are deleted only in Modify; in New the old key is empty. Serials are
            // then regenerated from the current lines whenever the sheet is complete and
            // auto-serial is checked.
            if (now_mode == zENUM.MODE.Modify) zMARIADB.cmd();
            if (b && chk_serial.Checked)
            {
                string items_pkey = "";
                string name_1 = "";
                string standard = "";
                string part_name = "";
                string vender = "";
                int quantity = 0;
                foreach (DataRow r in zzData.dt_made_list.Rows)
                {
                    items_pkey  = r["items_pkey"].ToString();
                    name_1      = zX_TO_X.string_to_db(r["name"]);
                    standard    = zX_TO_X.string_to_db(r["standard"]);
                    part_name   = zX_TO_X.string_to_db(r["part_name"]);
                    vender      = zX_TO_X.string_to_db(r["vender"]);
                    quantity    = zX_TO_X.string_to_int32(r["quantity"]);

                    // One Insert_Serial call per line, passing that line's quantity, the "made"
                    // tag, the new sheet key, and the document and completion dates.
                    zzDB.Insert_Serial(items_pkey, name_1, standard, part_name, vender, "", "made", ztb_pkey.T, dtp_date.Value, dtp_etx.Value, quantity);
                }
            }

            if (now_mode == zENUM.MODE.New) zMSG.Information(String.Format("'{0}' 등록!", pkey), zzGlobal.sys_time());
            if (now_mode == zENUM.MODE.Modify) zMSG.Information(String.Format("'{0}' 저장!", pkey), zzGlobal.sys_time());
            // The mode is reset before the reload, so dlv_SelectRow takes the Normal branch and
            // shows the saved sheet as read back from the database tables.
            now_mode = zENUM.MODE.Normal;

            zzDB.Load_Made();
            tabControl_Data();
            tabControl_Data_Items();

            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_cancel_Click(object o, EventArgs e)
        {
            if (!bt_cancel.Visible) return;
            // Back in Normal, dlv_SelectRow replaces dt_made_list and dt_made_detail with the
            // stored rows of the selected sheet, which discards all unsaved edits.
            now_mode = zENUM.MODE.Normal;
            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            // Closing removes this form's page from the shared main tab control and repaints the
            // tab strip area.
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_made); // 20210819
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);   // 20210819
        }

        private void zbt_up_Click(object sender, EventArgs e)
        {
            // Both checks are needed because the keypad + and - keys call this directly, and the
            // buttons are enabled only in edit mode.
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;
            // Moving a line changes the 1-based sequence that zbt_ok_Click gives each line.
            zDLV.dlv_ItemUp(fdl1);
            fdl1.Focus();
        }

        private void zbt_dn_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;
            zDLV.dlv_ItemDown(fdl1);
            fdl1.Focus();
        }

        private void zbt_del_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            // Removes the selected production lines after confirmation. detail_update then
            // rebuilds the component needs from the lines that remain.
            DataTable dt = zDLV.dlv_Selected(fdl1);
            if (dt == null) return;
            if (dt.Rows.Count == 1)
            {
                if (!zMSG.Warning_YesNo(String.Format("'[{0}] {1}'를 삭제?", dt.Rows[0]["items_pkey"], dt.Rows[0]["name"]), zzGlobal.sys_time())) return;
            }
            else
            {
                if (!zMSG.Warning_YesNo(String.Format("'[{0}] {1}' 외 {2}건 삭제?", dt.Rows[0]["items_pkey"], dt.Rows[0]["name"], dt.Rows.Count - 1), zzGlobal.sys_time())) return;
            }
            zDLV.dlv_Selected_Delete(fdl1);
            detail_update();

            fdl1.Focus();
        }

        private void zbt_items_add_Click(object o, EventArgs e)
        {
            // The item list and visible button are required because double-click and Enter on the
            // item list also call this handler.
            if (dlv_sel_items == null) return;
            if (!bt_items_add.Visible) return;

            DataTable dt_sel_items = zDLV.dlv_Selected(dlv_sel_items);
            if (dt_sel_items == null) return;

            bool dup = false;
            string dup_name = "";
            foreach (DataRow r in dt_sel_items.Rows)
            {
                // Each new line is an array as wide as dt_made_list. Slots 0 to 3 are
                // placeholders, slot 4 the item key, slots 5 to 9 are copied from the item, and
                // slot 13 is blank.
                object[] col = new object[zzData.dt_made_list.Columns.Count];
                col[0] = "";
                col[1] = "";
                col[2] = "";
                col[3] = 0;
                col[4] = r["pkey"];
                col[5] = r["name"];
                col[6] = r["standard"];
                col[7] = r["part_name"];
                col[8] = r["vender"];
                col[9] = r["unit"];
                // A new line starts with quantity 1 at the item's purchase price. With a purchase
                // price of 1200 the total is 1 × 1200, formatted through chipher with 2 as its
                // second argument.
                col[10] = "1";
                col[11] = zX_TO_X.chipher(r["purchase"], 2);
                col[12] = zX_TO_X.chipher(zX_TO_X.string_to_int32(col[10]) * zX_TO_X.string_to_double(col[11]), 2);
                col[13] = "";

                // An item already listed by key is not added again; its name is collected for one
                // warning, and the other selected items are still added.
                DataRow[] dr = zzData.dt_made_list.Select(String.Format("items_pkey='{0}'", r["pkey"]));
                if (dr.Length == 0)
                {
                    zzData.dt_made_list.Rows.Add(col);
                }
                else
                {
                    if (dup) dup_name += "\n";
                    dup = true;
                    dup_name += string.Format("'[{0}] {1}'", r["pkey"], r["name"]);
                }
            }
            // The source is rebound so the view shows the added rows, then the component needs are
            // rebuilt for the new list.
            fdl1.DataSource = zzData.dt_made_list;
            detail_update();
            if (dup) zMSG.Warning(String.Format("리스트 중복!\n--------------------\n{0}", dup_name), zzGlobal.sys_time());
            dlv_sel_items.Focus();
        }

        private void dtp_date_ValueChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (dlv_sel_items == null) return;

            // In Normal this returns at once, so dlv_SelectRow can load a sheet's date without
            // touching its key.
            if (now_mode == zENUM.MODE.Normal) return;
            if (now_mode == zENUM.MODE.New)
                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
            else
            {
                // In Modify the date is written as "yyyy/MM/dd" and compared with the original
                // key's text before its first '-'. If they match, the original key is restored; if
                // not, a local preview key is built. That difference is what makes zbt_ok_Click
                // fetch a new server key.
                if (String.Format("{0}/{1}/{2}", dtp_date.Value.ToString("yyyy"), dtp_date.Value.ToString("MM"), dtp_date.Value.ToString("dd")) == ztb_pkey_org.T.Split('-')[0])
                {
                    ztb_pkey.T = ztb_pkey_org.T;
                }
                else
                {
                    ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
                }
            }
        }

        private void zbt_print_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (!bt_print.Visible) return;
            // Printing needs a selected sheet, a visible print button and a loaded
            // zzData.dt_mrp_list.
            if (zzData.dt_mrp_list == null) return;

            bt_print.Focus();

            DataTable sel_dt = zDLV.dlv_Selected(dlv_sel);
            if (sel_dt == null) return;

            frmPrint fp = new frmPrint();
            // frmPrint chooses the output; Cancel stops before any report is built.
            if (fp.ShowDialog() == DialogResult.Cancel) return;

            DataTable[] dt_order_list = null;
            DataTable   dt_order_pkey = null;

            #region 레포팅

            if (dt_order_list == null) return;
            int count = dt_order_list.Length;

            // The report layout is chosen by file name from the group count, e.g. three groups
            // load mrp_doc3.rdlc, so more than ten groups has no layout.
            if (count > 10)
            {   // rdlc는 리포트 효율성을 위해 최대 10개로 제한함.
                zMSG.Warning("발주처가 10개를 초과하였습니다.", zzGlobal.sys_time());
                return;
            }

            ReportViewer rv = new ReportViewer();
            zRDLC.Init(rv, fp.printer_name, String.Format("./RDLC/mrp_doc{0}.rdlc", count));

            // Table 0 holds the full requirement list and tables 1..count hold one group each, all
            // with the same ten columns cloned from table 0.
            DataTable[] dt = new DataTable[count + 1];
            dt[0] = new DataTable();
            dt[0].Columns.Add("idx");
            dt[0].Columns.Add("pkey");
            dt[0].Columns.Add("name");
            dt[0].Columns.Add("standard");
            dt[0].Columns.Add("vender");
            dt[0].Columns.Add("quantity");
            dt[0].Columns.Add("price");
            dt[0].Columns.Add("total_price");
            dt[0].Columns.Add("now_quantity");
            dt[0].Columns.Add("lack_quantity");
            for (int i = 1; i < dt.Length; i++) dt[i] = dt[0].Clone();

            int idx = 0;
            double total = 0;

            idx = 0;
            total = 0;
            foreach (DataRow mr in zzData.dt_mrp_list.Rows)
            {
                // Row numbers start at 1. The total is summed from total_price even when the price
                // columns are printed blank.
                object[] row = new object[10];
                row[0] = idx += 1;
                row[1] = mr["items_pkey"];
                row[2] = mr["name"];
                row[3] = mr["standard"];
                row[4] = mr["vender"];
                row[5] = mr["quantity"];    // quantity 필요량
                row[6] = mr["price"];       // price 구매단가
                row[7] = mr["total_price"]; // total_price 총구매액
                row[8] = "";
                row[9] = "";

                // When part names are requested, a non-empty part name is appended on a new line
                // after a ⓟ marker; when prices are not requested, unit and total price print as
                // blank.
                if (chk_part_name.Checked) { if (mr["part_name"].ToString().Length != 0) row[2] += "\n ⓟ " + mr["part_name"].ToString(); }
                if (!chk_price.Checked) { row[6] = ""; row[7] = ""; }

                dt[0].Rows.Add(row);
                total += zX_TO_X.string_to_double(mr["total_price"]);
            }

            int[] vd_idx = new int[count];              // 발주처 인덱스
            double[] vd_total = new double[count];      // 발주처 총액
            for (int j = 0; j < dt_order_list.Length; j++)
            {
                vd_idx[j] = 0;
                vd_total[j] = 0;
                foreach (DataRow mr in dt_order_list[j].Rows)
                {
                    object[] row = new object[10];
                    row[0] = vd_idx[j] += 1;
                    row[1] = mr["items_pkey"];
                    row[2] = mr["name"];
                    row[3] = mr["standard"];
                    row[4] = mr["vender"];
                    row[5] = mr["quantity"];    // quantity 필요량
                    row[6] = mr["price"];       // price 구매단가
                    row[7] = mr["total_price"]; // total_price 총구매액
                    row[8] = mr["now_quantity"];
                    row[9] = mr["lack_quantity"];

                    if (chk_part_name.Checked) { if (mr["part_name"].ToString().Length != 0) row[2] += "\n ⓟ " + mr["part_name"].ToString(); }
                    if (!chk_price.Checked) { row[6] = ""; row[7] = ""; }
                    // A zero shortage is printed as an empty cell rather than 0.
                    if (zX_TO_X.string_to_int32(row[9]) == 0) row[9] = "";

                    dt[j + 1].Rows.Add(row);
                    vd_total[j] += zX_TO_X.string_to_double(mr["total_price"]);
                }
            }

            // Data sources are named DataSet1 to DataSet{count+1} in table order, so DataSet1 is
            // the full list.
            ReportDataSource[] rds = new ReportDataSource[dt.Length];
            for (int i = 0; i < rds.Length; i++)
            {
                rds[i] = new ReportDataSource(string.Format("DataSet{0}", i + 1), dt[i]);
                rv.LocalReport.DataSources.Add(rds[i]);
            }

            DataRow rs = sel_dt.Rows[0];
            ReportParameterCollection rpc = new ReportParameterCollection();
            rpc.Add(new ReportParameter("pkey", rs["pkey"].ToString()));
            rpc.Add(new ReportParameter("date",     rs["pkey_date"].ToString())); // 생산 작성일.
            rpc.Add(new ReportParameter("name",     rs["user_name"].ToString())); // 생산 담당자.
            rpc.Add(new ReportParameter("memo",     rs["memo"].ToString())); // 생산 메모
            rpc.Add(new ReportParameter("proof", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + zzGlobal.dr_user["name"]?.ToString() + "]"));
            // Group headings c1..cN read "(key) name" from the matching row of dt_order_pkey.
            for (int i = 0; i < count; i++) rpc.Add(new ReportParameter(String.Format("c{0}", i + 1), "(" + dt_order_pkey.Rows[i]["pkey"].ToString() + ") " + dt_order_pkey.Rows[i]["name"].ToString()));
            if (zzGlobal.img_logo) rpc.Add(new ReportParameter("url_logo", "file://" + new FileInfo("./IMG/logo.png").FullName));
            else rpc.Add(new ReportParameter("url_logo", "file://" + new FileInfo("./IMG/null.png").FullName));
            // Total parameters are always supplied and are blank when prices are hidden, so the
            // report gets the same parameter set either way.
            if (chk_price.Checked)
            {
                rpc.Add(new ReportParameter("list_total_price", zX_TO_X.chipher(total, 2)));
                for (int i = 0; i < count; i++) rpc.Add(new ReportParameter(String.Format("c{0}_total", i + 1), zX_TO_X.chipher(vd_total[i], 2)));
            }
            else
            {
                rpc.Add(new ReportParameter("list_total_price", ""));
                for (int i = 0; i < count; i++) rpc.Add(new ReportParameter(String.Format("c{0}_total", i + 1), ""));
            }
            rv.LocalReport.SetParameters(rpc);

            rv.RefreshReport();

            // printer_idx 0 saves a PDF named after the sheet key with slashes removed, 1 does
            // nothing further, and any other value prints with a (-10, 0) offset.
            if (fp.printer_idx == 0)
            {
                String AppName = string.Format("{0}({1})", "소요량산출", ztb_pkey.T.Replace("/", ""));
                string dialog_save = zRDLC.Save_PDF_Dialog(AppName);
                if (dialog_save == null) return;
                zRDLC.Save_PDF(rv, dialog_save);
            }
            else if (fp.printer_idx == 1)
            {
                return;
            }
            else
            {
                zRDLC.Print(rv, new Point(-10, 0));
            }

            #endregion
        }

        private void zbt_made_Click(object o, EventArgs e)
        {
            if (!bt_made.Visible) return;

            // The short Delete mode only records the browse position for dlv_SelectOld; the header
            // fields already hold the selected sheet.
            now_mode = zENUM.MODE.Delete;
            dlv_SelectRow();
            now_mode = zENUM.MODE.Normal;

            String pkey = ztb_pkey.T;
            String pkey_org = ztb_pkey_org.T;

            Boolean b = dtp_etx.CustomFormat == " " ? false : true;

            // Nothing happens without a loaded sheet key, and a sheet whose completion date is
            // already shown gets only a warning.
            if (pkey.Length == 0) return;
            if (b)
            {
                zMSG.Warning("이미 '생산완료' 처리가 되었습니다.", zzGlobal.sys_time());
            }
            else if (zMSG.Information_YesNo("[생산완료]를 진행하시겠습니까?", zzGlobal.sys_time()))
            {
                // The picker must show a date before update_quantity runs, because that method
                // reads dtp_etx.CustomFormat to decide whether to write the product receipt rows
                // and which date to stamp on them.
                dtp_etx.CustomFormat = "";
                dtp_etx.Value = DateTime.Now;
                update_quantity();

                // The completion date is written to the header with today's date, the same day
                // just put into dtp_etx.
                zMARIADB.command = String.Format("UPDATE t_made SET completion_date='{1}' WHERE pkey='{0}';", pkey, DateTime.Now.ToString("yyyy-MM-dd"));
                zMARIADB.cmd();

                // 일련번호 자동생성인 경우
                zMARIADB.command = String.Format("DELETE FROM t_serial WHERE sheet='{0}';", pkey_org);
                zMARIADB.cmd();
                // chk_serial holds the sheet's stored auto_serial flag, loaded by dlv_SelectRow,
                // so serials are regenerated only for sheets saved with it on.
                if (chk_serial.Checked)
                {
                    string items_pkey = "";
                    string name = "";
                    string standard = "";
                    string part_name = "";
                    string vender = "";
                    int quantity = 0;
                    foreach (DataRow r in zzData.dt_made_list.Rows)
                    {
                        items_pkey  = r["items_pkey"].ToString();
                        name        = zX_TO_X.string_to_db(r["name"]);
                        standard    = zX_TO_X.string_to_db(r["standard"]);
                        part_name   = zX_TO_X.string_to_db(r["part_name"]);
                        vender      = zX_TO_X.string_to_db(r["vender"]);
                        quantity    = zX_TO_X.string_to_int32(r["quantity"]);

                        zzDB.Insert_Serial(items_pkey, name, standard, part_name, vender, "", "made", ztb_pkey.T, dtp_date.Value, dtp_etx.Value, quantity);
                    }
                }

                zzDB.Load_Made();
                tabControl_Data();
                tabControl_Data_Items();
            }

            dlv_SelectRow();
            dlv_SelectOld();
        }

        /// <summary>
        /// 수량 (+)
        /// </summary>
        public void update_quantity()
        {
            // Rebuilds a sheet's stock movements in one transaction. Every movement under the old
            // key is reversed and deleted, then a negative row is written for each component and,
            // once the sheet is complete, a positive row for each product. Example: a component
            // needing 6 with stock 20 leaves 14, and 2 finished products with stock 5 make 7.
            // Running it again first brings these back to 20 and 5, so repeated saves do not pile
            // up.
            String pkey = ztb_pkey.T;
            String pkey_org = ztb_pkey_org.T;

            Boolean b = dtp_etx.CustomFormat == " " ? false : true;
            int quantity = 0;
            zMARIADB.transaction();
            
            // 기존 재고 (+)
            zMARIADB.command = String.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", pkey_org);
            zMARIADB.cmd_read();
            // A copy is kept for the same reason as in zbt_delete_Click: the stock reads inside
            // the loop reuse zMARIADB.dt.
            DataTable dt_made_warehousing = zMARIADB.dt.Copy();
            foreach (DataRow r in dt_made_warehousing.Rows)
            {
                quantity = 0;
                zMARIADB.command = String.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", r["items_pkey"]);
                zMARIADB.cmd_read();
                if (zMARIADB.dt.Rows.Count != 0)
                {
                    quantity = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());
                    quantity += zX_TO_X.string_to_int32(r["quantity"]) * (-1);
                    zMARIADB.command = String.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", r["items_pkey"], zX_TO_X.chipher(quantity));
                    zMARIADB.cmd();
                }
            }
            // Once reversed, the old rows go, so the inserts below replace them rather than adding
            // to them.
            zMARIADB.command = String.Format("DELETE FROM t_warehousing WHERE pkey_sheet='{0}';", pkey_org);
            zMARIADB.cmd();
            
            // Component rows are written whether or not the sheet is complete. dt_made_detail must
            // already match the lines, which detail_update ensures.
            foreach (DataRow r in zzData.dt_made_detail.Rows)
            {
                zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";
                // Movements are dated with the completion date when one is shown, otherwise with
                // the document date.
                zMARIADB.command += String.Format("'{0}',", dtp_etx.CustomFormat == " " ? dtp_date.Value.ToString("yyyy-MM-dd") : dtp_etx.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += String.Format("'{0}',", "1");
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzGlobal.dr_my_company["pkey"]));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzGlobal.dr_my_company["name"]));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["items_pkey"]));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["name"]));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["standard"]));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["part_name"]));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["vender"]));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["unit"]));
                // Quantity, unit price and total are negated for component rows. These rows carry
                // "1" in the third column and the own company's key and name.
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(zX_TO_X.string_to_int32(r["quantity"]) * -1));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(zX_TO_X.string_to_double(r["price"]) * -1, 2));
                zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(zX_TO_X.string_to_double(r["total_price"]) * -1, 2));
                zMARIADB.command += String.Format("'{0}',", "");
                    zMARIADB.command += String.Format("'{0}',", ztb_user_name.Tdb);
                    zMARIADB.command += String.Format("'{0}',", "made");
                    zMARIADB.command += String.Format("'{0}',", pkey);
                    zMARIADB.command += String.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += String.Format("'{0}',", "");
                zMARIADB.command += String.Format("'{0}'", "");
                zMARIADB.command += ");";
                zMARIADB.cmd();

                quantity = 0;
                zMARIADB.command = String.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", r["items_pkey"]);
                zMARIADB.cmd_read();
                if (zMARIADB.dt.Rows.Count != 0)
                {
                    quantity = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());
                    // Stock is read fresh for each row inside the transaction and reduced by the
                    // component need. An item missing from t_items gets the movement row but no
                    // stock change.
                    quantity += zX_TO_X.string_to_int32(r["quantity"]) * (-1);
                    zMARIADB.command = String.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", r["items_pkey"], zX_TO_X.chipher(quantity));
                    zMARIADB.cmd();
                }
            }
            
            // 생산완료
            if (b)
            {
                // Product receipts are written only for a completed sheet. They carry "0" in the
                // third column, a blank company key, positive amounts and the line's memo.
                foreach (DataRow r in zzData.dt_made_list.Rows)
                {
                    zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";
                    zMARIADB.command += String.Format("'{0}',", dtp_etx.CustomFormat == " " ? dtp_date.Value.ToString("yyyy-MM-dd") : dtp_etx.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("'{0}',", "0");
                    zMARIADB.command += String.Format("'{0}',", "");
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzGlobal.dr_my_company["name"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["items_pkey"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["name"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["standard"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["part_name"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["vender"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["unit"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(r["quantity"]));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(r["price"], 2));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(r["total_price"], 2));
                    zMARIADB.command += String.Format("'{0}',", "");
                    zMARIADB.command += String.Format("'{0}',", ztb_user_name.Tdb);
                    zMARIADB.command += String.Format("'{0}',", "made");
                    zMARIADB.command += String.Format("'{0}',", pkey);
                    zMARIADB.command += String.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(r["memo"]));
                    zMARIADB.command += String.Format("'{0}'", "");
                    zMARIADB.command += ");";
                    zMARIADB.cmd();

                    quantity = 0;
                    zMARIADB.command = String.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", r["items_pkey"]);
                    zMARIADB.cmd_read();
                    if (zMARIADB.dt.Rows.Count != 0)
                    {
                        quantity = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());
                        // Unlike the component rows, product stock is increased by the line
                        // quantity.
                        quantity += zX_TO_X.string_to_int32(r["quantity"]);
                        zMARIADB.command = String.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", r["items_pkey"], zX_TO_X.chipher(quantity));
                        zMARIADB.cmd();
                    }
                }
            }
            zMARIADB.commit();
        }
        #endregion

        #region dgv 컨트롤 사항
        public void dlv_Init(FastDataListView[] dlv)
        {
            // Configures the sheet list views. A view without a DataSource ends the whole loop,
            // not just that view.
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null) return;
                dlv[i].Visible = false;

                // Visible columns are the row number, key, summary name, completion date and memo.
                // Columns 0, 3, 4, 7, 8 and from 10 on are hidden.
                zDLV.dlv_Init(dlv[i]);
                zDLV.col_Init(dlv[i], 0, "", 0);
                zDLV.col_Init(dlv[i], 1, "", 45);
                zDLV.col_Init(dlv[i], 2, "문서번호", 120);
                zDLV.col_Init(dlv[i], 3, false);
                zDLV.col_Init(dlv[i], 4, false);
                zDLV.col_Init(dlv[i], 5, "내용", 350);
                zDLV.col_Init(dlv[i], 6, "완료일", 90);
                zDLV.col_Init(dlv[i], 7, false);
                zDLV.col_Init(dlv[i], 8, false);
                zDLV.col_Init(dlv[i], 9, "     메모", 300);
                dlv[i].AllColumns[11].HeaderTextAlign = HorizontalAlignment.Left;

                for (int k = 10; k < zDLV.dlv_ColumnsCount(dlv[i]); k++)
                    dlv[i].AllColumns[k].IsVisible = false;

                // Handlers are attached each time this runs. tabControl_Data calls it only right
                // after it has created new view objects, so each view gets one set.
                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(this.dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(this.dlv_SelectionChanged);
                dlv[i].MouseDoubleClick += new MouseEventHandler(this.dlv_MouseDoubleClick);
                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }

        public void dlv_Init_Items(FastDataListView[] dlv)
        {
            // Same pattern as dlv_Init for the item tabs. For every tab but the last, column 3 is
            // set again with a trailing false.
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null) return;
                dlv[i].Visible = false;

                zDLV.dlv_Init(dlv[i]);
                zDLV.col_Init(dlv[i], 0, "", 0);
                zDLV.col_Init(dlv[i], 1, "", 45);
                zDLV.col_Init(dlv[i], 2, "품목코드", 70);
                zDLV.col_Init(dlv[i], 3, "구분", 75);
                if (i < dlv.Length - 1) zDLV.col_Init(dlv[i], 3, "구분", 75, false);
                zDLV.col_Init(dlv[i], 4, "품목명", 300);
                zDLV.col_Init(dlv[i], 5, "규격", 150);
                zDLV.col_Init(dlv[i], 6, "제조사", 120);
                zDLV.col_Init(dlv[i], 7, "수량", 65);
                zDLV.col_Init(dlv[i], 8, "매입가", 85);
                zDLV.col_Init(dlv[i], 9, "판매가", 85);
                zDLV.col_Init(dlv[i], 10, false);
                zDLV.col_Init(dlv[i], 11, "     메모", 300);
                dlv[i].AllColumns[11].HeaderTextAlign = HorizontalAlignment.Left;

                for (int k = 12; k < zDLV.dlv_ColumnsCount(dlv[i]); k++)
                    dlv[i].AllColumns[k].IsVisible = false;

                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(this.dlv_items_SelectionChanged);
                // Double-clicking an item row adds the selection to the production list, like the
                // add button.
                dlv[i].MouseDoubleClick += new MouseEventHandler(this.dlv_items_MouseDoubleClick);
                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }

        public void dlv_Init_List(FastDataListView dlv)
        {
            // 문서 리스트
            if (zzData.dt_made_list == null) return;
            dlv.DataSource = zzData.dt_made_list;
            dlv.Visible = false;

            zDLV.dlv_Init(dlv);
            zDLV.col_Init(dlv, 0, "", 0);
            zDLV.col_Init(dlv, 1, "", 25);
            zDLV.col_Init(dlv, 2, false);
            zDLV.col_Init(dlv, 3, false);
            zDLV.col_Init(dlv, 4, "품목코드", 70);
            zDLV.col_Init(dlv, 5, "품목명", 250);
            zDLV.col_Init(dlv, 6, "규격", 120);
            zDLV.col_Init(dlv, 7, false);
            zDLV.col_Init(dlv, 8, "제조사", 80);
            zDLV.col_Init(dlv, 9, false);
            // Quantity (column 10) is the only column set up with the two extra true flags; the
            // quantity cell is the one fdl1_FormatCell colors and fdl1_CellEditFinished reacts to.
            zDLV.col_Init(dlv, 10, "수량", 65, true, true);
            zDLV.col_Init(dlv, 11, "단가", 85);
            zDLV.col_Init(dlv, 12, "총액", 90);
            zDLV.col_Init(dlv, 13, false);

            dlv.FormatCell += new EventHandler<FormatCellEventArgs>(fdl1_FormatCell);
            dlv.CellEditFinished += new CellEditEventHandler(this.fdl1_CellEditFinished);
            dlv.MouseDoubleClick += new MouseEventHandler(this.fdl1_MouseDoubleClick);
            dlv.RebuildColumns();
            zDLV.dlv_Selected_Clear(dlv);

            dlv.Visible = true;
        }

        public void dlv_Init_Detail(FastDataListView fd)
        {
            // 소요량 산출
            if (zzData.dt_made_detail == null) return;
            fd.DataSource = zzData.dt_made_detail;
            zDLV.dlv_Init(fd);
            fd.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            fd.CellEditActivation = ObjectListView.CellEditActivateMode.None;

            for (int i = 0; i < zDLV.dlv_ColumnsCount(fd); i++)
            {
                fd.AllColumns[i].HeaderTextAlign = HorizontalAlignment.Center;
                fd.AllColumns[i].TextAlign = HorizontalAlignment.Left;

                fd.AllColumns[i].HeaderForeColor = Color.MidnightBlue;
                fd.AllColumns[i].HeaderFont = new Font("맑은 고딕", (float)10.5, FontStyle.Bold);

                fd.AllColumns[i].AutoCompleteEditor = false;
            }

            fd.AllColumns[0].Text = "";             fd.AllColumns[0].Width = 0;     fd.AllColumns[0].MaximumWidth = 0;
            fd.AllColumns[1].Text = "";             fd.AllColumns[1].Width = 45;    fd.AllColumns[1].IsEditable = false;
            fd.AllColumns[2].IsVisible = false;
            fd.AllColumns[3].IsVisible = false;
            fd.AllColumns[4].Text = "품목코드";     fd.AllColumns[4].Width = 75;
            fd.AllColumns[5].Text = "품목명";       fd.AllColumns[5].Width = 180;
            fd.AllColumns[6].Text = "규격";         fd.AllColumns[6].Width = 100;
            fd.AllColumns[7].IsVisible = false;
            fd.AllColumns[8].Text = "제조사";       fd.AllColumns[8].Width = 100;
            fd.AllColumns[9].IsVisible = false;
            fd.AllColumns[10].Text = "수량";        fd.AllColumns[10].Width = 65;
            fd.AllColumns[11].Text = "단가";        fd.AllColumns[11].Width = 90;
            fd.AllColumns[12].Text = "총액";        fd.AllColumns[12].Width = 120;
            // Columns 13 and 14 show current stock and shortage, which detail_quantity_update
            // fills.
            fd.AllColumns[13].Text = "재고";        fd.AllColumns[13].Width = 65;
            fd.AllColumns[14].Text = "부족량";      fd.AllColumns[14].Width = 65;

            fd.FormatCell += new EventHandler<FormatCellEventArgs>(fdl3_FormatCell);
            fd.RebuildColumns();
            zDLV.dlv_Selected_Clear(fd);
        }

        public void dlv_SelectRow()
        {
            // Applies now_mode to the form. New clears everything, Modify unlocks the loaded
            // sheet, Normal reloads the selected sheet, and Delete does only the snapshot at the
            // end.
            if (dlv_sel == null) return;

            switch (now_mode)
            {
                case zENUM.MODE.New:
                    {
                        ztb_enable(true);
                        ztb_txt_clear();

                        // The shared tables are cleared in place and rebound, which leaves the
                        // views showing empty lists with the same schema.
                        zzData.dt_made_list.Clear();
                        fdl1.DataSource = zzData.dt_made_list;
                        zzData.dt_made_detail.Clear();
                        fdl3.DataSource = zzData.dt_made_detail;
                    }
                    break;

                case zENUM.MODE.Modify:
                    {
                        // Modify needs a loaded sheet; without a key the mode drops back to Normal
                        // and no snapshot is taken.
                        if (ztb_pkey.Text.Length == 0)
                        {
                            now_mode = zENUM.MODE.Normal;
                            break;
                        }

                        ztb_enable(true);
                    }
                    break;

                case zENUM.MODE.Normal:
                    {
                        ztb_enable(false);
                        ztb_txt_clear();

                        // With no sheet selected the fields stay cleared and both line tables are
                        // emptied.
                        DataTable dt = zDLV.dlv_Selected(dlv_sel);
                        if (dt == null)
                        {
                            zzData.dt_made_list.Clear();
                            fdl1.DataSource = zzData.dt_made_list;
                            zzData.dt_made_detail.Clear();
                            fdl3.DataSource = zzData.dt_made_detail;
                        }
                        else
                        {
                            DataRow rs = dt.Rows[0];
                            ztb_pkey_org.T = ztb_pkey.T = rs["pkey"].ToString();
                            // A date that does not parse comes back as zTIME.error_time, and the
                            // picker is then shown blank through the space marker.
                            dtp_date.Value = zTIME.string_to_datetime(rs["pkey_date"].ToString(), new string[] { "-" });
                            dtp_date.CustomFormat = dtp_date.Value == zTIME.error_time ? " " : "";
                            dtp_stx.Value = zTIME.string_to_datetime(rs["start_date"].ToString(), new string[] { "-" });
                            dtp_stx.CustomFormat = dtp_stx.Value == zTIME.error_time ? " " : "";
                            dtp_etx.Value = zTIME.string_to_datetime(rs["completion_date"].ToString(), new string[] { "-" });
                            dtp_etx.CustomFormat = dtp_etx.Value == zTIME.error_time ? " " : "";
                            ztb_name.T = rs["name"].ToString();
                            ztb_memo.T = rs["memo"].ToString();
                            ztb_user_name.T = rs["user_name"].ToString();

                            chk_serial.Checked = zX_TO_X.string_to_bool(rs["auto_serial"]); // 일련번호 자동생성

                            // dt_made_list is replaced by a copy of this sheet's stored lines.
                            // CopyToDataTable throws on an empty row array, so a sheet with no
                            // lines gets an empty clone with the same columns.
                            zzData.dt_made_list = zzData.t_made_list.Select(String.Format("made_pkey='{0}'", ztb_pkey.T)).Length == 0 ? zzData.t_made_list.Clone() : zzData.t_made_list.Select(String.Format("made_pkey='{0}'", ztb_pkey.T)).CopyToDataTable();
                            fdl1.DataSource = zzData.dt_made_list;
                            zzData.dt_made_detail = zzData.t_made_detail.Select(String.Format("made_pkey='{0}'", ztb_pkey.T)).Length == 0 ? zzData.t_made_detail.Clone() : zzData.t_made_detail.Select(String.Format("made_pkey='{0}'", ztb_pkey.T)).CopyToDataTable();
                            fdl3.DataSource = zzData.dt_made_detail;
                            // Stock and shortage are recomputed from the current t_items rather
                            // than taken from the stored detail rows.
                            detail_quantity_update();
                        }
                    }
                    break;
            }

            // Every non-Normal mode saves the browse position, including the short Delete mode
            // used by delete and completion.
            if (now_mode != zENUM.MODE.Normal)
            {
                gbox_search_txt = ztb_search.T;
                gbox_tab_idx = tabControl.SelectedIndex;
                // Only the first selected row index is kept, or -1 when nothing is selected.
                gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) != null ? zDLV.dlv_Selected_Indexes(dlv_sel)[0] : -1;
                gbox_dlv = dlv_sel;
            }
        }

        /// <summary>
        /// 신규, 수정, 삭제를 눌렀다가 취소 혹은 완료했을 때 이전 리모트 행을 선택함.
        /// </summary>
        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;
            // Putting the search text back also re-runs its filter through ztb_search_TextChanged
            // before the saved row index is selected again.
            ztb_search.T = gbox_search_txt;
            tabControl.SelectedIndex = gbox_tab_idx;
            zDLV.dlv_Select(gbox_dlv, gbox_row_idx);
            dlv_sel.Focus();
        }

        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            // A selection change loads a sheet only while browsing, so edits in progress are never
            // replaced by another sheet's data.
            if (now_mode != zENUM.MODE.Normal) return;
            dlv_SelectRow();
        }

        public void dlv_items_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            // Item previews are shown only in edit mode, where the picker is visible. With several
            // items selected, the first one is shown.
            if (now_mode == zENUM.MODE.Normal) return;

            DataRow[] r = zDLV.dlv_Selected_Sync(dlv_sel_items);
            if (r == null) return;
            ztb_items_txt.T = r[0]["txt"].ToString();
            thumbnail_load("items", r[0]["pkey"].ToString());
            items_image_pkey = r[0]["pkey"].ToString();
            items_image_name = r[0]["name"].ToString();
        }

        private void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
        }

        private void dlv_items_MouseDoubleClick(object sender, MouseEventArgs e) // items 추가
        {
            if (dlv_sel_items == null) return;
            zbt_items_add_Click(bt_items_add, null);
        }

        public void dlv_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Column 1 shows a 1-based row number. Columns 2 to 4 mark sheets with an empty
            // completion_date: the key cell turns pink, column 3 turns red, and column 4 reads
            // "진행중" in red.
            if (e.ColumnIndex == 1)
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else if (e.ColumnIndex == 2)
            {
                if (((DataRowView)e.Item.RowObject).Row["completion_date"].ToString() == "") e.SubItem.BackColor = Color.LightPink;
            }
            else if (e.ColumnIndex == 3)
            {
                if (((DataRowView)e.Item.RowObject).Row["completion_date"].ToString() == "") e.SubItem.ForeColor = Color.Red;
            }
            else if (e.ColumnIndex == 4)
            {
                if (((DataRowView)e.Item.RowObject).Row["completion_date"].ToString() == "")
                {
                    e.SubItem.Text = "진행중";
                    e.SubItem.ForeColor = Color.Red;
                }
            }
        }

        public static void fdl1_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Colors the quantity column light green; it is the column edited in place.
            if (e.ColumnIndex == 1)                              // 리스트 수 보여주기
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else if (e.Column.Name == "quantity")
            {
                e.SubItem.BackColor = Color.LightGreen;
            }
        }

        private void fdl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
        }

        private void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            // Only quantity edits matter, and all rows are recomputed, not just the edited one. A
            // quantity of 3 at price 1500.5 gives a total of 4501.5 before formatting through
            // chipher with 2.
            if (e.Column.Name != "quantity") return;
            if (zzData.dt_made_list == null) return;
            foreach (DataRow r in zzData.dt_made_list.Rows)
            {
                r["quantity"] = zX_TO_X.chipher(r["quantity"]);
                r["total_price"] = zX_TO_X.chipher(zX_TO_X.string_to_int32(r["quantity"]) * zX_TO_X.string_to_double(r["price"]), 2);
            }
            // The component needs depend on line quantities, so they are rebuilt after any
            // quantity edit.
            detail_update();
        }

        public static void fdl3_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)                              // 리스트 수 보여주기
            {
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
            }
            else if (e.Column.Name == "lack_quantity")
            {
                // Any shortage other than "0" or empty is shown in red.
                if (e.SubItem.Text != "0" && e.SubItem.Text != "") e.SubItem.ForeColor = Color.Red;
            }
        }

        public void detail_update()
        {
            // Rebuilds all component needs from scratch. Each line's item is looked up in t_bom by
            // bom_pkey in idx order, each component's need is the line quantity times the BOM
            // quantity, and needs for the same component key are summed. Example: product A ×2
            // with C ×3 gives 6, and product B ×1 with C ×4 adds 4, so C needs 10.
            zzData.dt_made_detail.Rows.Clear();
            fdl3.DataSource = zzData.dt_made_detail;
            foreach (DataRow r in zzData.dt_made_list.Rows)
            {
                DataRow[] bom = zzData.t_bom.Select(String.Format("bom_pkey='{0}'", r["items_pkey"]), "idx");

                foreach (DataRow br in bom)
                {
                    DataRow[] det;
                    DataRow[] items;
                    int quantity1 = zX_TO_X.string_to_int32(r["quantity"]);
                    int quantity2 = zX_TO_X.string_to_int32(br["quantity"]);
                    int quantity3 = quantity1 * quantity2;

                    det = zzData.dt_made_detail.Select(String.Format("items_pkey='{0}'", br["items_pkey"]));
                    items = zzData.t_items.Select(String.Format("pkey='{0}'", br["items_pkey"]));

                    // Rows with an empty component key are never merged; each one becomes a row of
                    // its own.
                    if (det.Length != 0 && br["items_pkey"].ToString() != "")
                    {
                        det[0]["quantity"] = zX_TO_X.string_to_int32(det[0]["quantity"]) + quantity3;
                    }
                    else
                    {
                        object[] col = new object[zzData.dt_made_detail.Columns.Count];
                        col[0] = "";
                        col[1] = "";
                        col[2] = "";
                        col[3] = 0;
                        col[4] = br["items_pkey"];
                        col[5] = br["name"];
                        col[6] = br["standard"];
                        col[7] = br["part_name"];
                        col[8] = br["vender"];
                        col[9] = br["unit"];
                        col[10] = zX_TO_X.chipher(quantity3, 2);
                        col[11] = br["price"];
                        col[12] = "";
                        col[13] = "";
                        col[14] = "";
                        zzData.dt_made_detail.Rows.Add(col);
                    }
                }
            }
            // Rows whose quantity matches '0' in the filter are dropped, for example components of
            // a line whose quantity is 0.
            DataRow[] zeroq = zzData.dt_made_detail.Select(String.Format("quantity='0'"));
            foreach (DataRow r in zeroq) zzData.dt_made_detail.Rows.Remove(r);

            // Quantities and totals are written again through chipher, with total = unit price ×
            // summed quantity; a merged row's quantity is stored as an int until this point.
            foreach (DataRow r in zzData.dt_made_detail.Rows)
            {
                int quantity = zX_TO_X.string_to_int32(r["quantity"]);
                Double price = zX_TO_X.string_to_double(r["price"]);
                Double price_total = price * quantity;
                r["quantity"] = zX_TO_X.chipher(quantity);
                r["total_price"] = zX_TO_X.chipher(price_total, 2);
            }
            detail_quantity_update();
        }

        /// <summary>
        /// Shortage is min(0, stock − need). Stock 4 with need 10 gives -6, and stock 15 gives 0.
        /// Negative stock counts as none, so stock -3 gives -10. A component missing from t_items
        /// gets "0" for both stock and shortage.
        /// </summary>
        public static void detail_quantity_update()
        {
            if (zzData.dt_made_detail == null) return;
            DataRow[] ri;
            int quantity_subtract;
            foreach (DataRow r in zzData.dt_made_detail.Rows)
            {
                ri = zzData.t_items.Select(String.Format("pkey='{0}'", r["items_pkey"]));
                if (ri.Length != 0)
                {
                    r["now_quantity"] = zX_TO_X.chipher(ri[0]["quantity"]);
                    if (zX_TO_X.string_to_int32(r["now_quantity"]) < 0) quantity_subtract = zX_TO_X.string_to_int32(r["quantity"]) * (-1);
                    else quantity_subtract = zX_TO_X.string_to_int32(ri[0]["quantity"]) - zX_TO_X.string_to_int32(r["quantity"]);
                    if (quantity_subtract > 0) quantity_subtract = 0;
                    r["lack_quantity"] = zX_TO_X.chipher(quantity_subtract);
                }
                else
                {
                    r["now_quantity"] = "0";
                    r["lack_quantity"] = "0";
                }
            }
        }

        public void tabControl_Data()
        {
            // There is a single sheet tab. Its pages and views are created only when the tab count
            // differs from 1, which is on the first call; later calls just rebind the view to a
            // fresh copy of t_made.
            int num = 1;
            String[] name = { "생산 리스트" };

            bool m = false;
            if (tabControl.TabCount != num)
            {
                m = true;
                zzData.dt_made = new DataTable[num];
                zzDLV.dlv_made = new FastDataListView[num];
                zzData.tab_made = new TabPage[num];
                for (int i = 0; i < num; i++)
                {
                    zzData.dt_made[i] = new DataTable();
                    zzDLV.dlv_made[i] = new FastDataListView();
                    zzData.tab_made[i] = new TabPage();
                }
            }
            // The view gets a copy, so it never holds the zzData.t_made table itself.
            zzData.dt_made[0] = zzData.t_made.Copy();

            if (m)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();
                // gbox is collapsed to 0x0 while pages and views are added and configured, then
                // given its size back.
                Size gbox_list_ofs = gbox.Size;
                gbox.Size = new Size(0, 0);

                for (int i = 0; i < num; i++)
                {
                    zzDLV.dlv_made[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_made[i].DataSource = zzData.dt_made[i];
                    zzData.tab_made[i].Text = name[i];
                    zzData.tab_made[i].Controls.Add(zzDLV.dlv_made[i]);
                    tabControl.TabPages.Add(zzData.tab_made[i]);
                }

                dlv_Init(zzDLV.dlv_made);
                gbox.Size = gbox_list_ofs;

                // Called by hand so that tab_idx and dlv_sel are set right after the pages are
                // rebuilt.
                tabControl_SelectedIndexChanged(null, null); // 20210820
            }
            else
            {
                for (int i = 0; i < num; i++)
                {
                    zzDLV.dlv_made[i].DataSource = zzData.dt_made[i];
                }
            }
        }

        public void tabControl_Data_Items()
        {
            // Item tabs are "전체" (all items), one tab per dt_items_pkey row, then "기타". With
            // categories X and Y that makes four tabs, and the last one filters "pkey_name<>'X'
            // and pkey_name<>'Y'".
            string[] name = new string[zzData.dt_items_pkey.Rows.Count + 2];

            bool m = false;
            // Pages and views are rebuilt only when the category count changes; otherwise only the
            // middle tab captions are refreshed and the views rebound.
            if (tabControl_Items.TabCount != zzData.dt_items_pkey.Rows.Count + 2)
            {
                m = true;
                zzData.dt_made_items = new DataTable[zzData.dt_items_pkey.Rows.Count + 2];
                zzDLV.dlv_made_items = new FastDataListView[zzData.dt_items_pkey.Rows.Count + 2];
                zzData.tab_made_items = new TabPage[zzData.dt_items_pkey.Rows.Count + 2];
                for (int i = 0; i < zzData.dt_items_pkey.Rows.Count + 2; i++)
                {
                    zzData.dt_made_items[i] = new DataTable();
                    zzDLV.dlv_made_items[i] = new FastDataListView();
                    zzData.tab_made_items[i] = new TabPage();
                }
            }
            else
            {
                for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++)
                    zzData.tab_made_items[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
            }

            for (int i = 0; i < zzData.dt_items_pkey.Rows.Count + 2; i++)
            {
                if (i == 0)
                {
                    name[i] = "전체";
                    zzData.dt_made_items[i] = zzData.t_items.Copy();
                }
                else if (i < zzData.dt_items_pkey.Rows.Count + 1)
                {
                    object tmp = zzData.dt_items_pkey.Rows[i - 1]["name"];
                    name[i] = tmp.ToString();
                    zzData.dt_made_items[i] = zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", tmp));
                }
                else
                {
                    string select_text = "";
                    for (int j = 0; j < zzData.dt_items_pkey.Rows.Count; j++)
                    {
                        select_text += string.Format("pkey_name<>'{0}'", zzData.dt_items_pkey.Rows[j]["name"]);
                        if (j < zzData.dt_items_pkey.Rows.Count - 1) select_text += " and ";
                    }
                    name[i] = "기타";
                    zzData.dt_made_items[i] = zDATATABLE.select(zzData.t_items, select_text);
                }
            }

            if (m)
            {
                tabControl_Items.Focus();   // mono: the focus leaves the pages before they go
                tabControl_Items.TabPages.Clear();
                Size gbox_list_ofs = gbox_items.Size;
                gbox_items.Size = new Size(0, 0);
                // gbox_items is made visible while it is built and hidden again afterwards if the
                // form is browsing.
                gbox_items.Visible = true;

                for (int i = 0; i < zzData.dt_items_pkey.Rows.Count + 2; i++)
                {
                    zzDLV.dlv_made_items[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_made_items[i].DataSource = zzData.dt_made_items[i];
                    zzData.tab_made_items[i].Text = name[i];
                    zzData.tab_made_items[i].Controls.Add(zzDLV.dlv_made_items[i]);
                    tabControl_Items.TabPages.Add(zzData.tab_made_items[i]);
                }

                dlv_Init_Items(zzDLV.dlv_made_items);
                gbox_items.Size = gbox_list_ofs;
                if (now_mode == zENUM.MODE.Normal) gbox_items.Visible = false;

                // Sets tab_idx_items and dlv_sel_items for the rebuilt pages.
                tabControl_Items_SelectedIndexChanged(null, null); // 20210820
            }
            else
            {
                for (int i = 0; i < zzData.dt_items_pkey.Rows.Count + 2; i++)
                {
                    zzDLV.dlv_made_items[i].DataSource = zzData.dt_made_items[i];
                }
            }
        }
        #endregion

        #region 탭컨트롤 및 이미지 로드
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx = tabControl.SelectedIndex;
            // A cleared selection (-1) sets dlv_sel to null, which makes most handlers and all
            // shortcut keys inactive.
            dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_made[tab_idx];
            ztb_search.Focus();
        }

        private void tabControl_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx_items = tabControl_Items.SelectedIndex;
            dlv_sel_items = tab_idx_items == -1 ? null : zzDLV.dlv_made_items[tab_idx_items];
            ztb_search_items.Focus();
        }

        #region 이미지 핸들링 소스
        private void zbt_img_Items_Click(object sender, EventArgs e)
        {
            // The image box clicked picks slot 0 to 3. img_load returns null for a slot without a
            // thumbnail, and then no viewer opens.
            if (dlv_sel == null) return;

            int idx = 0;
            string pkey = items_image_pkey;
            string name = items_image_name;
            if (sender == imgbox1) idx = 0;
            if (sender == imgbox2) idx = 1;
            if (sender == imgbox3) idx = 2;
            if (sender == imgbox4) idx = 3;

            frmImgBox fi = new frmImgBox();
            fi.img = img_load("items", pkey, idx);
            if (fi.img != null)
            {
                // The caption is the item key, its name and the 1-based slot number joined by
                // underscores.
                fi.Text = pkey + "_" + name + "_" + (idx + 1);
                fi.StartPosition = FormStartPosition.CenterParent;
                fi.ShowDialog(this);
            }
        }

        public void thumbnail_load(string table_name, string pkey)
        {
            // Reads thumbnails for slots 0 to 3 from t_{table}_files, one query per slot. The
            // full-image caches are then cleared so that img_load fetches the new item's pictures.
            zMARIADB.command = String.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "0");
            thumbnail1 = zMARIADB.cmd_read_byte();
            zMARIADB.command = String.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "1");
            thumbnail2 = zMARIADB.cmd_read_byte();
            zMARIADB.command = String.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "2");
            thumbnail3 = zMARIADB.cmd_read_byte();
            zMARIADB.command = String.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "3");
            thumbnail4 = zMARIADB.cmd_read_byte();

            imgbox1.Image = zIMAGE.byte_to_image(thumbnail1);
            imgbox2.Image = zIMAGE.byte_to_image(thumbnail2);
            imgbox3.Image = zIMAGE.byte_to_image(thumbnail3);
            imgbox4.Image = zIMAGE.byte_to_image(thumbnail4);
            img1 = img2 = img3 = img4 = null;
        }

        public Image img_load(string table_name, string pkey, int idx)
        {
            // A full image is fetched only for a slot whose thumbnail is shown, and is cached in
            // that slot's field until thumbnail_load runs again. Any index outside 0 to 3 returns
            // null.
            switch (idx)
            {
                case 0:
                    {
                        if (imgbox1.Image == null) return null;
                        if (img1 == null)
                        {
                            zMARIADB.command = String.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                            img1 = zMARIADB.cmd_read_byte();
                        }
                        return zIMAGE.byte_to_image(img1);
                    }
                case 1:
                    {
                        if (imgbox2.Image == null) return null;
                        if (img2 == null)
                        {
                            zMARIADB.command = String.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                            img2 = zMARIADB.cmd_read_byte();
                        }
                        return zIMAGE.byte_to_image(img2);
                    }
                case 2:
                    {
                        if (imgbox3.Image == null) return null;
                        if (img3 == null)
                        {
                            zMARIADB.command = String.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                            img3 = zMARIADB.cmd_read_byte();
                        }
                        return zIMAGE.byte_to_image(img3);
                    }
                case 3:
                    {
                        if (imgbox4.Image == null) return null;
                        if (img4 == null)
                        {
                            zMARIADB.command = String.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                            img4 = zMARIADB.cmd_read_byte();
                        }
                        return zIMAGE.byte_to_image(img4);
                    }
            }
            return null;
        }
        #endregion
        #endregion

        #region 단단키 처리
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Until both list views exist every key is swallowed: true stops all further
            // processing, including delivery to the focused control.
            if (dlv_sel == null) return true;
            if (dlv_sel_items == null) return true;

            // Modifier bits are masked off, so Shift+F5 also reloads. Ctrl is tested separately
            // for P, F, S and W.
            switch (keyData & ~(Keys.Shift | Keys.Control | Keys.Alt))
            {
                case Keys.F5:
                    zzDB.Load_Made();
                    tabControl_Data();
                    tabControl_Data_Items();
                    break;

                case Keys.Return:
                    // Enter in a search box moves into its list, selecting the first row when none
                    // is selected. Enter on the item list adds the selected items.
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (ztb_search_items.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel_items) == null) zDLV.dlv_Select(dlv_sel_items, 0);
                        dlv_sel_items.Focus();
                    }
                    else if (dlv_sel_items.Focused) zbt_items_add_Click(bt_items_add, null);
                    break;

                case Keys.Insert:
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;

                case Keys.Delete:
                    // Delete removes whole sheets when the sheet list has focus, and only
                    // production lines when fdl1 has focus.
                    if (dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
                    else if (fdl1.Focused) zbt_del_Click(bt_del, null);
                    break;

                case Keys.Escape:
                    if (dlv_sel.Focused) ztb_search.Focus();
                    else if (dlv_sel_items.Focused) ztb_search_items.Focus();
                    break;

                case Keys.Up:
                    // Up on the first row returns focus to that list's search box.
                    if (dlv_sel.Focused && dlv_sel.SelectedIndex == 0) ztb_search.Focus();
                    else if (dlv_sel_items.Focused && dlv_sel_items.SelectedIndex == 0) ztb_search_items.Focus();
                    break;

                case Keys.Down:
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (ztb_search_items.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel_items) == null) zDLV.dlv_Select(dlv_sel_items, 0);
                        dlv_sel_items.Focus();
                    }
                    break;

                // The keypad + and - keys move the selected production line up or down, through
                // the same enabled checks as the buttons.
                case Keys.Add:
                    if (fdl1.Focused) zbt_up_Click(bt_up, null);
                    break;

                case Keys.Subtract:
                    if (fdl1.Focused) zbt_dn_Click(bt_dn, null);
                    break;

                case Keys.Space:
                    break;

                // Ctrl+P, Ctrl+S and Ctrl+W return true, so the key goes no further. Other handled
                // keys still reach the base class and the focused control afterwards.
                case Keys.P: if ((keyData & Keys.Control) != 0) { zbt_print_Click(bt_print, null); return true; }
                    break;

                // Ctrl+F picks the search box that matches the mode: sheets while browsing, items
                // while editing.
                case Keys.F: if ((keyData & Keys.Control) != 0) { if (now_mode == zENUM.MODE.Normal) ztb_search.Focus(); else ztb_search_items.Focus(); }
                    break;

                case Keys.S: if ((keyData & Keys.Control) != 0) { zbt_ok_Click(bt_ok, null); return true; }
                    break;

                case Keys.W: if ((keyData & Keys.Control) != 0) { zbt_close_Click(bt_close, null); return true; }
                    break;
            }

            return base.ProcessCmdKey(ref msg1, keyData);
        }
        #endregion
    }
}
