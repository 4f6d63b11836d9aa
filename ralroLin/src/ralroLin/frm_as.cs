/*
 * A Windows Forms screen for A/S records kept in the t_as, t_as_list, t_as_files and t_warehousing
 * tables, with customer, item, serial, repair, date and six image slots plus the fdl1 list view.
 * On Shown it locks the inputs with ztb_enable(false), loads data through zzDB.Load_AS and fills
 * the tabs. Each later Enter reloads the same way through a one-shot timer. The New, Modify and
 * Delete handlers set now_mode before calling dlv_SelectRow. ztb_enable switches the form between
 * a browse state and an edit state. Delete removes every selected record and its linked rows
 * inside one transaction, then reloads.
 */
using Cyotek.Windows.Forms;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BrightIdeasSoftware;
using Lib;
using MySql.Data.MySqlClient;

namespace ralroLin
{
    public partial class frm_as : Form
    {
        private FastDataListView gbox_dlv;
        private Button           bt_ok;
        private TabPage          tab_customers_all;
        private Lib.zTEXTBOX     ztb_search;
        private GroupBox         gbox;
        private Button           bt_close;
        public  TabControl       tabControl;
        public  Button           bt_delete;
        public  Button           bt_new;
        public  Button           bt_modify;
        private Lib.zBTN         zBTN12;
        public  Button           bt_cancel;
        private Button           bt_del;
        private Button           bt_dn;
        private Button           bt_up;
        private Lib.zBTN         zBTN6;
        private Lib.zBTN         zBTN20;
        private Lib.zBTN         zBTN21;
        private Lib.zBTN         zBTN24;
        private Lib.zBTN         zBTN22;
        private Lib.zBTN         zBTN23;
        private Lib.zTEXTBOX     ztb_vender;
        private Lib.zTEXTBOX     ztb_standard;
        private Lib.zTEXTBOX     ztb_items_pkey;
        private Lib.zTEXTBOX     ztb_part_name;
        private Lib.zTEXTBOX     ztb_name;
        private GroupBox         groupBox7;
        private ImageBox         imgbox2;
        private ImageBox         imgbox5;
        private ImageBox         imgbox4;
        private ImageBox         imgbox3;
        private Button           zbt_img5_delete;
        private ImageBox         imgbox1;
        private Button           zbt_img4_delete;
        private Button           zbt_img3_delete;
        private Button           zbt_img2_delete;
        private Button           zbt_img5_load;
        private Button           zbt_img1_delete;
        private Button           zbt_img4_load;
        private Button           zbt_img3_load;
        private Button           zbt_img2_load;
        private Button           zbt_img1_load;
        private GroupBox         groupBox1;
        private Lib.zBTN         zBTN26;
        private GroupBox         groupBox4;
        private Button           zbt_config_purchase_name;
        private Label            label2;
        private Lib.zBTN         zBTN19;
        private Lib.zTEXTBOX     ztb_customers_pkey;
        private Lib.zBTN         zBTN28;
        private Lib.zTEXTBOX     ztb_address;
        private Lib.zBTN         zBTN29;
        private Lib.zBTN         zBTN30;
        private Lib.zBTN         zBTN31;
        private Lib.zBTN         zBTN32;
        private Lib.zTEXTBOX     ztb_customers_email;
        private Lib.zBTN         zBTN33;
        private Lib.zBTN         zBTN34;
        private Lib.zTEXTBOX     ztb_customers_tel;
        private Lib.zTEXTBOX     ztb_customers_resident;
        private Lib.zTEXTBOX     ztb_person_tel;
        private Lib.zTEXTBOX     ztb_person_name;
        private Lib.zBTN         zBTN35;
        private Lib.zTEXTBOX     ztb_customers_registration;
        private Lib.zTEXTBOX     ztb_customers;
        private GroupBox         groupBox5;
        private DateTimePicker   dtp_output;
        private DateTimePicker   dtp_repair;
        private DateTimePicker   dtp_date;
        private Lib.zBTN         zBTN36;
        private Lib.zBTN         zBTN37;
        private Lib.zBTN         zBTN38;
        private Lib.zTEXTBOX     ztb_pkey;
        private Lib.zBTN         zBTN39;
        private Lib.zTEXTBOX     ztb_user_tel;
        private Lib.zBTN         zBTN40;
        private Lib.zTEXTBOX     ztb_user_name;
        private Lib.zBTN         zBTN41;
        private Lib.zTEXTBOX     ztb_serial;
        private Lib.zBTN         zBTN1;
        private Lib.zTEXTBOX     ztb_repair_txt;
        private Lib.zTEXTBOX     ztb_repair_name;
        private GroupBox         groupBox6;
        private Label            lb_all_price;
        private CheckBox         chk_vat;
        private FastDataListView fdl1;
        private ImageBox         imgbox6;
        private Button           zbt_img6_delete;
        private Button           zbt_img6_load;
        private Label            label1;
        private Lib.zBTN         zBTN4;
        private Lib.zBTN         zBTN3;
        private Lib.zBTN         zBTN2;
        private Lib.zTEXTBOX     ztb_repair_search;
        private Lib.zBTN         zBTN5;
        private Lib.zTEXTBOX     ztb_pkey_org;
        private Lib.zTEXTBOX     ztb_serial_output;
        private Lib.zTEXTBOX     ztb_serial_input;
        private Label            label3;
        private CheckBox         chk_warehousing;

