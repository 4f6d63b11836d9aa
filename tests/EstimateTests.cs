using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Lib;
using ralroLin;
using Tests;
using Xunit;

/// <summary>
/// The sales screens as the program joins them: a database of the test's own holding what a sign-up
/// (approved, in this fixture only) and the master screens make, the session the login sets, the main
/// window and its menu. The screens are then driven through their own handlers.
/// </summary>
static class Sales
{
    const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    static frmMain main;

    public static T Open<T>(string db, string key) where T : Form
    {
        TestDb.Open(db);
        zMARIADB.cmd("INSERT INTO t_my_company VALUES ('0','제조업','전자부품','','(주)테스트전자','123-45-67890','홍길동','True','제조','전자부품','서울시 강남구 1','02-123-4567','','me@example.com','20250101000000');");
        zMARIADB.cmd("INSERT INTO z_config VALUES ('0','TS');");
        zMARIADB.cmd("INSERT INTO t_staff (name,password,work_type,department,position,tel1,email,leave_date,allow_login) VALUES ('관리자','','','','대리','010-1111-2222','','','True');");
        zMARIADB.cmd("INSERT INTO t_customers VALUES ('C001','가나상사','111-11-11111','김대표','02-111-1111','박담당','010-3333-4444','park@ganada.kr','부산시 1','True','False','');");
        zMARIADB.cmd("INSERT INTO t_items_pkey (idx,name) VALUES (1,'부품'),(2,'제품');");
        zMARIADB.cmd("INSERT INTO t_items VALUES ('P001','부품','볼트 M8','M8x20','부품A','대한볼트','','','EA','100','100','150','10','','','','',''), " +
                     "('P002','부품','너트 M8','M8','부품B','대한볼트','','','EA','200','50','80','10','','','','',''), " +
                     "('G001','제품','제어기','CTL-100','완제품','테스트전자','','','SET','10','50000','80000','1','','','','','');");
        zMARIADB.cmd_read("SELECT * FROM t_staff WHERE name='관리자';");
        zzGlobal.dr_user = zMARIADB.dt.Rows[0];
        zzDB.Load_My_Company();

        main = new frmMain();
        main.Show();
        Ui.Pump(100);
        main.menu_Click(key);
        Ui.Pump(500);
        return (T)typeof(zzFormControls).GetField("form_" + key).GetValue(null);
    }

    public static void Close(string db)
    {
        main.Dispose();
        Ui.Pump(50);
        TestDb.Drop(db);
    }

    /// <summary>Runs a handler of the screen (public or private) as its control would.</summary>
    public static void Click(Form f, string handler, object sender = null)
    {
        f.GetType().GetMethod(handler, any).Invoke(f, new object[] { sender, EventArgs.Empty });
    }

    public static T Get<T>(Form f, string field) => (T)f.GetType().GetField(field, any).GetValue(f);

    /// <summary>A customer typed in full into the name box, then the box is left.</summary>
    public static void Customer(Form f, string name)
    {
        Get<zTEXTBOX>(f, "ztb_customers").T = name;
        f.GetType().GetMethod("ztb_Text_Find").Invoke(f, new object[] { Get<zTEXTBOX>(f, "ztb_customers") });
    }

    /// <summary>Picks rows of an item category tab and adds them with the add button.</summary>
    public static void AddItems(Form f, int tab, params int[] rows)
    {
        Get<TabControl>(f, "tabControl_Items").SelectedIndex = tab;
        zDLV.dlv_Select(Get<FastDataListView>(f, "dlv_sel_items"), rows);
        Click(f, "zbt_items_add_Click", Get<Button>(f, "bt_items_add"));
    }

    /// <summary>A click on a cell of a list, the text typed into its editor, Enter.</summary>
    public static void EditCell(FastDataListView dlv, int row, string column, string text)
    {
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

    /// <summary>Selects rows of the screen's current document list (as a click or shift-click does).</summary>
    public static void SelectDocs(Form f, params int[] rows)
    {
        zDLV.dlv_Select(Get<FastDataListView>(f, "dlv_sel"), rows);
        Ui.Pump(50);
    }

    public static DataTable Rows(string sql)
    {
        zMARIADB.cmd_read(sql);
        return zMARIADB.dt.Copy();
    }
}

/// <summary>Estimates (견적서, issue 7) through frm_estimate's own handlers.</summary>
public class EstimateTests : IDisposable
{
    const string db = "test_sales_estimate";
    readonly frm_estimate frm;

    public EstimateTests() { frm = Sales.Open<frm_estimate>(db, "estimate"); }
    public void Dispose() { Sales.Close(db); }
}
