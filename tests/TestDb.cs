using System;
using System.IO;
using MySql.Data.MySqlClient;
using ralroLin;

/// <summary>
/// A test's own MariaDB database: Open drops and creates it, loads ralroLin/db/ertech_erp.sql
/// and connects the program to it (Lib.zMARIADB and zzGlobal.db_*), as the login does.
/// </summary>
public static class TestDb
{
    public const string Password = "<LOCAL_DB_PASSWORD>";   // frmLogin.check_db_setting's default

    public static void Open(string dbName)
    {
        string dir = Path.GetDirectoryName(typeof(TestDb).Assembly.Location);
        while (!File.Exists(Path.Combine(dir, "ralroLin/db/ertech_erp.sql"))) dir = Path.GetDirectoryName(dir);
        string schema = File.ReadAllText(Path.Combine(dir, "ralroLin/db/ertech_erp.sql"));

        Run($"DROP DATABASE IF EXISTS `{dbName}`; CREATE DATABASE `{dbName}` DEFAULT CHARSET utf8mb4; USE `{dbName}`; " + schema);

        zzGlobal.db_ip = "localhost";
        zzGlobal.db_port = "3306";
        zzGlobal.db_name = dbName;
        zzGlobal.db_id = "root";
        zzGlobal.db_pw = Password;
        if (!Lib.zMARIADB.open(zzGlobal.db_ip, zzGlobal.db_port, dbName, zzGlobal.db_id, zzGlobal.db_pw))
            throw new InvalidOperationException("cannot open " + dbName + " (run ralroLin/db/setup.sh)");
    }

    public static void Drop(string dbName)
    {
        Lib.zMARIADB.close();
        MySqlConnection.ClearAllPools();    // no pooled connection stays in the dropped database
        Run($"DROP DATABASE IF EXISTS `{dbName}`;");
    }

    static void Run(string sql)
    {
        using (var conn = new MySqlConnection($"Server=localhost;Port=3306;Uid=root;Pwd={Password};SslMode=none;Pooling=false"))
        {
            conn.Open();
            new MySqlCommand(sql, conn).ExecuteNonQuery();
        }
    }
}
