/*
 * Looks up customer, item and serial records in the in-memory tables held by zzData and fills the
 * form's fields from the first matching row. It also builds the A/S list view and the parts list,
 * and keeps the parts totals up to date. Control mostly enters through the drop-down list boxes:
 * Listbox_MouseDown calls ztb_Text_Find, and a selection change in the list view calls
 * dlv_SelectRow. The methods share state: dlv_sel, now_mode, the gbox_* fields and
 * zzData.dt_as_list. Excel export and import, and the image buttons, also work off that shared
 * state.
 */
using OfficeOpenXml;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lib;
using BrightIdeasSoftware;

namespace ralroLin
{
	public partial class frm_as : Form
	{
		/// <summary>
		/// Each block tests a different pair of controls (a text box or its list box), so a call
		/// runs at most one block, and an unrecognised sender does nothing. A block builds a
		/// DataTable.Select filter and uses only the first matching row.
		/// </summary>
		public void ztb_Text_Find(Object sender)
		{
			System.Windows.Forms.ListBox lb;
			String text, expression;
			DataRow[] dds;

			if (sender == ztb_customers || sender == listbox_customers)
			{
				if (sender == ztb_customers)
				{
					text = ztb_customers.Tdb;
					// Tdb already doubles single quotes, so the typed text stays one literal in the
					// DataTable.Select filter.
					expression = String.Format("org_name='{0}'", text);
				}
				else
				{
					lb = listbox_customers;
					// List items are split at the first ')' to get the key; for example, "C001)
					// Acme" yields "C001", and an item with no ')' yields its whole text.
					// SelectedIndex must not be -1, which Listbox_MouseDown checks before calling.
					text = lb.Items[lb.SelectedIndex].ToString().Split(')')[0];
					// The list text does not go through Tdb, so its quotes are doubled here to
					// keep the key a single literal in the filter.
					expression = String.Format("pkey='{0}'", text.Replace("'", "''"));
				}
				dds = zzData.dt_public_customers.Select(expression);
				// With no match, every customer field is cleared, including the box the user typed
				// into, so no data from an earlier pick is left showing.
				if (dds.Length == 0)
				{
					ztb_customers_pkey.Clear();
					ztb_customers.Clear();
					ztb_customers_registration.Clear();
					ztb_customers_resident.Clear();
					ztb_customers_tel.Clear();
					ztb_person_name.Clear();
					ztb_person_tel.Clear();
					ztb_customers_email.Clear();
					ztb_address.Clear();
				}
				else
				{
					// If several customers share an org_name, the order of Select's result decides
					// which one is shown.
					ztb_customers_pkey.T = dds[0]["pkey"].ToString();
					ztb_customers.T = dds[0]["org_name"].ToString();
					ztb_customers_registration.T = dds[0]["registration"].ToString();
					ztb_customers_resident.T = dds[0]["resident"].ToString();
					ztb_customers_tel.T = dds[0]["tel"].ToString();
					ztb_person_name.T = dds[0]["person_name"].ToString();
					ztb_person_tel.T = dds[0]["person_tel"].ToString();
					ztb_customers_email.T = dds[0]["person_email"].ToString();
					ztb_address.T = dds[0]["address"].ToString();
				}				
			}

			if (sender == ztb_items_pkey || sender == listbox_items_pkey)
			{
				if (sender == ztb_items_pkey)
				{
					text = ztb_items_pkey.Tdb;
					expression = String.Format("pkey='{0}'", text);
				}
				else
				{
					lb = listbox_items_pkey;
					text = lb.Items[lb.SelectedIndex].ToString().Split(')')[0];
					expression = String.Format("pkey='{0}'", text.Replace("'", "''"));
				}
				dds = zzData.dt_public_items.Select(expression);
				if (dds.Length == 0)
				{
					ztb_items_pkey.Clear();
					ztb_name.Clear();
					ztb_standard.Clear();
					ztb_part_name.Clear();
					ztb_vender.Clear();
					ztb_serial.Clear();
					ztb_serial_input.Clear();
					ztb_serial_output.Clear();
				}
				else
				{
					ztb_items_pkey.T = dds[0]["pkey"].ToString();
					ztb_name.T = dds[0]["org_name"].ToString();
					ztb_standard.T = dds[0]["standard"].ToString();
					ztb_part_name.T = dds[0]["part_name"].ToString();
					ztb_vender.T = dds[0]["vender"].ToString();
					// The serial fields are cleared on an item pick, so serial data from the
					// previous item does not stay next to the new one.
					ztb_serial.Clear();
					ztb_serial_input.Clear();
					ztb_serial_output.Clear();
				}
			}

			if (sender == ztb_serial || sender == listbox_serial)
			{
				if (sender == ztb_serial)
				{
					text = ztb_serial.Tdb;
					expression = String.Format("serial='{0}'", text);
				}
				else
				{
					lb = listbox_serial;
					text = lb.Items[lb.SelectedIndex].ToString();
					expression = String.Format("serial='{0}'", text.Replace("'", "''"));
					// Copying the chosen serial into the text box matters because the queries
					// further down read ztb_serial.T, not text.
					ztb_serial.T = text;
				}

				// An empty serial only clears the input/output fields; the customer and item
				// fields keep their values.
				if (text.Length == 0)
				{
					ztb_serial_input.Clear();
					ztb_serial_output.Clear();
				}
				else
				{
					DataRow[] dds1 = zzData.t_serial.Select(expression);

					// When no item key is shown, the item detail fields are blanked first;
					// otherwise they stay unless a row found below overwrites them.
					if (ztb_items_pkey.T.Length == 0)
					{
						ztb_name.Clear();
						ztb_standard.Clear();
						ztb_part_name.Clear();
						ztb_vender.Clear();
					}
					
					ztb_serial_input.Clear();
					ztb_serial_output.Clear();
										
					expression = String.Format("serial='{0}'", ztb_serial.T.Replace("'", "''"));
					// dds5 holds A/S records already saved for this serial, and dds1 holds the
					// serial's own row.
					DataRow[] dds5 = zzData.t_as.Select(expression);

					expression = String.Format("serial='{0}'", ztb_serial.T.Replace("'", "''"));
					dds1 = zzData.t_serial.Select(expression);

					DataRow[] dds6;
					// dds6 is the invoice reached through the serial row's output_sheet, and is
					// null when the serial is unknown or has no output_sheet.
					if (dds1.Length == 0) dds6 = null;
					else
					{
						if (dds1[0]["output_sheet"].ToString().Length == 0) dds6 = null;
						else
						{
							expression = String.Format("pkey='{0}'", dds1[0]["output_sheet"]);
							dds6 = zzData.t_invoice.Select(expression);
						}
					}

					// An A/S record takes precedence and fills both customer and item fields.
					// Otherwise the serial row fills the item fields and, if its invoice is found,
					// the invoice fills the customer fields. Example: a serial with no A/S history
					// whose output_sheet matches an invoice gets its item from t_serial and its
					// customer from t_invoice. ztb_address is not set in either branch.
					if (dds5.Length != 0)
					{
						ztb_customers_pkey.T = dds5[0]["customers_pkey"].ToString();
						ztb_customers.T = dds5[0]["customers_name"].ToString();
						ztb_customers_registration.T = dds5[0]["customers_registration"].ToString();
						ztb_customers_resident.T = dds5[0]["customers_resident"].ToString();
						ztb_customers_tel.T = dds5[0]["customers_tel"].ToString();
						ztb_person_name.T = dds5[0]["person_name"].ToString();
						ztb_person_tel.T = dds5[0]["person_tel"].ToString();
						ztb_customers_email.T = dds5[0]["person_email"].ToString();
						ztb_items_pkey.T = dds5[0]["items_pkey"].ToString();
						ztb_name.T = dds5[0]["name"].ToString();
						ztb_standard.T = dds5[0]["standard"].ToString();
						ztb_part_name.T = dds5[0]["part_name"].ToString();
						ztb_vender.T = dds5[0]["vender"].ToString();
					}					
					else if (dds1 != null && dds1.Length != 0)
					{
						ztb_items_pkey.T = dds1[0]["items_pkey"].ToString();
						ztb_name.T = dds1[0]["name"].ToString();
						ztb_standard.T = dds1[0]["standard"].ToString();
						ztb_part_name.T = dds1[0]["part_name"].ToString();
						ztb_vender.T = dds1[0]["vender"].ToString();

						if (dds6 != null && dds6.Length != 0)
						{
							ztb_customers_pkey.T = dds6[0]["customers_pkey"].ToString();
							ztb_customers.T = dds6[0]["customers_name"].ToString();
							ztb_customers_registration.T = dds6[0]["customers_registration"].ToString();
							ztb_customers_resident.T = dds6[0]["customers_resident"].ToString();
							ztb_customers_tel.T = dds6[0]["customers_tel"].ToString();
							ztb_person_name.T = dds6[0]["person_name"].ToString();
							ztb_person_tel.T = dds6[0]["person_tel"].ToString();
							ztb_customers_email.T = dds6[0]["customers_email"].ToString();
						}
					}
				}
			}
	
			// The repair search does not fill fields; it appends the found item as a new part row
			// to zzData.dt_as_list.
			if (sender == ztb_repair_search || sender == listbox_items_repair)
			{
				if (sender == ztb_repair_search)
				{
					text = ztb_repair_search.Tdb;
					expression = String.Format("pkey='{0}'", text);
				}
				else
				{
					lb = listbox_items_repair;
					text = lb.Items[lb.SelectedIndex].ToString().Split(')')[0];
					expression = String.Format("pkey='{0}'", text.Replace("'", "''"));
				}
				dds = zzData.dt_public_items.Select(expression);
				if (dds.Length != 0)
				{
					DataRow dr = zzData.dt_as_list.NewRow();

					dr["pkey"] = "";
					// idx continues the current numbering: with 3 rows present, the new row gets
					// 4. pkey is left empty.
					dr["idx"] = zzData.dt_as_list.Rows.Count + 1;
					dr["items_pkey"] = dds[0]["pkey"];
					dr["name"] = dds[0]["org_name"];
					dr["standard"] = dds[0]["standard"];
					dr["part_name"] = dds[0]["part_name"];
					dr["vender"] = dds[0]["vender"];
					dr["unit"] = dds[0]["unit"];
					// The price comes from the item's sales column, while quantity and total start
					// at 0; fdl1_CellEditFinished recomputes the total once the row is edited.
					dr["quantity"] = 0;
					dr["price"] = dds[0]["sales"];
					dr["total_price"] = 0;
					dr["memo"] = "";

					// Rows.Add with ItemArray adds a new row holding dr's values, and dr itself
					// stays detached. Picking the same item twice adds two rows.
					zzData.dt_as_list.Rows.Add(dr.ItemArray);
				}
			}
		}

