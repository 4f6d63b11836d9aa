/*
 * Database access for the screens: read and write helpers over zMARIADB, the company and staff
 * seed rows, the shared customer and item lists, document numbering and serial issuing. Document
 * keys take the form day-n, e.g. "…-3". The screens preview the next key with
 * Make_Sheet_Pkey_Local or Make_Sheet_Pkey_Server, then claim it with Update_Sheet_Pkey before
 * saving, and abort when it returns "". Serials are computed by Made_Serial from the current
 * maximum in t_serial and written by Insert_Serial. Nothing is reserved between those steps, so
 * two calls made before an insert get the same numbers. Failed reads give null and failed writes
 * give false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using MySql.Data.MySqlClient;

using Lib;

namespace ralroLin
{
    /// <summary>
    /// The local database (ertech_erp, schema in ralroLin/db/ertech_erp.sql) as the screens
    /// see it: loads the zzData tables, numbers the documents and issues the serial numbers.
    /// Tables shown in lists get two blank UI columns in front (0 hidden, 1 row number), and the
    /// columns the lists show come next in the order of each screen's dlv_Init.
    /// </summary>
    static public partial class zzDB
    {
        #region DB helpers
        // zMARIADB.dt is replaced by the next read, so each loaded table is a copy of its own.
        static DataTable read(string sql)
        {
            // The unparameterised read goes through zMARIADB.cmd_read, which leaves its result in
            // the shared zMARIADB.dt.
            zMARIADB.cmd_read(sql);
            return zMARIADB.dt == null ? null : zMARIADB.dt.Copy();
        }
        /// <summary>
        /// The parameterised read uses zMARIADB.database_conn directly and fills its own table, so
        /// nothing shared is overwritten. It returns null both when the connection is down after
        /// Ping and when any exception is thrown.
        /// </summary>
        static DataTable read(string sql, params MySqlParameter[] args)
        {
            try
            {
                zMARIADB.Ping();
                if (!zMARIADB.db_conn_status) return null;
                MySqlCommand cmd = new MySqlCommand(sql, zMARIADB.database_conn);
                cmd.Parameters.AddRange(args);
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
            catch { return null; }
        }
        /// <summary>
        /// Any exception, such as a duplicate key, is swallowed and reported only as false, so
        /// callers must check the result.
        /// </summary>
        static bool execute(string sql, params MySqlParameter[] args)
        {
            try
            {
                zMARIADB.Ping();
                if (!zMARIADB.db_conn_status) return false;
                MySqlCommand cmd = new MySqlCommand(sql, zMARIADB.database_conn);
                cmd.Parameters.AddRange(args);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Returns the first cell of the first row, or null for a failed read, an empty result or
        /// no rows; a SQL NULL cell comes back as DBNull, not null.
        /// </summary>
        static object scalar(string sql)
        {
            DataTable dt = read(sql);
            return dt == null || dt.Rows.Count == 0 ? null : dt.Rows[0][0];
        }
        static MySqlParameter p(string name, object value) { return new MySqlParameter(name, value); }
        #endregion

        #region 회사, 초기화
        static public void Load_My_Company()
        {
            // The company profile is the single row with pkey '0' that Init_DB seeds; without it
            // dr_my_company is null.
            DataTable dt = read("SELECT * FROM t_my_company WHERE pkey='0';");
            zzGlobal.dr_my_company = (dt == null || dt.Rows.Count == 0) ? null : dt.Rows[0];
        }

        // 업종 그룹/업종: 고정 목록 ('기타'는 직접 입력)
        static readonly string[][] company_types =
        {
            new[] { "제조업", "전자부품", "전기장비", "기계장비", "금속가공", "자동차부품", "식품", "화학", "섬유", "가구" },
            new[] { "도소매업", "도매", "소매", "전자상거래", "무역" },
            new[] { "건설업", "종합건설", "전문건설", "전기공사", "설비공사" },
            new[] { "정보통신업", "소프트웨어", "시스템통합", "통신장비" },
            new[] { "서비스업", "수리", "설치", "유지보수", "컨설팅", "운송" },
            new[] { "기타" },
        };
        /// <summary>
        /// Rebuilt from the fixed company_types array, not the database. The first entry of each
        /// array is the group name and the rest become its types, numbered from 1 within the group.
        /// For example, "도소매업" gives four type rows with idx 1 to 4, while "기타" gives a group row
        /// but no type rows.
        /// </summary>
        static public void Load_Compnay_Group()
        {
            zzData.dt_company_group = new DataTable();
            zzData.dt_company_group.Columns.Add("name");
            zzData.dt_company_type = new DataTable();
            zzData.dt_company_type.Columns.Add("group");
            zzData.dt_company_type.Columns.Add("idx", typeof(int));
            zzData.dt_company_type.Columns.Add("name");

            foreach (string[] types in company_types)
            {
                zzData.dt_company_group.Rows.Add(types[0]);
                for (int i = 1; i < types.Length; i++) zzData.dt_company_type.Rows.Add(types[0], i, types[i]);
            }
        }

        // 최초 회원가입: 가입화면이 UPDATE 하는 행(t_my_company '0', z_config '0')과 첫 사용자 '관리자'(비밀번호 없음)
        static public void Init_DB()
        {
            // INSERT IGNORE leaves an existing row '0' untouched, so running this again keeps
            // saved data.
            zMARIADB.cmd("INSERT IGNORE INTO t_my_company VALUES ('0','','','','','','','','','','','','','','');");
            zMARIADB.cmd("INSERT IGNORE INTO z_config VALUES ('0','');");
            // The NOT EXISTS guard adds the first user only while t_staff is completely empty.
            zMARIADB.cmd("INSERT INTO t_staff (name, password, work_type, department, position, tel1, email, leave_date, allow_login) " +
                         "SELECT '관리자','','','','관리자','','','','True' FROM DUAL WHERE NOT EXISTS (SELECT * FROM t_staff);");
        }
        #endregion

        #region 기초 데이터 (거래처, 품목, 분류)
        // 목록 글자는 "pkey) 이름" (선택 시 ')' 앞을 pkey 로 씀), 이름은 org_name
        static public void Load_Customers()
        {
            // t_customers keeps every column of the table behind the two UI columns; the display
            // list below is a separate query with its own column set.
            zzData.t_customers = read("SELECT '','',t_customers.* FROM t_customers ORDER BY name, pkey;");
            // For example, pkey C7 with name X displays as "C7) X". IFNULL keeps a null name from
            // making the whole CONCAT null, so it gives "C7) ".
            zzData.dt_public_customers = read("SELECT CONCAT(pkey,') ',IFNULL(name,'')) AS name, name AS org_name, pkey, registration, resident, tel, " +
                                              "person_name, person_tel, person_email, address, buyer, seller, memo FROM t_customers ORDER BY name, pkey;");
            // Without the customer list, the buyer and seller subsets keep their previous
            // contents.
            if (zzData.dt_public_customers == null) return;
            // The flags are compared as the text 'True', matching how allow_login is seeded in
            // Init_DB.
            zzData.dt_public_customers_buyer = zDATATABLE.select(zzData.dt_public_customers, "buyer='True'");
            zzData.dt_public_customers_seller = zDATATABLE.select(zzData.dt_public_customers, "seller='True'");
        }

        // 품목 목록 열 순서: 품목코드, 구분, 품목명, 규격, 제조사, 수량, 매입가, 판매가, (단위), 메모, 나머지
        static public void Load_Items()
        {
            // Column order follows the item list; the columns after memo are not shown in that
            // list.
            zzData.t_items = read("SELECT '','',pkey,part_name,name,standard,vender,quantity,purchase,sales,unit,memo," +
                                  "pkey_name,purchase_name,purchase_pkey,safe_amount,storage_name,storage_position,storage_number,txt FROM t_items ORDER BY pkey;");
            // Same "pkey) name" display form as customers, so picking an entry yields the pkey as
            // the text before ')'.
            zzData.dt_public_items = read("SELECT CONCAT(pkey,') ',IFNULL(name,'')) AS name, name AS org_name, pkey, pkey_name, standard, part_name, vender, " +
                                          "purchase_name, purchase_pkey, unit, quantity, purchase, sales, safe_amount, storage_name, storage_position, storage_number, memo, txt " +
                                          "FROM t_items ORDER BY pkey;");
        }

        // t_{kind}_pkey → zzData.dt_{kind}_pkey (분류 목록, name)
        static public void Load_Pkey_List(string kind)
        {
            // kind must match a public static field dt_{kind}_pkey on zzData; otherwise GetField
            // returns null and SetValue throws. A failed read stores null in that field.
            typeof(zzData).GetField("dt_" + kind + "_pkey").SetValue(null,
                read(string.Format("SELECT '','',t_{0}_pkey.* FROM t_{0}_pkey ORDER BY idx, pkey;", kind)));
        }

        // 문서 화면이 읽는 공용 테이블: 다른 화면에서 바뀐 것이 보이도록 매번 새로 읽음
        static void load_masters()
        {
            // Order matters only in that every call replaces its tables, so after this all four
            // are fresh copies.
            Load_Items();
            Load_Pkey_List("items");
            Load_Customers();
            load_sheet_pkey();
        }
        #endregion

        #region 문서번호 'yyyy/MM/dd-n' (견적, 거래명세서, 발주, 소요량, 생산, A/S 공용)
        static string sheet_day(DateTime date)
        {
            // InvariantCulture keeps '/' literal; under other cultures the custom format replaces
            // '/' with the culture's date separator, and the keys would no longer match the stored
            // ones.
            return date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        // 마지막으로 읽은 날짜별 최대 번호 (미리보기용)
        static void load_sheet_pkey()
        {
            // One row per day with that day's highest number, as of this read.
            zzData.dt_sheet_pkey = read("SELECT pkey_date, MAX(num) AS num FROM t_sheet_pkey GROUP BY pkey_date;");
        }

        // 미리보기: 화면이 읽어 둔 번호로 만든 다음 번호 (저장 때 서버 번호로 바뀔 수 있음)
        static public string Make_Sheet_Pkey_Local(DateTime date)
        {
            // Loads the numbers lazily the first time, so a preview works even before load_masters
            // has run.
            if (zzData.dt_sheet_pkey == null) load_sheet_pkey();

            string day = sheet_day(date);
            int num = 0;
            // Several rows can match one day, because Update_Sheet_Pkey appends rows without
            // regrouping, so the maximum is taken over all of them. For example, rows 3 and 5 give
            // "-6", and no rows give "-1".
            if (zzData.dt_sheet_pkey != null)
                foreach (DataRow dr in zzData.dt_sheet_pkey.Select(string.Format("pkey_date='{0}'", day)))
                    num = Math.Max(num, Convert.ToInt32(dr["num"]));
            return string.Format("{0}-{1}", day, num + 1);
        }

        // 저장: DB 에서 그 날짜의 다음 빈 번호
        static public string Make_Sheet_Pkey_Server(DateTime date)
        {
            string day = sheet_day(date);
            // IFNULL makes a day with no numbers return 0, and a failed read also counts as 0, so
            // either gives "-1".
            DataTable dt = read("SELECT IFNULL(MAX(num),0) FROM t_sheet_pkey WHERE pkey_date=@day;", p("@day", day));
            int num = (dt == null || dt.Rows.Count == 0) ? 0 : Convert.ToInt32(dt.Rows[0][0]);
            return string.Format("{0}-{1}", day, num + 1);
        }

        // 번호 등록. 이미 쓰인 번호(동시 저장)나 등록 실패는 "" → 저장 중단
        static public string Update_Sheet_Pkey(string pkey)
        {
            // The day is everything before the last '-' and the number is everything after it; for
            // example "…-12" gives num 12. A null key, a key without '-', or a non-numeric suffix
            // returns "".
            int i = pkey == null ? -1 : pkey.LastIndexOf('-');
            int num;
            if (i < 0 || !int.TryParse(pkey.Substring(i + 1), out num)) return "";

            string day = pkey.Substring(0, i);
            if (!execute("INSERT INTO t_sheet_pkey VALUES (@pkey, @day, @num);", p("@pkey", pkey), p("@day", day), p("@num", num))) return "";

            // Appending the claimed number to the cached table lets the next local preview move
            // past it without reloading.
            if (zzData.dt_sheet_pkey != null) zzData.dt_sheet_pkey.Rows.Add(day, num);
            return pkey;
        }
        #endregion

        #region 일련번호: 업체코드(z_config.v1) + yyMMdd + '-' + 내부코드 (전체 최대값 + 1)
        /// <summary>
        /// qty is clamped at 0, so a negative count gives an empty array. A missing v1 gives an
        /// empty company code.
        /// </summary>
        static public string[,] Made_Serial(DateTime date, int qty)
        {
            if (qty < 0) qty = 0;
            string code = (scalar("SELECT v1 FROM z_config WHERE pkey='0';") ?? "").ToString();
            // The maximum is taken over all of t_serial, not per day or per item, so numbering
            // keeps counting up across days.
            long max = Convert.ToInt64(scalar("SELECT IFNULL(MAX(CAST(serial_num AS UNSIGNED)),0) FROM t_serial;") ?? 0L);
            string day = date.ToString("yyMMdd", CultureInfo.InvariantCulture);

            string[,] serial = new string[qty, 4];
            for (int i = 0; i < qty; i++)
            {
                serial[i, 1] = code;                            // serial_code
                serial[i, 2] = day;                             // serial_date
                // For example, max 41 and i 0 give "0042". The "0000" format pads to four digits
                // but grows past 9999 instead of wrapping.
                serial[i, 3] = (max + 1 + i).ToString("0000");  // serial_num
                serial[i, 0] = code + day + "-" + serial[i, 3]; // serial
            }
            return serial;
        }

        /// <summary>
        /// Both ends come from Made_Serial, so every preview queries the database. qty 1 returns a
        /// single serial; qty 3 returns "first ~ third".
        /// </summary>
        static public string Made_Serial_Preview(DateTime date, int qty)
        {
            if (qty < 1) return "";
            string[,] serial = Made_Serial(date, qty);
            return qty == 1 ? serial[0, 0] : serial[0, 0] + " ~ " + serial[qty - 1, 0];
        }

        // dt_serial_list 의 열: '', '', 발행일, 일련번호, 입고일, 출고일, 메모
        static DataTable serial_list_table()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "Column1", "Column2", "pkey_date", "serial", "input_date", "output_date", "memo" }) dt.Columns.Add(c);
            return dt;
        }

        // qty 개 발행해 t_serial 에 넣고 dt_serial_list 의 열 순서로 돌려줌. sheet_pkey: 발행한 문서(생산 등), mode: 그 종류
        static public DataTable Insert_Serial(string items_pkey, string name, string standard, string part_name, string vender, string memo,
                                              string mode, string sheet_pkey, DateTime date, DateTime etx, int qty)
        {
            DataTable dt = serial_list_table();
            // Called before the qty check; for qty 0 it returns an empty array and the method then
            // returns the empty table.
            string[,] serial = Made_Serial(date, qty);
            if (qty < 1) return dt;

            string pkey_date = date.ToString("yyyy-MM-dd");
            string input_date = etx.ToString("yyyy-MM-dd");

            // These values are shared by every row. Per-row values get names suffixed with the row
            // index, e.g. row 2 uses @serial2 and @num2.
            List<MySqlParameter> args = new List<MySqlParameter> { p("@pkey_date", pkey_date), p("@items_pkey", items_pkey), p("@name", name),
                p("@standard", standard), p("@part_name", part_name), p("@vender", vender), p("@input_date", input_date), p("@memo", memo),
                p("@mode", mode), p("@sheet", sheet_pkey) };
            string sql = "INSERT INTO t_serial (pkey_date, items_pkey, name, standard, part_name, vender, temp1, temp2, temp3, serial, serial_code, serial_date, serial_num, " +
                         "barcode, input_date, output_date, memo, input_sheet_mode, input_sheet, input_sheet_date, output_sheet_mode, output_sheet, output_sheet_date, sheet) VALUES ";
            for (int i = 0; i < qty; i++)
            {
                // All rows go into one multi-row INSERT, so they are stored together or not at
                // all. A comma precedes every tuple after the first, and @sheet fills both
                // input_sheet and sheet.
                sql += string.Format("{0}(@pkey_date, @items_pkey, @name, @standard, @part_name, @vender, '', '', '', @serial{1}, @code{1}, @day{1}, @num{1}, " +
                                     "'', @input_date, '', @memo, @mode, @sheet, @pkey_date, '', '', '', @sheet)", i == 0 ? "" : ",", i);
                args.Add(p("@serial" + i, serial[i, 0]));
                args.Add(p("@code" + i, serial[i, 1]));
                args.Add(p("@day" + i, serial[i, 2]));
                args.Add(p("@num" + i, serial[i, 3]));
                // Rows are added before the INSERT runs, in the column order of serial_list_table.
                dt.Rows.Add("", "", pkey_date, serial[i, 0], input_date, "", memo);
            }
            // On a failed INSERT the returned table is emptied, so the caller sees no serials
            // rather than numbers that were never stored.
            if (!execute(sql, args.ToArray())) dt.Clear();
            return dt;
        }
        #endregion
    }
}
