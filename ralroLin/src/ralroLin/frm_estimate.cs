/*
 * Implements the estimate form: a browse list of saved estimates, a header editor for customer,
 * terms and text, and an editable line-item grid fdl1 bound to the shared table
 * zzData.dt_estimate_list. The constructor and init_controls wire events and publish tabControl
 * and fdl1 into the shared holders zzTabControls and zzDLV. frm_Shown, and later a one-tick timer
 * started on Enter, reload data through zzDB.Load_Estimate and refill the tabs. The New, Modify,
 * Delete, OK and Cancel handlers move now_mode between modes, and ztb_enable switches the form
 * between the browsing and editing layouts. Saving writes the header to t_estimate and rewrites
 * all lines into t_estimate_list inside one zMARIADB transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using MySql.Data.MySqlClient;

using Lib;

using System.Windows;

using System.Threading;
using Microsoft.SqlServer.Server;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;

namespace ralroLin {
    public partial class frm_estimate : Form {

        private BrightIdeasSoftware.FastDataListView gbox_dlv;
        private Lib.zTEXTBOX ztb_customers;
        private Lib.zTEXTBOX ztb_txt;
        private System.Windows.Forms.Button bt_ok;
        public System.Windows.Forms.Button bt_new;
        private Lib.zTEXTBOX ztb_address;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox gbox;
        private Lib.zBTN zBTN13;
        private Lib.zBTN zBTN1;
        private Lib.zBTN zBTN11;
        public System.Windows.Forms.Button bt_delete;
        private System.Windows.Forms.Button bt_close;
        private Lib.zTEXTBOX ztb_customers_pkey;
        private System.Windows.Forms.GroupBox groupBox4;
        private Lib.zBTN zBTN12;
        private Lib.zTEXTBOX ztb_customers_email;
        private Lib.zBTN zBTN14;
        private Lib.zTEXTBOX ztb_person_name;
        public System.Windows.Forms.Button bt_modify;
        public System.Windows.Forms.TabControl tabControl;
        private Lib.zBTN zBTN10;
        public Lib.zTEXTBOX ztb_search;
        private System.Windows.Forms.GroupBox groupBox6;
        private BrightIdeasSoftware.FastDataListView fdl1;
        private System.Windows.Forms.Button bt_del;
        private Lib.zBTN zBTN4;
        private Lib.zBTN zBTN16;
        private Lib.zBTN zBTN17;
        private Lib.zBTN zBTN18;
        private Lib.zTEXTBOX ztb_customers_resident;
        private System.Windows.Forms.GroupBox groupBox5;
        private Lib.zBTN zBTN3;
        private Lib.zTEXTBOX ztb_pkey;
        private Lib.zBTN zBTN5;
        private Lib.zTEXTBOX ztb_user_tel;
        private Lib.zBTN zBTN6;
        private Lib.zTEXTBOX ztb_user_name;
        private Lib.zBTN zBTN8;
        private Lib.zBTN zBTN19;
        private Lib.zBTN zBTN20;
        private Lib.zBTN zBTN21;
        private System.Windows.Forms.GroupBox groupBox7;
        private Lib.zTEXTBOX ztb_payment_terms;
        private Lib.zTEXTBOX ztb_delivery_place;
        private Lib.zBTN zBTN7;
        private Lib.zTEXTBOX ztb_memo;
        private Lib.zTEXTBOX ztb_customers_tel;
        private Lib.zTEXTBOX ztb_person_tel;
        private Lib.zTEXTBOX ztb_customers_registration;
        private System.Windows.Forms.DateTimePicker dtp_date;
        private Lib.zTEXTBOX ztb_expiration_period;
        private System.Windows.Forms.Button bt_up;
        private System.Windows.Forms.Button bt_dn;
        private System.Windows.Forms.CheckBox chk_vat;
        private System.Windows.Forms.Button bt_print;
        private System.Windows.Forms.Label lb_all_price;
        private Lib.zBTN zBTN15;
        private Lib.zBTN zBTN2;
        private Lib.zTEXTBOX ztb_completion;
        private Lib.zTEXTBOX ztb_status;
        private System.Windows.Forms.GroupBox gbox_txt;
        private Lib.zTEXTBOX ztb_items_txt;
        private System.Windows.Forms.GroupBox gbox_image;
        /// <summary>
        /// Cyotek ImageBox controls imgbox1 to imgbox4 show up to four pictures; ztb_txt_clear
        /// empties all four together with their byte buffers.
        /// </summary>
        private Cyotek.Windows.Forms.ImageBox imgbox2;
        private Cyotek.Windows.Forms.ImageBox imgbox4;
        private Cyotek.Windows.Forms.ImageBox imgbox3;
        private Cyotek.Windows.Forms.ImageBox imgbox1;
        private System.Windows.Forms.GroupBox gbox_items;
        public System.Windows.Forms.TabControl tabControl_Items;
        private Lib.zBTN zBTN9;
        private Lib.zTEXTBOX ztb_search_items;
        public System.Windows.Forms.Button bt_items_add;
        public System.Windows.Forms.Button bt_cancel;
        private Lib.zTEXTBOX ztb_pkey_org;
        private System.Windows.Forms.CheckBox chk_part_name;
        private System.Windows.Forms.CheckBox chk_vender;
        private System.Windows.Forms.CheckBox chk_price;
        private System.Windows.Forms.Label lb_gbox_price;
        private System.Windows.Forms.Button zbt_config_purchase_name;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_vat1;
        private System.Windows.Forms.Button bt_add;
        /// <summary>
        /// Designer component container, null until InitializeComponent fills it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public int tab_idx = -1;
        public int tab_idx_items = -1;

        /// <summary>
        /// Current edit state. The New, Modify and Delete handlers set it, and zbt_ok_Click reads
        /// it to choose INSERT for New or UPDATE otherwise. Saving, cancelling and deleting all
        /// return it to Normal.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;

        /// <summary>
        /// Currently selected estimate list and item list. Both search handlers return early while
        /// these are still null.
        /// </summary>
        public FastDataListView dlv_sel = null;
        public FastDataListView dlv_sel_items = null;

        /// <summary>
        /// Defers the reload on Enter to a later message-loop tick; its handler stops it after a
        /// single run.
        /// </summary>
        System.Windows.Forms.Timer timer_enter = new System.Windows.Forms.Timer();

        string gbox_search_txt = "";

        int gbox_tab_idx = 0;
        int gbox_row_idx = -1;

        /// <summary>
        /// Customer drop-down built in code rather than in the designer. init_controls adds it to
        /// the form's own Controls, so it can sit over other controls and starts hidden.
        /// </summary>
        ListBox listbox_customers = new ListBox();

        /// <summary>
        /// Thumbnail bytes for the four image boxes, kept in step with imgbox1 to imgbox4 and
        /// cleared together in ztb_txt_clear.
        /// </summary>
        byte[] thumbnail1 = null;
        byte[] thumbnail2 = null;
        byte[] thumbnail3 = null;
        byte[] thumbnail4 = null;

        /// <summary>
        /// Full-size image bytes paired with thumbnail1 to thumbnail4, reset at the same time.
        /// </summary>
        byte[] img1 = null;
        byte[] img2 = null;
        byte[] img3 = null;
        byte[] img4 = null;

        string items_image_pkey = "";
        string items_image_name;

        /// <summary>
        /// InitializeComponent must run before init_controls, because init_controls moves and hooks
        /// the designer-created controls.
        /// </summary>
        public frm_estimate() {
            InitializeComponent();
            init_controls();
            this.DoubleBuffered = true;
            //
            // 전역변수 대입
            zzTabControls.tabControl_estimate = tabControl;

            // Publishes the line-item grid globally so other code can reach it through
            // zzDLV.dlv_estimate_list.
            zzDLV.dlv_estimate_list = fdl1;
            // A 1 ms interval makes the tick fire on the next timer message after Enter. The
            // reload therefore runs after the focus change has finished rather than inside the
            // Enter event.
            timer_enter.Interval = 1;
            timer_enter.Tick += new EventHandler(frm_Enter_Tick);
        }

        //
        // 컨트롤 초기화
        //
        public void init_controls() {
            //
            // 수정,추가 중지 버튼 위치 동일 하게 설정
            bt_cancel.Location = bt_new.Location;
            // Cancel sits exactly over New and OK over Modify. ztb_enable shows only one button of
            // each pair at a time, so the pair shares one spot.
            bt_ok.Location = bt_modify.Location;
            //
            // 리사이징시 보여지는 패널을 확인 => 패널을 크게 출력후 보여지는 패널의 Size를 변경
            gbox.Location = new System.Drawing.Point(7, 5);
            // The estimate list group and the item-picker group are both placed at (7,5) with
            // large sizes. ztb_enable shows only one of them, so they take turns occupying the
            // same area.
            gbox.Size = new System.Drawing.Size(991, 949); ;
            gbox.Visible = true;
            //
            gbox_items.Location = new System.Drawing.Point(7, 5);
            gbox_items.Size = new System.Drawing.Size(991, 810);
            // Item picker starts hidden; it appears only in edit mode.
            gbox_items.Visible = false;
            //
            // 날짜
            dtp_date.CustomFormat = " ";
            // CustomFormat " " makes the picker render blank until a date is chosen. zbt_new_Click
            // sets it to "" to show the value, and zbt_ok_Click writes an empty pkey_date while it
            // is still " ".
            dtp_date.CloseUp += new EventHandler(zzEvent.dtp_CloseUp);
            dtp_date.ValueChanged += new EventHandler(dtp_date_ValueChanged);
            dtp_date.GotFocus += new EventHandler(zzEvent.dtp_GotFocus);
            //
            // 거래처 리스트박스
            listbox_customers.Visible = false;
            // Font for the customer drop-down list.
            listbox_customers.Font = new System.Drawing.Font("맑은 고딕", 10.5f);
            listbox_customers.MouseDown += new MouseEventHandler(Listbox_MouseDown);
            listbox_customers.LostFocus += new EventHandler(Listbox_LostFocus);
            // Adding the list box to the form itself, and not to a group box, lets it float above
            // the group boxes.
            this.Controls.Add(listbox_customers);
            //
            ztb_customers.Enter += new EventHandler(ztb_Enter);
            // The customer text box drives the drop-down through these handlers for Enter,
            // TextChanged and LostFocus.
            ztb_customers.TextChanged += new EventHandler(ztb_TextChanged);
            ztb_customers.LostFocus += new EventHandler(ztb_LostFocus);
            //
        }

        //
        // frm이 Shown 되었을때
        //
        private void frm_Shown(object sender, EventArgs e) {
            // Startup order: editing is locked first, then data is loaded, both tab sets are
            // filled and the grid is initialised. Enter is hooked only at the end, so later
            // re-entries to the form reload through the timer.
            ztb_enable(false);
            zzDB.Load_Estimate();
            tabControl_Data();
            tabControl_Data_Items();
            // dlv 초기화
            dlv_Init_List(fdl1);
            //
            this.Enter += new EventHandler(frm_Enter);
        }
        //
        // frm이 Enter 되었을때
        //
        public void frm_Enter(object sender, EventArgs e) {
            // Only starts the timer; the real reload happens in frm_Enter_Tick.
            timer_enter.Start();
        }
        private void frm_Enter_Tick(object sender, EventArgs e) {
            // Repeats the Shown reload: load estimates, fill the estimate tabs, fill the item
            // tabs. Stopping the timer afterwards makes it run once per Enter, and several Starts
            // before a tick still give one reload.
            zzDB.Load_Estimate();
            tabControl_Data();
            tabControl_Data_Items();
            timer_enter.Stop();
        }

        //
        // 견적서 리스트 검색
        //
        private void ztb_search_TextChanged(object sender, EventArgs e) {
            // Filters the selected estimate list by the search text through zDLV.TimedFilter.
            if (dlv_sel == null) return;
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }
        //
        // 품목 리스트 검색
        //
        private void ztb_search_Items_TextChanged(object sender, EventArgs e) {
            // Same filtering for the item-picker list, using ztb_search_items.
            if (dlv_sel_items == null) return;
            zDLV.TimedFilter(dlv_sel_items, ztb_search_items.Text);
        }
        //
        // 텍스트박스 데이터 지우기
        //
        public void ztb_txt_clear() {
            // Clears every header field and the key pair pkey and pkey_org. It does not touch the
            // line table zzData.dt_estimate_list.
            ztb_pkey.Clear();
            ztb_pkey_org.Clear();
            dtp_date.CustomFormat = " ";
            ztb_user_name.Clear();
            ztb_user_tel.Clear();
            ztb_status.Clear();
            ztb_completion.Clear();
            ztb_customers_pkey.Clear();
            ztb_customers.Clear();
            ztb_customers_registration.Clear();
            ztb_customers_resident.Clear();
            ztb_customers_tel.Clear();
            ztb_person_name.Clear();
            ztb_person_tel.Clear();
            ztb_customers_email.Clear();
            ztb_address.Clear();
            ztb_expiration_period.Clear();
            ztb_payment_terms.Clear();
            ztb_delivery_place.Clear();
            ztb_memo.Clear();
            ztb_txt.Clear();
            //
            imgbox1.Image = imgbox2.Image = imgbox3.Image = imgbox4.Image = null;
            thumbnail1 = thumbnail2 = thumbnail3 = thumbnail4 = null;
            img1 = img2 = img3 = img4 = null;
        }
        //
        // 텍스트박스상태 설정
        //
        public void ztb_enable(bool value) {
            // value true gives the edit layout and false gives browsing. Registration, resident
            // number and customer phone stay disabled in both states.
            dtp_date.Enabled = value;
            ztb_user_name.Enabled = value;
            ztb_user_tel.Enabled = value;
            ztb_status.Enabled = value;
            ztb_completion.Enabled = value;
            ztb_customers.Enabled = value;
            ztb_customers_registration.Enabled = false;
            ztb_customers_resident.Enabled = false;
            ztb_customers_tel.Enabled = false;
            ztb_person_name.Enabled = value;
            ztb_person_tel.Enabled = value;
            ztb_customers_email.Enabled = value;
            ztb_address.Enabled = value;
            ztb_expiration_period.Enabled = value;
            ztb_payment_terms.Enabled = value;
            ztb_delivery_place.Enabled = value;
            ztb_memo.Enabled = value;
            ztb_txt.Enabled = value;
            chk_vat.Enabled = value;
            // Browsing shows New, Modify, Delete and Print, while editing shows OK and Cancel.
            // Exactly one button of each overlaid pair is visible.
            bt_new.Visible = bt_modify.Visible = bt_delete.Visible = bt_print.Visible = !value;
            bt_ok.Visible = bt_cancel.Visible = value;
            // Row move, add and delete buttons work only while editing; their click handlers also
            // check Enabled.
            bt_up.Enabled = bt_dn.Enabled = bt_add.Enabled = bt_del.Enabled =value;
            //
            gbox.Visible = !value;
            gbox_items.Visible = gbox_image.Visible = gbox_txt.Visible = value;
            // These check boxes are visible only while browsing.
            chk_vat1.Visible = chk_part_name.Visible = chk_vender.Visible = chk_price.Visible = !value;
            //
            //
            if (value) fdl1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            else fdl1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.None;
        }

        /// <summary>
        /// Public, so other code may call it; the Visible guard makes the call do nothing unless
        /// the form is in browse layout.
        /// </summary>
        public void zbt_new_Click(object sender, EventArgs e) {
            if (bt_new.Visible == false) return;
            // The mode is set before dlv_SelectRow is called, so that call runs with New already
            // in effect.
            now_mode = zENUM.MODE.New;
            //
            dlv_SelectRow();
            //
            dtp_date.Value = DateTime.Now;
            // An empty CustomFormat switches the picker from blank to showing today's date.
            dtp_date.CustomFormat = "";
            // Salesperson name and phone come from the logged-in user's row, columns name and
            // tel1.
            ztb_user_name.T = zzGlobal.dr_user["name"].ToString();
            ztb_user_tel.T = zzGlobal.dr_user["tel1"].ToString();
            chk_vat.Checked = false;
            //
            // 내역서 지우기
            zzData.dt_estimate_list.Clear();
            // Emptying the shared line table and rebinding fdl1 starts a new estimate with no
            // lines.
            this.fdl1.DataSource = zzData.dt_estimate_list;
            // 
            ztb_customers.Focus();
        }
        //
        public void zbt_modify_Click(object sender, EventArgs e) {
            if (bt_modify.Visible == false) return;
            // Modify keeps the existing lines; zbt_ok_Click later decides from pkey and pkey_org
            // whether a new key is needed.
            now_mode = zENUM.MODE.Modify;
            //
            dlv_SelectRow();
            dlv_sel_items.Focus();
        }
        //
        public void zbt_delete_Click(object sender, EventArgs e) {
            if (bt_delete.Visible == false) return;
            // Delete mode lasts only for the dlv_SelectRow call; the mode is back to Normal before
            // any prompt or database work.
            now_mode = zENUM.MODE.Delete;
            //
            dlv_SelectRow();
            //
            now_mode = zENUM.MODE.Normal;
            // dlv_Selected returns the selected estimate rows as a table, or null when there are
            // none, which ends the delete.
            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            if (dt == null) return;
            string pkey = "";
            // The first selected key names the prompt. With three rows selected and first key K,
            // the prompt reads 'K' 외 2건.
            pkey = dt.Rows[0]["pkey"].ToString();
            int count = dt.Rows.Count;
            if (count == 1) {
                if (zMSG.Warning_YesNo(string.Format("'{0}' 삭제하시겠습니까?", pkey), zzGlobal.sys_time()) == false) {
                    // Declining restores the earlier selection and writes nothing.
                    dlv_SelectOld();
                    return;
                }
            } else {
                if (zMSG.Warning_YesNo(string.Format("'{0}' 외 {1}건 삭제하시겠습니까?", pkey, count - 1), zzGlobal.sys_time()) == false) {
                    dlv_SelectOld();
                    return;
                }
            }
            // 데이터베이스 반영
            zMARIADB.transaction();
            // Each selected estimate loses its header row and all of its lines inside one
            // transaction, committed once after the loop.
            foreach (DataRow dr in dt.Rows) {
                // 시트 삭제
                zMARIADB.command = string.Format("DELETE from t_estimate WHERE pkey='{0}';", MySqlHelper.EscapeString(dr["pkey"].ToString()));
                zMARIADB.cmd();
                // 시트리스트 삭제
                zMARIADB.command = string.Format("DELETE FROM t_estimate_list WHERE pkey='{0}';", MySqlHelper.EscapeString(dr["pkey"].ToString()));
                zMARIADB.cmd();
            }
            zMARIADB.commit();

            // Reloads and refills the estimate tabs, then reselects.
            zzDB.Load_Estimate();
            tabControl_Data();
            dlv_SelectRow();
            //
            dlv_SelectOld();
        }

        /// <summary>
        /// Public handler guarded by Visible, so it acts only in edit layout.
        /// </summary>
        public void zbt_ok_Click(object sender, EventArgs e) {
            //
            if (bt_ok.Visible == false) return;
            //
            bt_ok.Focus();
            string pkey = ztb_pkey.T;
            string pkey_org = ztb_pkey_org.T;
            string name = "";
            double total_price = 0;

            // Both checks must pass before anything is written: a customer key must be present and
            // the line table must not be empty. On failure the offending box gets _Error and
            // focus.
            if (ztb_customers_pkey.T.Length == 0) {
                ztb_customers._Error = true;
                zMSG.Warning("선택된 거래처가 없습니다.\n거래처를 선택하세요!", zzGlobal.sys_time());
                ztb_customers.Focus();
                return;
            } else if (zzData.dt_estimate_list.Rows.Count == 0) {
                ztb_search_items._Error = true;
                zMSG.Warning("선택된 품목이 없습니다.\n품목을 선택하세요!", zzGlobal.sys_time());
                ztb_search_items.Focus();
                return;
            }

            // Estimate title: with one line it is that line's name. Otherwise it is the first name
            // in quotes plus a count, so lines Bolt, Nut and Washer give 'Bolt' 외 2건.
            if (zzData.dt_estimate_list.Rows.Count == 1) name = zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[0]["name"]);
            else name = zX_TO_X.string_to_db("'" + zzData.dt_estimate_list.Rows[0]["name"].ToString() + "'") + " 외 " + (zzData.dt_estimate_list.Rows.Count - 1) + "건";
            
            // New path: the key is numbered from the chosen date on the server. An empty result
            // from Update_Sheet_Pkey aborts the save before the transaction starts.
            if (now_mode == zENUM.MODE.New) {
                // pkey 생성: 날짜기준으로 채번
                ztb_pkey.T = pkey = zzDB.Make_Sheet_Pkey_Server(this.dtp_date.Value);
                if (zzDB.Update_Sheet_Pkey(pkey) == "") return;
                // 금액계
                foreach (DataRow dr in zzData.dt_estimate_list.Rows) total_price += zX_TO_X.string_to_double(dr["total_price"]);
                //
                // 시트 입력
                zMARIADB.transaction();
                // Positional VALUES list: the number and order of values must match t_estimate's
                // columns, so a schema change means editing this list.
                zMARIADB.command = "INSERT INTO t_estimate ";
                zMARIADB.command += "VALUES (";
                zMARIADB.command += string.Format("'{0}',", ztb_pkey.T);
                zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("'{0}',", name);
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", "");
                //
                zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers_registration.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers_resident.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers_tel.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_person_name.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_person_tel.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers_email.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_address.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_expiration_period.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_payment_terms.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_delivery_place.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_memo.Tdb);
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.chipher(total_price,2,true));
                zMARIADB.command += string.Format("'{0}',", chk_vat.Checked.ToString());
                zMARIADB.command += string.Format("'{0}',", ztb_txt.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_user_tel.Tdb);
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}'", "OK");
                zMARIADB.command += ");";
                zMARIADB.cmd();
                //
                // 시트 항목 입력
                for (int i = 0; i < zzData.dt_estimate_list.Rows.Count; i++) {
                    zMARIADB.command = "INSERT INTO t_estimate_list ";
                    zMARIADB.command += "VALUES (";
                    zMARIADB.command += "NULL,";
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(pkey));
                    zMARIADB.command += string.Format("{0},", i);
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["items_pkey"].ToString()));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["unit"]));
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["quantity"].ToString()));
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["quantity"].ToString()));
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["price"].ToString()));
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["total_price"].ToString()));
                    zMARIADB.command += string.Format("'{0}'", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["memo"]));
                    zMARIADB.command += ");";
                    zMARIADB.cmd();
                }
                // The header and all lines are committed together.
                zMARIADB.commit();
            } else {
                // Modify path: a new date-based key is drawn only when the key field differs from
                // the key the estimate was loaded with.
                if (ztb_pkey.T != ztb_pkey_org.T) {
                    // pkey 생성: 날짜기준으로 채번
                    ztb_pkey.T = pkey = zzDB.Make_Sheet_Pkey_Server(this.dtp_date.Value);
                    if (zzDB.Update_Sheet_Pkey(pkey) == "") return;
                }
                // 금액계
                foreach (DataRow dr in zzData.dt_estimate_list.Rows) total_price += zX_TO_X.string_to_double(dr["total_price"]);
                //
                // 시트 수정
                zMARIADB.transaction();
                zMARIADB.command = "UPDATE t_estimate SET ";
                zMARIADB.command += string.Format("pkey = '{0}',", pkey);
                // Writes an empty date when the picker still shows the blank " " format.
                zMARIADB.command += string.Format("pkey_date = '{0}',", dtp_date.CustomFormat == " " ? "" : dtp_date.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("name='{0}',", name);
                zMARIADB.command += string.Format("pkey_status='{0}',", "");
                //
                zMARIADB.command += string.Format("customers_pkey='{0}',", ztb_customers_pkey.Tdb);
                zMARIADB.command += string.Format("customers_name='{0}',", ztb_customers.Tdb);
                zMARIADB.command += string.Format("customers_registration='{0}',", ztb_customers_registration.Tdb);
                zMARIADB.command += string.Format("customers_resident='{0}',", ztb_customers_resident.Tdb);
                zMARIADB.command += string.Format("customers_tel='{0}',", ztb_customers_tel.Tdb);
                zMARIADB.command += string.Format("person_name='{0}',", ztb_person_name.Tdb);
                zMARIADB.command += string.Format("person_tel='{0}',", ztb_person_tel.Tdb);
                zMARIADB.command += string.Format("customers_email='{0}',", ztb_customers_email.Tdb);
                zMARIADB.command += string.Format("customers_address='{0}',", ztb_address.Tdb);
                zMARIADB.command += string.Format("expiration_period='{0}',", ztb_expiration_period.Tdb);
                zMARIADB.command += string.Format("payment_terms='{0}',", ztb_payment_terms.Tdb);
                zMARIADB.command += string.Format("delivery_place='{0}',", ztb_delivery_place.Tdb);
                zMARIADB.command += string.Format("memo='{0}',", ztb_memo.Tdb);
                zMARIADB.command += string.Format("price='{0}',", zX_TO_X.chipher(total_price, 2, true));
                zMARIADB.command += string.Format("price_mode='{0}',", chk_vat.Checked.ToString());
                zMARIADB.command += string.Format("txt='{0}',", ztb_txt.Tdb);
                zMARIADB.command += string.Format("user_name='{0}',", ztb_user_name.Tdb);
                zMARIADB.command += string.Format("user_tel='{0}',", ztb_user_tel.Tdb);
                zMARIADB.command += string.Format("completion_date='{0}',", "");
                zMARIADB.command += string.Format("warehousing_date='{0}',", "");
                zMARIADB.command += string.Format("total_quantity='{0}',", "OK");
                zMARIADB.command += string.Format("tax_date='{0}',", "");
                zMARIADB.command += string.Format("payment_date='{0}'", "");
                // The WHERE clause uses the original key, so the stored row is found even when the
                // SET clause gives it a new key.
                zMARIADB.command += string.Format(" WHERE pkey='{0}';", MySqlHelper.EscapeString(pkey_org));
                zMARIADB.cmd();
                // 
                // 시트리스트 삭제
                zMARIADB.command = string.Format("DELETE FROM t_estimate_list WHERE pkey='{0}';", MySqlHelper.EscapeString(pkey_org));
                zMARIADB.cmd();
                //
                // 시트 항목 입력
                for (int i = 0; i < zzData.dt_estimate_list.Rows.Count; i++) {
                    zMARIADB.command = "INSERT INTO t_estimate_list ";
                    zMARIADB.command += "VALUES (";
                    zMARIADB.command += "NULL,";
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(pkey));
                    zMARIADB.command += string.Format("{0},", i);
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["items_pkey"].ToString()));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["unit"]));
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["quantity"].ToString()));
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["quantity"].ToString()));
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["price"].ToString()));
                    zMARIADB.command += string.Format("'{0}',", MySqlHelper.EscapeString(zzData.dt_estimate_list.Rows[i]["total_price"].ToString()));
                    zMARIADB.command += string.Format("'{0}'", zX_TO_X.string_to_db(zzData.dt_estimate_list.Rows[i]["memo"]));
                    zMARIADB.command += ");";
                    zMARIADB.cmd();
                }
                zMARIADB.commit();
            }

            // The mode is read for the message before being reset; saving from Modify reports 저장
            // and saving from New reports 등록.
            if (now_mode == zENUM.MODE.New) zMSG.Information(string.Format("'{0}' 등록!", pkey), zzGlobal.sys_time());
            if (now_mode == zENUM.MODE.Modify) zMSG.Information(string.Format("'{0}' 저장!", pkey), zzGlobal.sys_time());
            now_mode = zENUM.MODE.Normal;

            // Reloads estimates and both tab sets, then restores the selection.
            zzDB.Load_Estimate();
            tabControl_Data();
            tabControl_Data_Items();
            dlv_SelectRow();
            //
            dlv_SelectOld();
        }
        /// <summary>
        /// Cancel writes nothing; it only returns to Normal and reselects.
        /// </summary>
        private void zbt_cancel_Click(object sender, EventArgs e) {
            if (bt_cancel.Visible == false) return;
            now_mode = zENUM.MODE.Normal;
            dlv_SelectRow();
            dlv_SelectOld();
        }
        public void zbt_close_Click(object sender, EventArgs e) {
            // Closing removes this form's tab from the global tab control and repaints the tab
            // strip area given by zzGlobal.rect_tab_Invalidate.
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_estimate);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        //
        // 품목 입력
        //=====================================================================================================================================================
        private void zbt_up_Click(object sender, EventArgs e) {
            // sender must be a Button; hidden or disabled buttons do nothing, which also blocks
            // these actions while browsing.
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;
            // Moves the selected line one place up in fdl1; zbt_ok_Click saves that position
            // through the row index.
            zDLV.dlv_ItemUp(fdl1);
            fdl1.Focus();
        }

        private void zbt_dn_Click(object sender, EventArgs e) {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;
            // Moves the selected line one place down.
            zDLV.dlv_ItemDown(fdl1);
            fdl1.Focus();
        }
        private void zbt_add_Click(object sender, EventArgs e) {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;
            //
            object[] objs = new object[zzData.dt_estimate_list.Columns.Count];
            objs[0] = "";
            objs[1] = "";
            // A negative number is built from the clock: at 13:05:07 with 42 ms the text 1305074
            // becomes -1305074.
            objs[2] = zX_TO_X.string_to_int32(DateTime.Now.ToString("HHmmss") + DateTime.Now.Millisecond.ToString()) * -1;
            objs[3] = "";
            objs[4] = 0;
            objs[5] = "";
            objs[6] = "";
            objs[7] = "";
            objs[8] = "";
            objs[9] = "";
            objs[10] = "";
            objs[11] = "0";
            objs[12] = "0";
            objs[13] = "";
            objs[14] = "0";
            objs[15] = "";
            // The row is appended to the shared table bound to fdl1, so it appears as a new empty
            // line.
            zzData.dt_estimate_list.Rows.Add(objs);
            dlv_sel_items.Focus();
        }
        private void zbt_del_Click(object sender, EventArgs e) {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;
            // Takes the selected lines from fdl1; with none selected, nothing happens.
            DataTable dt = zDLV.dlv_Selected(fdl1);
            if (dt == null) return;
            if (dt.Rows.Count == 1) {
                // One line gives a prompt naming [items_pkey] and name. Several lines add 외 N건,
                // and the rows are removed only when the user answers Yes.
                if (zMSG.Warning_YesNo(string.Format("'[{0}] {1}'를 삭제?", dt.Rows[0]["items_pkey"], dt.Rows[0]["name"]), zzGlobal.sys_time()) == true) zDLV.dlv_Selected_Delete(fdl1);
            } else
            {
                if (zMSG.Warning_YesNo(string.Format("'[{0}] {1}' 외 {2}건 삭제?", dt.Rows[0]["items_pkey"], dt.Rows[0]["name"], dt.Rows.Count - 1), zzGlobal.sys_time()) == true) zDLV.dlv_Selected_Delete(fdl1);
            }
            // Focus returns to the line grid after the prompt.
            fdl1.Focus();
        }

    }
}
