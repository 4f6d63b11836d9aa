/*
 * Saves, cancels and closes a purchase or input order sheet, and edits its item lines.
 * order_enable decides which shared table is the item source in every handler:
 * zzData.dt_order_purchase_list or zzData.dt_order_input_list. now_mode decides between the New
 * and the Modify save paths. Both paths build SQL text in the shared Lib.zMARIADB.command, run it
 * with cmd or cmd_read, and read results from Lib.zMARIADB.dt, so each result must be used or
 * copied before the next query. Between transaction() and commit() a save writes the header, the
 * lines and one warehousing row per line, and changes t_items stock; Modify first reverses what
 * the old sheet added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Manina.Windows.Forms;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Drawing.Imaging;

namespace ralroLin
{
    public partial class frm_order_purchase : Form
    {
        /// <summary>
        /// Saves the sheet on screen. It does nothing unless bt_ok is visible, so a call from
        /// outside the form is also gated by the button's state.
        /// </summary>
        public void zbt_ok_Click(object sender, EventArgs e)
        {
            if (!bt_ok.Visible) return;

            // Focus goes to bt_ok before any field below is read.
            bt_ok.Focus();
            // new_pkey starts as the displayed key and may be replaced by a server key below.
            // pkey_org keeps the key the sheet was loaded with, and Modify uses it to find the old
            // header, lines and warehousing rows.
            string new_pkey = ztb_pkey.T;
            string pkey_org = ztb_pkey_org.T;
            string customers_text = "";
            double total_price = 0;
            int order_count = 0;

            // A customer key is required. When it is empty, the customer box is flagged and the
            // save stops before any database call.
            if (ztb_customers_pkey.T.Length == 0)
            {
                ztb_customers._Error = true;
                Lib.zMSG.Warning("선택된 거래처가 없습니다.\n거래처를 선택하세요!", zzGlobal.sys_time());
                ztb_customers.Focus();
                return;
            }

            // The active list must have at least one row. Purchase mode checks the purchase list
            // and input mode checks the input list.
            if ((order_enable && zzData.dt_order_purchase_list.Rows.Count == 0) || (!order_enable && zzData.dt_order_input_list.Rows.Count == 0))
            {
                ztb_search_items._Error = true;
                Lib.zMSG.Warning("선택된 품목이 없습니다.\n품목을 선택하세요!", zzGlobal.sys_time());
                ztb_search_items.Focus();
                return;
            }

            // customers_text becomes the header name. With one row it is the first row's name.
            // With more rows the first name is wrapped in single quotes before string_to_db and "외
            // N건" is appended; for example, 3 rows starting with Bolt give 'Bolt' plus 외 2건.
            if (order_enable)
            {
                if (zzData.dt_order_purchase_list.Rows.Count == 1)
                    customers_text = Lib.zX_TO_X.string_to_db(zzData.dt_order_purchase_list.Rows[0]["name"]);
                else
                    customers_text = Lib.zX_TO_X.string_to_db("'" + zzData.dt_order_purchase_list.Rows[0]["name"].ToString() + "'") + " 외 " + (zzData.dt_order_purchase_list.Rows.Count - 1).ToString() + "건";
            }
            else
            {
                if (zzData.dt_order_input_list.Rows.Count == 1)
                    customers_text = Lib.zX_TO_X.string_to_db(zzData.dt_order_input_list.Rows[0]["name"]);
                else
                    customers_text = Lib.zX_TO_X.string_to_db("'" + zzData.dt_order_input_list.Rows[0]["name"].ToString() + "'") + " 외 " + (zzData.dt_order_input_list.Rows.Count - 1).ToString() + "건";
            }
            // New path. It creates a key, writes the header, the lines and the warehousing rows,
            // and adds stock.
            if (now_mode == zENUM.MODE.New)
            {
                // all_ok stays true only if every row's quantity equals its quantity_ok after both
                // pass through string_to_int32. It becomes the header's last column, "OK" or
                // empty.
                bool all_ok = true;

                // A server-made key from dtp_date replaces the local preview key in ztb_pkey. If
                // Update_Sheet_Pkey returns an empty string the save returns before the
                // transaction starts, so nothing is written.
                ztb_pkey .T= new_pkey = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                if (zzDB.Update_Sheet_Pkey(new_pkey) == "") return;
                #region total price & stock quantity
                if (order_enable)
                {
                    // With completion checked, each row's quantity_ok is first overwritten with
                    // its ordered quantity. This happens before the all_ok check and before
                    // warehousing, so both see full quantities.
                    if (chk_completion.Checked)
                    {
                        foreach (DataRow row in zzData.dt_order_purchase_list.Rows)
                            row["quantity_ok"] = row["quantity"];
                    }
                    // total_price is the sum of the rows' total_price values; for example, 1000
                    // and 2500.5 give 3500.5.
                    foreach (DataRow row in zzData.dt_order_purchase_list.Rows)
                        total_price += Lib.zX_TO_X.string_to_double(row["total_price"]);
                    foreach (DataRow row in zzData.dt_order_purchase_list.Rows)
                    {
                        if (Lib.zX_TO_X.string_to_int32(row["quantity"]) != Lib.zX_TO_X.string_to_int32(row["quantity_ok"]))
                            all_ok = false;
                    }
                }
                else
                {
                    if (chk_completion.Checked)
                    {
                        foreach (DataRow row in zzData.dt_order_input_list.Rows)
                            row["quantity_ok"] = row["quantity"];
                    }
                    foreach (DataRow row in zzData.dt_order_input_list.Rows)
                        total_price += Lib.zX_TO_X.string_to_double(row["total_price"]);
                    foreach (DataRow row in zzData.dt_order_input_list.Rows)
                    {
                        if (Lib.zX_TO_X.string_to_int32(row["quantity"]) != Lib.zX_TO_X.string_to_int32(row["quantity_ok"]))
                            all_ok = false;
                    }
                }
                #endregion
                // Every command from here to commit() belongs to the save; the early returns above
                // all happen before this point.
                Lib.zMARIADB.transaction();
                #region master
                // The INSERT lists values by position without column names, so the order below
                // must match t_order_purchase's column order exactly.
                Lib.zMARIADB.command = "INSERT INTO t_order_purchase VALUES (";
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_pkey.T);// key
                Lib.zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));
                Lib.zMARIADB.command += string.Format("'{0}',", customers_text);
                // Three unused columns get empty strings.
                Lib.zMARIADB.command += string.Format("'{0}',", "");// 발주서/주문서
                Lib.zMARIADB.command += string.Format("'{0}',", "");// 출근날짜
                Lib.zMARIADB.command += string.Format("'{0}',", "");// 퇴근날짜
                // A date picker whose CustomFormat is a single space counts as unset and stores an
                // empty string; otherwise it stores yyyy-MM-dd. The same rule applies to every
                // date column below.
                Lib.zMARIADB.command += string.Format("'{0}',", dtp_deadline.CustomFormat == " " ? "" : dtp_deadline.Value.ToString("yyyy-MM-dd"));// 납기일
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb);// 거래처고유번호(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);// data(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_registration.Tdb);// 사업자번호(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_resident.Tdb);// 주민등록번호(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_tel.Tdb);// 전화번호(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_person_name.Tdb);// 담당자명(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_person_tel.Tdb);// 담당자전화번호(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_email.Tdb);// 이메일(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_address.Tdb);// 주소(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_expiration_period.Tdb);// 유효기간(date → text)(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_payment_terms.Tdb);// 결재조건(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_delivery_place.Tdb);// 인도장소(date → text)(거래처)
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_memo.Tdb);// 비고(거래처)
                // The summed total is written through chipher with argument 2.
                Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(total_price, 2));// 가격
                Lib.zMARIADB.command += string.Format("'{0}',", chk_vat.Checked.ToString());// 부가세포함?
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_txt.Tdb);// 텍스트
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);// 사원명
                Lib.zMARIADB.command += string.Format("'{0}',", ztb_user_tel.Tdb);// 사원 전화번호
                Lib.zMARIADB.command += string.Format("'{0}',", dtp_completion.CustomFormat == " " ? "" : dtp_completion.Value.ToString("yyyy-MM-dd"));// 완료
                Lib.zMARIADB.command += string.Format("'{0}',", "");// 입고
                Lib.zMARIADB.command += string.Format("'{0}',", dtp_tax.CustomFormat == " " ? "" : dtp_tax.Value.ToString("yyyy-MM-dd"));// 세금계산서
                Lib.zMARIADB.command += string.Format("'{0}',", dtp_payment.CustomFormat == " " ? "" : dtp_payment.Value.ToString("yyyy-MM-dd"));// 결재일
                // "OK" only when every line's completed quantity matched its ordered quantity.
                Lib.zMARIADB.command += string.Format("'{0}'", all_ok ? "OK" : "");// 수량
                Lib.zMARIADB.command += ");";
                Lib.zMARIADB.cmd();
                #endregion
                #region list
                // The same row collection feeds both the list loop and the warehousing loop, so
                // both see the same rows in the same order.
                DataRowCollection rows;
                rows = order_enable ? zzData.dt_order_purchase_list.Rows : zzData.dt_order_input_list.Rows;
                order_count = 0;
                foreach (DataRow row in rows)
                {
                    order_count++;
                    // The leading NULL lets the database assign the auto-increment key of each
                    // line.
                    Lib.zMARIADB.command = "INSERT INTO t_order_purchase_list VALUES (NULL,";// pkey = NULL auto_imcrement
                    Lib.zMARIADB.command += string.Format("'{0}',", new_pkey);// key
                    Lib.zMARIADB.command += string.Format("{0},", order_count);// count
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["items_pkey"]));// key2 (품목)
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["name"]));// 품명
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["standard"]));// 규격
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["part_name"]));// 품목
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["vender"]));// 제조원
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["unit"]));// 단위
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["quantity"]));// 주문수량
                    // The completed quantity column gets the ordered quantity only when completion
                    // is checked; otherwise it gets an empty string.
                    Lib.zMARIADB.command += string.Format("'{0}',", chk_completion.Checked ? Lib.zX_TO_X.string_to_db(row["quantity"]) : "");// 완료수량
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["price"]));// 단가
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["total_price"]));// 금액
                    Lib.zMARIADB.command += string.Format("'{0}'", Lib.zX_TO_X.string_to_db(row["memo"]));// 비고
                    Lib.zMARIADB.command += ");";
                    Lib.zMARIADB.cmd();
                }
                #endregion
                #region warehousing
                string items_pkey;
                int stock_quantity;
                double item_price;

                items_pkey = "";
                stock_quantity = 0;
                item_price = 0;
                // Each line inserts one t_warehousing row, whatever its quantity_ok, including
                // zero.
                foreach (DataRow row in rows)
                {
                    item_price = 0;
                    Lib.zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";// pkey	= null auto_Imcement
                    // The warehousing date is the completion date when set, otherwise the sheet
                    // date.
                    Lib.zMARIADB.command += string.Format("'{0}',", dtp_completion.CustomFormat == " " ? dtp_date.Value.ToString("yyyy-MM-dd") : dtp_completion.Value.ToString("yyyy-MM-dd"));// date
                    Lib.zMARIADB.command += string.Format("'{0}',", "0");// code

                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb); // 구입처key
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);// 구입처명

                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["items_pkey"]));// 품목key
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["name"]));// 품명
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["standard"]));// 규격
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["part_name"]));// 품목
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["vender"]));// 제조원
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["unit"]));// 단위
                    // The received quantity is quantity_ok converted by string_to_int32 and
                    // written through chipher.
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(Lib.zX_TO_X.string_to_int32(row["quantity_ok"])));// 수량
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["price"]));// 단가
                    // The amount is quantity_ok times price; for example, 4 × 1250 = 5000, written
                    // through chipher with 2. The "* 1" leaves the value unchanged.
                    item_price = (Lib.zX_TO_X.string_to_double(row["quantity_ok"]) * Lib.zX_TO_X.string_to_double(row["price"]) * 1);
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(item_price, 2));// 금액
                    Lib.zMARIADB.command += string.Format("'{0}',", "");// 발주번호

                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);// 담당자명

                    // The "order_purchase" tag and new_pkey as pkey_sheet tie these rows to the
                    // sheet. The Modify path looks them up by pkey_sheet to reverse stock.
                    Lib.zMARIADB.command += string.Format("'{0}',", "order_purchase");// 매출 구분
                    Lib.zMARIADB.command += string.Format("'{0}',", new_pkey);// pkey_sheet
                    Lib.zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));// 발주날짜
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["memo"]));// 비고
                    Lib.zMARIADB.command += string.Format("'{0}'", "");// 결재번호
                    Lib.zMARIADB.command += ");";
                    Lib.zMARIADB.cmd();

                    items_pkey = Lib.zX_TO_X.string_to_db(row["items_pkey"]);

                    // add stock
                    stock_quantity = 0;
                    // Reads the item's current stock. If t_items has no such pkey, the stock
                    // update is skipped for this line, but its warehousing row is already
                    // inserted.
                    Lib.zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", items_pkey);
                    Lib.zMARIADB.cmd_read();
                    if (Lib.zMARIADB.dt.Rows.Count != 0)
                    {
                        // New stock is the stored quantity plus quantity_ok; for example, 10 + 4 =
                        // 14, written back through chipher.
                        stock_quantity = Lib.zX_TO_X.string_to_int32(Lib.zMARIADB.dt.Rows[0]["quantity"].ToString());
                        stock_quantity += Lib.zX_TO_X.string_to_int32(row["quantity_ok"]);
                        Lib.zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", items_pkey, Lib.zX_TO_X.chipher(stock_quantity));
                        Lib.zMARIADB.cmd();
                    }
                }
                #endregion
                Lib.zMARIADB.commit();
            }
            else//zENUM.MODE.Modify
            {
                bool all_ok = true;
                // A new server key is made only when ztb_pkey differs from ztb_pkey_org, which
                // dtp_date_ValueChanged causes when the date moves to another day. Otherwise
                // new_pkey equals pkey_org.
                if (ztb_pkey.T != ztb_pkey_org.T)
                {
                    ztb_pkey .T= new_pkey = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                    if (zzDB.Update_Sheet_Pkey(new_pkey) == "") return;
                }
                #region total price & stock quantity
                // Unlike New, a checked completion box does not copy quantity into quantity_ok
                // here, so the edited quantity_ok values are used as they are.
                if (order_enable)
                {
                    foreach (DataRow row in zzData.dt_order_purchase_list.Rows)
                        total_price += Lib.zX_TO_X.string_to_double(row["total_price"]);
                    foreach (DataRow row in zzData.dt_order_purchase_list.Rows)
                    {
                        if (Lib.zX_TO_X.string_to_int32(row["quantity"]) != Lib.zX_TO_X.string_to_int32(row["quantity_ok"]))
                            all_ok = false;
                    }
                }
                else
                {
                    foreach (DataRow row in zzData.dt_order_input_list.Rows)
                        total_price += Lib.zX_TO_X.string_to_double(row["total_price"]);
                    foreach (DataRow row in zzData.dt_order_input_list.Rows)
                    {
                        if (Lib.zX_TO_X.string_to_int32(row["quantity"]) != Lib.zX_TO_X.string_to_int32(row["quantity_ok"]))
                            all_ok = false;
                    }
                }
                #endregion
                Lib.zMARIADB.transaction();
                #region master
                // The WHERE clause targets pkey_org while pkey is set to new_pkey, so a key change
                // and the field updates happen in one statement.
                Lib.zMARIADB.command = "UPDATE t_order_purchase SET ";
                Lib.zMARIADB.command += string.Format("pkey='{0}',", new_pkey);// key
                // The sheet date is stored empty if dtp_date's CustomFormat is a single space.
                Lib.zMARIADB.command += string.Format("pkey_date='{0}',", dtp_date.CustomFormat == " " ? "" : dtp_date.Value.ToString("yyyy-MM-dd"));
                Lib.zMARIADB.command += string.Format("name='{0}',", customers_text);
                Lib.zMARIADB.command += string.Format("deadline_date='{0}',", dtp_deadline.CustomFormat == " " ? "" : dtp_deadline.Value.ToString("yyyy-MM-dd"));// 납기일
                Lib.zMARIADB.command += string.Format("customers_pkey='{0}',", ztb_customers_pkey.Tdb);// 거래처고유번호(거래처)
                Lib.zMARIADB.command += string.Format("customers_name='{0}',", ztb_customers.Tdb);// data(거래처)
                Lib.zMARIADB.command += string.Format("customers_registration='{0}',", ztb_customers_registration.Tdb);// 사업자번호(거래처)
                Lib.zMARIADB.command += string.Format("customers_resident='{0}',", ztb_customers_resident.Tdb);// 주민등록번호(거래처)
                Lib.zMARIADB.command += string.Format("customers_tel='{0}',", ztb_customers_tel.Tdb);// 전화번호(거래처)
                Lib.zMARIADB.command += string.Format("person_name='{0}',", ztb_person_name.Tdb);// 담당자명(거래처)
                Lib.zMARIADB.command += string.Format("person_tel='{0}',", ztb_person_tel.Tdb);// 담당자전화번호(거래처)
                Lib.zMARIADB.command += string.Format("customers_email='{0}',", ztb_customers_email.Tdb);// 이메일(거래처)
                Lib.zMARIADB.command += string.Format("customers_address='{0}',", ztb_address.Tdb);// 주소(거래처)
                Lib.zMARIADB.command += string.Format("expiration_period='{0}',", ztb_expiration_period.Tdb);// 유효기간(date → text)(거래처)
                Lib.zMARIADB.command += string.Format("payment_terms='{0}',", ztb_payment_terms.Tdb);// 결재조건(거래처)
                Lib.zMARIADB.command += string.Format("delivery_place='{0}',", ztb_delivery_place.Tdb);// 인도장소(date → text)(거래처)
                Lib.zMARIADB.command += string.Format("memo='{0}',", ztb_memo.Tdb);// 비고(거래처)
                // The total is written through chipher with a third argument, true, that the New
                // path does not pass.
                Lib.zMARIADB.command += string.Format("price='{0}',", Lib.zX_TO_X.chipher(total_price, 2, true));// 가격
                Lib.zMARIADB.command += string.Format("price_mode='{0}',", chk_vat.Checked.ToString());// 부가세포함?
                Lib.zMARIADB.command += string.Format("txt='{0}',", ztb_txt.Tdb);// 텍스트
                Lib.zMARIADB.command += string.Format("user_name='{0}',", ztb_user_name.Tdb);// 사원명
                Lib.zMARIADB.command += string.Format("user_tel='{0}',", ztb_user_tel.Tdb);// 사원 전화번호
                Lib.zMARIADB.command += string.Format("completion_date='{0}',", dtp_completion.CustomFormat == " " ? "" : dtp_completion.Value.ToString("yyyy-MM-dd"));// 완료
                // warehousing_date is always cleared on save.
                Lib.zMARIADB.command += string.Format("warehousing_date='{0}',", "");// 입고
                Lib.zMARIADB.command += string.Format("tax_date='{0}',", dtp_tax.CustomFormat == " " ? "" : dtp_tax.Value.ToString("yyyy-MM-dd"));// 세금계산서
                Lib.zMARIADB.command += string.Format("payment_date='{0}',", dtp_payment.CustomFormat == " " ? "" : dtp_payment.Value.ToString("yyyy-MM-dd"));// 결재일
                Lib.zMARIADB.command += string.Format("total_quantity='{0}'", all_ok ? "OK" : "");// 수량
                Lib.zMARIADB.command += string.Format(" WHERE pkey='{0}';", pkey_org);
                Lib.zMARIADB.cmd();
                #endregion
                #region warehousing
                // Reversal: each warehousing row of the old key takes its quantity back out of
                // stock before the lines are rewritten.
                string items_pkey;
                int stock_quantity;

                items_pkey = "";
                stock_quantity = 0;
                Lib.zMARIADB.command = string.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", pkey_org);
                Lib.zMARIADB.cmd_read();
                DataTable dt;
                // Copy keeps the warehousing rows, because the cmd_read calls inside the loop
                // replace Lib.zMARIADB.dt.
                dt = Lib.zMARIADB.dt.Copy();
                foreach (DataRow row in dt.Rows)
                {
                    items_pkey = Lib.zX_TO_X.string_to_db(row["items_pkey"]);
                    stock_quantity = 0;
                    Lib.zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", items_pkey);
                    Lib.zMARIADB.cmd_read();
                    if (Lib.zMARIADB.dt.Rows.Count != 0)
                    {
                        stock_quantity = Lib.zX_TO_X.string_to_int32(Lib.zMARIADB.dt.Rows[0]["quantity"].ToString());
                        // Subtracts the previously received quantity; for example, stock 14 with a
                        // recorded 4 becomes 10.
                        stock_quantity -= Lib.zX_TO_X.string_to_int32(row["quantity"].ToString());
                        Lib.zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", items_pkey, Lib.zX_TO_X.chipher(stock_quantity));
                        Lib.zMARIADB.cmd();
                    }
                }
                // The old warehousing rows are deleted after reversal, so the inserts below do not
                // double the stock entries.
                Lib.zMARIADB.command = string.Format("DELETE FROM t_warehousing where pkey_sheet='{0}';", pkey_org);
                Lib.zMARIADB.cmd();
                #endregion
                #region list
                // The old lines are removed by pkey_org and rewritten under new_pkey, which may be
                // a different key.
                Lib.zMARIADB.command = string.Format("DELETE FROM t_order_purchase_list WHERE pkey='{0}';", pkey_org);
                Lib.zMARIADB.cmd();

                DataRowCollection rows;
                rows = order_enable ? zzData.dt_order_purchase_list.Rows : zzData.dt_order_input_list.Rows;
                // Lines are renumbered from 1 in the current table order.
                order_count = 0;
                foreach (DataRow row in rows)
                {
                    order_count++;
                    Lib.zMARIADB.command = "INSERT INTO t_order_purchase_list VALUES (NULL,";// pkey = NULL auto_imcrement
                    Lib.zMARIADB.command += string.Format("'{0}',", new_pkey);// key
                    Lib.zMARIADB.command += string.Format("{0},", order_count);// count
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["items_pkey"]));// key2 (품목)
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["name"]));// 품명
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["standard"]));// 규격
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["part_name"]));// 품목
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["vender"]));// 제조원
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["unit"]));// 단위
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["quantity"]));// 주문수량
                    // quantity_ok is written as it stands, not only when completion is checked.
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["quantity_ok"]));// 완료수량
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["price"]));// 단가
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["total_price"]));// 금액
                    Lib.zMARIADB.command += string.Format("'{0}'", Lib.zX_TO_X.string_to_db(row["memo"]));// 비고
                    Lib.zMARIADB.command += ");";
                    Lib.zMARIADB.cmd();
                }

                items_pkey = "";
                stock_quantity = 0;
                double item_price = 0;
                // Re-adds stock from the new lines, as in New. The net effect of a change from 4
                // to 6 received is 14 → 10 → 16.
                foreach (DataRow row in rows)
                {
                    item_price = 0;
                    Lib.zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";// pkey	= null auto_Imcement
                    Lib.zMARIADB.command += string.Format("'{0}',", dtp_completion.CustomFormat == " " ? dtp_date.Value.ToString("yyyy-MM-dd") : dtp_completion.Value.ToString("yyyy-MM-dd"));// date
                    Lib.zMARIADB.command += string.Format("'{0}',", "0");// code

                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb); // 구입처key
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);// 구입처명

                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["items_pkey"]));// 품목key
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["name"]));// 품명
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["standard"]));// 규격
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["part_name"]));// 품목
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["vender"]));// 제조원
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["unit"]));// 단위
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(Lib.zX_TO_X.string_to_int32(row["quantity_ok"])));// 수량
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["price"]));// 단가
                    item_price = (Lib.zX_TO_X.string_to_double(row["quantity_ok"]) * Lib.zX_TO_X.string_to_double(row["price"]) * 1);
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(item_price, 2));// 금액
                    Lib.zMARIADB.command += string.Format("'{0}',", "");// 발주번호

                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);// 담당자명

                    Lib.zMARIADB.command += string.Format("'{0}',", "order_purchase");// 매출 구분
                    Lib.zMARIADB.command += string.Format("'{0}',", new_pkey);// pkey_sheet
                    Lib.zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));// 발주날짜
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(row["memo"]));// 비고
                    Lib.zMARIADB.command += string.Format("'{0}'", "");// 결재번호
                    Lib.zMARIADB.command += ");";
                    Lib.zMARIADB.cmd();

                    items_pkey = Lib.zX_TO_X.string_to_db(row["items_pkey"]);

                    // add stock
                    stock_quantity = 0;
                    Lib.zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", items_pkey);
                    Lib.zMARIADB.cmd_read();
                    if (Lib.zMARIADB.dt.Rows.Count != 0)
                    {
                        stock_quantity = Lib.zX_TO_X.string_to_int32(Lib.zMARIADB.dt.Rows[0]["quantity"]);
                        stock_quantity += Lib.zX_TO_X.string_to_int32(row["quantity_ok"]);
                        Lib.zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", items_pkey, Lib.zX_TO_X.chipher(stock_quantity));
                        Lib.zMARIADB.cmd();
                    }
                }
                #endregion
                // Commits the reversal, the deletes and the rewrite together.
                Lib.zMARIADB.commit();
            }

            // The message names the key the sheet now has: "등록" after New, "저장" after Modify.
            if (now_mode == zENUM.MODE.New) Lib.zMSG.Information(string.Format("'{0}' 등록!", new_pkey), zzGlobal.sys_time());
            if (now_mode == zENUM.MODE.Modify) Lib.zMSG.Information(string.Format("'{0}' 저장!", new_pkey), zzGlobal.sys_time());
            // After saving, the form returns to Normal, reloads the order data, refreshes both
            // tabs and restores the selection.
            now_mode = zENUM.MODE.Normal;
            zzDB.Load_Order_Purchase();
            tabControl_Data();
            tabControl_Data_Items();
            dlv_SelectRow();
            dlv_SelectOld();
        }
        /// <summary>
        /// Discards edits without any database call: it returns to Normal and reselects the row to
        /// reload its values. It does nothing unless bt_cancel is visible.
        /// </summary>
        private void zbt_cancel_Click(object sender, EventArgs e)
        {
            if (!bt_cancel.Visible) return;
            now_mode = zENUM.MODE.Normal;
            dlv_SelectRow();
            dlv_SelectOld();
        }
        /// <summary>
        /// Removes the tab that matches order_enable and repaints only zzGlobal.rect_tab_Invalidate
        /// of the tab strip.
        /// </summary>
        public void zbt_close_Click(object sender, EventArgs e)
        {
            if (order_enable)
                zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_order_purchase);
            else
                zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_order_input);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }
        /// <summary>
        /// The sender is cast to Button, and the handler returns unless that button is visible and
        /// enabled; the down, delete and add handlers use the same guard.
        /// </summary>
        private void zbt_up_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            // Moves the selected line up in fdl1. Line order becomes the stored count on save.
            Lib.zDLV.dlv_ItemUp(fdl1);
            fdl1.Focus();
        }
        private void zbt_dn_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            Lib.zDLV.dlv_ItemDown(fdl1);
            fdl1.Focus();
        }
        /// <summary>
        /// Deletes the selected lines of fdl1 after a yes or no prompt, then returns focus to the
        /// list.
        /// </summary>
        private void zbt_del_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            DataTable dt_sel;
            dt_sel = Lib.zDLV.dlv_Selected(fdl1);
            // A null selection means nothing is done.
            if (dt_sel == null) return;
            // One row names that row. More rows name the first and add a count, so 3 selected rows
            // show the first plus 외 2건.
            if (dt_sel.Rows.Count == 1)
            {
                if (Lib.zMSG.Warning_YesNo(string.Format("'[{0}] {1}'를 삭제하시겠습니까?", dt_sel.Rows[0]["items_pkey"], dt_sel.Rows[0]["name"]), zzGlobal.sys_time())) Lib.zDLV.dlv_Selected_Delete(fdl1);
            }
            else
            {
                if (Lib.zMSG.Warning_YesNo(string.Format("'[{0}] {1}' 외 {2}건 삭제하시겠습니까?", dt_sel.Rows[0]["items_pkey"], dt_sel.Rows[0]["name"], dt_sel.Rows.Count - 1), zzGlobal.sys_time())) Lib.zDLV.dlv_Selected_Delete(fdl1);
            }
            fdl1.Focus();
        }
        /// <summary>
        /// Appends an empty line with zero quantities and amount to the active list.
        /// </summary>
        private void zbt_add_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Visible) return;
            if (!((Button)sender).Enabled) return;

            // The array is sized from dt_order_purchase_list's column count and indexes up to 15
            // are filled, so that table must have at least 16 columns.
            object[] add_list = new object[zzData.dt_order_purchase_list.Columns.Count];
            add_list[0] = "";
            add_list[1] = "";// pkey
            // The temporary negative id is HHmmss followed by the millisecond digits, converted by
            // string_to_int32 and negated. 14:03:07.250 builds 140307250; milliseconds are not
            // zero-padded, so .005 builds 1403075.
            add_list[2] = Lib.zX_TO_X.string_to_int32(DateTime.Now.ToString("HHmmss") + DateTime.Now.Millisecond.ToString()) * -1;
            add_list[3] = "";// pkey
            add_list[4] = 0;// count
            add_list[5] = "";// key2 (품목)
            add_list[6] = "";// 품명
            add_list[7] = "";// 규격
            add_list[8] = "";// 품목
            add_list[9] = "";// 제조원
            add_list[10] = "";// 단위
            add_list[11] = "0";// 주문수량
            add_list[12] = "0";// 완료수량
            add_list[13] = "";// 단가
            add_list[14] = "0";// 금액
            add_list[15] = "";// 비고

            if (order_enable) zzData.dt_order_purchase_list.Rows.Add(add_list);
            else zzData.dt_order_input_list.Rows.Add(add_list);
            dlv_sel_items.Focus();
        }
        /// <summary>
        /// Adds each item selected in dlv_sel_items as a new line. Items already in the list are
        /// still added, and a warning lists them.
        /// </summary>
        private void zbt_items_add_Click(object sender, EventArgs e)
        {
            if (dlv_sel_items == null) return;
            if (!bt_items_add.Visible) return;
            DataTable dt_sel;

            dt_sel = Lib.zDLV.dlv_Selected(dlv_sel_items);
            if (dt_sel == null) return;

            bool message;
            string message_str;
            int message_count;

            message = false;
            message_str = "";
            message_count = 0;

            object[] add_list;
            foreach (DataRow row in dt_sel.Rows)
            {
                message_count++;
                // The array is sized from the active table, since rows are added there.
                if (order_enable)
                    add_list = new object[zzData.dt_order_purchase_list.Columns.Count];
                else
                    add_list = new object[zzData.dt_order_input_list.Columns.Count];
                add_list[0] = "";
                add_list[1] = "";// pkey
                // id = -(whole milliseconds since midnight × 10 + message_count). At 10:00:00.000
                // two items get -360000001 and -360000002. The largest value, 86,399,999 × 10 plus
                // the count, stays inside int range.
                add_list[2] = -((int)DateTime.Now.TimeOfDay.TotalMilliseconds * 10 + message_count);
                add_list[3] = "";// pkey
                add_list[4] = 0;// count
                add_list[5] = row["pkey"].ToString();// key2 (품목)
                add_list[6] = row["name"].ToString();// 품명
                add_list[7] = row["standard"].ToString();// 규격
                add_list[8] = row["part_name"].ToString();// 품목
                add_list[9] = row["vender"].ToString();// 제조원
                add_list[10] = row["unit"].ToString();// 단위
                add_list[11] = "0";// 주문수량
                add_list[12] = "0";// 완료수량
                // The unit price comes from the item's purchase column; quantities and amount
                // start at "0".
                add_list[13] = row["purchase"].ToString();// 단가
                add_list[14] = "0";// 금액
                add_list[15] = "";// 비고

                // Finds rows of the active list whose items_pkey equals this item's pkey, to
                // detect a duplicate.
                DataRow[] rows;
                if (order_enable)
                    rows = zzData.dt_order_purchase_list.Select(string.Format("items_pkey='{0}'", row["pkey"]));
                else
                    rows = zzData.dt_order_input_list.Select(string.Format("items_pkey='{0}'", row["pkey"]));

                // Both branches add the row. A duplicate only adds its pkey and name to the
                // warning text.
                if (rows.Length == 0)
                {
                    if (order_enable)
                        zzData.dt_order_purchase_list.Rows.Add(add_list);
                    else
                        zzData.dt_order_input_list.Rows.Add(add_list);
                }
                else
                {
                    if (order_enable)
                        zzData.dt_order_purchase_list.Rows.Add(add_list);
                    else
                        zzData.dt_order_input_list.Rows.Add(add_list);
                    // A newline separates entries after the first.
                    if (message) message_str += "\n";
                    message = true;
                    message_str += string.Format("'[{0}] {1}'", row["pkey"], row["name"]);
                }
            }
            // One warning lists every duplicate after all rows are added.
            if (message) Lib.zMSG.Warning(string.Format("리스트 중복!\n--------------------\n{0}", message_str), zzGlobal.sys_time());
            dlv_sel_items.Focus();
        }

        /// <summary>
        /// Keeps the displayed key in step with the sheet date. The key is made locally here; the
        /// save replaces it with a server key in New mode, and in Modify mode whenever it no longer
        /// equals ztb_pkey_org.
        /// </summary>
        private void dtp_date_ValueChanged(object sender, EventArgs e)
        {
            // Nothing happens before both lists exist or while now_mode is Normal.
            if (dlv_sel == null) return;
            if (dlv_sel_items == null) return;
            if (now_mode == zENUM.MODE.Normal) return;
            if (now_mode == zENUM.MODE.New)
                ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
            else//zENUM.MODE.Modify
            {
                // yyyy, MM and dd are formatted separately and joined with a literal '/', so the
                // separator does not depend on culture. The result is compared with the text of
                // ztb_pkey_org before its first '-'. If they match, the original key is restored,
                // so moving the date away and back keeps the sheet's key.
                if (string.Format("{0}/{1}/{2}", dtp_date.Value.ToString("yyyy"), dtp_date.Value.ToString("MM"), dtp_date.Value.ToString("dd")) == ztb_pkey_org.T.Split('-')[0])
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