        public int          tab_idx         = -1;
        /// <summary>
        /// Mode shared with the other handlers: New and Modify leave it set, while Delete sets it
        /// only around its dlv_SelectRow call and then puts it back to Normal.
        /// </summary>
        public zENUM.MODE   now_mode        = zENUM.MODE.Normal;
        /// <summary>
        /// The list view the search box and delete act on; it stays null until assigned, and the
        /// search handler returns early while it is null.
        /// </summary>
        public FastDataListView dlv_sel     = null;
        /// <summary>
        /// One-shot timer: frm_Enter starts it, and frm_Enter_Tick reloads and then stops it, so
        /// each Enter gives one reload.
        /// </summary>
        private Timer       timer_enter     = new Timer();
        string              gbox_search_txt = "";
        int                 gbox_tab_idx    = 0;
        int                 gbox_row_idx    = -1;

        /// <summary>
        /// Thumbnail bytes for image slots 1–6, paired with imgbox1–imgbox6; ztb_txt_clear sets
        /// them all back to null.
        /// </summary>
        private byte[] thumbnail1 = null;
        private byte[] thumbnail2 = null;
        private byte[] thumbnail3 = null;
        private byte[] thumbnail4 = null;
        private byte[] thumbnail5 = null;
        private byte[] thumbnail6 = null;
        /// <summary>
        /// Full image bytes for the same six slots, reset to null together with the thumbnails.
        /// </summary>
        private byte[] img1 = null;
        private byte[] img2 = null;
        private byte[] img3 = null;
        private byte[] img4 = null;
        private byte[] img5 = null;
        private byte[] img6 = null;

        private System.ComponentModel.IContainer components = null;

        public frm_as()
        {
            // init_controls moves and hooks up controls that InitializeComponent creates, so it
            // must run after it.
            InitializeComponent();
            init_controls();
            DoubleBuffered = true;

            // The tab control and the A/S list are published through static holders so that
            // code elsewhere can reach this form's controls.
            zzTabControls.tabControl_as = tabControl;
            zzDLV.dlv_as_list = fdl1;

            // A 1 ms interval lets the reload run on the next timer tick, after the Enter event
            // has been handled.
            timer_enter.Interval = 1;
            timer_enter.Tick += new EventHandler(frm_Enter_Tick);
        }