		/// <summary>
		/// Runs the lookup for the clicked list box, moves focus to the next field to fill, and
		/// hides the list. A click on an empty list or with nothing selected does nothing.
		/// </summary>
		private void Listbox_MouseDown(object sender, MouseEventArgs e)
		{
			System.Windows.Forms.ListBox lb = sender as System.Windows.Forms.ListBox;
			if (sender == listbox_customers)
			{
				if (lb.Items.Count == 0 || lb.SelectedIndex == -1) return;
				ztb_Text_Find(sender);
				// After a customer pick, focus goes to the first empty field among contact name,
				// contact phone and address, or to the serial box when all three are filled.
				if (ztb_person_name.T.Length == 0) ztb_person_name.Focus();
				else if (ztb_person_tel.T.Length == 0) ztb_person_tel.Focus();
				else if (ztb_address.T.Length == 0) ztb_address.Focus();
				else ztb_serial.Focus();
				lb.Visible = false;
			}
			else if (sender == listbox_items_pkey)
			{
				if (lb.Items.Count == 0 || lb.SelectedIndex == -1) return;
				ztb_Text_Find(sender);
				ztb_serial.Focus();
				lb.Visible = false;
			}
			else if (sender == listbox_serial)
			{
				if (lb.Items.Count == 0 || lb.SelectedIndex == -1) return;
				ztb_Text_Find(sender);
				ztb_repair_name.Focus();
				lb.Visible = false;
			}

			else if (sender == listbox_items_repair)
			{
				if (lb.Items.Count == 0 || lb.SelectedIndex == -1) return;
				ztb_Text_Find(sender);
				ztb_repair_search.Focus();
				lb.Visible = false;
			}
		}

