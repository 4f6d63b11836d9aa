/*
 * Keeps one MySQL/MariaDB connection in static members, runs text SQL over it, and stores program
 * files in the database for an updater. Every method shares the static connection, the command
 * string and the ds/dt/dr result slots, so each call overwrites what the previous one left there.
 * open records its arguments in zIP to zPW so that parameterless overloads and the retry helpers
 * can reconnect later. cmd and cmd_read first Ping, then refuse to run unless db_conn_status is
 * set. The open_quick_* methods wrap open, one command and close, and the update methods split a
 * file into base64 chunks in file_update_data, listed by one row in file_update_list.
 */
using System;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;

namespace Lib
{
    public class zMARIADB
    {
        #region ##### vars #####
        /// <summary>
        /// Results of the last cmd_read: the filled DataSet, its first table, and all of that
        /// table's rows. cmd_read nulls them before each query, so they never mix results from two
        /// queries.
        /// </summary>
        public static DataSet ds = null;
        public static DataTable dt = null;
        public static DataRow[] dr = null;
        /// <summary>
        /// Columns of the last file_update_list row read by update_check, update_check_last or
        /// update_upload; update_upload reuses update_file_code as the key for its chunk rows.
        /// </summary>
        private static string update_file_code = "";
        private static string update_file_name = "";
        private static string update_file_size = "";
        private static string update_file_rev = "";
        private static string update_file_date = "";
        /// <summary>
        /// Shared SQL text. Parameterless overloads run whatever is here, and cmd_read(string),
        /// cmd_read_byte(string) and open_quick_read_byte with a cmd argument overwrite it as a
        /// side effect.
        /// </summary>
        public static string command = "";
        /// <summary>
        /// Set true only by a successful open, and cleared by close and by a failed Ping. Every
        /// command method returns false while it is false.
        /// </summary>
        public static bool db_conn_status = false;
        /// <summary>
        /// Database name of the last open attempt; table_exist uses it as the schema to search.
        /// </summary>
        private static string db_name = "";
        /// <summary>
        /// Each open assigns a new connection object here and does not close the one it replaces.
        /// </summary>
        public static MySqlConnection database_conn = null;
        private static MySqlCommand db_cmd = null;
        private static bool bPing = false;
        #endregion

        #region ##### expanded variable #####
        /// <summary>
        /// Arguments of the most recent open call. They are recorded before connecting, so they
        /// hold even when that attempt failed; open(), the retry helpers and the quick overloads
        /// reconnect with them.
        /// </summary>
        public static string zIP = "";
        public static string zPort = "";
        public static string zName = "";
        public static string zID = "";
        public static string zPW = "";
        #endregion