        //필수-------------------------------------------------------------------------------------
        #region
        ListBox listbox_customers    = new ListBox();
        /// <summary>
        /// Each of these hidden pop-up list boxes belongs to one text box: customers, items_pkey,
        /// serial and repair_search.
        /// </summary>
        ListBox listbox_items_pkey   = new ListBox();
        ListBox listbox_serial       = new ListBox();
        ListBox listbox_items_repair = new ListBox();

        public void init_controls()
        {
            // Cancel and OK take the New and Modify slots; ztb_enable shows one pair and hides the
            // other, so they share the same screen positions.
            bt_cancel.Location = bt_new.Location;
            bt_ok.Location     = bt_modify.Location;

            System.Windows.Forms.DateTimePicker o = dtp_date;
            string e;
            // A chained assignment gives dtp_repair, dtp_output and, through e, dtp_date the same
            // single-space format.
            dtp_repair.CustomFormat = e = dtp_output.CustomFormat = " ";
            o.CustomFormat = e;         //기본값 공백으로 처리하기 위함
            dtp_date.CloseUp += new EventHandler(zzEvent.dtp_CloseUp);
            // dtp_date gets the form's own ValueChanged handler and no KeyDown handler, while the
            // other two pickers use the shared zzEvent handlers for these events.
            dtp_date.ValueChanged += new EventHandler(dtp_date_ValueChanged);
            dtp_date.GotFocus += new EventHandler(zzEvent.dtp_GotFocus);
            dtp_repair.CloseUp += new EventHandler(zzEvent.dtp_CloseUp);
            dtp_repair.ValueChanged += new EventHandler(zzEvent.dtp_ValueChanged);
            dtp_repair.KeyDown += new KeyEventHandler(zzEvent.dtp_KeyDown);
            dtp_repair.GotFocus += new EventHandler(zzEvent.dtp_GotFocus);
            dtp_output.CloseUp += new EventHandler(zzEvent.dtp_CloseUp);
            dtp_output.ValueChanged += new EventHandler(zzEvent.dtp_ValueChanged);
            dtp_output.KeyDown += new KeyEventHandler(zzEvent.dtp_KeyDown);
            dtp_output.GotFocus += new EventHandler(zzEvent.dtp_GotFocus);
            //거래처코드
            listbox_customers.Visible   = false;
            listbox_customers.Font      = new Font("맑은 고딕", 10.5f);
            listbox_customers.MouseDown += new MouseEventHandler(Listbox_MouseDown);
            listbox_customers.LostFocus += new EventHandler(Listbox_LostFocus);
            // The list box is added straight to the form's Controls rather than to a group box,
            // and stays hidden until a handler shows it.
            Controls.Add(listbox_customers);
            ztb_customers.Enter       += new EventHandler(ztb_Enter);
            ztb_customers.TextChanged += new EventHandler(ztb_TextChanged);
            ztb_customers.LostFocus   += new EventHandler(ztb_LostFocus);
            //품목코드
            listbox_items_pkey.Visible   = false;
            listbox_items_pkey.Font      = new Font("맑은 고딕", 10.5f);
            listbox_items_pkey.MouseDown += new MouseEventHandler(Listbox_MouseDown);
            listbox_items_pkey.LostFocus += new EventHandler(Listbox_LostFocus);
            Controls.Add(listbox_items_pkey);
            // All four text boxes share the same Enter, TextChanged and LostFocus handlers, which
            // must work out from sender which list box to use.
            ztb_items_pkey.Enter       += new EventHandler(ztb_Enter);
            ztb_items_pkey.TextChanged += new EventHandler(ztb_TextChanged);
            ztb_items_pkey.LostFocus   += new EventHandler(ztb_LostFocus);
            //시리얼 번호
            listbox_serial.Visible   = false;
            listbox_serial.Font      = new Font("맑은 고딕", 10.5f);
            listbox_serial.MouseDown += new MouseEventHandler(Listbox_MouseDown);
            listbox_serial.LostFocus += new EventHandler(Listbox_LostFocus);
            Controls.Add(listbox_serial);
            ztb_serial.Enter       += new EventHandler(ztb_Enter);
            ztb_serial.TextChanged += new EventHandler(ztb_TextChanged);
            ztb_serial.LostFocus   += new EventHandler(ztb_LostFocus);
            //수리항목
            listbox_items_repair.Visible   = false;
            listbox_items_repair.Font      = new Font("맑은 고딕", 10.5f);
            listbox_items_repair.MouseDown += new MouseEventHandler(Listbox_MouseDown);
            listbox_items_repair.LostFocus += new EventHandler(Listbox_LostFocus);
            Controls.Add(listbox_items_repair);
            ztb_repair_search.Enter       += new EventHandler(ztb_Enter);
            ztb_repair_search.TextChanged += new EventHandler(ztb_TextChanged);
            ztb_repair_search.LostFocus   += new EventHandler(ztb_LostFocus);
        }

