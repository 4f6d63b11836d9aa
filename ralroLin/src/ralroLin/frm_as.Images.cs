/*
 * Handles keyboard shortcuts for the form and manages six photo slots, each backed by a picture
 * box (imgbox1–imgbox6), a thumbnail byte array and a full-size byte array. ProcessCmdKey maps
 * keys to focus moves and button handlers before the base class sees them. thumbnail_load fills
 * every slot with thumbnail bytes from the t_{table}_files table. img_load fetches full-size bytes
 * for one slot only on first request and keeps them. zbt_img_load_Click and zbt_img_delete_Click
 * change slots in memory only, and img_update writes the filled slots back by deleting every row
 * for the key and inserting one row per non-empty picture box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using System.Linq;

using BrightIdeasSoftware;
using Lib;
using MySql.Data.MySqlClient;

namespace ralroLin
{
    public partial class frm_as : Form
    {
        /// <summary>
        /// Intercepts command keys before the focused control handles them; returning true consumes
        /// the key, while falling through to base.ProcessCmdKey lets normal processing continue.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Masking with Keys.KeyCode strips modifier bits, so Ctrl+S (Control|S) switches on S;
            // the Control bit is tested separately in the letter cases.
            Keys keyCode = (keyData & Keys.KeyCode);
            // With no list view to work with, every key is reported as handled, so none reaches
            // the base class or the controls.
            if (dlv_sel == null) return true;
            switch (keyCode)
            {
                // F5 reloads the data through zzDB.Load_AS and then refreshes the tab contents;
                // the key still goes on to the base class afterwards.
                case Keys.F5:
                    zzDB.Load_AS();
                    tabControl_Data();
                    break;
                // Return walks focus through the entry fields in a fixed order, and only the first
                // branch whose control has focus runs.
                case Keys.Return:
                    if (ztb_search.Focused)
                    {
                        // Leaving the search box selects row 0 first when nothing is selected, so
                        // the list view never gets focus with no current row.
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (dtp_date.Focused) ztb_user_name.Focus();
                    else if (ztb_user_name.Focused) ztb_user_tel.Focus();
                    else if (ztb_user_tel.Focused) dtp_repair.Focus();
                    else if (dtp_repair.Focused) dtp_output.Focus();
                    else if (dtp_output.Focused) ztb_customers.Focus();
                    else if (ztb_customers.Focused) ztb_person_name.Focus();
                    else if (ztb_person_name.Focused) ztb_person_tel.Focus();
                    else if (ztb_person_tel.Focused) ztb_customers_email.Focus();
                    else if (ztb_customers_email.Focused) ztb_address.Focus();
                    else if (ztb_address.Focused) ztb_serial.Focus();
                    else if (ztb_items_pkey.Focused)
                    {
                        // The part-number field jumps straight to the serial field, joining the
                        // same chain that the address field continues.
                        ztb_serial.Focus();
                    }
                    else if (ztb_serial.Focused) ztb_repair_name.Focus();
                    else if (ztb_repair_name.Focused) ztb_repair_txt.Focus();

                    else if (listbox_customers.Focused) Listbox_MouseDown(listbox_customers, null);
                    else if (listbox_items_pkey.Focused) Listbox_MouseDown(listbox_items_pkey, null);
                    else if (listbox_serial.Focused) Listbox_MouseDown(listbox_serial, null);
                    else if (listbox_items_repair.Focused) Listbox_MouseDown(listbox_items_repair, null);
                    // Return is not consumed here, so after the focus move the base class still
                    // processes it.
                    break;
                case Keys.Insert:
                    // A new record is started only in Normal mode; in any other mode Insert does
                    // nothing here.
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;
                // Delete has no shortcut action and passes straight to the base class.
                case Keys.Delete:
                    break;
                case Keys.Escape:
                    // Escape first leaves the list view for the search box; otherwise it closes
                    // whichever suggestion list is open, or belongs to the focused box, and
                    // returns focus to that text box.
                    if (dlv_sel.Focused) ztb_search.Focus();
                    else if (ztb_customers.Focused || listbox_customers.Visible)
                    {
                        ztb_customers.Focus();
                        listbox_customers.Visible = false;
                    }
                    else if (ztb_items_pkey.Focused || listbox_items_pkey.Visible)
                    {
                        ztb_items_pkey.Focus();
                        listbox_items_pkey.Visible = false;
                    }
                    else if (ztb_serial.Focused || listbox_serial.Visible)
                    {
                        ztb_serial.Focus();
                        listbox_serial.Visible = false;
                    }
                    else if (ztb_repair_search.Focused || listbox_items_repair.Visible)
                    {
                        ztb_repair_search.Focus();
                        listbox_items_repair.Visible = false;
                    }
                    break;
                case Keys.Up:
                    // Pressing Up on the first row (index 0) moves focus back to the search box
                    // instead of staying on the list.
                    if (dlv_sel.Focused && dlv_sel.SelectedIndex == 0) ztb_search.Focus();
                    break;
                case Keys.Down:
                    // Down from a text box either opens its suggestion list or steps into an
                    // already open one.
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (ztb_customers.Focused)
                    {
                        // When the list is hidden, the text-changed handler is called as if the
                        // text had changed, which drives the same suggestion logic used while
                        // typing.
                        if (listbox_customers.Visible == false) ztb_TextChanged(ztb_customers, EventArgs.Empty);
                        else
                        {
                            // Focus moves into the list and to item 0 only when it has items,
                            // which avoids setting SelectedIndex on an empty list.
                            if (listbox_customers.Items.Count != 0)
                            {
                                listbox_customers.Focus();
                                listbox_customers.SelectedIndex = 0;
                            }
                        }
                    }
                    else if (ztb_items_pkey.Focused)
                    {
                        if (listbox_items_pkey.Visible == false) ztb_TextChanged(ztb_items_pkey, EventArgs.Empty);
                        else
                        {
                            if (listbox_items_pkey.Items.Count != 0)
                            {
                                listbox_items_pkey.Focus();
                                listbox_items_pkey.SelectedIndex = 0;
                            }
                        }
                    }
                    else if (ztb_serial.Focused)
                    {
                        if (listbox_serial.Visible == false) ztb_TextChanged(ztb_serial, EventArgs.Empty);
                        else
                        {
                            if (listbox_serial.Items.Count != 0)
                            {
                                listbox_serial.Focus();
                                listbox_serial.SelectedIndex = 0;
                            }
                        }
                    }
                    else if (ztb_repair_search.Focused)
                    {
                        if (listbox_items_repair.Visible == false) ztb_TextChanged(ztb_repair_search, EventArgs.Empty);
                        else
                        {
                            if (listbox_items_repair.Items.Count != 0)
                            {
                                listbox_items_repair.Focus();
                                listbox_items_repair.SelectedIndex = 0;
                            }
                        }
                    }
                    break;
                // Ctrl+P is consumed with no action, so the key is not passed on; plain P breaks
                // out and is typed normally.
                case Keys.P:
                    if ((keyData & Keys.Control) != Keys.None)
                    {
                       
                        return true;
                    }
                    break;
                case Keys.F:
                    // Ctrl+F jumps to the search box; without Control the letter reaches the
                    // focused control as usual.
                    if ((keyData & Keys.Control) != Keys.None)
                    {
                        ztb_search.Focus();
                        return true;
                    }
                    break;
                case Keys.S:
                    // Ctrl+S runs the same handler as the OK button, with bt_ok as sender and null
                    // event args.
                    if ((keyData & Keys.Control) != Keys.None)
                    {
                        zbt_ok_Click(bt_ok, null);
                        return true;
                    }
                    break;
                case Keys.W:
                    // Ctrl+W runs the close button handler in the same way.
                    if ((keyData & Keys.Control) != Keys.None)
                    {
                        zbt_close_Click(bt_close, null);
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg1, keyData);
        }



        #region 사진

        /// <summary>
        /// One handler serves all six load buttons; the sender decides which slot receives the
        /// picked file.
        /// </summary>
        private void zbt_img_load_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            // 다이얼로그 생성
            OpenFileDialog dialog = new OpenFileDialog();
            // Cancelling the dialog returns before any stream is opened, so the slot keeps its
            // current contents.
            dialog.Title = "Select Image File.";  // TITLE  
            dialog.Filter = zIMAGE.image_filter_kor; // FILTER
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // 선택된 파일 리턴

            Stream st = dialog.OpenFile();
            // The picked file is decoded once, and that Bitmap is then resized into two byte
            // arrays for the chosen slot.
            Bitmap img = new Bitmap(st);
            if (sender == zbt_img1_load)
            {
                // Each slot stores a small copy (size_thumbnail) for display and a larger copy
                // (size_image) for saving, and the picture box shows the thumbnail decoded back
                // from its bytes.
                thumbnail1 = zIMAGE.resize_byte(img, zzGlobal.size_thumbnail, true, true);
                this.img1 = zIMAGE.resize_byte(img, zzGlobal.size_image, true, true);
                imgbox1.Image = zIMAGE.byte_to_bitmap(thumbnail1);

            }
            if (sender == zbt_img2_load)
            {

                thumbnail2 = zIMAGE.resize_byte(img, zzGlobal.size_thumbnail, true, true);
                this.img2 = zIMAGE.resize_byte(img, zzGlobal.size_image, true, true);
                imgbox2.Image = zIMAGE.byte_to_bitmap(thumbnail2);
            }
            if (sender == zbt_img3_load)
            {
                thumbnail3 = zIMAGE.resize_byte(img, zzGlobal.size_thumbnail, true, true);
                this.img3 = zIMAGE.resize_byte(img, zzGlobal.size_image, true, true);
                imgbox3.Image = zIMAGE.byte_to_bitmap(thumbnail3);

            }
            if (sender == zbt_img4_load)
            {
                thumbnail4 = zIMAGE.resize_byte(img, zzGlobal.size_thumbnail, true, true);
                this.img4 = zIMAGE.resize_byte(img, zzGlobal.size_image, true, true);
                imgbox4.Image = zIMAGE.byte_to_bitmap(thumbnail4);

            }
            if (sender == zbt_img5_load)
            {

                thumbnail5 = zIMAGE.resize_byte(img, zzGlobal.size_thumbnail, true, true);  // 섬네일 이미지 사이즈 설정
                this.img5 = zIMAGE.resize_byte(img, zzGlobal.size_image, true, true);
                imgbox5.Image = zIMAGE.byte_to_bitmap(thumbnail5);
            }

            if (sender == zbt_img6_load)
            {

                thumbnail6 = zIMAGE.resize_byte(img, zzGlobal.size_thumbnail, true, true);  // 섬네일 이미지 사이즈 설정
                this.img6 = zIMAGE.resize_byte(img, zzGlobal.size_image, true, true);
                imgbox6.Image = zIMAGE.byte_to_bitmap(thumbnail6);
            }



            // The stream is closed only after every branch has run, so it stays open while the
            // Bitmap is resized.
            st.Close();
        }

        /// <summary>
        /// Clearing a slot only sets its picture box Image to null; img_update then skips that
        /// slot, so its row is not written again on the next save.
        /// </summary>
        private void zbt_img_delete_Click(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (sender == zbt_img1_delete) imgbox1.Image = null;
            if (sender == zbt_img2_delete) imgbox2.Image = null;
            if (sender == zbt_img3_delete) imgbox3.Image = null;
            if (sender == zbt_img4_delete) imgbox4.Image = null;
            if (sender == zbt_img5_delete) imgbox5.Image = null;
            if (sender == zbt_img6_delete) imgbox6.Image = null;
        }


        /// <summary>
        /// Saves the six slots for one key: it first makes sure every shown slot has full-size
        /// bytes, then deletes every row for the key, then inserts one row per non-empty picture
        /// box.
        /// </summary>
        public void img_update(string table_name, string pkey)
        {
            // A null key becomes an empty string, and quotes are escaped before the key is placed
            // inside the quoted SQL literal.
            pkey = MySqlHelper.EscapeString(pkey ?? string.Empty);

            // A slot can be shown from a thumbnail while its full-size bytes were never fetched;
            // those bytes must be read now, because the DELETE below removes the only stored copy.
            // Example: slot 3 shown but never opened leads to SELECT image with idx '2' before the
            // rows are cleared.
            if (imgbox1.Image != null && img1 == null)
            {
                zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 0);
                img1 = zMARIADB.cmd_read_byte();
            }

            if (imgbox2.Image != null && img2 == null)
            {
                zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 1);
                img2 = zMARIADB.cmd_read_byte();
            }

            if (imgbox3.Image != null && img3 == null)
            {
                zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 2);
                img3 = zMARIADB.cmd_read_byte();
            }

            if (imgbox4.Image != null && img4 == null)
            {
                zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 3);
                img4 = zMARIADB.cmd_read_byte();
            }

            if (imgbox5.Image != null && img5 == null)
            {
                zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 4);
                img5 = zMARIADB.cmd_read_byte();
            }
            if (imgbox6.Image != null && img6 == null)
            {
                zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 5);
                img6 = zMARIADB.cmd_read_byte();
            }




            // Every row for the key is removed, so slots emptied by the delete buttons vanish from
            // the table and the rest are written fresh with no duplicate idx rows.
            zMARIADB.command = string.Format("DELETE from t_{0}_files WHERE pkey='{1}';", table_name, pkey);
            zMARIADB.cmd();

            if (imgbox1.Image != null)
            {
                // The row holds the key, the slot index as text ('0' to '5'), and two
                // placeholders; the thumbnail and image bytes are handed to cmd_byte_image
                // together with the @thumbnail and @img names in the command text.
                zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "0", "@thumbnail", "@img");
                zMARIADB.cmd_byte_image(ref thumbnail1, ref img1);
            }
            if (imgbox2.Image != null)
            {
                zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "1", "@thumbnail", "@img");
                zMARIADB.cmd_byte_image(ref thumbnail2, ref img2);
            }

            if (imgbox3.Image != null)
            {
                zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "2", "@thumbnail", "@img");
                zMARIADB.cmd_byte_image(ref thumbnail3, ref img3);
            }
            if (imgbox4.Image != null)
            {
                zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "3", "@thumbnail", "@img");
                zMARIADB.cmd_byte_image(ref thumbnail4, ref img4);
            }
            if (imgbox5.Image != null)
            {
                zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "4", "@thumbnail", "@img");
                zMARIADB.cmd_byte_image(ref thumbnail5, ref img5);
            }

            if (imgbox6.Image != null)
            {
                zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, "5", "@thumbnail", "@img");
                zMARIADB.cmd_byte_image(ref thumbnail6, ref img6);
            }
        }

        /// <summary>
        /// Reads the thumbnail for each of the six idx values of the key, then shows all six in the
        /// picture boxes; slots are filled in idx order 0 to 5, which map to imgbox1 to imgbox6.
        /// </summary>
        public void thumbnail_load(string table_name, string pkey)
        {
            pkey = MySqlHelper.EscapeString(pkey ?? string.Empty);

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "0");
            thumbnail1 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "1");
            thumbnail2 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "2");
            thumbnail3 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "3");
            thumbnail4 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "4");
            thumbnail5 = zMARIADB.cmd_read_byte();

            zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "5");
            thumbnail6 = zMARIADB.cmd_read_byte();

            // Display happens only after all six reads finish, and every picture box is
            // reassigned, so the boxes show what was just read for this key.
            imgbox1.Image = zIMAGE.byte_to_image(thumbnail1);
            imgbox2.Image = zIMAGE.byte_to_image(thumbnail2);
            imgbox3.Image = zIMAGE.byte_to_image(thumbnail3);
            imgbox4.Image = zIMAGE.byte_to_image(thumbnail4);
            imgbox5.Image = zIMAGE.byte_to_image(thumbnail5);
            imgbox6.Image = zIMAGE.byte_to_image(thumbnail6);
        }

        /// <summary>
        /// Returns the full-size image for slot idx (0 to 5, matching imgbox1 to imgbox6) and reads
        /// it from the database only on the first request; any other idx returns null.
        /// </summary>
        public System.Drawing.Image img_load(string table_name, string pkey, int idx)
        {
            pkey = MySqlHelper.EscapeString(pkey ?? string.Empty);

            if (idx == 0)
            {
                // An empty picture box means the slot holds no image, so null is returned without
                // a query.
                if (imgbox1.Image == null)  return null;
                // The bytes are cached in the field, so a second call for the same slot decodes
                // the stored array without querying again; img_update also relies on this field
                // being filled.
                if (this.img1 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    this.img1 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(this.img1);
            }
            else if (idx == 1)
            {
                if (imgbox2.Image == null) return null;
                if (this.img2 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    this.img2 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(this.img2);
            }
            else if (idx == 2)
            {
                if (imgbox3.Image == null) return null;
                if (this.img3 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    this.img3 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(this.img3);
            }
            else if (idx == 3)
            {
                if (imgbox4.Image == null) return null;
                if (this.img4 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    this.img4 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(this.img4);
            }
            else if (idx == 4)
            {
                if (imgbox5.Image == null) return null;
                if (this.img5 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    this.img5 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(this.img5);
            }
            else if (idx == 5)
            {
                if (imgbox6.Image == null) return null;
                if (this.img6 == null)
                {
                    zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    this.img6 = zMARIADB.cmd_read_byte();
                }
                return zIMAGE.byte_to_image(this.img6);
            }
            else

                return null;
        }
        #endregion

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are released only on an explicit Dispose call, and the
            // base class then disposes the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