        #region ##### database init #####
        public static bool open(string ip_address, string port, string database_name, string id, string pw)
        {
            zIP = ip_address;
            zPort = port;
            zName = database_name;
            zID = id;
            zPW = pw;
            try
            {
                db_name = database_name;
                // Connect Timeout=1 limits each connection attempt to one second, so the retry
                // helpers return quickly when the server is unreachable.
                string connString = String.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4};SslMode=none;Connect Timeout=1", ip_address, port, database_name, id, pw);
                database_conn = new MySqlConnection(connString);
                database_conn.Open();

                db_conn_status = true;

                return true;
            }
            catch
            {
                // Any failure, from a bad port string to a refused login, ends here, and
                // db_conn_status keeps its previous value.
                return false;
            }

        }
        /// <summary>
        /// Connects with an empty database name, so db_name becomes empty and table_exist then
        /// searches schema ''.
        /// </summary>
        public static bool open(string ip_address, string port, string id, string pw)
        {
            return open(ip_address, port, "", id, pw);
        }
        public static bool open()
        {
            return open(zIP, zPort, zName, zID, zPW);
        }
        /// <summary>
        /// Makes one reconnect attempt with the stored zIP to zPW values, and only when Ping
        /// reports the connection down.
        /// </summary>
        public static bool ConnectionCheckAndRetry()
        {
            if(!Ping())
            {
                if (open(zIP, zPort, zName, zID, zPW)) return true;
                else return false;
            }
            else return true;
        }
        /// <summary>
        /// Keeps reconnecting for as long as the user answers Yes to an error dialog showing msg;
        /// No returns false. The dialog blocks the calling thread between attempts.
        /// </summary>
        public static bool ConnectionCheckAndRetry(string msg)
        {
            if (!Ping())
            {
                while(true)
                {
                    if (open(zIP, zPort, zName, zID, zPW)) { return true; }
                    else if (zMSG.Error_YesNo(msg))
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        public static bool open_sub(string ip_address, string port, string database_name, string id, string pw, string website)
        {
            //정상적으로 ip가 나오면 그것으로 접속
            if (open(ip_address, port, database_name, id, pw)) return true;
            if (website == "") return false;

            //에러나오면 웹에서 IP정보 가져와서 다시 접속
            string str = zWEBSITE.read_text(website);
            // The fetched text must hold at least three lines: host, port and database name, in
            // that order. Any further lines are ignored, and id and pw stay as given.
            string[] ss = str.Split('\n');

            if (ss == null) return false;
            if (ss.Length < 3) return false;

            ip_address = ss[0];
            port = ss[1];
            database_name = ss[2];

            //로컬DB 접속
            if (open(ip_address, port, database_name, id, pw))
            {
                return true;
            }

            return false;
        }
        public static bool open_quick_cmd(string str_cmd)
        {
            return open_quick_cmd(zIP, zPort, zName, zID, zPW, str_cmd);
        }
        public static bool open_quick_cmd()
        {
            return open_quick_cmd(zIP, zPort, zName, zID, zPW, command);
        }
        /// <summary>
        /// Opens, runs one non-query and closes whatever the outcome, so the shared connection is
        /// left closed on both paths.
        /// </summary>
        public static bool open_quick_cmd(string ip_address, string port, string database_name, string id, string pw, string str_cmd)
        {
            if (open(ip_address, port, database_name, id, pw))
            {
                if (cmd(str_cmd))
                {
                    close();
                    return true;
                }
                else
                {
                    close();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        public static bool open_quick_cmd(string ip_address, string port, string database_name, string id, string pw)
        {
            if (open(ip_address, port, database_name, id, pw))
            {
                if (cmd(command))
                {
                    close();
                    return true;
                }
                else
                {
                    close();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        public static bool open_quick_read()
        {
            return open_quick_read(zIP, zPort, zName, zID, zPW, command);
        }
        public static bool open_quick_read(string str_cmd)
        {
            return open_quick_read(zIP, zPort, zName, zID, zPW, str_cmd);
        }
        /// <summary>
        /// Same open, run, close pattern using cmd_read. The rows stay in ds/dt/dr after close
        /// because a filled DataSet does not depend on the connection.
        /// </summary>
        public static bool open_quick_read(string ip_address, string port, string database_name, string id, string pw, string str_cmd)
        {
            if (open(ip_address, port, database_name, id, pw))
            {
                if (cmd_read(str_cmd))
                {
                    close();
                    return true;
                }
                else
                {
                    close();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        public static bool open_quick_read(string ip_address, string port, string database_name, string id, string pw)
        {
            if (open(ip_address, port, database_name, id, pw))
            {
                if (cmd_read(command))
                {
                    close();
                    return true;
                }
                else
                {
                    close();
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        public static byte[] open_quick_read_byte()
        {
            return open_quick_read_byte(zIP, zPort, zName, zID, zPW);
        }
        public static byte[] open_quick_read_byte(string cmd)
        {
            command = cmd;
            return open_quick_read_byte();
        }
        /// <summary>
        /// Returns null when the connection fails or when cmd_read_byte finds no value; in every
        /// case where open succeeded, the connection is closed afterwards.
        /// </summary>
        public static byte[] open_quick_read_byte(string ip_address, string port, string database_name, string id, string pw)
        {
            if (!open(ip_address, port, database_name, id, pw)) return null;
            byte[] b = cmd_read_byte();
            close();
            return b;
        }
        public static byte[] open_quick_read_byte(string ip_address, string port, string database_name, string id, string pw, string cmd)
        {
            command = cmd;
            return open_quick_read_byte(ip_address, port, database_name, id, pw);
        }
        #endregion

        #region ##### database cmd #####
        /// <summary>
        /// Always returns true. Any exception, such as database_conn still being null, is swallowed
        /// after db_conn_status is cleared.
        /// </summary>
        public static bool close()
        {
            try
            {
                db_conn_status = false;
                database_conn.Close();
            }
            catch { }
            return true;
        }
        public static bool cmd(string cmd)
        {
            try
            {
                // Ping runs first so that a dropped connection clears db_conn_status and the
                // command is refused rather than attempted.
                Ping();
                if (!db_conn_status) return false;
                // An empty string returns false; a null string throws inside the try and also
                // returns false.
                if (cmd.Length == 0) return false;
                db_cmd = new MySqlCommand(cmd, database_conn);
                // The affected-row count is discarded, so an update that matches no rows still
                // returns true. update_table_check and update_file_clear pass two statements in
                // one string here.
                db_cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool cmd()
        {
            return cmd(command);
        }
        public static bool cmd_byte(string cmd, byte[] file_data)
        {
            try
            {
                Ping();
                if (!db_conn_status) return false;
                if (cmd.Length == 0) return false;
                db_cmd = new MySqlCommand(cmd, database_conn);
                // The SQL text must contain an @file placeholder; the byte array is bound to it as
                // a parameter instead of being written into the text.
                db_cmd.Parameters.AddWithValue("@file", file_data);
                db_cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool cmd_byte(byte[] file_data)
        {
            return cmd_byte(command, file_data);
        }
        public static bool cmd_byte_image(string cmd, ref byte[] thumbnail, ref byte[] img)
        {
            try
            {
                Ping();
                if (!db_conn_status) return false;
                if (cmd.Length == 0) return false;
                db_cmd = new MySqlCommand(cmd, database_conn);
                // Binds @thumbnail and @img; the arrays are passed by ref but are never reassigned
                // here.
                db_cmd.Parameters.AddWithValue("@thumbnail", thumbnail);
                db_cmd.Parameters.AddWithValue("@img", img);
                db_cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool cmd_byte_image(ref byte[] thumbnail, ref byte[] img)
        {
            return cmd_byte_image(command, ref thumbnail, ref img);
        }
        public static bool cmd_read(string cmd)
        {
            command = cmd;
            return cmd_read();
        }
        public static bool cmd_read()
        {
            try
            {
                // Clears the shared slots first, so a failed query never leaves rows from an
                // earlier one. When the connection is down, the method returns with ds as an empty
                // DataSet and dt and dr null, which is why callers also test ds.Tables.Count.
                dt = null;
                ds = null;
                dr = null;
                ds = new DataSet();
                Ping();
                if (!db_conn_status) return false;
                MySqlDataAdapter adpt = new MySqlDataAdapter(command, database_conn);
                adpt.Fill(ds);
                // Only the first result set is kept; dt.Select() with no filter returns all of its
                // rows.
                dt = ds.Tables[0];
                dr = dt.Select();

                return true;
            }
            catch
            {
                dt = null;
                ds = null;
                dr = null;
                return false;
            }
        }
        public static byte[] cmd_read_byte(string cmd)
        {
            command = cmd;
            return cmd_read_byte();
        }
        public static byte[] cmd_read_byte()
        {
            byte[] b;

            try
            {
                Ping();
                if (!db_conn_status) return null;
                if (command.Length == 0) return null;
                // Runs the shared command text and takes only column 0 of the first row.
                db_cmd = new MySqlCommand(command, database_conn);
                MySqlDataReader reader = db_cmd.ExecuteReader();

                if(reader.Read())
                {
                    // DBNull becomes null, and a value that is not binary fails the byte[] cast,
                    // so the catch also yields null.
                    if (reader[0] == null) b = null;
                    else if (reader[0].GetType() == System.DBNull.Value.GetType()) b = null;
                    else b = (byte[])reader[0];
                }
                else
                {
                    b = null;
                }

                reader.Close();

            }
            catch
            {
                b = null;
            }

            return b;
        }
        /// <summary>
        /// transaction, commit and rollbak send plain statements through cmd on the shared
        /// connection and ignore the result. They group only the statements run on that same
        /// connection between them.
        /// </summary>
        public static void transaction()
        {
            cmd("start transaction;");
        }
        public static void commit()
        {
            cmd("commit;");
        }
        public static void rollbak()
        {
            cmd("rollback;");
        }
        private static string sql_escape(string value)
        {
            if (value == null) return "";
            // Escapes the value for use inside a single-quoted SQL literal; the query builders
            // below wrap caller-supplied strings with it.
            return MySqlHelper.EscapeString(value);
        }
        public static bool database_exist(string database_name)
        {
            if (database_name == null) return false;
            if (database_name.Length == 0) return false;

            try
            {
                // Leaves the query result in ds/dt/dr and the query text in command; any matching
                // row means the schema exists.
                cmd_read(String.Format("select * from Information_schema.SCHEMATA WHERE SCHEMA_NAME = '{0}';", sql_escape(database_name)));
                if (dr == null) return false;
                if (dr.Length == 0) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static bool table_exist(string table_name)
        {
            if (table_name == null) return false;
            if (table_name.Length == 0) return false;

            try
            {
                // Searches within db_name, the database named in the last open.
                cmd_read(String.Format("select table_name from information_schema.tables where table_schema = '{0}' and table_name='{1}';", sql_escape(db_name), sql_escape(table_name)));
                if (dr == null) return false;
                if (dr.Length == 0) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        public static void var_init()
        {
            dt = null;
            ds = null;
            dr = null;
        }
        /// <summary>
        /// Returns false for a null connection without touching db_conn_status. A successful ping
        /// never sets the flag back to true; only open does.
        /// </summary>
        public static bool Ping()
        {
            if (database_conn == null)
            {
                return false;
            }
            else
            {
                bPing = database_conn.Ping();
                if (!bPing) db_conn_status = false;
                return bPing;
            }
        }
        #endregion

        #region ##### database cmd application #####
        /// <summary>
        /// Creates both update tables in one command when file_update_list is missing. The result
        /// of cmd is not checked, so this returns true either way. file_update_list holds one row
        /// per uploaded revision, with every column except file_code as varchar(50);
        /// file_update_data holds that revision's numbered base64 chunks in longtext.
        /// </summary>
        public static bool update_table_check()
        {
            if (!table_exist("file_update_list"))
            {
                command = "create table if not exists `file_update_list` (`file_code` int not null auto_increment, `file_name` varchar(50), `file_size` varchar(50), `file_rev` varchar(50), `file_date` varchar(50), `file_enable` varchar(50), primary key (`file_code`));";
                command += "create table if not exists `file_update_data` (`file_code` int, `file_name` varchar(50), `file_num` int, `file_data` longtext);";
                cmd(command);
            }
            return true;
        }
        public static bool update_check(string prog_name, string prog_rev)
        {
            // Picks the highest enabled revision above prog_rev. file_rev is varchar, so both the
            // > test and the ordering compare text, which matches version order only when
            // revisions are written with equal width.
            command = String.Format("select * from `file_update_list` where `file_name`='{0}' and file_enable='1' and `file_rev` > '{1}' order by `file_rev` desc limit 1;", sql_escape(prog_name), sql_escape(prog_rev));
            cmd_read(command);
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            // When there is no newer enabled revision, dr is empty and the method returns false;
            // otherwise the row's columns are copied into the update_file_* fields.
            if (dr.Length == 0) return false;

            update_file_code = dr[0]["file_code"].ToString();
            update_file_name = (string)dr[0]["file_name"];
            update_file_size = (string)dr[0]["file_size"];
            update_file_rev = (string)dr[0]["file_rev"];
            update_file_date = (string)dr[0]["file_date"];

            return true;
        }
        /// <summary>
        /// Takes the highest file_rev row for prog_name whatever its file_enable flag or prog_rev,
        /// so it can return a revision whose upload never finished. update_file_name is not set
        /// here.
        /// </summary>
        public static bool update_check_last(string prog_name, string prog_rev)
        {
            ds = null;
            dt = null;
            dr = null;

            command = String.Format("select * from `file_update_list` where `file_name`='{0}' order by `file_rev` desc limit 1;", sql_escape(prog_name), sql_escape(prog_rev));
            cmd_read(command);
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;

            dt = ds.Tables[0];
            dr = dt.Select();

            if (dr.Length == 0) return false;

            update_file_code = dr[0]["file_code"].ToString();
            update_file_size = (string)dr[0]["file_size"];
            update_file_rev = (string)dr[0]["file_rev"];
            update_file_date = (string)dr[0]["file_date"];


            return true;
        }
        public static bool update_upload(string prog_name, string prog_path, string prog_rev)
        {
            FileStream fs;
            try
            {
                 fs = File.Open(prog_path, FileMode.Open);
            }
            catch
            {
                return false;
            }
            byte[] src_file_data = new byte[fs.Length];
            fs.Read(src_file_data, 0, (int)fs.Length);
            fs.Close();

            // Files larger than 104857600 bytes are refused. With 102400-byte chunks, that caps an
            // upload at 1024 chunks, which is the array size update_download reserves.
            if (src_file_data.Length > 104857600) return false;

            // Chunk count, rounded up. A 250000-byte file gives str_count 2 and str_res 45000, so
            // str_count_full is 3, with chunks of 102400, 102400 and 45000 bytes. An empty file
            // gives zero chunks.
            int str_count = src_file_data.Length / 102400;
            int str_res = src_file_data.Length % 102400;
            int str_count_full = 0;
            if (str_res == 0)
            {
                str_count_full = str_count;
            }
            else
            {
                str_count_full = str_count + 1;
            }
            string[] str_data = new string[str_count_full];

            // The stream is sized exactly to the file and then read back in order, so each Read
            // continues where the previous chunk ended.
            MemoryStream ms = new MemoryStream();
            ms.Capacity = str_count * 102400 + str_res;
            ms.Position = 0;
            ms.Write(src_file_data, 0, src_file_data.Length);

            ms.Position = 0;
            for (int i = 0; i < str_count_full; i++)
            {
                byte[] temp_src_file_data;
                if (i == str_count_full - 1 && str_res != 0)
                {
                    temp_src_file_data = new byte[str_res];
                    ms.Read(temp_src_file_data, 0, temp_src_file_data.Length);
                }
                else
                {
                    temp_src_file_data = new byte[102400];
                    ms.Read(temp_src_file_data, 0, temp_src_file_data.Length);
                }
                str_data[i] = Convert.ToBase64String(temp_src_file_data);
            }
            ms.Close();

            // The list row is inserted with file_enable '0', so update_check cannot offer this
            // revision before all of its chunks are stored.
            command = String.Format("insert into `file_update_list` values (null,'{0}','{1}','{2}','{3}','0');",
                sql_escape(prog_name),
                src_file_data.Length,
                sql_escape(prog_rev),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            if (!cmd(command)) return false;

            ds = null;
            dt = null;
            dr = null;

            // Reads back the newest file_code for this name to learn the auto-increment key that
            // was just assigned.
            command = String.Format("select * from `file_update_list` where `file_name`='{0}' order by file_code desc limit 1;", sql_escape(prog_name));
            cmd_read(command);
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            if (dr.Length == 0) return false;

            update_file_code = dr[0]["file_code"].ToString();
            update_file_size = (string)dr[0]["file_size"];
            update_file_rev = (string)dr[0]["file_rev"];
            update_file_date = (string)dr[0]["file_date"];

            ds = null;
            dt = null;
            dr = null;

            command = "";
            transaction();
            // Chunks are numbered from 1 in file order; update_download rebuilds the file by
            // sorting on file_num.
            for (int i = 0; i < str_count_full; i++)
            {
                command = String.Format("insert into `file_update_data` values ('{0}','{1}','{2}','{3}');",
                    update_file_code, sql_escape(prog_name), i + 1, str_data[i]);
                if (!cmd(command))
                {
                    // A failed chunk rolls back all of the chunks, but the list row stays in place
                    // with file_enable '0'.
                    rollbak();
                    return false;
                }
            }
            commit();

            // Enables the revision only after commit. The result is not checked, so the method
            // returns true even if this update fails.
            command = String.Format("update `file_update_list` set `file_enable` = '1' where file_code={0};", update_file_code);
            cmd(command);

            str_data = null;

            return true;
        }
        /// <summary>
        /// Deletes every revision and every chunk stored under file_name in one two-statement
        /// command; the result is ignored.
        /// </summary>
        public static void update_file_clear(string file_name)
        {
            command = "";
            command += String.Format("delete from `file_update_list` where `file_name` = '{0}';", sql_escape(file_name));
            command += String.Format("delete from `file_update_data` where `file_name` = '{0}';", sql_escape(file_name));
            cmd(command);
        }
        /// <summary>
        /// Expects the values of one file_update_list row, as left in the update_file_* fields. Any
        /// empty string returns false, prog_size must parse as an int, and prog_rev and prog_date
        /// are only checked for being non-empty.
        /// </summary>
        public static bool update_download(string prog_code, string prog_name, string prog_size, string prog_rev, string prog_date)
        {
            if (prog_code == "") return false;
            if (prog_name == "") return false;
            if (prog_size == "") return false;
            if (prog_rev == "") return false;
            if (prog_date == "") return false;

            ds = null;
            dt = null;
            dr = null;

            int size;
            try
            {
                size = Convert.ToInt32(prog_size);
            }
            catch
            {
                return false;
            }
            // The 1024 slots match the largest number of chunks update_upload can write under its
            // size limit.
            string[] str_data = new string[1024];
            int data_cnt = 0;

            command = String.Format("select * from `file_update_data` where `file_code`='{0}' order by `file_num`;", sql_escape(prog_code));
            cmd_read(command);
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            if (dr.Length == 0) return false;

            // prog_name is used as the output path; an existing file is truncated before any chunk
            // is decoded.
            FileStream fs = new FileStream(prog_name, FileMode.Create);
            byte[] temp1;

            for (int i = 0; i < dr.Length; i++)
            {
                str_data[i] = (string)dr[i]["file_data"];
                data_cnt++;
            }

            if (data_cnt == 0) return false;

            for (int i = 0; i < data_cnt; i++)
            {
                // Each base64 chunk is decoded and appended in file_num order, which rebuilds the
                // uploaded bytes.
                temp1 = Convert.FromBase64String(str_data[i]);
                fs.Write(temp1, 0, temp1.Length);
            }

            fs.Close();

            return true;
        }
        #endregion
    }
}