        private void frm_Shown(object sender, System.EventArgs e)
        {
            // Inputs are locked before the first load, so the form opens in browse state with New,
            // Modify and Delete shown.
            ztb_enable(false);
            zzDB.Load_AS();
            tabControl_Data();
            dlv_Init_List(fdl1);

            // Enter is subscribed only after the first load, so the initial display does not also
            // start the reload timer; Shown fires once per form, so the handler is attached once.
            Enter += new EventHandler(frm_Enter);
        }

        public void frm_Enter(object sender, System.EventArgs e)
        {
            timer_enter.Start();
        }

        private void frm_Enter_Tick(object sender, EventArgs e)     //품목,거래처,시리얼 수정후 작동하지 않아서 별도로 구현
        {
            zzDB.Load_AS();
            tabControl_Data();
            timer_enter.Stop();
        }

        public void ztb_txt_clear()
        {
            // Resets every input to the empty state: dates go back to the blank single-space
            // format, the total label to zero, and all six images and their byte buffers to null.
            // chk_warehousing and the list contents are left unchanged.
            ztb_pkey_org.Clear();
            ztb_pkey.Clear();
            dtp_date.CustomFormat   = " ";                        //기본값 공백으로 처리하기 위함
            dtp_repair.CustomFormat = " ";
            dtp_output.CustomFormat = " ";
            ztb_user_name.Clear();
            ztb_user_tel.Clear();
            ztb_customers_pkey.Clear();
            ztb_customers.Clear();
            ztb_customers_registration.Clear();
            ztb_customers_resident.Clear();
            ztb_customers_tel.Clear();
            ztb_person_name.Clear();
            ztb_person_tel.Clear();
            ztb_customers_email.Clear();
            ztb_address.Clear();
            ztb_items_pkey.Clear();
            ztb_name.Clear();
            ztb_standard.Clear();
            ztb_part_name.Clear();
            ztb_vender.Clear();
            ztb_serial.Clear();
            ztb_serial_input.Clear();
            ztb_serial_output.Clear();
            ztb_repair_name.Clear();
            ztb_repair_txt.Clear();
            ztb_repair_search.Clear();

            chk_vat.Checked = false;

            lb_all_price.Text = "총계: 0원";

            imgbox1.Image = imgbox2.Image = imgbox3.Image = imgbox4.Image = imgbox5.Image = imgbox6.Image = null;
            thumbnail1 = null;
            thumbnail2 = null;
            thumbnail3 = null;
            thumbnail4 = null;
            thumbnail5 = null;
            thumbnail6 = null;

            img1 = null;
            img2 = null;
            img3 = null;
            img4 = null;
            img5 = null;
            img6 = null;
        }

