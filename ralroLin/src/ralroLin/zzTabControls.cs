/*
 * Keeps static, program-wide references to tab-related controls so code anywhere can find a
 * screen's controls by field name. Every manina_tab_ field, typed as the Manina Tab, has a
 * TabControl field with the same suffix. The fields are plain static references: they begin null
 * and change only when other code assigns them. The naming mirrors zzFormControls, and the
 * manina_tab_ and tabControl_ prefixes pick the control kind.
 */
using Manina.Windows.Forms;
using TabControl = System.Windows.Forms.TabControl;

namespace ralroLin
{
    public static class zzTabControls
    {
        public static Tab manina_tab_customers;
        public static Tab manina_tab_staff;
        public static Tab manina_tab_items;
        public static Tab manina_tab_storage;
        public static Tab manina_tab_warehousing;
        public static Tab manina_tab_warehousing_safe;
        public static Tab manina_tab_warehousing_detail;
        public static Tab manina_tab_estimate;
        public static Tab manina_tab_invoice;
        public static Tab manina_tab_sale_analyze;
        public static Tab manina_tab_order_purchase;
        public static Tab manina_tab_order_input;
        public static Tab manina_tab_order_analyze;
        public static Tab manina_tab_bom;
        public static Tab manina_tab_mrp;
        public static Tab manina_tab_made;
        public static Tab manina_tab_serial;
        public static Tab manina_tab_as;
        public static TabControl tabControl_customers;
        public static TabControl tabControl_staff;
        public static TabControl tabControl_items;
        public static TabControl tabControl_storage;
        /// <summary>
        /// tabControl_company is the only TabControl field without a matching manina_tab_ field.
        /// </summary>
        public static TabControl tabControl_company;
        public static TabControl tabControl_warehousing;
        public static TabControl tabControl_warehousing_safe;
        public static TabControl tabControl_warehousing_detail;
        public static TabControl tabControl_estimate;
        public static TabControl tabControl_invoice;
        public static TabControl tabControl_sale_analyze;
        public static TabControl tabControl_order_purchase;
        public static TabControl tabControl_order_input;
        public static TabControl tabControl_order_analyze;
        public static TabControl tabControl_bom;
        public static TabControl tabControl_mrp;
        public static TabControl tabControl_made;
        public static TabControl tabControl_serial;
        public static TabControl tabControl_as;
    }
}
