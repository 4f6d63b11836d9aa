using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Manina.Windows.Forms;

namespace ralroLin
{
    /// <summary>
    /// The main window: a menu with one entry per screen, and the screens in tabs.
    /// Closing it ends the program (the login window closes on its FormClosed).
    /// </summary>
    public partial class frmMain : Form
    {
        // menu group, then key and title of each screen; the key names zzFormControls.form_<key>
        // and zzTabControls.manina_tab_<key>
        static readonly string[][] menu_list =
        {
            new[] { "기초정보", "customers", "업체관리", "items", "품목관리", "staff", "직원관리", "company", "회사정보" },
            new[] { "영업", "estimate", "견적서", "invoice", "거래명세서", "sale_analyze", "매출분석" },
            new[] { "구매", "order_purchase", "발주서", "order_input", "입고처리", "order_analyze", "매입분석" },
            new[] { "생산", "bom", "부품표(BOM)", "mrp", "소요량 산출", "made", "생산", "serial", "일련번호" },
            new[] { "A/S", "as", "A/S" },
        };

        MenuStrip menu = new MenuStrip();
        static readonly MethodInfo on_enter = typeof(Control).GetMethod("OnEnter", BindingFlags.NonPublic | BindingFlags.Instance);

        public frmMain()
        {
            Text = "ERP - " + zzGlobal.dr_my_company?["name"] + " / " + zzGlobal.dr_user?["name"];
            Size = new Size(1600, 950);
            WindowState = FormWindowState.Maximized;   // the screens are laid out for 1920x960
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("맑은 고딕", 9f);

            zzGlobal.tabcontrol = new Manina.Windows.Forms.TabControl();
            zzGlobal.tabcontrol.Dock = DockStyle.Fill;
            // mono raises no Enter for a form inside a tab; raise it when its tab is selected, as focus
            // moving into the screen does on Windows, so that the screen reloads (frm_Enter)
            zzGlobal.tabcontrol.PageChanged += (s, e) =>
            {
                Tab tab = zzGlobal.tabcontrol.SelectedTab;
                if (tab != null && tab.Controls.Count > 0) on_enter.Invoke(tab.Controls[0], new object[] { EventArgs.Empty });
            };
            Controls.Add(zzGlobal.tabcontrol);

            foreach (string[] group in menu_list)
            {
                ToolStripMenuItem top = new ToolStripMenuItem(group[0]);
                for (int i = 1; i < group.Length; i += 2)
                {
                    string key = group[i];
                    top.DropDownItems.Add(group[i + 1], null, (s, e) => menu_Click(key));
                }
                menu.Items.Add(top);
            }
            MainMenuStrip = menu;
            Controls.Add(menu);

            zzGlobal.main = this;
            zzFormControls.form_main = this;
        }

        public void menu_Click(string key)
        {
            if (key == "company")
            {
                new frm_my_company().ShowDialog();
                return;
            }

            FieldInfo field_form = typeof(zzFormControls).GetField("form_" + key);
            FieldInfo field_tab = typeof(zzTabControls).GetField("manina_tab_" + key);
            Form frm = (Form)field_form.GetValue(null);
            Tab tab = (Tab)field_tab.GetValue(null);

            if (frm == null || frm.IsDisposed)
            {
                frm = (Form)Activator.CreateInstance(field_form.FieldType);
                frm.TopLevel = false;
                frm.FormBorderStyle = FormBorderStyle.None;
                frm.Dock = DockStyle.Fill;

                tab = new Tab();
                foreach (string[] group in menu_list)
                {
                    int i = Array.IndexOf(group, key);
                    if (i > 0) tab.Text = group[i + 1];
                }
                tab.Controls.Add(frm);
                field_form.SetValue(null, frm);
                field_tab.SetValue(null, tab);
            }

            if (!zzGlobal.tabcontrol.Tabs.Contains(tab)) zzGlobal.tabcontrol.Tabs.Add(tab);
            zzGlobal.tabcontrol.SelectedTab = tab;
            frm.Show();
        }
    }
}