		/// <summary>
		/// Hides a list box once it loses focus, so a list the user leaves without picking does not
		/// stay open over the form.
		/// </summary>
		private void Listbox_LostFocus(object sender, EventArgs e)
		{
			if (sender == listbox_customers) listbox_customers.Visible = false;
			if (sender == listbox_items_pkey) listbox_items_pkey.Visible = false;
			if (sender == listbox_serial) listbox_serial.Visible = false;
			if (sender == listbox_items_repair) listbox_items_repair.Visible = false;
		}

		/// <summary>
		/// Sets up columns 0 to 31 by position, so the headings and widths depend on the column
		/// order of the DataTable bound as DataSource. A list with no DataSource ends the loop,
		/// leaving any later lists in the array as they are. Handlers are attached with += on each
		/// call; tabControl_Data calls this only when it creates the tabs.
		/// </summary>
		public void dlv_Init(FastDataListView[] dlv)
		{
			for (Int32 i = 0; i < dlv.Length; i++)
			{
				if (dlv[i].DataSource == null) return;
				// The view stays hidden while its columns are rebuilt and is shown again at the
				// end.
				dlv[i].Visible = false;
				Lib.zDLV.dlv_Init(dlv[i]);
				Lib.zDLV.col_Init(dlv[i], 0, "", 0);
				Lib.zDLV.col_Init(dlv[i], 1, "", 45);
				Lib.zDLV.col_Init(dlv[i], 2, false);
				Lib.zDLV.col_Init(dlv[i], 3, "접수일자", 90);
				Lib.zDLV.col_Init(dlv[i], 4, "수리완료일", 90);
				Lib.zDLV.col_Init(dlv[i], 5, "출고완료일", 90);
				Lib.zDLV.col_Init(dlv[i], 6, "품목코드", 70, false);
				Lib.zDLV.col_Init(dlv[i], 7, "품목명", 220);
				Lib.zDLV.col_Init(dlv[i], 8, "규격", 100);
				Lib.zDLV.col_Init(dlv[i], 9, false);
				Lib.zDLV.col_Init(dlv[i], 10, false);
				Lib.zDLV.col_Init(dlv[i], 11, false);
				Lib.zDLV.col_Init(dlv[i], 12, false);
				Lib.zDLV.col_Init(dlv[i], 13, false);
				Lib.zDLV.col_Init(dlv[i], 14, "일련번호", 100);
				Lib.zDLV.col_Init(dlv[i], 15, "접수내용", 350);
				Lib.zDLV.col_Init(dlv[i], 16, false);
				Lib.zDLV.col_Init(dlv[i], 17, "상호명", 150);
				Lib.zDLV.col_Init(dlv[i], 18, false);
				Lib.zDLV.col_Init(dlv[i], 19, false);
				Lib.zDLV.col_Init(dlv[i], 20, false);
				Lib.zDLV.col_Init(dlv[i], 21, "담당자", 100);
				Lib.zDLV.col_Init(dlv[i], 22, "담당자 연락처", 120);
				Lib.zDLV.col_Init(dlv[i], 23, false);
				Lib.zDLV.col_Init(dlv[i], 24, false);
				Lib.zDLV.col_Init(dlv[i], 25, false);
				Lib.zDLV.col_Init(dlv[i], 26, false);
				Lib.zDLV.col_Init(dlv[i], 27, false);
				Lib.zDLV.col_Init(dlv[i], 28, false);
				Lib.zDLV.col_Init(dlv[i], 29, false);
				Lib.zDLV.col_Init(dlv[i], 30, false);
				Lib.zDLV.col_Init(dlv[i], 31, false);
				dlv[i].FormatCell += Lib.zDLV.dlv_FormatCell;
				dlv[i].SelectionChanged += dlv_SelectionChanged;
				dlv[i].MouseDoubleClick += dlv_MouseDoubleClick;

				dlv[i].RebuildColumns();
				Lib.zDLV.dlv_Selected_Clear(dlv[i]);
				dlv[i].Visible = true;
			}
		}

