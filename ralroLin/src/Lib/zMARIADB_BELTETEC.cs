/*
 * Keeps one shared MySQL/MariaDB connection in static members and uses it to run statements, read
 * query results and store program files as chunked rows. open records the server settings in zIP,
 * zPort, zName, zID and zPW. The parameterless overloads, the retry helpers and the open_quick_*
 * helpers reconnect to those last settings. Every command method calls Ping first, which clears
 * db_conn_status when the link is gone. cmd_read leaves its result in ds, dt and dr, which the
 * existence checks and update routines then read. Uploads store a file as base64 chunks listed in
 * file_update_list, and downloads join them back into a file.
 */
using System;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;

using Lib;

namespace Lib
{
    public class zMARIADB_BELTETEC
    {
        /// <summary>
        /// Server settings from the most recent open call, reused by every overload that takes no
        /// connection arguments. They are overwritten even when that open fails.
        /// </summary>
        public static string zIP = "";
        public static string zPort = "";
        public static string zName = "";
        public static string zID = "";
        public static string zPW = "";

        /// <summary>
        /// Result of the last cmd_read: the DataSet, its first table and all of that table's rows.
        /// dt and dr are null after a failed read.
        /// </summary>
        public static DataSet ds;
        public static DataTable dt;
        public static DataRow[] dr;

        /// <summary>
        /// Details of the update row found by update_check, update_check_last or update_upload;
        /// file_code is kept as text.
        /// </summary>
        static string update_file_code;
        static string update_file_name;
        static string update_file_size;
        static string update_file_rev;
        static string update_file_date;

        /// <summary>
        /// Statement text shared by the overloads that take no command argument; several methods
        /// overwrite it before running their own queries.
        /// </summary>
        public static string command;
        /// <summary>
        /// Set only by a successful open; cleared by close and by a failed Ping, and checked by
        /// every command method before it runs.
        /// </summary>
        public static bool db_conn_status;
        /// <summary>
        /// Schema name from the last open, used by table_exist to scope its lookup.
        /// </summary>
        static string db_name;

        public static MySqlConnection database_conn = null;
        static MySqlCommand db_cmd = null;

        /// <summary>
        /// Returns "" for null so callers can build quoted SQL literals without a null check; other
        /// values go through MySqlHelper.EscapeString.
        /// </summary>
        static string escape(string value)
        {
            if (value == null) return "";
            return MySqlHelper.EscapeString(value);
        }

        #region Open, Close

