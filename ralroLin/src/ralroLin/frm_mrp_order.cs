/*
 * Shows the material-requirement rows of zzData.dt_mrp_order in an editable list, lets the user
 * enter order quantities and memos, and turns rows with a positive order quantity into purchase
 * orders in the database. When the form is first shown, frm_Shown computes each row's total, binds
 * the list, and runs zbt_update_Click to fill current stock and shortage from the reloaded
 * zzData.t_items. It also starts a one-shot timer that applies the caller's group-box caption.
 * Edits to the order quantity go through dlv_CellEditFinished, which keeps total_price in step. On
 * confirmation, update_order_list fills the shared dt_order_pkey, dt_order_list and dt_order_count
 * fields with one group per customer, and zbt_ok_Click then writes, for each group, one
 * t_order_purchase header plus its t_order_purchase_list lines inside a single transaction before
 * closing the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Drawing;
using Lib;

namespace ralroLin
{
public class frm_mrp_order : Form
{
    // ==================================== 필수 상속 변수 X ========================================
    private GroupBox gbox;
    /// <summary>
    /// Caption for the group box. It is copied onto gbox by the first timer tick after the form is
    /// shown, so a value set after construction but before that tick still appears.
    /// </summary>
    public string frm_gbox_txt = "";
    private Button bt_ok;
    // ==================================== 필수 상속 변수 X ========================================

    // ***** 자원 정의 *****
    private FastDataListView fdl;
    private Button bt_close;
    // ************************************
    // ***** 자원 선언 *****
    private Label lb1;
    // ************************************

    private Timer timer_reflash = new System.Windows.Forms.Timer();


    /// <summary>
    /// One table per order group, index-aligned with the rows of dt_order_pkey. It is filled by
    /// update_order_list and read by zbt_ok_Click.
    /// </summary>
    public DataTable[] dt_order_list;
    /// <summary>
    /// Per group: the customer pkey (empty for rows without a customer), the customer name and the
    /// row count. Null when no row qualifies for ordering.
    /// </summary>
    public DataTable dt_order_pkey; // 업체구분
    /// <summary>
    /// Number of groups, or -1 when update_order_list found none.
    /// </summary>
    public int dt_order_count;
   
    private Button bt_update;
    private System.ComponentModel.IContainer components = null;

    public frm_mrp_order()
    {
        InitializeComponent(); // std
        init_controls(); // std
        DoubleBuffered = true;
        // ***** 자원 선언
        zzDLV.dlv_mrp_order = fdl;
        // With a 1 ms interval, the tick fires as soon as the message loop runs after frm_Shown
        // starts the timer.
        timer_reflash.Interval = 1;
        timer_reflash.Tick +=new EventHandler(Timer_reflash_Tick);
        // ***** 자원 선언
    }

    public void init_controls() // std
    {   
    }


    private void frm_Shown(object sender, EventArgs e) // std
    {
        // Recomputes every row's total as order quantity times price before binding, using the
        // same formula as dlv_CellEditFinished, so displayed totals match what is saved.
        foreach (DataRow dr in zzData.dt_mrp_order.Rows) // 금액은 발주량 기준 (dlv_CellEditFinished 와 같이)
            dr["total_price"] = zX_TO_X.chipher(zX_TO_X.string_to_int32(dr["order_quantity"]) * zX_TO_X.string_to_double(dr["price"]), 2);
        fdl.DataSource= zzData.dt_mrp_order; // 자원 key 명 확인
        dlv_Init(fdl); // 자원 key 명 확인
        // Called with null arguments, which the handler does not use, so now_quantity and
        // lack_quantity are filled before the user sees the list.
        zbt_update_Click(null, null);
        Enter += new EventHandler(frm_Enter); // std
        timer_reflash.Start();
    }

    private void frm_Enter(object sender, EventArgs e) // std
    {       
    }

    private void Timer_reflash_Tick(object sender, EventArgs e)
    {
        gbox.Text = frm_gbox_txt;
        // Stopping on the first tick makes the caption copy happen once.
        timer_reflash.Stop();
    }

    // ******************** define button functions ********************
    private void zbt_ok_Click(object sender, EventArgs e)
    {
        if (bt_ok.Visible == false) return;
                
        bt_ok.Focus();
        // Nothing is written unless the user answers yes.
        if (zMSG.Question_YesNo("발주를 진행하시겠습니까?\n[구매관리]-[발주서]에서 확인이 가능합니다.", zzGlobal.sys_time()) == false) return;
        // 발주수량이 있는 값들만 가져오기 =============================
        update_order_list(true);

        // update_order_list sets this to null when no row with an item and a positive order
        // quantity remains, so there is nothing to order.
        if (dt_order_pkey == null) return;
        string[] order_pkey=new string[dt_order_count];
        string[] order_date=new string[dt_order_count];
        string[] order_content = new string[dt_order_count];
        double[] total_price = new double[dt_order_count];
        DataRow[] dr_view=new DataRow[dt_order_count];

        // This first pass prepares all per-group values before the transaction opens, so returning
        // here issues no INSERT.
        for (int a = 0; a < dt_order_count; a++)
        {
            order_pkey[a] = zzDB.Make_Sheet_Pkey_Server(DateTime.Now);
            order_date[a] = DateTime.Now.ToString("yyyy-MM-dd");
            // Summary text. A single item gives its name; more items give the first name in quotes
            // plus the count of the rest, e.g. three rows become 'A' 외 2건.
            if(dt_order_list[a].Rows.Count==1) order_content[a] = zX_TO_X.string_to_db(dt_order_list[a].Rows[0]["name"]);
            else order_content[a] = zX_TO_X.string_to_db("'"+dt_order_list[a].Rows[0]["name"].ToString()+"'") + " 외 " + (dt_order_list[a].Rows.Count-1) + "건";

            // An empty reply from Update_Sheet_Pkey ends the confirmation before any order row is
            // inserted.
            if (zzDB.Update_Sheet_Pkey(order_pkey[a]) == "") return;

            foreach (DataRow dr in dt_order_list[a].Rows) total_price[a] += zX_TO_X.string_to_double(dr["total_price"]);

            // A group whose customer pkey is empty, or is not found in zzData.dt_public_customers,
            // gets null here and is written with blank customer columns below.
            if (dt_order_pkey.Rows[a]["pkey"].ToString() == "") dr_view[a] = null;
            else
            {
                DataRow[] dr=zzData.dt_public_customers.Select(string.Format("pkey='{0}'", dt_order_pkey.Rows[a]["pkey"]));
                if (dr.Length == 0) dr_view[a] = null;
                else dr_view[a] = dr[0];
            }
        }

        // Every header and line INSERT for all groups runs between transaction and commit.
        zMARIADB.transaction(); // 쿼리 일괄처리 [1]
        for (int a = 0; a < dt_order_count; a++)
        {
            // Both branches write the same columns in the same order. They differ only in the nine
            // customers_* values: blank here, copied from the matched customer row in the else
            // branch.
            if (dr_view[a] == null)
            {
                zMARIADB.command = "INSERT INTO t_order_purchase VALUES (";
                zMARIADB.command += string.Format("'{0}',", order_pkey[a]);
                zMARIADB.command += string.Format("'{0}',", order_date[a]);
                zMARIADB.command += string.Format("'{0}',", order_content[a]);
                zMARIADB.command += string.Format("'{0}',", "mrp");
                zMARIADB.command += string.Format("'{0}',", ""); // org_name
                zMARIADB.command += string.Format("'{0}',", ""); // registration
                zMARIADB.command += string.Format("'{0}',", ""); // tel
                zMARIADB.command += string.Format("'{0}',", ""); // customers_pkey
                zMARIADB.command += string.Format("'{0}',", ""); // customers_org_name
                zMARIADB.command += string.Format("'{0}',", ""); // customers_registration
                zMARIADB.command += string.Format("'{0}',", ""); // customers_resident
                zMARIADB.command += string.Format("'{0}',", ""); // customers_tel
                zMARIADB.command += string.Format("'{0}',", ""); // customers_person_name
                zMARIADB.command += string.Format("'{0}',", ""); // customers_person_tel
                zMARIADB.command += string.Format("'{0}',", ""); // customers_person_email
                zMARIADB.command += string.Format("'{0}',", ""); // customers_address
                zMARIADB.command += string.Format("'{0}',", ""); // warehouse_pkey
                zMARIADB.command += string.Format("'{0}',", ""); // warehouse_name
                zMARIADB.command += string.Format("'{0}',", ""); // warehouse_tel
                zMARIADB.command += string.Format("'{0}',", ""); // warehouse_address
                // The header total is the sum of the group's line totals, passed through chipher
                // with 2 like the per-row totals.
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.chipher(total_price[a],2));
                // The next two values are false as text and an empty string, followed by the
                // ordering user's name and tel1.
                zMARIADB.command += string.Format("'{0}',", false.ToString());
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzGlobal.dr_user["name"]));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzGlobal.dr_user["tel1"]));  
                zMARIADB.command += string.Format("'{0}',", ""); // reception_person
                zMARIADB.command += string.Format("'{0}',", ""); // reception_person_tel
                zMARIADB.command += string.Format("'{0}',", ""); // approve_person
                zMARIADB.command += string.Format("'{0}',", ""); // approve_person_tel
                zMARIADB.command += string.Format("'{0}'", ""); // factory_pkey
                zMARIADB.command += ");";
                zMARIADB.cmd();
            }
            else
            {
                zMARIADB.command = "INSERT INTO t_order_purchase VALUES (";
                zMARIADB.command += string.Format("'{0}',", order_pkey[a]);
                zMARIADB.command += string.Format("'{0}',", order_date[a]);
                zMARIADB.command += string.Format("'{0}',", order_content[a]);
                zMARIADB.command += string.Format("'{0}',", "mrp");
                zMARIADB.command += string.Format("'{0}',", ""); // org_name
                zMARIADB.command += string.Format("'{0}',", ""); // registration
                zMARIADB.command += string.Format("'{0}',", ""); // tel
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["pkey"])); // customers_pkey
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["org_name"])); // customers_org_name
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["registration"])); // customers_registration
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["resident"])); // customers_resident
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["tel"])); // customers_tel
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["person_name"])); // customers_person_name
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["person_tel"])); // customers_person_tel
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["person_email"])); // customers_person_email
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dr_view[a]["address"])); // customers_address
                zMARIADB.command += string.Format("'{0}',", ""); // warehouse_pkey
                zMARIADB.command += string.Format("'{0}',", ""); // warehouse_name
                zMARIADB.command += string.Format("'{0}',", ""); // warehouse_tel
                zMARIADB.command += string.Format("'{0}',", ""); // warehouse_address
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.chipher(total_price[a],2));
                zMARIADB.command += string.Format("'{0}',", false.ToString());
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzGlobal.dr_user["name"]));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(zzGlobal.dr_user["tel1"]));  
                zMARIADB.command += string.Format("'{0}',", ""); // reception_person
                zMARIADB.command += string.Format("'{0}',", ""); // reception_person_tel
                zMARIADB.command += string.Format("'{0}',", ""); // approve_person
                zMARIADB.command += string.Format("'{0}',", ""); // approve_person_tel
                zMARIADB.command += string.Format("'{0}'", ""); // factory_pkey
                zMARIADB.command += ");";
                zMARIADB.cmd();
            }

            // Line rows hold NULL, the header's pkey, then a 1-based sequence number a2+1, so the
            // first item of each order is 1.
            for (int a2 = 0; a2 < dt_order_list[a].Rows.Count; a2++)
            {
                zMARIADB.command = "INSERT INTO t_order_purchase_list VALUES (NULL,";
                zMARIADB.command += string.Format("'{0}',", order_pkey[a]);
                zMARIADB.command += string.Format("{0},",(a2+1));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["items_pkey"]));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["name"]));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["standard"]));                
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["part_name"]));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["vender"]));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["unit"]));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["order_quantity"]));
                // An empty value is written between order_quantity and price.
                zMARIADB.command += string.Format("'{0}',", "");
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["price"]));
                zMARIADB.command += string.Format("'{0}',", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["total_price"]));
                zMARIADB.command += string.Format("'{0}'", zX_TO_X.string_to_db(dt_order_list[a].Rows[a2]["memo"]));
                zMARIADB.command += ");";
                zMARIADB.cmd();
            }
            
        }
        // The form closes only after commit has been called.
        zMARIADB.commit();// 쿼리 일괄처리 [2]
        Close();
        // 발주수량이 있는 값들만 가져오기 =============================
    }
    private void zbt_close_Click(object sender, EventArgs e)
    { // std (parameter 수정 가능)
    }
    
    /// <summary>
    /// Recomputes each row: now_quantity is stock clamped at 0, and lack_quantity is stock minus
    /// required quantity capped at 0, so only shortages are negative. For example, stock 5 and
    /// quantity 8 give 5 and -3; stock -2 and quantity 4 give 0 and -4; stock 10 and quantity 4
    /// give 10 and 0.
    /// </summary>
    private void zbt_update_Click(object sender, EventArgs e)
    {
        lb1.Text = string.Format("※ 현재 재고는 [{0}] 기준으로 다시 산출되었습니다.", zzGlobal.sys_time());

        // Refreshes zzData.t_items so the stock read below is current.
        zzDB.Load_Items();

        DataRow[] dr;
        int x = 0;
        int lack = 0;
        foreach (DataRow x1 in zzData.dt_mrp_order.Rows)
        {
            dr = zzData.t_items.Select(string.Format("pkey='{0}'", x1["items_pkey"]));
            // Rows whose items_pkey has no match in t_items keep their previous stock and shortage
            // values.
            if (dr.Length == 0) continue;
            x = zX_TO_X.string_to_int32(dr[0]["quantity"]);
            if (x < 0) x = 0;
            lack = x - zX_TO_X.string_to_int32(x1["quantity"]);
            if (lack > 0) lack = 0;

            x1["now_quantity"] = zX_TO_X.chipher(x);
            x1["lack_quantity"] = zX_TO_X.chipher(lack);
        }
    }
    // ******************** define db functions ********************

    // ******************** define Data_Load functions ********************
    // ******************** define dlv functions ********************
    public void dlv_Init(FastDataListView dlv) // std
    {
        // Nothing is configured when no DataSource is bound.
        if (dlv.DataSource == null) return;
        // The list is hidden during setup and shown again at the end.
        dlv.Visible = false;
        zDLV.dlv_Init(dlv);
        zDLV.dlv_Edit(dlv);
        // Columns are set by position, so these indexes follow the column order of
        // zzData.dt_mrp_order. Column 1 holds the row number drawn in dlv_FormatCell.
        zDLV.col_Init(dlv, 0, "", 0);
        zDLV.col_Init(dlv, 1, "", 25);
        // The overload taking only false is used for columns that get no header text or width.
        zDLV.col_Init(dlv, 2, false);
        zDLV.col_Init(dlv, 3, false);

        zDLV.col_Init(dlv, 4, "품목코드", 70);
        zDLV.col_Init(dlv, 5, "품목명", 300);
        zDLV.col_Init(dlv, 6, "규격", 150);
        zDLV.col_Init(dlv, 7, false);
        zDLV.col_Init(dlv, 8, "제조사", 120);
        zDLV.col_Init(dlv, 9, false);
        zDLV.col_Init(dlv, 10, "수량", 65);
        zDLV.col_Init(dlv, 11, false);
        zDLV.col_Init(dlv, 12, false);
        zDLV.col_Init(dlv, 13, "재고", 65);
        zDLV.col_Init(dlv, 14, "부족량", 85);
        // Only the 발주량 and 메모 columns get the two trailing true arguments. These are the same two
        // columns that dlv_FormatCell shades as input cells.
        zDLV.col_Init(dlv, 15, "발주량", 85, true,true);
        zDLV.col_Init(dlv, 16, "     메모", 300, true, true);
        dlv.AllColumns[16].HeaderTextAlign = HorizontalAlignment.Left;
        zDLV.col_Init(dlv, 17, false);
        zDLV.col_Init(dlv, 18, false);

        // Handlers are attached on each call, and frm_Shown calls dlv_Init once.
        dlv.FormatCell += new EventHandler<FormatCellEventArgs>(dlv_FormatCell);
        dlv.CellEditFinished += new CellEditEventHandler(dlv_CellEditFinished);
        // ***** dlv entire config *****
        dlv.RebuildColumns(); // ***** 자원 key 명 확인 *****
        //컬럼 초기화
        zDLV.dlv_Selected_Clear(dlv);
        dlv.Visible = true;
    }

    public static void dlv_FormatCell(object sender, FormatCellEventArgs e) // std
    {
        if (e.ColumnIndex == 1)
        {
            // Shows a 1-based row number, e.g. RowIndex 0 shows 1.
            e.SubItem.Text = (e.RowIndex + 1).ToString();
            e.SubItem.ForeColor = Color.DimGray;
        }
        else if (e.Column.Name.ToString().ToLower() == "name")
        {
            // The item name turns red when the row's lack_quantity is negative, meaning stock does
            // not cover the required quantity.
            if (zX_TO_X.string_to_int32(((DataRowView)e.Item.RowObject).Row["lack_quantity"]) < 0) e.SubItem.ForeColor = Color.Red;
        }
        else if (e.Column.Name.ToString() == "lack_quantity")
        {
            if(zX_TO_X.string_to_int32(e.SubItem.Text)<0) e.SubItem.ForeColor = Color.Red;
        }
        else if (e.Column.Name.ToString() == "order_quantity" || e.Column.Name.ToString() == "memo")
        {
            // Alternating backgrounds by row parity mark the two input columns.
            if (e.RowIndex % 2 == 0) e.SubItem.BackColor = zzGlobal.color_ztb_focus;
            else e.SubItem.BackColor = zzGlobal.color_ztb_focus1;
        }
    }

    private void dlv_CellEditFinished(object sender, CellEditEventArgs e)
    {
        // Only edits to order_quantity are processed here.
        if (e.Column.Name != "order_quantity") return;
        string value = ((DataRowView)e.RowObject).Row["idx"].ToString();
        // The row is found again in zzData.dt_mrp_order by its idx value; if nothing matches,
        // nothing is changed.
        DataRow[] dr = zzData.dt_mrp_order.Select(string.Format("idx='{0}'",value));
        int x = zX_TO_X.string_to_int32(e.NewValue);
        if (dr.Length==0) return;
        // Negative input becomes 0. For example, 3 at price 1500 stores order_quantity 3 and a
        // total of 4500 (after chipher with 2), while -2 stores 0 and a total of 0.
        if (x < 0) x = 0;
        dr[0]["order_quantity"]= zX_TO_X.chipher(x);
        dr[0]["total_price"] = zX_TO_X.chipher(x * zX_TO_X.string_to_double(dr[0]["price"]), 2);
    }
    // ******************** define dlv functions ********************

    // ******************** define extra functions ********************
    public void update_order_list(bool order_zero_remove)
    {
        // 발주수량이 없는 아이템 찾기
        DataTable dt = zDATATABLE.select(zzData.dt_mrp_order, "items_pkey<>''");
        DataTable dt2 = null;
        // Rebuilt on every call, with columns pkey, name and count.
        dt_order_pkey = new DataTable();
        dt_order_pkey.Columns.Add("pkey");
        dt_order_pkey.Columns.Add("name");
        dt_order_pkey.Columns.Add("count");
        DataRow[] dr;
        // 수량이 0또는 마이너스 인것들 삭제
        for (int a = 0; a < dt.Rows.Count; a++)
        {
            // Any order quantity that does not parse as above 0 is set to the text 0, so the
            // Select below can find it.
            if (zX_TO_X.string_to_int32(dt.Rows[a]["order_quantity"]) > 0) continue;
            dt.Rows[a]["order_quantity"] = "0";
        }
        // With true, those 0 rows are dropped; zbt_ok_Click passes true.
        if (order_zero_remove==true)
        {
            dr = dt.Select("order_quantity='0'");
            foreach (DataRow dr1 in dr) dt.Rows.Remove(dr1);
        }
        // Keeps the filtered rows, because the grouping below empties dt; dt_order_list is filled
        // from this copy.
        dt2 = dt.Copy();
        
        // 거래처 구분 없이 리스트 찾기
        dr = dt.Select("customers_pkey=''");
        // Rows without a customer form the first group, recorded with empty pkey and name.
        if (dr.Length > 0)
        {
            dt_order_pkey.Rows.Add("","",dr.Length);
            for (int a = 0; a < dr.Length; a++) dt.Rows.Remove(dr[a]);
        }            
        // 거래처 구분된 리스트들 찾기
            while (true)
            {
                // Each pass takes the customer of the first remaining row, records it with its row
                // count, and removes all its rows. Groups therefore follow first appearance, and
                // the loop ends once dt is empty.
                if (dt.Rows.Count == 0) break;
                dr = dt.Select(string.Format("customers_pkey='{0}'", dt.Rows[0]["customers_pkey"]));
                dt_order_pkey.Rows.Add(dt.Rows[0]["customers_pkey"], dt.Rows[0]["customers_name"], dr.Length);
                for (int a = 0; a < dr.Length; a++) dt.Rows.Remove(dr[a]);
            }

        // 발주수량이 없는 아이템 갯수 카운팅
        if (dt_order_pkey.Rows.Count == 0)
        {
            // No group means nothing qualifies; zbt_ok_Click tests dt_order_pkey for null.
            dt_order_list = null;
            dt_order_pkey = null;
            dt_order_count=-1;
        }
        else
        {
            dt_order_count = dt_order_pkey.Rows.Count;
            dt = dt2.Copy();

            dt_order_list = new DataTable[dt_order_count];
            for (int a = 0; a < dt_order_list.Length; a++)
            {
                // Clone gives an empty table with the same columns, and each group's rows are
                // copied in through ItemArray. The empty-pkey group matches customers_pkey=''.
                dt_order_list[a] = dt.Clone();
                dr = dt.Select(string.Format("customers_pkey='{0}'", dt_order_pkey.Rows[a][0]));
                foreach (DataRow dr2 in dr)
                {
                    dt_order_list[a].Rows.Add(dr2.ItemArray);
                }
            }
        }
    }
    // ******************** define extra functions ********************


    //+display:none~*/
    // ******************************************************************************************************************
    // * Panel Top - Left - Right - Body - Bottom
    // ******************************************************************************************************************
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer's component container when present, then runs the base Form
        // cleanup.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    //: ===============================================                                         * 이하 자동생성본 => TAB PANEL X
    //: <summary>                                                                              * 이하 자동생성본 => TAB PANEL X
    //: Required method for Designer support - do not modify                                   * 이하 자동생성본 => TAB PANEL X
    //: the contents of this method with the code editor.                                      * 이하 자동생성본 => TAB PANEL X
    //: </summary>                                                                             * 이하 자동생성본 => TAB PANEL X
    private void InitializeComponent()                                                                                      //* 이하 자동생성본 => TAB PANEL X
    {                                                                                                                       //* 이하 자동생성본 => TAB PANEL X
        gbox = new System.Windows.Forms.GroupBox();
        fdl = new BrightIdeasSoftware.FastDataListView();
        bt_ok = new System.Windows.Forms.Button();
        bt_close = new System.Windows.Forms.Button();
        lb1 = new System.Windows.Forms.Label();
        bt_update = new System.Windows.Forms.Button();
        gbox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)fdl).BeginInit();
        SuspendLayout();
        // 
        // gbox
        // 
        gbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        gbox.Controls.Add(fdl);
        gbox.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
        gbox.ForeColor = System.Drawing.Color.MidnightBlue;
        gbox.Location = new System.Drawing.Point(7, 5);
        gbox.Name = "gbox";
        gbox.Size = new System.Drawing.Size(1271, 916);
        gbox.TabIndex = 0;
        gbox.TabStop = false;
        // 
        // fdl
        // 
        fdl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        fdl.CellEditUseWholeCell = false;
        fdl.DataSource = null;
        fdl.Font = new System.Drawing.Font("맑은 고딕", 11F);
        fdl.HideSelection = false;
        fdl.Location = new System.Drawing.Point(10, 25);
        fdl.Margin = new System.Windows.Forms.Padding(1);
        fdl.Name = "fdl";
        fdl.ShowGroups = false;
        fdl.Size = new System.Drawing.Size(1251, 881);
        
        fdl.TabIndex = 0;
        fdl.UseCompatibleStateImageBehavior = false;
        fdl.View = System.Windows.Forms.View.Details;
        fdl.VirtualMode = true;
        // 
        // bt_ok
        // 
        bt_ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
        bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
        bt_ok.Location = new System.Drawing.Point(1198, 925);
        bt_ok.Margin = new System.Windows.Forms.Padding(1);
        bt_ok.Name = "bt_ok";
        bt_ok.Size = new System.Drawing.Size(80, 29);
        
        bt_ok.TabIndex = 4;
        bt_ok.Text = "발주완료";
        bt_ok.UseVisualStyleBackColor = true;
        bt_ok.Click += new System.EventHandler(zbt_ok_Click);
        // 
        // bt_close
        // 
        bt_close.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
        bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
        bt_close.Location = new System.Drawing.Point(704, 925);
        bt_close.Margin = new System.Windows.Forms.Padding(1);
        bt_close.Name = "bt_close";
        bt_close.Size = new System.Drawing.Size(80, 29);
        
        bt_close.TabIndex = 2;
        bt_close.Text = "닫기";
        bt_close.UseVisualStyleBackColor = true;
        bt_close.Visible = false;
        bt_close.Click += new System.EventHandler(zbt_close_Click);
        // 
        // lb1
        // 
        lb1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        lb1.AutoSize = true;
        lb1.Font = new System.Drawing.Font("맑은 고딕", 9F);
        lb1.ForeColor = System.Drawing.Color.Red;
        lb1.Location = new System.Drawing.Point(91, 932);
        lb1.Name = "lb1";
        lb1.Size = new System.Drawing.Size(21, 15);
        
        lb1.TabIndex = 1;
        lb1.Text = "※ ";
        // 
        // bt_update
        // 
        bt_update.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        bt_update.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
        bt_update.ForeColor = System.Drawing.Color.MidnightBlue;
        bt_update.Location = new System.Drawing.Point(7, 925);
        bt_update.Margin = new System.Windows.Forms.Padding(1);
        bt_update.Name = "bt_update";
        bt_update.Size = new System.Drawing.Size(80, 29);
        
        bt_update.TabIndex = 3;
        bt_update.Text = "업데이트";
        bt_update.UseVisualStyleBackColor = true;
        bt_update.Click += new System.EventHandler(zbt_update_Click);
        // 
        // frm_mrp_order
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        ClientSize = new System.Drawing.Size(1285, 961);
        Controls.Add(lb1);
        Controls.Add(bt_close);
        Controls.Add(bt_update);
        Controls.Add(bt_ok);
        Controls.Add(gbox);
        MinimizeBox = false;
        Name = "frm_mrp_order";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "[소요량산출] 자재발주";
        Shown += new System.EventHandler(frm_Shown);
        gbox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)fdl).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }                                                                                                                       //* 이하 자동생성본 => TAB PANEL X
}
//--display:none~*/
}
