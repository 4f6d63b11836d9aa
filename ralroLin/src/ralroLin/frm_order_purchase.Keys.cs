/*
 * Handles keys for the whole purchase order form before the focused control sees them. Modifiers
 * are stripped to pick a case. Enter walks focus through the entry fields, arrows and Escape move
 * between search boxes and their lists, and shortcuts call the same click handlers as the buttons.
 * Apart from the branches that return true, every key still goes on to the base handler
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ralroLin
{
    public partial class frm_order_purchase : System.Windows.Forms.Form
    {

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg1, System.Windows.Forms.Keys keyData)
        {
            // Until both selection lists exist, every key is reported as handled, so none reaches
            // the form or its controls.
            if (dlv_sel is null) return true;
            if (dlv_sel_items is null) return true;

            // Because Shift, Control and Alt are masked off, Shift+Enter or Ctrl+Delete take the
            // same branches as the plain keys. Only P, F, S and W test Control themselves.
            var keyCode = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);

            switch (keyCode)
            {
                case Keys.F5:
                    zzDB.Load_Order_Purchase();
                    tabControl_Data();
                    tabControl_Data_Items();
                    break;
                case Keys.Return:
                    // From a search box, Enter selects the first row if nothing is selected and
                    // then focuses the list, the same as Down does. In the entry fields it follows
                    // a fixed chain: after the completion date it jumps to the contact name, and
                    // after the address it returns to the item search box.
                    if (ztb_search.Focused) { if (Lib.zDLV.dlv_Selected_Indexes(dlv_sel) is null) Lib.zDLV.dlv_Select(dlv_sel, 0); dlv_sel.Focus(); }
                    else if (ztb_search_items.Focused) { if (Lib.zDLV.dlv_Selected_Indexes(dlv_sel_items) is null) Lib.zDLV.dlv_Select(dlv_sel_items, 0); dlv_sel_items.Focus(); }

                    else if (dtp_date.Focused) ztb_user_name.Focus();
                    else if (ztb_user_name.Focused) ztb_user_tel.Focus();
                    else if (ztb_user_tel.Focused) dtp_deadline.Focus();
                    else if (dtp_deadline.Focused) dtp_completion.Focus();

                    else if (dtp_completion.Focused) ztb_customers.Focus();
                    else if (ztb_customers.Focused) ztb_person_name.Focus();

                    else if (ztb_customers_registration.Focused) ztb_customers_resident.Focus();
                    else if (ztb_customers_resident.Focused) ztb_customers_tel.Focus();
                    else if (ztb_customers_tel.Focused) ztb_person_name.Focus();
                    else if (ztb_person_name.Focused) ztb_person_tel.Focus();
                    else if (ztb_person_tel.Focused) ztb_customers_email.Focus();
                    else if (ztb_customers_email.Focused) ztb_address.Focus();
                    else if (ztb_address.Focused) ztb_search_items.Focus();

                    else if (ztb_expiration_period.Focused) ztb_payment_terms.Focus();
                    else if (ztb_payment_terms.Focused) ztb_delivery_place.Focus();
                    else if (ztb_delivery_place.Focused) ztb_memo.Focus();

                    else if (dtp_tax.Focused) dtp_payment.Focus();
                    else if (dtp_payment.Focused)
                    {
                        // On the payment date, a yes answer saves and swallows the key. A no
                        // answer moves focus to ztb_txt and lets the key continue.
                        if (Lib.zMSG.Question_YesNo("저장?", zzGlobal.sys_time()))
                        {
                            zbt_ok_Click(bt_ok, null); return true;
                        }
                        ztb_txt.Focus();
                    }
                    else if (listbox_customers.Focused) Listbox_MouseDown(listbox_customers, null);

                    else if (dlv_sel_items.Focused) zbt_items_add_Click(bt_items_add, null);

                    break;
                case Keys.Insert:
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;
                case Keys.Delete:
                    // Delete removes the selected record when the order list has focus, or the
                    // grid row when fdl1 has focus.
                    if (dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
                    else if (fdl1.Focused) zbt_del_Click(bt_del, null);
                    break;
                case Keys.Escape:
                    // Escape returns from a list to its search box. Otherwise it hides the
                    // customer suggestion list whenever that list is visible, even if the customer
                    // box lacks focus.
                    if (dlv_sel.Focused) ztb_search.Focus();
                    else if (dlv_sel_items.Focused) ztb_search_items.Focus();
                    else if (ztb_customers.Focused || listbox_customers.Visible)
                    {
                        ztb_customers.Focus();
                        listbox_customers.Visible = false;
                    }
                    break;
                case Keys.Up:
                    // Up on the first row leaves the list for its search box; on any other row the
                    // key passes to the list.
                    if (dlv_sel.Focused && dlv_sel.SelectedIndex == 0) ztb_search.Focus();
                    else if (dlv_sel_items.Focused && dlv_sel_items.SelectedIndex == 0) ztb_search_items.Focus();
                    break;
                case Keys.Down:
                    if (ztb_search.Focused) { if (Lib.zDLV.dlv_Selected_Indexes(dlv_sel) is null) Lib.zDLV.dlv_Select(dlv_sel, 0); dlv_sel.Focus(); }
                    else if (ztb_search_items.Focused) { if (Lib.zDLV.dlv_Selected_Indexes(dlv_sel_items) is null) Lib.zDLV.dlv_Select(dlv_sel_items, 0); dlv_sel_items.Focus(); }
                    else if (ztb_customers.Focused)
                    {
                        // When the suggestion list is hidden, Down reruns the customer box's
                        // text-changed handler. When the list is shown and not empty, Down moves
                        // into it at the first entry.
                        if (listbox_customers.Visible == false) { ztb_TextChanged(ztb_customers, EventArgs.Empty); }
                        else if (listbox_customers.Items.Count > 0)
                        {
                            listbox_customers.Focus();
                            listbox_customers.SelectedIndex = 0;
                        }
                    }
                    break;

                case Keys.Add:
                    // Numpad plus and minus act only while the grid has focus.
                    if (fdl1.Focused) zbt_up_Click(bt_up, null);
                    break;
                case Keys.Subtract:
                    if (fdl1.Focused) zbt_dn_Click(bt_dn, null);
                    break;
                case Keys.P:
                    if ((keyData & Keys.Control) != 0) { zbt_print_Click(bt_print, null); return true; }
                    break;
                case Keys.F:
                    if ((keyData & Keys.Control) != 0)
                    {
                        // Ctrl+F focuses the order search in Normal mode and the item search in
                        // any other mode.
                        if (now_mode == zENUM.MODE.Normal) ztb_search.Focus(); else ztb_search_items.Focus();
                    }
                    break;
                case Keys.S:
                    if ((keyData & Keys.Control) != 0) { zbt_ok_Click(bt_ok, null); return true; }
                    break;
                case Keys.W:
                    if ((keyData & Keys.Control) != 0) { zbt_close_Click(bt_close, null); return true; }
                    break;
            }
            return base.ProcessCmdKey(ref msg1, keyData);
        }

        /// <summary> 
        //사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
