/*
 * Exercises the program's start: the login window, its server list and database settings, the
 * sign-up and approval checks, the main window's menu tabs and the company profile dialog. Each
 * fact gets its own temporary folder and database from the constructor, and Dispose tears both
 * down. start repeats the program's entry against a chosen database, and signed_up writes the rows
 * a sign-up leaves. login_as types credentials and collects the messages shown. dialog runs steps
 * inside a modal form while answering the dialogs those steps raise.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BASIC;
using Lib;
using MySql.Data.MySqlClient;
using ralroLin;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start: the login (server box, DB settings, sign-up and approval gate, staff checks), the main
    /// window's tabs and the company profile, through frmLogin's, frmMain's and frm_my_company's own
    /// handlers. Each test runs in a folder of its own holding the shipped zINI/ and IMG/ (the login's
    /// relative paths) and uses its own database test_login_*; join_ok is set only there.
    /// </summary>
    public class LoginTests : IDisposable
    {
        const string db = "test_login";
        /// <summary>
        /// The message a login shows while the company's join_ok is still empty.
        /// </summary>
        const string waiting = "서버의 승인을 기다리고 있습니다.\n※최초 1회만 인증합니다.";

        readonly string old_dir = Directory.GetCurrentDirectory();
        /// <summary>
        /// The GUID in the name gives each test instance a folder no other instance shares.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "test_login_" + Guid.NewGuid().ToString("N"));

        public LoginTests()
        {
            // The settings file and placeholder image are copied from the test binaries' folder,
            // and the new folder becomes the current one, because the login reads both through
            // relative paths.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(dir, "zINI"));
            Directory.CreateDirectory(Path.Combine(dir, "IMG"));
            File.Copy(Path.Combine(bin, "zINI/zConfig.ini"), Path.Combine(dir, "zINI/zConfig.ini"));
            File.Copy(Path.Combine(bin, "IMG/null.png"), Path.Combine(dir, "IMG/null.png"));
            Directory.SetCurrentDirectory(dir);
            TestDb.Open(db);
        }

        public void Dispose()
        {
            // Every open form is closed, not only the login, since a test may have opened the main
            // window and its screens. The static form fields are then nulled so no test starts
            // with a form left over from another.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Close(); f.Dispose(); }
            foreach (FieldInfo f in typeof(zzFormControls).GetFields()) f.SetValue(null, null);
            TestDb.Drop(db);
            // The old directory is restored before the folder is deleted, so the folder being
            // deleted is no longer the current one.
            Directory.SetCurrentDirectory(old_dir);
            Directory.Delete(dir, true);
        }

        // the program's start (Program.Main), its login pointed at the given database as the settings do
        static frmLogin start(string database)
        {
            frmLogin login = new frmLogin();
            // The database name is set after construction and before Show, so it is already in
            // place when the form is shown.
            zzGlobal.db_name = database;
            login.Show();
            Ui.Pump();
            return login;
        }


        // opens a modal form and runs the steps in it once shown, then closes it if they did not; the dialogs
        // the steps open are answered with the answers by the same Ui.Answer, which returns all messages
        // shown. A failed step is thrown again after the form has returned (one left open would hang the run).
        static string[] dialog(Action open, Action<Form> steps, params object[] answers)
        {
            Exception failure = null;
            // The steps' handler goes first among the answers, for the modal form itself; the
            // caller's answers follow, for the dialogs the steps open. A failure is stored instead
            // of thrown, so the form still closes and the modal call can return.
            string[] shown = Ui.Answer(open, new object[] { (Action<Form>)(f =>
            {
                Ui.Pump(100);
                try { steps(f); }
                catch (Exception e) { failure = e; }
                if (f.Visible) f.Close();
            }) }.Concat(answers).ToArray()).ToArray();
            if (failure != null) throw failure;
            return shown;
        }

        static string[] login_as(frmLogin login, string id, string pw)
        {
            Erp.Get<zTEXTBOX>(login, "ztb_id").T = id;
            Erp.Get<zTEXTBOX>(login, "ztb_pw").T = pw;
            // An empty array means the login went through without any message box.
            return Ui.Answer(() => Erp.Click(login, "zbt_login_Click")).ToArray();
        }

        // what the sign-up leaves (zzDB.Init_DB, then the profile's save); approved only when join_ok is given
        static void signed_up(string join_ok)
        {
            // After zzDB.Init_DB, the update fills the company row and sets join_ok to the given
            // value; '' means a company not yet approved.
            zzDB.Init_DB();
            zMARIADB.cmd(string.Format("UPDATE t_my_company SET company_group='제조업', company_type='전자부품', name='테스트상사', registration='123-45-67890', " +
                                       "resident='홍길동', business_type='False', `type`='제조', item='전자', tel='02-000-0000', email='a@b.c', join_ok='{0}' WHERE pkey='0';", join_ok));
            // The staff row 관리자 gets password 1234, which the successful logins type.
            zMARIADB.cmd("UPDATE t_staff SET password='1234' WHERE name='관리자';");
        }

        [Fact]
        public void Login_window_shows_its_Korean_labels_and_the_version()
        {
            frmLogin login = start(db);

            Assert.True(login.Visible);
            // The version label reads Rev followed by _Rev.ver.
            Assert.Equal("Rev" + _Rev.ver, Erp.Get<Label>(login, "lb_ver").Text);
            Assert.Equal(new[] { "서버", "사원명", "비밀번호" }, new[] { "lb_server", "lb_id", "lb_pw" }.Select(l => Erp.Get<Label>(login, l).Text));
            Assert.Equal("local", Erp.Get<ComboBox>(login, "cb_server").Text);
        }

        [Fact]
        public void Login_starts_when_the_settings_list_no_server()
        {
            // With the settings file deleted, the login must still open.
            File.Delete(Path.Combine(dir, "zINI/zConfig.ini"));
            frmLogin login = start(db);

            Assert.True(login.Visible);
        }

        [Fact]
        public void Server_box_keeps_the_typed_hosts_at_most_five_with_local()
        {
            frmLogin login = start(db);
            ComboBox cb = Erp.Get<ComboBox>(login, "cb_server");

            // Leaving the box keeps the host just typed. After six hosts the five slots hold
            // server6, server5, server4, server3 and local: newest first, local kept last, and
            // server1 and server2 pushed out.
            foreach (string host in new[] { "server1", "server2", "server3", "server4", "server5", "server6" })
            {
                cb.Text = host;
                Erp.Click(login, "cb_server_Leave");
            }

            string[] hosts = Enumerable.Range(1, 5).Select(i => zINI_FILE.ini_read("Server", "Host" + i, zzGlobal.path_config)).ToArray();
            Assert.Equal(new[] { "server6", "server5", "server4", "server3", "local" }, hosts);
            Assert.Equal(hosts, cb.Items.Cast<object>().Select(o => o.ToString()));

            // the next start offers them, the last typed first
            login.Close();
            // A second start reads the same five hosts back from the settings file, in the same
            // order.
            Assert.Equal(hosts, Erp.Get<ComboBox>(start(db), "cb_server").Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void Db_settings_saved_are_the_account_the_next_start_connects_with()
        {
            const string user = "test_login_user";
            Sql($"DROP USER IF EXISTS {user}@localhost, {user}@'127.0.0.1', {user}@'::1';");
            foreach (string host in new[] { "localhost", "127.0.0.1", "::1" })
                Sql($"CREATE USER {user}@'{host}' IDENTIFIED BY 'pw_login'; GRANT ALL ON `{db}`.* TO {user}@'{host}';");
            try
            {
                frmLogin login = start(db);
                // The settings dialog opens showing root as its account; the new account and
                // password are typed and saved there.
                dialog(() => Erp.Click(login, "bt_db_setting_Click"), f =>
                {
                    Assert.Equal("root", Erp.Get<zTEXTBOX>(f, "ztb_id").T);
                    Erp.Get<zTEXTBOX>(f, "ztb_id").T = user;
                    Erp.Get<zTEXTBOX>(f, "ztb_pw").T = "pw_login";
                    Erp.Click(f, "bt_save_Click");
                });
                login.Close();

                // A new start reads the saved account into zzGlobal, and CURRENT_USER confirms
                // that the connection really uses it.
                start(db);
                Assert.Equal(new[] { user, "pw_login" }, new[] { zzGlobal.db_id, zzGlobal.db_pw });
                zMARIADB.cmd_read("SELECT CURRENT_USER();");
                Assert.StartsWith(user + "@", zMARIADB.dt.Rows[0][0].ToString());
            }
            finally { Sql($"DROP USER IF EXISTS {user}@localhost, {user}@'127.0.0.1', {user}@'::1';"); }
        }

        [Fact]
        public void Login_stops_without_database_sign_up_or_approval()
        {
            // A database name that does not exist makes the login report a failed connection.
            frmLogin login = start("test_login_none");
            Assert.Equal(new[] { "서버 연결에 실패하였습니다." }, login_as(login, "관리자", ""));

            // an empty database: sign up first, but the sign-up needs the vendor's server
            zzGlobal.db_name = db;
            // Pointed at the test database instead, the same login asks for a sign-up and shows
            // the join button.
            Assert.Equal(new[] { "최초 사용자는 회원가입을 해주세요." }, login_as(login, "관리자", ""));
            Assert.True(Erp.Get<zBTN>(login, "zbt_join").Visible);
            Assert.Equal(new[] { "오프라인 상태입니다.\n인터넷을 연결한 후 다시 시도해주세요." }, Ui.Answer(() => Erp.Click(login, "zbt_join_Click")));

            // a company row the vendor's server has not approved
            signed_up("");
            // With join_ok empty, even the right password yields only the waiting message. join_ok
            // stays empty and the login stays open.
            Assert.Equal(new[] { waiting }, login_as(login, "관리자", "1234"));
            zMARIADB.cmd_read("SELECT join_ok FROM t_my_company;");
            Assert.Equal("", zMARIADB.dt.Rows[0][0].ToString());
            Assert.True(login.Visible);
        }

        [Fact]
        public void Login_behind_the_gate_checks_the_staff_and_opens_the_main_window()
        {
            signed_up("test");
            // One staff row with a leave date and one with allow_login False, both with password
            // 1.
            zMARIADB.cmd("INSERT INTO t_staff (name, password, leave_date, allow_login) VALUES ('퇴사자','1','2024/01/01','True'), ('정지','1','','False');");
            frmLogin login = start(db);

            // A wrong password, a staff member who has left and a barred staff member each get
            // their own refusal, and the login stays shown.
            Assert.Equal(new[] { "아이디 또는 비밀번호가 틀립니다." }, login_as(login, "관리자", "9999"));
            Assert.Equal(new[] { "접근이 거부되었습니다. (퇴사자)" }, login_as(login, "퇴사자", "1"));
            Assert.Equal(new[] { "접근이 거부되었습니다." }, login_as(login, "정지", "1"));
            Assert.True(login.Visible);

            // The right password raises no message. The main window takes over, the login is
            // hidden, and the session holds the staff row and the company row.
            Assert.Empty(login_as(login, "관리자", "1234"));
            Ui.Pump();
            Assert.True(zzFormControls.form_main.Visible);
            Assert.False(login.Visible);
            Assert.Equal("관리자", zzGlobal.dr_user["name"]);
            Assert.Equal("테스트상사", zzGlobal.dr_my_company["name"]);

            // closing the main window ends the program: the login closes with it
            zzFormControls.form_main.Close();
            Ui.Pump();
            Assert.True(login.IsDisposed);
        }

        [Fact]
        public void Main_window_opens_each_screen_in_a_tab_and_again_after_its_close()
        {
            signed_up("test");
            frmLogin login = start(db);
            login_as(login, "관리자", "1234");
            Ui.Pump();

            // Every drop-down item of every top menu except the company profile, which opens as a
            // modal dialog and has its own test.
            ToolStripItem[] items = zzFormControls.form_main.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                .SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Where(i => i.Text != "회사정보").ToArray();
            foreach (ToolStripItem item in items)
            {
                item.PerformClick();
                Ui.Pump(50);
                Manina.Windows.Forms.Tab tab = zzGlobal.tabcontrol.SelectedTab;
                Form frm = (Form)tab.Controls[0];
                Assert.Equal(item.Text, tab.Text);
                Assert.True(frm.Visible, item.Text);

                // Ctrl+W closes the screen's tab; the menu brings the same screen back
                Ui.Answer(() => Erp.Key(frm, Keys.Control | Keys.W), DialogResult.No);
                // Whatever dialog Ctrl+W raises is answered No, and the tab is removed anyway.
                // Clicking the same item then brings back the same tab object holding the same
                // form.
                Assert.DoesNotContain(tab, zzGlobal.tabcontrol.Tabs);
                item.PerformClick();
                Assert.Same(tab, zzGlobal.tabcontrol.SelectedTab);
                Assert.Same(frm, tab.Controls[0]);
            }
            // Each screen ends up with exactly one tab, so the tab count equals the number of
            // items.
            Assert.Equal(items.Length, zzGlobal.tabcontrol.Tabs.Count);
        }

        [Fact]
        public void Company_screen_checks_the_required_fields_and_saves_the_profile_logo_and_seal()
        {
            signed_up("test");
            frmLogin login = start(db);
            login_as(login, "관리자", "1234");
            Ui.Pump();
            // A 400x180 and a 200x200 image serve as the logo and seal files handed to the two
            // load buttons.
            new Bitmap(400, 180).Save(Path.Combine(dir, "logo_in.png"));
            new Bitmap(200, 200).Save(Path.Combine(dir, "seal_in.png"));

            ToolStripItem company = zzFormControls.form_main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(m => m.Text == "기초정보")
                .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "회사정보");
            // The answers after the steps go to the two file dialogs in order, logo first, then
            // seal.
            string[] shown = dialog(() => company.PerformClick(), f =>
            {
                Assert.Equal(new[] { "제조업", "전자부품", "테스트상사" },
                             new[] { Erp.Get<ComboBox>(f, "cb_company_type_group").Text, Erp.Get<ComboBox>(f, "cb_company_type").Text, Erp.Get<zTEXTBOX>(f, "ztb_name").T });

                // An empty name keeps the dialog open and shows one message. A name and the
                // two-letter serial code then let the save close it.
                Erp.Get<zTEXTBOX>(f, "ztb_name").T = "";
                Erp.Click(f, "zbt_ok_Click");
                Assert.True(f.Visible);
                Erp.Get<zTEXTBOX>(f, "ztb_name").T = "새이름상사";
                Erp.Get<zTEXTBOX>(f, "ztb_serial").T = "XY";

                Erp.Click(f, "zbt_img_load_Click", "zbt_img1_load");
                Erp.Click(f, "zbt_img_load_Click", "zbt_img2_load");
                Erp.Click(f, "zbt_ok_Click");
                Assert.False(f.Visible);
            }, Path.Combine(dir, "logo_in.png"), Path.Combine(dir, "seal_in.png"));

            Assert.Equal(new[] { "사업자명을 입렵하세요!", "저장!" }, shown);
            zMARIADB.cmd_read("SELECT company_type, name FROM t_my_company WHERE pkey='0';");
            Assert.Equal(new object[] { "전자부품", "새이름상사" }, zMARIADB.dt.Rows[0].ItemArray);
            zMARIADB.cmd_read("SELECT v1 FROM z_config WHERE pkey='0';");
            Assert.Equal("XY", zMARIADB.dt.Rows[0][0]);
            // Both images are stored as rows 0 and 1 of t_my_company_files, each with thumbnail
            // and image bytes, and are also written to IMG/logo.png and IMG/stamp.png in the test
            // folder. The session's company row picks up the new name.
            zMARIADB.cmd_read("SELECT idx FROM t_my_company_files WHERE pkey='0' AND LENGTH(thumbnail) > 0 AND LENGTH(image) > 0 ORDER BY idx;");
            Assert.Equal(new object[] { "0", "1" }, zMARIADB.dt.Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.True(zzGlobal.img_logo && zzGlobal.img_stamp);
            Assert.True(File.Exists("IMG/logo.png") && File.Exists("IMG/stamp.png"));
            Assert.Equal("새이름상사", zzGlobal.dr_my_company["name"]);
        }

        static void Sql(string sql)
        {
            // Account statements run on a separate root connection with no database selected,
            // apart from zMARIADB's connection.
            using (var conn = new MySqlConnection($"Server=localhost;Port=3306;Uid=root;Pwd={TestDb.Password};SslMode=none"))
            {
                conn.Open();
                new MySqlCommand(sql, conn).ExecuteNonQuery();
            }
        }
    }
}
