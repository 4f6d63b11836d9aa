using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AutoUpdate;
using Lib;
using MySql.Data.MySqlClient;
using Xunit;

/// <summary>
/// Runs alone: the updater starts the ERP from the current folder, which the test sets.
/// </summary>
[CollectionDefinition("alone", DisableParallelization = true)]
public class AloneCollection { }

/// <summary>
/// The updater (AutoUpdate) against the update server's stand-in (stubs/UpdateServer/setup.sql run):
/// in a copy of its database of the test's own (test_update_u1), through the account the updater names, with a
/// folder of the test's own as the updater's folder. Needs what the updater needs: MONO_IOMAP=all for its paths,
/// and an entry assembly for zAPP, which xunit's app domain has not (xunit.console -noappdomain).
/// </summary>
[Collection("alone")]
public class AutoUpdateTests
{
    const string db = "test_update_u1";
    const string conn_string = "Server=127.0.0.1;Port=3306;Uid=db_user;Pwd=YOUR_DB_PASSWORD;SslMode=none";

    [Fact]
    public void Update_writes_every_file_under_its_folder_starts_the_erp_and_closes()
    {
        byte[] notice = Encoding.UTF8.GetBytes("update one\r\n");
        byte[] data = new byte[5000];
        new Random(1).NextBytes(data);
        string setup = File.ReadAllText(Repo("stubs/UpdateServer/setup.sql"));
        int at = setup.IndexOf("CREATE TABLE");
        string table = setup.Substring(at, setup.IndexOf(';', at) - at).Replace("erp_info.", db + ".");
        Run($"DROP DATABASE IF EXISTS {db}; CREATE DATABASE {db}; {table};");
        Insert("notice.txt", "", notice);
        Insert("data.bin", "\\sub", data);

        string top = Path.Combine(Path.GetTempPath(), db);
        string app = Path.Combine(top, "app");
        if (Directory.Exists(top)) Directory.Delete(top, true);
        Directory.CreateDirectory(app);
        // an old copy the update replaces, and the ERP this test starts: it leaves a mark in its folder
        File.WriteAllText(Path.Combine(app, "notice.txt"), "old");
        File.WriteAllText(Path.Combine(app, "ralroLin.exe"), "#!/bin/sh\necho started > started.txt\n");
        Process.Start("chmod", "+x " + Path.Combine(app, "ralroLin.exe")).WaitForExit();

        string path = zAPP.path;
        string cwd = Environment.CurrentDirectory;
        try
        {
            zAPP.path = app;
            Environment.CurrentDirectory = app;
            // what frmMain_Shown sets, with the test's database and this machine's address
            zMARIADB.zIP = "127.0.0.1";
            zMARIADB.zPort = "3306";
            zMARIADB.zName = db;
            zMARIADB.zID = "db_user";
            zMARIADB.zPW = "YOUR_DB_PASSWORD";

            frmMain frm = new frmMain();
            IntPtr handle = frm.Handle;
            frm.fn_thread_work1(null);
            var sw = Stopwatch.StartNew();
            while ((!frm.IsDisposed || !File.Exists(Path.Combine(app, "started.txt"))) && sw.ElapsedMilliseconds < 15000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            Assert.Equal(notice, File.ReadAllBytes(Path.Combine(app, "notice.txt")));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(app, "sub", "data.bin")));
            Assert.True(File.Exists(Path.Combine(app, "started.txt")));
            Assert.True(frm.IsDisposed);
        }
        finally
        {
            zAPP.path = path;
            Environment.CurrentDirectory = cwd;
            zMARIADB.close();
            Run($"DROP DATABASE IF EXISTS {db};");
            Directory.Delete(top, true);
        }
    }

    static void Insert(string name, string file_path, byte[] file)
    {
        using (var conn = new MySqlConnection(conn_string + ";Database=" + db))
        {
            conn.Open();
            var cmd = new MySqlCommand("INSERT INTO t_ver_file (idx,NAME,file_path,file) VALUES (@idx,@name,@file_path,@file);", conn);
            cmd.Parameters.AddWithValue("@idx", file_path == "" ? 1 : 2);
            cmd.Parameters.AddWithValue("@name", name);
            cmd.Parameters.AddWithValue("@file_path", file_path);
            cmd.Parameters.Add("@file", MySqlDbType.LongBlob).Value = file;
            cmd.ExecuteNonQuery();
        }
    }

    static void Run(string sql)
    {
        using (var conn = new MySqlConnection(conn_string))
        {
            conn.Open();
            new MySqlCommand(sql, conn).ExecuteNonQuery();
        }
    }

    static string Repo(string file)
    {
        string dir = Path.GetDirectoryName(typeof(AutoUpdateTests).Assembly.Location);
        while (!File.Exists(Path.Combine(dir, file))) dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, file);
    }
}
