/*
 * Holds shared, application-wide references to FastDataListView controls, grouped by business
 * area, plus one string buffer, so that any form or helper can reach a list view without passing
 * it around. Nothing here creates or assigns the views, so every field is null until some other
 * code stores a control in it, and readers must check for null before use.
 */
using System.Windows.Forms;


using BrightIdeasSoftware;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace ralroLin
{
    static public class zzDLV
    {
        /// <summary>
        /// Array fields hold several views of one kind, each slot a separate control; the array
        /// itself must be allocated before any slot is set.
        /// </summary>
        static public FastDataListView[] dlv_customers;
        static public FastDataListView[] dlv_staff;
        
        static public FastDataListView[] dlv_items;
        static public FastDataListView[] dlv_warehousing;
        static public FastDataListView[] dlv_warehousing_safe;
        static public FastDataListView[] dlv_warehousing_detail;

        static public FastDataListView[] dlv_estimate;
        static public FastDataListView[] dlv_estimate_items;
        /// <summary>
        /// Single-view fields, unlike the arrays, refer to exactly one control.
        /// </summary>
        static public FastDataListView dlv_estimate_list;

        static public FastDataListView[] dlv_invoice;
        static public FastDataListView[] dlv_invoice_items;
        static public FastDataListView dlv_invoice_list;
        static public FastDataListView dlv_invoice_serial_temp;
        static public FastDataListView dlv_invoice_serial_list;

        static public FastDataListView[] dlv_sale_analyze;

        static public FastDataListView[] dlv_order_purchase;
        static public FastDataListView[] dlv_order_purchase_items;
        static public FastDataListView dlv_order_purchase_list;


        static public FastDataListView[] dlv_order_input;
        static public FastDataListView[] dlv_order_input_items;
        static public FastDataListView dlv_order_input_list;

        static public FastDataListView[] dlv_order_analyze;

        static public FastDataListView[] dlv_bom;

        static public FastDataListView[] dlv_mrp;
        static public FastDataListView[] dlv_mrp_items;
        static public FastDataListView dlv_mrp_list;
        static public FastDataListView dlv_mrp_sub;
        static public FastDataListView dlv_mrp_detail;
        static public FastDataListView dlv_mrp_order;

        static public FastDataListView[] dlv_made;
        static public FastDataListView[] dlv_made_items;
        static public FastDataListView dlv_made_list;
        static public FastDataListView dlv_made_detail;

        static public FastDataListView[] dlv_serial;
        static public FastDataListView dlv_serial_list;

        static public FastDataListView[] dlv_as;
        static public FastDataListView dlv_as_list;

        /// <summary>
        /// Starts as an empty string rather than null, so it can be read or concatenated before
        /// anything is stored.
        /// </summary>
        static public string clip_txt = "";

    }
}
