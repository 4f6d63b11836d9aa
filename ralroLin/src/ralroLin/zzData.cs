/*
 * Holds the program's shared data as public static fields: single DataTable fields, DataTable
 * arrays and TabPage arrays, grouped into regions by business area. The class has no methods or
 * constructors, so it only stores references, and any code reading a field sees whatever other
 * code last assigned to it. Every field except dt_storage_count starts out null, so arrays must be
 * created and sized before any element is read or written. Being static, each field exists once
 * for the whole application domain and is shared by every form that touches it.
 */
using System.Data;

using System.Windows.Forms;

namespace ralroLin
{
    public class zzData
    {
        /// <summary>
        /// These are fields rather than properties, so any caller can replace a table wholesale;
        /// code still holding an earlier reference keeps seeing the earlier table.
        /// </summary>
        public static DataTable dt_tabcontrol_list;    
        public static DataTable dt_pkey_info;
        public static DataTable dt_update_table;
        /// <summary>
        /// Kept as a separate field from dt_update_table, so assigning one never changes the other;
        /// holding both lets a caller keep an earlier table beside a current one.
        /// </summary>
        public static DataTable dt_update_table_old;

        public static DataTable dt_company_group;
        public static DataTable dt_company_type;

        #region 기초 테이블
        /// <summary>
        /// The t_ fields in these regions are single tables, unlike the dt_ arrays further down,
        /// which can hold one table per slot.
        /// </summary>
        public static DataTable t_customers;
        public static DataTable t_staff;
        public static DataTable t_items;
        public static DataTable t_items_pkey;
        public static DataTable t_my_company;
        public static DataTable t_storage_pkey;
        #endregion

        #region 입고 테이블
        public static DataTable t_warehousing;
        public static DataTable t_warehousing_safe;
        public static DataTable t_warehousing_none_group;
        #endregion

        #region 출고 테이블
        public static DataTable t_invoice;
        public static DataTable t_invoice_list;
        #endregion

        #region 수주 테이블
        public static DataTable t_estimate;
        public static DataTable t_estimate_list;
        #endregion

        #region 발주 테이블
        public static DataTable t_order_purchase;
        public static DataTable t_order_purchase_list;
        #endregion

        #region 생산 테이블
        public static DataTable t_bom;        
        public static DataTable t_mrp;
        public static DataTable t_mrp_items;
        public static DataTable t_mrp_list;
        public static DataTable t_mrp_sub;
        public static DataTable t_mrp_detail;

        public static DataTable t_made;
        public static DataTable t_made_items;
        public static DataTable t_made_list;
        public static DataTable t_made_detail;
        #endregion

        #region 자재 테이블
        public static DataTable t_serial;
        #endregion

        #region A/S 테이블
        public static DataTable t_as;
        public static DataTable t_as_list;
        #endregion

        #region 기초 데이터 테이블
        /// <summary>
        /// Array fields are declared null with no length; an index is only valid once an array of
        /// sufficient size has been assigned, otherwise indexing throws.
        /// </summary>
        public static DataTable[] dt_customers;
        /// <summary>
        /// Declared beside dt_customers with a matching suffix, but nothing in this class keeps the
        /// two arrays the same length or in the same index order.
        /// </summary>
        public static TabPage[] tab_customers;

        public static DataTable[] dt_staff;
        public static TabPage[] tab_staff;
        public static DataTable dt_staff_work_type;
        public static DataTable dt_staff_department;
        public static DataTable dt_staff_position;

        public static DataTable[] dt_items;
        public static TabPage[] tab_items;
        public static DataTable dt_items_pkey;
        public static DataTable dt_items_pkey_dlv;
        public static DataTable dt_items_pkey_all;
        public static DataTable dt_items_unit;
        public static DataTable dt_items_vender;

        /// <summary>
        /// The only field given an explicit initial value; it is an int independent of the
        /// dt_storage array, so it and that array's Length can differ unless callers keep them in
        /// step.
        /// </summary>
        public static int dt_storage_count = 0;
        public static DataTable[] dt_storage;
        public static TabPage[] tab_storage;
        public static DataTable dt_storage_pkey;
        public static DataTable dt_storage_pkey_dlv;
        public static DataTable dt_storage_pkey_all;