        public void ztb_enable(bool value)
        {
            // value=true is the edit state: inputs, image buttons and row buttons are enabled,
            // New/Modify/Delete are hidden and OK/Cancel are shown; value=false does the reverse.
            ztb_pkey.Enabled   = value;
            dtp_date.Enabled   = value;
            dtp_repair.Enabled = value;
            dtp_output.Enabled = value;

            ztb_user_name.Enabled = value;
            ztb_user_tel.Enabled  = value;

            ztb_customers.Enabled              = value;
            ztb_customers_registration.Enabled = value;
            ztb_customers_resident.Enabled     = value;
            ztb_customers_tel.Enabled          = value;
            ztb_person_name.Enabled            = value;
            ztb_person_tel.Enabled             = value;
            ztb_customers_email.Enabled        = value;
            ztb_address.Enabled                = value;
            zbt_config_purchase_name.Enabled   = value;

            ztb_items_pkey.Enabled = value;
            ztb_name.Enabled       = value;
            ztb_standard.Enabled   = value;
            ztb_part_name.Enabled  = value;
            ztb_vender.Enabled     = value;
            ztb_serial.Enabled     = value;

            ztb_serial_input.Enabled  = value;
            ztb_serial_output.Enabled = value;

            ztb_repair_name.Enabled   = value;
            ztb_repair_txt.Enabled    = value;
            ztb_repair_search.Enabled = value;

            chk_vat.Checked.ToString();
            chk_vat.Enabled         = value;
            chk_warehousing.Enabled = value;

            zbt_img1_load.Enabled   = value;
            zbt_img1_delete.Enabled = value;
            zbt_img2_load.Enabled   = value;
            zbt_img2_delete.Enabled = value;
            zbt_img3_load.Enabled   = value;
            zbt_img3_delete.Enabled = value;
            zbt_img4_load.Enabled   = value;
            zbt_img4_delete.Enabled = value;
            zbt_img5_load.Enabled   = value;
            zbt_img5_delete.Enabled = value;
            zbt_img6_load.Enabled   = value;
            zbt_img6_delete.Enabled = value;

            bt_new.Visible    = !value;
            bt_modify.Visible = !value;
            bt_delete.Visible = !value;
            bt_ok.Visible     = value;
            bt_cancel.Visible = value;

            bt_del.Enabled = value;
            bt_up.Enabled  = value;
            bt_dn.Enabled  = value;

            // List cells can be edited with a single click only in the edit state; otherwise cell
            // editing is turned off.
            if (value) fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            else fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.None;
        }
        //------------------------------------------------------------------------------------------
        #endregion

        private static string sql_str(object value)
        {
            // Convert.ToString turns null into an empty string, and MySqlHelper.EscapeString
            // escapes quote characters so the result can go inside the single-quoted literals of
            // the SQL strings built below.
            return MySqlHelper.EscapeString(Convert.ToString(value));
        }

        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            // Typing before any list has been assigned to dlv_sel does nothing.
            if (dlv_sel == null) return;
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }

        private void zbt_new_Click(object sender, EventArgs e)
        {
            // The guard makes the handler do nothing while in the edit state, because
            // ztb_enable(true) hides bt_new.
            if (bt_new.Visible == false) return;
            now_mode = zENUM.MODE.New;
            dlv_SelectRow();

            // Replaces the single-space format so the picker shows the date set on the next line
            // again.
            dtp_date.CustomFormat               = "";
            dtp_date.Value                      = DateTime.Now;

            // Fills the user fields from the logged-in user row, using its "name" and "tel1"
            // columns.
            ztb_user_name.T      = zzGlobal.dr_user["name"].ToString();
            ztb_user_tel.T = zzGlobal.dr_user["tel1"].ToString();

            chk_vat.Checked          = false;
            // A new record starts with the warehousing box ticked and the VAT box cleared.
            chk_warehousing.Checked  = true;

            // The shared list table is emptied and bound again to fdl1, so a new record starts
            // with no list rows.
            zzData.dt_as_list.Clear();
            fdl1.DataSource = zzData.dt_as_list;

            ztb_serial.Focus();
        }

        private void zbt_modify_Click(object sender, EventArgs e)
        {
            if (bt_modify.Visible == false) return;
            now_mode = zENUM.MODE.Modify;
            dlv_SelectRow();
        }

