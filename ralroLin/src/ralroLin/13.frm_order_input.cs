/*
 * Maps keyboard shortcuts on the order-input form to its actions: refresh, new, delete, print,
 * find, save and close. It also handles Enter, Up, Down and Escape navigation between the search
 * boxes, the result lists and the entry fields. ProcessCmdKey removes the modifier bits, switches
 * on the remaining key, and calls the same click handlers the buttons use with a null event
 * argument. The branches for save, print and close return true so the key is consumed, while the
 * others break and pass the key on to the base class. Dispose releases the designer component
 * container before the base disposal.
 */
using System;
using System.Windows.Forms;
using Lib;
using Microsoft.Win32;

namespace ralroLin
{
    ////////////////////////////////////////////////////////////// 폼 시작
    public partial class frm_order_input : Form
    {
        ////////////////////////////////////////////////////////////// 단축키 등록
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Returning true marks the key as handled, so no key reaches any control while either
            // list is null.
            if (dlv_sel == null || dlv_sel_items == null) return true;

            // Removing Control, Shift and Alt turns Ctrl+S into plain S, and Ctrl+Shift+P still
            // becomes P with Control set; the letter cases recheck Control from keyData.
            Keys keyCode = keyData & ~(Keys.Control | Keys.Shift | Keys.Alt);

            switch (keyCode)
            {
                case Keys.F5: // 새로 고침
                    // Reloads the order data before both tab views are redrawn.
                    zzDB.Load_Order_Purchase();
                    tabControl_Data();
                    tabControl_Data_Items();
                    break;

                case Keys.Return:
                    // Enter walks a fixed focus chain through the entry fields; from a search box
                    // it moves into that box's list.
                    if(ztb_search.Focused)
                    {
                        // A null from dlv_Selected_Indexes counts as no selection, so row 0 is
                        // selected first and the list never gains focus without a current row.
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if(ztb_search_items.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel_items) == null) zDLV.dlv_Select(dlv_sel_items, 0);
                        dlv_sel_items.Focus();
                    }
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
                        // On the payment date, the last field in the chain, Enter asks whether to
                        // save: yes runs the OK handler and consumes the key, and no sends focus
                        // to ztb_txt.
                        if (zMSG.Question_YesNo("저장?", zzGlobal.sys_time()))
                        {
                            zbt_ok_Click(bt_ok, null);
                            return true;
                        }
                        else ztb_txt.Focus();
                    }
                    else if (listbox_customers.Focused) Listbox_MouseDown(listbox_customers, null);
                    else if (dlv_sel_items.Focused) zbt_items_add_Click(bt_items_add, null);
                    // Breaking instead of returning lets the base class process Enter after this
                    // handler has run.
                    break;
                case Keys.Insert: // 신규
                    // A new record can be started only from Normal mode; in any other mode Insert
                    // does nothing here.
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;
                case Keys.Delete: // 삭제
                    // Delete acts on whichever list has focus: the order list or fdl1.
                    if(dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
                    else if (fdl1.Focused) zbt_del_Click(bt_del, null);
                    break;
                case Keys.Escape: // 쿼리 지우기
                    // Escape goes from a list back to its search box; on the customer field, or
                    // whenever its suggestion list is shown, it hides that list.
                    if (dlv_sel.Focused) ztb_search.Focus();
                    else if (dlv_sel_items.Focused) ztb_search_items.Focus();
                    else if (ztb_customers.Focused || listbox_customers.Visible)
                    {
                        ztb_customers.Focus();
                        listbox_customers.Visible = false;
                    }
                    break;
                case Keys.Up: 
                    // Up on the first row (index 0) leaves the list for its search box; on any
                    // other row the list moves its selection as usual.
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
                    else if (ztb_customers.Focused)
                    {
                        // If the suggestions are hidden, Down runs the text-changed handler to
                        // fill them. If they are shown and not empty, Down moves into the list at
                        // item 0.
                        if (!listbox_customers.Visible)
                        {                            
                            ztb_TextChanged(ztb_customers, EventArgs.Empty);
                        }
                        else if (listbox_customers.Items.Count > 0)
                        {
                            listbox_customers.Focus();
                            listbox_customers.SelectedIndex = 0;
                        }
                    }
                    break;
                case Keys.Add: // + 키 업 기능
                    // Keys.Add and Keys.Subtract are the numeric keypad plus and minus keys; they
                    // move the current fdl1 row up or down.
                    if (fdl1.Focused) zbt_up_Click(bt_up, null);
                    break;
                case Keys.Subtract: // - 키 다운 기능
                    if (fdl1.Focused) zbt_dn_Click(bt_dn, null);
                    break;
                case Keys.P: // 인쇄 기능
                    // Letter keys act only with Control held, so a plain P typed into a text box
                    // passes through untouched.
                    if ((keyData & Keys.Control) == Keys.Control)
                    {
                        zbt_print_Click(bt_print, null);
                        return true;
                    }
                    break;
                case Keys.F: //찾기기능
                    if ((keyData & Keys.Control) == Keys.Control)
                    {
                        // Ctrl+F focuses the order search in Normal mode and the item search in
                        // any other mode.
                        if (now_mode == zENUM.MODE.Normal) ztb_search.Focus(); else ztb_search_items.Focus();
                    }
                    break;
                case Keys.S: //저장기능
                    if ((keyData & Keys.Control) == Keys.Control)
                    {
                        zbt_ok_Click(bt_ok, null);
                        return true;
                    }
                    break;
                case Keys.W: //창닫기기능
                    if ((keyData & Keys.Control) == Keys.Control)
                    {
                        zbt_close_Click(bt_close, null);
                        return true;
                    }
                    break;
            }

            // Keys not consumed above reach the base class, so focused controls still get their
            // own handling.
            return base.ProcessCmdKey(ref msg1, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the components container only on an explicit dispose and when the designer
            // created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

    ////////////////////////////////////////////////////////////// 폼 종료