        public static DataTable dt_my_company_type;
        #endregion

        #region 입고 관리 데이터 테이블
        /// <summary>
        /// This region pairs three DataTable arrays with three TabPage arrays; each array is its
        /// own reference, so resizing or replacing one leaves the others unchanged.
        /// </summary>
        public static DataTable[] dt_warehousing;
        public static TabPage[] tab_warehousing;
        public static DataTable[] dt_warehousing_safe;
        public static TabPage[] tab_warehousing_safe;
        public static DataTable[] dt_warehousing_detail;
        public static TabPage[] tab_warehousing_detail;
        #endregion

        #region 견적 관리 데이터 테이블
        /// <summary>
        /// Item arrays sit next to their header arrays, but the shared prefix in their names is the
        /// only relation this class states between them.
        /// </summary>
        public static DataTable[] dt_estimate;
        public static DataTable[] dt_estimate_items;
        public static TabPage[] tab_estimate;
        public static TabPage[] tab_estimate_items;
        public static DataTable dt_estimate_list;
        #endregion

        #region 출고 관리 데이터 테이블
        public static DataTable[] dt_invoice;
        public static DataTable[] dt_invoice_items;
        public static TabPage[] tab_invoice;
        public static TabPage[] tab_invoice_items;
        public static DataTable dt_invoice_list;
        public static DataTable dt_invoice_serial_temp;
        public static DataTable dt_invoice_serial_list;
        #endregion

        #region 수주 분석 테이블
        public static DataTable[] dt_sale_analyze;
        public static TabPage[] tab_sale_analyze;
        #endregion

        #region 발주 관리 데이터 테이블
        public static DataTable[] dt_order_purchase;
        public static DataTable[] dt_order_purchase_items;
        public static TabPage[] tab_order_purchase;
        public static TabPage[] tab_order_purchase_items;
        public static DataTable dt_order_purchase_list;
        #endregion

        #region 수입 관리 데이터 테이블
        public static DataTable[] dt_order_input;
        public static DataTable[] dt_order_input_items;
        public static TabPage[] tab_order_input;
        public static TabPage[] tab_order_input_items;
        public static DataTable dt_order_input_list;
        #endregion

        #region 발주 분석 테이블
        public static DataTable[] dt_order_analyze;
        public static TabPage[] tab_order_analyze;
        #endregion

        #region 생산 관리 데이터 테이블
        public static DataTable[] dt_bom;
        public static TabPage[] tab_bom;
        public static DataTable dt_bom_list;

        public static DataTable[] dt_mrp;
        public static DataTable[] dt_mrp_items;
        public static TabPage[] tab_mrp;
        public static TabPage[] tab_mrp_items;
        public static DataTable dt_mrp_list;
        public static DataTable dt_mrp_sub;
        public static DataTable dt_mrp_detail;
        public static DataTable dt_mrp_order;

        public static DataTable[] dt_made;
        public static DataTable[] dt_made_items;
        public static TabPage[] tab_made;
        public static TabPage[] tab_made_items;
        public static DataTable dt_made_list;
        public static DataTable dt_made_detail;
        #endregion 

        #region 재고 관리 데이터 테이블
        public static DataTable[] dt_serial;
        public static TabPage[] tab_serial;
        public static DataTable dt_serial_list;
        #endregion

        #region A/S 관리 데이터 테이블
        public static DataTable[] dt_as;
        public static TabPage[] tab_as;
        public static DataTable dt_as_list;
        #endregion

        #region msg_open_sheet
        /// <summary>
        /// A single shared table rather than an array, so only one table is held at a time for the
        /// whole program.
        /// </summary>
        public static DataTable dt_sheet_pkey;
        #endregion

        #region 공공데이터
        public static DataTable dt_public_customers;
        public static DataTable dt_public_customers_buyer;
        public static DataTable dt_public_customers_seller;
        public static DataTable dt_public_items;
        public static DataTable dt_public_serial;
        #endregion
    }
}
