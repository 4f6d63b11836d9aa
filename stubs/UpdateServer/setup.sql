-- Stand-in for the update server of the updater (Lib/src/AutoUpdate), whose maker's server can't be had:
-- this makes its database on the local MariaDB. Run it once as the MariaDB administrator:
--     mysql -u root < stubs/UpdateServer/setup.sql
-- It makes the database erp_info with t_ver_file (the columns the updater reads: frmMain.fn_thread_invoke1)
-- and the account the updater's code names (frmMain.frmMain_Shown). The account may also make and drop
-- test copies named test_update_* (tests/AutoUpdateTests.cs).
-- Files go in with UpdateServer.exe load; the address lookup is UpdateServer.exe serve (Program.cs).
CREATE DATABASE IF NOT EXISTS erp_info;
CREATE TABLE IF NOT EXISTS erp_info.t_ver_file (
  pkey INT NOT NULL AUTO_INCREMENT,
  idx INT,
  NAME VARCHAR(255),
  file_name VARCHAR(255),
  file_ext VARCHAR(50),
  check_file VARCHAR(255),
  file_path VARCHAR(255),
  file LONGBLOB,
  PRIMARY KEY (pkey)
);
CREATE USER IF NOT EXISTS 'db_user'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
CREATE USER IF NOT EXISTS 'db_user'@'127.0.0.1' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT ALL PRIVILEGES ON erp_info.* TO 'db_user'@'localhost';
GRANT ALL PRIVILEGES ON erp_info.* TO 'db_user'@'127.0.0.1';
GRANT ALL PRIVILEGES ON `test\_update\_%`.* TO 'db_user'@'localhost';
GRANT ALL PRIVILEGES ON `test\_update\_%`.* TO 'db_user'@'127.0.0.1';
