// Stand-in for the update server of the updater (Lib/src/AutoUpdate), whose maker's server can't be had.
// The updater reads its server's address from a web address (frmMain.frmMain_Shown), then reads every row of
// t_ver_file from the database erp_info on that address (made by setup.sql on the local MariaDB).
//
//   UpdateServer.exe serve [port] [address]
//       The address lookup: an HTTP proxy on 127.0.0.1:port (default 18015) that answers the updater's web
//       address with this machine's address (default 127.0.0.1) and refuses every other address, so nothing
//       leaves the machine. Start the updater with http_proxy=http://127.0.0.1:port. Ctrl+C stops it.
//   UpdateServer.exe load [-p subfolder] file...
//       Puts each file into erp_info.t_ver_file (through the updater's account on 127.0.0.1), in the subfolder
//       of the updater's folder given by -p (none: its folder). A file of the same name and subfolder is replaced.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySql.Data.MySqlClient;

namespace UpdateServer
{
    internal static class Program
    {
        // the web address the updater reads its server's address from, and the account it connects with
        const string ip_address = "http://updates.example/ip";
        const string conn_string = "Server=127.0.0.1;Port=3306;Database=erp_info;Uid=db_user;Pwd=YOUR_DB_PASSWORD;SslMode=none";

        static int Main(string[] args)
        {
            if (args.Length >= 1 && args[0] == "serve")
            {
                int port = args.Length >= 2 ? int.Parse(args[1]) : 18015;
                string address = args.Length >= 3 ? args[2] : "127.0.0.1";
                serve(port, address);
                return 0;
            }
            if (args.Length >= 2 && args[0] == "load")
            {
                string sub = "";
                int i = 1;
                if (args[1] == "-p" && args.Length >= 4)
                {
                    sub = args[2];
                    i = 3;
                }
                for (; i < args.Length; i++)
                    load(args[i], sub);
                return 0;
            }
            Console.Error.WriteLine("usage: UpdateServer.exe serve [port] [address] | load [-p subfolder] file...");
            return 1;
        }

        static void serve(int port, string address)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("answering {0} with {1} on 127.0.0.1:{2}", ip_address, address, port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        string request = reader.ReadLine() ?? "";
                        while (!string.IsNullOrEmpty(reader.ReadLine())) { }

                        // a proxy request line: GET http://host/path HTTP/1.1
                        string[] part = request.Split(' ');
                        bool hit = part.Length >= 2 && part[0] == "GET" && string.Equals(part[1], ip_address, StringComparison.OrdinalIgnoreCase);
                        string body = hit ? address : "";
                        string head = string.Format("HTTP/1.1 {0}\r\nContent-Type: text/plain\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n",
                            hit ? "200 OK" : "404 Not Found", Encoding.ASCII.GetByteCount(body));
                        byte[] answer = Encoding.ASCII.GetBytes(head + body);
                        stream.Write(answer, 0, answer.Length);
                        Console.WriteLine("{0} -> {1}", request, hit ? address : "404");
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        static void load(string file, string sub)
        {
            string name = Path.GetFileName(file);
            // the updater writes to "<its folder><file_path>\<NAME>", so a subfolder is kept as "\sub"
            string file_path = sub == "" ? "" : "\\" + sub.Trim('\\', '/').Replace('/', '\\');
            byte[] bytes = File.ReadAllBytes(file);

            using (MySqlConnection conn = new MySqlConnection(conn_string))
            {
                conn.Open();
                MySqlCommand del = new MySqlCommand("DELETE FROM t_ver_file WHERE NAME=@name AND file_path=@file_path;", conn);
                del.Parameters.AddWithValue("@name", name);
                del.Parameters.AddWithValue("@file_path", file_path);
                del.ExecuteNonQuery();

                MySqlCommand ins = new MySqlCommand("INSERT INTO t_ver_file (idx,NAME,file_name,file_ext,file_path,file) " +
                    "SELECT IFNULL(MAX(idx),0)+1,@name,@file_name,@file_ext,@file_path,@file FROM t_ver_file;", conn);
                ins.Parameters.AddWithValue("@name", name);
                ins.Parameters.AddWithValue("@file_name", Path.GetFileNameWithoutExtension(file));
                ins.Parameters.AddWithValue("@file_ext", Path.GetExtension(file).TrimStart('.'));
                ins.Parameters.AddWithValue("@file_path", file_path);
                ins.Parameters.Add("@file", MySqlDbType.LongBlob).Value = bytes;
                ins.ExecuteNonQuery();
            }
            Console.WriteLine("loaded {0} ({1} bytes): the updater writes it to <its folder>{2}\\{0}", name, bytes.Length, file_path);
        }
    }
}