		/// <summary>
		/// Binds the parts view to zzData.dt_as_list and lays out its 14 columns by position.
		/// Because dlv_SelectRow later swaps in a new dt_as_list object, it also resets
		/// fdl1.DataSource itself, since the binding keeps the old table.
		/// </summary>
		public void dlv_Init_List(FastDataListView dlv)
		{
			if (zzData.dt_as_list == null) return;
			dlv.DataSource = zzData.dt_as_list;
			dlv.Visible = false;
			Lib.zDLV.dlv_Init(dlv);
			Lib.zDLV.col_Init(dlv, 0, "", 0);
			Lib.zDLV.col_Init(dlv, 1, "", 25);
			Lib.zDLV.col_Init(dlv, 2, false);
			Lib.zDLV.col_Init(dlv, 3, false);
			Lib.zDLV.col_Init(dlv, 4, "품목코드", 70, false);
			Lib.zDLV.col_Init(dlv, 5, "품목명", 220, true, true);
			Lib.zDLV.col_Init(dlv, 6, "규격", 100, true, true);
			Lib.zDLV.col_Init(dlv, 7, false);
			Lib.zDLV.col_Init(dlv, 8, "제조사", 80, true, true);
			Lib.zDLV.col_Init(dlv, 9, false);
			Lib.zDLV.col_Init(dlv, 10, "수량", 65, true, true);
			Lib.zDLV.col_Init(dlv, 11, "단가", 85, true, true);
			Lib.zDLV.col_Init(dlv, 12, "금액", 90);
			Lib.zDLV.col_Init(dlv, 13, "     메모", 300, true, true);
			// The memo heading carries leading spaces and is left-aligned, unlike the other
			// headings.
			dlv.AllColumns[13].HeaderTextAlign = HorizontalAlignment.Left;
			dlv.CellEditFinished += fdl1_CellEditFinished;
			dlv.FormatCell += fdl1_FormatCell;
			dlv.RebuildColumns();
			Lib.zDLV.dlv_Selected_Clear(dlv);
			dlv.Visible = true;
		}

