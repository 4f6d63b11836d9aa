/*
 * Works with DataSet and DataTable: building a sample Person table, merging a query result into a
 * new DataSet, filtering, sorting, inserting, removing and copying rows, and turning a user
 * query's allow_login text column into a boolean column. The static select overloads filter and
 * optionally sort or limit a table. They return a DataTable with the source's columns, empty when
 * nothing matches, rather than null. datatable_merge and fn_update read the shared zMARIADB state,
 * so that query result has to be in place before they use it. The remaining instance methods build
 * their own local tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    public class zDATATABLE
    {
        /// <summary>
        /// datatable_create fills this DataSet, and DataTableCopy uses dt.
        /// </summary>
        DataSet ds = new DataSet("Data");
        DataTable dt = new DataTable();
        public void datatable_create()
        {
            // The table is added with no columns, so typed columns are defined before rows. Each
            // row is passed as strings that the DataTable converts to the column types, such as
            // "1.84" to Double and "false" to Boolean.
            ds.Tables.Add("Person");
            ds.Tables[0].Columns.Add("Id", System.Type.GetType("System.UInt32"));
            ds.Tables[0].Columns.Add("ParentId", System.Type.GetType("System.UInt32"));
            ds.Tables[0].Columns.Add("Name", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("Company", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("Occupation", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add("Salary", System.Type.GetType("System.UInt32"));
            ds.Tables[0].Columns.Add("Height", System.Type.GetType("System.Double"));
            ds.Tables[0].Columns.Add("TellsJokes", System.Type.GetType("System.Boolean"));

            ds.Tables[0].Rows.Add(new string[] { "1", "0", "nameA", "companyA", "CEO", "5000", "1.84", "false" });
            ds.Tables[0].Rows.Add(new string[] { "2", "0", "nameB", "companyB", "CEO", "5000", "1.84", "false" });
            ds.Tables[0].Rows.Add(new string[] { "3", "0", "nameC", "companyC", "CEO", "5000", "1.84", "false" });
            // ParentId links rows 4 and 5 to row 3; rows with no parent use 0.
            ds.Tables[0].Rows.Add(new string[] { "4", "3", "nameC", "companyC", "CEO", "5000", "1.84", "false" });
            ds.Tables[0].Rows.Add(new string[] { "5", "3", "nameC", "companyC", "CEO", "5000", "1.84", "false" });
        }

        public void datatable_merge()
        {
            DataSet ds_Test = new DataSet("DB");
            // Merging an empty DataTable creates the first table so a num column can be added to
            // it. The later Merge matches tables by name, so the query rows join that table only
            // if the source table is also named Table.
            ds_Test.Merge(new DataTable("Table"));
            ds_Test.Tables[0].Columns.Add("num", System.Type.GetType("System.String"));
            ds_Test.Merge(zMARIADB.ds.Tables[0]);
        }

        public void datatable_filter(string txt)
        {
            DataGridView dg = new DataGridView();
            DataTable dt = new DataTable();
            string filter = "";

            // txt is matched anywhere in name, or in pkey converted to text. A txt containing a
            // single quote makes the expression invalid, and the empty catch swallows that parse
            // error.
            filter = string.Format("name like '%{0}%' or Convert([pkey], System.String) like '%{0}%'", txt);
            try
            {
                dt.DefaultView.RowFilter = filter;
            }
            catch
            {

            }
            dg.ClearSelection();
        }

        public void fn_update()
        {
            // The query runs through zMARIADB, and the lines after it extend zMARIADB.dt. That
            // table must therefore hold this query's result, including an allow_login column.
            zMARIADB.command = "SELECT * FROM t_user WHERE leave_date='' AND garbage='';";
            zMARIADB.open_quick_read();
            zMARIADB.dt.Columns.Add("chk", typeof(System.Boolean));
            // chk is moved to ordinal 0 so it comes first.
            zMARIADB.dt.Columns["chk"].SetOrdinal(0);
            zMARIADB.dt.Columns.Add("allow_login_", typeof(System.Boolean));
            // allow_login_ takes allow_login's ordinal, pushing the text column one place right,
            // so the boolean copy sits where the original was.
            zMARIADB.dt.Columns["allow_login_"].SetOrdinal(zMARIADB.dt.Columns["allow_login"].Ordinal);
            for (int i = 0; i < zMARIADB.dt.Rows.Count; i++)
            {
                // Each row's allow_login text is converted by zX_TO_X.string_to_bool into the
                // boolean column, and the text column is kept.
                zMARIADB.dt.Rows[i]["allow_login_"] = zX_TO_X.string_to_bool(zMARIADB.dt.Rows[i]["allow_login"].ToString());
            }
        }

        public void fn_insert_data()
        {
            DataTable dt = new DataTable();
            // SetOrdinal is called on the column that Add returns, placing Salary first.
            dt.Columns.Add("Salary", typeof(int)).SetOrdinal(0);

        }
        /// <summary>
        /// 데이터테이블 행 필터링 Select
        /// </summary>
        private void fn_dt_select()
        {
            DataTable dt = new DataTable();
            DataRow[] dataRow;
            // The first argument is the filter and the second the sort order. An empty result
            // returns before anything is printed.
            dataRow = dt.Select("col1='a' and col2='b'", "col1 desc");
            if (dataRow.Length == 0)
                return;

            foreach (DataRow row in dataRow)
            {
                Console.WriteLine(row[0].ToString());
            }
        }

        public void fn_dt_select_copy()
        {
            // 선택된 행, 복사한 Data Table => DataRow 형식으로 바꾸어 DataTable 형식으로 반환
            DataTable dt = new DataTable();
            // An empty filter selects every row, sorted by order_by. CopyToDataTable throws on an
            // empty array, so this needs at least one row.
            dt = dt.Select("", "order_by").CopyToDataTable();
            DataTable dtClone = dt.Select("", "order_by").CopyToDataTable();
        }

        public void insert_del_copy()
        {
            DataTable dt = new DataTable();
            DataRow newDR1 = dt.NewRow();

            /// dt.NewRow로 새로운 행에 들어갈 dataRow 생성
            dt.Rows.InsertAt(newDR1, 3);
            /// 선언한 dataRow를 삽입. 몇 번째에 삽입할 것인지 index 선언해줌

            dt.Rows.RemoveAt(0);
            /// 해당 Row를 삭제

            DataRow newDR2 = dt.NewRow();
            // Cloning the ItemArray gives the new row its own array holding row 0's values.
            newDR2.ItemArray = dt.Rows[0].ItemArray.Clone() as object[];
            dt.Rows.InsertAt(newDR2, 0);
            /// Row Data 복제하여 해당 인덱스에 삽입 ex) 0 Row에 해당 Row Data를 복사함 ItemArray라는 속성을 이용
        }
        public void fn_copy()
        {
        }
        public void DataTableCopy()
        {
            // print원본
            DataTable dtCopy     = new DataTable();
            DataTable dtDistance = new DataTable();
            // Clone returns a new table with the same columns and no rows, while Copy returns one
            // with the rows as well.
            dtCopy.Clone();

            // 테이블 복사해서 저장할 목적지
            dt.Copy();

        }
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

            // dr[0] needs the c1 lookup to find a row; with no match, the edit just above it
            // throws IndexOutOfRangeException before the import.
            dt2.ImportRow(dr[0]);

        }
        /// <summary>
        /// Datatable 필터링 수행
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static DataTable select(DataTable dt, string filter)
        {
            // An empty sort makes the three-argument overload use the filter-only Select.
            return select(dt, filter, "");
        }
        /// <summary>
        /// DataTable 필터링 수행 후 앞에서 top 개 리턴
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filter"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public static DataTable select(DataTable dt, string filter, int top)
        {
            // Clone gives an empty table with the same columns. Take stops after top rows, in the
            // order Select returns them, so a top of 0 or less gives an empty table.
            DataTable dt_top = dt.Clone();
            foreach (DataRow dr in dt.Select(filter).Take(top)) dt_top.ImportRow(dr);
            return dt_top;
        }
        /// <summary>
        /// DataTable 필터링 수행 후 리턴
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filter"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static DataTable select(DataTable dt, string filter, string sort)
        {
            // 필터링(Select필터)
            DataRow[] dataRow;
            // An empty sort calls the one-argument Select; otherwise a sort like "col1 desc"
            // orders the rows. When nothing matches, Clone supplies an empty table with the same
            // columns, because CopyToDataTable throws on an empty array.
            if(sort == "")
                dataRow = dt.Select(filter);
            else
                dataRow = dt.Select(filter, sort);

            // 리턴 타입, 빈 데이터 테이블 확인
            if (dataRow.Length == 0)
                return dt.Clone();
            else
                return dataRow.CopyToDataTable();
        }

    }
}
