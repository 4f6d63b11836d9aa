/*
 * Keeps a tabbed list of t_customers rows (all, buyer, seller) beside an edit panel, and turns
 * that panel's new, modify, delete and save actions into SQL commands on the same table. Each
 * change is followed by the same sequence: reload the customers, rebind the three lists, refill
 * the panel from the selected row, then restore the search text, tab and row saved before the edit
 * began. The now_mode field chooses what dlv_SelectRow does and whether selection changes may
 * overwrite the panel. dlv_sel follows the selected tab and is null until the first tab exists.
 * ProcessCmdKey maps keys onto the same button handlers.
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
    /// [업체관리]: t_customers. 문서 화면의 거래처 선택(dt_public_customers, _buyer, _seller)이 읽는 업체를
    /// 등록, 수정, 삭제한다. 탭은 전체 / 매출처(buyer) / 매입처(seller).
    /// </summary>
    public partial class frm_customers : Form
    {
        /// <summary>
        /// Index of the selected tab, or -1 before any tab exists.
        /// </summary>
        int tab_idx = -1;
        public zENUM.MODE now_mode = zENUM.MODE.Normal;

        public FastDataListView dlv_sel = null;
        /// <summary>
        /// Defers the reload that follows Enter (see frm_Enter_Tick).
        /// </summary>
        Timer timer_enter = new Timer();

        /// <summary>
        /// Filled by dlv_SelectSave and read back by dlv_SelectOld; gbox_dlv stays null until the
        /// first save, and dlv_SelectOld does nothing before then.
        /// </summary>
        string gbox_search_txt = "";
        int gbox_tab_idx = 0;
        int gbox_row_idx = -1;
        FastDataListView gbox_dlv;

        public frm_customers()
        {
            InitializeComponent();
            init_controls();

            this.DoubleBuffered = true;

            // Publishes this form's tab control through a shared static.
            zzTabControls.tabControl_customers = tabControl;

            // A 1 ms WinForms timer fires on a later pass of the message loop, so the reload runs
            // after the Enter event has returned and not inside it.
            timer_enter.Interval = 1;
            timer_enter.Tick += new EventHandler(frm_Enter_Tick);
        }
        public void init_controls()
        {
            // Cancel and save take the places of new and modify; ztb_enable shows only one of the
            // pairs at a time.
            bt_cancel.Location = bt_new.Location;
            bt_ok.Location = bt_modify.Location;
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            ztb_enable(false);

            zzDB.Load_Customers();
            tabControl_Data();

            // Attached only after the first load, so reloads on Enter begin once the form has been
            // shown.
            this.Enter += new EventHandler(frm_Enter);
        }
        private void frm_Enter(object sender, EventArgs e)
        {
            timer_enter.Start();
        }
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            zzDB.Load_Customers();
            tabControl_Data();
            // Stopping inside the handler makes each Enter cause exactly one reload.
            timer_enter.Stop();
        }

        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }

        public void ztb_txt_clear()
        {
            ztb_pkey.Clear();
            ztb_name.Clear();
            ztb_registration.Clear();
            ztb_resident.Clear();
            ztb_tel.Clear();
            ztb_person_name.Clear();
            ztb_person_tel.Clear();
            ztb_person_email.Clear();
            ztb_address.Clear();
            ztb_memo.Clear();
            chk_buyer.Checked = chk_seller.Checked = false;
        }

        public void ztb_enable(bool value)
        {
            // 업체코드는 신규일 때만 입력 (수정은 코드로 찾아 저장)
            ztb_pkey.Enabled = value && now_mode == zENUM.MODE.New;
            // now_mode must be set before this call, because the code box reads it; the other
            // fields follow only value.
            ztb_name.Enabled = ztb_registration.Enabled = ztb_resident.Enabled = ztb_tel.Enabled = value;
            ztb_person_name.Enabled = ztb_person_tel.Enabled = ztb_person_email.Enabled = value;
            ztb_address.Enabled = ztb_memo.Enabled = value;
            chk_buyer.Enabled = chk_seller.Enabled = value;

            bt_new.Visible = bt_modify.Visible = bt_delete.Visible = !value;
            bt_ok.Visible = bt_cancel.Visible = value;
        }

        private void zbt_new_Click(object sender, EventArgs e)
        {
            // The handlers are also called directly from ProcessCmdKey, so the button's visibility
            // serves as the guard against running mid-edit.
            if (bt_new.Visible == false) return;
            now_mode = zENUM.MODE.New;

            // In New mode this saves the search, tab and row, clears the panel and enables it, so
            // the code below must come after it or the clear would erase it.
            dlv_SelectRow();

            // 업체코드: 숫자 코드 중 가장 큰 값 + 1
            int max = 0;
            // Scans the in-memory table. Example: codes "0007" and "0012" give max 12 and the new
            // code "0013"; an empty table gives "0001". The "0000" format pads to at least four
            // digits, so 10000 prints as "10000".
            foreach (DataRow dr in zzData.t_customers.Rows) max = Math.Max(max, zX_TO_X.string_to_int32(dr["pkey"]));
            ztb_pkey.T = (max + 1).ToString("0000");

            ztb_name.Focus();
        }

        private void zbt_modify_Click(object sender, EventArgs e)
        {
            if (bt_modify.Visible == false) return;
            now_mode = zENUM.MODE.Modify;

            dlv_SelectRow();
            ztb_name.Focus();
        }

        private void zbt_delete_Click(object sender, EventArgs e)
        {
            if (bt_delete.Visible == false) return;

            // Returns the selected rows as a table, or null when nothing is selected.
            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            if (dt == null) return;

            dlv_SelectSave();

            string pkey = dt.Rows[0]["pkey"].ToString();
            string name = dt.Rows[0]["name"].ToString();
            // Example: with three rows selected the prompt names the first and adds "외 2건".
            if (dt.Rows.Count == 1)
            {
                if (!zMSG.Warning_YesNo(string.Format("'[{0}] {1}' 삭제하시겠습니까?", pkey, name), zzGlobal.sys_time())) return;
            }
            else
            {
                if (!zMSG.Warning_YesNo(string.Format("'[{0}] {1}' 외 {2}건 삭제하시겠습니까?", pkey, name, dt.Rows.Count - 1), zzGlobal.sys_time())) return;
            }

            // One DELETE is sent per selected row, keyed by pkey.
            foreach (DataRow dr in dt.Rows)
                zzDB.Cmd("DELETE FROM t_customers WHERE pkey=@0;", dr["pkey"]);

            // The mode is still Normal here, so dlv_SelectRow refills the panel from whatever is
            // selected after the reload before the saved view is restored.
            zzDB.Load_Customers();
            tabControl_Data();
            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_ok_Click(object sender, EventArgs e)
        {
            if (bt_ok.Visible == false) return;

            // Takes focus off the field being edited before its text is read.
            bt_ok.Focus();

            string pkey = ztb_pkey.T;

            // A failed check marks the box, warns and returns while still in edit mode, so the
            // user can correct the field and save again.
            if (pkey.Length == 0)
            {
                ztb_pkey._Error = true;
                zMSG.Warning("업체코드를 입력하세요!", zzGlobal.sys_time());
                ztb_pkey.Focus();
                return;
            }
            if (ztb_name.T.Length == 0)
            {
                ztb_name._Error = true;
                zMSG.Warning("상호명을 입력하세요!", zzGlobal.sys_time());
                ztb_name.Focus();
                return;
            }

            // The order of the values is the order of the @0..@11 placeholders in both statements;
            // UPDATE uses @0 only in its WHERE. The check boxes are stored as "True"/"False"
            // strings, which the tab filters and dlv_SelectRow compare against.
            object[] values = new object[] { pkey, ztb_name.T, ztb_registration.T, ztb_resident.T, ztb_tel.T, ztb_person_name.T, ztb_person_tel.T,
                                             ztb_person_email.T, ztb_address.T, chk_buyer.Checked.ToString(), chk_seller.Checked.ToString(), ztb_memo.T };

            if (now_mode == zENUM.MODE.New)
            {
                // The duplicate check runs against the loaded table; a single quote is doubled so
                // the code can sit inside the DataTable.Select expression.
                if (zzData.t_customers.Select(string.Format("pkey='{0}'", pkey.Replace("'", "''"))).Length != 0)
                {
                    ztb_pkey._Error = true;
                    zMSG.Warning(string.Format("'{0}' 업체코드가 이미 있습니다!", pkey), zzGlobal.sys_time());
                    ztb_pkey.Focus();
                    return;
                }
                zzDB.Cmd("INSERT INTO t_customers (pkey, name, registration, resident, tel, person_name, person_tel, person_email, address, buyer, seller, memo) " +
                         "VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11);", values);
                zMSG.Information(string.Format("'[{0}] {1}' 등록!", pkey, ztb_name.T), zzGlobal.sys_time());
            }
            else
            {
                zzDB.Cmd("UPDATE t_customers SET name=@1, registration=@2, resident=@3, tel=@4, person_name=@5, person_tel=@6, person_email=@7, " +
                         "address=@8, buyer=@9, seller=@10, memo=@11 WHERE pkey=@0;", values);
                zMSG.Information(string.Format("'[{0}] {1}' 저장!", pkey, ztb_name.T), zzGlobal.sys_time());
            }

            // Reset before the reload so dlv_SelectRow takes its Normal branch, which disables the
            // panel and refills it from the selection.
            now_mode = zENUM.MODE.Normal;

            zzDB.Load_Customers();
            tabControl_Data();
            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_cancel_Click(object sender, EventArgs e)
        {
            if (bt_cancel.Visible == false) return;

            // Returning to Normal and refilling from the selection discards the panel's edits;
            // nothing is written.
            now_mode = zENUM.MODE.Normal;

            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            // Removes this screen's tab from the shared main tab control.
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_customers);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        public void dlv_Init(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                // A list without a data source ends the loop, so it and any later lists are left
                // as they are.
                if (dlv[i].DataSource == null) return;

                dlv[i].Visible = false;

                zDLV.dlv_Init(dlv[i]);

                // t_customers: '', '', pkey, name, registration, resident, tel, person_name, person_tel, person_email, address, buyer, seller, memo
                zDLV.col_Init(dlv[i], 0, "", 0);
                // The two unnamed columns 0 and 1 come first; columns 9 to 12 (person_email,
                // address, buyer, seller) use the overload that takes false.
                zDLV.col_Init(dlv[i], 1, "", 45);
                zDLV.col_Init(dlv[i], 2, "업체코드", 75);
                zDLV.col_Init(dlv[i], 3, "상호명", 200);
                zDLV.col_Init(dlv[i], 4, "사업자번호", 110);
                zDLV.col_Init(dlv[i], 5, "대표자", 80);
                zDLV.col_Init(dlv[i], 6, "전화번호", 110);
                zDLV.col_Init(dlv[i], 7, "담당자", 80);
                zDLV.col_Init(dlv[i], 8, "담당자 연락처", 110);
                zDLV.col_Init(dlv[i], 9, false);
                zDLV.col_Init(dlv[i], 10, false);
                zDLV.col_Init(dlv[i], 11, false);
                zDLV.col_Init(dlv[i], 12, false);
                zDLV.col_Init(dlv[i], 13, "     메모", 200);
                dlv[i].AllColumns[13].HeaderTextAlign = HorizontalAlignment.Left;

                // dlv_Init runs only when tabControl_Data creates new lists, so these handlers are
                // attached once per list.
                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(dlv_SelectionChanged);

                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }

        /// <summary>
        /// Chooses by now_mode: New clears and unlocks the panel, Modify unlocks it with the
        /// current values, and Normal locks it and shows the first selected row.
        /// </summary>
        public void dlv_SelectRow()
        {
            if (dlv_sel == null) return;

            if (now_mode == zENUM.MODE.New)
            {
                dlv_SelectSave();
                ztb_txt_clear();
                ztb_enable(true);
            }
            else if (now_mode == zENUM.MODE.Modify)
            {
                // 선택된 업체가 없으면 수정하지 않음
                if (ztb_pkey.T.Length == 0) now_mode = zENUM.MODE.Normal;
                else
                {
                    dlv_SelectSave();
                    ztb_enable(true);
                }
            }
            else if (now_mode == zENUM.MODE.Normal)
            {
                ztb_enable(false);
                ztb_txt_clear();

                DataTable dt = zDLV.dlv_Selected(dlv_sel);
                // With no selection the panel stays cleared and locked.
                if (dt == null) return;

                DataRow dr = dt.Rows[0];
                ztb_pkey.T = dr["pkey"].ToString();
                ztb_name.T = dr["name"].ToString();
                ztb_registration.T = dr["registration"].ToString();
                ztb_resident.T = dr["resident"].ToString();
                ztb_tel.T = dr["tel"].ToString();
                ztb_person_name.T = dr["person_name"].ToString();
                ztb_person_tel.T = dr["person_tel"].ToString();
                ztb_person_email.T = dr["person_email"].ToString();
                ztb_address.T = dr["address"].ToString();
                ztb_memo.T = dr["memo"].ToString();
                chk_buyer.Checked = dr["buyer"].ToString() == "True";
                chk_seller.Checked = dr["seller"].ToString() == "True";
            }
        }

        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            // Ignored while editing, so changing the selection cannot overwrite unsaved input.
            if (now_mode != zENUM.MODE.Normal) return;

            dlv_SelectRow();
        }

        // 신규/수정/삭제 전의 검색어, 탭, 선택 행 (취소, 저장 후 복원)
        void dlv_SelectSave()
        {
            gbox_search_txt = ztb_search.T;
            gbox_tab_idx = tabControl.SelectedIndex;
            // Holds -1 when nothing is selected, otherwise the first selected index.
            gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1 : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
            gbox_dlv = dlv_sel;
        }

        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;

            ztb_search.T = gbox_search_txt;
            // Changing the tab runs tabControl_SelectedIndexChanged, which points dlv_sel at that
            // tab's list, so the Focus call below lands on the restored list.
            tabControl.SelectedIndex = gbox_tab_idx;
            zDLV.dlv_Select(gbox_dlv, gbox_row_idx);

            dlv_sel.Focus();
        }

        public void tabControl_Data()
        {
            string[] txt_tab = new string[] { "전체", "매출처", "매입처" };
            // The filters match the "True" strings written by zbt_ok_Click; an empty filter keeps
            // every row.
            string[] filter = new string[] { "", "buyer='True'", "seller='True'" };
            int tab_count = txt_tab.Length;

            bool b = false;
            // The tab count differs only before the pages exist (for example on the first call),
            // so the pages and lists are built once; later calls only rebind fresh filtered
            // tables.
            if (tabControl.TabCount != tab_count)
            {
                b = true;
                zzData.dt_customers = new DataTable[tab_count];
                zzDLV.dlv_customers = new FastDataListView[tab_count];
                zzData.tab_customers = new TabPage[tab_count];
                for (int i = 0; i < tab_count; i++)
                {
                    zzDLV.dlv_customers[i] = new FastDataListView();
                    zzData.tab_customers[i] = new TabPage();
                }
            }

            for (int i = 0; i < tab_count; i++)
                zzData.dt_customers[i] = zDATATABLE.select(zzData.t_customers, filter[i]);

            if (b)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();

                Size sz = gbox.Size;
                // The group box is collapsed to zero size while the pages and lists are added,
                // then given back its saved size.
                gbox.Size = new Size(0, 0);

                for (int i = 0; i < tab_count; i++)
                {
                    zzDLV.dlv_customers[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_customers[i].DataSource = zzData.dt_customers[i];
                    zzData.tab_customers[i].Text = txt_tab[i];
                    zzData.tab_customers[i].Controls.Add(zzDLV.dlv_customers[i]);
                    tabControl.TabPages.Add(zzData.tab_customers[i]);
                }

                dlv_Init(zzDLV.dlv_customers);

                gbox.Size = sz;
                // Called directly so that dlv_sel and tab_idx point at the first list once the
                // rebuild is done.
                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                for (int i = 0; i < tab_count; i++) zzDLV.dlv_customers[i].DataSource = zzData.dt_customers[i];
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx = tabControl.SelectedIndex;
            dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_customers[tab_idx];
            ztb_search.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Until a list exists, every key is reported as handled and none reaches the base
            // class.
            if (dlv_sel == null) return true;

            // Modifiers are stripped, so Shift+F5 reloads just as F5 does; the Ctrl cases check
            // keyData again.
            Keys key = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);
            switch (key)
            {
                case Keys.F5:
                    zzDB.Load_Customers();
                    tabControl_Data();
                    break;

                case Keys.Return:
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    break;

                case Keys.Insert:
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;

                case Keys.Delete:
                    // Acts only when the list has focus, so Delete still edits text inside the
                    // boxes.
                    if (dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
                    break;

                case Keys.Escape:
                    if (dlv_sel.Focused) ztb_search.Focus();
                    break;

                case Keys.Up:
                    // At the first row, Up moves to the search box; elsewhere the key falls
                    // through to the list.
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
                        return true;
                    }
                    break;

                case Keys.S:
                    if ((keyData & Keys.Control) != 0)
                    {
                        // Ctrl+S does nothing unless save is showing, because zbt_ok_Click checks
                        // bt_ok's visibility.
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

            // Cases that do not return true pass the key on, so Up, Down, Return and the rest
            // still reach the focused control.
            return base.ProcessCmdKey(ref msg1, keyData);
        }
    }
}
