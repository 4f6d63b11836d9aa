/*
 * Implements a Windows Forms screen that lists order sheets, or purchase sheets when order_enable
 * is set, and lets the user create, modify and delete them. The constructor and init_controls wire
 * up the date pickers, the customer autocomplete list and the button positions. frm_Shown does the
 * first database load and then hooks Enter, so each later activation reloads through a one-shot
 * timer. ztb_enable switches the whole form between browsing and editing, and the New, Modify and
 * Delete handlers set now_mode before calling dlv_SelectRow. Delete removes each selected sheet,
 * its list rows and its warehousing records in one transaction, subtracting each record's quantity
 * from the item stock.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Reporting.WinForms;

using Lib;
using MySql.Data.MySqlClient;
using System.Drawing;
using System.ComponentModel;
using System.CodeDom;
using System.Threading;
using System.Linq;

namespace ralroLin {
    public partial class frm_order_input : Form {
        private FastDataListView gbox_dlv;
        private string items_image_name;
        private zTEXTBOX ztb_customers;
        private zTEXTBOX ztb_txt;
        private Button bt_ok;
        public Button bt_new;
        private zTEXTBOX ztb_address;
        private GroupBox groupBox2;
        private GroupBox gbox;
        private zBTN zBTN13;
        private zBTN zBTN1;
        private zBTN zBTN11;
        public Button bt_delete;
        private Button bt_close;
        private zTEXTBOX ztb_customers_pkey;
        private GroupBox groupBox4;
        private zBTN zBTN12;
        private zTEXTBOX ztb_customers_email;
        private zBTN zBTN14;
        private zTEXTBOX ztb_person_name;
        public Button bt_modify;
        public TabControl tabControl;
        private zBTN zBTN10;
        public zTEXTBOX ztb_search;
        private GroupBox groupBox6;
        private FastDataListView fdl1;
        private Button bt_del;
        private zBTN zBTN4;
        private zBTN zBTN16;
        private zBTN zBTN17;
        private zBTN zBTN18;
        private zTEXTBOX ztb_customers_resident;
        private GroupBox groupBox5;
        private zBTN zBTN9;
        private zBTN zBTN2;
        private zBTN zBTN3;
        private zTEXTBOX ztb_pkey;
        private zBTN zBTN5;
        private zTEXTBOX ztb_user_tel;
        private zBTN zBTN6;
        private zTEXTBOX ztb_user_name;
        private zBTN zBTN8;
        private zBTN zBTN19;
        private zBTN zBTN20;
        private zBTN zBTN21;
        private GroupBox groupBox7;
        private zTEXTBOX ztb_payment_terms;
        private zTEXTBOX ztb_delivery_place;
        private zBTN zBTN7;
        private zTEXTBOX ztb_memo;
        private zTEXTBOX ztb_customers_tel;
        private zTEXTBOX ztb_person_tel;
        private zTEXTBOX ztb_customers_registration;
        private DateTimePicker dtp_completion;
        private DateTimePicker dtp_deadline;
        private DateTimePicker dtp_date;
        private zTEXTBOX ztb_expiration_period;
        private Button bt_up;
        private Button bt_dn;
        private CheckBox chk_vat;
        private Button bt_print;
        private Label lb_all_price;
        private GroupBox groupBox1;
        private DateTimePicker dtp_payment;
        private DateTimePicker dtp_tax;
        private zBTN zBTN22;
        private zBTN zBTN23;
        private zTEXTBOX ztb_pkey_org;
        private CheckBox chk_part_name;
        private CheckBox chk_completion;
        private CheckBox chk_vender;
        private CheckBox chk_price;
        private Button bt_completion;
        public Button bt_cancel;
        private Label lb_gbox_price;
        private GroupBox gbox_txt;
        private zTEXTBOX ztb_items_txt;
        private GroupBox gbox_image;
        private Cyotek.Windows.Forms.ImageBox imgbox2;
        private Cyotek.Windows.Forms.ImageBox imgbox4;
        private Cyotek.Windows.Forms.ImageBox imgbox3;
        private Cyotek.Windows.Forms.ImageBox imgbox1;
        private GroupBox gbox_items;
        public TabControl tabControl_Items;
        private zBTN zBTN15;
        private zTEXTBOX ztb_search_items;
        public Button bt_items_add;
        private Label label1;
        private Label label2;
        private Button zbt_config_purchase_name;
        private CheckBox chk_vat1;

        /// <summary>
        /// Selects purchase behaviour over order-input behaviour in the constructor, init_controls
        /// and ztb_enable. The constructor reads it only once, so changing it later does not
        /// re-register the shared tab control and list slots.
        /// </summary>
        public bool order_enable = false;
        /// <summary>
        /// -1 marks that no tab has been selected yet.
        /// </summary>
        public int tab_idx = -1;
        public int tab_idx_items = -1;
        /// <summary>
        /// Current edit state. The delete handler sets Delete only around its dlv_SelectRow call
        /// and returns to Normal right after.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;
        /// <summary>
        /// The list that the search box filters and the delete handler reads its selection from.
        /// The search handlers return early while it is still null.
        /// </summary>
        public FastDataListView dlv_sel = null;
        public FastDataListView dlv_sel_items = null;
        /// <summary>
        /// Used as a one-shot deferral: frm_Enter starts it, and frm_Enter_Tick stops it after one
        /// reload.
        /// </summary>
        private System.Windows.Forms.Timer timer_enter = new System.Windows.Forms.Timer();
        string gbox_search_txt = "";
        int gbox_tab_idx = 0;
        int gbox_row_idx = -1;
        /// <summary>
        /// Dropdown for customer-name autocomplete. init_controls adds it to the form's own
        /// Controls and leaves it hidden.
        /// </summary>
        ListBox listbox_customers = new ListBox();

        private byte[] thumbnail1 = null;
        private byte[] thumbnail2 = null;
        private byte[] thumbnail3 = null;
        private byte[] thumbnail4 = null;
        private byte[] img1 = null;
        private byte[] img2 = null;
        private byte[] img3 = null;
        private byte[] img4 = null;
        private string items_image_pkey = "";
        private IContainer components = null;

        public frm_order_input() {
            InitializeComponent();
            init_controls();
            this.DoubleBuffered = true;

            // Registers this form's tab control and list in shared static slots, under either the
            // purchase names or the input names, so code that uses those slots reaches this
            // instance.
            if (order_enable) {
                // tabControl 설정
                zzTabControls.tabControl_order_purchase = this.tabControl;

                // dlv 설정
                zzDLV.dlv_order_purchase_list = this.fdl1;
            } else {
                // tabControl 설정
                zzTabControls.tabControl_order_input = this.tabControl;

                // dlv 설정
                zzDLV.dlv_order_input_list = this.fdl1;
            }

            // A 1 ms interval makes the reload run on a later timer message after the Enter event
            // has finished, not inside it.
            timer_enter.Interval = 1;
            timer_enter.Tick += frm_Enter_Tick;
        }

        public void init_controls() {
            if (order_enable) {
                // While editing, OK and Cancel are shown and New, Modify and Delete are hidden, so
                // OK and Cancel take over the hidden buttons' positions.
                bt_cancel.Location = bt_new.Location;
                bt_ok.Location = bt_modify.Location;
            } else {
                // Order matters here. bt_ok takes bt_modify's position before bt_modify moves onto
                // bt_new's slot. bt_cancel then shares that slot with bt_modify, and ztb_enable
                // never shows the two at the same time.
                bt_ok.Location = bt_modify.Location;
                bt_modify.Location = bt_new.Location;
                bt_cancel.Location = bt_new.Location;
            }

            // gbox설정
            gbox.Location = new Point(7, 5);
            gbox.Size = new Size(991, 949);
            gbox.Visible = true;

            gbox_items.Location = new Point(7, 5);
            gbox_items.Size = new Size(991, 810);
            gbox_items.Visible = false;


            // dtp_date
            dtp_date.CustomFormat = " ";
            dtp_date.CloseUp += zzEvent.dtp_CloseUp;
            // dtp_date gets its own ValueChanged handler and no shared KeyDown handler, unlike the
            // other four pickers.
            dtp_date.ValueChanged += dtp_date_ValueChanged;
            dtp_date.GotFocus += zzEvent.dtp_GotFocus;

            // dtp_deadline
            dtp_deadline.CustomFormat = " ";
            dtp_deadline.CloseUp += zzEvent.dtp_CloseUp;
            dtp_deadline.ValueChanged += zzEvent.dtp_ValueChanged;
            dtp_deadline.KeyDown += zzEvent.dtp_KeyDown;
            dtp_deadline.GotFocus += zzEvent.dtp_GotFocus;

            // dtp_completion
            dtp_completion.CustomFormat = " ";
            dtp_completion.CloseUp += zzEvent.dtp_CloseUp;
            dtp_completion.ValueChanged += zzEvent.dtp_ValueChanged;
            dtp_completion.KeyDown += zzEvent.dtp_KeyDown;
            dtp_completion.GotFocus += zzEvent.dtp_GotFocus;

            // dtp_tax
            dtp_tax.CustomFormat = " ";
            dtp_tax.CloseUp += zzEvent.dtp_CloseUp;
            dtp_tax.ValueChanged += zzEvent.dtp_ValueChanged;
            dtp_tax.KeyDown += zzEvent.dtp_KeyDown;
            dtp_tax.GotFocus += zzEvent.dtp_GotFocus;

            // dtp_payment
            dtp_payment.CustomFormat = " ";
            dtp_payment.CloseUp += zzEvent.dtp_CloseUp;
            dtp_payment.ValueChanged += zzEvent.dtp_ValueChanged;
            dtp_payment.KeyDown += zzEvent.dtp_KeyDown;
            dtp_payment.GotFocus += zzEvent.dtp_GotFocus;


            // 거래처 자동완성 listbox
            listbox_customers.Visible = false;
            listbox_customers.Font = new Font("맑은 고딕", 10.5f);
            listbox_customers.MouseDown += Listbox_MouseDown;
            listbox_customers.LostFocus += Listbox_LostFocus;

            // The three ztb_customers handlers added below drive this list.
            Controls.Add(listbox_customers);
            ztb_customers.Enter += ztb_Enter;
            ztb_customers.TextChanged += ztb_TextChanged;
            ztb_customers.LostFocus += ztb_LostFocus;
        }

        /// <summary>
        /// Runs when the form is shown. It starts in browse mode with inputs locked, loads the data
        /// and fills both tab controls. It subscribes to Enter only after this first load, so later
        /// activations reload through the timer.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e) {
            // 입력컨트롤 Enable
            ztb_enable(false);

            // DB읽기
            zzDB.Load_Order_Purchase();

            // TabControl 셋팅
            tabControl_Data();
            tabControl_Data_Items();

            dlv_Init_List(fdl1);
            Enter += frm_Enter;
        }

        private void frm_Enter(object sender, EventArgs e) {
            timer_enter.Start();
        }

        /// <summary>
        /// Reloads the sheets and refills both tab controls, then stops the timer so it fires once
        /// per Enter.
        /// </summary>
        private void frm_Enter_Tick(object sender, EventArgs e) {
            zzDB.Load_Order_Purchase();

            // TabControl 셋팅
            tabControl_Data();
            tabControl_Data_Items();

            timer_enter.Stop();
        }

        private void ztb_search_TextChanged(object sender, EventArgs e) {
            // 데이터그리드가 없을시 돌아감
            if (dlv_sel == null) return;

            // Filters the currently selected list by the search text through zDLV.TimedFilter.
            zDLV.TimedFilter(this.dlv_sel, ztb_search.Text);
        }

        private void ztb_search_items_TextChanged(object sender, EventArgs e) {
            // 데이터그리드가 없을시 돌아감
            if (dlv_sel_items == null) return;

            zDLV.TimedFilter(this.dlv_sel_items, ztb_search_items.Text);
        }

        #region ♣♠♣♠♣♠♣♠ bt_new, bt_modify, bt_delete ♣♠♣♠♣♠♣♠..

        /// <summary>
        /// Resets every header field for a blank sheet. The pickers only return to the blank
        /// format, so each keeps its previous Value underneath.
        /// </summary>
        public void ztb_txt_clear() {
            // ztb_txt
            ztb_pkey.Clear();
            ztb_pkey_org.Clear();
            dtp_date.CustomFormat = " ";
            ztb_user_name.Clear();
            ztb_user_tel.Clear();
            dtp_deadline.CustomFormat = " ";
            dtp_completion.CustomFormat = " ";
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
            dtp_tax.CustomFormat = " ";
            dtp_payment.CustomFormat = " ";
        }

        /// <summary>
        /// true enters editing and false returns to browsing. In purchase mode nearly every header
        /// field follows value, while the registration, resident and tel fields stay disabled.
        /// Otherwise only the completion date, ztb_txt and bt_completion follow value, and every
        /// other field stays locked.
        /// </summary>
        public void ztb_enable(bool value) {
            if (order_enable) {
                dtp_date.Enabled = value;
                ztb_user_name.Enabled = value;
                ztb_user_tel.Enabled = value;
                dtp_deadline.Enabled = value;
                dtp_completion.Enabled = value;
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
                chk_completion.Visible = false;
                chk_vat.Enabled = value;
                dtp_tax.Enabled = value;
                dtp_payment.Enabled = value;

                // The browse buttons and OK/Cancel are mutually exclusive: one set is visible
                // exactly when the other is hidden.
                bt_new.Visible = bt_modify.Visible = bt_delete.Visible = bt_print.Visible = !value;
                bt_ok.Visible = bt_cancel.Visible = value;
                bt_up.Enabled = bt_dn.Enabled = bt_del.Enabled = bt_completion.Enabled = value;

                // While editing, the gbox group gives way to the text, image and item panels.
                gbox.Visible = !value;
                gbox_txt.Visible = gbox_image.Visible = gbox_items.Visible = value;

                chk_price.Visible = chk_vender.Visible = chk_part_name.Visible = chk_vat1.Visible = !value;
                // fdl1 cells can be edited with a single click only while editing.
                if (value) fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
                else fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.None;
            } else {
                dtp_date.Enabled = false;
                ztb_user_name.Enabled = false;
                ztb_user_tel.Enabled = false;
                dtp_deadline.Enabled = false;
                dtp_completion.Enabled = value;
                ztb_customers.Enabled = false;
                ztb_customers_registration.Enabled = false;
                ztb_customers_resident.Enabled = false;
                ztb_customers_tel.Enabled = false;
                ztb_person_name.Enabled = false;
                ztb_person_tel.Enabled = false;
                ztb_customers_email.Enabled = false;
                ztb_address.Enabled = false;
                ztb_expiration_period.Enabled = false;
                ztb_payment_terms.Enabled = false;
                ztb_delivery_place.Enabled = false;
                ztb_memo.Enabled = false;
                ztb_txt.Enabled = value;
                chk_completion.Visible = false;
                chk_vat.Enabled = false;
                dtp_tax.Enabled = false;
                dtp_payment.Enabled = false;

                bt_modify.Visible = bt_print.Visible = !value;
                // In this mode sheets cannot be created or deleted from this form; only
                // modification is offered.
                bt_new.Visible = bt_delete.Visible = false;
                bt_ok.Visible = bt_cancel.Visible = value;
                bt_up.Enabled = bt_dn.Enabled = bt_del.Enabled = false;
                bt_completion.Enabled = value;

                gbox.Visible = true;
                gbox_txt.Visible = gbox_image.Visible = gbox_items.Visible = false;

                chk_price.Visible = chk_vender.Visible = chk_part_name.Visible = !value;

                if (value) fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
                else fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.None;
            }
        }

        public void zbt_new_Click(object sender, EventArgs e) {
            // Ignores the call while the button is hidden, so invoking it during editing has no
            // effect.
            if (bt_new.Visible == false) return;
            now_mode = zENUM.MODE.New;
            dlv_SelectRow();
            dtp_date.Value = DateTime.Now;
            dtp_date.CustomFormat = "";

            // Prefills the author name and phone from the logged-in user row in zzGlobal.dr_user.
            ztb_user_name.T = zzGlobal.dr_user["name"].ToString();
            ztb_user_tel.T = zzGlobal.dr_user["tel1"].ToString();
            chk_vat.Checked = false;
            // The completion date is preset only when chk_completion is checked.
            if (chk_completion.Checked) dtp_completion.Value = DateTime.Now;
            chk_completion.Visible = true;
            bt_completion.Enabled = false;
            // Hides the column at index 12 for a new sheet and rebuilds the columns so the change
            // takes effect.
            fdl1.AllColumns[12].IsVisible = false;
            fdl1.RebuildColumns();

            // Empties the shared line-item table and rebinds it, so the new sheet starts with no
            // lines.
            if (order_enable) {
                zzData.dt_order_purchase_list.Clear();
                fdl1.DataSource = zzData.dt_order_purchase_list;
            } else {
                zzData.dt_order_input_list.Clear();
                fdl1.DataSource = zzData.dt_order_input_list;
            }

            ztb_customers.Focus();
        }

        public void zbt_modify_Click(object sender, EventArgs e) {
            if (bt_modify.Visible == false) return;
            now_mode = zENUM.MODE.Modify;
            dlv_SelectRow();
            dlv_sel_items.Focus();
        }

        public void zbt_delete_Click(object sender, EventArgs e) {
            if (bt_delete.Visible == false) return;
            // Delete mode lasts only for dlv_SelectRow. It is reset to Normal before the
            // confirmation, so a cancelled prompt leaves the form in Normal mode.
            now_mode = zENUM.MODE.Delete;
            dlv_SelectRow();
            now_mode = zENUM.MODE.Normal;
            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            // A null table means nothing is selected, so the handler returns without prompting.
            if (dt == null) return;

            // The confirmation names the first selected pkey. With several rows it adds the count
            // of the others, so three rows produce "'A' 외 2건".
            string txt = dt.Rows[0]["pkey"].ToString();
            int cnt = dt.Rows.Count;
            if (cnt == 1) {
                if (!zMSG.Warning_YesNo(
                    string.Format("'{0}' 삭제하시겠습니까?",
                                     txt), zzGlobal.sys_time())) {
                    // Restores the previous selection before leaving.
                    dlv_SelectOld();
                    return;
                }
            } else {
                if (!zMSG.Warning_YesNo(
                    string.Format("'{0}' 외 {1}건 삭제하시겠습니까?",
                                     txt,
                                     cnt - 1), zzGlobal.sys_time())) {
                    dlv_SelectOld();
                    return;
                }
            }

            // Every delete and stock update for all selected sheets runs in one transaction,
            // committed after the loop.
            zMARIADB.transaction();
            foreach (DataRow dr in dt.Rows) {
                // Each key is escaped before it is embedded in the SQL text.
                string sheet_pkey = MySqlHelper.EscapeString(dr["pkey"].ToString());
                zMARIADB.command = string.Format("DELETE from t_order_purchase WHERE pkey = '{0}';", sheet_pkey);
                zMARIADB.cmd();
                zMARIADB.command = string.Format("DELETE FROM t_order_purchase_list WHERE pkey='{0}';", sheet_pkey);
                zMARIADB.cmd();

                zMARIADB.command = string.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", sheet_pkey);
                zMARIADB.cmd_read();
                // Copied because the cmd_read calls inside the loop replace zMARIADB.dt while
                // these rows are still being iterated.
                DataTable dt_warehousing = zMARIADB.dt.Copy();

                object pkey, quantity, items_pkey;
                int org_qty = 0;
                foreach (DataRow dr_warehousing in dt_warehousing.Rows) {
                    pkey = dr_warehousing["pkey"];
                    quantity = dr_warehousing["quantity"];
                    items_pkey = dr_warehousing["items_pkey"];
                    string items_pkey_sql = MySqlHelper.EscapeString(Convert.ToString(items_pkey));

                    zMARIADB.command = string.Format("DELETE FROM t_warehousing_files WHERE pkey='{0}';", items_pkey_sql);
                    zMARIADB.cmd();

                    zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", items_pkey_sql);
                    zMARIADB.cmd_read();

                    if (zMARIADB.dt.Rows.Count != 0)
                        org_qty = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"]);

                    // Takes back the stock this warehousing row added. For example, stock 10 with
                    // a row quantity of 3 gives 10 + (3 × -1) = 7.
                    org_qty = org_qty + (zX_TO_X.string_to_int32(quantity) * -1);
                    // The new quantity is passed through zX_TO_X.chipher before it is stored.
                    zMARIADB.command = string.Format("UPDATE t_items set quantity='{1}' WHERE pkey='{0}';",
                                                      items_pkey_sql,
                                                      MySqlHelper.EscapeString(Convert.ToString(zX_TO_X.chipher(org_qty))));
                    zMARIADB.cmd();

                    // Removes the warehousing row itself once the stock has been adjusted.
                    zMARIADB.command = string.Format("DELETE FROM t_warehousing WHERE pkey='{0}';", MySqlHelper.EscapeString(Convert.ToString(pkey)));
                    zMARIADB.cmd();
                }
            }
            zMARIADB.commit();

            // 다시읽기
            zzDB.Load_Order_Purchase();

            // TabControl 셋팅
            tabControl_Data();
            tabControl_Data_Items();
            dlv_SelectRow();
            dlv_SelectOld();
        }
        #endregion
    }
}
