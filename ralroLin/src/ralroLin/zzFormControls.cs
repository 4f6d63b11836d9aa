/*
 * Holds one static reference per form type in a single program-wide place, so any code can reach a
 * form instance through zzFormControls without passing it around. Each field starts out null and
 * stays null until some code assigns it, so readers should check before use.
 */
namespace ralroLin
{
    public static class zzFormControls
    {
        public static frmMain form_main;
        public static frm_customers form_customers;
        public static frm_staff form_staff;
        public static frm_items form_items;
        public static frm_storage form_storage;
        public static frm_warehouseing form_warehousing;
        public static frm_warehousing_safe form_warehousing_safe;
        public static frm_warehousing_detail form_warehousing_detail;
        public static frm_estimate form_estimate;
        public static frm_invoice form_invoice;
        public static frm_sale_analyze form_sale_analyze;
        public static frm_order_purchase form_order_purchase;
        public static frm_order_input form_order_input;
        public static frm_order_analyze form_order_analyze;
        public static frm_bom form_bom;
        public static frm_mrp form_mrp;
        public static frm_made form_made;
        public static frm_serial form_serial;
        public static frm_as form_as;
        /// <summary>
        /// form_sub_list and form_sub_pkey have no matching fields in zzTabControls.
        /// </summary>
        public static frm_sub_list form_sub_list;
        public static frm_sub_pkey form_sub_pkey;
    }
}
