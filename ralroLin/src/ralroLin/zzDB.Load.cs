/*
 * Loaders for the document, production and analysis screens, each filling zzData tables from the
 * database. Most first reload the shared masters through load_masters so edits made on other
 * screens show up, then read a screen's header and line tables, then create its working tables.
 * Each working table (dt_*) is built only while it is still null, so later loads keep it and
 * whatever the screen put in it. A working table cloned from a line table stays null when that
 * line read failed. Line tables are sorted by document key and then idx, so a document's lines are
 * adjacent and in order.
 */
using System;
using System.Data;

using Lib;

namespace ralroLin
{
    /// <summary>
    /// Loaders of the document and analysis screens. Each also reloads the shared masters
    /// (items, categories, customers, document numbers), and creates the screen's working
    /// tables (dt_*_list) when they do not exist yet, as empty clones of the loaded line tables.
    /// </summary>
    static public partial class zzDB
    {
        // 문서번호 'yyyy/MM/dd-n' 최신순
        const string order_pkey = " ORDER BY SUBSTRING_INDEX(pkey,'-',1) DESC, CAST(SUBSTRING_INDEX(pkey,'-',-1) AS UNSIGNED) DESC";

        // 견적/거래명세서/발주 머리 30열 중 목록에 안 나오는 나머지
        const string head_customers = "customers_pkey,customers_registration,customers_resident,customers_tel,person_name,person_tel,customers_email,customers_address," +
                                      "expiration_period,payment_terms,delivery_place";

        #region 견적서
        // 목록: 문서번호, (일자), 내용, 상호명, 총액, (담당자), (비고), 메모
        static void load_estimate_tables()
        {
            // Column order follows the estimate list: two blank UI columns, then the listed
            // columns, then head_customers and the rest, so a screen can address columns by
            // position.
            zzData.t_estimate = read("SELECT '','',pkey,pkey_date,name,customers_name,price,user_name,memo,txt,pkey_status,start_date,end_date,deadline_date," +
                                     head_customers + ",price_mode,user_tel,completion_date,warehousing_date,tax_date,payment_date,total_quantity FROM t_estimate" + order_pkey + ";");
            // t_estimate_list.* keeps every column of the line table behind the two blank UI
            // columns.
            zzData.t_estimate_list = read("SELECT '','',t_estimate_list.* FROM t_estimate_list ORDER BY pkey, idx;");
        }

        /// <summary>
        /// Call before the estimate screen fills its grids; masters come first so item and customer
        /// lookups are current.
        /// </summary>
        static public void Load_Estimate()
        {
            load_masters();
            load_estimate_tables();
            // Clone copies only the columns, so dt_estimate_list starts empty with the line
            // table's schema; once created it is not replaced by later loads.
            if (zzData.dt_estimate_list == null && zzData.t_estimate_list != null) zzData.dt_estimate_list = zzData.t_estimate_list.Clone();
        }
        #endregion

        #region 거래명세서
        // 목록: 문서번호, (납기일), 내용, 상호명, 총액, 세금계산서, 입금완료일, (일자), (담당자), 메모
        static void load_invoice_tables()
        {
            // Same pattern as the estimate header, but the invoice list shows deadline, tax and
            // payment dates early, and doc_mode takes the place of pkey_status.
            zzData.t_invoice = read("SELECT '','',pkey,deadline_date,name,customers_name,price,tax_date,payment_date,pkey_date,user_name,txt,doc_mode,start_date,end_date," +
                                    head_customers + ",memo,price_mode,user_tel,completion_date,warehousing_date,total_quantity FROM t_invoice" + order_pkey + ";");
            zzData.t_invoice_list = read("SELECT '','',t_invoice_list.* FROM t_invoice_list ORDER BY pkey, idx;");
        }

        // 일련번호 화면의 조회와 같은 열 순서 + part_name, sheet (frm_serial 은 마지막 조회 결과를 Clone 함)
        static void load_serial_table()
        {
            // The order is items_pkey, then serial, so one item's serials are grouped together.
            zzData.t_serial = read("SELECT '','',pkey_date,items_pkey,name,standard,vender,temp1,temp2,temp3,serial,serial_code,serial_date,serial_num,barcode," +
                                   "input_date,output_date,memo,input_sheet_mode,input_sheet,input_sheet_date,output_sheet_mode,output_sheet,output_sheet_date,part_name,sheet " +
                                   "FROM t_serial ORDER BY items_pkey, serial;");
        }

