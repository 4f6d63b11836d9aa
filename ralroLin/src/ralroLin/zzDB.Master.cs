using MySql.Data.MySqlClient;

namespace ralroLin
{
    /// <summary>
    /// The master screens (customers, items, item categories, staff): the staff list and the
    /// statements that save them, with their values as parameters @0, @1, ...
    /// </summary>
    static public partial class zzDB
    {
        // 직원 목록: '', '', pkey, 이름, 직급, 부서, 근무형태, 연락처, 이메일, 퇴사일, 로그인 허용, 비밀번호
        static public void Load_Staff()
        {
            zzData.t_staff = read("SELECT '','',pkey,name,position,department,work_type,tel1,email,leave_date,allow_login,password FROM t_staff ORDER BY pkey;");
        }

        static public bool Cmd(string sql, params object[] values)
        {
            MySqlParameter[] args = new MySqlParameter[values.Length];
            for (int i = 0; i < values.Length; i++) args[i] = p("@" + i, values[i]);
            return execute(sql, args);
        }
    }
}