        private void zbt_delete_Click(object sender, EventArgs e)
        {
            // Reading Visible and Enabled from sender lets any button wired to this handler be
            // checked in the same way.
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;

            now_mode = zENUM.MODE.Delete;
            dlv_SelectRow();
            // The Delete mode lasts only for the dlv_SelectRow call; the confirmation and database
            // work below run in Normal mode.
            now_mode = zENUM.MODE.Normal;

            DataTable dt   = zDLV.dlv_Selected(dlv_sel);
            // With nothing selected the handler returns before any prompt or database change.
            if (dt == null) return;
            string    t1   = dt.Rows[0]["pkey"].ToString();
            string    t2   = dt.Rows[0]["name"].ToString();
            int       cnt  = dt.Rows.Count;
            // One row names its pkey; several rows name the first pkey plus the remaining count,
            // for example 3 selected rows give "'[first]' 외 2건". Choosing No calls dlv_SelectOld
            // and leaves the database unchanged.
            if (cnt == 1) { if (zMSG.Warning_YesNo(string.Format("'[{0}]' 삭제하시겠습니까?", t1, t2), zzGlobal.sys_time()) == false) { dlv_SelectOld(); return; } }
            else { if (zMSG.Warning_YesNo(string.Format("'[{0}]' 외 {2}건 삭제하시겠습니까?", t1, t2, cnt - 1), zzGlobal.sys_time()) == false) { dlv_SelectOld(); return; } }

            // Every delete and stock update for all selected rows runs between this transaction
            // call and the commit after the loop.
            zMARIADB.transaction();
            foreach (DataRow r in dt.Rows)
            {
                // The pkey is escaped once and used in all the statements for this record.
                string pkey = sql_str(r["pkey"]);
                zMARIADB.command = string.Format("DELETE FROM t_as WHERE pkey='{0}';", pkey);
                zMARIADB.cmd();
                zMARIADB.command = string.Format("DELETE FROM t_as_list WHERE pkey='{0}';", pkey);
                zMARIADB.cmd();
                zMARIADB.command = string.Format("DELETE FROM t_as_files WHERE pkey='{0}';", pkey);
                zMARIADB.cmd();

                //입고 내역만큼 재고 수량 복원
                string items_pkey = "";
                int    quantity   = 0;
                zMARIADB.command = string.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", pkey);
                zMARIADB.cmd_read();
                // The loop below runs further cmd_read calls whose results are read from
                // zMARIADB.dt, so the warehousing rows are iterated from a separate copy.
                DataTable dt_warehousing = zMARIADB.dt.Copy();
                foreach (DataRow w in dt_warehousing.Rows)
                {
                    items_pkey = w["items_pkey"].ToString();
                    quantity   = 0;
                    zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", sql_str(items_pkey));
                    zMARIADB.cmd_read();
                    // Items with no t_items row are skipped, and their stock is left alone.
                    if (zMARIADB.dt.Rows.Count != 0)
                    {
                        quantity  = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());
                        // The warehousing row's quantity is subtracted from the stored item
                        // quantity; for example, stored 10 and warehousing 3 give 7. The result is
                        // written through zX_TO_X.chipher.
                        quantity -= zX_TO_X.string_to_int32(w["quantity"].ToString());
                        zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", sql_str(items_pkey), sql_str(zX_TO_X.chipher(quantity)));
                        zMARIADB.cmd();
                    }
                }
                // The warehousing rows for this record are removed only after their quantities
                // have been applied to t_items.
                zMARIADB.command = string.Format("DELETE FROM t_warehousing where pkey_sheet='{0}';", pkey);
                zMARIADB.cmd();
                zMARIADB.command = string.Format("DELETE FROM t_as_list WHERE pkey='{0}';", pkey);
                zMARIADB.cmd();
            }
            zMARIADB.commit();
            // After the commit, the data is reloaded, the tabs are refilled and the selection is
            // restored through dlv_SelectRow and then dlv_SelectOld.
            zzDB.Load_AS();
            tabControl_Data();
            dlv_SelectRow();
            dlv_SelectOld();
        }
    }
}
