/*
 * Sets up a read-only, single-row-select DataGridView bound to a DataTable and moves the selected
 * row up or down by swapping values in its order_by column. After each move, every row's order is
 * saved to a MariaDB table in one transaction. The move and display methods work on the dg field,
 * which has to be assigned before they are called. DataCopy looks up the selected row's key in one
 * table, edits the match and imports it into another.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    class zDATAGRIDVIEW
    {
        DataTable dt          = null;
        DataGridView dg       = null;
        /// <summary>
        /// Appearance and behaviour are set first. The data source is bound last and, when a table
        /// is given, its default view is sorted by a column named key, which that table needs to
        /// have.
        /// </summary>
        void fn_dg_init(DataGridView val_dg, DataTable val_dt)
        {
            val_dg.EnableHeadersVisualStyles = false;

            val_dg.AllowUserToAddRows = false;
            val_dg.AllowUserToDeleteRows = false;
            val_dg.ReadOnly = true;

            val_dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            val_dg.MultiSelect = false;

            val_dg.RowHeadersVisible = true;

            // The header selection colour is set to the normal header colour so that selecting
            // does not highlight headers.
            val_dg.ColumnHeadersDefaultCellStyle.SelectionBackColor = val_dg.ColumnHeadersDefaultCellStyle.BackColor;
            val_dg.AllowUserToResizeColumns = true;
            val_dg.AllowUserToResizeRows = false;
            val_dg.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            val_dg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            val_dg.ColumnHeadersHeight = 23;
            val_dg.RowTemplate.Height = 20;
            val_dg.ColumnHeadersDefaultCellStyle.Font = new Font("맑은 고딕", 9, FontStyle.Italic);
            val_dg.RowHeadersDefaultCellStyle.Font = new Font("맑은 고딕", 9, FontStyle.Italic);
            val_dg.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            val_dg.RowHeadersDefaultCellStyle.ForeColor = Color.Black;

            val_dg.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            val_dg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            val_dg.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            val_dg.DefaultCellStyle.Font = new Font("맑은 고딕", 9, FontStyle.Regular);

            val_dg.DataSource = val_dt;

            // A null table leaves the grid unbound and skips both the sort and the selection
            // clearing.
            if (val_dt == null) return;
            val_dt.DefaultView.Sort = "key ASC";
            val_dg.ClearSelection();
        }

        public void dg_cell_up()
        {
            // A selected row is required. Rows at index 0 and 1 never move up, so index 2 is the
            // first row this can move.
            if (dg.SelectedRows.Count == 0 || dg.Rows.Count < 1)
                return;

            int index = dg.SelectedRows[0].Index;

            if (index == 0)
                return;

            if (index == 1)
                return;


            // Rows are assumed to carry order_by equal to index+1. Moving row 3 up gives row 2 the
            // value 4 and row 3 the value 3. The grid rows themselves are not reordered here.
            dg["order_by", index - 1].Value = index + 1;
            dg["order_by", index].Value = index;
            // All rows' order_by values are written by code inside one transaction and committed
            // after the loop. If the connection does not open, only the grid values change.
            if (zMARIADB.open("ip", "port", "db", "id", "pw"))
            {
                zMARIADB.transaction();
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    zMARIADB.command = string.Format("UPDATE tbl_group_kor_addon SET `order_by`='{0}' WHERE `code`='{1}';", dg["order_by", i].Value.ToString(), dg["code", i].Value.ToString());
                    zMARIADB.cmd();
                }
                zMARIADB.commit();
                zMARIADB.close();
            }
        }

        public void dg_cell_down()
        {
            if (dg.SelectedRows.Count == 0 || dg.Rows.Count < 1)
                return;

            int index = dg.SelectedRows[0].Index;

            // Row 0 and the last row never move down.
            if (index == 0)
                return;

            if (index >= dg.Rows.Count - 1)
                return;

            // Moving row 2 down gives it order_by 4 and gives row 3 order_by 3.
            dg["order_by", index].Value = index + 2;
            dg["order_by", index + 1].Value = index + 1;

            if (zMARIADB.open("ip", "port", "db", "id", "pw"))
            {
                zMARIADB.transaction();
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    zMARIADB.command = string.Format("UPDATE tbl_group_kor_addon SET `order_by`='{0}' WHERE `code`='{1}';", dg["order_by", i].Value.ToString(), dg["code", i].Value.ToString());
                    zMARIADB.cmd();
                }
                zMARIADB.commit();
                zMARIADB.close();
            }
        }

        public void display_index()
        {            
            // Puts the first column at display position 1, i.e. second on screen.
            dg.Columns[0].DisplayIndex = 1;
        }
        /// <summary>
        /// The grid and both tables are created inside the method. When a row is selected, its c1
        /// value becomes a Select filter, column c2 of the first matching row is set to "aa", and
        /// that row is imported into dt2.
        /// </summary>
        public void DataCopy()
        {
            // print원본
            DataGridView dgv = new DataGridView();
            DataTable dt1 = new DataTable("table1");

            // 테이블 복사해서 저장할 목적지
            DataTable dt2 = new DataTable("table2");

            // 선택 된 그리드의 행(Row) 가져오기
            if (dgv.SelectedRows.Count == 0)
                return;

            DataGridViewRow row = dgv.SelectedRows[0];
            DataRow[] dr;

            // 기준키는 그리드 단일 컬럼이라고 가정
            string pkey = string.Format("{0}='{1}'", "c1", row.Cells["c1"].Value.ToString());

            // 원본데이터에서 기준키로 데이터 찾기
            dr = dt1.Select(pkey);

            // 데이터 수정
            dr[0]["c2"] = "aa";

            // ImportRow adds a copy of the edited row to dt2, keeping its values and row state.
            dt2.ImportRow(dr[0]);

        }
    }
}