		/// <summary>
		/// Acts on now_mode. New clears and enables the fields, Modify only enables them, and
		/// Normal disables them and loads the selected row. Outside Normal mode the current search
		/// text, tab, row and list are saved in the gbox_* fields for dlv_SelectOld.
		/// </summary>
		public void dlv_SelectRow()
		{
			if (dlv_sel == null) return;
			if (now_mode == zENUM.MODE.New)
			{
				ztb_enable(true);
				ztb_txt_clear();
			}
			else if (now_mode == zENUM.MODE.Modify)
			{
				ztb_enable(true);
			}
			else if (now_mode == zENUM.MODE.Normal)
			{
				ztb_enable(false);
				ztb_txt_clear();
				DataTable dt = Lib.zDLV.dlv_Selected(dlv_sel);
				// With nothing selected, the parts list is emptied and rebound, so parts from the
				// previous record do not remain.
				if (dt == null)
				{
					zzData.dt_as_list.Clear();
					fdl1.DataSource = zzData.dt_as_list;
				}
				else
				{
					DataRow dr = dt.Rows[0];
					String pkey = dr["pkey"].ToString();
					ztb_pkey.T = pkey;
					ztb_pkey_org.T = pkey;
					dtp_date.Value = Lib.zTIME.string_to_datetime(dr["pkey_date"].ToString(),"-");
					// Dates that parse to Lib.zTIME.error_time get a single-space custom format to
					// blank the picker; the other dates get an empty custom format.
					dtp_date.CustomFormat = dtp_date.Value == Lib.zTIME.error_time ? " " :"";
					dtp_repair.Value = Lib.zTIME.string_to_datetime(dr["repair_date"].ToString(), "-");
					dtp_repair.CustomFormat = dtp_repair.Value == Lib.zTIME.error_time ? " " : "";
					dtp_output.Value = Lib.zTIME.string_to_datetime(dr["output_date"].ToString(), "-");
					dtp_output.CustomFormat = dtp_output.Value == Lib.zTIME.error_time ? " " : "";

					ztb_user_name.T = dr["user"].ToString();
					ztb_user_tel.T = dr["user_tel"].ToString();

					ztb_customers_pkey.T = dr["customers_pkey"].ToString();
					ztb_customers.T = dr["customers_name"].ToString();
					ztb_customers_registration.T = dr["customers_registration"].ToString();
					ztb_customers_resident.T = dr["customers_resident"].ToString();
					ztb_customers_tel.T = dr["customers_tel"].ToString();
					ztb_person_name.T = dr["person_name"].ToString();
					ztb_person_tel.T = dr["person_tel"].ToString();
					ztb_customers_email.T = dr["person_email"].ToString();
					ztb_address.T = dr["person_address"].ToString();
					
					ztb_items_pkey.T = dr["items_pkey"].ToString();
					ztb_name.T = dr["name"].ToString();
					ztb_standard.T = dr["standard"].ToString();
					ztb_part_name.T = dr["part_name"].ToString();
					ztb_vender.T = dr["vender"].ToString();
					ztb_serial.T = dr["serial"].ToString();
					ztb_serial_output.T = dr["prod_output"].ToString();
					ztb_serial_input.T = dr["prod_input"].ToString();

					ztb_repair_name.T = dr["repair_name"].ToString();
					ztb_repair_txt.T = dr["repair_txt"].ToString();

					// The total label comes from the record's own price column, not from summing
					// its parts; fdl1_CellEditFinished recomputes it from the parts after an edit.
					lb_all_price.Text = String.Format("총계: {0}원", dr["price"]);

					chk_warehousing.Checked = Lib.zX_TO_X.string_to_bool(dr["chk_warehousing"]);

					// The record's parts are copied out of t_as_list by pkey and ordered by idx,
					// then rebound because dt_as_list is now a different table.
					zzData.dt_as_list = Lib.zDATATABLE.select(zzData.t_as_list, String.Format("pkey='{0}'", pkey), "idx");
					fdl1.DataSource = zzData.dt_as_list;
					
					thumbnail_load("as", dr["pkey"].ToString());
				}
			}

			if (now_mode != zENUM.MODE.Normal)
			{
				gbox_search_txt = ztb_search.T;
				gbox_tab_idx = tabControl.SelectedIndex;
				// The row index is -1 when nothing is selected; otherwise it is the first selected
				// index.
				gbox_row_idx = Lib.zDLV.dlv_Selected_Indexes(dlv_sel) != null ? Lib.zDLV.dlv_Selected_Indexes(dlv_sel)[0] : -1;
				gbox_dlv = dlv_sel;
			}
		}

