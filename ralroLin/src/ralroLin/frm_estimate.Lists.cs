/*
 * Drives the list side of the estimate form: it builds the tab pages and list views for the
 * estimate table and the item catalogue, recalculates line and grand totals after a cell edit,
 * loads item thumbnails and full images from the database, and routes keyboard shortcuts.
 * tabControl_Data and tabControl_Data_Items fill the shared zzData and zzDLV arrays. They rebuild
 * pages only when the tab count changes; otherwise they just rebind data sources. Each rebuild
 * ends by calling the matching SelectedIndexChanged handler, which sets dlv_sel or dlv_sel_items,
 * the lists that the key handling relies on. thumbnail_load must run before img_load for a new
 * item, because it clears the cached full images.
 */
using BrightIdeasSoftware;
using Lib;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ralroLin
{
	public partial class frm_estimate : Form
	{
		private void dlv_Items_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (null == dlv_sel_items) return;

			// A double-click on an item list does the same work as the add button, through the
			// same handler.
			zbt_items_add_Click(bt_items_add, null); 
		}

		public void dlv_SelectOld()
		{
			// gbox_dlv marks that a position was saved. Without it there is nothing to restore,
			// and the search text, tab and row are left as they are.
			if (null == gbox_dlv) return;
			ztb_search.T = gbox_search_txt;
			tabControl.SelectedIndex = gbox_tab_idx;
			zDLV.dlv_Select(gbox_dlv, gbox_row_idx);
			dlv_sel.Focus();
		}

		private void fdl1_DoubleClick(object sender, EventArgs e)
		{
			if (null == dlv_sel) return;
		}

		private void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
		{
			// The edited view row is matched back to its DataRow in dt_estimate_list by auto_pkey.
			// If no row matches, the method returns before the totals or the label are touched.
			string pkey = ((DataRowView)e.ListViewItem.RowObject)["auto_pkey"].ToString();
			string command = string.Format("auto_pkey='{0}'", pkey);
			DataRow[] drw = zzData.dt_estimate_list.Select(command);
			if (0 == drw.Length) return;
			int quantity = 0, quantity_ok = 0;
			double price = 0.0, total_price = 0.0;
			// Each of the three fields goes through zX_TO_X.chipher, with price given the extra
			// argument 2, and the result is written back into the row before it is parsed.
			drw[0]["quantity"] = Lib.zX_TO_X.chipher(drw[0]["quantity"]);
			drw[0]["quantity_ok"] = Lib.zX_TO_X.chipher(drw[0]["quantity_ok"]);
			drw[0]["price"] = Lib.zX_TO_X.chipher(drw[0]["price"], 2);

			quantity = Lib.zX_TO_X.string_to_int32(drw[0]["quantity"]);
			quantity_ok = Lib.zX_TO_X.string_to_int32(drw[0]["quantity_ok"]);
			price = Lib.zX_TO_X.string_to_double(drw[0]["price"]);
			// For example, a quantity of 3 and a price of 1500.5 give a total_price of 4501.5,
			// which is stored back through chipher with 2.
			total_price = quantity * price;

			drw[0]["total_price"] = Lib.zX_TO_X.chipher(total_price, 2);

			double all_price = 0.0;

			// The grand total is summed again over every row of dt_estimate_list, not just the
			// edited one, so the label always covers the whole list.
			foreach (DataRow dr in zzData.dt_estimate_list.Rows)
				all_price += Lib.zX_TO_X.string_to_double(dr["total_price"]);

			this.lb_all_price.Text = string.Format("총계: {0}원", Lib.zX_TO_X.chipher(all_price, 2));
		}

		public void tabControl_Data()
		{
			int l = 1;
			string[] tab_text = { "견적서" };
			bool isSame = false;
			// isSame is set to true when the page count differs from l, and true here means the
			// arrays and pages are built again from scratch.
			if (tabControl.TabCount != l) { isSame = true; } 
			if (isSame == true)
			{
				zzData.dt_estimate = new DataTable[l];
				zzDLV.dlv_estimate = new FastDataListView[l];
				zzData.tab_estimate = new TabPage[l];

				for (int i = 0; i < l; i++)
				{
					zzData.dt_estimate[i] = new DataTable();
					zzDLV.dlv_estimate[i] = new FastDataListView();
					zzData.tab_estimate[i] = new TabPage();
				}
			}

			// The page's table is refreshed with a copy of t_estimate on every call, whether or
			// not the pages are rebuilt.
			zzData.dt_estimate[0] = zzData.t_estimate.Copy();

			if (isSame == true)
			{

				tabControl.Focus();   // mono: the focus leaves the pages before they go
				tabControl.TabPages.Clear();

				Size oldSize = gbox.Size;
				gbox.Size = new Size(0, 0);

				for (int i = 0; i < l; i++)
				{
					zzDLV.dlv_estimate[i].Dock = DockStyle.Fill;
					zzDLV.dlv_estimate[i].DataSource = zzData.dt_estimate[i];

					zzData.tab_estimate[i].Text = tab_text[i];
					zzData.tab_estimate[i].Controls.Add(zzDLV.dlv_estimate[i]);

					tabControl.TabPages.Add(zzData.tab_estimate[i]);
				}
				// dlv_Init runs only after every list is docked, bound and placed on its page.
				dlv_Init(zzDLV.dlv_estimate);

				gbox.Size = oldSize;

				// The old pages were cleared, so the selection handler is called directly to point
				// dlv_sel at the new list.
				tabControl_SelectedIndexChanged(null, null);
			}
			else
			{
				// When the page count is unchanged, the existing lists are only given the fresh
				// tables.
				for (int i = 0; i < l; i++)
				{
					zzDLV.dlv_estimate[i].DataSource = zzData.dt_estimate[i];
				}
			}
		}

		public void tabControl_Data_Items()
		{
			// There is one page for all items, one per row of dt_items_pkey, and one for the rest.
			// With 3 rows, l is 5: page 0 is "전체" (all), pages 1 to 3 take the row names, and page
			// 4 is "기타" (other).
			int l = zzData.dt_items_pkey.Rows.Count + 2;
			string[] tab_text = new string[l];
			bool isSame = false;
			if (tabControl_Items.TabCount != l) { isSame = true; } 

			if (isSame == true)
			{
				zzData.dt_estimate_items = new DataTable[l];
				zzDLV.dlv_estimate_items = new FastDataListView[l];
				zzData.tab_estimate_items = new TabPage[l];

				for (int i = 0; i < l; i++)
				{
					zzData.dt_estimate_items[i] = new DataTable();
					zzDLV.dlv_estimate_items[i] = new FastDataListView();
					zzData.tab_estimate_items[i] = new TabPage();
				}
			}
			else 
			{
				// If the pages are kept, only the middle page titles are updated from the current
				// names. tab_text, filled below, is applied only on a rebuild.
				for (int i = 0; i < zzData.dt_items_pkey.Rows.Count; i++)
					zzData.tab_estimate_items[i + 1].Text = zzData.dt_items_pkey.Rows[i]["name"].ToString();
			}

			for (int i = 0; i < l; i++)
			{
				if (0 == i)
				{
					tab_text[i] = "전체";
					// Page 0 shows an unfiltered copy of t_items.
					zzData.dt_estimate_items[i] = zzData.t_items.Copy();
					continue;
				}

				if (i < l - 1)
				{
					// Page i shows the items whose pkey_name equals the name in row i - 1.
					object o = zzData.dt_items_pkey.Rows[i - 1]["name"];
					tab_text[i] = o.ToString();

					zzData.dt_estimate_items[i] = Lib.zDATATABLE.select(
						zzData.t_items, string.Format("pkey_name='{0}'", o));
				}
				else
				{
					string cmd = "";
					// The last page excludes every named group. With names A, B and C, cmd becomes
					// "pkey_name<>'A' and pkey_name<>'B' and pkey_name<>'C'", with " and " placed
					// only between terms.
					for (int j = 0; j < l - 2; j++)
					{
						cmd += string.Format("pkey_name<>'{0}'", zzData.dt_items_pkey.Rows[j]["name"]);
						if (j < l - 3) cmd += " and ";
					}

					tab_text[i] = "기타";

					zzData.dt_estimate_items[i] = Lib.zDATATABLE.select(zzData.t_items, cmd);
				}
			}

			if (isSame == true)
			{
				tabControl_Items.Focus();   // mono: the focus leaves the pages before they go
				tabControl_Items.TabPages.Clear();

				//최초에는 안보이게...
				Size oldSize = gbox_items.Size;
				gbox_items.Size = new Size(0, 0);
				gbox_items.Visible = true;

				for (int i = 0; i < l; i++)
				{
					zzDLV.dlv_estimate_items[i].Dock = DockStyle.Fill;
					zzDLV.dlv_estimate_items[i].DataSource = zzData.dt_estimate_items[i];

					zzData.tab_estimate_items[i].Text = tab_text[i];
					zzData.tab_estimate_items[i].Controls.Add(zzDLV.dlv_estimate_items[i]);

					tabControl_Items.TabPages.Add(zzData.tab_estimate_items[i]);
				}
				dlv_Init_Items(zzDLV.dlv_estimate_items);

				gbox_items.Size = oldSize;
				// In Normal mode the box, made visible for the build, is hidden again.
				if (now_mode == zENUM.MODE.Normal) gbox_items.Visible = false;

				tabControl_Items_SelectedIndexChanged(null, null);
			}
			else
			{
				for (int i = 0; i < l; i++)
					zzDLV.dlv_estimate_items[i].DataSource = zzData.dt_estimate_items[i];
			}
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			tab_idx = tabControl.SelectedIndex;
			// SelectedIndex is -1 when no page is selected. dlv_sel then becomes null, and
			// ProcessCmdKey and the other handlers check for that.
			dlv_sel = (-1 == tab_idx) ? null : zzDLV.dlv_estimate[tab_idx];
			ztb_search.Focus();
		}

		private void tabControl_Items_SelectedIndexChanged(object sender, EventArgs e)
		{
			tab_idx_items = tabControl_Items.SelectedIndex;
			dlv_sel_items = (-1 == tab_idx_items) ? null : zzDLV.dlv_estimate_items[tab_idx_items];
			ztb_search_items.Focus();
		}

		private void zbt_img_Items_Click(object sender, EventArgs e)
		{
			if (null == dlv_sel) return;

			int idx = 0;

			string pkey = items_image_pkey;
			string pno = items_image_name;
			// Any sender other than the four image boxes keeps idx at 0.
			if (sender == imgbox1) idx = 0;
			if (sender == imgbox2) idx = 1;
			if (sender == imgbox3) idx = 2;
			if (sender == imgbox4) idx = 3;

			frmImgBox frm = new frmImgBox();
			frm.img = img_load("items", pkey, idx);
			if (null != frm.img)
			{
				// The title shows a 1-based image number, for example pkey_pno_3 for idx 2.
				frm.Text = pkey + "_" + pno + "_" + (idx + 1).ToString();
				frm.StartPosition = FormStartPosition.CenterParent;
				frm.ShowDialog(this);
			}
		}

		private static string sql_escape(string value)
		{
			// A null value passes through as null. Any other value is escaped with MySqlHelper
			// before it is placed inside quotes in a query.
			return null == value ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
		}

		public void thumbnail_load(string table_name, string pkey)
		{
			string safe_pkey = sql_escape(pkey);
			// The four queries differ only in idx, 0 to 3, and fill thumbnail1 to thumbnail4 in
			// that order.
			zMARIADB.command = String.Format("SELECT thumbnail FROM " +
				"t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, safe_pkey, "0");
			thumbnail1 = zMARIADB.cmd_read_byte();
			zMARIADB.command = String.Format("SELECT thumbnail FROM " +
				"t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, safe_pkey, "1");
			thumbnail2 = zMARIADB.cmd_read_byte();
			zMARIADB.command = String.Format("SELECT thumbnail FROM " +
				"t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, safe_pkey, "2");
			thumbnail3 = zMARIADB.cmd_read_byte();
			zMARIADB.command = String.Format("SELECT thumbnail FROM " +
				"t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, safe_pkey, "3");
			thumbnail4 = zMARIADB.cmd_read_byte();
			imgbox1.Image = zIMAGE.byte_to_image(thumbnail1);
			imgbox2.Image = zIMAGE.byte_to_image(thumbnail2);
			imgbox3.Image = zIMAGE.byte_to_image(thumbnail3);
			imgbox4.Image = zIMAGE.byte_to_image(thumbnail4);
			// The cached full images are cleared so that img_load fetches the new item's images
			// and does not return those of the previous pkey.
			img1 = img2 = img3 = img4 = null;
		}

		public Image img_load(string table_name, string pkey, int idx)
		{
			string safe_pkey = sql_escape(pkey);

			// Each slot returns null when its thumbnail box is empty. Otherwise the full image is
			// read from the database once and kept in img1 to img4 until thumbnail_load clears the
			// cache.
			if (0 == idx)
			{
				if (null == imgbox1.Image) return null;
				if (null == img1)
				{
					zMARIADB.command = String.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, safe_pkey, idx);
					img1 = zMARIADB.cmd_read_byte();
				}
				return zIMAGE.byte_to_image(img1);
			}
			else if (1 == idx)
			{
				if (null == imgbox2.Image) return null;
				if (null == img2)
				{
					zMARIADB.command = String.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, safe_pkey, idx);
					img2 = zMARIADB.cmd_read_byte();
				}
				return zIMAGE.byte_to_image(img2);
			}
			else if (2 == idx)
			{
				if (null == imgbox3.Image) return null;
				if (null == img3)
				{
					zMARIADB.command = String.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, safe_pkey, idx);
					img3 = zMARIADB.cmd_read_byte();
				}
				return zIMAGE.byte_to_image(img3);
			}
			else if (3 == idx)
			{
				if (null == imgbox4.Image) return null;
				if (null == img4)
				{
					zMARIADB.command = String.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, safe_pkey, idx);
					img4 = zMARIADB.cmd_read_byte();
				}
				return zIMAGE.byte_to_image(img4);
			}
			else return null;
		}

		protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
		{
			// While either selected list is null, every key is reported as handled and none
			// reaches the base handler.
			if (null == dlv_sel) return true;
			if (null == dlv_sel_items) return true;

			// Modifier bits are removed, so Shift+F5 still refreshes. The Ctrl shortcuts below
			// test the untouched keyData instead.
			Keys k = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);

			switch (k)
			{
				case Keys.F5: //새로고침
					// A refresh reloads the data first, then rebuilds or rebinds both tab controls
					// in that order.
					zzDB.Load_Estimate();
					this.tabControl_Data();
					this.tabControl_Data_Items();
					break;
				case Keys.F10:
					// F10 is consumed here and does nothing.
					return true;
				case Keys.F12:
					bt_print_Click(bt_print, null);
					break;

				case Keys.Enter:
					// Enter moves focus from a search box into its list, first selecting row 0 if
					// nothing is selected. Elsewhere it steps through the entry fields in a fixed
					// chain.
					if (true == ztb_search.Focused)
					{
						if (null == zDLV.dlv_Selected_Indexes(dlv_sel)) zDLV.dlv_Select(dlv_sel, 0);
						dlv_sel.Focus();
					}
					else if (true == ztb_search_items.Focused)
					{
						if (null == zDLV.dlv_Selected_Indexes(dlv_sel_items)) zDLV.dlv_Select(dlv_sel_items, 0);
						dlv_sel_items.Focus();
					}

					else if (true == dtp_date.Focused) ztb_user_name.Focus();
					else if (true == ztb_user_name.Focused) ztb_user_tel.Focus();

					else if (true == ztb_customers.Focused) ztb_person_name.Focus();
					else if (true == ztb_person_name.Focused) ztb_person_tel.Focus();
					else if (true == ztb_person_tel.Focused) ztb_customers_email.Focus();
					else if (true == ztb_customers_email.Focused) ztb_address.Focus();
					else if (true == ztb_address.Focused) ztb_expiration_period.Focus();
					else if (true == ztb_expiration_period.Focused) ztb_payment_terms.Focus();
					else if (true == ztb_payment_terms.Focused) ztb_delivery_place.Focus();
					else if (true == ztb_delivery_place.Focused) ztb_memo.Focus();
					else if (true == listbox_customers.Focused) Listbox_MouseDown(listbox_customers, null);
					else if (true == dlv_sel_items.Focused) zbt_items_add_Click(bt_items_add, null);
					break;

				case Keys.Insert:
					if (zENUM.MODE.Normal == now_mode)
						zbt_new_Click(bt_new, null);
					break;
				case Keys.Delete:
					// Delete removes an estimate when the estimate list has focus, or removes a
					// line when fdl1 has focus.
					if (true == dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
					else if (true == fdl1.Focused) zbt_del_Click(bt_del, null);
					break;

				case Keys.Escape:
					if (true == dlv_sel.Focused)
						ztb_search.Focus();
					else if (true == dlv_sel_items.Focused)
						ztb_search_items.Focus();
					else if (true == ztb_customers.Focused || true == listbox_customers.Visible)
					{
						ztb_customers.Focus();
						listbox_customers.Visible = false;
					}
					break;

				case Keys.Up:
					// Up on the first row returns focus to that list's search box.
					if (true == dlv_sel.Focused && 0 == dlv_sel.SelectedIndex) ztb_search.Focus();
					else if (true == dlv_sel_items.Focused && 0 == dlv_sel_items.SelectedIndex) ztb_search_items.Focus();
					break;

				case Keys.Down:
					if (true == ztb_search.Focused)
					{
						if (null == zDLV.dlv_Selected_Indexes(dlv_sel)) zDLV.dlv_Select(dlv_sel, 0);
						dlv_sel.Focus();
					}
					else if (true == ztb_search_items.Focused)
					{
						if (null == zDLV.dlv_Selected_Indexes(dlv_sel_items)) zDLV.dlv_Select(dlv_sel_items, 0);
						dlv_sel_items.Focus();
					}
					else if (true == ztb_customers.Focused)
					{
						if (false == listbox_customers.Visible)
						{
							// If the customer list box is hidden, Down runs the text-changed
							// handler on the customer box. Once it is shown, a later Down moves
							// into it.
							ztb_TextChanged(ztb_customers, System.EventArgs.Empty);
						}
						else
						{
							// An empty customer list box keeps focus in the text box.
							if (0 == listbox_customers.Items.Count) break;
							listbox_customers.Focus();
							listbox_customers.SelectedIndex = 0;
						}
					}
					break;

				case Keys.Add:
					if (true == fdl1.Focused) zbt_up_Click(bt_up, null);
					break;
				case Keys.Subtract:
					if (true == fdl1.Focused) zbt_dn_Click(bt_dn, null);
					break;

				case Keys.P:
					// Ctrl shortcuts return true so the key stops here. Without Ctrl, the letter
					// falls through to the base handler.
					if ((keyData & Keys.Control) != 0) { bt_print_Click(bt_print, null); return true; }
					break;
				case Keys.F:
					if ((keyData & Keys.Control) != 0)
					{
						// Ctrl+F focuses the estimate search in Normal mode and the item search in
						// any other mode.
						if (zENUM.MODE.Normal == now_mode) ztb_search.Focus();
						else ztb_search_items.Focus();
						return true;
					}
					break;

				case Keys.S: //Save
					if ((keyData & Keys.Control) != 0) { zbt_ok_Click(bt_ok, null); return true; }
					break;

				case Keys.W: //Close
					if ((keyData & Keys.Control) != 0) { zbt_close_Click(bt_close, null); return true; }
					break;

				default:
					break;
			}

			// Keys that no case returned for, including those the cases handled, still reach the
			// base class.
			return base.ProcessCmdKey(ref msg1, keyData);
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, and the base class
			// always runs afterwards.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