        // 출고 일련번호 목록(fdl2, fdl3)의 열: '', '', '', serial, items_pkey, name, standard, part_name, vender
        static DataTable invoice_serial_table()
        {
            // All nine columns are untyped strings; the three leading Column names line up with
            // the blank UI columns in the grids.
            DataTable dt = new DataTable();
            foreach (string c in new[] { "Column1", "Column2", "Column3", "serial", "items_pkey", "name", "standard", "part_name", "vender" }) dt.Columns.Add(c);
            return dt;
        }

        /// <summary>
        /// The invoice screen also needs current estimates and serial numbers, so it loads both
        /// alongside the invoice tables.
        /// </summary>
        static public void Load_Invoice()
        {
            load_masters();
            // Reloads t_estimate and t_estimate_list on every invoice load, not only on the
            // estimate screen.
            load_estimate_tables();
            load_invoice_tables();
            load_serial_table();
            if (zzData.dt_invoice_list == null && zzData.t_invoice_list != null) zzData.dt_invoice_list = zzData.t_invoice_list.Clone();
            // The two serial working tables are built locally rather than cloned from a read, so
            // they exist even when the database reads fail; each is a separate table instance.
            if (zzData.dt_invoice_serial_temp == null) zzData.dt_invoice_serial_temp = invoice_serial_table();
            if (zzData.dt_invoice_serial_list == null) zzData.dt_invoice_serial_list = invoice_serial_table();
        }
        #endregion

        #region 발주서, 입고
        // 목록: 문서번호, (납기일), 내용, 상호명, 총액, 세금계산서, 출금완료일, (일자), 메모
        static public void Load_Order_Purchase()
        {
            load_masters();
            // Unlike the estimate and invoice heads, user_name comes after price_mode here,
            // outside the listed columns.
            zzData.t_order_purchase = read("SELECT '','',pkey,deadline_date,name,customers_name,price,tax_date,payment_date,pkey_date,txt,doc_mode,start_date,end_date," +
                                           head_customers + ",memo,price_mode,user_name,user_tel,completion_date,warehousing_date,total_quantity FROM t_order_purchase" + order_pkey + ";");
            zzData.t_order_purchase_list = read("SELECT '','',t_order_purchase_list.* FROM t_order_purchase_list ORDER BY pkey, idx;");
            // A failed line read ends the load here, leaving both working tables null rather than
            // cloning from nothing.
            if (zzData.t_order_purchase_list == null) return;
            if (zzData.dt_order_purchase_list == null) zzData.dt_order_purchase_list = zzData.t_order_purchase_list.Clone();
            // The warehousing-input working table shares the order line schema, being a second
            // clone of the same table.
            if (zzData.dt_order_input_list == null) zzData.dt_order_input_list = zzData.t_order_purchase_list.Clone();
        }
        #endregion

        #region 매출/매입 분석
        /// <summary>
        /// This loads only customers and items, not load_masters, so neither the item categories
        /// nor the document numbers are refreshed here.
        /// </summary>
        static public void Load_Sale_Analyze()
        {
            Load_Customers();
            Load_Items();
            // SELECT * without the blank UI columns, so t_warehousing keeps the database column
            // order exactly.
            zzData.t_warehousing = read("SELECT * FROM t_warehousing ORDER BY pkey;");
        }
        #endregion

        #region BOM, 소요량, 생산
        static void load_bom_table()
        {
            // Ordered by bom_pkey, then idx, so a BOM's component lines are adjacent and in order.
            zzData.t_bom = read("SELECT '','',t_bom.* FROM t_bom ORDER BY bom_pkey, idx;");
        }

        /// <summary>
        /// The BOM screen needs items and their categories but not customers or document numbers,
        /// so it skips load_masters.
        /// </summary>
        static public void Load_BOM()
        {
            Load_Items();
            Load_Pkey_List("items");
            load_bom_table();
            // The BOM working table is an empty clone of t_bom, created only when the read
            // succeeded.
            if (zzData.dt_bom_list == null && zzData.t_bom != null) zzData.dt_bom_list = zzData.t_bom.Clone();
        }

