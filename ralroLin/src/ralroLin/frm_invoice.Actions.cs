/*
 * Handles the invoice form's buttons: saving an invoice, cancelling an edit, closing the tab, and
 * moving, adding or deleting item lines. Saving reads the header fields and the shared tables
 * zzData.dt_invoice_list and zzData.dt_invoice_serial_list, then sends SQL text between
 * zMARIADB.transaction() and zMARIADB.commit(). A new invoice gets a fresh sheet key and is
 * inserted. A modified invoice first reverses its old stock movements, deletes its old lines and
 * movements, and writes them all again. Every line becomes a negative t_warehousing row and, when
 * its item exists, lowers t_items.quantity by its confirmed quantity, after which now_mode returns
 * to Normal and the invoice data is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Lib;
using BrightIdeasSoftware;

namespace ralroLin
{
    public partial class frm_invoice : Form
    {
        /// <summary>
        /// Saves the form as a new invoice or as changes to the loaded one, depending on now_mode.
        /// It stops early with a warning if no customer key is set or the item list is empty, and
        /// also returns with nothing written if a sheet key cannot be registered.
        /// </summary>
        public void zbt_ok_Click(Object sender, EventArgs e)
        {
            // Returns when the OK button is hidden, so a call made while the form is not editing
            // does nothing.
            if (!bt_ok.Visible) return;

            // Taking focus away from the control being edited raises that control's Leave and
            // Validating events before any field is read below.
            bt_ok.Focus();

            // The key currently shown; in New mode and in a re-keyed edit it is replaced by a
            // freshly made key.
            String item_pkey_org = ztb_pkey.T;
            // The key the record was loaded with; Modify mode uses it in every WHERE clause so the
            // old rows are found even when the key changes, and both modes use it to release
            // serials.
            String item_pkey_org_org = ztb_pkey_org.T;
            // Summary name stored on the invoice header, built from the item lines below.
            String item_name = "";
            // Sum of every line's total_price, written to the header.
            Double total_price = 0;

            /////////////////////////////////////////////////////////////////////
            if (ztb_customers_pkey.T.Length == 0)
            {
                // Marks the customer box as in error so it is highlighted while the warning shows.
                ztb_customers._Error = true;

                zMSG.Warning("선택된 거래처가 없습니다.\n거래처를 선택하세요!", zzGlobal.sys_time());

                ztb_customers.Focus();

                return;
            }
            else if (zzData.dt_invoice_list.Rows.Count == 0)
            {
                // Same handling for an empty item list: flag the search box, warn, focus it, and
                // write nothing.
                ztb_search_items._Error = true;

                zMSG.Warning("선택된 품목이 없습니다. 품목을 선택하세요!", zzGlobal.sys_time());

                ztb_search_items.Focus();

                return;
            }
            else
            {
                // One line uses that item's name; more lines give the first name in quotes plus a
                // count of the others, e.g. three lines starting with Bolt give 'Bolt' 외 2건. The
                // quotes are added before string_to_db, so they pass through it with the name.
                if (zzData.dt_invoice_list.Rows.Count == 1) item_name = zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[0]["name"]);
                else item_name = zX_TO_X.string_to_db("'" + zzData.dt_invoice_list.Rows[0]["name"].ToString() + "'") + " 외 " + (zzData.dt_invoice_list.Rows.Count - 1).ToString() + "건";

                // New mode inserts fresh rows; any other mode takes the update branch below.
                if (now_mode == zENUM.MODE.New)
                {
                    // Stays true only while every line's quantity equals its quantity_ok; it
                    // decides whether the header's last column gets "OK".
                    Boolean ok = true;

                    // Makes a server-side sheet key from the invoice date and shows it in the key
                    // box as well as using it for all rows.
                    ztb_pkey.T = item_pkey_org = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);

                    // An empty result from registering the key ends the save here, before any
                    // transaction starts, so nothing has been written.
                    if(zzDB.Update_Sheet_Pkey(item_pkey_org) =="") return;

                    /////////////////////////////////////////////////////////////////////                    
                    if (chk_completion.Checked) 
                    {
                        // With the completion box checked, every line counts as fully delivered:
                        // quantity_ok is overwritten by quantity, which in turn makes ok stay
                        // true.
                        foreach (DataRow r in zzData.dt_invoice_list.Rows)
                        {
                            r["quantity_ok"] = r["quantity"];
                        }                           
                    }

                    /////////////////////////////////////////////////////////////////////////
                    foreach (DataRow r in zzData.dt_invoice_list.Rows)
                    {
                        // Values go through string_to_double, so the total is built from whatever
                        // each cell holds, e.g. 10000 + 2500.5 = 12500.5.
                        total_price += zX_TO_X.string_to_double(r["total_price"]);
                    }

                    /////////////////////////////////////////////////////////////////////////
                    foreach (DataRow r in zzData.dt_invoice_list.Rows)
                    {
                        // Compared as Int32 after conversion, e.g. quantity 5 and quantity_ok 3
                        // set ok to false for the whole invoice.
                        if (zX_TO_X.string_to_int32(r["quantity"]) != zX_TO_X.string_to_int32(r["quantity_ok"])) ok = false;
                    }
                    
                    /////////////////////////////////////////////////////////////////////////
                    zMARIADB.transaction();

                    // Values are positional, so their order has to match the t_invoice column
                    // order exactly; adding or moving a column in the table means changing this
                    // list too.
                    zMARIADB.command = "INSERT INTO t_invoice VALUES (";
                    zMARIADB.command += String.Format("'{0}',", ztb_pkey.T);
                    zMARIADB.command += String.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("'{0}',", item_name);
                    // Three columns are written as empty strings on insert.
                    zMARIADB.command += String.Format("'{0}',", "");
                    zMARIADB.command += String.Format("'{0}',", "");
                    zMARIADB.command += String.Format("'{0}',", "");
                    // A picker whose CustomFormat is a single space is treated as blank and stored
                    // as an empty string; the same test is used for every optional date below.
                    zMARIADB.command += String.Format("'{0}',", dtp_deadline.CustomFormat == " " ? "" : dtp_deadline.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("'{0}',", ztb_customers_pkey.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_customers.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_customers_registration.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_customers_resident.Tdb);                  
                    zMARIADB.command += String.Format("'{0}',", ztb_customers_tel.Tdb);

                    zMARIADB.command += String.Format("'{0}',", ztb_person_name.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_person_tel.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_customers_email.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_address.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_expiration_period.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_payment_terms.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_delivery_place.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_memo.Tdb);
                    // The summed total from the earlier loop, passed through zX_TO_X.chipher with
                    // 2.
                    zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(total_price, 2));
                    // Boolean.ToString stores the VAT checkbox as "True" or "False".
                    zMARIADB.command += String.Format("'{0}',", chk_vat.Checked.ToString());
                    zMARIADB.command += String.Format("'{0}',", ztb_txt.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_user_name.Tdb);
                    zMARIADB.command += String.Format("'{0}',", ztb_user_tel.Tdb);
                    zMARIADB.command += String.Format("'{0}',", dtp_completion.CustomFormat == " " ? "" : dtp_completion.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("'{0}',", "");
                    zMARIADB.command += String.Format("'{0}',", dtp_tax.CustomFormat == " " ? "" : dtp_tax.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("'{0}',", dtp_payment.CustomFormat == " " ? "" : dtp_payment.Value.ToString("yyyy-MM-dd"));
                    // Last column is "OK" when every line's quantities matched, otherwise empty.
                    zMARIADB.command += String.Format("'{0}'", ok ? "OK" : "");
                    zMARIADB.command += ");";

                    // Runs the header insert; the line, movement and serial commands follow inside
                    // the same transaction/commit bracket.
                    zMARIADB.cmd();

                    /////////////////////////////////////////////////////////////////////
                    for (int i = 0; i < zzData.dt_invoice_list.Rows.Count; i++)
                    {
                        zMARIADB.command = "INSERT INTO t_invoice_list VALUES (NULL,";
                        zMARIADB.command += String.Format("'{0}',", item_pkey_org);
                        zMARIADB.command += String.Format("{0},", i + 1);
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["items_pkey"].ToString());
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["name"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["standard"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["part_name"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["vender"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["unit"]));
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["quantity"].ToString());
                        // The confirmed-quantity column copies quantity only when completion is
                        // checked and is empty otherwise, even though the stock movement below
                        // still uses the row's quantity_ok.
                        zMARIADB.command += String.Format("'{0}',", chk_completion.Checked ? zzData.dt_invoice_list.Rows[i]["quantity"].ToString() : "");
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["price"].ToString());
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["total_price"].ToString());
                        zMARIADB.command += String.Format("'{0}'", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["memo"]));
                        zMARIADB.command += ");";

                        zMARIADB.cmd();
                    }

                    /////////////////////////////////////////////////////////////////////
                    String item_name_temp = "";
                    // Holds the stock figure read back from t_items for the current line.
                    Int32 item_count_temp = 0;
                    // Movement amount for the current line, reset at the top of each pass.
                    Double p = 0;

                    for (int i = 0; i < zzData.dt_invoice_list.Rows.Count; i++)
                    {
                        p = 0;

                        // Each line writes one stock movement tied to this sheet through the
                        // "invoice" marker and the sheet key.
                        zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";
                        // Movement date is the completion date when one is set, otherwise the
                        // invoice date.
                        zMARIADB.command += String.Format("'{0}',", dtp_completion.CustomFormat == " " ? dtp_date.Value.ToString("yyyy-MM-dd") : dtp_completion.Value.ToString("yyyy-MM-dd"));
                        zMARIADB.command += String.Format("'{0}',", "1");
                        zMARIADB.command += String.Format("'{0}',", ztb_customers_pkey.Tdb);
                        zMARIADB.command += String.Format("'{0}',", ztb_customers.Tdb);
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["items_pkey"].ToString());
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["name"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["standard"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["part_name"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["vender"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["unit"]));
                        // Confirmed quantity is negated, so delivering 4 units records -4.
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(zX_TO_X.string_to_int32(zzData.dt_invoice_list.Rows[i]["quantity_ok"]) * -1));
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["price"].ToString());
                        // Amount is quantity_ok × price × -1, e.g. 4 × 2500 gives -10000, passed
                        // through chipher with 2 on the next line.
                        p = zX_TO_X.string_to_double(zzData.dt_invoice_list.Rows[i]["quantity_ok"]) * zX_TO_X.string_to_double(zzData.dt_invoice_list.Rows[i]["price"]) * -1;
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(p, 2));
                        zMARIADB.command += String.Format("'{0}',", "");
                        zMARIADB.command += String.Format("'{0}',", ztb_user_name.Tdb);
                        zMARIADB.command += String.Format("'{0}',", "invoice");
                        zMARIADB.command += String.Format("'{0}',", item_pkey_org);
                        zMARIADB.command += String.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));

                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["memo"]));
                        zMARIADB.command += String.Format("'{0}'", "");
                        zMARIADB.command += ");";

                        zMARIADB.cmd();

                        /////////////////////////////////////////////////////////////////
                        item_name_temp = zzData.dt_invoice_list.Rows[i]["items_pkey"].ToString();
                        item_count_temp = 0;

                        //////////////////////////////////////////////////////////////         
                        zMARIADB.command = String.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", item_name_temp);

                        zMARIADB.cmd_read();

                        // Items with no t_items row are skipped; their movement row stays but no
                        // stock changes.
                        if (zMARIADB.dt.Rows.Count != 0)
                        {
                            item_count_temp = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());

                            // Adds the negated confirmed quantity, e.g. stock 20 with quantity_ok
                            // 4 becomes 16.
                            item_count_temp += zX_TO_X.string_to_int32(zzData.dt_invoice_list.Rows[i]["quantity_ok"]) * -1;

                            zMARIADB.command = String.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", item_name_temp, zX_TO_X.chipher(item_count_temp));

                            zMARIADB.cmd();
                        }
                    }

                    /////////////////////////////////////////////////////////////////
                    zMARIADB.command = String.Format("UPDATE t_serial SET output_date='', output_sheet_mode='', output_sheet='', output_sheet_date='' WHERE output_sheet='{0}';", item_pkey_org_org);

                    zMARIADB.cmd();

                    /////////////////////////////////////////////////////////////////
                    foreach (DataRow r in zzData.dt_invoice_serial_list.Rows)
                    {
                        // Assigns each listed serial to this sheet, using the invoice date for
                        // both output dates.
                        zMARIADB.command = String.Format("UPDATE t_serial SET output_date='{1}', output_sheet_mode='{2}', output_sheet='{3}', output_sheet_date='{4}' WHERE serial='{0}';"
                            , r["serial"]
                            , dtp_date.Value.ToString("yyyy-MM-dd")
                            , "invoice"
                            , item_pkey_org
                            , dtp_date.Value.ToString("yyyy-MM-dd"));

                        zMARIADB.cmd();
                    }

                    /////////////////////////////////////////////////////////////////////
                    zMARIADB.commit();
                }
                else
                {
                    // Modify branch: rewrites the header in place and rebuilds lines, movements
                    // and stock from the grid.
                    Boolean ok = true;

                    // A new key is made only when the shown key differs from the loaded one;
                    // otherwise item_pkey_org keeps the loaded value.
                    if (ztb_pkey.T != ztb_pkey_org.T)
                    {
                        ztb_pkey.T = item_pkey_org = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);

                        // As in New mode, a failed key registration returns before the transaction
                        // starts.
                        if (zzDB.Update_Sheet_Pkey(item_pkey_org) == "") return;
                    }

                    /////////////////////////////////////////////////////////////////////
                    foreach (DataRow r in zzData.dt_invoice_list.Rows)
                    {
                        total_price += zX_TO_X.string_to_double(r["total_price"]);
                    }

                    /////////////////////////////////////////////////////////////////////
                    foreach (DataRow r in zzData.dt_invoice_list.Rows)
                    {
                        if (zX_TO_X.string_to_int32(r["quantity"]) != zX_TO_X.string_to_int32(r["quantity_ok"])) ok = false;
                    }

                    /////////////////////////////////////////////////////////////////////
                    zMARIADB.transaction();

                    zMARIADB.command = "UPDATE t_invoice SET ";
                    zMARIADB.command += String.Format("pkey='{0}',", item_pkey_org);
                    // Unlike the insert, the sheet date itself is written blank when its picker
                    // shows the blank format.
                    zMARIADB.command += String.Format("pkey_date='{0}',", dtp_date.CustomFormat == " " ? "" : dtp_date.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("name='{0}',", item_name);
                    zMARIADB.command += String.Format("deadline_date='{0}',", dtp_deadline.CustomFormat == " " ? "" : dtp_deadline.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("customers_pkey='{0}',", ztb_customers_pkey.Tdb);
                    zMARIADB.command += String.Format("customers_name='{0}',", ztb_customers.Tdb);
                    zMARIADB.command += String.Format("customers_registration='{0}',", ztb_customers_registration.Tdb);
                    zMARIADB.command += String.Format("customers_resident='{0}',", ztb_customers_resident.Tdb);
                    zMARIADB.command += String.Format("customers_tel='{0}',", ztb_customers_tel.Tdb);

                    zMARIADB.command += String.Format("person_name='{0}',", ztb_person_name.Tdb);
                    zMARIADB.command += String.Format("person_tel='{0}',", ztb_person_tel.Tdb);
                    zMARIADB.command += String.Format("customers_email='{0}',", ztb_customers_email.Tdb);
                    zMARIADB.command += String.Format("customers_address='{0}',", ztb_address.Tdb);
                    zMARIADB.command += String.Format("expiration_period='{0}',", ztb_expiration_period.Tdb);
                    zMARIADB.command += String.Format("payment_terms='{0}',", ztb_payment_terms.Tdb);
                    zMARIADB.command += String.Format("delivery_place='{0}',", ztb_delivery_place.Tdb);
                    zMARIADB.command += String.Format("memo='{0}',", ztb_memo.Tdb);
                    // Here chipher receives an extra true argument that the insert does not pass.
                    zMARIADB.command += String.Format("price='{0}',", zX_TO_X.chipher(total_price, 2, true));
                    zMARIADB.command += String.Format("price_mode='{0}',", chk_vat.Checked.ToString());
                    zMARIADB.command += String.Format("txt='{0}',", ztb_txt.Tdb);
                    zMARIADB.command += String.Format("user_name='{0}',", ztb_user_name.Tdb);
                    zMARIADB.command += String.Format("user_tel='{0}',", ztb_user_tel.Tdb);
                    zMARIADB.command += String.Format("completion_date='{0}',", dtp_completion.CustomFormat == " " ? "" : dtp_completion.Value.ToString("yyyy-MM-dd"));
                    // The warehousing date column is always written empty.
                    zMARIADB.command += String.Format("warehousing_date='{0}',", "");
                    zMARIADB.command += String.Format("tax_date='{0}',", dtp_tax.CustomFormat == " " ? "" : dtp_tax.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("payment_date='{0}',", dtp_payment.CustomFormat == " " ? "" : dtp_payment.Value.ToString("yyyy-MM-dd"));
                    zMARIADB.command += String.Format("total_quantity='{0}'", ok ? "OK" : "");
                    // Matches on the loaded key, so a changed key is applied to the same row.
                    zMARIADB.command += String.Format(" WHERE pkey='{0}';", item_pkey_org_org);

                    zMARIADB.cmd();

                    /////////////////////////////////////////////////////////////////////
                    String item_name_temp = "";
                    Int32 item_count_temp = 0;

                    // Fetches the movements the previous save wrote for this sheet so their stock
                    // effect can be undone.
                    zMARIADB.command = String.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", item_pkey_org_org);

                    zMARIADB.cmd_read();

                    // Copied because each later cmd_read refills zMARIADB.dt; looping over it
                    // directly would lose these rows at the first stock lookup.
                    DataTable dt_temp1 = zMARIADB.dt.Copy();

                    foreach (DataRow r in dt_temp1.Rows)
                    {
                        item_name_temp = r["items_pkey"].ToString();
                        item_count_temp = 0;                        

                        //////////////////////////////////////////////////////////////         
                        zMARIADB.command = String.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", item_name_temp);

                        zMARIADB.cmd_read();

                        if (zMARIADB.dt.Rows.Count != 0)
                        {
                            item_count_temp = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"].ToString());

                            // Subtracting the stored movement reverses it: the stored quantity was
                            // negative, so stock 8 with an old movement of -3 goes back to 11.
                            item_count_temp -= zX_TO_X.string_to_int32(r["quantity"].ToString());

                            zMARIADB.command = String.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", item_name_temp, zX_TO_X.chipher(item_count_temp));

                            zMARIADB.cmd();
                        }
                    }

                    /////////////////////////////////////////////////////////////////
                    zMARIADB.command = String.Format("DELETE FROM t_warehousing where pkey_sheet='{0}';", item_pkey_org_org);

                    zMARIADB.cmd();

                    /////////////////////////////////////////////////////////////////
                    zMARIADB.command = String.Format("DELETE FROM t_invoice_list WHERE pkey='{0}';", item_pkey_org_org);

                    zMARIADB.cmd();

                    /////////////////////////////////////////////////////////////////////
                    for (int i = 0; i < zzData.dt_invoice_list.Rows.Count; i++)
                    {
                        zMARIADB.command = "INSERT INTO t_invoice_list VALUES (NULL,";
                        zMARIADB.command += String.Format("'{0}',", item_pkey_org);
                        zMARIADB.command += String.Format("{0},", i + 1);
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["items_pkey"].ToString());
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["name"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["standard"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["part_name"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["vender"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["unit"]));
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["quantity"].ToString());
                        // In this branch the confirmed-quantity column takes the row's own
                        // quantity_ok, regardless of the completion checkbox.
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["quantity_ok"].ToString());
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["price"].ToString());
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["total_price"].ToString());
                        zMARIADB.command += String.Format("'{0}'", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["memo"]));
                        zMARIADB.command += ");";

                        zMARIADB.cmd();
                    }

                    /////////////////////////////////////////////////////////////////////
                    Double p = 0;

                    // Same movement and stock logic as in New mode, applied after the reversal,
                    // e.g. restored stock 11 with a new quantity_ok of 5 ends at 6.
                    for (int i = 0; i < zzData.dt_invoice_list.Rows.Count; i++)
                    {
                        p = 0;

                        zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";
                        // Completion date when set, otherwise the invoice date, as on insert.
                        zMARIADB.command += String.Format("'{0}',", dtp_completion.CustomFormat == " " ? dtp_date.Value.ToString("yyyy-MM-dd") : dtp_completion.Value.ToString("yyyy-MM-dd"));
                        zMARIADB.command += String.Format("'{0}',", "1");
                        zMARIADB.command += String.Format("'{0}',", ztb_customers_pkey.Tdb);
                        zMARIADB.command += String.Format("'{0}',", ztb_customers.Tdb);
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["items_pkey"].ToString());
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["name"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["standard"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["part_name"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["vender"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["unit"]));
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(zX_TO_X.string_to_int32(zzData.dt_invoice_list.Rows[i]["quantity_ok"]) * -1));
                        zMARIADB.command += String.Format("'{0}',", zzData.dt_invoice_list.Rows[i]["price"].ToString());
                        // quantity_ok × price × -1, e.g. 5 × 1200 gives -6000.
                        p = zX_TO_X.string_to_double(zzData.dt_invoice_list.Rows[i]["quantity_ok"]) * zX_TO_X.string_to_double(zzData.dt_invoice_list.Rows[i]["price"]) * -1;
                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.chipher(p, 2));
                        zMARIADB.command += String.Format("'{0}',", "");
                        zMARIADB.command += String.Format("'{0}',", ztb_user_name.Tdb);
                        zMARIADB.command += String.Format("'{0}',", "invoice");
                        zMARIADB.command += String.Format("'{0}',", item_pkey_org);
                        zMARIADB.command += String.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));

                        zMARIADB.command += String.Format("'{0}',", zX_TO_X.string_to_db(zzData.dt_invoice_list.Rows[i]["memo"]));
                        zMARIADB.command += String.Format("'{0}'", "");
                        zMARIADB.command += ");";

                        zMARIADB.cmd();

                        //////////////////////////////////////////////////////////////
                        item_name_temp = zzData.dt_invoice_list.Rows[i]["items_pkey"].ToString();
                        item_count_temp = 0;

                        //////////////////////////////////////////////////////////////         
                        zMARIADB.command = String.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", item_name_temp);

                        zMARIADB.cmd_read();

                        // A missing item leaves stock untouched, matching the reversal loop above.
                        if (zMARIADB.dt.Rows.Count != 0)
                        {
                            item_count_temp = zX_TO_X.string_to_int32(zMARIADB.dt.Rows[0]["quantity"]);

                            item_count_temp += zX_TO_X.string_to_int32(zzData.dt_invoice_list.Rows[i]["quantity_ok"]) * -1;

                            zMARIADB.command = String.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", item_name_temp, zX_TO_X.chipher(item_count_temp));

                            zMARIADB.cmd();
                        }
                    }

                    /////////////////////////////////////////////////////////////////
                    zMARIADB.command = String.Format("UPDATE t_serial SET output_date='', output_sheet_mode='', output_sheet='', output_sheet_date='' WHERE output_sheet='{0}';", item_pkey_org_org);

                    zMARIADB.cmd();

                    /////////////////////////////////////////////////////////////////
                    foreach (DataRow r in zzData.dt_invoice_serial_list.Rows)
                    {
                        zMARIADB.command = String.Format("UPDATE t_serial SET output_date='{1}', output_sheet_mode='{2}', output_sheet='{3}', output_sheet_date='{4}' WHERE serial='{0}';"
                            , r["serial"]
                            , dtp_date.Value.ToString("yyyy-MM-dd")
                            , "invoice"
                            , item_pkey_org
                            , dtp_date.Value.ToString("yyyy-MM-dd"));

                        zMARIADB.cmd();
                    }

                    /////////////////////////////////////////////////////////////////////
                    zMARIADB.commit();
                }

                /////////////////////////////////////////////////////////////////////
                if (estimate_pkey != "")
                {
                    zMARIADB.command = String.Format("UPDATE t_estimate SET completion_date='{1}' WHERE pkey='{0}';"
                        , estimate_pkey
                        , DateTime.Now.ToString("yyyy-MM-dd")
                        );

                    zMARIADB.cmd();

                    // Cleared so a later save does not mark the same estimate again.
                    estimate_pkey = "";
                }

                /////////////////////////////////////////////////////////////////////
                if (now_mode == zENUM.MODE.New) zMSG.Information(String.Format("'{0}' 등록!", item_pkey_org), zzGlobal.sys_time());
                if (now_mode == zENUM.MODE.Modify) zMSG.Information(String.Format("'{0}' 저장!", item_pkey_org), zzGlobal.sys_time());

                //////////////////////////////////////////////////////////////////
                now_mode = zENUM.MODE.Normal;                

                /////////////////////////////////////////////////////////////////////
                zzDB.Load_Invoice();

                tabControl_Data();
                tabControl_Data_Items();

                dlv_SelectRow();
                dlv_SelectOld();
            }
        }

        /// <summary>
        /// Drops unsaved edits: forgets any linked estimate, returns to Normal mode and reselects
        /// rows in the list.
        /// </summary>
        private void zbt_cancel_Click(Object sender, EventArgs e)
        {
            // Returns when the cancel button is hidden, so a call outside editing does nothing.
            if (!bt_cancel.Visible) return;

            estimate_pkey = "";

            now_mode = zENUM.MODE.Normal;

            dlv_SelectRow();
            dlv_SelectOld();
        }

        /// <summary>
        /// Removes the invoice tab from the shared tab control and repaints the tab strip area.
        /// </summary>
        public void zbt_close_Click(Object sender, EventArgs e)
        {
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_invoice);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        /////////////////////////////////////////////////////////////////////////////////
        private void zbt_up_Click(Object sender, EventArgs e)
        {
            // Returns when the clicked button is hidden or disabled, so a call that bypasses the
            // button's state does nothing; every row-editing handler below starts this way.
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            // Moves the selected line one place up in fdl1; focus then returns to the list.
            zDLV.dlv_ItemUp(fdl1);

            //////////////////////////////////////////////////////////////////
            fdl1.Focus();
        }

        private void zbt_dn_Click(Object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            // Moves the selected line one place down in fdl1.
            zDLV.dlv_ItemDown(fdl1);

            //////////////////////////////////////////////////////////////////
            fdl1.Focus();
        }

        /// <summary>
        /// Appends a blank line to the shared item table with preset values.
        /// </summary>
        private void zbt_add_Click(Object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            ////////////////////////////////////////////////////////////////////////
            Object[] one = new Object[zzData.dt_invoice_list.Columns.Count];

            // The array is sized by the table's column count but fills indices 0 to 15, so the
            // table needs at least 16 columns or this throws.
            one[0] = "";
            one[1] = "";
            // Builds a negative number from the time, e.g. 14:03:07.45 gives "1403074" followed by
            // "5", so -14030745; milliseconds are not zero-padded, so 14:03:07.5 gives -1403075.
            // The largest string, 235959999, still fits Int32.
            one[2] = zX_TO_X.string_to_int32(DateTime.Now.ToString("HHmmss") + DateTime.Now.Millisecond.ToString()) * -1;
            one[3] = "";            
            one[4] = 0;
            one[5] = "";
            one[6] = "";
            one[7] = "";
            one[8] = "";
            one[9] = "";
            one[10] = "";
            // Three of the number columns start at "0" as strings, while column 4 starts at the
            // integer 0.
            one[11] = "0";
            one[12] = "0";
            one[13] = "";
            one[14] = "0";
            one[15] = "";            

            // Adding to the shared table shows the new line in the list bound to it.
            zzData.dt_invoice_list.Rows.Add(one);

            ////////////////////////////////////////////////////////////////////////
            dlv_sel_items.Focus();
        }

        /// <summary>
        /// Deletes the selected lines from fdl1 after a yes/no confirmation.
        /// </summary>
        private void zbt_del_Click(Object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            // A null result, when nothing is selected, ends the handler with nothing deleted.
            DataTable dt = zDLV.dlv_Selected(fdl1);

            if (dt == null) return;

            // One selected line names that item; several name the first and count the rest, e.g.
            // four selected give the first name plus 3.
            if (dt.Rows.Count == 1)
            {
                if(zMSG.Warning_YesNo(String.Format("'[{0}] {1}'를 삭제하시겠습니까?", dt.Rows[0]["items_pkey"], dt.Rows[0]["name"]), zzGlobal.sys_time()))
                    zDLV.dlv_Selected_Delete(fdl1);
            }
            else
            {
                if (zMSG.Warning_YesNo(String.Format("'[{0}] {1}' 외 {2}건 삭제하시겠습니까??", dt.Rows[0]["items_pkey"], dt.Rows[0]["name"], dt.Rows.Count - 1), zzGlobal.sys_time()))
                    zDLV.dlv_Selected_Delete(fdl1);
            }

            /////////////////////////////////////////////////////////////////////////
            fdl1.Focus();
        }
    }
}