        /// <summary>
        /// Builds a connection string with SSL off and a one-second connect timeout and opens it,
        /// returning false on any exception. database_conn is replaced before Open is tried, so
        /// after a failure it holds an unopened connection and db_conn_status keeps its earlier
        /// value.
        /// </summary>
        public static bool open(string ip_address, string port, string database_name, string id, string pw)
        {
            // Stored before the attempt, so the retry helpers target these settings even if this
            // open fails.
            zIP = ip_address;
            zPort = port;
            zName = database_name;
            zID = id;
            zPW = pw;

            try
            {
                db_name = database_name;
                string str = String.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4};SslMode=none;Connect Timeout=1", ip_address, port, database_name, id, pw);
                database_conn = new MySqlConnection(str);
                database_conn.Open();
                db_conn_status = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Connects with an empty database name, so statements must name their schema and
        /// table_exist then searches with an empty schema name.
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
        /// Reconnects with the stored settings only when Ping fails; returns whether the connection
        /// is usable afterwards.
        /// </summary>
        public static bool ConnectionCheckAndRetry()
        {
            if (!Ping())
            {
                if (open(zIP, zPort, zName, zID, zPW))
                    return true;
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Like the overload above, but after each failed reconnect it calls zMSG.Error_YesNo(msg)
        /// and tries again as long as that returns true; a false answer ends with false.
        /// </summary>
        public static bool ConnectionCheckAndRetry(string msg)
        {
            if (!Ping())
            {
                while (true)
                {
                    if (open(zIP, zPort, zName, zID, zPW))
                        return true;
                    else
                    {
                        if (!zMSG.Error_YesNo(msg))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// If the first open fails, the text returned by zWEBSITE.read_text(website) is split on
        /// newlines. Its first three lines replace the address, port and database name, and the
        /// same id and pw are tried again. An empty website or fewer than three lines gives false.
        /// </summary>
        public static bool open_sub(string ip_address, string port, string database_name, string id, string pw, string website)
        {
            if (open(ip_address, port, database_name, id, pw))
                return true;
            else
            {
                if (website == "")
                    return false;
                else
                {
                    string ar = zWEBSITE.read_text(website);

                    string[] par = ar.Split('\n');

                    if (par == null) return false;
                    if (par.Length < 3) return false;

                    ip_address = par[0];
                    port = par[1];
                    database_name = par[2];

                    if (open(ip_address, port, database_name, id, pw))
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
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
        /// Opens, runs one non-query through cmd and closes again whether or not the statement
        /// succeeded. Returns false if either step fails, and the opened settings become the stored
        /// ones.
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

        /// <summary>
        /// Same as the overload above, but runs the shared command field.
        /// </summary>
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
        /// Open, cmd_read, close. The DataSet is filled before close, so ds, dt and dr stay
        /// readable after the connection is closed.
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

        /// <summary>
        /// Sets the shared command field as a side effect before reading.
        /// </summary>
        public static byte[] open_quick_read_byte(string cmd)
        {
            command = cmd;
            return open_quick_read_byte();
        }

        /// <summary>
        /// Returns column 0 of the first row for the statement in command, or null when the open or
        /// the read fails; the connection is closed afterwards.
        /// </summary>
        public static byte[] open_quick_read_byte(string ip_address, string port, string database_name, string id, string pw)
        {
            if (open(ip_address, port, database_name, id, pw))
            {
                byte[] re = cmd_read_byte();
                close();
                return re;
            }
            else
                return null;
        }

        public static byte[] open_quick_read_byte(string ip_address, string port, string database_name, string id, string pw, string cmd)
        {
            command = cmd;
            return open_quick_read_byte(ip_address, port, database_name, id, pw);
        }

        /// <summary>
        /// Clears db_conn_status first, then closes. Any exception, such as one from a connection
        /// never created, is swallowed, so the result is always true.
        /// </summary>
        public static bool close()
        {
            try
            {
                db_conn_status = false;
                database_conn.Close();
            }
            catch
            {

            }
            return true;
        }
        #endregion

        #region commands
        /// <summary>
        /// Runs a non-query on the open connection. Returns false when Ping has marked the link
        /// down, when the text is empty, or on any exception; a null command lands in the catch.
        /// </summary>
        public static bool cmd(string cmd)
        {
            try
            {
                Ping();
                if (db_conn_status == false) return false;
                if (cmd.Length == 0) return false;
                db_cmd = new MySqlCommand(cmd, database_conn);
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
                if (db_conn_status == false) return false;
                if (cmd.Length == 0) return false;
                db_cmd = new MySqlCommand(cmd, database_conn);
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
                if (db_conn_status == false) return false;
                if (cmd.Length == 0) return false;
                db_cmd = new MySqlCommand(cmd, database_conn);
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

        /// <summary>
        /// Clears ds, dt and dr first. If the link is down it returns false with ds as an empty
        /// DataSet and dt and dr null. A query matching nothing still yields a table, with dr as an
        /// empty array. A statement with no result set makes Tables[0] throw, and the catch nulls
        /// all three.
        /// </summary>
        public static bool cmd_read()
        {
            try
            {
                dt = null;
                ds = null;
                dr = null;
                ds = new DataSet();
                Ping();
                if (db_conn_status == false) return false;
                MySqlDataAdapter da = new MySqlDataAdapter(command, database_conn);
                da.Fill(ds);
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

        /// <summary>
        /// Reads only column 0 of the first row. No row, SQL NULL or a down connection give null. A
        /// value that is not a byte array fails the cast and also gives null through the catch.
        /// </summary>
        public static byte[] cmd_read_byte()
        {
            byte[] re = null;

            try
            {
                Ping();
                if (db_conn_status == false) return null;
                if (command.Length == 0) return null;
                db_cmd = new MySqlCommand(command, database_conn);
                MySqlDataReader r = db_cmd.ExecuteReader();
                if (r.Read())
                {
                    if (r[0] == null)
                        re = null;
                    else if (r[0].GetType() == DBNull.Value.GetType())
                        re = null;
                    else
                        re = (byte[])r[0];

                }
                else
                    re = null;

                r.Close();
            }
            catch
            {
                re = null;
            }

            return re;
        }

        /// <summary>
        /// Sent as plain statements over the shared connection with their results ignored, so a
        /// failed start, commit or rollback is not reported.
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

        //데이터베이스가 존재하는지 검사
        public static bool database_exist(string database_name)
        {
            // Null or empty names are rejected before querying. Existence is decided by whether
            // cmd_read left at least one row in dr.
            if (database_name == null) return false;
            if (database_name.Length == 0) return false;

            try
            {
                cmd_read(String.Format("select * from Information_schema.SCHEMATA WHERE SCHEMA_NAME = '{0}';", escape(database_name)));
                if (dr == null) return false;
                if (dr.Length == 0) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        //테이블이 존재하는지 검사
        public static bool table_exist(string table_name)
        {
            if (table_name == null) return false;
            if (table_name.Length == 0) return false;

            try
            {
                // Scoped to db_name, the schema given to the last open call.
                cmd_read(String.Format("select table_name from information_schema.tables where table_schema = '{0}' and table_name='{1}';", escape(db_name), escape(table_name)));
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

        static bool bPing;
        /// <summary>
        /// Uses MySqlConnection.Ping on the current connection. A null connection gives false
        /// without changing db_conn_status, while a failed ping clears it.
        /// </summary>
        public static bool Ping()
        {
            if (database_conn == null)
            {
                return false;
            }

            bPing = database_conn.Ping();

            if (bPing == false) db_conn_status = false;

            return bPing;
        }
        #endregion

        #region Update에 필요한 기능들
        /// <summary>
        /// Only when file_update_list is missing, sends both CREATE TABLE statements in one command
        /// string. The cmd result is ignored, so the method returns true either way.
        /// </summary>
        public static bool update_table_check()
        {
            if (!table_exist("file_update_list"))
            {
                command = "create table if not exists `file_update_list`";
                command += "(`file_code` int not null auto_increment,";
                command += "`file_name` varchar(50),";
                command += "`file_size` varchar(50),";
                command += "`file_rev` varchar(50),";
                command += "`file_date` varchar(50),";
                command += "`file_enable` varchar(50),";
                command += "primary key (`file_code`));";

                // file_data is longtext because chunks are stored as base64 text; file_num orders
                // the chunks within one file_code.
                command += "create table if not exists `file_update_data` (`file_code` int, `file_name` varchar(50), `file_num` int, `file_data` longtext);";

                cmd(command);
            }

            return true;
        }
        /// <summary>
        /// Finds the highest enabled revision of prog_name above prog_rev. file_rev is varchar, so
        /// comparison and ordering are by text, and '1.10' sorts below '1.9'. On a match the row's
        /// fields are copied into the update_file_* fields.
        /// </summary>
        public static bool update_check(string prog_name, string prog_rev)
        {
            command = String.Format("select * from `file_update_list` where `file_name`='{0}' and file_enable='1' and `file_rev` > '{1}' order by `file_rev` desc limit 1;", escape(prog_name), escape(prog_rev));
            cmd_read(command);
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            // When the link is down cmd_read leaves ds as an empty DataSet and dr null, which the
            // Tables.Count check catches before dr is used.
            if (dr.Length == 0)
                return false;
            else
            {
                update_file_code = dr[0]["file_code"].ToString();
                update_file_name = (string)dr[0]["file_name"];
                update_file_size = (string)dr[0]["file_size"];
                update_file_rev = (string)dr[0]["file_rev"];
                update_file_date = (string)dr[0]["file_date"];
                return true;
            }
        }

        /// <summary>
        /// Takes the newest row for prog_name in file_rev text order, without the file_enable
        /// filter; update_file_name is not set here.
        /// </summary>
        public static bool update_check_last(string prog_name, string prog_rev)
        {
            ds = null;
            dt = null;
            dr = null;
            command = String.Format("select * from `file_update_list` where `file_name`='{0}' order by `file_rev` desc limit 1;", escape(prog_name), escape(prog_rev));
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

        /// <summary>
        /// Reads the whole file, rejects anything over 100 MB and splits it into 102400-byte
        /// chunks. It lists the file with file_enable '0', writes the chunks in one transaction and
        /// only then sets file_enable to '1'. Because update_check returns only enabled rows, a
        /// file whose chunks failed to insert stays hidden.
        /// </summary>
        public static bool update_upload(string prog_name, string prog_path, string prog_rev)
        {
            System.IO.FileStream fs;
            try
            {
                fs = System.IO.File.Open(prog_path, System.IO.FileMode.Open);
            }
            catch
            {
                return false;
            }
            byte[] b = new byte[fs.Length];
            fs.Read(b, 0, (int)fs.Length);
            fs.Close();
            if (b.Length > 100 * 1024 * 1024)
            {
                return false;
            }

            // Example: 250000 bytes gives len = 2, mod = 45200 and tot = 3, with the last chunk
            // holding the 45200 remaining bytes. At the 100 MB cap the count is exactly 1024.
            int len = b.Length / 102400;
            int mod = b.Length % 102400;
            int tot = 0;
            if (mod == 0)
                tot = len;
            else
                tot = len + 1;

            //-청크 분할
            string[] ch = new string[tot];
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            ms.Capacity = len * 102400 + mod;
            ms.Position = 0;
            ms.Write(b, 0, b.Length);
            ms.Position = 0;
            for (int k = 0; k < tot; k++)
            {
                byte[] bch;
                if (k == tot - 1 && mod != 0)
                {
                    bch = new byte[mod];
                    ms.Read(bch, 0, bch.Length);
                }
                else
                {
                    bch = new byte[102400];
                    ms.Read(bch, 0, bch.Length);
                }
                // Each full 102400-byte chunk encodes to 136536 base64 characters.
                ch[k] = Convert.ToBase64String(bch);
            }
            ms.Close();

            //-리스트 추가
            command = String.Format("insert into `file_update_list` values (null,'{0}','{1}','{2}','{3}','0');", escape(prog_name), b.Length, escape(prog_rev), DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            if (!cmd(command)) return false;

            ds = null;
            dt = null;
            dr = null;
            // Reads back the row just inserted by taking the highest file_code for this name, to
            // learn the auto-increment code that links the chunks.
            command = String.Format("select * from `file_update_list` where `file_name`='{0}' order by file_code desc limit 1;", escape(prog_name));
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
            //-데이터 추가
            command = "";
            transaction();

            for (int k = 0; k < tot; k++)
            {
                // Chunks are numbered from 1, so ordering by file_num restores the original
                // sequence on download.
                command = String.Format("insert into `file_update_data` values ('{0}','{1}','{2}','{3}');", update_file_code, escape(prog_name), k + 1, ch[k]);
                if (!cmd(command))
                {
                    // On any failed insert the chunk rows are rolled back; the list row remains
                    // with file_enable '0'.
                    rollbak();
                    return false;
                }
            }
            commit();

            command = String.Format("update `file_update_list` set `file_enable` = '1' where file_code={0};", update_file_code);
            cmd(command);

            ch = null;
            return true;
        }

        /// <summary>
        /// Removes every list row and every chunk for the name in one two-statement command; the
        /// result is not checked.
        /// </summary>
        public static void update_file_clear(string file_name)
        {
            command = "";
            command += String.Format("delete from `file_update_list` where `file_name` = '{0}';", escape(file_name));
            command += String.Format("delete from `file_update_data` where `file_name` = '{0}';", escape(file_name));
            cmd(command);
        }

        /// <summary>
        /// Rebuilds a file from its chunks. Every argument must be non-empty and prog_size must
        /// parse as an Int32, else false. Chunks for prog_code are read in file_num order,
        /// base64-decoded and appended to a file at path prog_name, which FileMode.Create truncates
        /// if it exists.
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

            int fs;
            try
            {
                fs = Convert.ToInt32(prog_size);
            }
            catch
            {
                return false;
            }

            // Holds up to 1024 chunks, the count a 100 MB upload produces.
            string[] ch = new string[1024];
            int k = 0;

            //-데이터 읽기
            command = String.Format("select * from `file_update_data` where `file_code`='{0}' order by `file_num`;", escape(prog_code));
            cmd_read(command);
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            if (dr.Length == 0) return false;

            //-아웃풋 파일 준비
            System.IO.FileStream ofs = new System.IO.FileStream(prog_name, System.IO.FileMode.Create);

            //-청크 저장
            byte[] bch;
            for (int n = 0; n < dr.Length; n++)
            {
                ch[n] = (string)dr[n]["file_data"];
                k++;
            }
            if (k == 0) return false;
            for (int n = 0; n < k; n++)
            {
                bch = Convert.FromBase64String(ch[n]);
                ofs.Write(bch, 0, bch.Length);
            }
            ofs.Close();
            return true;
        }
        #endregion

    }
}
