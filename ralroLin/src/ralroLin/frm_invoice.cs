/*
 * A WinForms invoice screen that lists invoices, switches between a read-only view and an edit
 * view, and deletes invoices together with their stock movements. Shared data lives in static
 * holders: zzDB.Load_Invoice fills zzData tables, tabControl_Data and tabControl_Data_Items
 * rebuild the tabs from them, and the three list views are registered in zzDLV so other code can
 * reach them. The New, Modify and Delete handlers each set now_mode before calling dlv_SelectRow.
 * ztb_enable switches which buttons and panels are showing. Delete runs every SQL statement for
 * the selected invoices inside one MariaDB transaction, then reloads everything.
 */
namespace ralroLin {
    using BrightIdeasSoftware;
    using Lib;
    using MySql.Data.MySqlClient;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frm_invoice : Form
    {

        /// <summary>
        /// Picks the button layout in ztb_enable: 0 gets the new/modify/delete/print set, and any
        /// other value, including the starting -1, gets only bt_invoice.
        /// </summary>
        public int tab_idx = -1;

        public int tab_idx_items = -1;

        /// <summary>
        /// Set by the New, Modify and Delete handlers just before dlv_SelectRow runs, so that call
        /// sees the current action; Delete puts it back to Normal right after.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;

        /// <summary>
        /// List view that the search box filters and that Delete reads its selection from; the
        /// handlers do nothing while it is null.
        /// </summary>
        public FastDataListView dlv_sel = null;

        public FastDataListView dlv_sel_items = null;

        /// <summary>
        /// One-shot 1 ms timer that delays the reload on form Enter until the Enter event has
        /// finished; the tick stops it again.
        /// </summary>
        private System.Windows.Forms.Timer timer_enter = new System.Windows.Forms.Timer();

        private FastDataListView gbox_dlv;

        private string gbox_search_txt = "";

        private int gbox_tab_idx = 0;

        private int gbox_row_idx = -1;

        private string items_image_name;

        private DataRow dr_estimate;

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

        private DateTimePicker dtp_tax;

        private zBTN zBTN23;

        private DateTimePicker dtp_payment;

        private zBTN zBTN22;

        private CheckBox chk_part_name;

        private CheckBox chk_price;

        private CheckBox chk_completion;

        private Button bt_completion;

        private CheckBox chk_vender;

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

        public Button bt_cancel;

        private zTEXTBOX ztb_pkey_org;

        private Label lb_gbox_price;

        private Label label1;

        private Label label2;

        private Button zbt_config_purchase_name;

        public Button bt_invoice;
        private TabControl tabControl_List;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private FastDataListView fdl2;
        private ComboBox cb_serial;
        private FastDataListView fdl3;
        public Button bt_serial_del;
        public Button bt_serial_add;
        private Button bt_add;

        /// <summary>
        /// Customer suggestion list built in code rather than in the designer; init_controls adds
        /// it to the form, hidden, and wires its mouse and focus handlers.
        /// </summary>
        private ListBox listbox_customers = new System.Windows.Forms.ListBox();

        /// <summary>
        /// Image bytes and thumbnail bytes for the four image boxes; ztb_txt_clear nulls all eight
        /// fields together with the boxes' images.
        /// </summary>
        private byte[] thumbnail1 = null;

        private byte[] thumbnail2 = null;

        private byte[] thumbnail3 = null;

        private byte[] thumbnail4 = null;

        private byte[] img1 = null;

        private byte[] img2 = null;

        private byte[] img3 = null;

        private byte[] img4 = null;

        private string items_image_pkey = "";

        private string estimate_pkey = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before init_controls, because init_controls moves and wires
        /// designer-created controls.
        /// </summary>
        public frm_invoice()
        {

            InitializeComponent();
            init_controls();

            DoubleBuffered = true;
            // Publishes this form's tab control and three list views through static holders, so
            // code outside the form can refresh them.
            zzTabControls.tabControl_invoice = tabControl;

            zzDLV.dlv_invoice_list = fdl1;

            zzDLV.dlv_invoice_serial_temp = fdl2;
            zzDLV.dlv_invoice_serial_list = fdl3;

            // The timer is wired here, but frm_Shown hooks the form's Enter event only after the
            // first load.
            timer_enter.Interval = 1;
            timer_enter.Tick += frm_Enter_Tick;
        }

        /// <summary>
        /// Places controls that appear in pairs at the same spot, so that ztb_enable's Visible
        /// switches swap one for the other. It also hooks the date pickers to the shared zzEvent
        /// handlers and sets up the customer field and its hidden suggestion list.
        /// </summary>
        public void init_controls()
        {

            // Cancel and bt_invoice share bt_new's spot and OK shares bt_modify's, so only one of
            // each pair should be visible at a time.
            bt_cancel.Location = bt_new.Location;
            bt_ok.Location = bt_modify.Location;
            bt_invoice.Location = bt_new.Location;

            // The main panel and the items panel cover the same area; ztb_enable shows one and
            // hides the other.
            gbox.Location = new System.Drawing.Point(7, 5);
            gbox.Size = new System.Drawing.Size(991, 949);
            gbox.Visible = true;

            gbox_items.Location = new System.Drawing.Point(7, 5);
            gbox_items.Size = new System.Drawing.Size(991, 810);
            gbox_items.Visible = false;

            // A one-space custom format is used in this form as the empty-date state.
            // zbt_new_Click sets the format to an empty string once it assigns today's date, and
            // ztb_txt_clear puts the space back.
            dtp_date.CustomFormat = " ";
            dtp_date.CloseUp += zzEvent.dtp_CloseUp;
            // dtp_date alone gets its own ValueChanged handler and no KeyDown handler; the other
            // four pickers share the zzEvent ones.
            dtp_date.ValueChanged += dtp_date_ValueChanged;
            dtp_date.GotFocus += zzEvent.dtp_GotFocus;

            dtp_deadline.CustomFormat = " ";
            dtp_deadline.CloseUp += zzEvent.dtp_CloseUp;
            dtp_deadline.ValueChanged += zzEvent.dtp_ValueChanged;
            dtp_deadline.KeyDown += zzEvent.dtp_KeyDown;
            dtp_deadline.GotFocus += zzEvent.dtp_GotFocus;

            dtp_completion.CustomFormat = " ";
            dtp_completion.CloseUp += zzEvent.dtp_CloseUp;
            dtp_completion.ValueChanged += zzEvent.dtp_ValueChanged;
            dtp_completion.KeyDown += zzEvent.dtp_KeyDown;
            dtp_completion.GotFocus += zzEvent.dtp_GotFocus;

            dtp_tax.CustomFormat = " ";
            dtp_tax.CloseUp += zzEvent.dtp_CloseUp;
            dtp_tax.ValueChanged += zzEvent.dtp_ValueChanged;
            dtp_tax.KeyDown += zzEvent.dtp_KeyDown;
            dtp_tax.GotFocus += zzEvent.dtp_GotFocus;

            dtp_payment.CustomFormat = " ";
            dtp_payment.CloseUp += zzEvent.dtp_CloseUp;
            dtp_payment.ValueChanged += zzEvent.dtp_ValueChanged;
            dtp_payment.KeyDown += zzEvent.dtp_KeyDown;
            dtp_payment.GotFocus += zzEvent.dtp_GotFocus;

            listbox_customers.Visible = false;
            listbox_customers.Font = new System.Drawing.Font("맑은 고딕", 10.5f);
            listbox_customers.MouseDown += Listbox_MouseDown;
            listbox_customers.LostFocus += Listbox_LostFocus;
            Controls.Add(listbox_customers);

            ztb_customers.Enter += ztb_Enter;
            ztb_customers.TextChanged += ztb_TextChanged;
            ztb_customers.LostFocus += ztb_LostFocus;

        }

        /// <summary>
        /// First load after the form is shown. Editing is turned off, data is loaded and the tabs
        /// are filled, then the three list views get their columns.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {

            ztb_enable(false);
            zzDB.Load_Invoice();

            tabControl_Data();
            tabControl_Data_Items();

            dlv_Init_List(fdl1);

            dlv_Init_Serial_temp(fdl2);
            dlv_Init_Serial_List(fdl3);

            // Enter is hooked only after the first load, so later re-entries to the form reload
            // the data through the timer.
            Enter += frm_Enter;

        }

