/*
 * Switches the invoice form between its invoice tab and its other tabs, loads thumbnails and full
 * images for item files, and maps keyboard shortcuts to the form's buttons and fields. The tab
 * handlers store the selected index and list in tab_idx/dlv_sel and tab_idx_items/dlv_sel_items,
 * which the key handler and image click then read. Thumbnails are loaded into the four picture
 * boxes first; img_load treats an empty box as "no file" and fetches the full-size image only on
 * first request, keeping the bytes in img1 to img4. Most shortcuts reuse the button click handlers
 * rather than duplicating their logic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using MySql.Data.MySqlClient;

namespace ralroLin
{
    public partial class frm_invoice : Form
    {
        /// <summary>
        /// Tab 0 shows the invoice layout and every other tab shows the quote layout, so only the
        /// "index is zero" test decides which controls are visible.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx = tabControl.SelectedIndex;
            // An index of -1 means no tab is selected, and dlv_sel is cleared instead of indexing
            // the list array with a negative number.
            dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_invoice[tab_idx];

            // 검색창에 포커스
            ztb_search.Focus();
            // 화면 초기화
            dlv_SelectionChanged(dlv_sel, null);

            // Tab 0 shows column 12 of fdl1, the deadline and completion pickers, groupBox1 and
            // the print and edit buttons, and hides bt_invoice; the else branch reverses each of
            // these settings.
            if (tab_idx == 0)
            {
                // 자료가 로드되어있을 때만
                if (fdl1.DataSource != null) fdl1.AllColumns[12].IsVisible = true;
                // Rebuilding the columns applies the new IsVisible value; it runs even when no
                // data is loaded.
                fdl1.RebuildColumns();

                zBTN2.Visible = dtp_deadline.Visible = true;
                zBTN9.Visible = dtp_completion.Visible = true;

                groupBox1.Visible = true;
                // groupBox2 is 86 pixels tall here and 181 pixels on the other tabs, where
                // groupBox1 is hidden.
                groupBox2.Size = new Size(304, 86);

                groupBox5.Text = "거래명세서";
                groupBox7.Text = "거래명세서 정보";

                chk_price.Visible = chk_vender.Visible = chk_part_name.Visible = bt_print.Visible = true;

                bt_new.Visible = bt_modify.Visible = bt_delete.Visible = true;
                // bt_invoice is visible only outside tab 0, which matches the Insert key calling
                // zbt_invoice_Click only there.
                bt_invoice.Visible = false;
            }
            else
            {
                // 자료가 로드되어있을 때만
                if (fdl1.DataSource != null) fdl1.AllColumns[12].IsVisible = false;
                // Same rebuild as on tab 0, this time hiding column 12 when data is loaded.
                fdl1.RebuildColumns();

                zBTN2.Visible = dtp_deadline.Visible = false;
                zBTN9.Visible = dtp_completion.Visible = false;

                groupBox1.Visible = false;
                groupBox2.Size = new Size(304, 181);

                groupBox5.Text = "견적서";
                groupBox7.Text = "견적서 정보";

                chk_price.Visible = chk_vender.Visible = chk_part_name.Visible = bt_print.Visible = false;

                bt_new.Visible = bt_modify.Visible = bt_delete.Visible = false;
                bt_invoice.Visible = true;
            }
        }

        /// <summary>
        /// Works like the main tab handler but only for the item lists, and it changes no layout.
        /// </summary>
        private void tabControl_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx_items = tabControl_Items.SelectedIndex;
            // -1 leaves dlv_sel_items null, and the key handler then stops before any shortcut
            // runs.
            dlv_sel_items = tab_idx_items == -1 ? null : zzDLV.dlv_invoice_items[tab_idx_items];

            // 검색창에 포커스
            ztb_search_items.Focus();
        }

        /// <summary>
        /// Opens the full image behind the clicked thumbnail box in a modal viewer, using the item
        /// key and name stored in items_image_pkey and items_image_name.
        /// </summary>
        private void zbt_img_Items_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            int index = 0; string pkey = items_image_pkey, items_name = items_image_name;

            // A sender that is none of the four boxes keeps index 0 and opens the first image.
            if (sender == imgbox1) index = 0;
            if (sender == imgbox2) index = 1;
            if (sender == imgbox3) index = 2;
            if (sender == imgbox4) index = 3;

            frmImgBox it = new frmImgBox();
            it.img = img_load("items", pkey, index);

            if (it.img != null)
            {
                // The title joins key, name and a 1-based number, e.g. key "A12", name "Bolt" and
                // index 2 give "A12_Bolt_3".
                it.Text = pkey + "_" + items_name + "_" + (index + 1).ToString();
                it.StartPosition = FormStartPosition.CenterParent;
                // No dialog appears when img_load returns null, such as when the box has no
                // thumbnail.
                it.ShowDialog(this);
            }

        }

        /// <summary>
        /// Reads the thumbnail for file slots 0 to 3 of one key from t_{table_name}_files, one
        /// query per slot, and shows each in imgbox1 to imgbox4.
        /// </summary>
        public void thumbnail_load(string table_name, string pkey)
        {
            // A null key becomes an empty string before it is escaped and placed inside the quoted
            // SQL literal.
            pkey = MySqlHelper.EscapeString(pkey ?? "");

            Lib.zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "0");
            thumbnail1 = Lib.zMARIADB.cmd_read_byte();
            Lib.zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "1");
            thumbnail2 = Lib.zMARIADB.cmd_read_byte();
            Lib.zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "2");
            thumbnail3 = Lib.zMARIADB.cmd_read_byte();
            Lib.zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "3");
            thumbnail4 = Lib.zMARIADB.cmd_read_byte();

            // The raw bytes stay in thumbnail1 to thumbnail4 after they are turned into images for
            // the boxes.
            imgbox1.Image = Lib.zIMAGE.byte_to_image(thumbnail1);
            imgbox2.Image = Lib.zIMAGE.byte_to_image(thumbnail2);
            imgbox3.Image = Lib.zIMAGE.byte_to_image(thumbnail3);
            imgbox4.Image = Lib.zIMAGE.byte_to_image(thumbnail4);
        }

        /// <summary>
        /// Returns the full-size image for slot idx (0 to 3); any other idx returns null.
        /// </summary>
        public Image img_load(string table_name, string pkey, int idx)
        {
            pkey = MySqlHelper.EscapeString(pkey ?? "");

            if (idx == 0)
            {
                // An empty picture box counts as "no file in this slot", so thumbnail_load must
                // have filled the boxes for the same key before this is called.
                if (imgbox1.Image == null) return null;

                // The image bytes are queried only while the cache field is null; later calls
                // reuse the stored bytes without checking table_name or pkey.
                if (img1 == null)
                {
                    Lib.zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    img1 = Lib.zMARIADB.cmd_read_byte();
                }

                return Lib.zIMAGE.byte_to_image(img1);
            }
            else if (idx == 1)
            {
                if (imgbox2.Image == null) return null;

                if (img2 == null)
                {
                    Lib.zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    img2 = Lib.zMARIADB.cmd_read_byte();
                }

                return Lib.zIMAGE.byte_to_image(img2);
            }
            else if (idx == 2)
            {
                if (imgbox3.Image == null) return null;

                if (img3 == null)
                {
                    Lib.zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    img3 = Lib.zMARIADB.cmd_read_byte();
                }

                return Lib.zIMAGE.byte_to_image(img3);
            }
            else if (idx == 3)
            {
                if (imgbox4.Image == null) return null;

                if (img4 == null)
                {
                    Lib.zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    img4 = Lib.zMARIADB.cmd_read_byte();
                }

                return Lib.zIMAGE.byte_to_image(img4);
            }
            else return null;
        }

        /// <summary>
        /// Runs before the focused control receives the key, so the shortcuts below work whichever
        /// field has focus.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Returning true marks the key as handled, so while either list is unselected every
            // key, including plain typing, is swallowed here.
            if (dlv_sel == null) return true;
            if (dlv_sel_items == null) return true;

            // Dropping the modifier bits makes Ctrl+P arrive as P; the Ctrl cases below test the
            // Control bit in keyData separately.
            Keys key = (keyData & Keys.KeyCode);       // 키코드만 떼어내고

            switch (key)
            {
                case Keys.F5: // 화면 초기화
                    // Reloads the invoice data and then refills both the main and the item tabs.
                    zzDB.Load_Invoice();
                    tabControl_Data(); tabControl_Data_Items();
                    break;
                case Keys.Enter:
                    if (ztb_search.Focused)
                    {
                        // When nothing is selected in the list, row 0 is selected first so that
                        // focus lands on a row.
                        if (Lib.zDLV.dlv_Selected_Indexes(dlv_sel) == null) Lib.zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (ztb_search_items.Focused)
                    {
                        if (Lib.zDLV.dlv_Selected_Indexes(dlv_sel_items) == null) Lib.zDLV.dlv_Select(dlv_sel_items, 0);
                        dlv_sel_items.Focus();
                    }
                    else if (dtp_date.Focused) ztb_user_name.Focus();
                    else if (ztb_user_name.Focused) ztb_user_tel.Focus();
                    else if (ztb_user_tel.Focused) dtp_deadline.Focus();
                    else if (dtp_deadline.Focused) dtp_completion.Focus();
                    else if (dtp_completion.Focused) ztb_customers.Focus();
                    else if (ztb_customers.Focused) ztb_person_name.Focus();
                    else if (ztb_person_name.Focused) ztb_person_tel.Focus();
                    else if (ztb_person_tel.Focused) ztb_customers_email.Focus();
                    else if (ztb_customers_email.Focused) ztb_address.Focus();
                    else if (ztb_address.Focused) ztb_expiration_period.Focus();
                    else if (ztb_expiration_period.Focused) ztb_payment_terms.Focus();
                    else if (ztb_payment_terms.Focused) ztb_delivery_place.Focus();
                    else if (ztb_delivery_place.Focused) ztb_memo.Focus();
                    else if (dtp_tax.Focused) dtp_payment.Focus();
                    else if (dtp_payment.Focused)
                    {
                        // Answering yes saves and consumes the key; answering no moves focus to
                        // ztb_txt.
                        if (Lib.zMSG.Question_YesNo("저장?", zzGlobal.sys_time()))
                        {
                            zbt_ok_Click(bt_ok, null);
                            return true;
                        }
                        else
                            ztb_txt.Focus();
                    }

                    else if (listbox_customers.Focused) Listbox_MouseDown(listbox_customers, null);

                    else if (dlv_sel_items.Focused) zbt_items_add_Click(bt_items_add, null);
                    else if (fdl2.Focused) zbt_serial_add_Click(bt_serial_add, null);
                    else if (fdl3.Focused) zbt_serial_del_Click(bt_serial_del, null);
                    break;
                // Insert starts a new invoice only on tab 0 and in Normal mode; on the quote tabs
                // it calls zbt_invoice_Click.
                case Keys.Insert:
                    if (tab_idx == 0)
                    {
                        if (now_mode == zENUM.MODE.Normal)
                            zbt_new_Click(bt_new, null);
                    }
                    else
                    {
                        zbt_invoice_Click(bt_invoice, null);
                    }
                    break;
                // Delete picks the row, file or serial delete by which list has focus.
                case Keys.Delete:
                    if (dlv_sel.Focused)
                        zbt_delete_Click(bt_delete, null);
                    else if (fdl1.Focused)
                        zbt_del_Click(bt_del, null);
                    else if (fdl3.Focused)
                        zbt_serial_del_Click(bt_serial_del, null);
                    break;
                // Escape in the customer field, or with its suggestion list open, hides the list
                // and returns focus to the field.
                case Keys.Escape:
                    if (dlv_sel.Focused) ztb_search.Focus();
                    else if (dlv_sel_items.Focused) ztb_search_items.Focus();
                    // 선택필드에서만 되도록
                    else if (ztb_customers.Focused || listbox_customers.Visible)
                    {
                        ztb_customers.Focus();
                        listbox_customers.Visible = false;
                    }
                    break;
                case Keys.Up:
                    // Up on the first row jumps back to the matching search box instead of staying
                    // on the list.
                    if (dlv_sel.Focused && dlv_sel.SelectedIndex == 0)
                        ztb_search.Focus();
                    else if (dlv_sel_items.Focused && dlv_sel_items.SelectedIndex == 0)
                        ztb_search_items.Focus();
                    break;
                case Keys.Down:
                    if (ztb_search.Focused)
                    {
                        if (Lib.zDLV.dlv_Selected_Indexes(dlv_sel) == null) Lib.zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (ztb_search_items.Focused)
                    {
                        if (Lib.zDLV.dlv_Selected_Indexes(dlv_sel_items) == null) Lib.zDLV.dlv_Select(dlv_sel_items, 0);
                        dlv_sel_items.Focus();
                    }
                    else if (ztb_customers.Focused)
                    {
                        // The first Down in the customer field builds the suggestion list through
                        // its text-changed handler; the next Down moves into the list and selects
                        // row 0 if it has items.
                        if (!listbox_customers.Visible)
                            ztb_TextChanged(ztb_customers, EventArgs.Empty);

                        else if (listbox_customers.Items.Count != 0)
                        {
                            listbox_customers.Focus();
                            listbox_customers.SelectedIndex = 0;
                        }
                    }

                    break;
                // Add and Subtract are the numeric keypad plus and minus keys.
                case Keys.Add: // +
                    if (fdl1.Focused) zbt_up_Click(bt_up, null);
                    // ListView 값을 위로 이동
                    break;
                case Keys.Subtract: // -
                    if (fdl1.Focused) zbt_dn_Click(bt_dn, null);
                    // ListView 값을 아래로 이동
                    break;
                // Print, save and close return true after running, so the key goes no further;
                // Ctrl+F does not return early.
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
                        // The search box chosen depends on now_mode: Normal focuses the main
                        // search, any other mode focuses the item search.
                        if (now_mode == zENUM.MODE.Normal)
                            ztb_search.Focus();
                        else
                            ztb_search_items.Focus();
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
            // Keys with no return above, including every key the switch handles without returning,
            // go on to the base form processing.
            return base.ProcessCmdKey(ref msg1, keyData);
        }

        /// <summary>
        /// Frees the designer component container when disposing and then lets the base form
        /// release its own resources.
        /// </summary>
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
