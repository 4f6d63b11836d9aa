/*
 * Loads an Excel sheet into a preview grid and, on save, writes each row into t_items inside one
 * transaction. The Shown handler fills dt_excel, whose column order must match both the grid
 * headers and the names the save handler reads back. Saving adds unseen category names to
 * t_items_pkey, looks up the supplier code by name, then replaces the item by its code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Lib;

using BrightIdeasSoftware;

using OfficeOpenXml;

namespace ralroLin
{
    /// <summary>
    /// [품목관리]-[불러오기]: 품목 내보내기의 '기초품목' 시트(품목코드 A ~ 특이사항 Q)를 보여 주고, 저장하면 t_items 에
    /// 넣는다 (같은 품목코드는 덮어씀). 구매처는 상호명으로 업체코드를 찾고, 없는 구분은 t_items_pkey 에 추가한다.
    /// </summary>
    public partial class frm_items_excel : Form
    {
        public string path { get; set; }

        /// <summary>
        /// These are the field names for sheet columns A to Q in order. They become dt_excel
        /// columns 2 to 18 and must stay aligned with the header array and the REPLACE parameters.
        /// </summary>
        static readonly string[] columns = { "pkey", "pkey_name", "name", "standard", "part_name", "vender", "purchase_name", "unit", "quantity", "purchase",
                                             "sales", "safe_amount", "storage_name", "storage_position", "storage_number", "memo", "txt" };

        DataTable dt_excel = new DataTable();

        public frm_items_excel()
        {
            InitializeComponent();
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            zEXCEL.init(path);
            ExcelWorksheet ws = zEXCEL.sheet_find("기초품목") ?? zEXCEL.sheet_find(0);

            // Two unnamed leading columns fill grid positions 0 and 1 and always hold empty
            // strings. That offset is why sheet column i+1 lands in value slot i+2.
            dt_excel.Columns.Add();
            dt_excel.Columns.Add();
            foreach (string c in columns) dt_excel.Columns.Add(c);
            // Row 1 is skipped as the header row. An empty cell becomes an empty string, not null.
            for (int row = 2; row <= zEXCEL.sheet_end_row(ws); row++)
            {
                object[] values = new object[dt_excel.Columns.Count];
                values[0] = values[1] = "";
                for (int i = 0; i < columns.Length; i++) values[i + 2] = ws.Cells[row, i + 1].Value == null ? "" : ws.Cells[row, i + 1].Value.ToString();
                dt_excel.Rows.Add(values);
            }

            fdl1.DataSource = dt_excel;
            zDLV.dlv_Init(fdl1);
            string[] header = { "품목코드", "구분", "품목명", "규격", "파트명", "제조사", "구매처", "단위", "수량", "매입가", "판매가", "안전수량",
                                "창고(명칭)", "창고(구역)", "창고(위치)", "메모", "특이사항" };
            zDLV.col_Init(fdl1, 0, "", 0);
            zDLV.col_Init(fdl1, 1, "", 45);
            // Only grid column 4 (header index 2, the item name) is 200 wide; the others are 80,
            // and column 0 is hidden at width 0.
            for (int i = 0; i < header.Length; i++) zDLV.col_Init(fdl1, i + 2, header[i], i == 2 ? 200 : 80);
            fdl1.FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
            fdl1.RebuildColumns();

            lb_count.Text = string.Format("{0}건", dt_excel.Rows.Count);
        }

        private void zbt_ok_Click(object sender, EventArgs e)
        {
            bt_ok.Focus();

            // The highest existing idx is found first so new categories are numbered after it;
            // with a maximum of 7, two new names get 8 and 9.
            List<string> pkey_names = new List<string>();
            int idx = 0;
            foreach (DataRow dr in zzData.dt_items_pkey.Rows)
            {
                pkey_names.Add(dr["name"].ToString());
                idx = Math.Max(idx, zX_TO_X.string_to_int32(dr["idx"]));
            }

            int count = 0;
            zMARIADB.transaction();
            foreach (DataRow dr in dt_excel.Rows)
            {
                // Rows without an item code are neither saved nor counted.
                if (dr["pkey"].ToString().Length == 0) continue;

                string pkey_name = dr["pkey_name"].ToString();
                // Adding the name to the list right after the insert stops a category repeated in
                // later rows from being inserted twice.
                if (pkey_name.Length != 0 && !pkey_names.Contains(pkey_name))
                {
                    zzDB.Cmd("INSERT INTO t_items_pkey (idx, name) VALUES (@0, @1);", ++idx, pkey_name);
                    pkey_names.Add(pkey_name);
                }

                // The first customer whose org_name equals the supplier name supplies the code. An
                // empty supplier name or no match leaves the code empty.
                string purchase_pkey = "";
                foreach (DataRow c in zzData.dt_public_customers.Rows)
                    if (c["org_name"].ToString() == dr["purchase_name"].ToString() && dr["purchase_name"].ToString().Length != 0) { purchase_pkey = c["pkey"].ToString(); break; }

                // Quantity and safe amount pass through chipher with one argument, and purchase
                // and sales prices pass through it with 2.
                zzDB.Cmd("REPLACE INTO t_items (pkey, pkey_name, name, standard, part_name, vender, purchase_name, purchase_pkey, unit, quantity, purchase, sales, " +
                         "safe_amount, storage_name, storage_position, storage_number, memo, txt) " +
                         "VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17);",
                         dr["pkey"], pkey_name, dr["name"], dr["standard"], dr["part_name"], dr["vender"], dr["purchase_name"], purchase_pkey, dr["unit"],
                         zX_TO_X.chipher(dr["quantity"]), zX_TO_X.chipher(dr["purchase"], 2), zX_TO_X.chipher(dr["sales"], 2), zX_TO_X.chipher(dr["safe_amount"]),
                         dr["storage_name"], dr["storage_position"], dr["storage_number"], dr["memo"], dr["txt"]);
                count++;
            }
            zMARIADB.commit();

            zMSG.Information(string.Format("{0}건 저장!", count), zzGlobal.sys_time());
            Close();
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
