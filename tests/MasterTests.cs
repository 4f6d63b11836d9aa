/*
 * Opens the main window's master screens through their menu entries and drives them by invoking
 * their handlers. It then checks the stored rows, the per-tab row counts and the messages shown.
 * The constructor opens a database of the tests' own, initializes it, fills in the company row and
 * logs in; Dispose closes it. Small helpers type into boxes, pick a list row by a column value,
 * run steps inside the category dialog, read each tab's row count and fill in one item. The login
 * helper runs the login window's own handler against the same database, so staff settings are
 * checked by the messages it shows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The master screens (customers, items with their categories and Excel file, staff) in the main
    /// window, driven through their own handlers, in a database of the tests' own (test_master).
    /// </summary>
    public class MasterTests : IDisposable
    {
        const string db = "test_master";

        public MasterTests()
        {
            TestDb.Open(db);
            // what the sign-up and the (approved) login leave behind; join_ok only in this test database
            zzDB.Init_DB();
            zMARIADB.cmd("UPDATE t_my_company SET name='테스트상사', registration='123-45-67890', join_ok='test' WHERE pkey='0';");
            // Logging in last means every screen opened by the tests sees a signed-in user.
            Erp.Login();
        }
        public void Dispose() { Erp.Close(db); }

        /// <summary>
        /// Writes through the box's T property, the value the screens' save handlers read.
        /// </summary>
        static void set(Form frm, string box, string text) => Erp.Get<zTEXTBOX>(frm, box).T = text;

        // selects the row of the list on the screen's current tab (or the named list) whose column has the value
        static void select(Form frm, string column, string value) => select(frm, "dlv_sel", column, value);
        static void select(Form frm, string list, string column, string value)
        {
            FastDataListView dlv = Erp.Get<FastDataListView>(frm, list);
            DataTable dt = (DataTable)dlv.DataSource;
            // DataTable.Select builds a filter such as name='한국전자' and takes its first match, so a
            // value with no row throws. The row's position in the table is used as the list index,
            // so the list must show rows in table order.
            int i = dt.Rows.IndexOf(dt.Select(string.Format("{0}='{1}'", column, value))[0]);
            Erp.Pick(dlv, i);
        }

        [Fact]
        public void Customers_add_modify_delete_and_the_pickers_offer_them()
        {
            Form frm = Erp.Menu<Form>("customers");

            // an empty name is refused
            Erp.Click(frm, "zbt_new_Click");
            // An empty customer table makes the first proposed code 0001.
            Assert.Equal("0001", Erp.Get<zTEXTBOX>(frm, "ztb_pkey").T);
            Assert.Equal(new[] { "상호명을 입력하세요!" }, Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click")));
            // After the refusal the screen stays in New mode, so the same entry can still be
            // completed and saved.
            Assert.Equal(zENUM.MODE.New, Erp.Get<zENUM.MODE>(frm, "now_mode"));

            set(frm, "ztb_name", "한국전자");
            set(frm, "ztb_registration", "111-11-11111");
            set(frm, "ztb_person_name", "김담당");
            // The buyer and seller flags decide which tabs and which pickers list the customer.
            Erp.Get<CheckBox>(frm, "chk_buyer").Checked = true;
            Assert.Equal(new[] { "'[0001] 한국전자' 등록!" }, Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click")));

            Erp.Click(frm, "zbt_new_Click");
            set(frm, "ztb_name", "서울부품");
            Erp.Get<CheckBox>(frm, "chk_seller").Checked = true;
            Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));
            Erp.Click(frm, "zbt_new_Click");
            set(frm, "ztb_name", "폐업상사");
            Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));

            // the tabs: all, buyers, sellers
            Assert.Equal(new[] { 3, 1, 1 }, zzData.dt_customers.Select(t => t.Rows.Count));

            select(frm, "name", "한국전자");
            Assert.Equal("김담당", Erp.Get<zTEXTBOX>(frm, "ztb_person_name").T);
            Erp.Click(frm, "zbt_modify_Click");
            set(frm, "ztb_tel", "02-123-4567");
            Assert.Equal(new[] { "'[0001] 한국전자' 저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click")));

            select(frm, "name", "폐업상사");
            // The Yes answer confirms the deletion prompt.
            Ui.Answer(() => Erp.Click(frm, "zbt_delete_Click"), DialogResult.Yes);

            // Flags are stored as the text True/False, and fields left untyped come back empty.
            Assert.Equal(new[] { "0001|한국전자|111-11-11111|02-123-4567|김담당|True|False", "0002|서울부품||||False|True" },
                         Erp.Rows("SELECT pkey, name, registration, tel, person_name, buyer, seller FROM t_customers ORDER BY pkey;"));

            // the estimate's customer box offers the buyer, the purchase order's the seller
            Form est = Erp.Menu<Form>("estimate");
            Erp.Click(est, "zbt_new_Click");
            // Typing "0" matches both codes, so each picker's list shows the filter the screen
            // applies: the estimate offers only the buyer, the purchase order only the seller.
            Erp.Get<zTEXTBOX>(est, "ztb_customers").Text = "0";      // typed: both codes start with it
            Assert.Equal(new[] { "0001) 한국전자" }, Erp.Get<ListBox>(est, "listbox_customers").Items.Cast<object>().Select(o => o.ToString()));
            Form po = Erp.Menu<Form>("order_purchase");
            Erp.Click(po, "zbt_new_Click");
            Erp.Get<zTEXTBOX>(po, "ztb_customers").Text = "0";
            Assert.Equal(new[] { "0002) 서울부품" }, Erp.Get<ListBox>(po, "listbox_customers").Items.Cast<object>().Select(o => o.ToString()));

            // '업체관리' from the estimate brings the closed customer screen back
            Erp.Click(frm, "zbt_close_Click");
            // Closing removes the customer tab from the main window's tab control.
            Assert.DoesNotContain(zzTabControls.manina_tab_customers, zzGlobal.tabcontrol.Tabs);
            Assert.Equal(new[] { "[업체관리] 화면으로 이동하시겠습니까?" }, Ui.Answer(() => Erp.Click(est, "zbt_config_purchase_name_Click"), DialogResult.Yes));
            // On Yes, the estimate's button puts the same tab object back and selects it.
            Assert.Same(zzTabControls.manina_tab_customers, zzGlobal.tabcontrol.SelectedTab);
        }

        // the category dialog opened by the item screen's button, with the given steps run in it (messages answered Yes)
        static string[] categories(Form items, params Action<Form>[] steps)
        {
            // The form action runs once the dialog is shown. BeginInvoke defers the steps until
            // the dialog's own message loop runs, and the final Close ends the modal call. The
            // messages raised meanwhile are returned.
            return Ui.Answer(() => Erp.Click(items, "zbt_pkey_Click"), (Action<Form>)(f => f.BeginInvoke((Action)(() =>
            {
                foreach (Action<Form> step in steps) step(f);
                f.Close();
            })))).ToArray();
        }

        /// <summary>
        /// A name such as "기구&gt;기구부품" selects the row named before '&gt;' and types the part after
        /// it. An add skips the selection, and a name without '&gt;' serves as both parts.
        /// </summary>
        static Action<Form> category(string handler, string name) => f =>
        {
            if (handler != "zbt_add_Click") select(f, "fdl1", "name", name.Split('>')[0]);
            Erp.Get<zTEXTBOX>(f, "ztb_name").T = name.Split('>').Last();
            Erp.Click(f, handler);
        };

        /// <summary>
        /// Each tab's first control is taken to be its list, giving entries such as "전자부품:2".
        /// </summary>
        static string[] tabs(Form frm) => Erp.Get<TabControl>(frm, "tabControl").TabPages.Cast<TabPage>().Select(t => t.Text + ":" + ((DataTable)((FastDataListView)t.Controls[0]).DataSource).Rows.Count).ToArray();

        static void add_item(Form frm, string pkey_name, string name, string standard, string quantity, string purchase, string seller)
        {
            Erp.Click(frm, "zbt_new_Click");
            Erp.Get<ComboBox>(frm, "cb_pkey_name").Text = pkey_name;
            set(frm, "ztb_name", name);
            set(frm, "ztb_standard", standard);
            set(frm, "ztb_unit", "EA");
            set(frm, "ztb_quantity", quantity);
            set(frm, "ztb_purchase", purchase);
            set(frm, "ztb_sales", purchase + "0");
            set(frm, "ztb_safe_amount", "10");
            // A "code) name" entry links a known customer. Free text such as "기타상회" is kept as the
            // supplier name with an empty supplier code.
            Erp.Get<ComboBox>(frm, "cb_purchase").Text = seller;
            Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));
        }

        const string items_sql = "SELECT pkey, pkey_name, name, standard, part_name, vender, purchase_name, purchase_pkey, unit, quantity, purchase, sales, " +
                                 "safe_amount, storage_name, storage_position, storage_number, memo, txt FROM t_items ORDER BY pkey;";

        [Fact]
        public void Items_in_categories_modify_delete_and_the_excel_round_trip()
        {
            zMARIADB.cmd("INSERT INTO t_customers (pkey, name, buyer, seller) VALUES ('C01', '부품상사', 'False', 'True');");
            Form frm = Erp.Menu<Form>("items");
            // A fresh item screen has only the all and etc tabs, both empty.
            Assert.Equal(new[] { "전체:0", "기타:0" }, tabs(frm));

            categories(frm, category("zbt_add_Click", "전자부품"), category("zbt_add_Click", "기구부품"));
            add_item(frm, "전자부품", "저항", "1k", "1000", "12.5", "C01) 부품상사");
            add_item(frm, "전자부품", "콘덴서", "10uF", "500", "30", "");
            add_item(frm, "기구부품", "나사", "M3", "200", "5", "기타상회");
            // Category tabs sit between the all tab and the etc tab, in the order they were added.
            Assert.Equal(new[] { "전체:3", "전자부품:2", "기구부품:1", "기타:0" }, tabs(frm));

            // Index 2 is the 기구부품 tab; select searches the list on the current tab.
            Erp.Get<TabControl>(frm, "tabControl").SelectedIndex = 2;
            select(frm, "name", "나사");
            Erp.Click(frm, "zbt_modify_Click");
            set(frm, "ztb_quantity", "2500");
            Assert.Equal(new[] { "'[0003] 나사' 저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click")));
            Erp.Get<TabControl>(frm, "tabControl").SelectedIndex = 1;
            select(frm, "name", "콘덴서");
            Ui.Answer(() => Erp.Click(frm, "zbt_delete_Click"), DialogResult.Yes);

            string[] before = Erp.Rows(items_sql);
            // Quantities come back with thousands separators. 나사 keeps code 0003 after 0002 is
            // deleted.
            Assert.Equal(new[] { "0001|전자부품|저항|1k|||부품상사|C01|EA|1,000|12.5|12.5|10|||||", "0003|기구부품|나사|M3|||기타상회||EA|2,500|5|50|10|||||" }, before);

            // export, then import the file into an empty item table (its categories come back too)
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), db + ".xlsx");
            System.IO.File.Delete(path);
            // The path answers the save dialog.
            Assert.Equal(new[] { "저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_export_Click"), path));
            Erp.Get<TabControl>(frm, "tabControl").SelectedIndex = 0;
            select(frm, "name", "나사");
            Erp.Click(frm, "zbt_modify_Click");
            set(frm, "ztb_quantity", "3000");
            Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));
            // Both the items and their categories are emptied, so the import must rebuild the
            // categories from the file.
            zMARIADB.cmd("DELETE FROM t_items; DELETE FROM t_items_pkey;");

            // Two rows were exported. The import dialog's OK is clicked once its loop runs.
            Assert.Equal(new[] { "2건 저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_import_Click"), path,
                (Action<Form>)(f => f.BeginInvoke((Action)(() => Erp.Click(f, "zbt_ok_Click"))))));
            Assert.Equal(before, Erp.Rows(items_sql));
            // the panel holds no value from before the import, so 수정 and 저장 right after write none back
            Assert.Equal("", Erp.Get<zTEXTBOX>(frm, "ztb_quantity").T);
            Erp.Click(frm, "zbt_modify_Click");
            Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));
            Assert.Equal(before, Erp.Rows(items_sql));
            // The rebuilt tabs hold the imported rows: 저항 and 나사, one per category.
            Assert.Equal(new[] { "전체:2", "전자부품:1", "기구부품:1", "기타:0" }, tabs(frm));
            System.IO.File.Delete(path);
        }

        [Fact]
        public void Renaming_a_category_moves_its_items_and_removing_it_leaves_them_under_etc()
        {
            Form frm = Erp.Menu<Form>("items");
            categories(frm, category("zbt_add_Click", "전자부품"), category("zbt_add_Click", "기구"));
            add_item(frm, "기구", "나사", "M3", "200", "5", "");

            // a second category of the same name is refused
            Assert.Equal(new[] { "'전자부품' 구분이 이미 있습니다!" },
                         categories(frm, category("zbt_add_Click", "전자부품"), category("zbt_modify_Click", "기구>기구부품")));
            // The item moved to the renamed tab.
            Assert.Equal(new[] { "전체:1", "전자부품:0", "기구부품:1", "기타:0" }, tabs(frm));

            categories(frm, category("zbt_delete_Click", "기구부품"));
            // With its tab gone, the item is listed under 기타.
            Assert.Equal(new[] { "전체:1", "전자부품:0", "기타:1" }, tabs(frm));
            // The item still stores the removed category's name; only its tab changed.
            Assert.Equal("기구부품", Erp.Table("SELECT pkey_name FROM t_items;").Rows[0][0]);
        }

        // the login's own check (frmLogin.zbt_login_Click) against this test database, as typed on the login window
        string[] login(string id, string pw)
        {
            BASIC.frmLogin f = new BASIC.frmLogin();
            // Points the login at this test database before its handler connects.
            zzGlobal.db_name = db;
            zzGlobal.db_id = "root";
            zzGlobal.db_pw = TestDb.Password;
            Erp.Get<ComboBox>(f, "cb_server").Text = "local";
            set(f, "ztb_id", id);
            set(f, "ztb_pw", pw);
            // Messages shown while the login handler runs; an empty result means the login passed.
            string[] shown = Ui.Answer(() => Erp.Click(f, "zbt_login_Click")).ToArray();
            if (!zMARIADB.db_conn_status) zMARIADB.open();      // a refused login closes the connection
            // Holds the main window the login opened. It is null when the login was refused.
            frmMain opened = Erp.Get<frmMain>(f, "_frmMain");
            if (opened != null)
            {
                Assert.True(opened.Visible);
                opened.Close();                                  // and the login window with it
                opened.Dispose();
            }
            f.Dispose();
            return shown;
        }

        [Fact]
        public void Staff_account_passes_the_login_unless_refused_by_allow_login_or_leave_date()
        {
            Form frm = Erp.Menu<Form>("staff");
            Erp.Click(frm, "zbt_new_Click");
            set(frm, "ztb_name", "홍길동");
            set(frm, "ztb_password", "pw1234");
            set(frm, "ztb_position", "대리");
            set(frm, "ztb_tel1", "010-1234-5678");
            // The new account starts with login not allowed.
            Erp.Get<CheckBox>(frm, "chk_allow_login").Checked = false;
            Assert.Equal(new[] { "'홍길동' 등록!" }, Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click")));
            // Two staff: the one the initialized database already holds, and 홍길동.
            Assert.Equal(new[] { "전체:2", "재직:2", "퇴사:0" }, tabs(frm));
            Assert.Equal(new[] { "접근이 거부되었습니다." }, login("홍길동", "pw1234"));

            select(frm, "name", "홍길동");
            Erp.Click(frm, "zbt_modify_Click");
            Erp.Get<CheckBox>(frm, "chk_allow_login").Checked = true;
            set(frm, "ztb_leave_date", "2025-03-31");
            Assert.Equal(new[] { "'홍길동' 저장!" }, Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click")));
            Assert.Equal(new[] { "전체:2", "재직:1", "퇴사:1" }, tabs(frm));
            Assert.Equal(new[] { "접근이 거부되었습니다. (퇴사자)" }, login("홍길동", "pw1234"));

            // Index 2 is the 퇴사 tab, where the account is now listed.
            Erp.Get<TabControl>(frm, "tabControl").SelectedIndex = 2;
            select(frm, "name", "홍길동");
            Erp.Click(frm, "zbt_modify_Click");
            set(frm, "ztb_leave_date", "");
            Ui.Answer(() => Erp.Click(frm, "zbt_ok_Click"));
            Assert.Empty(login("홍길동", "pw1234"));
            // After a passed login, dr_user holds the signed-in staff row, including fields
            // entered on the staff screen.
            Assert.Equal("대리", zzGlobal.dr_user["position"]);
            Assert.Equal("010-1234-5678", zzGlobal.dr_user["tel1"]);
        }
    }
}
