/*
 * Manages one static MariaDB connection that the whole process shares. open saves the connection
 * settings in the z fields and opens database_conn. cmd and its variants run statements on that
 * connection, and cmd_read fills the shared ds, dt and dr fields, which callers and the existence
 * and update helpers read afterward. The open_quick_* methods open, run one command and close, so
 * the connection lasts only for that call. Because command, ds, dt, dr and the connection are
 * static, each call overwrites what the previous one left, so results must be read before the next
 * query. The update region stores a program file as base64 chunks in two tables and rebuilds the
 * file on download.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;                     // xml
using System.IO;
using System.Drawing;

using MySql.Data.MySqlClient;                   // mariadb
using System.Data;                              // mariadb

namespace Lib
{
    // maria db 라이브러리

    public class zMARIADB
    {
        /// <summary>
        /// Connection settings saved by each open call; the parameterless open,
        /// ConnectionCheckAndRetry and the shorter open_quick_* overloads reuse them to reconnect.
        /// </summary>
        static public string zIP = "";
        static public string zPort = "";
        static public string zName = "";
        static public string zID = "";
        static public string zPW = "";


        /// <summary>
        /// Results of the latest cmd_read; they are cleared before every read and set to null again
        /// when the read throws.
        /// </summary>
        static public DataSet ds;                   // MariaDB에서 사용
        static public DataTable dt;               // MariaDB에서 사용
        static public DataRow[] dr;               // MariaDB에서 사용

        /// <summary>
        /// Filled from the file_update_list row found by update_check, update_check_last or
        /// update_upload; update_upload reads update_file_code back to key the chunk rows it
        /// inserts.
        /// </summary>
        static private string update_file_code;           // 가장 최근의 파일 코드가 등록됨
        static private string update_file_name;           // 가장 최근의 파일 이름이 등록됨
        static private string update_file_size;           // 가장 최근의 파일 크기가 등록됨
        static private string update_file_rev;            // 가장 최근의 파일 리비젼이 등록됨
        static private string update_file_date;           // 가장 최근의 파일 날짜가 등록됨

        /// <summary>
        /// Shared statement text: overloads without a command argument execute whatever was last
        /// stored here, and many methods in this class overwrite it.
        /// </summary>
        static public string command;                       // MariaDB에서 사용, 필요할 때 마다 변수 함수 호출
        /// <summary>
        /// Set true after a successful Open, and set false by close or by a failed Ping; cmd,
        /// cmd_byte, cmd_byte_image, cmd_read and cmd_read_byte return without running while it is
        /// false.
        /// </summary>
        static public bool db_conn_status;                  // MariaDB에서 사용, MariaDB의 커넥션 상태
        /// <summary>
        /// Database name from the latest open; table_exist limits its schema lookup to this name.
        /// </summary>
        static string db_name;                      
        static public MySqlConnection database_conn;        // MariaDB에서 사용, MariaDB 커넥션 변수
        static MySqlCommand db_cmd;                         // MariaDB에서 사용, MariaDB 커맨드
        /// <summary>
        /// Result of the most recent Ping call.
        /// </summary>
        static bool bPing = false;

        #region "MariaDB Control Function"
        /// <summary>
        /// The settings are stored before the attempt, so even a failed attempt changes what later
        /// reconnects use; on an exception it returns false without touching db_conn_status, and
        /// database_conn keeps the new, unopened connection object.
        /// </summary>
        static public bool open(string ip_address, string port, string database_name, string id, string pw)
        {
            zIP = ip_address;
            zPort = port;
            zName = database_name;
            zID = id;
            zPW = pw;

            try
            {
                db_name = database_name;
                // Connect Timeout=1 makes an unreachable server fail after about one second rather
                // than after the driver's default wait.
                string strConn = string.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4};SslMode=none;Connect Timeout=1",
                                ip_address, port, database_name, id, pw);

                database_conn = new MySqlConnection(strConn);
                database_conn.Open();
                // 직접 접속하는 경우 반드시 SslMode=none;을 입력해야 함, 접속이 안되는것이 아니라 매우 늦게 접속됨

                db_conn_status = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Connects without selecting a default database by passing an empty name.
        /// </summary>
        static public bool open(string ip_address, string port, string id, string pw)
        {
            return open(ip_address, port, "", id, pw);
        }

        // static public 변수에 저장된 IP, Port, Name, ID, PW를 사용하여 MariaDB에 연결 - 추가됨 240425
        static public bool open()
        {
            return open(zIP, zPort, zName, zID, zPW);
        }

        // 연결 상태 체크 후 연결 - 추가됨 240429
        static public bool ConnectionCheckAndRetry()
        {
            // Reconnects only when Ping reports the link down; Ping also returns false when no
            // connection object was ever created.
            if (!Ping())
            {
                if (open(zIP, zPort, zName, zID, zPW)) return true;
                else return false;
            }
            return true;
        }
        static public bool ConnectionCheckAndRetry(string msg)
        {
            if (!Ping())
            {
                // Retries with the stored settings for as long as the user answers Yes to the
                // error prompt showing msg; answering No returns false.
                while (true)
                {
                    if (open(zIP, zPort, zName, zID, zPW)) return true;
                    else
                    {
                        if (zMSG.Error_YesNo(msg))
                        {
                            continue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        // Openning MariaDB sub-routine
        static public bool open_sub(string ip_address, string port, string database_name, string id, string pw, string website)
        {
            // 메인 IP 주소가 연결될 경우 반환 - 추가됨 240425
            if (open(ip_address, port, database_name, id, pw)) return true;

            // 메인 IP주소가 연결되지 않고 서브 IP 주소가 연결될 경우 반환
            else if (website == "")
            {
                return false;
            }
            else
            {
                // Fallback path: the website text is split on newlines and its first three lines
                // are taken as IP, port and database name, while id and pw stay as passed in;
                // fewer than three lines returns false.
                string server_info = zWEBSITE.read_text(website);
                string[] infos = server_info.Split('\n');
                if (infos == null) return false;
                if (infos.Length < 3) return false;

                ip_address = infos[0];
                port = infos[1];
                database_name = infos[2];

                if (open(ip_address, port, database_name, id, pw))
                {
                    return true;
                }
                else return false;
            }
        }        

        // Command가 저장된 변수와 IP 정보가 저장된 변수를 이용한 MariaDB Write
        static public bool open_quick_cmd(string str_cmd)
        {
            return open_quick_cmd(zIP, zPort, zName, zID, zPW, str_cmd);
        }

        // Command와 IP 정보가 저장된 변수를 이용한 MariaDB Write
        static public bool open_quick_cmd()
        {
            return open_quick_cmd(zIP, zPort, zName, zID, zPW, command);
        }

        // Command와 IP 정보를 이용한 MariaDB Write
        static public bool open_quick_cmd(string ip_address, string port, string database_name, string id, string pw, string str_cmd)
        {
            // The connection is closed whether or not the command succeeds, so after any call that
            // gets past open the connection is closed again.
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

        // IP 정보를 이용한 MariaDB Write
        static public bool open_quick_cmd(string ip_address, string port, string database_name, string id, string pw)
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

        // Command가 저장된 변수와 IP 정보가 저장된 변수를 이용한 MariaDB Read
        static public bool open_quick_read()
        {
            return open_quick_read(zIP, zPort, zName, zID, zPW, command);
        }

        // Command가 저장된 변수와 IP 정보가 저장된 변수를 이용한 MariaDB Read
        static public bool open_quick_read(string str_cmd)
        {
            return open_quick_read(zIP, zPort, zName, zID, zPW, str_cmd);
        }

        // Command와 IP 정보를 이용한 MariaDB Read
        static public bool open_quick_read(string ip_address, string port, string database_name, string id, string pw, string str_cmd)
        {
            // Follows the same open, run, close pattern through cmd_read; the results survive the
            // close because the DataSet filled by the adapter is a disconnected copy.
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

        // IP 정보를 이용한 MariaDB Read
        static public bool open_quick_read(string ip_address, string port, string database_name, string id, string pw)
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

        // IP 정보가 저장된 변수를 이용한 MariaDB BLOB Byte Read
        static public byte[] open_quick_read_byte()
        {
            return open_quick_read_byte(zIP, zPort, zName, zID, zPW);
        }

        // Command와 IP 정보가 저장된 변수를 이용한 MariaDB BLOB Byte Read
        static public byte[] open_quick_read_byte(string cmd)
        {
            // Puts cmd into the shared command field, which cmd_read_byte then executes.
            command = cmd;
            return open_quick_read_byte();
        }

        // IP 정보를 이용한 MariaDB BLOB Byte Read
        static public byte[] open_quick_read_byte(string ip_address, string port, string database_name, string id, string pw)
        {
            // Returns null when open fails; otherwise returns the first column of the first row
            // (or null) and closes the connection afterward.
            if (!open(ip_address, port, database_name, id, pw))
            {
                return null;
            }
            else
            {
                byte[] tBuff = cmd_read_byte();
                close();

                return tBuff;
            }
        }

        // IP 정보를 이용한 MariaDB BLOB Byte Read
        static public byte[] open_quick_read_byte(string ip_address, string port, string database_name, string id, string pw, string cmd)
        {
            command = cmd;
            return open_quick_read_byte(ip_address, port, database_name, id, pw);
        }

        // MariaDB Close
        static public bool close()
        {
            // Marks the link down before closing, and swallows any exception, including a null
            // database_conn when nothing was ever opened, so the method always returns true.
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

        // MariaDB Command Write
        static public bool cmd(string cmd)
        {
            try
            {
                // Ping refreshes db_conn_status first, so a dropped link makes the check below
                // return false.
                Ping();

                if (db_conn_status == false) return false;
                // An empty command returns false; a null command throws here and is caught, which
                // also returns false.
                if (cmd.Length == 0) return false;

                db_cmd = new MySqlCommand(cmd, database_conn);
                // Any exception from execution, such as an SQL error, is reported only as false.
                db_cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        static public bool cmd() => cmd(command);
        static public bool cmd_byte(string cmd, byte[] file_data)
        {
            try
            {
                Ping();

                if (db_conn_status == false) return false;
                if (cmd.Length == 0) return false;

                db_cmd = new MySqlCommand(cmd, database_conn);

                // The statement text must contain an @file placeholder, and file_data is bound to
                // it as a parameter rather than written into the SQL.
                db_cmd.Parameters.AddWithValue("@file", file_data);
                db_cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }
        static public bool cmd_byte(byte[] file_data) => cmd_byte(command, file_data);

        // MariaDB Image Save
        static public bool cmd_byte_image(string cmd, ref byte[] thumbnail, ref byte[] img)
        {
            try
            {
                Ping();

                if (db_conn_status == false) return false;
                if (cmd.Length == 0) return false;

                db_cmd = new MySqlCommand(cmd, database_conn);

                // The command text must name both @thumbnail and @img for these bindings to apply.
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
        static public bool cmd_byte_image(ref byte[] thumbnail, ref byte[] img) => cmd_byte_image(command, ref thumbnail, ref img);

        // MariaDB Command Read
        static public bool cmd_read(string cmd)
        {
            // Replaces the shared command, then reads with it.
            command = cmd;
            return cmd_read();
        }
        static public bool cmd_read()
        {
            try
            {
                // When the connection is down, the method returns false with ds holding an empty
                // new DataSet and dt and dr null; when the read throws, all three become null.
                // Callers such as update_check test both ds and ds.Tables.Count for these two
                // cases.
                dt = null;
                ds = null;
                dr = null;
                ds = new DataSet();          //추가해줌 2015.10.06 ... 에러발생 방지

                Ping();

                if (db_conn_status == false) return false;
                MySqlDataAdapter mda = new MySqlDataAdapter(command, database_conn);
                // Only the first result table is exposed, and Select() with no filter returns
                // every row of it.
                mda.Fill(ds);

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

        // MariaDB Byte Read
        static public byte[] cmd_read_byte(string cmd)
        {
            command = cmd;
            return cmd_read_byte();
        }
        static public byte[] cmd_read_byte()
        {
            byte[] p_byte;
            try
            {
                Ping();

                if (db_conn_status == false) return null;
                // Executes the shared command; an empty command returns null.
                if (command.Length == 0) return null;

                db_cmd = new MySqlCommand(command, database_conn);
                MySqlDataReader reader = db_cmd.ExecuteReader();
                if (reader.Read())
                {
                    // Reads only column 0 of the first row. SQL NULL arrives as DBNull and maps to
                    // null, and a value that is not byte[] throws on the cast, is caught, and also
                    // gives null.
                    if (reader[0] == null) p_byte = null;
                    else if (reader[0].GetType() == System.DBNull.Value.GetType()) p_byte = null;
                    else p_byte = (byte[])reader[0];
                }
                else p_byte = null;
                reader.Close();
            }
            catch
            {
                p_byte = null;
            }
            return p_byte;
        }

        /// <summary>
        /// These helpers send plain statements through cmd and ignore its result, so the connection
        /// must stay open from transaction() through commit() or rollbak().
        /// </summary>
        static public void transaction()
        {
            cmd("start transaction;");
        }
        static public void commit()
        {
            cmd("commit;");
        }
        static public void rollbak()
        {
            cmd("rollback;");
        }
        #endregion
        /// <summary>
        /// Goes through cmd_read, so it replaces command, ds, dt and dr; a schema that exists
        /// yields at least one row.
        /// </summary>
        static public bool database_exist(string database_name)
        {
            if (database_name == null) return false;
            if (database_name.Length == 0) return false;
            try
            {
                // The name is escaped before being placed inside the quoted literal.
                cmd_read(string.Format("select * from Information_schema.SCHEMATA WHERE SCHEMA_NAME = '{0}';", sql_escape(database_name)));
                if (dr == null) return false;
                if (dr.Length == 0) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }
        static public bool table_exist(string table_name)
        {
            if (table_name == null) return false;
            if (table_name.Length == 0) return false;
            try
            {
                // Looks for the table only within the schema of the last opened database, db_name.
                cmd_read(string.Format("select table_name from information_schema.tables where table_schema = '{0}' and table_name='{1}';", sql_escape(db_name), sql_escape(table_name)));
                if (dr == null) return false;
                if (dr.Length == 0) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the shared result fields so stale rows are not read by mistake.
        /// </summary>
        static public void var_init()
        {
            dt = null;
            ds = null;
            dr = null;
        }

        // 쿼리 문자열에 넣을 값 escape 처리
        static private string sql_escape(string value)
        {
            if (value == null) return null;
            // MySqlHelper.EscapeString escapes characters such as quotes and backslashes so the
            // value stays inside a quoted SQL literal.
            return MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// When no connection object exists, returns false without changing db_conn_status.
        /// </summary>
        static public bool Ping()
        {
            if(database_conn == null)
            {
                return false;
            }
            bPing = database_conn.Ping();
            // A failed ping clears db_conn_status, but a successful one never sets it back to
            // true, so only open restores it.
            if (bPing == false) db_conn_status = false;
            return bPing;
            
        }
        #region "Program Update Mariadb Table And Function"
        #region "Table and FIle Check"
        /// <summary>
        /// When file_update_list is missing, creates both update tables with two statements sent
        /// together in one cmd call; the method returns true in every case.
        /// </summary>
        static public bool update_table_check()
        {
            if (!table_exist("file_update_list"))
            {
                command = "create table if not exists `file_update_list` (`file_code` int not null auto_increment, `file_name` varchar(50), `file_size` varchar(50), `file_rev` varchar(50), `file_date` varchar(50), `file_enable` varchar(50), primary key (`file_code`));";
                command += "create table if not exists `file_update_data` (`file_code` int, `file_name` varchar(50), `file_num` int, `file_data` longtext);";
                cmd(command);
            }
            return true;
        }
        // 새로 업데이트 해야 할 파일이 있음, BELTETEC-PC+ 프로그램 업데이트의 경우 BELTETEC-PC+ 파일 체크
        static public bool update_check(string prog_name, string prog_rev)
        {
            // Picks the enabled row for prog_name with the highest file_rev above prog_rev;
            // file_rev is a varchar column, so > and desc compare the values as text.
            command = string.Format("select * from `file_update_list` where `file_name`='{0}' and file_enable='1' and `file_rev` > '{1}' order by `file_rev` desc limit 1;", sql_escape(prog_name), sql_escape(prog_rev));
            cmd_read();

            // A thrown read leaves ds null, and a refused read leaves an empty DataSet, so both
            // checks come before dr is touched.
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            if (dr.Length == 0) return false;

            // file_code is an int column, hence ToString; the other columns are cast directly to
            // string, so a NULL in any of them throws here.
            update_file_code = dr[0]["file_code"].ToString();

            update_file_name = (string)dr[0]["file_name"];

            update_file_size = (string)dr[0]["file_size"];

            update_file_rev = (string)dr[0]["file_rev"];

            update_file_date = (string)dr[0]["file_date"];
            return true;
        }
        /// <summary>
        /// Returns the newest row for prog_name by file_rev, whatever its file_enable and prog_rev
        /// values; update_file_name is not set by this method.
        /// </summary>
        static public bool update_check_last(string prog_name, string prog_rev)
        {
            ds = null;
            dt = null;
            dr = null;
            command = string.Format("select * from `file_update_list` where `file_name`='{0}' order by `file_rev` desc limit 1;", sql_escape(prog_name), sql_escape(prog_rev));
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
        #endregion
        // PROGRAM UPDATE => FILE UPLOAD
        static public bool update_upload(string prog_name, string prog_path, string prog_rev)
        {
            // Upload flow: read the whole file, split it into 100KB base64 chunks, insert a
            // disabled list row, read its file_code back, insert the chunks in a transaction, then
            // enable the row so update_check can find it.
            FileStream fs;

            //**** Open FileStream
            try
            {
                // A missing or locked file makes File.Open throw, which returns false.
                fs = File.Open(prog_path, FileMode.Open);
            }
            catch
            {
                return false;
            }

            //**** Read FileStream
            Byte[] file_byte = new Byte[fs.Length];
            fs.Read(file_byte, 0, (int)fs.Length);
            fs.Close();

            //**** 최대 file size는 100MB로 제한함
            if (file_byte.Length > 104857600) return false;

            //**** 100KB 크기로 잘게 쪼개기
            int nCnt = file_byte.Length / 102400;        // 전체 크기에서 100KB 크기로 몇개의 배열이 생성될 수 있는지 확인
            // Example: a 250,000-byte file gives nCnt = 2 and nRemain = 45,200, so nLoop = 3
            // chunks of 102,400, 102,400 and 45,200 bytes.
            int nRemain = file_byte.Length % 102400;     // 100KB 크기로 생성될 수 있는 배열의 잔존 크기
            int nLoop = 0;                              // 반복 횟수 계산

            if (nRemain == 0) nLoop = nCnt;
            else nLoop = nCnt + 1;

            string[] files = new string[nLoop];           //같은 형식으로 각각 인덱스를 사용해 하나로 보여줌, 리스트 안에 배열과 같은 개념

            //**** 100KB 크기의 file stream data 생성
            MemoryStream ms = new MemoryStream();

            ms.Capacity = nCnt * 102400 + nRemain;
            ms.Position = 0;
            ms.Write(file_byte, 0, file_byte.Length);       //메모리스트림 용량만큼 넣은 다인, 메모리스트림은 RAM에 올려두고 사용 가능한 파일스트림의 기능을 다 제공함.
            // Rewinds after the write so the loop reads the chunks from the start.
            ms.Position = 0;

            for (int i = 0; i < nLoop; i++)
            {
                byte[] files_byte = null;

                // Only the last chunk is shorter, and only when the length is not an exact
                // multiple of 102,400.
                if (i == nLoop - 1 && nRemain != 0)
                {
                    files_byte = new Byte[nRemain];
                    ms.Read(files_byte, 0, files_byte.Length);
                }
                else
                {
                    files_byte = new Byte[102400];
                    ms.Read(files_byte, 0, files_byte.Length);
                }

                // Each chunk is stored as base64 text for the longtext file_data column; a full
                // 102,400-byte chunk becomes 136,536 characters.
                files[i] = Convert.ToBase64String(files_byte);
            }
            ms.Close();

            //**** file_update_list table에 행 추가                                                         //파람으로 받아온 prog_name이랑 파일 크기랑 prog_rev 추가해줌
            command = string.Format("insert into `file_update_list` values (null,'{0}','{1}','{2}','{3}','0');", sql_escape(prog_name), file_byte.Length, sql_escape(prog_rev), DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

            // The new list row has file_enable '0', so update_check ignores it until the final
            // update; if the insert fails, nothing has been written yet.
            if (!cmd(command)) return false;

            ds = null;
            dt = null;
            dr = null;

            //**** 등록된 레코드의 레코드 값을 가져옴
            command = string.Format("select * from `file_update_list` where `file_name`='{0}' order by file_code desc limit 1;", sql_escape(prog_name));

            // Takes the highest file_code for this name to be the row just inserted, which depends
            // on file_code being auto_increment.
            cmd_read(command);
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            if (dr.Length == 0) return false;
            update_file_code = dr[0]["file_code"].ToString(); 

            update_file_size = (string)dr[0]["file_size"]; 

            update_file_rev = (string)dr[0]["file_rev"];      

            update_file_date = (string)dr[0]["file_date"];  

            // Same value as update_file_code: that one keys the chunk inserts, and this one keys
            // the enable statement.
            string prog_code = dr[0]["file_code"].ToString();

            ds = null;
            dt = null;
            dr = null;
            command = "";

            // All chunk inserts run in one transaction; if any insert fails, the chunks are rolled
            // back and false is returned, while the list row stays with file_enable '0'.
            transaction();
            // 프로그램 데이터 input, file_update_data table에 prog_code 동일하게 file_num 증가하면서 files에 나눠 저장한 데이터 추가
            for (int i = 0; i < nLoop; i++)
            {
                // file_num counts from 1 so update_download can reassemble the chunks with order
                // by file_num.
                command = string.Format("insert into `file_update_data` values ('{0}','{1}','{2}','{3}');", update_file_code, sql_escape(prog_name), i + 1, files[i]);
                if (!cmd(command))
                {
                    rollbak();
                    return false;
                }
            }
            // The row is enabled only after the commit, so update_check never offers a row before
            // its chunks are stored.
            commit();

            // file_update_list table 마지막 행 file_enable 1로 변경, 0은 잠금
            command = string.Format("update `file_update_list` set `file_enable` = '1' where file_code={0};", prog_code);
            cmd(command);

            files = null;

            return true;
        }

        // 업데이트 프로그램 정리 기능
        static public void update_file_clear(string file_name)
        {
            // Deletes every list row and every chunk with that file name, across all revisions, in
            // one two-statement command.
            command = "";
            command += string.Format("delete from `file_update_list` where `file_name` = '{0}';", sql_escape(file_name));
            command += string.Format("delete from `file_update_data` where `file_name` = '{0}';", sql_escape(file_name));
            cmd(command);
        }
    
        // 01.15 추가
        // PROGRAM UPDATE => FILE DOWNLOAD
        static public bool update_download(string prog_code, string prog_name, string prog_size, string prog_rev, string prog_date)
        {
            // Every argument must be non-empty, and prog_size must also parse as an int.
            if (prog_code == "") return false;
            if (prog_name == "") return false;
            if (prog_size == "") return false;
            if (prog_rev == "") return false;
            if (prog_date == "") return false;

            ds = null; 
            dt = null; 
            dr = null;

            int file_size = 0;
            try
            {
                file_size = Convert.ToInt32(prog_size);
            }
            catch
            {
                return false;
            }

            // Holds at most 1024 chunks; at 102,400 bytes each that is 104,857,600 bytes, the same
            // limit update_upload enforces.
            string[] files = new string[1024];
            int files_count = 0;

            // Fetches chunks by file_code in file_num order, so writing them in row order rebuilds
            // the original bytes.
            command = string.Format("select * from `file_update_data` where `file_code`='{0}' order by `file_num`;", sql_escape(prog_code));
            cmd_read(command);
            if (ds == null) return false;
            if (ds.Tables.Count == 0) return false;
            if (dr.Length == 0) return false;

            // prog_name is used as the output path, and any existing file there is overwritten.
            FileStream fs = new FileStream(prog_name, FileMode.Create);
            byte[] files_byte;
            for (int i = 0; i < dr.Length; i++)
            {
                files[i] = (string)dr[i]["file_data"];
                files_count++;
            }

            if (files_count == 0) return false;

            for (int i = 0; i < files_count; i++)
            {
                // Each chunk decodes back to at most 102,400 bytes and is appended in sequence.
                files_byte = Convert.FromBase64String(files[i]);
                fs.Write(files_byte, 0, files_byte.Length);
            }
            fs.Close();
            
            return true;
        }    
        #endregion
    }
}
