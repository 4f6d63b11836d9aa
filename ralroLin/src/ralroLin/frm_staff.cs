/*
 * Staff management screen over t_staff. zzDB.Load_Staff refreshes the data, and tabControl_Data
 * splits zzData.t_staff into three list views by leave_date. now_mode sets how the edit fields
 * behave. In Normal they mirror the selected row and are read-only. In New or Modify they are
 * editable, and ok/cancel replace new/modify/delete. Before an edit or delete, dlv_SelectSave
 * records the search text, tab and row; after save or cancel, dlv_SelectOld puts them back. Tab
 * pages and list views are built once into the shared zzData/zzDLV arrays, and later reloads only
 * rebind their DataSource.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Lib;

using BrightIdeasSoftware;

namespace ralroLin
{
    /// <summary>
    /// [직원관리]: t_staff. 로그인이 이름과 비밀번호로 찾는 계정 (퇴사일이 있거나 로그인 허용이 아니면 거부).
    /// 탭은 전체 / 재직 / 퇴사.
    /// </summary>
    public partial class frm_staff : Form
    {
        /// <summary>
        /// Index of the current tab, or -1 when none is selected; set only in
        /// tabControl_SelectedIndexChanged.
        /// </summary>
        int tab_idx = -1;
        /// <summary>
        /// Normal, New or Modify. Selection changes refill the edit fields only in Normal, so a row
        /// being edited is not overwritten by clicking another row.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;

        /// <summary>
        /// List view of the current tab. It stays null until the tabs are built, and most handlers
        /// return early while it is null.
        /// </summary>
        public FastDataListView dlv_sel = null;
        /// <summary>
        /// Defers the reload in frm_Enter to a timer tick; frm_Enter_Tick stops it after one
        /// reload.
        /// </summary>
        Timer timer_enter = new Timer();

        /// <summary>
        /// Snapshot written by dlv_SelectSave and read back by dlv_SelectOld; gbox_dlv stays null
        /// until the first snapshot.
        /// </summary>
        string gbox_search_txt = "";
        int gbox_tab_idx = 0;
        int gbox_row_idx = -1;
        FastDataListView gbox_dlv;

        // 수정 중인 직원 (t_staff.pkey)
        string staff_pkey = "";

        public frm_staff()
        {
            InitializeComponent();
            init_controls();

            this.DoubleBuffered = true;

            zzTabControls.tabControl_staff = tabControl;

            // With a 1 ms interval the reload runs on the first tick after the Enter event
            // returns.
            timer_enter.Interval = 1;
            timer_enter.Tick += new EventHandler(frm_Enter_Tick);
        }
        public void init_controls()
        {
            // Cancel and ok sit where new and modify are, and ztb_enable shows only one pair at a
            // time.
            bt_cancel.Location = bt_new.Location;
            bt_ok.Location = bt_modify.Location;
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            // The edit fields start read-only until New or Modify is chosen.
            ztb_enable(false);

            zzDB.Load_Staff();
            tabControl_Data();

            // Hooked after the first load, so each later entry into the form reloads t_staff
            // through the timer.
            this.Enter += new EventHandler(frm_Enter);
        }
        private void frm_Enter(object sender, EventArgs e)
        {
            timer_enter.Start();
        }
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            zzDB.Load_Staff();
            tabControl_Data();
            timer_enter.Stop();
        }

        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            // Filters only the current tab's list by the search text.
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }

        public void ztb_txt_clear()
        {
            // Resetting staff_pkey means Modify is refused until a row is loaded into the fields
            // again.
            staff_pkey = "";
            ztb_name.Clear();
            ztb_password.Clear();
            ztb_position.Clear();
            ztb_department.Clear();
            ztb_work_type.Clear();
            ztb_tel1.Clear();
            ztb_email.Clear();
            ztb_leave_date.Clear();
            chk_allow_login.Checked = false;
        }

        public void ztb_enable(bool value)
        {
            ztb_name.Enabled = ztb_password.Enabled = ztb_position.Enabled = ztb_department.Enabled = ztb_work_type.Enabled = value;
            ztb_tel1.Enabled = ztb_email.Enabled = ztb_leave_date.Enabled = value;
            chk_allow_login.Enabled = value;

            bt_new.Visible = bt_modify.Visible = bt_delete.Visible = !value;
            bt_ok.Visible = bt_cancel.Visible = value;
        }

        private void zbt_new_Click(object sender, EventArgs e)
        {
            // The Visible check also guards the keyboard path, where Insert calls this handler
            // directly.
            if (bt_new.Visible == false) return;
            now_mode = zENUM.MODE.New;

            // In New mode dlv_SelectRow saves the position, clears the fields and enables them.
            // Login is then allowed by default.
            dlv_SelectRow();
            chk_allow_login.Checked = true;

            ztb_name.Focus();
        }

        private void zbt_modify_Click(object sender, EventArgs e)
        {
            if (bt_modify.Visible == false) return;
            now_mode = zENUM.MODE.Modify;

            // If no staff row is loaded (staff_pkey empty), dlv_SelectRow switches back to Normal
            // and nothing becomes editable.
            dlv_SelectRow();
            ztb_name.Focus();
        }

        private void zbt_delete_Click(object sender, EventArgs e)
        {
            if (bt_delete.Visible == false) return;

            // Null when nothing is selected.
            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            if (dt == null) return;

            // Saves the position before the rows vanish, so the view can return to the same tab
            // and row after the reload.
            dlv_SelectSave();

            // The prompt names only the first row; with three rows selected it reads "'<first>' 외
            // 2건".
            string name = dt.Rows[0]["name"].ToString();
            if (dt.Rows.Count == 1)
            {
                if (!zMSG.Warning_YesNo(string.Format("'{0}' 삭제하시겠습니까?", name), zzGlobal.sys_time())) return;
            }
            else
            {
                if (!zMSG.Warning_YesNo(string.Format("'{0}' 외 {1}건 삭제하시겠습니까?", name, dt.Rows.Count - 1), zzGlobal.sys_time())) return;
            }

            // Each row is deleted by its own command, keyed by pkey.
            foreach (DataRow dr in dt.Rows)
                zzDB.Cmd("DELETE FROM t_staff WHERE pkey=@0;", dr["pkey"]);

            zzDB.Load_Staff();
            tabControl_Data();
            // The mode is still Normal, so this reloads the fields from whatever is selected after
            // the reload, then the saved search, tab and row are restored.
            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_ok_Click(object sender, EventArgs e)
        {
            if (bt_ok.Visible == false) return;

            bt_ok.Focus();

            // Only the name is required; every other field may be saved empty.
            string name = ztb_name.T;
            if (name.Length == 0)
            {
                ztb_name._Error = true;
                zMSG.Warning("이름을 입력하세요!", zzGlobal.sys_time());
                ztb_name.Focus();
                return;
            }

            // Array positions match @0..@9. INSERT uses @1..@9 and lets the database assign pkey;
            // UPDATE keys on @0. allow_login is stored as "True" or "False" from bool.ToString.
            object[] values = new object[] { staff_pkey, name, ztb_password.T, ztb_work_type.T, ztb_department.T, ztb_position.T,
                                             ztb_tel1.T, ztb_email.T, ztb_leave_date.T, chk_allow_login.Checked.ToString() };

            // Any mode other than New runs the UPDATE. The ok button is visible only in New or
            // Modify.
            if (now_mode == zENUM.MODE.New)
            {
                zzDB.Cmd("INSERT INTO t_staff (name, password, work_type, department, position, tel1, email, leave_date, allow_login) " +
                         "VALUES (@1, @2, @3, @4, @5, @6, @7, @8, @9);", values);
                zMSG.Information(string.Format("'{0}' 등록!", name), zzGlobal.sys_time());
            }
            else
            {
                zzDB.Cmd("UPDATE t_staff SET name=@1, password=@2, work_type=@3, department=@4, position=@5, tel1=@6, email=@7, " +
                         "leave_date=@8, allow_login=@9 WHERE pkey=@0;", values);
                zMSG.Information(string.Format("'{0}' 저장!", name), zzGlobal.sys_time());
            }

            // Reset before the reload so that dlv_SelectRow refills the read-only fields from the
            // selection instead of keeping the edit state.
            now_mode = zENUM.MODE.Normal;

            zzDB.Load_Staff();
            tabControl_Data();
            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_cancel_Click(object sender, EventArgs e)
        {
            if (bt_cancel.Visible == false) return;

            // Edits are discarded: in Normal mode dlv_SelectRow disables the fields and refills
            // them from the current selection.
            now_mode = zENUM.MODE.Normal;

            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            // Closing removes this screen's tab from the main tab control and repaints the tab
            // strip area.
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_staff);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        public void dlv_Init(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                // Returns at the first list view without a DataSource, so the list views after it
                // are not set up either.
                if (dlv[i].DataSource == null) return;

                dlv[i].Visible = false;

                zDLV.dlv_Init(dlv[i]);

                // t_staff: '', '', pkey, name, position, department, work_type, tel1, email, leave_date, allow_login, password
                zDLV.col_Init(dlv[i], 0, "", 0);
                zDLV.col_Init(dlv[i], 1, "", 45);
                // pkey, allow_login and password (2, 10, 11) take the false form instead of a
                // header and width. dlv_SelectRow still reads their values from the DataRow.
                zDLV.col_Init(dlv[i], 2, false);
                zDLV.col_Init(dlv[i], 3, "이름", 100);
                zDLV.col_Init(dlv[i], 4, "직급", 90);
                zDLV.col_Init(dlv[i], 5, "부서", 110);
                zDLV.col_Init(dlv[i], 6, "근무형태", 90);
                zDLV.col_Init(dlv[i], 7, "연락처", 120);
                zDLV.col_Init(dlv[i], 8, "이메일", 200);
                zDLV.col_Init(dlv[i], 9, "퇴사일", 100);
                zDLV.col_Init(dlv[i], 10, false);
                zDLV.col_Init(dlv[i], 11, false);

                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
                // One handler serves every tab's list and ignores changes unless the mode is
                // Normal.
                dlv[i].SelectionChanged += new EventHandler(dlv_SelectionChanged);

                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }

        public void dlv_SelectRow()
        {
            if (dlv_sel == null) return;

            // New: snapshot the position, then empty and enable the fields.
            if (now_mode == zENUM.MODE.New)
            {
                dlv_SelectSave();
                ztb_txt_clear();
                ztb_enable(true);
            }
            else if (now_mode == zENUM.MODE.Modify)
            {
                // 선택된 직원이 없으면 수정하지 않음
                if (staff_pkey.Length == 0) now_mode = zENUM.MODE.Normal;
                else
                {
                    // Modify keeps the loaded values and only makes them editable.
                    dlv_SelectSave();
                    ztb_enable(true);
                }
            }
            else if (now_mode == zENUM.MODE.Normal)
            {
                // The fields are cleared first, so with no selection they stay empty and
                // staff_pkey stays "".
                ztb_enable(false);
                ztb_txt_clear();

                DataTable dt = zDLV.dlv_Selected(dlv_sel);
                if (dt == null) return;

                // With several rows selected, only the first is shown.
                DataRow dr = dt.Rows[0];
                staff_pkey = dr["pkey"].ToString();
                ztb_name.T = dr["name"].ToString();
                ztb_password.T = dr["password"].ToString();
                ztb_position.T = dr["position"].ToString();
                ztb_department.T = dr["department"].ToString();
                ztb_work_type.T = dr["work_type"].ToString();
                ztb_tel1.T = dr["tel1"].ToString();
                ztb_email.T = dr["email"].ToString();
                ztb_leave_date.T = dr["leave_date"].ToString();
                // Matches the "True" string that zbt_ok_Click writes from chk_allow_login.Checked.
                chk_allow_login.Checked = dr["allow_login"].ToString() == "True";
            }
        }

        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            if (now_mode != zENUM.MODE.Normal) return;

            dlv_SelectRow();
        }

        // 신규/수정/삭제 전의 검색어, 탭, 선택 행 (취소, 저장 후 복원)
        void dlv_SelectSave()
        {
            gbox_search_txt = ztb_search.T;
            gbox_tab_idx = tabControl.SelectedIndex;
            // Takes the first selected index, or -1 when nothing is selected.
            gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1 : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
            gbox_dlv = dlv_sel;
        }

        public void dlv_SelectOld()
        {
            // Nothing is restored until a snapshot exists.
            if (gbox_dlv == null) return;

            ztb_search.T = gbox_search_txt;
            // Changing the tab runs tabControl_SelectedIndexChanged, which repoints dlv_sel before
            // the focus call below.
            tabControl.SelectedIndex = gbox_tab_idx;
            zDLV.dlv_Select(gbox_dlv, gbox_row_idx);

            dlv_sel.Focus();
        }

        public void tabControl_Data()
        {
            string[] txt_tab = new string[] { "전체", "재직", "퇴사" };
            // Tab 0 has no filter, tab 1 keeps rows with an empty leave_date and tab 2 keeps the
            // rest. For example, a row with leave_date '' appears in tabs 0 and 1 only.
            string[] filter = new string[] { "", "leave_date=''", "leave_date<>''" };
            int tab_count = txt_tab.Length;

            bool b = false;
            // The pages are built only while the tab control does not hold exactly three pages;
            // after that, calls only refresh the tables.
            if (tabControl.TabCount != tab_count)
            {
                b = true;
                zzData.dt_staff = new DataTable[tab_count];
                zzDLV.dlv_staff = new FastDataListView[tab_count];
                zzData.tab_staff = new TabPage[tab_count];
                for (int i = 0; i < tab_count; i++)
                {
                    zzDLV.dlv_staff[i] = new FastDataListView();
                    zzData.tab_staff[i] = new TabPage();
                }
            }

            for (int i = 0; i < tab_count; i++)
                zzData.dt_staff[i] = zDATATABLE.select(zzData.t_staff, filter[i]);

            if (b)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();

                // gbox is collapsed to zero size while pages and list views are added, and its
                // size is restored afterwards.
                Size sz = gbox.Size;
                gbox.Size = new Size(0, 0);

                for (int i = 0; i < tab_count; i++)
                {
                    zzDLV.dlv_staff[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_staff[i].DataSource = zzData.dt_staff[i];
                    zzData.tab_staff[i].Text = txt_tab[i];
                    zzData.tab_staff[i].Controls.Add(zzDLV.dlv_staff[i]);
                    tabControl.TabPages.Add(zzData.tab_staff[i]);
                }

                dlv_Init(zzDLV.dlv_staff);

                gbox.Size = sz;
                // Called directly so dlv_sel points at one of the new list views.
                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                // Rebinding keeps the same pages and list views, so dlv_sel and the saved gbox_dlv
                // stay valid.
                for (int i = 0; i < tab_count; i++) zzDLV.dlv_staff[i].DataSource = zzData.dt_staff[i];
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx = tabControl.SelectedIndex;
            // -1 gives null, which turns filtering and key handling into no-ops.
            dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_staff[tab_idx];
            ztb_search.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Until a list exists, every command key is consumed without reaching base handling.
            if (dlv_sel == null) return true;

            // Modifiers are stripped so Ctrl+F matches Keys.F; the Control bit is checked
            // separately below. Shift+Delete therefore acts as Delete.
            Keys key = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);
            switch (key)
            {
                case Keys.F5:
                    zzDB.Load_Staff();
                    tabControl_Data();
                    break;

                case Keys.Return:
                    // From the search box, Return selects the first row if none is selected and
                    // moves focus to the list.
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    break;

                case Keys.Insert:
                    // Insert starts a new entry only from Normal mode.
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;

                case Keys.Delete:
                    // Only while the list has focus, so Delete in a text box still edits text.
                    if (dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
                    break;

                case Keys.Escape:
                    if (dlv_sel.Focused) ztb_search.Focus();
                    break;

                case Keys.Up:
                    // Up on the first row goes back to the search box.
                    if (dlv_sel.Focused && dlv_sel.SelectedIndex == 0) ztb_search.Focus();
                    break;

                case Keys.Down:
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    break;

                case Keys.F:
                    if ((keyData & Keys.Control) != 0)
                    {
                        ztb_search.Focus();
                        // Returning true consumes Ctrl+F; keys that only break fall through to
                        // base handling.
                        return true;
                    }
                    break;

                case Keys.S:
                    if ((keyData & Keys.Control) != 0)
                    {
                        zbt_ok_Click(bt_ok, null);
                        return true;
                    }
                    break;

                case Keys.W:
                    if ((keyData & Keys.Control) != 0)
                    {
                        zbt_close_Click(bt_close, null);
                        return true;
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg1, keyData);
        }
    }
}