        private void frm_Enter(object sender, EventArgs e)
        {
            timer_enter.Start();
        }

        /// <summary>
        /// Reloads the data and rebuilds both tab sets once per Enter, then stops the timer so it
        /// does not keep firing every millisecond.
        /// </summary>
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            zzDB.Load_Invoice();

            tabControl_Data();
            tabControl_Data_Items();

            timer_enter.Stop();
        }

        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            // dlv_sel is set elsewhere; until it is set, typing in the search box filters nothing.
            if (dlv_sel == null) return;
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }

        private void ztb_search_items_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            zDLV.TimedFilter(dlv_sel_items, ztb_search_items.Text);
        }

        /// <summary>
        /// Empties every header field, blanks the five date pickers with the one-space format, and
        /// drops the images and bytes. It leaves the list-view data tables as they are.
        /// </summary>
        public void ztb_txt_clear()
        {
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

            imgbox1.Image = imgbox2.Image = imgbox3.Image = imgbox4.Image = null;
            img1 = img2 = img3 = img4 = null;
            thumbnail1 = thumbnail2 = thumbnail3 = thumbnail4 = null;
        }

        /// <summary>
        /// Switches the form between edit mode (true) and view mode (false).
        /// </summary>
        public void ztb_enable(bool value)
        {

            dtp_date.Enabled = value;

            ztb_user_name.Enabled = value;
            ztb_user_tel.Enabled = value;

            dtp_deadline.Enabled = value;
            dtp_completion.Enabled = value;

            ztb_customers.Enabled = value;
            // Registration, resident number and customer phone stay disabled in both modes; in
            // this code they are only filled from the chosen customer.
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
            // The completion checkbox is always hidden here; only zbt_new_Click shows it again.
            chk_completion.Visible = false;

            chk_vat.Enabled = value;

            // On tab 0, edit mode swaps the action buttons for OK/Cancel, enables the line-item
            // buttons and shows the items, image and text panels in place of the main panel. View
            // mode does the reverse.
            if (tab_idx == 0)
            {
                bt_new.Visible = bt_modify.Visible = bt_delete.Visible = bt_print.Visible = !value;
                bt_ok.Visible = bt_cancel.Visible = value;

                bt_up.Enabled = bt_dn.Enabled = bt_del.Enabled = bt_add.Enabled = bt_completion.Enabled = value;

                gbox.Visible = !value;
                gbox_items.Visible = gbox_image.Visible = gbox_txt.Visible = value;

                chk_part_name.Visible = chk_vender.Visible = chk_price.Visible = !value;
            }
            else
            {
                // Every other tab gets only bt_invoice, which sits where bt_new sits.
                chk_part_name.Visible = chk_vender.Visible = chk_price.Visible = bt_print.Visible = false;
                bt_new.Visible = bt_modify.Visible = bt_delete.Visible = false;

                bt_invoice.Visible = true;
            }

            dtp_tax.Enabled = value;
            dtp_payment.Enabled = value;

            // The invoice lines can be edited with a single click only in edit mode.
            if (value)
                fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.SingleClick;
            else
                fdl1.CellEditActivation = ObjectListView.CellEditActivateMode.None;

            cb_serial.Enabled = value;
            fdl2.Enabled = value;
            bt_serial_add.Enabled = value;
            bt_serial_del.Enabled = value;
        }

        /// <summary>
        /// Sets up a blank invoice. Today's date and the logged-in user's name and phone come from
        /// zzGlobal.dr_user, and the three shared tables are emptied and bound to the list views.
        /// </summary>
        public void zbt_new_Click(object sender, EventArgs e)
        {
            // Does nothing unless the New button is showing, so the handler cannot start a new
            // invoice from edit mode or from another tab.
            if (bt_new.Visible == false) return;
            now_mode = zENUM.MODE.New;
            dlv_SelectRow();
            dtp_date.Value = DateTime.Now;
            dtp_date.CustomFormat = "";
            ztb_user_name.T = zzGlobal.dr_user["name"].ToString();
            ztb_user_tel.T = zzGlobal.dr_user["tel1"].ToString();
            chk_vat.Checked = false;
            if (chk_completion.Checked)
            {
                dtp_completion.Value = DateTime.Now;
            }
            chk_completion.Visible = true;
            bt_completion.Enabled = false;
            // Column 12 of the line list is hidden for a new invoice before the columns are
            // rebuilt.
            fdl1.AllColumns[12].IsVisible = false;
            fdl1.RebuildColumns();

            // The tables are cleared in place and bound again, so the zzData objects, which other
            // code may hold, stay the same instances.
            zzData.dt_invoice_list.Clear();
            fdl1.DataSource = zzData.dt_invoice_list;

            zzData.dt_invoice_serial_temp.Clear();
            fdl2.DataSource = zzData.dt_invoice_serial_temp;

            zzData.dt_invoice_serial_list.Clear();
            fdl3.DataSource = zzData.dt_invoice_serial_list;

            ztb_customers.Focus();
        }

        /// <summary>
        /// Fills the serial combo box from the current invoice lines, then enters modify mode. Each
        /// entry shows "name (standard)", for example "Bolt (M6)", and keeps the line's items_pkey.
        /// </summary>
        public void zbt_modify_Click(object sender, EventArgs e)
        {
            if (bt_modify.Visible == false) return;
            now_mode = zENUM.MODE.Modify;
            DataTable dt = new DataTable();
            dt.Columns.Add("items");
            dt.Columns.Add("items_pkey");
            foreach (DataRow dr in zzData.dt_invoice_list.Rows)
                dt.Rows.Add(new object[2] { $"{dr["name"]} ({dr["standard"]})", dr["items_pkey"] });
            cb_serial.DisplayMember = "items";
            // The combo box is bound to a copy, so later changes to dt do not reach the bound
            // list.
            cb_serial.DataSource = dt.Copy();
            dlv_SelectRow();

            dlv_sel_items.Focus();
        }

        /// <summary>
        /// Deletes the selected invoices after asking the user to confirm. For each one it removes
        /// the header and line rows, and for each warehousing row linked through pkey_sheet it
        /// adjusts the item's stock, deletes that row and its file rows, and clears the output
        /// fields of serials that point to the invoice.
        /// </summary>
        public void zbt_delete_Click(object sender, EventArgs e)
        {
            if (bt_delete.Visible == false) return;
            now_mode = zENUM.MODE.Delete;
            dlv_SelectRow();
            // Delete mode lasts only for the dlv_SelectRow call; the mode is Normal again before
            // the confirmation appears.
            now_mode = zENUM.MODE.Normal;
            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            // Nothing selected gives null, and the method returns without a prompt.
            if (dt == null)
                return;
            string first = dt.Rows[0]["pkey"].ToString();
            int cnt = dt.Rows.Count;
            // One selection names just its key. For three, the prompt names the first key and "2건"
            // for the other two.
            if (cnt == 1)
            {
                if (zMSG.Warning_YesNo($"'{first}' 삭제하시겠습니까?", zzGlobal.sys_time()) == false)
                {
                    // When the user declines, the earlier selection is put back through
                    // dlv_SelectOld.
                    dlv_SelectOld();
                    return;
                }
            }
            else
            {
                if (zMSG.Warning_YesNo($"'{first}' 외 {cnt - 1}건 삭제하시겠습니까?", zzGlobal.sys_time()) == false)
                {
                    dlv_SelectOld();
                    return;
                }
            }
            // All statements up to commit run in one transaction, so the invoice, its lines, the
            // stock changes and the serial resets are meant to be applied together.
            zMARIADB.transaction();
            foreach (DataRow dr in dt.Rows)
            {
                string pkey = MySqlHelper.EscapeString(Convert.ToString(dr["pkey"]));

                zMARIADB.command = $"DELETE from t_invoice WHERE pkey = '{pkey}';";
                zMARIADB.cmd();

                zMARIADB.command = $"DELETE FROM t_invoice_list WHERE pkey='{pkey}';";
                zMARIADB.cmd();

                zMARIADB.command = $"SELECT * FROM t_warehousing WHERE pkey_sheet='{pkey}';";
                zMARIADB.cmd_read();
                // The result is copied because the cmd_read calls inside the loop overwrite
                // zMARIADB.dt.
                DataTable output = zMARIADB.dt.Copy();

                object warehousing_pkey, quantity, items_pkey;
                int stock = 0;
                foreach (DataRow dr_output in output.Rows)
                {
                    warehousing_pkey = MySqlHelper.EscapeString(Convert.ToString(dr_output["pkey"]));
                    quantity = dr_output["quantity"];
                    items_pkey = MySqlHelper.EscapeString(Convert.ToString(dr_output["items_pkey"]));

                    zMARIADB.command = $"DELETE FROM t_warehousing_files WHERE pkey='{items_pkey}';";
                    zMARIADB.cmd();

                    zMARIADB.command = $"SELECT quantity FROM t_items WHERE pkey='{items_pkey}';";
                    zMARIADB.cmd_read();
                    // When the item row is missing, stock is not reloaded and keeps its value from
                    // before this row.
                    if (zMARIADB.dt.Rows.Count != 0)
                    {
                        stock = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"]);
                    }
                    // Adds the negated warehousing quantity to the item's stock. With stock 10 and
                    // quantity 3 the new stock is 10 + (3 × -1) = 7; a quantity of -3 would give
                    // 13.
                    stock += zX_TO_X.string_to_int32(quantity) * -1;

                    // The new stock is stored as text after passing through zX_TO_X.chipher.
                    zMARIADB.command = $"UPDATE t_items set quantity='{MySqlHelper.EscapeString(Convert.ToString(zX_TO_X.chipher(stock)))}' WHERE pkey='{items_pkey}';";
                    zMARIADB.cmd();

                    zMARIADB.command = $"DELETE FROM t_warehousing WHERE pkey='{warehousing_pkey}';";
                    zMARIADB.cmd();

                    // Clears the output date, output mode, sheet and sheet date on every serial
                    // whose output_sheet is this invoice.
                    zMARIADB.command = $"UPDATE t_serial SET output_date='', output_sheet_mode='', output_sheet='', output_sheet_date='' WHERE output_sheet='{pkey}';";
                    zMARIADB.cmd();
                }
            }
            zMARIADB.commit();

            // After the commit, the data is reloaded and both tab sets are rebuilt so the deleted
            // invoices disappear; then the selection is restored.
            zzDB.Load_Invoice();
            tabControl_Data();
            tabControl_Data_Items();

            dlv_SelectRow();
            dlv_SelectOld();
        }
    }
}