		/// <summary>
		/// Only Normal mode reacts to a selection change, so moving the selection during New or
		/// Modify does not overwrite fields being edited.
		/// </summary>
		public void dlv_SelectionChanged(Object sender, EventArgs e)
		{
			if (dlv_sel == null) return;
			if (now_mode != zENUM.MODE.Normal) return;
			dlv_SelectRow();
		}
		void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (dlv_sel == null)
			{
				return;
			}
		}

		/// <summary>
		/// Restores the search text, tab and row saved by dlv_SelectRow. It does nothing until
		/// dlv_SelectRow has run outside Normal mode and set gbox_dlv.
		/// </summary>
		public void dlv_SelectOld()
		{
			if (gbox_dlv == null) return;
			ztb_search.T = gbox_search_txt;
			tabControl.SelectedIndex = gbox_tab_idx;
			Lib.zDLV.dlv_Select(gbox_dlv, gbox_row_idx);
			dlv_sel.Focus();
		}

		/// <summary>
		/// After a cell edit, price, quantity and their product go back into the row through
		/// zX_TO_X.chipher. For example, price 1500 and quantity 3 give a total of 4500. Then every
		/// row's total is summed for the label.
		/// </summary>
		void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
		{
			DataRowView drv = (DataRowView)e.RowObject;
			Double price = zX_TO_X.string_to_double(drv["price"]);
			Double count = zX_TO_X.string_to_double(drv["quantity"]);
			Double sum = price * count;
			drv["price"] = zX_TO_X.chipher(price, 2);
			drv["quantity"] = zX_TO_X.chipher(count);
			drv["total_price"] = zX_TO_X.chipher(sum, 2);

			Double allsum = 0;
			// The grand total is summed over all rows of dt_as_list, not only the edited one, so
			// it stays right after any single edit.
			foreach (DataRow ddr in zzData.dt_as_list.Rows)
				allsum += zX_TO_X.string_to_double(ddr["total_price"]);
			lb_all_price.Text = String.Format("총계: {0}원", zX_TO_X.chipher(allsum, 2));
		}

		public void fdl1_FormatCell(Object sender, FormatCellEventArgs e)
		{
			if (e.ColumnIndex == 1)
			{
				// Column 1 shows the row's position starting at 1 (RowIndex 0 shows "1"), whatever
				// idx holds.
				e.SubItem.Text = (e.RowIndex + 1).ToString();
				e.SubItem.ForeColor = Color.DimGray;
			}
			else if (e.ColumnIndex == 5 || e.ColumnIndex == 6)
			{

			}
		}