        // 목록: 문서번호, (일자), (상태), (시작일), 내용, (금액), (담당자), 메모, (완료일), (특이사항)
        static public void Load_MRP()
        {
            // MRP needs the BOM rows to expand requirements, so t_bom is reloaded along with the
            // masters.
            load_masters();
            load_bom_table();
            zzData.t_mrp = read("SELECT '','',pkey,pkey_date,pkey_status,start_date,name,price,user_name,memo,completion_date,txt FROM t_mrp" + order_pkey + ";");
            // The three MRP line tables are keyed by mrp_pkey rather than pkey, each sorted by idx
            // within a document.
            zzData.t_mrp_list = read("SELECT '','',t_mrp_list.* FROM t_mrp_list ORDER BY mrp_pkey, idx;");
            zzData.t_mrp_sub = read("SELECT '','',t_mrp_sub.* FROM t_mrp_sub ORDER BY mrp_pkey, idx;");
            zzData.t_mrp_detail = read("SELECT '','',t_mrp_detail.* FROM t_mrp_detail ORDER BY mrp_pkey, idx;");
            // Each of the three working tables is cloned independently, so one failed read leaves
            // only its own working table null.
            if (zzData.dt_mrp_list == null && zzData.t_mrp_list != null) zzData.dt_mrp_list = zzData.t_mrp_list.Clone();
            if (zzData.dt_mrp_sub == null && zzData.t_mrp_sub != null) zzData.dt_mrp_sub = zzData.t_mrp_sub.Clone();
            if (zzData.dt_mrp_detail == null && zzData.t_mrp_detail != null) zzData.dt_mrp_detail = zzData.t_mrp_detail.Clone();
        }

        // 목록: 문서번호, (일자), (시작일), 내용, 완료일, (상태), (담당자), 메모, (금액), (특이사항), (일련번호 자동)
        static public void Load_Made()
        {
            load_masters();
            load_bom_table();
            // auto_serial is read as the last column of the production head.
            zzData.t_made = read("SELECT '','',pkey,pkey_date,start_date,name,completion_date,pkey_status,user_name,memo,price,txt,auto_serial FROM t_made" + order_pkey + ";");
            zzData.t_made_list = read("SELECT '','',t_made_list.* FROM t_made_list ORDER BY made_pkey, idx;");
            zzData.t_made_detail = read("SELECT '','',t_made_detail.* FROM t_made_detail ORDER BY made_pkey, idx;");
            if (zzData.dt_made_list == null && zzData.t_made_list != null) zzData.dt_made_list = zzData.t_made_list.Clone();
            if (zzData.dt_made_detail == null && zzData.t_made_detail != null) zzData.dt_made_detail = zzData.t_made_detail.Clone();
            // WHERE 0 returns no rows but keeps t_mrp_list's columns, giving the same empty schema
            // Load_MRP would clone without loading MRP data; it is skipped if the MRP screen
            // already created dt_mrp_list.
            if (zzData.dt_mrp_list == null) zzData.dt_mrp_list = read("SELECT '','',t_mrp_list.* FROM t_mrp_list WHERE 0;");
        }
        #endregion

        #region 일련번호
        static public void Load_Serial()
        {
            Load_Items();
            Load_Pkey_List("items");
            // Lookup list of every serial, with the serial renamed to name so it fits the same
            // name-based lists as the items and customers.
            zzData.dt_public_serial = read("SELECT items_pkey, serial AS name FROM t_serial ORDER BY serial;");
            // Built locally with the fixed column layout of serial_list_table, not from a read.
            if (zzData.dt_serial_list == null) zzData.dt_serial_list = serial_list_table();
            // t_serial is read last, after the item tables it is looked up against.
            load_serial_table();
        }
        #endregion

        #region A/S
        // 목록: (문서번호), 접수일자, 수리완료일, 출고완료일, 품목코드, 품목명, 규격, ..., 일련번호, 접수내용, (거래처코드), 상호명, ..., 담당자, 담당자 연락처, 나머지
        static public void Load_AS()
        {
            load_masters();
            // The A/S head has its own layout: person_email and person_address take the place of
            // customers_email and address, and the `user` column is quoted with backticks.
            zzData.t_as = read("SELECT '','',pkey,pkey_date,repair_date,output_date,items_pkey,name,standard,part_name,vender,barcode,prod_input,prod_output," +
                               "serial,repair_name,customers_pkey,customers_name,customers_registration,customers_resident,customers_tel,person_name,person_tel," +
                               "person_email,person_address,repair_txt,`user`,user_tel,vat,price,chk_warehousing,memo FROM t_as" + order_pkey + ";");
            zzData.t_as_list = read("SELECT '','',t_as_list.* FROM t_as_list ORDER BY pkey, idx;");
            // A/S also loads the invoice tables, though not the estimate tables that Load_Invoice
            // adds.
            load_invoice_tables();
            load_serial_table();
            // Same serial lookup as Load_Serial, refreshed on each A/S load.
            zzData.dt_public_serial = read("SELECT items_pkey, serial AS name FROM t_serial ORDER BY serial;");
            // Like the others, the working A/S line table is created once as an empty clone and
            // then kept.
            if (zzData.dt_as_list == null && zzData.t_as_list != null) zzData.dt_as_list = zzData.t_as_list.Clone();
        }
        #endregion
    }
}
