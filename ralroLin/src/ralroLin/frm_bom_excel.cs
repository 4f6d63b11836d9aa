/*
 * Reads the chosen workbook's last sheet into dt_excel when the form is shown, lists it, and on
 * save turns those rows into t_bom inserts. The caller sets path and bom_pkey before showing the
 * form. frm_Shown fills dt_excel and binds the list, and zbt_ok_Click later groups the same table
 * by BOM code and writes each group inside one transaction.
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
    /// [BOM관리]-[불러오기]: BOM 내보내기 파일의 마지막 시트(가장 최근에 내보낸 것)를 보여 주고, 저장하면 t_bom 에 넣는다.
    /// 선택 BOM 내보내기(품목코드 A ~ 메모 J)는 bom_pkey 품목의 BOM 으로, 전체 내보내기(BOM코드 A, 품목코드 B ~ 메모 K)는
    /// 각 행의 BOM코드로 들어간다. 들어가는 BOM 은 기존 항목을 지우고 파일의 순서대로 채우며, 자신과 중복 항목은 뺀다.
    /// </summary>
    public partial class frm_bom_excel : Form
    {
        public string path { get; set; }
        public string bom_pkey { get; set; }

        /// <summary>
        /// Data columns after the two unnamed leading ones; columns[i] sits at dt_excel index i + 2
        /// and comes from sheet column i - skip + 1.
        /// </summary>
        static readonly string[] columns = { "bom_pkey", "items_pkey", "name", "standard", "part_name", "vender", "reference", "quantity", "price", "total_price", "memo" };

        DataTable dt_excel = new DataTable();

        public frm_bom_excel()
        {
            InitializeComponent();
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            zEXCEL.init(path);
            ExcelWorksheet ws = zEXCEL.sheet_find(zEXCEL.sheet_count - 1);

            // 선택 BOM 내보내기에는 BOM코드 열이 없음
            int skip = ws != null && Convert.ToString(ws.Cells[1, 1].Value) == "BOM코드" ? 0 : 1;

            // Two unnamed leading columns, filled with empty strings and given empty headers
            // below.
            dt_excel.Columns.Add();
            dt_excel.Columns.Add();
            foreach (string c in columns) dt_excel.Columns.Add(c);
            // Row 1 holds the headers.
            for (int row = 2; row <= zEXCEL.sheet_end_row(ws); row++)
            {
                object[] values = new object[dt_excel.Columns.Count];
                values[0] = values[1] = "";
                // With skip 1 this value stays and values[3] takes sheet column A; with skip 0 the
                // loop starts at i 0 and overwrites it from column A.
                values[2] = bom_pkey;
                for (int i = skip; i < columns.Length; i++) values[i + 2] = ws.Cells[row, i - skip + 1].Value == null ? "" : ws.Cells[row, i - skip + 1].Value.ToString();
                dt_excel.Rows.Add(values);
            }

            fdl1.DataSource = dt_excel;
            zDLV.dlv_Init(fdl1);
            string[] header = { "BOM코드", "품목코드", "품목명", "규격", "파트명", "제조사", "레퍼런스(위치)", "수량", "단가", "합계", "메모" };
            zDLV.col_Init(fdl1, 0, "", 0);
            zDLV.col_Init(fdl1, 1, "", 45);
            for (int i = 0; i < header.Length; i++) zDLV.col_Init(fdl1, i + 2, header[i], i == 2 ? 220 : 80);
            fdl1.FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
            fdl1.RebuildColumns();

            lb_count.Text = string.Format("{0}건", dt_excel.Rows.Count);
        }

        private void zbt_ok_Click(object sender, EventArgs e)
        {
            bt_ok.Focus();

            // BOM 별 항목 (파일 순서)
            Dictionary<string, List<DataRow>> boms = new Dictionary<string, List<DataRow>>();
            foreach (DataRow dr in dt_excel.Rows)
            {
                string bom = dr["bom_pkey"].ToString();
                string items_pkey = dr["items_pkey"].ToString();
                // Rows without a BOM code or item code, or naming their own BOM as an item, are
                // dropped.
                if (bom.Length == 0 || items_pkey.Length == 0 || items_pkey == bom) continue;
                if (!boms.ContainsKey(bom)) boms[bom] = new List<DataRow>();
                // A repeated item within one BOM keeps only its first row.
                if (boms[bom].Exists(r => r["items_pkey"].ToString() == items_pkey)) continue;
                boms[bom].Add(dr);
            }

            int count = 0;
            zMARIADB.transaction();
            foreach (KeyValuePair<string, List<DataRow>> bom in boms)
            {
                // Only BOMs present in the file are cleared; other BOMs in t_bom are left
                // untouched.
                zzDB.Cmd("DELETE FROM t_bom WHERE bom_pkey=@0;", bom.Key);

                int idx = 0;
                foreach (DataRow dr in bom.Value)
                {
                    // The unit comes from the cached item table; quotes are doubled for the filter
                    // expression, and no match gives an empty unit.
                    DataRow[] items = zzData.t_items.Select(string.Format("pkey='{0}'", dr["items_pkey"].ToString().Replace("'", "''")));
                    // ++idx numbers the items 1, 2, 3 in file order within each BOM.
                    zzDB.Cmd("INSERT INTO t_bom VALUES (NULL, @0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12);",
                             bom.Key, ++idx, dr["items_pkey"], dr["name"], dr["standard"], dr["part_name"], dr["vender"],
                             items.Length == 0 ? "" : items[0]["unit"], dr["reference"],
                             zX_TO_X.chipher(dr["quantity"]), zX_TO_X.chipher(dr["price"], 2), zX_TO_X.chipher(dr["total_price"], 2), dr["memo"]);
                    // Counts inserted rows across all BOMs, shown in the message.
                    count++;
                }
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