		/// <summary>
		/// Uses a single tab. The arrays, views and pages are created only when the tab count
		/// differs from one, which is the case on the first call. Every call copies t_as into
		/// dt_as[0], so the view shows a snapshot taken at that call.
		/// </summary>
		public void tabControl_Data()
		{
			Int32 tabEa = 1;
			String[] tabName = { "A/S 목록" };
			Boolean tabDataCreate = false;
			if (tabControl.TabCount != tabEa)
			{
				tabDataCreate = true;
				zzData.dt_as = new DataTable[tabEa];
				zzDLV.dlv_as = new FastDataListView[tabEa];
				zzData.tab_as = new TabPage[tabEa];
				for (Int32 i = 0; i < tabEa; i++)
				{
					zzData.dt_as[i] = new DataTable();
					zzDLV.dlv_as[i] = new FastDataListView();
					zzData.tab_as[i] = new TabPage();
				}
			}

			zzData.dt_as[0] = zzData.t_as.Copy();

			if (tabDataCreate)
			{
				tabControl.Focus();   // mono: the focus leaves the pages before they go
				tabControl.TabPages.Clear();
				System.Drawing.Size gboxSize = gbox.Size;
				gbox.Size = new Size(0, 0);
				for (Int32 i = 0; i < tabEa; i++)
				{
					zzDLV.dlv_as[i].Dock = DockStyle.Fill;
					zzDLV.dlv_as[i].DataSource = zzData.dt_as[i];
					zzData.tab_as[i].Text = tabName[i];
					zzData.tab_as[i].Controls.Add(zzDLV.dlv_as[i]);
					tabControl.TabPages.Add(zzData.tab_as[i]);
				}
				dlv_Init(zzDLV.dlv_as);
				gbox.Size = gboxSize;
				// Called directly with null arguments so that tab_idx and dlv_sel point at the
				// newly built page; the handler ignores its arguments.
				tabControl_SelectedIndexChanged(null, null);
			}
			else
			{
				// The later calls rebind DataSource because dt_as[0] is now a new copy and the
				// view still holds the old one.
				for (Int32 i = 0; i < tabEa; i++) zzDLV.dlv_as[i].DataSource = zzData.dt_as[i];
			}
		}

