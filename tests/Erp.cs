using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;

namespace Tests
{
    /// <summary>
    /// The program as the screen tests join it: a database of the test's own holding what a sign-up (approved,
    /// in a test database only) and the master screens make, the session the login sets, the main window and
    /// its menu. The screens are then driven through their own handlers, found by reflection.
    /// </summary>
    public static class Erp
    {
        const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        static frmMain main;

        /// <summary>The company (join_ok set), its serial code 'TS' and the staff member 관리자.</summary>
        public const string SignedUp =
            "INSERT INTO t_my_company VALUES ('0','제조업','전자부품','','(주)테스트전자','123-45-67890','홍길동','True','제조','전자부품','서울시 강남구 1','02-123-4567','','me@example.com','20250101000000'); " +
            "INSERT INTO z_config VALUES ('0','TS'); " +
            "INSERT INTO t_staff (name,password,work_type,department,position,tel1,email,leave_date,allow_login) VALUES ('관리자','','','','대리','010-1111-2222','','','True');";

        /// <summary>A fresh database db (TestDb) holding the sign-up's rows and then the given ones, then Login.</summary>
        public static void Start(string db, params string[] rows)
        {
            TestDb.Open(db);
            zMARIADB.cmd(SignedUp);
            foreach (string sql in rows) zMARIADB.cmd(sql);
            Login();
        }

        /// <summary>What a login leaves: the session (관리자 and the company) and the main window shown.</summary>
        public static void Login()
        {
            zMARIADB.cmd_read("SELECT * FROM t_staff WHERE name='관리자';");
            zzGlobal.dr_user = zMARIADB.dt.Rows[0];
            zzDB.Load_My_Company();

            main = new frmMain();
            main.Show();
            Ui.Pump(100);
        }

        /// <summary>Start, then the screen from the menu.</summary>
        public static T Open<T>(string db, string key, params string[] rows) where T : Form
        {
            Start(db, rows);
            return Menu<T>(key);
        }

        /// <summary>Opens (or returns to) a screen from the main menu.</summary>
        public static T Menu<T>(string key) where T : Form
        {
            main.menu_Click(key);
            Ui.Pump(500);
            return (T)typeof(zzFormControls).GetField("form_" + key).GetValue(null);
        }

        /// <summary>Closes the main window with its screens and drops the database.</summary>
        public static void Close(string db)
        {
            main.Close();
            main.Dispose();
            Ui.Pump(50);
            foreach (FieldInfo f in typeof(zzFormControls).GetFields()) f.SetValue(null, null);
            TestDb.Drop(db);
        }

        public static T Get<T>(object f, string field) => (T)f.GetType().GetField(field, any).GetValue(f);

        public static object Call(object f, string method, params object[] args) => f.GetType().GetMethod(method, any).Invoke(f, args);

        /// <summary>Runs a handler of the screen (public or private) as its control (the field named sender) would.</summary>
        public static void Click(object f, string handler, string sender = null) => Call(f, handler, sender == null ? null : Get<object>(f, sender), EventArgs.Empty);

        /// <summary>A key pressed on the form (its ProcessCmdKey).</summary>
        public static void Key(Form f, Keys keys) => Call(f, "ProcessCmdKey", new Message(), keys);

        /// <summary>A value typed in full into a lookup box, then the box is left (ztb_Text_Find).</summary>
        public static void Type(Form f, string box, string text)
        {
            Get<zTEXTBOX>(f, box).T = text;
            Call(f, "ztb_Text_Find", Get<zTEXTBOX>(f, box));
        }

        /// <summary>A click (or shift-click) on rows of a list; none clears the selection.</summary>
        public static void Pick(FastDataListView dlv, params int[] rows)
        {
            zDLV.dlv_Select(dlv, rows);
            Ui.Pump(50);
        }

