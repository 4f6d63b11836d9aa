/*
 * Handles the buttons, date picker and key-search boxes of the after-service sheet form. The
 * confirm handler checks that a customer and a receipt text are present. It then writes the sheet
 * in one transaction: a new t_as header plus its t_as_list rows, or, in any other mode, an update
 * of the header, a reversal and deletion of the stock movements stored under the original key, and
 * a rewrite of the detail rows. When chk_warehousing is checked, each detail row also adds a
 * negative t_warehousing row and lowers t_items.quantity. Images are saved in a second
 * transaction, then the form returns to Normal mode and reloads. The other handlers reorder or
 * delete rows in fdl1 and refresh the total, change the sheet key when the date changes, and show
 * filtered list boxes under the search fields; they share now_mode, dlv_sel, zzData.dt_as_list and
 * the single command/result buffer of Lib.zMARIADB.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ralroLin
{
    public partial class frm_as : Form
    {
        #region 이벤트 - 버튼
        /// <summary>
        /// 확인
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zbt_ok_Click(object sender, EventArgs e)
        {
            // A hidden or disabled confirm button must not save, so the handler returns before
            // changing focus or touching any data.
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;
            ((Button)sender).Focus();

            // pkey is the key that will be written and may be replaced by a server-issued key
            // below. org_pkey keeps the key the sheet was loaded with, which the update branch
            // needs to find the existing header, detail and stock rows.
            string pkey = ztb_pkey.T;                                                                       // 기본키
            string org_pkey = ztb_pkey_org.T;                                                               // 원래 기본키

            // price is the header total. Each branch rebuilds it from the detail rows right before
            // the header statement, so the stored total always matches the rows saved with it.
            double price = 0;
            
            // The checks run in order, customer first and then receipt text. Only the first
            // failing field gets _Error, a warning and focus, and nothing reaches the database in
            // either case.
            if (ztb_customers_pkey.T.Length == 0)
            {
                // The customer key field is tested, but _Error and focus go to the visible
                // customer name box, since that is where the user picks a customer.
                ztb_customers._Error = true;
                Lib.zMSG.Warning("선택된 거래처가 없습니다.\n거래처를 선택하세요!", zzGlobal.sys_time());
                ztb_customers.Focus();
            }
            else if (ztb_repair_name.T.Length == 0)
            {
                ztb_repair_name._Error = true;
                Lib.zMSG.Warning("접수 내용을 입력해주세요.", zzGlobal.sys_time());
                ztb_repair_name.Focus();
            }
            else
            {
                #region 신규 ~ 등록
                // New mode inserts fresh rows. Every other value of now_mode falls through to the
                // update branch below.
                if (now_mode == zENUM.MODE.New)
                {
                    // The key shown while editing came from Make_Sheet_Pkey_Local. At save time a
                    // key is requested from the server for the sale date and written back to
                    // ztb_pkey, so the message, the stock rows and img_update all use this same
                    // value.
                    pkey = ztb_pkey.T = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                    // An empty result from Update_Sheet_Pkey stops the save before transaction()
                    // is called, so no header, detail or stock row is written for that key.
                    if (zzDB.Update_Sheet_Pkey(pkey) == "") return;          // 번호표 갱신 후 문제가 있을 경우 등록 처리 중단

                    price = 0;                                                                              // 금액 초기화
                    // The header total is the sum of total_price over all grid rows. For example,
                    // rows of 12000 and 3500 give 15500, which is formatted by chipher(price, 2)
                    // when the header is built.
                    foreach (DataRow dr in zzData.dt_as_list.Rows) price += Lib.zX_TO_X.string_to_double(dr["total_price"]);

                    // The header insert, the detail inserts and every stock movement and quantity
                    // update run between this transaction() and the commit() at the end of the
                    // branch.
                    Lib.zMARIADB.transaction();
                    // The INSERT lists no column names, so its 30 values must follow the column
                    // order of t_as exactly. A new column needs a value added at the matching
                    // position.
                    Lib.zMARIADB.command = "INSERT INTO t_as VALUES (";
                    Lib.zMARIADB.command += string.Format("'{0}',", pkey);                                 // 기본키
                    Lib.zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));// 거래일자
                    // A picker whose CustomFormat is a single space counts as having no date, and
                    // an empty string is stored in place of its Value. The output date follows the
                    // same rule.
                    Lib.zMARIADB.command += string.Format("'{0}',", dtp_repair.CustomFormat == " " ? "" : dtp_repair.Value.ToString("yyyy-MM-dd"));// 수리일자
                    Lib.zMARIADB.command += string.Format("'{0}',", dtp_output.CustomFormat == " " ? "" : dtp_output.Value.ToString("yyyy-MM-dd"));// 출고일자
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_serial.Tdb);                       // 시리얼
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_items_pkey.Tdb);                   // 품목코드
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_name.Tdb);                         // 품명
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_standard.Tdb);                     // 규격
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_part_name.Tdb);                    // 부품명
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_vender.Tdb);                       // 제조사
                    // The barcode position is kept with an empty value so the later values stay
                    // aligned with their columns. The VAT value is handled the same way.
                    Lib.zMARIADB.command += string.Format("'{0}',", "");                                   // 바코드
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_serial_input.Tdb);                 // 제품입고일
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_serial_output.Tdb);                 // 제품출고일
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb);               // 거래처 기본키
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);                    // 거래처명
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_registration.Tdb);       // 거래처 사업자 번호
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_resident.Tdb);           // 거래처 주민번호
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_tel.Tdb);                // 거래처 전화번호
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_person_name.Tdb);                  // 거래처 담당자명
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_person_tel.Tdb);                   // 거래처 담당자 번호
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_email.Tdb);              // 거래처 담당자 이메일
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_address.Tdb);                      // 거래처 담당자 주소
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_repair_name.Tdb);                  // 수리내용
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_repair_txt.Tdb);                   // 수리내용 설명
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);                    // 사용자
                    Lib.zMARIADB.command += string.Format("'{0}',", ztb_user_tel.Tdb);                     // 사용자 연락처
                    Lib.zMARIADB.command += string.Format("'{0}',", "");                                   // 부가세
                    Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(price, 2));        // 금액
                    // A bool passed to string.Format becomes "True" or "False", so that is the
                    // text stored for the stock flag.
                    Lib.zMARIADB.command += string.Format("'{0}',", chk_warehousing.Checked);              // 재고반영여부
                    Lib.zMARIADB.command += string.Format("'{0}');", "");                                  // 메모
                    Lib.zMARIADB.cmd();

                    // Detail rows are numbered from 1 in the current order of dt_as_list. Three
                    // rows get 1, 2 and 3, so any order set with the up and down buttons is the
                    // order that is stored.
                    int cnt = 0;
                    foreach (DataRow det_dr in zzData.dt_as_list.Rows)
                    {
                        // Each detail row gets 12 positional values: the sheet key, the row
                        // number, then ten cells, each passed through string_to_db.
                        Lib.zMARIADB.command = "INSERT INTO t_as_list VALUES (";
                        Lib.zMARIADB.command += string.Format("'{0}',", pkey);                             // 기본키
                        Lib.zMARIADB.command += string.Format("'{0}',", ++cnt);                            // 행번호
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["items_pkey"]));             // 품목코드
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["name"]));      // 품명
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["standard"]));  // 규격
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["part_name"])); // 부품명
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["vender"]));    // 제조사
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["unit"]));      // 단위
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["quantity"]));               // 수량
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["price"]));                  // 단가 
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["total_price"]));            // 금액
                        Lib.zMARIADB.command += string.Format("'{0}');", Lib.zX_TO_X.string_to_db(det_dr["memo"]));     // 메모
                        Lib.zMARIADB.cmd();
                    }

                    #region 재고반영
                    // Stock is only touched when the checkbox is set. Each detail row then writes
                    // one t_warehousing row of type "as" that carries the sheet key, which lets
                    // the update branch find these rows later and reverse them.
                    if (chk_warehousing.Checked)
                    {
                        string items_pkey = "";
                        int quantity = 0;
                        double total_price = 0;

                        for (int i = 0; i < zzData.dt_as_list.Rows.Count; i++)
                        {
                            total_price = 0;
                            Lib.zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";
                            // The movement date is the repair date when one is set; otherwise it
                            // falls back to the sale date from dtp_date.
                            Lib.zMARIADB.command += string.Format("'{0}',", dtp_repair.CustomFormat == " " ? dtp_date.Value.ToString("yyyy-MM-dd") : dtp_repair.Value.ToString("yyyy-MM-dd"));// 일자
                            // Every movement from this form is booked to warehouse "1".
                            Lib.zMARIADB.command += string.Format("'{0}',", "1");                          // 창고
                            Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb);       // 거래처(공급처) 기본키
                            Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);            // 거래처(공급처)
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["items_pkey"]));// 품목코드
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["name"]));// 품명
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["standard"]));// 규격
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["part_name"]));// 부품명
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["vender"]));// 제조사
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["unit"]));// 단위
                            // The quantity is negated so the repair counts as stock leaving the
                            // warehouse. A row quantity of 3 is stored as -3.
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(Lib.zX_TO_X.string_to_int32(zzData.dt_as_list.Rows[i]["quantity"]) * -1)); // 수량
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["price"]));// 단가
                            // The amount is recomputed as quantity × price × -1 instead of taking
                            // the row's total_price cell. For example, 3 × 1500 gives -4500,
                            // formatted with two-place chipher.
                            total_price = Lib.zX_TO_X.string_to_double(zzData.dt_as_list.Rows[i]["quantity"]) * Lib.zX_TO_X.string_to_double(zzData.dt_as_list.Rows[i]["price"]) * -1;// 금액
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(total_price, 2));// 금액
                            Lib.zMARIADB.command += string.Format("'{0}',", "");                           // 전표종류
                            Lib.zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);            // 사용자
                            Lib.zMARIADB.command += string.Format("'{0}',", "as");                         // 종류
                            // The sheet key stored here is the value the update branch later
                            // matches with pkey_sheet, both when it selects these movements and
                            // when it deletes them.
                            Lib.zMARIADB.command += string.Format("'{0}',", pkey);                         // 전표번호
                            Lib.zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));// 전표일
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["memo"]));// 비고
                            Lib.zMARIADB.command += string.Format("'{0}'", "");                            // 매출 입고 기본키
                            Lib.zMARIADB.command += ");";
                            Lib.zMARIADB.cmd();

                            // The stock update reads the current quantity and writes back a new
                            // value, so it needs a separate SELECT for every row.
                            items_pkey = zzData.dt_as_list.Rows[i]["items_pkey"].ToString();
                            quantity = 0;
                            Lib.zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", Lib.zX_TO_X.string_to_db(items_pkey));
                            Lib.zMARIADB.cmd_read();
                            // If the item code has no t_items row, the movement row above stays
                            // inserted but no quantity is changed.
                            if (Lib.zMARIADB.dt.Rows.Count == 0) { }
                            else
                            {
                                // The current stock plus the negated row quantity gives the new
                                // stock. For example, a stock of 10 and a row quantity of 3 gives
                                // 7.
                                quantity = Lib.zX_TO_X.string_to_int32(Lib.zMARIADB.dt.Rows[0]["quantity"].ToString());
                                quantity += Lib.zX_TO_X.string_to_int32(zzData.dt_as_list.Rows[i]["quantity"]) * -1;
                                // The format arguments are given key first, but the placeholders
                                // use {1} for the quantity and {0} for the key.
                                Lib.zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", Lib.zX_TO_X.string_to_db(items_pkey), Lib.zX_TO_X.chipher(quantity));
                                Lib.zMARIADB.cmd();
                            }
                        }
                    }
                    #endregion
                    // Commits everything written since the transaction() call above in this
                    // branch.
                    Lib.zMARIADB.commit();                                                       

                }
                #endregion

                #region 수정 ~ 업데이트
                else
                {
                    // This branch handles any mode other than New. A new server key is issued only
                    // when ztb_pkey no longer equals ztb_pkey_org, which dtp_date_ValueChanged
                    // causes when the date part of the key changes. Otherwise pkey keeps the
                    // original key.
                    if (ztb_pkey.T != ztb_pkey_org.T)
                    {
                        pkey = ztb_pkey.T = zzDB.Make_Sheet_Pkey_Server(dtp_date.Value);
                        // As in New mode, an empty result here ends the save before the
                        // transaction starts.
                        if (zzDB.Update_Sheet_Pkey(pkey) == "") return;
                    }

                    price = 0;                                                                              // 금액 초기화
                    foreach (DataRow dr in zzData.dt_as_list.Rows) price += Lib.zX_TO_X.string_to_double(dr["total_price"]);

                    Lib.zMARIADB.transaction();
                    // The header is updated in place. The SET clause includes pkey itself, so the
                    // existing row takes the new key when one was issued.
                    Lib.zMARIADB.command = "UPDATE t_as SET ";
                    Lib.zMARIADB.command += string.Format("pkey='{0}',", pkey);                                 // 기본키
                    Lib.zMARIADB.command += string.Format("pkey_date='{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));// 거래일자
                    Lib.zMARIADB.command += string.Format("repair_date='{0}',", dtp_repair.CustomFormat == " " ? "" : dtp_repair.Value.ToString("yyyy-MM-dd"));// 수리일자
                    Lib.zMARIADB.command += string.Format("output_date='{0}',", dtp_output.CustomFormat == " " ? "" : dtp_output.Value.ToString("yyyy-MM-dd"));// 출고일자
                    Lib.zMARIADB.command += string.Format("serial='{0}',", ztb_serial.Tdb);                       // 시리얼
                    Lib.zMARIADB.command += string.Format("items_pkey='{0}',", ztb_items_pkey.Tdb);                   // 품목코드
                    Lib.zMARIADB.command += string.Format("name='{0}',", ztb_name.Tdb);                         // 품명
                    Lib.zMARIADB.command += string.Format("standard='{0}',", ztb_standard.Tdb);                     // 규격
                    Lib.zMARIADB.command += string.Format("part_name='{0}',", ztb_part_name.Tdb);                    // 부품명
                    Lib.zMARIADB.command += string.Format("vender='{0}',", ztb_vender.Tdb);                       // 제조사
                    Lib.zMARIADB.command += string.Format("barcode='{0}',", "");                                   // 바코드
                    Lib.zMARIADB.command += string.Format("prod_input='{0}',", ztb_serial_input.Tdb);                 // 제품입고일
                    Lib.zMARIADB.command += string.Format("prod_output='{0}',", ztb_serial_output.Tdb);                 // 제품출고일
                    Lib.zMARIADB.command += string.Format("customers_pkey='{0}',", ztb_customers_pkey.Tdb);               // 거래처 기본키
                    Lib.zMARIADB.command += string.Format("customers_name='{0}',", ztb_customers.Tdb);                    // 거래처명
                    Lib.zMARIADB.command += string.Format("customers_registration='{0}',", ztb_customers_registration.Tdb);       // 거래처 사업자 번호
                    Lib.zMARIADB.command += string.Format("customers_resident='{0}',", ztb_customers_resident.Tdb);           // 거래처 주민번호
                    Lib.zMARIADB.command += string.Format("customers_tel='{0}',", ztb_customers_tel.Tdb);                // 거래처 전화번호
                    Lib.zMARIADB.command += string.Format("person_name='{0}',", ztb_person_name.Tdb);                  // 거래처 담당자명
                    Lib.zMARIADB.command += string.Format("person_tel='{0}',", ztb_person_tel.Tdb);                   // 거래처 담당자 번호
                    Lib.zMARIADB.command += string.Format("person_email='{0}',", ztb_customers_email.Tdb);              // 거래처 담당자 이메일
                    Lib.zMARIADB.command += string.Format("person_address='{0}',", ztb_address.Tdb);                      // 거래처 담당자 주소
                    Lib.zMARIADB.command += string.Format("repair_name='{0}',", ztb_repair_name.Tdb);                  // 수리내용
                    Lib.zMARIADB.command += string.Format("repair_txt='{0}',", ztb_repair_txt.Tdb);                   // 수리내용 설명
                    Lib.zMARIADB.command += string.Format("user='{0}',", ztb_user_name.Tdb);                    // 사용자
                    Lib.zMARIADB.command += string.Format("user_tel='{0}',", ztb_user_tel.Tdb);                     // 사용자 연락처
                    Lib.zMARIADB.command += string.Format("vat='{0}',", "");                                   // 부가세
                    Lib.zMARIADB.command += string.Format("price='{0}',", Lib.zX_TO_X.chipher(price, 2));        // 금액
                    Lib.zMARIADB.command += string.Format("chk_warehousing='{0}',", chk_warehousing.Checked);              // 재고반영여부
                    // The WHERE clause uses org_pkey because the row still carries the old key
                    // until this statement runs.
                    Lib.zMARIADB.command += string.Format("memo='{0}' where pkey='{1}';", "", Lib.zX_TO_X.string_to_db(org_pkey));                   // 메모
                    Lib.zMARIADB.cmd();

                    #region 기존 재고 삭제
                    // Reverses the stock effect of the movements saved earlier under org_pkey.
                    // Their quantities were stored negated, so subtracting them adds stock back.
                    // For example, a stored -3 on a current stock of 7 gives 10.
                    string items_pkey = "";
                    int quantity = 0;
                    Lib.zMARIADB.command = string.Format("SELECT * FROM t_warehousing WHERE pkey_sheet='{0}';", Lib.zX_TO_X.string_to_db(org_pkey));
                    Lib.zMARIADB.cmd_read();
                    // The loop below runs more reads through Lib.zMARIADB. Copying the table keeps
                    // the movement rows being iterated apart from the results of those later
                    // reads.
                    DataTable dt = Lib.zMARIADB.dt.Copy();
                    foreach (DataRow dr in dt.Rows)
                    {
                        items_pkey = dr["items_pkey"].ToString();
                        quantity = 0;
                        Lib.zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", Lib.zX_TO_X.string_to_db(items_pkey));
                        Lib.zMARIADB.cmd_read();
                        // An item code without a t_items row is skipped, and its movement is still
                        // deleted below.
                        if (Lib.zMARIADB.dt.Rows.Count == 0) { }
                        else
                        {
                            quantity = Lib.zX_TO_X.string_to_int32(Lib.zMARIADB.dt.Rows[0]["quantity"].ToString());
                            quantity -= Lib.zX_TO_X.string_to_int32(dr["quantity"].ToString());
                            Lib.zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", Lib.zX_TO_X.string_to_db(items_pkey), Lib.zX_TO_X.chipher(quantity));
                            Lib.zMARIADB.cmd();
                        }
                    }
                    // After their quantities are reversed, all movements of the original key are
                    // deleted. The block below then writes fresh ones from the current grid under
                    // pkey, so repeated saves never count stock twice.
                    Lib.zMARIADB.command = string.Format("DELETE FROM t_warehousing where pkey_sheet='{0}';", Lib.zX_TO_X.string_to_db(org_pkey));
                    Lib.zMARIADB.cmd();
                    #endregion

                    // The old detail rows are removed by the original key and inserted again from
                    // the grid under pkey. Rows removed in the grid are gone, and the row numbers
                    // restart at 1.
                    Lib.zMARIADB.command = string.Format("DELETE FROM t_as_list WHERE pkey='{0}';", Lib.zX_TO_X.string_to_db(org_pkey));
                    Lib.zMARIADB.cmd();

                    int cnt = 0;
                    foreach (DataRow det_dr in zzData.dt_as_list.Rows)
                    {
                        Lib.zMARIADB.command = "INSERT INTO t_as_list VALUES (";
                        Lib.zMARIADB.command += string.Format("'{0}',", pkey);                             // 기본키
                        Lib.zMARIADB.command += string.Format("'{0}',", ++cnt);                                // 행번호
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["items_pkey"]));             // 품목코드
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["name"]));      // 품명
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["standard"]));  // 규격
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["part_name"])); // 부품명
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["vender"]));    // 제조사
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["unit"]));      // 단위
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["quantity"]));               // 수량
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["price"]));                  // 단가 
                        Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(det_dr["total_price"]));            // 금액
                        Lib.zMARIADB.command += string.Format("'{0}');", Lib.zX_TO_X.string_to_db(det_dr["memo"]));     // 메모
                        Lib.zMARIADB.cmd();
                    }

                    #region 재고반영
                    // These are the same movements and stock decreases as in New mode, recorded
                    // under pkey. They are what the next edit of this sheet will reverse.
                    if (chk_warehousing.Checked)
                    {
                        double total_price = 0;
                        for (int i = 0; i < zzData.dt_as_list.Rows.Count; i++)
                        {
                            total_price = 0;
                            Lib.zMARIADB.command = "INSERT INTO t_warehousing VALUES (NULL,";
                            Lib.zMARIADB.command += string.Format("'{0}',", dtp_repair.CustomFormat == " " ? dtp_date.Value.ToString("yyyy-MM-dd") : dtp_repair.Value.ToString("yyyy-MM-dd"));// 일자
                            Lib.zMARIADB.command += string.Format("'{0}',", "1");                          // 창고
                            Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers_pkey.Tdb);       // 거래처(공급처) 기본키
                            Lib.zMARIADB.command += string.Format("'{0}',", ztb_customers.Tdb);            // 거래처(공급처)
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["items_pkey"]));// 품목코드
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["name"]));// 품명
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["standard"]));// 규격
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["part_name"]));// 부품명
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["vender"]));// 제조사
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["unit"]));// 단위
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(Lib.zX_TO_X.string_to_int32(zzData.dt_as_list.Rows[i]["quantity"]) * -1)); // 수량
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["price"]));// 단가
                            total_price = Lib.zX_TO_X.string_to_double(zzData.dt_as_list.Rows[i]["quantity"]) * Lib.zX_TO_X.string_to_double(zzData.dt_as_list.Rows[i]["price"]) * -1;// 금액
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.chipher(total_price, 2));// 금액
                            Lib.zMARIADB.command += string.Format("'{0}',", "");                           // 전표종류
                            Lib.zMARIADB.command += string.Format("'{0}',", ztb_user_name.Tdb);            // 사용자
                            Lib.zMARIADB.command += string.Format("'{0}',", "as");                         // 종류
                            Lib.zMARIADB.command += string.Format("'{0}',", pkey);                         // 전표번호
                            Lib.zMARIADB.command += string.Format("'{0}',", dtp_date.Value.ToString("yyyy-MM-dd"));// 전표일
                            Lib.zMARIADB.command += string.Format("'{0}',", Lib.zX_TO_X.string_to_db(zzData.dt_as_list.Rows[i]["memo"]));// 비고
                            Lib.zMARIADB.command += string.Format("'{0}'", "");                            // 매출 입고 기본키
                            Lib.zMARIADB.command += ");";
                            Lib.zMARIADB.cmd();

                            items_pkey = zzData.dt_as_list.Rows[i]["items_pkey"].ToString();
                            quantity = 0;
                            Lib.zMARIADB.command = string.Format("SELECT quantity FROM t_items WHERE pkey='{0}';", Lib.zX_TO_X.string_to_db(items_pkey));
                            Lib.zMARIADB.cmd_read();
                            if (Lib.zMARIADB.dt.Rows.Count == 0) { }
                            else
                            {
                                quantity = Lib.zX_TO_X.string_to_int32(Lib.zMARIADB.dt.Rows[0]["quantity"].ToString());
                                quantity += Lib.zX_TO_X.string_to_int32(zzData.dt_as_list.Rows[i]["quantity"]) * -1;
                                Lib.zMARIADB.command = string.Format("UPDATE t_items SET quantity='{1}' WHERE pkey='{0}';", Lib.zX_TO_X.string_to_db(items_pkey), Lib.zX_TO_X.chipher(quantity));
                                Lib.zMARIADB.cmd();
                            }
                        }
                    }
                    #endregion
                    // Commits the header update, the stock reversal, the detail rewrite and the
                    // new movements together.
                    Lib.zMARIADB.commit();                    
                }
                #endregion

                #region 이미지 처리
                // Images are saved in their own transaction after the sheet data is committed,
                // under the final pkey, which in Modify mode may be a newly issued key.
                Lib.zMARIADB.transaction();                                     // 트랜잭션 연결 등록
                img_update("as", pkey);                                             // 이미지 업데이트
                Lib.zMARIADB.commit();                                          // 트랜잭션 완결 처리
                #endregion

                #region 정보표시
                // now_mode still holds New or Modify at this point, so the matching register or
                // save message must be shown before the mode is reset below.
                if (now_mode == zENUM.MODE.New) Lib.zMSG.Information(string.Format("'{0}' 등록!", pkey), zzGlobal.sys_time());
                if (now_mode == zENUM.MODE.Modify) Lib.zMSG.Information(string.Format("'{0}' 저장!", pkey), zzGlobal.sys_time());
                #endregion

                // The form returns to Normal first. Then the AS data is reloaded, the tab contents
                // are rebuilt, and the selected and previous list rows are set again, so the form
                // shows what was just stored.
                now_mode = zENUM.MODE.Normal;
                zzDB.Load_AS();
                tabControl_Data();
                dlv_SelectRow();
                dlv_SelectOld();
            }
        }

        /// <summary>
        /// 취소 버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zbt_cancel_Click(object sender, EventArgs e)
        {
            // Cancel checks bt_cancel rather than sender. It reloads data and rebuilds the tab to
            // drop unsaved edits, then returns to Normal mode and reselects the list row.
            if (bt_cancel.Visible == false) return;
            zzDB.Load_Serial();
            tabControl_Data();
            now_mode = zENUM.MODE.Normal;
            dlv_SelectRow();
            dlv_SelectOld();            
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            // Closing removes this form's tab page from the shared tab control. Only the
            // rect_tab_Invalidate area is repainted.
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_as);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        private void bt_add_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Enabled == false) return;
            if (((Button)sender).Visible == false) return;
        }

        private void zbt_up_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;
            // Moves the selected row up in fdl1 and then returns focus to the list. Because detail
            // rows are numbered in grid order on save, this changes their stored row numbers.
            Lib.zDLV.dlv_ItemUp(fdl1);
            fdl1.Focus();
        }

        private void zbt_dn_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Visible == false) return;
            if (((Button)sender).Enabled == false) return;
            // Moves the selected row down in fdl1. This is the counterpart of the up button and
            // has the same effect on saved row numbers.
            Lib.zDLV.dlv_ItemDown(fdl1);
            fdl1.Focus();
        }

        private void bt_del_Click(object sender, EventArgs e)
        {
            if (((Button)sender).Enabled == false) return;
            if (((Button)sender).Visible == false) return;
            ((Button)sender).Focus();

            // A null result means nothing is selected, and the handler ends without asking or
            // recomputing.
            DataTable dt = Lib.zDLV.dlv_Selected(fdl1);                           // 선택행을 추출
            if (dt == null) return;
            // The confirmation names the first selected row by name and standard. When more rows
            // are selected, it adds the count of the others; with 4 rows selected it says "외 3건".
            if (dt.Rows.Count == 1)
            {
                if (Lib.zMSG.Warning_YesNo(string.Format("'{0} ({1})'를 삭제하시겠습니까??", dt.Rows[0]["name"], dt.Rows[0]["standard"]), zzGlobal.sys_time()) == true)
                    Lib.zDLV.dlv_Selected_Delete(fdl1);                     // 실제로 자료를 DLV에서 지움
            }
            else
            {
                if (Lib.zMSG.Warning_YesNo(string.Format("'{0} ({1})' 외 {2}건 삭제하시겠습니까?", dt.Rows[0]["name"], dt.Rows[0]["standard"], dt.Rows.Count - 1), zzGlobal.sys_time()) == true)
                    Lib.zDLV.dlv_Selected_Delete(fdl1);                     // 실제로 자료를 DLV에서 지움
            }
            // Focus returns to the list whether or not the user confirmed the deletion.
            fdl1.Focus();

            // The total label is recomputed from zzData.dt_as_list, the same table the save sums,
            // so it reflects any deletion just made.
            double total_price = 0;
            foreach (DataRow dr in zzData.dt_as_list.Rows) total_price += Lib.zX_TO_X.string_to_double(dr["total_price"]);
            lb_all_price.Text = string.Format("총계: {0}원", Lib.zX_TO_X.chipher(total_price, 2));
        }


        #endregion

        #region 이벤트 - 일자
        private void dtp_date_ValueChanged(object sender, EventArgs e)
        {
            // Returns until dlv_sel is set. In Normal mode date changes never touch the key, so
            // only New and Modify modes reach the key logic.
            if (dlv_sel == null) return;
            if (now_mode == zENUM.MODE.Normal) return;
            // In New mode the key is only previewed from the local generator; the confirm handler
            // replaces it with a server-issued key at save time.
            if (now_mode == zENUM.MODE.New) ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
            else
            {
                // The date is built from separate parts so the slashes stay literal, whereas "/"
                // inside a single format string is replaced by the culture's date separator. If it
                // equals the part of the original key before the first '-', the original key is
                // restored, so moving the date away and back keeps the sheet's number.
                if (string.Format("{0}/{1}/{2}", dtp_date.Value.ToString("yyyy"), dtp_date.Value.ToString("MM"), dtp_date.Value.ToString("dd")) == ztb_pkey_org.T.Split('-')[0])
                {
                    ztb_pkey.T = ztb_pkey_org.T;
                }
                else
                {
                    // A different date gets a local key that no longer equals ztb_pkey_org, which
                    // makes the confirm handler request a server key.
                    ztb_pkey.T = zzDB.Make_Sheet_Pkey_Local(dtp_date.Value);
                }
            }
        }
        #endregion

        private void ztb_serial_TextChanged(object sender, EventArgs e)
        {

        }

        #region 이벤트 - 키 검색
        private void ztb_Enter(object sender, EventArgs e)
        {
            // Passing null as EventArgs tells ztb_TextChanged that the box was just entered, so it
            // lists all entries instead of filtering by the typed text.
            ztb_TextChanged(sender, null);                           // 입력창 입장 시 리스트박스 리스트 형성
        }

        private void ztb_LostFocus(object sender, EventArgs e)
        {
            // Each list box is hidden only when focus has not moved into it, so clicking an entry
            // in the list still works. ztb_Text_Find runs for every sender after these checks.
            if (sender == ztb_customers && listbox_customers.Focused == false) listbox_customers.Visible = false;                     // 거래처명(공급처)
            if (sender == ztb_items_pkey && listbox_items_pkey.Focused == false) listbox_items_pkey.Visible = false;                  // 품목코드
            if (sender == ztb_serial && listbox_serial.Focused == false) listbox_serial.Visible = false;                              // 시리얼
            if (sender == ztb_repair_search && listbox_items_repair.Focused == false) listbox_items_repair.Visible = false;           // 수리내역 품목 검색
            ztb_Text_Find(sender);                                                  // 입력창에서 떠날 때 최종 일치 확인 및 정보 출력
        }

        private void ztb_TextChanged(object sender, EventArgs e)
        {
            // Returns until dlv_sel is set, so text changes made while the form is still being
            // filled in do not open lists.
            if (dlv_sel == null) return;                                            // dlv_sel이 설정되지 않은 경우 멈춤
            // Only the four key-search boxes set listbox below. Attaching this handler to any
            // other control would leave listbox null when it is used.
            Lib.zTEXTBOX ztb = sender as Lib.zTEXTBOX;                              // 보낸 객체 zTEXTBOX로 변환
            
            ListBox listbox = null;                                                 // 지정 리스트박스
            DataTable dt_txt = null;                                                // 지정 데이터테이블
            Point pp = new Point();
            Size ss = new Size();
            
            // Only an enabled box that has focus shows a list, so text set by code while focus is
            // elsewhere opens nothing.
            if (ztb.Enabled == false || ztb.Focused == false) return;               // 입력불가 상태거나 입력창이 비활성화된 경우 멈춤

            // 거래처 찾기
            if (sender == ztb_customers)
            {
                listbox = listbox_customers;                                        // 지정 리스트박스 - 거래처명(공급처)
                dt_txt = zzData.dt_public_customers_buyer;                          // 지정 데이터테이블                
            }
            // 품목코드 찾기
            if (sender == ztb_items_pkey)
            {
                listbox = listbox_items_pkey;                                       // 지정 리스트박스 - 품목코드
                dt_txt = zzData.dt_public_items;                                    // 지정 데이터테이블
            }
            // 시리얼 찾기. 품목코드를 먼저 입력할 경우 해당 품목코드만 출력하고 없을 경우 전체 시리얼을 출력한다.
            if (sender == ztb_serial)
            {
                listbox = listbox_serial;                                           // 지정 리스트박스 - 시리얼
                // The serial list is narrowed to the entered item code when there is one, and
                // covers all serials otherwise. The item code goes into the filter expression as
                // its Tdb value.
                if(ztb_items_pkey.T.Length == 0) dt_txt = zzData.dt_public_serial;  // 지정 데이터테이블
                else dt_txt = Lib.zDATATABLE.select(zzData.dt_public_serial, string.Format("items_pkey='{0}'", ztb_items_pkey.Tdb));
            }
            // 수리내역 추가
            if (sender == ztb_repair_search)
            {
                listbox = listbox_items_repair;                                       // 지정 리스트박스 - 수리내역
                // The repair search draws on the same item table as the item code box, only with
                // its own list box and position.
                dt_txt = zzData.dt_public_items;                                    // 지정 데이터테이블
            }
            // 거래처 찾기
            if (sender == ztb_customers)
            {
                // The text box position is relative to its group box. Adding the group box
                // position places the list in the group box's container, directly below the text
                // box.
                pp.X = groupBox4.Location.X + ztb.Location.X;                           // 리스트박스 생성 X좌표
                pp.Y = groupBox4.Location.Y + ztb.Location.Y + ztb.Size.Height;         // 리스트박스 생성 Y좌표
                // List widths differ per field: customer +150, item code +300, serial the box
                // width, repair +100. All share the height zzGlobal.listbox_height.
                ss.Width = ztb.Width + 150;                                                // 리스트박스 생성 폭
                ss.Height = zzGlobal.listbox_height;                                    // 리스트박스 생성 높이
            }
            // 품목코드 찾기
            if (sender == ztb_items_pkey)
            {
                pp.X = groupBox1.Location.X + ztb.Location.X;                           // 리스트박스 생성 X좌표
                pp.Y = groupBox1.Location.Y + ztb.Location.Y + ztb.Size.Height;         // 리스트박스 생성 Y좌표
                ss.Width = ztb.Width + 300;                                                // 리스트박스 생성 폭
                ss.Height = zzGlobal.listbox_height;                                    // 리스트박스 생성 높이
            }
            // 시리얼 찾기
            if (sender == ztb_serial)
            {
                pp.X = groupBox1.Location.X + ztb.Location.X;                           // 리스트박스 생성 X좌표
                pp.Y = groupBox1.Location.Y + ztb.Location.Y + ztb.Size.Height;         // 리스트박스 생성 Y좌표
                ss.Width = ztb.Width;                                                   // 리스트박스 생성 폭
                ss.Height = zzGlobal.listbox_height;                                    // 리스트박스 생성 높이
            }
            // 수리내역 추가
            if (sender == ztb_repair_search)
            {
                pp.X = groupBox6.Location.X + ztb.Location.X;                           // 리스트박스 생성 X좌표
                pp.Y = groupBox6.Location.Y + ztb.Location.Y + ztb.Size.Height;         // 리스트박스 생성 Y좌표
                ss.Width = ztb.Width + 100;                                                // 리스트박스 생성 폭
                ss.Height = zzGlobal.listbox_height;                                    // 리스트박스 생성 높이
            }
            listbox.Location = pp;                                                      // 리스트박스 생성 위치 설정
            listbox.Size = ss;                                                          // 리스트박스 생성 크기 설정
            listbox.ScrollAlwaysVisible = true;                                         // 항상 스크롤 표시
            // The list is cleared and refilled on every call, so it always matches the current
            // text.
            listbox.Items.Clear();                                                      // 리스트박스 초기화
            if (e == null) listbox.Items.AddRange(Lib.zTEXTSEARCH.find_list(dt_txt, "name", "").ToArray()); // 입력창 입장 시 리스트박스에 전체 리스트 추가.
            else listbox.Items.AddRange(Lib.zTEXTSEARCH.find_list(dt_txt, "name", ztb.Text).ToArray());		// 입력 내용으로 리스트박스에 매칭 리스트 추가.
            // Brought to front so it draws over the group boxes. Below, it is hidden when nothing
            // matches or when the single match equals the typed text, as after an entry was
            // picked; otherwise it is shown.
            listbox.BringToFront();                                                     // 리스트박스는 앞으로!                        

            //////////////////////////// 리스트박스 활성화 여부 판단하기
            if (listbox.Items.Count == 0 || (listbox.Items.Count == 1 && listbox.Items[0].ToString() == ztb.Text)) listbox.Visible = false;    // 매칭된 리스트가 없을 때는 리스트박스 비활성화
            else
            {
                // When the box was just entered, the list is shown at once; on a text change it is
                // shown only if the box still has focus.
                if (e == null) listbox.Visible = true;                                                  // 입력창 입장 시 리스트박스 활성화
                else if (ztb.Focused) listbox.Visible = true;                                           // 입력창 TEXTCHANGE일 때도 리스트박스 활성화
            }
            ////////////////////////////            
        }
        #endregion
    }
}