		void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			tab_idx = tabControl.SelectedIndex;
			// A SelectedIndex of -1 (no tab) sets dlv_sel to null, which the other handlers check
			// before doing anything.
			dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_as[tab_idx];
			ztb_search.Focus();
		}

		void zbt_export_Click(Object sender, EventArgs e)
		{
			// A null path means the dialog was cancelled.
			String path = zEXCEL.Save_Dialog("기초품목", true);

			if (path == null) return;
			zMARIADB.command = "select pkey,pkey_name,name,standard,part_name,vender,purchase_name,unit,quantity,purchase,sales,safe_amount,storage_name,storage_position,storage_number,memo,txt from t_items;";
			zMARIADB.cmd_read();

			DataTable dt = zMARIADB.dt.Copy();

			zEXCEL.init(path);
			// The sheet is deleted before being added, so an existing sheet of the same name is
			// replaced rather than added to.
			zEXCEL.sheet_delete("기초품목");
			zEXCEL.sheet_add("기초품목");

			ExcelWorksheet ws = zEXCEL.sheet_find("기초품목");
			ws.Cells.Style.Font.Name = "맑은 고딕";
			ws.Cells.Style.Font.Size = 10;
			ws.Cells.Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Center;
			// The table is loaded with its field names in row 1; the loop below starts at row 2,
			// because row 1 is the header.
			ws.Cells["A1"].LoadFromDataTable(dt, true);

			int a = 2;
			foreach (DataRow dr in dt.Rows)
			{
				ws.Cells["I" + a.ToString()].Value = zX_TO_X.string_to_int32(dr["quantity"]);
				ws.Cells["J" + a.ToString()].Value = zX_TO_X.string_to_double(dr["purchase"]);
				ws.Cells["K" + a.ToString()].Value = zX_TO_X.string_to_double(dr["sales"]);
				ws.Cells["L" + a.ToString()].Value = zX_TO_X.string_to_int32(dr["safe_amount"]);
				a++;
			}


			// The headings in A1 to Q1 replace the field names for the 17 selected columns, in the
			// order of the select list.
			ws.Cells["A1"].Value = "품목코드";
			ws.Column(1).Width = 10;

			ws.Cells["B1"].Value = "구분";

			ws.Cells["C1"].Value = "품목명";
			ws.Column(3).Width = 40;

			ws.Cells["D1"].Value = "규격";
			ws.Column(4).Width = 25;

			ws.Cells["E1"].Value = "파트명";
			ws.Column(5).Width = 20;

			ws.Cells["F1"].Value = "제조사";
			ws.Column(6).Width = 13;

			ws.Cells["G1"].Value = "구매처";
			ws.Column(7).Width = 13;

			ws.Cells["H1"].Value = "단위";

			ws.Cells["I1"].Value = "수량";

			ws.Cells["J1"].Value = "매입가";

			ws.Cells["K1"].Value = "판매가";

			ws.Cells["L1"].Value = "안전수량";

			ws.Cells["M1"].Value = "창고(명칭)";
			ws.Column(13).Width = 11;

			ws.Cells["N1"].Value = "창고(구역)";
			ws.Column(14).Width = 11;

			ws.Cells["O1"].Value = "창고(위치)";
			ws.Column(15).Width = 11;

			ws.Cells["P1"].Value = "메모";
			ws.Column(16).Width = 30;

			ws.Cells["Q1"].Value = "특이사항";
			ws.Column(17).Width = 100;


			ws.Cells["A1:Q1"].Style.Font.Color.SetColor(Color.MidnightBlue);
			ws.Cells["A1:Q1"].Style.Font.Bold = true;
			ws.Cells["A1:Q1"].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
			ws.Cells["A1:Q1"].Style.Border.Top.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
			ws.Cells["A1:Q1"].Style.Border.Bottom.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
			ws.Cells["A1:Q1"].Style.Border.Left.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
			ws.Cells["A1:Q1"].Style.Border.Right.Style = OfficeOpenXml.Style.ExcelBorderStyle.Thin;
			ws.Cells["A1:Q1"].Style.Border.Top.Color.SetColor(Color.Black);
			ws.Cells["A1:Q1"].Style.Border.Bottom.Color.SetColor(Color.Black);
			ws.Cells["A1:Q1"].Style.Border.Left.Color.SetColor(Color.Black);
			ws.Cells["A1:Q1"].Style.Border.Right.Color.SetColor(Color.Black);
			ws.Cells["A1:Q1"].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
			ws.Cells["A1:Q1"].Style.Fill.BackgroundColor.SetColor(Color.WhiteSmoke);

			if (zEXCEL.save()) zMSG.Information("저장!", zzGlobal.sys_time());
			else zMSG.Warning("실패!", zzGlobal.sys_time());
		}

		/// <summary>
		/// Customers and the pkey list are loaded before the modal import dialog opens. Afterwards
		/// items are reloaded and the tab data is rebuilt, so the list shows what the dialog wrote.
		/// </summary>
		void zbt_import_Click(object sender, EventArgs e)
		{
			String path = zEXCEL.Open_Dialog();

			if (path == null) return;

			zzDB.Load_Customers();
			zzDB.Load_Pkey_List("items");

			frm_items_excel fwb = new frm_items_excel();
			fwb.path = path;
			fwb.ShowDialog();

			zzDB.Load_Items();
			tabControl_Data();
			Lib.zDLV.dlv_Selected_Clear(dlv_sel);
		}

		/// <summary>
		/// Maps imgbox1 to imgbox6 to indexes 0 to 5. In New mode the key and name stay empty. An
		/// existing image opens in a viewer titled key_name_n; for example, key "A1", name "X" and
		/// index 2 give "A1_X_3".
		/// </summary>
		private void zbt_img_Click(object sender, EventArgs e)
		{
			if (dlv_sel == null) return;

			Int32 idx = 0;
			String pkey = "";
			String name = "";

			if (sender == imgbox1) idx = 0;
			if (sender == imgbox2) idx = 1;
			if (sender == imgbox3) idx = 2;
			if (sender == imgbox4) idx = 3;
			if (sender == imgbox5) idx = 4;
			if (sender == imgbox6) idx = 5;

			if (now_mode != zENUM.MODE.New)
			{
				pkey = ztb_pkey.T;
				name = ztb_name.T;
			}

			frmImgBox fwfb = new frmImgBox();
			fwfb.img = img_load("as", pkey, idx);
			if (fwfb.img != null)
			{
				fwfb.Text = pkey + "_" + name + "_" + (idx + 1).ToString();
				fwfb.StartPosition = FormStartPosition.CenterParent;
				fwfb.ShowDialog(this);
			}
			else
			{
				// With no image stored, Normal mode does nothing, while the other modes forward
				// the click to the matching load button's handler.
				if (now_mode == zENUM.MODE.Normal) return;
				if (idx == 0) zbt_img_load_Click(zbt_img1_load, null);
				if (idx == 1) zbt_img_load_Click(zbt_img2_load, null);
				if (idx == 2) zbt_img_load_Click(zbt_img3_load, null);
				if (idx == 3) zbt_img_load_Click(zbt_img4_load, null);
				if (idx == 4) zbt_img_load_Click(zbt_img5_load, null);
				if (idx == 5) zbt_img_load_Click(zbt_img6_load, null);
			}
		}
	}
}