        /// <summary>A click on a cell (its row becomes the selected one), the text typed into its editor, Enter.</summary>
        public static void EditCell(FastDataListView dlv, int row, string column, string text)
        {
            Pick(dlv, row);
            Rectangle b = dlv.GetItem(row).Bounds;
            int x = b.X;
            foreach (ColumnHeader c in dlv.Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
            {
                if (((OLVColumn)c).Name == column) break;
                x += c.Width;
            }
            typeof(Control).GetMethod("OnMouseClick", any).Invoke(dlv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x + 3, b.Y + 3, 0) });
            TextBox editor = dlv.Controls.OfType<TextBox>().Single();
            editor.Text = text;
            typeof(Control).GetMethod("OnKeyDown", any).Invoke(editor, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>Picks rows of an item category tab and adds them with the add button.</summary>
        public static void AddItems(Form f, int tab, params int[] rows)
        {
            Get<TabControl>(f, "tabControl_Items").SelectedIndex = tab;
            zDLV.dlv_Select(Get<FastDataListView>(f, "dlv_sel_items"), rows);
            Click(f, "zbt_items_add_Click", "bt_items_add");
        }

        public static DataTable Table(string sql)
        {
            zMARIADB.cmd_read(sql);
            return zMARIADB.dt.Copy();
        }

        /// <summary>The rows read, each as its values joined by '|'.</summary>
        public static string[] Rows(string sql) => Table(sql).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();

        /// <summary>The preview answered with the last printer and PDF chosen, then the file name asked for; returns its page count.</summary>
        public static int PrintToPdf(Action print, string path)
        {
            int pages = 0;
            Ui.Answer(print, (Action<Form>)(f =>
            {
                pages = ((frmPrint_Preview)f).bitmap_page.Length;
                var printer = (ComboBox)f.Controls.Find("cb_printer", true)[0];
                printer.SelectedItem = printer.Items[printer.Items.Count - 1];
                ((RadioButton)f.Controls.Find("rb_pdf", true)[0]).Checked = true;
                ((Button)f.Controls.Find("bt_print", true)[0]).PerformClick();
            }), path);
            return pages;
        }

        /// <summary>A folder of the test's own as the current one (the print handlers read ./IMG, ./zINI).</summary>
        public static void InFolder(string name, Action<string> body)
        {
            string cwd = Environment.CurrentDirectory, dir = Path.Combine(Path.GetTempPath(), name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try { body(dir); }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>A PDF file's bytes as text, to look for its markers.</summary>
        public static string Pdf(string path) => Encoding.ASCII.GetString(File.ReadAllBytes(path));
    }

    /// <summary>Rows several test classes start from, as the master screens and the document screens save them.</summary>
    public static class Seed
    {
        // the buyer C001 가나상사; part P001 볼트 M8 (stock 100); product G001 제어기 (stock 10)
        const string Buyer =
            "INSERT INTO t_customers VALUES ('C001','가나상사','111-11-11111','김대표','02-111-1111','박담당','010-3333-4444','park@ganada.kr','부산시 1','True','False',''); " +
            "INSERT INTO t_items_pkey (idx,name) VALUES (1,'부품'),(2,'제품'); " +
            "INSERT INTO t_items VALUES ('P001','부품','볼트 M8','M8x20','부품A','대한볼트','','','EA','100','100','150','10','','','','',''), " +
            "('G001','제품','제어기','CTL-100','완제품','테스트전자','','','SET','10','50000','80000','1','','','','','');";

        /// <summary>Sales: Buyer and the part P002 너트 M8 (stock 200, sold at 80).</summary>
        public const string Sales = Buyer + "INSERT INTO t_items VALUES ('P002','부품','너트 M8','M8','부품B','대한볼트','','','EA','200','50','80','10','','','','','');";

        /// <summary>Service: Buyer and the part P002 퓨즈 5A (stock 50, sold at 500).</summary>
        public const string Service = Buyer + "INSERT INTO t_items VALUES ('P002','부품','퓨즈 5A','5A','부품B','대한전기','','','EA','50','300','500','10','','','','','');";

        /// <summary>Production: parts P001-P004 (suppliers C001 가나상사, C002 다라부품), sub-assembly S001, products G001, G002.</summary>
        public const string Production =
            "INSERT INTO t_customers VALUES ('C001','가나상사','111-11-11111','김대표','02-111-1111','박담당','010-3333-4444','','부산시 1','False','True',''), " +
            "('C002','다라부품','222-22-22222','이대표','02-222-2222','최담당','010-5555-6666','','대구시 2','False','True',''); " +
            "INSERT INTO t_items_pkey (idx,name) VALUES (1,'부품'),(2,'반제품'),(3,'제품'); " +
            "INSERT INTO t_items VALUES " +
            "('G001','제품','제어기','CTL-100','CTL','테스트전자','','','SET','0','50,000','80,000','1','','','','','')," +
            "('G002','제품','제어기 II','CTL-200','CTL2','테스트전자','','','SET','0','60,000','90,000','1','','','','','')," +
            "('P001','부품','저항 10K','0603','R10K','삼성','가나상사','C001','EA','100','10','15','10','','','','','')," +
            "('P002','부품','콘덴서 1uF','0805','C1U','무라타','가나상사','C001','EA','50','20','30','10','','','','','')," +
            "('P003','부품','IC MCU','QFP48','STM32','ST','다라부품','C002','EA','5','3,000','4,000','2','','','','','')," +
            "('P004','부품','커넥터 4P','2.54','CN4','몰렉스','다라부품','C002','EA','20','150','200','5','','','','','')," +
            "('S001','반제품','메인보드 PCB','100x80','PCB','테스트전자','','','EA','0','5,000','0','0','','','','','');";

        // BOM lines as the BOM screen saves them
        public const string BomG001 = "INSERT INTO t_bom VALUES (NULL,'G001',1,'P001','저항 10K','0603','R10K','삼성','EA','R1,R2,R3','3','10','30',''), " +
                                      "(NULL,'G001',2,'P003','IC MCU','QFP48','STM32','ST','EA','','1','3,000','3,000',''), " +
                                      "(NULL,'G001',3,'P002','콘덴서 1uF','0805','C1U','무라타','EA','','2','20','40','');";
        public const string BomG002 = "INSERT INTO t_bom VALUES (NULL,'G002',1,'S001','메인보드 PCB','100x80','PCB','테스트전자','EA','','1','5,000','5,000',''), " +
                                      "(NULL,'G002',2,'P003','IC MCU','QFP48','STM32','ST','EA','','1','3,000','3,000',''), " +
                                      "(NULL,'G002',3,'P004','커넥터 4P','2.54','CN4','몰렉스','EA','','2','150','300',''), " +
                                      "(NULL,'S001',1,'P001','저항 10K','0603','R10K','삼성','EA','','2','10','20',''), " +
                                      "(NULL,'S001',2,'P002','콘덴서 1uF','0805','C1U','무라타','EA','','4','20','80','');";

        /// <summary>What frm_invoice's save writes for a serial shipped on an invoice.</summary>
        public static void Ship(string serial, string invoice, string customer)
        {
            zMARIADB.cmd($"INSERT INTO t_invoice (pkey,pkey_date,name,customers_pkey,customers_name,customers_registration,customers_resident,customers_tel,person_name,person_tel,customers_email,customers_address) " +
                         $"SELECT '{invoice}','2025-03-02','제어기 납품',pkey,name,registration,resident,tel,person_name,person_tel,person_email,address FROM t_customers WHERE pkey='{customer}';");
            zMARIADB.cmd($"UPDATE t_serial SET output_date='2025-03-02', output_sheet_mode='invoice', output_sheet='{invoice}', output_sheet_date='2025-03-02' WHERE serial='{serial}';");
        }
    }
}
