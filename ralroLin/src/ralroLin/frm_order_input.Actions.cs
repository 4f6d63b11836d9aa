/*
 * Saves and manages an order sheet: a header in t_order_purchase, numbered lines in
 * t_order_purchase_list, matching stock-in rows in t_warehousing, and item quantities in t_items.
 * The form's current mode, New or Modify, decides whether the save inserts a fresh sheet or
 * replaces an existing one. The order_enable flag picks which shared table feeds the sheet,
 * zzData.dt_order_purchase_list or zzData.dt_order_input_list, and the item-list buttons edit that
 * same table. While editing, dtp_date_ValueChanged keeps ztb_pkey in step with the chosen date,
 * and zbt_ok_Click compares it with ztb_pkey_org to decide whether the saved sheet needs a new
 * server-issued key.
 */
using Lib;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;

namespace ralroLin
{
    public partial class frm_order_input
    {

        /// <summary>
        /// Validates the form, writes the whole sheet inside one MariaDB transaction, then returns
        /// the form to Normal mode and reloads the data. It returns early, with nothing written, if
        /// no customer is chosen, if the active item table is empty, or if a new sheet key cannot
        /// be reserved on the server.
        /// </summary>
        public void zbt_ok_Click(object sender, EventArgs e)
        {
            // Keyboard shortcuts can call this handler directly, so a hidden OK button means there
            // is no edit to save.
            if (!bt_ok.Visible) return;

            // 입력받는중이면 결과를 내기전에 먼저 받고 리턴
            bt_ok.Focus();

            // Both keys are read before any new key is made. In Modify mode, now_pkey_org stays
            // the key of the stored rows, and the UPDATE and DELETE statements below use it to
            // find those rows.
            string now_pkey = ztb_pkey.T;
            string now_pkey_org = ztb_pkey_org.T;
            // customers ends up holding the sheet's summary name, and total_price holds the sum of
            // the line totals. no numbers the list rows from 1.
            string customers = "";
            double total_price = 0;
            int no = 0;
            // A customer counts as chosen only when its pkey field is non-empty. The display name
            // alone is not enough.
            if (ztb_customers_pkey.T.Length == 0)
            {
                ztb_customers._Error = true;
                zMSG.Warning("선택된 거래처가 없습니다.\n거래처를 선택하세요!", zzGlobal.sys_time());
                ztb_customers.Focus();
                return;
            }
            // Each mode checks only its own table, so a filled purchase list does not let an empty
            // input list through.
            if (order_enable == true && zzData.dt_order_purchase_list.Rows.Count == 0 ||
                order_enable == false && zzData.dt_order_input_list.Rows.Count == 0)
            {
                ztb_search_items._Error = true;
                zMSG.Warning("선택된 품목이 없습니다.\n품목을 선택하세요!", zzGlobal.sys_time());
                ztb_search_items.Focus();
                return;
            }

            // The summary name is the first row's name when there is one row. Otherwise the first
            // name is quoted and followed by the count of the other rows. For example, rows A, B
            // and C give "'A' 외 2건".
            if (order_enable == true)
            {
                if (zzData.dt_order_purchase_list.Rows.Count == 1)
                    customers = zX_TO_X.string_to_db(zzData.dt_order_purchase_list.Rows[0]["name"]);
                else
                    customers = zX_TO_X.string_to_db("'" + zzData.dt_order_purchase_list.Rows[0]["name"].ToString() + "'") + " 외 " + (zzData.dt_order_purchase_list.Rows.Count - 1).ToString() + "건";
            }
            else
            {
                if (zzData.dt_order_input_list.Rows.Count == 1)
                    customers = zX_TO_X.string_to_db(zzData.dt_order_input_list.Rows[0]["name"]);
                else
                    customers = zX_TO_X.string_to_db("'" + zzData.dt_order_input_list.Rows[0]["name"].ToString() + "'") + " 외 " + (zzData.dt_order_input_list.Rows.Count - 1).ToString() + "건";
            }

            // New sheet: insert the header, the lines and the stock-in rows, and add each received
            // quantity to stock.
            if (now_mode == zENUM.MODE.New)
            {
                System.Data.DataRowCollection dt_data_rows;

                // Stays true only if every row's quantity equals its quantity_ok. The header
                // stores this as "OK" or as an empty string.
                bool total_quantity = true;


                // The key shown while editing came from Make_Sheet_Pkey_Local. It is replaced here
                // with a server-made key for the chosen date before anything is written.
                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                now_pkey = ztb_pkey.T;

                // An empty result from reserving the key aborts the save. No transaction has been
                // opened yet at this point.
                if (zzDB.Update_Sheet_Pkey(now_pkey) == "") return;

                // When the completion box is checked, quantity_ok is overwritten before the totals
                // are taken. As a result, the total_quantity check below always ends up true.
                if (order_enable == true)
                {
                    // 납품수량과 입고수량을 같게 함
                    if (chk_completion.Checked)
                    {
                        foreach (System.Data.DataRow row in zzData.dt_order_purchase_list.Rows)
                            row["quantity_ok"] = row["quantity"];
                    }

                    // Line totals are parsed from the row values with string_to_double and summed.
                    // This sum becomes the header price.
                    foreach (System.Data.DataRow row in zzData.dt_order_purchase_list.Rows)
                        total_price += Lib.zX_TO_X.string_to_double(row["total_price"]);

                    // For example, one row with quantity 10 and quantity_ok 8 makes total_quantity
                    // false, and the header gets an empty total_quantity.
                    foreach (System.Data.DataRow row in zzData.dt_order_purchase_list.Rows)
                    {
                        if (Lib.zX_TO_X.string_to_int32(row["quantity"]) != Lib.zX_TO_X.string_to_int32(row["quantity_ok"]))
                            total_quantity = false;
                    }
                }
                else
                {
                    // 납품수량과 입고수량을 같게 함
                    if (chk_completion.Checked)
                    {
                        foreach (System.Data.DataRow row in zzData.dt_order_input_list.Rows)
                            row["quantity_ok"] = row["quantity"];
                    }

                    foreach (System.Data.DataRow row in zzData.dt_order_input_list.Rows)
                        total_price += Lib.zX_TO_X.string_to_double(row["total_price"]);

                    foreach (System.Data.DataRow row in zzData.dt_order_input_list.Rows)
                    {
                        if (Lib.zX_TO_X.string_to_int32(row["quantity"]) != Lib.zX_TO_X.string_to_int32(row["quantity_ok"]))
                            total_quantity = false;
                    }
                }

                //t_order_purchase 헤더 추가
                zMARIADB.transaction();
                // The header is written positionally with VALUES, so the order of these values
                // must match the column order of t_order_purchase exactly. Adding or moving one
                // line shifts every column after it.
                zMARIADB.command = "INSERT INTO t_order_purchase VALUES (";
                zMARIADB.command += string.Format("'{0}',", ztb_pkey.T);
                zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("'{0}',", customers);
                // Three header columns are written as empty strings in New mode.
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", "");

                // A date picker whose CustomFormat is a single space counts as "no date" and is
                // stored as an empty string. The same rule applies to the completion, tax and
                // payment dates.
                zMARIADB.command += string.Format("'{0}',", dtp_deadline.CustomFormat == " " ? "" : dtp_deadline.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers_registration.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers_resident.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers_tel.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_person_name.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_person_tel.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_customers_email.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_address.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_expiration_period.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_payment_terms.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_delivery_place.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_memo.Tdb);
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.chipher(total_price, 2));
                zMARIADB.command += string.Format("'{0}',", chk_vat.Checked.ToString());
                zMARIADB.command += string.Format("'{0}',", ztb_txt.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);
                zMARIADB.command += string.Format("'{0}',", ztb_user_tel.Tdb);
                zMARIADB.command += string.Format("'{0}',", dtp_completion.CustomFormat == " " ? "" : dtp_completion.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", dtp_tax.CustomFormat == " " ? "" : dtp_tax.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("'{0}',", dtp_payment.CustomFormat == " " ? "" : dtp_payment.Value.ToString("yyyy-MM-dd"));
                // The last value has no trailing comma because the closing parenthesis is appended
                // next.
                zMARIADB.command += string.Format("'{0}'", total_quantity ? "OK" : "");
                zMARIADB.command += ");";
                zMARIADB.cmd();

                //t_order_purchase_list
                dt_data_rows = order_enable == true ? zzData.dt_order_purchase_list.Rows : zzData.dt_order_input_list.Rows;

                // Line numbers restart at 1 and follow the current row order of the grid's table.
                // The up and down buttons therefore change the stored line order.
                no = 0;
                foreach (System.Data.DataRow crow in dt_data_rows)
                {
                    no++;

                    zMARIADB.command = "INSERT INTO t_order_purchase_list VALUES (NULL,";
                    zMARIADB.command += string.Format("'{0}',", now_pkey);
                    zMARIADB.command += string.Format("{0},", no);
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["items_pkey"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["unit"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["quantity"]));
                    // With the completion box checked, the received quantity column is filled with
                    // the ordered quantity. Otherwise it is stored empty, even though the
                    // warehousing rows below still use the row's quantity_ok.
                    zMARIADB.command += string.Format("'{0}',", chk_completion.Checked ? zX_TO_X.string_to_db(crow["quantity"]) : "");
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["price"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["total_price"]));
                    zMARIADB.command += string.Format("'{0}'", zX_TO_X.string_to_db(crow["memo"]));
                    zMARIADB.command += ");";
                    zMARIADB.cmd();
                }


                //t_warehousing
                string tmp_items_pkey = "";
                int tmp_quantity = 0;
                double tmp_price = 0;

                // Every list row also produces one warehousing row linked back to this sheet
                // through "order_purchase" and now_pkey. The edit path later finds these rows by
                // that pkey_sheet value so it can undo them.
                foreach (System.Data.DataRow crow in dt_data_rows)
                {
                    tmp_price = 0;
                    zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";
                    // The stock-in date is the completion date when one is set. Otherwise the
                    // sheet date is used.
                    zMARIADB.command += string.Format("'{0}',", dtp_completion.CustomFormat == " " ? (dtp_date.Value.ToString("yyyy-MM-dd")) : (dtp_completion.Value.ToString("yyyy-MM-dd")));
                    zMARIADB.command += string.Format("'{0}',", "0"); // 입고
                    zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb);
                    zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["items_pkey"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["unit"]));
                    // The received quantity is parsed to an integer before being formatted with
                    // chipher, so a non-integer value in quantity_ok does not reach this column
                    // unchanged.
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.chipher(zX_TO_X.string_to_int32(crow["quantity_ok"])));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["price"]));
                    // The stock-in amount is computed from the received quantity, not the ordered
                    // one. For example, quantity_ok 3 at price 1500 gives 4500, which is written
                    // with two-place formatting.
                    tmp_price = zX_TO_X.string_to_double(crow["quantity_ok"]) * zX_TO_X.string_to_double(crow["price"]) * 1;
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.chipher(tmp_price, 2));
                    zMARIADB.command += string.Format("'{0}',", "");
                    zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);
                    zMARIADB.command += string.Format("'{0}',", "order_purchase");
                    zMARIADB.command += string.Format("'{0}',", now_pkey);
                    zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["memo"]));
                    zMARIADB.command += string.Format("'{0}'", "");
                    zMARIADB.command += ");";
                    zMARIADB.cmd();

                    // 재고 추가
                    tmp_items_pkey = zX_TO_X.string_to_db(crow["items_pkey"]);
                    tmp_quantity = 0;
                    // Stock is updated by reading the current quantity, adding to it, and writing
                    // the result back, all inside the open transaction.
                    zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", tmp_items_pkey);
                    zMARIADB.cmd_read();
                    // If the item is missing from t_items, its stock is left unchanged, but the
                    // warehousing row above has still been inserted.
                    if (zMARIADB.dt.Rows.Count != 0)
                    {
                        tmp_quantity = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());
                        tmp_quantity += zX_TO_X.string_to_int32(crow["quantity_ok"]);

                        zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", tmp_items_pkey, zX_TO_X.chipher(tmp_quantity));
                        zMARIADB.cmd();
                    }
                }

                // Commits the header, lines, warehousing rows and stock changes together.
                zMARIADB.commit();
            }
            else // 수정
            {
                System.Data.DataRowCollection dt_data_rows;
                Boolean total_quantity = true;
                // The key differs from the original only when the date was changed to another day
                // while editing. In that case the sheet is moved to a newly reserved server key.
                // Otherwise it keeps the original key.
                if (ztb_pkey.T != ztb_pkey_org.T)
                {
                    ztb_pkey.T = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                    now_pkey = ztb_pkey.T;
                    if (zzDB.Update_Sheet_Pkey(now_pkey) == "") return;
                }
                // Unlike New mode, the completion box does not overwrite quantity_ok here. The
                // stored received quantities are whatever the rows currently hold.
                if (order_enable == true)
                {
                    foreach (System.Data.DataRow crow in zzData.dt_order_purchase_list.Rows)
                        total_price += Lib.zX_TO_X.string_to_double(crow["total_price"]);

                    foreach (System.Data.DataRow crow in zzData.dt_order_purchase_list.Rows)
                    {
                        if (Lib.zX_TO_X.string_to_int32(crow["quantity"]) != Lib.zX_TO_X.string_to_int32(crow["quantity_ok"]))
                            total_quantity = false;
                    }
                }
                else
                {
                    foreach (System.Data.DataRow crow in zzData.dt_order_input_list.Rows)
                        total_price += Lib.zX_TO_X.string_to_double(crow["total_price"]);

                    foreach (System.Data.DataRow crow in zzData.dt_order_input_list.Rows)
                    {
                        if (Lib.zX_TO_X.string_to_int32(crow["quantity"]) != Lib.zX_TO_X.string_to_int32(crow["quantity_ok"]))
                            total_quantity = false;
                    }
                }

                // The edit replaces everything in one transaction: it updates the header, reverses
                // the old stock-in, deletes the old lines and warehousing rows, then inserts fresh
                // ones.
                zMARIADB.transaction();

                // t_order_purchase 헤더 수정
                zMARIADB.command = "UPDATE t_order_purchase SET ";
                // The header's own pkey is rewritten to now_pkey, while the WHERE clause below
                // finds the row by its original key. This is how a date change moves the sheet to
                // its new key.
                zMARIADB.command += string.Format("pkey='{0}',", now_pkey);
                zMARIADB.command += string.Format("pkey_date='{0}',", dtp_date.CustomFormat == " " ? "" : dtp_date.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("name='{0}',", customers);

                zMARIADB.command += string.Format("deadline_date='{0}',", dtp_deadline.CustomFormat == " " ? "" : dtp_deadline.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("customers_pkey='{0}',", ztb_customers_pkey.Tdb);
                zMARIADB.command += string.Format("customers_name='{0}',", ztb_customers.Tdb);
                zMARIADB.command += string.Format("customers_registration='{0}',", ztb_customers_registration.Tdb);
                zMARIADB.command += string.Format("customers_resident='{0}',", ztb_customers_resident.Tdb);
                zMARIADB.command += string.Format("customers_tel='{0}',", ztb_customers_tel.Tdb);
                zMARIADB.command += string.Format("person_name='{0}',", ztb_person_name.Tdb);
                zMARIADB.command += string.Format("person_tel='{0}',", ztb_person_tel.Tdb);
                zMARIADB.command += string.Format("customers_email='{0}',", ztb_customers_email.Tdb);
                zMARIADB.command += string.Format("customers_address='{0}',", ztb_address.Tdb);
                zMARIADB.command += string.Format("expiration_period='{0}',", ztb_expiration_period.Tdb);
                zMARIADB.command += string.Format("payment_terms='{0}',", ztb_payment_terms.Tdb);
                zMARIADB.command += string.Format("delivery_place='{0}',", ztb_delivery_place.Tdb);
                zMARIADB.command += string.Format("memo='{0}',", ztb_memo.Tdb);
                zMARIADB.command += string.Format("price='{0}',", zX_TO_X.chipher(total_price, 2, true));
                zMARIADB.command += string.Format("price_mode='{0}',", chk_vat.Checked.ToString());
                zMARIADB.command += string.Format("txt='{0}',", ztb_txt.Tdb);
                zMARIADB.command += string.Format("user_name='{0}',", ztb_user_name.Tdb);
                zMARIADB.command += string.Format("user_tel='{0}',", ztb_user_tel.Tdb);
                zMARIADB.command += string.Format("completion_date='{0}',", dtp_completion.CustomFormat == " " ? "" : dtp_completion.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("warehousing_date='{0}',", "");
                zMARIADB.command += string.Format("tax_date='{0}',", dtp_tax.CustomFormat == " " ? "" : dtp_tax.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("payment_date='{0}',", dtp_payment.CustomFormat == " " ? "" : dtp_payment.Value.ToString("yyyy-MM-dd"));
                zMARIADB.command += string.Format("total_quantity='{0}'", total_quantity ? "OK" : "");
                // Matching on now_pkey_org lets the header be found even when the pkey column is
                // set to a different value in the same statement.
                zMARIADB.command += string.Format(" WHERE pkey='{0}';", now_pkey_org);
                zMARIADB.cmd();



                // 재고를 원래데로 되돌림

                string tmp_items_pkey = "";
                int tmp_quantity = 0;


                // The earlier stock-in rows of this sheet show how much each item's stock was
                // raised. That amount is subtracted before the new quantities are added back.
                zMARIADB.command = string.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", now_pkey_org);
                zMARIADB.cmd_read();
                // The result is copied because each cmd_read inside the loop replaces zMARIADB.dt.
                // Without the copy, the loop would iterate over the item lookups instead.
                System.Data.DataTable dt_ware = zMARIADB.dt.Copy();
                foreach (System.Data.DataRow dt_ware_row in dt_ware.Rows)
                {
                    // 재고 되돌림
                    tmp_items_pkey = zX_TO_X.string_to_db(dt_ware_row["items_pkey"]);
                    tmp_quantity = 0;
                    zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", tmp_items_pkey);
                    zMARIADB.cmd_read();
                    if (zMARIADB.dt.Rows.Count != 0)
                    {
                        tmp_quantity = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());
                        // For example, stock 20 with an old stock-in of 8 becomes 12. The new
                        // stock-in for the same item is then added back further down.
                        tmp_quantity -= zX_TO_X.string_to_int32(dt_ware_row["quantity"].ToString());

                        zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", tmp_items_pkey, zX_TO_X.chipher(tmp_quantity));
                        zMARIADB.cmd();
                    }
                }

                // The old warehousing and list rows are found by the original key, so they are
                // removed even when the sheet moved to a new key.
                zMARIADB.command = string.Format("DELETE FROM t_warehousing where pkey_sheet='{0}';", now_pkey_org);
                zMARIADB.cmd();

                // t_order_purchase_list 수정
                zMARIADB.command = string.Format("DELETE FROM t_order_purchase_list WHERE pkey='{0}';", now_pkey_org);
                // The lines are then rewritten under now_pkey from the current grid rows,
                // renumbered from 1.
                zMARIADB.cmd();



                // The same table that was checked for emptiness and totalled above is used again
                // here.
                dt_data_rows = order_enable == true ? zzData.dt_order_purchase_list.Rows : zzData.dt_order_input_list.Rows;

                no = 0;
                foreach (System.Data.DataRow crow in dt_data_rows)
                {
                    no++;

                    zMARIADB.command = "INSERT INTO t_order_purchase_list VALUES (NULL,";
                    zMARIADB.command += string.Format("'{0}',", now_pkey);
                    zMARIADB.command += string.Format("{0},", no);
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["items_pkey"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["unit"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["quantity"]));
                    // In Modify mode the received quantity is always taken from the row itself,
                    // whatever the state of the completion box.
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["quantity_ok"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["price"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["total_price"]));
                    zMARIADB.command += string.Format("'{0}'", zX_TO_X.string_to_db(crow["memo"]));
                    zMARIADB.command += ");";
                    zMARIADB.cmd();
                }



                //t_warehousing 추가
                double tmp_price = 0;
                // The warehousing rows and the stock increase are rebuilt exactly as in New mode,
                // so saving an unchanged sheet leaves stock at the same level.
                foreach (System.Data.DataRow crow in dt_data_rows)
                {
                    tmp_price = 0;
                    zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";
                    zMARIADB.command += string.Format("'{0}',", dtp_completion.CustomFormat == " " ? (dtp_date.Value.ToString("yyyy-MM-dd")) : (dtp_completion.Value.ToString("yyyy-MM-dd")));
                    zMARIADB.command += string.Format("'{0}',", "0"); // 입고
                    zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb);
                    zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["items_pkey"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["standard"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["part_name"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["vender"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["unit"]));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.chipher(zX_TO_X.string_to_int32(crow["quantity_ok"])));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["price"]));
                    tmp_price = zX_TO_X.string_to_double(crow["quantity_ok"]) * zX_TO_X.string_to_double(crow["price"]) * 1;
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.chipher(tmp_price, 2));
                    zMARIADB.command += string.Format("'{0}',", "");
                    zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);
                    zMARIADB.command += string.Format("'{0}',", "order_purchase");
                    zMARIADB.command += string.Format("'{0}',", now_pkey);
                    zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(crow["memo"]));
                    zMARIADB.command += string.Format("'{0}'", "");
                    zMARIADB.command += ");";
                    zMARIADB.cmd();

                    // 재고 수정
                    tmp_items_pkey = zX_TO_X.string_to_db(crow["items_pkey"]);
                    tmp_quantity = 0;

                    zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", tmp_items_pkey);
                    zMARIADB.cmd_read();
                    // As in New mode, an item missing from t_items gets its warehousing row but no
                    // stock change.
                    if (zMARIADB.dt.Rows.Count != 0)
                    {
                        tmp_quantity = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"]);
                        tmp_quantity += zX_TO_X.string_to_int32(crow["quantity_ok"]);

                        zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", tmp_items_pkey, zX_TO_X.chipher(tmp_quantity));
                        zMARIADB.cmd();
                    }

                }

                // Nothing from the edit is committed until this point.
                zMARIADB.commit();
            }


            // now_pkey is the key the sheet was actually saved under, so it may be the newly
            // reserved key rather than the original.
            if (now_mode == zENUM.MODE.New) zMSG.Information(string.Format("'{0}' 등록!", now_pkey), zzGlobal.sys_time());
            if (now_mode == zENUM.MODE.Modify) zMSG.Information(string.Format("'{0}' 저장!", now_pkey), zzGlobal.sys_time());



            // Returning to Normal mode makes dtp_date_ValueChanged ignore the date refreshes that
            // the reload below causes.
            now_mode = zENUM.MODE.Normal;

            // Reloads the order data from the database before the tabs and selection are
            // refreshed, so the form shows the saved rows.
            zzDB.Load_Order_Purchase();
            tabControl_Data();
            tabControl_Data_Items();
            dlv_SelectRow();
            dlv_SelectOld();
        }


        /// <summary>
        /// Leaves New or Modify mode without writing anything, and re-selects the current row so
        /// the form shows its stored values again.
        /// </summary>
        private void zbt_cancel_Click(object sender, EventArgs e)
        {
            if (!bt_cancel.Visible) return;

            now_mode = zENUM.MODE.Normal;
            dlv_SelectRow();
            dlv_SelectOld();
        }

        /// <summary>
        /// Closes the tab that matches the form's mode, purchase or input, and then redraws the tab
        /// strip area.
        /// </summary>
        public void zbt_close_Click(object sender, EventArgs e)
        {

            if(order_enable)
                zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_order_purchase);
            else
                zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_order_input);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        /// <summary>
        /// Moves the selected list row up by one position. This order becomes the line numbering
        /// when the sheet is saved.
        /// </summary>
        private void zbt_up_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            zDLV.dlv_ItemUp(fdl1);
            fdl1.Focus();
        }

        /// <summary>
        /// Moves the selected list row down by one position, with the same effect on saved line
        /// numbers as the up button.
        /// </summary>
        private void zbt_dn_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            zDLV.dlv_ItemDown(fdl1);
            fdl1.Focus();
        }

        /// <summary>
        /// Asks for confirmation before deleting the selected list rows. A single row is named in
        /// full, and several rows are shown as the first row plus a count.
        /// </summary>
        private void zbt_del_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            // A null selection means nothing is selected, so nothing is asked and nothing is
            // deleted.
            System.Data.DataTable dtrow = zDLV.dlv_Selected(fdl1);
            if (dtrow == null) return;
            if (dtrow.Rows.Count == 1)
            {
                if (zMSG.Warning_YesNo(string.Format("'[{0}] {1}'를 삭제하시겠습니까?", dtrow.Rows[0]["items_pkey"], dtrow.Rows[0]["name"]), zzGlobal.sys_time())) 
                    zDLV.dlv_Selected_Delete(fdl1);
            }
            else
            {
                // For example, three selected rows show the first row's item key and name followed
                // by "외 2건".
                if (zMSG.Warning_YesNo(string.Format("'[{0}] {1}' 외 {2}건 삭제하시겠습니까?", dtrow.Rows[0]["items_pkey"], dtrow.Rows[0]["name"], dtrow.Rows.Count - 1), zzGlobal.sys_time()))
                    zDLV.dlv_Selected_Delete(fdl1);
            }

            fdl1.Focus();
        }

        /// <summary>
        /// Appends an empty item row with zero quantities to the table that matches order_enable.
        /// </summary>
        private void zbt_add_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;


            // The array is sized from the purchase list's columns. Its positions follow the column
            // order shown in the inline notes.
            object[] erow = new object[zzData.dt_order_purchase_list.Columns.Count];
            erow[0] = "";//no
            erow[1] = "";//pkey
            // The list_pkey is the negated number formed from the current time digits followed by
            // the milliseconds. For example, 14:05:09.123 gives "140509123", which becomes
            // -140509123.
            erow[2] = Lib.zX_TO_X.string_to_int32(DateTime.Now.ToString("HHmmss") + DateTime.Now.Millisecond.ToString()) * -1;//list_pkey
            erow[3] = "";//items_list_pkey

            erow[4] = 0;//items_no

            erow[5] = "";//items_pkey
            erow[6] = "";
            erow[7] = "";
            erow[8] = "";
            erow[9] = "";

            erow[10] = "";
            erow[11] = "0";
            erow[12] = "0";
            erow[13] = "";
            erow[14] = "0";

            erow[15] = "";


            if (order_enable == true)
                zzData.dt_order_purchase_list.Rows.Add(erow);
            else
                zzData.dt_order_input_list.Rows.Add(erow);

            dlv_sel_items.Focus();
        }

        /// <summary>
        /// Adds each row selected in the item search grid as a new order line. Items that are
        /// already on the list are added again and then named in one warning.
        /// </summary>
        private void zbt_items_add_Click(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            if (!bt_items_add.Visible) return;

            System.Data.DataTable dtrow = zDLV.dlv_Selected(dlv_sel_items);
            if (dtrow == null) return;

            bool err = false;
            string err_msg = "";
            int i = 0;
            // i counts the selected rows. It keeps list_pkey distinct for rows created within the
            // same millisecond.
            foreach (System.Data.DataRow row in dtrow.Rows)
            {
                i++;
                object[] erow;

                if(order_enable == true)
                    erow = new object[zzData.dt_order_purchase_list.Columns.Count];
                else
                    erow = new object[zzData.dt_order_input_list.Columns.Count];


                erow[0] = "";//no
                erow[1] = "";//pkey
                // For example, 14:00:00.000 is 50,400,000 ms into the day. Times 10 plus i=1 gives
                // 504,000,001, stored as -504000001. The largest possible value, 863,999,999 plus
                // i, still fits in an int.
                erow[2] = -((int)DateTime.Now.TimeOfDay.TotalMilliseconds * 10 + i);//list_pkey
                erow[3] = "";//items_list_pkey

                erow[4] = 0;//items_no

                erow[5] = row["pkey"].ToString();//items_pkey
                erow[6] = row["name"].ToString();
                erow[7] = row["standard"].ToString();
                erow[8] = row["part_name"].ToString();
                erow[9] = row["vender"].ToString();

                erow[10] = row["unit"].ToString();
                erow[11] = "0";
                erow[12] = "0";
                // The line price is filled from the item's purchase column, while the quantities
                // start at "0".
                erow[13] = row["purchase"].ToString();
                erow[14] = "0";

                erow[15] = "";

                System.Data.DataRow[] erows;

                // The filter compares on items_pkey, so a match means the same item is already on
                // the list.
                if(order_enable == true)
                    erows  = zzData.dt_order_purchase_list.Select(string.Format("items_pkey='{0}'", row["pkey"]));
                else
                    erows  = zzData.dt_order_input_list.Select(string.Format("items_pkey='{0}'", row["pkey"]));

                if (erows.Length == 0)
                {
                    if(order_enable == true)
                        zzData.dt_order_purchase_list.Rows.Add(erow);
                    else
                        zzData.dt_order_input_list.Rows.Add(erow);
                }
                else
                {
                    // A duplicate item is still added as its own row. It is only reported in the
                    // warning.
                    if (order_enable)
                        zzData.dt_order_purchase_list.Rows.Add(erow);
                    else
                        zzData.dt_order_input_list.Rows.Add(erow);

                    // The names are separated by newlines, so every duplicate after the first
                    // starts on its own line.
                    if (err) err_msg += "\n";
                    err = true;
                    err_msg += string.Format("'[{0}] {1}'", row["pkey"], row["name"]);
                }
            }



            if (err)
                zMSG.Warning(string.Format("리스트 중복!\n--------------------\n{0}", err_msg), zzGlobal.sys_time());

            dlv_sel_items.Focus();
        }


        /// <summary>
        /// Keeps the displayed sheet key in step with the chosen date while the form is in New or
        /// Modify mode. The key made here is local; zbt_ok_Click replaces it with a server-made key
        /// when it saves.
        /// </summary>
        private void dtp_date_ValueChanged(object sender, EventArgs e)
        {
            // The handler can fire while the form is still being built, before the grids exist.
            if (dlv_sel == null) return;
            if (dlv_sel_items == null) return;

            // In Normal mode, date changes come from loading a sheet, so the key must be left as
            // it is.
            if (now_mode == zENUM.MODE.Normal) return;
            if (now_mode == zENUM.MODE.New)
                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
            else
            {
                // The date is formatted as yyyy/MM/dd and compared with the part of the original
                // key before its first '-'. If they match, the original key is restored, so
                // zbt_ok_Click sees no key change and does not reserve a new key.
                if (string.Format("{0}/{1}/{2}", dtp_date.Value.ToString("yyyy"), dtp_date.Value.ToString("MM"), dtp_date.Value.ToString("dd")) ==
                    ztb_pkey_org.T.Split('-')[0])
                {
                    ztb_pkey.T = ztb_pkey_org.T;
                }
                else
                {
                    ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
                }
            }
        }
    }
}
