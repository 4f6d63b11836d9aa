/*
 * Runs a purchase-order screen: a list of orders fills the left group box, and a detail panel's
 * fields switch between read-only and editable according to the current mode. frm_Shown locks the
 * fields, loads data through zzDB.Load_Order_Purchase, fills both tab controls and sets up fdl1.
 * After that, each time the form is entered, a 1 ms timer reloads the same data once and stops.
 * The New, Modify and Delete handlers set now_mode before calling dlv_SelectRow. Delete removes
 * the chosen orders, their line lists and their warehousing rows in one transaction, taking the
 * warehoused quantities back off item stock, and then reloads. order_enable picks which shared
 * zzTabControls, zzDLV and zzData slots the form uses and how its buttons and fields behave.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cyotek.Windows.Forms;
using Lib;

namespace ralroLin
{
    public partial class frm_order_purchase : Form
    {
        /// <summary>
        /// Read by the constructor to choose the global slots for tabControl and fdl1, and read
        /// again by init_controls and ztb_enable to choose the button layout and which fields can
        /// be edited.
        /// </summary>
        public bool order_enable = true;    // true : 매입주문, false : 매입반입
        BrightIdeasSoftware.FastDataListView gbox_dlv;
        public int tab_idx = -1;
        public int tab_idx_items = -1;

        /// <summary>
        /// Each button handler sets this before calling dlv_SelectRow; the delete handler puts it
        /// back to Normal straight after selection.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;
        /// <summary>
        /// The search box filters this list only when it is non-null, and the delete handler reads
        /// the selected order rows from it.
        /// </summary>
        public BrightIdeasSoftware.FastDataListView dlv_sel = null;
        /// <summary>
        /// The items search box filters this list only when it is non-null; zbt_modify_Click gives
        /// it focus without checking for null.
        /// </summary>
        public BrightIdeasSoftware.FastDataListView dlv_sel_items = null;
        /// <summary>
        /// Started on each form Enter and stopped in its own first Tick, so one Enter gives exactly
        /// one reload.
        /// </summary>
        System.Windows.Forms.Timer timer_enter = new System.Windows.Forms.Timer();
        /// <summary>
        /// Hidden list that init_controls builds and adds to the form's Controls; its mouse and
        /// focus handlers are wired next to the customer text box handlers.
        /// </summary>
        System.Windows.Forms.ListBox listbox_customers = new System.Windows.Forms.ListBox();

        string items_image_name;
        byte[] thumbnail1 = null;
        byte[] thumbnail2 = null;
        byte[] thumbnail3 = null;
        byte[] thumbnail4 = null;
        byte[] img1 = null;
        byte[] img2 = null;
        byte[] img3 = null;
        byte[] img4 = null;
        string items_image_pkey = "";

        /// <summary>
        /// init_controls runs right after InitializeComponent because it moves and wires controls
        /// that the designer code creates. The shared-slot registration lets other code reach this
        /// form's tab control and list. Only the Tick handler is attached here; frm_Enter is
        /// attached later, at the end of frm_Shown.
        /// </summary>
        public frm_order_purchase()
        {
            InitializeComponent();
            init_controls();
            this.DoubleBuffered = true;
            if (this.order_enable)
            {
                zzTabControls.tabControl_order_purchase = this.tabControl;
                zzDLV.dlv_order_purchase_list = this.fdl1;
            }
            else
            {
                zzTabControls.tabControl_order_input = this.tabControl;
                zzDLV.dlv_order_input_list = this.fdl1;
            }
            // With a 1 ms interval the Tick fires on a later pass of the message loop, so the
            // reload runs after the Enter event has finished and not inside it.
            this.timer_enter.Interval = 1;
            this.timer_enter.Tick += frm_Enter_Tick;
            return;
        }
        /// <summary>
        /// Arranges buttons so that controls ztb_enable never shows together can share a spot. In
        /// order mode Cancel takes New's place and OK takes Modify's place. Otherwise Modify moves
        /// to New's spot, and Cancel is placed there as well. It also sets up the pickers and the
        /// customer lookup.
        /// </summary>
        public void init_controls()
        {
            if (this.order_enable == true)
            {
                this.bt_cancel.Location = this.bt_new.Location;
                this.bt_ok.Location = this.bt_modify.Location;
            }
            else
            {
                this.bt_ok.Location = this.bt_modify.Location;
                this.bt_modify.Location = this.bt_new.Location;
                this.bt_cancel.Location = this.bt_new.Location;
            }
            // gbox and gbox_items are put at the same point; ztb_enable keeps only one of them
            // visible at a time.
            this.gbox.Location = new Point(7, 5);
            this.gbox.Size = new Size(991, 949);
            this.gbox.Visible = true;
            this.gbox_items.Location = new Point(7, 5);
            this.gbox_items.Size = new Size(991, 810);
            this.gbox_items.Visible = false;
            // A CustomFormat of a single space shows the picker as blank. ztb_txt_clear sets it
            // back to that, and zbt_new_Click sets it to empty after it assigns a date.
            this.dtp_date.CustomFormat = " ";
            this.dtp_date.CloseUp += zzEvent.dtp_CloseUp;
            // Unlike the four pickers below, dtp_date gets its own ValueChanged handler and no
            // KeyDown handler.
            this.dtp_date.ValueChanged += dtp_date_ValueChanged;
            this.dtp_date.GotFocus += zzEvent.dtp_GotFocus;
            this.dtp_deadline.CustomFormat = " ";
            this.dtp_deadline.CloseUp += zzEvent.dtp_CloseUp;
            this.dtp_deadline.ValueChanged += zzEvent.dtp_ValueChanged;
            this.dtp_deadline.KeyDown += zzEvent.dtp_KeyDown;
            this.dtp_deadline.GotFocus += zzEvent.dtp_GotFocus;

            this.dtp_completion.CustomFormat = " ";
            this.dtp_completion.CloseUp += zzEvent.dtp_CloseUp;
            this.dtp_completion.ValueChanged += zzEvent.dtp_ValueChanged;
            this.dtp_completion.KeyDown += zzEvent.dtp_KeyDown;
            this.dtp_completion.GotFocus += zzEvent.dtp_GotFocus;

            this.dtp_tax.CustomFormat = " ";
            this.dtp_tax.CloseUp += zzEvent.dtp_CloseUp;
            this.dtp_tax.ValueChanged += zzEvent.dtp_ValueChanged;
            this.dtp_tax.KeyDown += zzEvent.dtp_KeyDown;
            this.dtp_tax.GotFocus += zzEvent.dtp_GotFocus;

            this.dtp_payment.CustomFormat = " ";
            this.dtp_payment.CloseUp += zzEvent.dtp_CloseUp;
            this.dtp_payment.ValueChanged += zzEvent.dtp_ValueChanged;
            this.dtp_payment.KeyDown += zzEvent.dtp_KeyDown;
            this.dtp_payment.GotFocus += zzEvent.dtp_GotFocus;

            // Starts hidden and is added to the form's own Controls, not to a group box.
            listbox_customers.Visible = false;
            listbox_customers.Font = new Font("맑은 고딕", 10.5f);
            listbox_customers.MouseDown += Listbox_MouseDown;
            listbox_customers.LostFocus += Listbox_LostFocus;
            this.Controls.Add(listbox_customers);

            // These three events on the customer box drive the floating listbox_customers.
            this.ztb_customers.Enter += new EventHandler(ztb_Enter);
            this.ztb_customers.TextChanged += new EventHandler(ztb_TextChanged);
            this.ztb_customers.LostFocus += new EventHandler(ztb_LostFocus);
            return;
        }

        /// <summary>
        /// Fields are locked before any data loads, and frm_Enter is attached last, so the
        /// reload-on-Enter path can't fire during this first load.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            ztb_enable(false);
            zzDB.Load_Order_Purchase();
            tabControl_Data();
            tabControl_Data_Items();
            dlv_Init_List(fdl1);
            this.Enter += frm_Enter;
            return;
        }
        private void frm_Enter(object sender, EventArgs e)
        {
            this.timer_enter.Start();
        }
        /// <summary>
        /// Repeats the data part of frm_Shown (load, then both tab fills) but not ztb_enable or
        /// dlv_Init_List. Stopping the timer here makes it a single-shot.
        /// </summary>
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            zzDB.Load_Order_Purchase();
            tabControl_Data();
            tabControl_Data_Items();
            this.timer_enter.Stop();
        }
        #region Search static
        string gbox_search_txt = "";
        int gbox_tab_idx = 0;
        int gbox_row_idx = -1;

        /// <summary>
        /// Hands the text to zDLV.TimedFilter for the currently selected order list; it does
        /// nothing while no list is selected.
        /// </summary>
        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel is null) return;
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
            return;
        }
        /// <summary>
        /// Same as the order search, but for the selected items list.
        /// </summary>
        private void ztb_search_items_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items is null) return;
            zDLV.TimedFilter(dlv_sel_items, ztb_search_items.Text);
            return;
        }
        #endregion
        #region click event
        /// <summary>
        /// Empties every detail field. The date pickers are blanked through CustomFormat, so their
        /// Value is left as it was.
        /// </summary>
        public void ztb_txt_clear()
        {
            this.ztb_pkey.Clear();
            this.ztb_pkey_org.Clear();
            this.dtp_date.CustomFormat = " ";
            this.ztb_user_name.Clear();
            this.ztb_user_tel.Clear();
            this.dtp_deadline.CustomFormat = " ";
            this.dtp_completion.CustomFormat = " ";
            this.ztb_customers_pkey.Clear();
            this.ztb_customers.Clear();
            this.ztb_customers_registration.Clear();
            this.ztb_customers_resident.Clear();
            this.ztb_customers_tel.Clear();
            this.ztb_person_name.Clear();
            this.ztb_person_tel.Clear();
            this.ztb_customers_email.Clear();
            this.ztb_address.Clear();
            this.ztb_expiration_period.Clear();
            this.ztb_payment_terms.Clear();
            this.ztb_delivery_place.Clear();
            this.ztb_memo.Clear();
            this.ztb_txt.Clear();
            this.dtp_tax.CustomFormat = " ";
            this.dtp_payment.CustomFormat = " ";
        }
        /// <summary>
        /// value true switches to editing and false to viewing. In order mode most fields follow
        /// value; New, Modify and Delete swap with OK and Cancel; the order list panel swaps with
        /// the items, image and text panels; and fdl1 cells become editable. In the other mode only
        /// dtp_completion, ztb_txt and bt_completion follow value, and gbox stays shown.
        /// </summary>
        public void ztb_enable(bool value)
        {
            if (this.order_enable == true)
            {
                this.dtp_date.Enabled = value;
                this.ztb_user_name.Enabled = value;
                this.ztb_user_tel.Enabled = value;
                this.dtp_deadline.Enabled = value;
                this.dtp_completion.Enabled = value;
                this.ztb_customers.Enabled = value;
                // Registration, resident and phone fields stay disabled whatever value is.
                this.ztb_customers_registration.Enabled = false;
                this.ztb_customers_resident.Enabled = false;
                this.ztb_customers_tel.Enabled = false;
                this.ztb_person_name.Enabled = value;
                this.ztb_person_tel.Enabled = value;
                this.ztb_customers_email.Enabled = value;
                this.ztb_address.Enabled = value;
                this.ztb_expiration_period.Enabled = value;
                this.ztb_payment_terms.Enabled = value;
                this.ztb_delivery_place.Enabled = value;
                this.ztb_memo.Enabled = value;
                this.ztb_txt.Enabled = value;
                // Always hidden here; zbt_new_Click makes it visible again after dlv_SelectRow.
                this.chk_completion.Visible = false;
                this.chk_vat.Enabled = value;
                this.dtp_tax.Enabled = value;
                this.dtp_payment.Enabled = value;

                // The chained assignment gives all three buttons the same visibility, the opposite
                // of OK and Cancel on the next line.
                this.bt_new.Visible = this.bt_modify.Visible = this.bt_delete.Visible = !value;
                this.bt_ok.Visible = this.bt_cancel.Visible = value;
                this.bt_up.Enabled = this.bt_dn.Enabled = this.bt_add.Enabled = this.bt_del.Enabled = this.bt_completion.Enabled = value;
                this.gbox.Visible = !value;
                this.gbox_items.Visible = this.gbox_image.Visible = this.gbox_txt.Visible = value;
                // The list filter checkboxes and print only show while viewing, when gbox and its
                // list are visible.
                this.chk_price.Visible = this.chk_vender.Visible = this.chk_part_name.Visible = !value;
                this.chk_vat1.Visible = !value;
                this.bt_print.Visible = !value;
                // fdl1 cells can be edited by a single click only in edit mode.
                if (value == true)
                    this.fdl1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
                else
                    this.fdl1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.None;
            }
            else
            {
                // In this mode the order header fields are always read-only; only completion, the
                // text note and the completion button react to value.
                this.dtp_date.Enabled = false;
                this.ztb_user_name.Enabled = false;
                this.ztb_user_tel.Enabled = false;
                this.dtp_deadline.Enabled = false;
                this.dtp_completion.Enabled = value;
                this.ztb_customers.Enabled = false;
                this.ztb_customers_registration.Enabled = false;
                this.ztb_customers_resident.Enabled = false;
                this.ztb_customers_tel.Enabled = false;
                this.ztb_person_name.Enabled = false;
                this.ztb_person_tel.Enabled = false;
                this.ztb_customers_email.Enabled = false;
                this.ztb_address.Enabled = false;
                this.ztb_expiration_period.Enabled = false;
                this.ztb_payment_terms.Enabled = false;
                this.ztb_delivery_place.Enabled = false;
                this.ztb_memo.Enabled = false;
                this.ztb_txt.Enabled = value;
                this.chk_completion.Visible = false;
                this.chk_vat.Enabled = false;
                this.dtp_tax.Enabled = false;
                this.dtp_payment.Enabled = false;

                this.bt_modify.Visible = !value;
                this.bt_print.Visible = !value;
                // New and Delete are always hidden in this mode, so Modify is the only way to
                // start editing.
                this.bt_new.Visible = this.bt_delete.Visible = false;
                this.bt_ok.Visible = this.bt_cancel.Visible = value;
                this.bt_up.Enabled = this.bt_dn.Enabled = this.bt_del.Enabled = false;
                this.bt_completion.Enabled = value;
                this.gbox.Visible = true;
                this.gbox_items.Visible = this.gbox_image.Visible = this.gbox_txt.Visible = false;
                // chk_vat1 is not touched in this branch, unlike the order branch.
                this.chk_part_name.Visible = this.chk_vender.Visible = !value;
                this.chk_price.Visible = !value;
                if (value == true)
                    this.fdl1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
                else
                    this.fdl1.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.None;
            }
        }

        /// <summary>
        /// Returns at once if bt_new is hidden, so the public handler can't start a new order while
        /// another edit is in progress. After dlv_SelectRow it fills the date with the current time
        /// and the user name and phone from zzGlobal.dr_user. It clears VAT, hides list column 12,
        /// empties and rebinds the shared line table, and focuses the customer box.
        /// </summary>
        public void zbt_new_Click(object sender, EventArgs e)
        {
            if (this.bt_new.Visible == false) return;
            this.now_mode = zENUM.MODE.New;
            dlv_SelectRow();
            this.dtp_date.Value = DateTime.Now;
            this.dtp_date.CustomFormat = "";
            this.ztb_user_name.T = zzGlobal.dr_user["name"].ToString();
            this.ztb_user_tel.T = zzGlobal.dr_user["tel1"].ToString();
            this.chk_vat.Checked = false;
            // The completion date is set to now only if the completion box is already checked.
            if (chk_completion.Checked)
                dtp_completion.Value = DateTime.Now;
            chk_completion.Visible = true;
            bt_completion.Enabled = false;
            // Index 12 of AllColumns is hidden; RebuildColumns is needed for an IsVisible change
            // to show up in an ObjectListView.
            this.fdl1.AllColumns[12].IsVisible = false;
            this.fdl1.RebuildColumns();
            if (this.order_enable == true)
            {
                // The line table lives in shared zzData, so clearing it empties the rows for every
                // holder of that table before it is rebound to fdl1.
                zzData.dt_order_purchase_list.Clear();
                this.fdl1.DataSource = zzData.dt_order_purchase_list;
            }
            else
            {
                zzData.dt_order_input_list.Clear();
                this.fdl1.DataSource = zzData.dt_order_input_list;
            }
            ztb_customers.Focus();
            return;
        }
        /// <summary>
        /// Guarded by bt_modify's visibility like the New handler, and it moves focus to the
        /// selected items list once dlv_SelectRow has run.
        /// </summary>
        public void zbt_modify_Click(object sender, EventArgs e)
        {
            if (this.bt_modify.Visible == false) return;
            this.now_mode = zENUM.MODE.Modify;
            dlv_SelectRow();
            this.dlv_sel_items.Focus();
            return;
        }
        /// <summary>
        /// Selection runs in Delete mode, and the mode returns to Normal before any prompt.
        /// zDLV.dlv_Selected gives the selected rows, and null stops the handler. The first row's
        /// pkey names the prompt; if the user says no, dlv_SelectOld puts back the previous
        /// selection.
        /// </summary>
        public void zbt_delete_Click(object sender, EventArgs e)
        {
            if (this.bt_delete.Visible == false) return;
            this.now_mode = zENUM.MODE.Delete;
            dlv_SelectRow();
            this.now_mode = zENUM.MODE.Normal;
            DataTable dt = zDLV.dlv_Selected(this.dlv_sel);
            if (dt is null) return;
            string pkey = dt.Rows[0]["pkey"].ToString();
            int pkey_cnt = dt.Rows.Count;
            if (pkey_cnt == 1)
            {
                if (zMSG.Warning_YesNo(string.Format("'{0}' 삭제하시겠습니까?", pkey), zzGlobal.sys_time()) == false)
                {
                    dlv_SelectOld();
                    return;
                }
            }
            else
            {
                // With 3 rows selected and the first pkey P001, the prompt reads "'P001' 외 2건
                // 삭제하시겠습니까?" because pkey_cnt - 1 = 2.
                if (zMSG.Warning_YesNo(string.Format("'{0}' 외 {1}건 삭제하시겠습니까?", pkey, pkey_cnt - 1), zzGlobal.sys_time()) == false)
                {
                    dlv_SelectOld();
                    return;
                }
            }
            // Every delete and stock update for all selected orders runs inside this single
            // transaction, committed once after the loop.
            zMARIADB.transaction();
            foreach (DataRow row in dt.Rows)
            {
                // The order header and its line list share the same pkey, so each is removed with
                // one statement.
                zMARIADB.command = string.Format("DELETE from t_order_purchase WHERE pkey = '{0}';", sql_str(row["pkey"]));
                zMARIADB.cmd();
                zMARIADB.command = string.Format("DELETE FROM t_order_purchase_list WHERE pkey='{0}';", sql_str(row["pkey"]));
                zMARIADB.cmd();
                // Warehousing rows point to the order through pkey_sheet. They are copied into dt1
                // because the inner loop runs more cmd_read calls that fill zMARIADB.dt again.
                zMARIADB.command = string.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", sql_str(row["pkey"]));
                zMARIADB.cmd_read();
                DataTable dt1 = zMARIADB.dt.Copy();
                object t_warehousing_pkey, quantity, items_pkey;
                int total_cnt = 0;
                foreach (DataRow row1 in dt1.Rows)
                {
                    t_warehousing_pkey = row1["pkey"];
                    quantity = row1["quantity"];
                    items_pkey = row1["items_pkey"];
                    zMARIADB.command = $"DELETE FROM t_warehousing_files WHERE pkey='{sql_str(items_pkey)}';";
                    zMARIADB.cmd();
                    // Reads the current stock of the item this warehousing row added to.
                    zMARIADB.command = $"SELECT quantity FROM t_items WHERE pkey='{sql_str(items_pkey)}';";
                    zMARIADB.cmd_read();
                    if (zMARIADB.dt.Rows.Count != 0)
                        total_cnt = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"]);
                    // Takes the warehoused quantity back off the stock: stock 10 with a warehoused
                    // quantity of 4 gives 10 + (4 * -1) = 6.
                    total_cnt += (zX_TO_X.string_to_int32(quantity) * -1);
                    // The new count goes through zX_TO_X.chipher before being stored; reads turn
                    // the stored value back into a number with string_to_int32.
                    zMARIADB.command = $"UPDATE t_items set quantity='{sql_str(zX_TO_X.chipher(total_cnt))}' WHERE pkey='{sql_str(items_pkey)}';";
                    zMARIADB.cmd();
                    // The warehousing row is removed only after its quantity has been taken off
                    // stock.
                    zMARIADB.command = $"DELETE FROM t_warehousing WHERE pkey='{sql_str(t_warehousing_pkey)}';";
                    zMARIADB.cmd();
                }
            }
            zMARIADB.commit();
            // After the commit, data and both tab controls are reloaded; the selection is then
            // rebuilt and the previous one restored.
            zzDB.Load_Order_Purchase();
            tabControl_Data();
            tabControl_Data_Items();
            dlv_SelectRow();
            dlv_SelectOld();
            return;
        }
        #endregion

        /// <summary>
        /// Convert.ToString turns null or DBNull into an empty string. MySqlHelper.EscapeString
        /// then escapes quotes and backslashes so the value can be put inside the single-quoted SQL
        /// literals built above.
        /// </summary>
        private static string sql_str(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(Convert.ToString(value));
        }

        #region controls
        /// <summary>
        /// Control fields created by InitializeComponent; the public ones, such as the main action
        /// buttons, search box and tab controls, can be reached from outside the form.
        /// </summary>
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
        /// <summary>
        /// Main order list. The constructor puts it in a shared zzDLV slot, zbt_new_Click rebinds
        /// its DataSource, and ztb_enable sets its cell editing.
        /// </summary>
        private BrightIdeasSoftware.FastDataListView fdl1;
        private System.Windows.Forms.Button bt_del;
        private Lib.zBTN zBTN4;
        private Lib.zBTN zBTN16;
        private Lib.zBTN zBTN17;
        private Lib.zBTN zBTN18;
        private Lib.zTEXTBOX ztb_customers_resident;
        private System.Windows.Forms.GroupBox groupBox5;
        private Lib.zBTN zBTN9;
        private Lib.zBTN zBTN2;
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
        private System.Windows.Forms.DateTimePicker dtp_completion;
        private System.Windows.Forms.DateTimePicker dtp_deadline;
        private System.Windows.Forms.DateTimePicker dtp_date;
        private Lib.zTEXTBOX ztb_expiration_period;
        private System.Windows.Forms.Button bt_up;
        private System.Windows.Forms.Button bt_dn;
        private System.Windows.Forms.CheckBox chk_vat;
        private System.Windows.Forms.Button bt_print;
        private System.Windows.Forms.Label lb_all_price;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtp_payment;
        private System.Windows.Forms.DateTimePicker dtp_tax;
        private Lib.zBTN zBTN22;
        private Lib.zBTN zBTN23;
        private Lib.zTEXTBOX ztb_pkey_org;
        private System.Windows.Forms.CheckBox chk_part_name;
        private System.Windows.Forms.CheckBox chk_completion;
        private System.Windows.Forms.CheckBox chk_vender;
        private System.Windows.Forms.CheckBox chk_price;
        private System.Windows.Forms.Button bt_completion;
        public System.Windows.Forms.Button bt_cancel;
        private System.Windows.Forms.Label lb_gbox_price;
        private System.Windows.Forms.GroupBox gbox_txt;
        private Lib.zTEXTBOX ztb_items_txt;
        private System.Windows.Forms.GroupBox gbox_image;
        /// <summary>
        /// Four image boxes grouped in gbox_image, which ztb_enable shows only while editing in
        /// order mode.
        /// </summary>
        private Cyotek.Windows.Forms.ImageBox imgbox2;
        private Cyotek.Windows.Forms.ImageBox imgbox4;
        private Cyotek.Windows.Forms.ImageBox imgbox3;
        private Cyotek.Windows.Forms.ImageBox imgbox1;
        private System.Windows.Forms.GroupBox gbox_items;
        public System.Windows.Forms.TabControl tabControl_Items;
        private Lib.zBTN zBTN15;
        private Lib.zTEXTBOX ztb_search_items;
        public System.Windows.Forms.Button bt_items_add;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button zbt_config_purchase_name;
        private System.Windows.Forms.CheckBox chk_vat1;
        private System.Windows.Forms.Button bt_add;
        /// <summary>
        /// Designer container for components that need disposing along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
