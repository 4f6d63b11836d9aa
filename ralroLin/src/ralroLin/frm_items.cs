/*
 * Manages item records from t_items in a tabbed list and an edit panel. load() reads items,
 * categories and customers, rebuilds the tabs (all items, one per category, and an "other" tab),
 * and refills the two combo boxes. now_mode drives the panel: in Normal the fields show the
 * selected row read-only, while New and Modify unlock them until OK or Cancel. Before an edit or
 * delete, the search text, tab and selected row are saved in the gbox_* fields; after the data is
 * reloaded they are restored. Export writes the items to an Excel sheet, and import hands the
 * chosen file to a modal dialog and then reloads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Lib;

using BrightIdeasSoftware;

using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace ralroLin
{
    /// <summary>
    /// [품목관리]: t_items. 탭은 전체 / 구분(t_items_pkey)마다 하나 / 기타, 문서 화면의 품목 선택과 같은 모양.
    /// 구분은 frm_sub_pkey 에서, 엑셀 내보내기와 불러오기(frm_items_excel)는 '기초품목' 시트로.
    /// </summary>
    public partial class frm_items : Form
    {
        /// <summary>
        /// Index of the selected tab, or -1 when none; set only in tabControl_SelectedIndexChanged.
        /// </summary>
        int tab_idx = -1;
        /// <summary>
        /// Read by dlv_SelectRow, ztb_enable and the key handler. Normal shows the selected row
        /// read-only, and New or Modify unlock the edit fields.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;

        /// <summary>
        /// List view of the current tab. It stays null until a tab is selected, and most handlers
        /// return early while it is null.
        /// </summary>
        public FastDataListView dlv_sel = null;
        /// <summary>
        /// Defers the reload triggered by the Enter event to a timer tick, so it runs after the
        /// event has finished.
        /// </summary>
        Timer timer_enter = new Timer();

        /// <summary>
        /// Snapshot taken by dlv_SelectSave and restored by dlv_SelectOld; a gbox_dlv of null means
        /// there is nothing to restore.
        /// </summary>
        string gbox_search_txt = "";
        int gbox_tab_idx = 0;
        int gbox_row_idx = -1;
        FastDataListView gbox_dlv;

        public frm_items()
        {
            InitializeComponent();
            init_controls();

            this.DoubleBuffered = true;

            // Publishes the tab control through a shared static so other code can reach it.
            zzTabControls.tabControl_items = tabControl;

            // The tick handler stops the timer after one load, so each Enter causes a single
            // reload.
            timer_enter.Interval = 1;
            timer_enter.Tick += new EventHandler(frm_Enter_Tick);
        }
        public void init_controls()
        {
            // OK and Cancel sit exactly over Modify and New; ztb_enable shows only one pair at a
            // time.
            bt_cancel.Location = bt_new.Location;
            bt_ok.Location = bt_modify.Location;
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            ztb_enable(false);

            load();

            // Hooked only after the first load, so later returns to the form reload the data.
            this.Enter += new EventHandler(frm_Enter);
        }
        private void frm_Enter(object sender, EventArgs e)
        {
            timer_enter.Start();
        }
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            load();
            timer_enter.Stop();
        }

        // 품목, 구분, 구매처(매입처) 목록
        void load()
        {
            // Items and the category list must be loaded before tabControl_Data, which builds the
            // tabs from dt_items_pkey and t_items.
            zzDB.Load_Items();
            zzDB.Load_Pkey_List("items");
            zzDB.Load_Customers();
            tabControl_Data();

            // Both combo lists are rebuilt on every load, so categories and sellers added
            // elsewhere appear.
            cb_pkey_name.Items.Clear();
            foreach (DataRow dr in zzData.dt_items_pkey.Rows) cb_pkey_name.Items.Add(dr["name"]);
            cb_purchase.Items.Clear();
            foreach (DataRow dr in zzData.dt_public_customers_seller.Rows) cb_purchase.Items.Add(dr["name"]);
        }

        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            // Filters only the list of the current tab.
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }

        public void ztb_txt_clear()
        {
            ztb_pkey.Clear();
            cb_pkey_name.Text = "";
            ztb_name.Clear();
            ztb_standard.Clear();
            ztb_part_name.Clear();
            ztb_vender.Clear();
            cb_purchase.Text = "";
            ztb_unit.Clear();
            ztb_quantity.Clear();
            ztb_purchase.Clear();
            ztb_sales.Clear();
            ztb_safe_amount.Clear();
            ztb_storage_name.Clear();
            ztb_storage_position.Clear();
            ztb_storage_number.Clear();
            ztb_memo.Clear();
            ztb_txt.Clear();
        }

        public void ztb_enable(bool value)
        {
            // 품목코드는 신규일 때만 입력 (수정은 코드로 찾아 저장)
            ztb_pkey.Enabled = value && now_mode == zENUM.MODE.New;
            cb_pkey_name.Enabled = ztb_name.Enabled = ztb_standard.Enabled = ztb_part_name.Enabled = ztb_vender.Enabled = value;
            cb_purchase.Enabled = ztb_unit.Enabled = ztb_quantity.Enabled = ztb_purchase.Enabled = ztb_sales.Enabled = value;
            ztb_safe_amount.Enabled = ztb_storage_name.Enabled = ztb_storage_position.Enabled = ztb_storage_number.Enabled = value;
            ztb_memo.Enabled = ztb_txt.Enabled = value;

            // Edit mode swaps New/Modify/Delete for OK/Cancel and hides the category and Excel
            // buttons.
            bt_new.Visible = bt_modify.Visible = bt_delete.Visible = !value;
            bt_ok.Visible = bt_cancel.Visible = value;
            bt_pkey.Visible = bt_export.Visible = bt_import.Visible = !value;
        }

        private void zbt_new_Click(object sender, EventArgs e)
        {
            // The Visible checks matter because ProcessCmdKey calls these handlers directly,
            // bypassing the button state.
            if (bt_new.Visible == false) return;
            now_mode = zENUM.MODE.New;

            // In New mode this saves the snapshot, clears the fields and unlocks them.
            dlv_SelectRow();

            // 품목코드: 숫자 코드 중 가장 큰 값 + 1
            int max = 0;
            // Example: if the largest code is 0012, max becomes 12 and the new code is "0013".
            // With no rows the new code is "0001". The "0000" format pads to at least four digits,
            // so 12345 stays "12345".
            foreach (DataRow dr in zzData.t_items.Rows) max = Math.Max(max, zX_TO_X.string_to_int32(dr["pkey"]));
            ztb_pkey.T = (max + 1).ToString("0000");

            ztb_name.Focus();
        }

        private void zbt_modify_Click(object sender, EventArgs e)
        {
            if (bt_modify.Visible == false) return;
            // dlv_SelectRow falls back to Normal when the code box is empty, meaning no row was
            // selected.
            now_mode = zENUM.MODE.Modify;

            dlv_SelectRow();
            ztb_name.Focus();
        }

        private void zbt_delete_Click(object sender, EventArgs e)
        {
            if (bt_delete.Visible == false) return;

            // Holds the selected rows; a null result means there is nothing to delete.
            DataTable dt = zDLV.dlv_Selected(dlv_sel);
            if (dt == null) return;

            // The snapshot is taken before the delete so search, tab and row position come back
            // after the reload.
            dlv_SelectSave();

            string pkey = dt.Rows[0]["pkey"].ToString();
            string name = dt.Rows[0]["name"].ToString();
            // With 3 rows selected, the second message names the first row followed by "외 2건".
            if (dt.Rows.Count == 1)
            {
                if (!zMSG.Warning_YesNo(string.Format("'[{0}] {1}' 삭제하시겠습니까?", pkey, name), zzGlobal.sys_time())) return;
            }
            else
            {
                if (!zMSG.Warning_YesNo(string.Format("'[{0}] {1}' 외 {2}건 삭제하시겠습니까?", pkey, name, dt.Rows.Count - 1), zzGlobal.sys_time())) return;
            }

            // Runs one DELETE per selected row, matched by code.
            foreach (DataRow dr in dt.Rows)
                zzDB.Cmd("DELETE FROM t_items WHERE pkey=@0;", dr["pkey"]);

            // Reload first, then show the row now at the saved index read-only, then restore the
            // search text and tab.
            load();
            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_ok_Click(object sender, EventArgs e)
        {
            if (bt_ok.Visible == false) return;

            bt_ok.Focus();

            string pkey = ztb_pkey.T;

            // The code and the name are both required; the first empty one is flagged, focused,
            // and stops the save.
            if (pkey.Length == 0)
            {
                ztb_pkey._Error = true;
                zMSG.Warning("품목코드를 입력하세요!", zzGlobal.sys_time());
                ztb_pkey.Focus();
                return;
            }
            if (ztb_name.T.Length == 0)
            {
                ztb_name._Error = true;
                zMSG.Warning("품목명을 입력하세요!", zzGlobal.sys_time());
                ztb_name.Focus();
                return;
            }

            // 구매처 목록 글자 "pkey) 상호명": ')' 앞이 업체코드, 목록에 없는 글자는 상호명만
            string purchase_pkey = "", purchase_name = cb_purchase.Text;
            // Example: the text "C012) 상호" gives "C012", which is looked up in dt_public_customers
            // with quotes doubled for the filter expression. With no match, purchase_pkey stays
            // empty and the whole text is stored as the name.
            DataRow[] seller = cb_purchase.Text.Contains(")")
                ? zzData.dt_public_customers.Select(string.Format("pkey='{0}'", cb_purchase.Text.Split(')')[0].Replace("'", "''"))) : new DataRow[0];
            if (seller.Length != 0)
            {
                purchase_pkey = seller[0]["pkey"].ToString();
                // The stored name comes from the customer row's org_name, not from the combo text.
                purchase_name = seller[0]["org_name"].ToString();
            }

            // Position in this array is the parameter number: @0 is the code, and @1 to @17 follow
            // the column lists below. Quantity and safe amount go through zX_TO_X.chipher, and the
            // two prices go through it with 2.
            object[] values = new object[] { pkey, cb_pkey_name.Text, ztb_name.T, ztb_standard.T, ztb_part_name.T, ztb_vender.T, purchase_name, purchase_pkey,
                                             ztb_unit.T, zX_TO_X.chipher(ztb_quantity.T), zX_TO_X.chipher(ztb_purchase.T, 2), zX_TO_X.chipher(ztb_sales.T, 2),
                                             zX_TO_X.chipher(ztb_safe_amount.T), ztb_storage_name.T, ztb_storage_position.T, ztb_storage_number.T, ztb_memo.T, ztb_txt.T };

            if (now_mode == zENUM.MODE.New)
            {
                // The duplicate check runs against the copy of t_items held since the last load().
                if (zzData.t_items.Select(string.Format("pkey='{0}'", pkey.Replace("'", "''"))).Length != 0)
                {
                    ztb_pkey._Error = true;
                    zMSG.Warning(string.Format("'{0}' 품목코드가 이미 있습니다!", pkey), zzGlobal.sys_time());
                    ztb_pkey.Focus();
                    return;
                }
                zzDB.Cmd("INSERT INTO t_items (pkey, pkey_name, name, standard, part_name, vender, purchase_name, purchase_pkey, unit, quantity, purchase, sales, " +
                         "safe_amount, storage_name, storage_position, storage_number, memo, txt) " +
                         "VALUES (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17);", values);
                zMSG.Information(string.Format("'[{0}] {1}' 등록!", pkey, ztb_name.T), zzGlobal.sys_time());
            }
            else
            {
                // UPDATE uses @0 only in WHERE, which is why the code field is locked in Modify
                // mode.
                zzDB.Cmd("UPDATE t_items SET pkey_name=@1, name=@2, standard=@3, part_name=@4, vender=@5, purchase_name=@6, purchase_pkey=@7, unit=@8, " +
                         "quantity=@9, purchase=@10, sales=@11, safe_amount=@12, storage_name=@13, storage_position=@14, storage_number=@15, memo=@16, txt=@17 " +
                         "WHERE pkey=@0;", values);
                zMSG.Information(string.Format("'[{0}] {1}' 저장!", pkey, ztb_name.T), zzGlobal.sys_time());
            }

            // The mode is reset before load so dlv_SelectRow shows the saved row read-only.
            now_mode = zENUM.MODE.Normal;

            load();
            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_cancel_Click(object sender, EventArgs e)
        {
            if (bt_cancel.Visible == false) return;

            // Discards the edits: Normal mode refills the fields from the selected row and
            // restores the snapshot.
            now_mode = zENUM.MODE.Normal;

            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            // Closing removes this form's tab from the main tab control and repaints the tab
            // strip.
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_items);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        private void zbt_pkey_Click(object sender, EventArgs e)
        {
            if (bt_pkey.Visible == false) return;

            // Categories may change in the dialog, so the reload can change the number of tabs.
            using (frm_sub_pkey frm = new frm_sub_pkey()) frm.ShowDialog();

            load();
            dlv_SelectRow();
        }

        // '기초품목' 시트: 품목코드(A) ~ 특이사항(Q), 수량/매입가/판매가/안전수량(I~L)은 숫자로
        private void zbt_export_Click(object sender, EventArgs e)
        {
            // A null path means the dialog was cancelled.
            string path = zEXCEL.Save_Dialog("기초품목", true);
            if (path == null) return;

            // The 17 columns here map in order to sheet columns A to Q and to the header array
            // below; purchase_pkey is not exported.
            zMARIADB.command = "select pkey,pkey_name,name,standard,part_name,vender,purchase_name,unit,quantity,purchase,sales,safe_amount,storage_name,storage_position,storage_number,memo,txt from t_items;";
            zMARIADB.cmd_read();
            DataTable dt = zMARIADB.dt.Copy();

            zEXCEL.init(path);
            // Deleting and re-adding the sheet replaces any earlier '기초품목' sheet in the chosen
            // file.
            zEXCEL.sheet_delete("기초품목");
            zEXCEL.sheet_add("기초품목");
            ExcelWorksheet ws = zEXCEL.sheet_find("기초품목");

            ws.Cells.Style.Font.Name = "맑은 고딕";
            ws.Cells.Style.Font.Size = 10;
            ws.Cells.Style.VerticalAlignment = ExcelVerticalAlignment.Center;
            // Writes the column names in row 1 and the data from row 2 down.
            ws.Cells["A1"].LoadFromDataTable(dt, true);

            int row = 2;
            foreach (DataRow dr in dt.Rows)
            {
                ws.Cells["I" + row].Value = zX_TO_X.string_to_int32(dr["quantity"]);
                ws.Cells["J" + row].Value = zX_TO_X.string_to_double(dr["purchase"]);
                ws.Cells["K" + row].Value = zX_TO_X.string_to_double(dr["sales"]);
                ws.Cells["L" + row].Value = zX_TO_X.string_to_int32(dr["safe_amount"]);
                row++;
            }

            // Replaces the database column names in row 1 with display headers, one for each of A
            // to Q.
            string[] header = { "품목코드", "구분", "품목명", "규격", "파트명", "제조사", "구매처", "단위", "수량", "매입가", "판매가", "안전수량",
                                "창고(명칭)", "창고(구역)", "창고(위치)", "메모", "특이사항" };
            // A width of 0 leaves that column's width unchanged.
            int[] width = { 10, 0, 40, 25, 20, 13, 13, 0, 0, 0, 0, 0, 11, 11, 11, 30, 100 };
            for (int i = 0; i < header.Length; i++)
            {
                ws.Cells[1, i + 1].Value = header[i];
                if (width[i] != 0) ws.Column(i + 1).Width = width[i];
            }

            ExcelRange title = ws.Cells["A1:Q1"];
            title.Style.Font.Color.SetColor(Color.MidnightBlue);
            title.Style.Font.Bold = true;
            title.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            title.Style.Border.Top.Style = title.Style.Border.Bottom.Style = title.Style.Border.Left.Style = title.Style.Border.Right.Style = ExcelBorderStyle.Thin;
            title.Style.Border.Top.Color.SetColor(Color.Black); title.Style.Border.Bottom.Color.SetColor(Color.Black);
            title.Style.Border.Left.Color.SetColor(Color.Black); title.Style.Border.Right.Color.SetColor(Color.Black);
            title.Style.Fill.PatternType = ExcelFillStyle.Solid;
            title.Style.Fill.BackgroundColor.SetColor(Color.WhiteSmoke);

            if (zEXCEL.save()) zMSG.Information("저장!", zzGlobal.sys_time());
            else zMSG.Warning("실패!", zzGlobal.sys_time());
        }

        private void zbt_import_Click(object sender, EventArgs e)
        {
            if (bt_import.Visible == false) return;

            string path = zEXCEL.Open_Dialog();
            if (path == null) return;

            // 불러오기 창이 구매처(업체)와 구분 목록을 씀
            zzDB.Load_Customers();
            zzDB.Load_Pkey_List("items");

            using (frm_items_excel frm = new frm_items_excel())
            {
                frm.path = path;
                frm.ShowDialog();
            }

            // Imported rows may differ from what was shown, so the selection is cleared before the
            // fields are refreshed.
            load();
            zDLV.dlv_Selected_Clear(dlv_sel);
            dlv_SelectRow();
        }

        public void dlv_Init(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                // This stops at the first list with no data source instead of skipping it;
                // tabControl_Data sets every data source before calling here.
                if (dlv[i].DataSource == null) return;

                dlv[i].Visible = false;

                zDLV.dlv_Init(dlv[i]);

                // t_items: '', '', pkey, part_name, name, standard, vender, quantity, purchase, sales, unit, memo,
                //          pkey_name, purchase_name, purchase_pkey, safe_amount, storage_name, storage_position, storage_number, txt
                zDLV.col_Init(dlv[i], 0, "", 0);
                // Column 0 has width 0, so it does not show.
                zDLV.col_Init(dlv[i], 1, "", 45);
                zDLV.col_Init(dlv[i], 2, "품목코드", 70);
                zDLV.col_Init(dlv[i], 3, "파트명", 100);
                zDLV.col_Init(dlv[i], 4, "품목명", 250);
                zDLV.col_Init(dlv[i], 5, "규격", 150);
                zDLV.col_Init(dlv[i], 6, "제조사", 100);
                zDLV.col_Init(dlv[i], 7, "수량", 65);
                zDLV.col_Init(dlv[i], 8, "매입가", 85);
                zDLV.col_Init(dlv[i], 9, "판매가", 85);
                zDLV.col_Init(dlv[i], 10, "단위", 50);
                zDLV.col_Init(dlv[i], 11, "     메모", 200);
                dlv[i].AllColumns[11].HeaderTextAlign = HorizontalAlignment.Left;
                zDLV.col_Init(dlv[i], 12, "구분", 80);
                // Columns from 13 on are hidden in the list, but dlv_SelectRow still reads them
                // from the DataRow.
                for (int j = 13; j < zDLV.dlv_ColumnsCount(dlv[i]); j++) dlv[i].AllColumns[j].IsVisible = false;

                // Handlers are attached once per list, because this runs only on lists newly
                // created when the tab count changes.
                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(dlv_SelectionChanged);

                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);

                dlv[i].Visible = true;
            }
        }

        public void dlv_SelectRow()
        {
            if (dlv_sel == null) return;

            // New: snapshot, clear every field, unlock.
            if (now_mode == zENUM.MODE.New)
            {
                dlv_SelectSave();
                ztb_txt_clear();
                ztb_enable(true);
            }
            else if (now_mode == zENUM.MODE.Modify)
            {
                // 선택된 품목이 없으면 수정하지 않음
                if (ztb_pkey.T.Length == 0) now_mode = zENUM.MODE.Normal;
                else
                {
                    dlv_SelectSave();
                    ztb_enable(true);
                }
            }
            else if (now_mode == zENUM.MODE.Normal)
            {
                // Normal: lock and clear, then fill from the first selected row. With no selection
                // the fields stay empty.
                ztb_enable(false);
                ztb_txt_clear();

                DataTable dt = zDLV.dlv_Selected(dlv_sel);
                if (dt == null) return;

                DataRow dr = dt.Rows[0];
                ztb_pkey.T = dr["pkey"].ToString();
                cb_pkey_name.Text = dr["pkey_name"].ToString();
                ztb_name.T = dr["name"].ToString();
                ztb_standard.T = dr["standard"].ToString();
                ztb_part_name.T = dr["part_name"].ToString();
                ztb_vender.T = dr["vender"].ToString();
                // Rebuilds the "pkey) name" form that zbt_ok_Click parses back into code and name.
                cb_purchase.Text = dr["purchase_pkey"].ToString().Length == 0 ? dr["purchase_name"].ToString()
                                 : string.Format("{0}) {1}", dr["purchase_pkey"], dr["purchase_name"]);
                ztb_unit.T = dr["unit"].ToString();
                ztb_quantity.T = dr["quantity"].ToString();
                ztb_purchase.T = dr["purchase"].ToString();
                ztb_sales.T = dr["sales"].ToString();
                ztb_safe_amount.T = dr["safe_amount"].ToString();
                ztb_storage_name.T = dr["storage_name"].ToString();
                ztb_storage_position.T = dr["storage_position"].ToString();
                ztb_storage_number.T = dr["storage_number"].ToString();
                ztb_memo.T = dr["memo"].ToString();
                ztb_txt.T = dr["txt"].ToString();
            }
        }

        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
            // While editing, clicking other rows must not overwrite the fields being typed into.
            if (now_mode != zENUM.MODE.Normal) return;

            dlv_SelectRow();
        }

        // 신규/수정/삭제 전의 검색어, 탭, 선택 행 (취소, 저장 후 복원)
        void dlv_SelectSave()
        {
            gbox_search_txt = ztb_search.T;
            gbox_tab_idx = tabControl.SelectedIndex;
            // Stores the first selected index, or -1 when nothing is selected.
            gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1 : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
            gbox_dlv = dlv_sel;
        }

        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;

            ztb_search.T = gbox_search_txt;
            // If the tabs shrank, for example after a category was removed, this falls back to the
            // first tab. A changed index fires SelectedIndexChanged, which repoints dlv_sel before
            // the row is selected.
            tabControl.SelectedIndex = gbox_tab_idx < tabControl.TabCount ? gbox_tab_idx : 0;
            zDLV.dlv_Select(dlv_sel, gbox_row_idx);

            dlv_sel.Focus();
        }

        public void tabControl_Data()
        {
            // Two tabs are added for "전체" and "기타". Example: 3 categories give 5 tabs, with
            // indexes 1 to 3 for the categories.
            int tabPages_Count = zzData.dt_items_pkey.Rows.Count + 2;
            string[] temp = new string[tabPages_Count];

            bool tabCount_Change = false;
            // Lists, pages and arrays are recreated only when the tab count changes. Otherwise
            // only the data sources are swapped below.
            if (tabControl.TabCount != tabPages_Count)
            {
                tabCount_Change = true;
                zzData.dt_items = new DataTable[tabPages_Count];
                zzDLV.dlv_items = new FastDataListView[tabPages_Count];
                zzData.tab_items = new TabPage[tabPages_Count];
                for (int i = 0; i < tabPages_Count; i++)
                {
                    zzDLV.dlv_items[i] = new FastDataListView();
                    zzData.tab_items[i] = new TabPage();
                }
            }

            // 전체, 구분마다 하나 (pkey_name), 기타 (어느 구분에도 없는 품목)
            string etc = "";
            for (int i = 0; i < tabPages_Count; i++)
            {
                if (i == 0)
                {
                    temp[i] = "전체";
                    zzData.dt_items[i] = zzData.t_items.Copy();
                }
                else if (i < tabPages_Count - 1)
                {
                    temp[i] = zzData.dt_items_pkey.Rows[i - 1]["name"].ToString();
                    zzData.dt_items[i] = zDATATABLE.select(zzData.t_items, string.Format("pkey_name='{0}'", temp[i]));
                    // Builds the "other" filter. With categories A and B it becomes
                    // "pkey_name<>'A' and pkey_name<>'B'".
                    etc += (etc.Length == 0 ? "" : " and ") + string.Format("pkey_name<>'{0}'", temp[i]);
                }
                else
                {
                    temp[i] = "기타";
                    zzData.dt_items[i] = zDATATABLE.select(zzData.t_items, etc);
                }
                // Tab titles are refreshed on every call, so renamed categories show even when the
                // count is unchanged.
                zzData.tab_items[i].Text = temp[i];
            }

            if (tabCount_Change)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();

                // The group box is shrunk to zero while pages are rebuilt, and its saved size is
                // put back afterwards.
                Size sz = gbox.Size;
                gbox.Size = new Size(0, 0);

                for (int i = 0; i < tabPages_Count; i++)
                {
                    zzDLV.dlv_items[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_items[i].DataSource = zzData.dt_items[i];
                    zzData.tab_items[i].Controls.Add(zzDLV.dlv_items[i]);
                    tabControl.TabPages.Add(zzData.tab_items[i]);
                }

                dlv_Init(zzDLV.dlv_items);

                gbox.Size = sz;
                // Called directly so dlv_sel points to a newly created list instead of a discarded
                // one.
                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                for (int i = 0; i < tabPages_Count; i++) zzDLV.dlv_items[i].DataSource = zzData.dt_items[i];
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tab_idx = tabControl.SelectedIndex;
            dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_items[tab_idx];
            ztb_search.Focus();
        }

        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // While no list exists, every command key is reported as handled and not passed on.
            if (dlv_sel == null) return true;

            // Modifiers are stripped, so Ctrl+S arrives as Keys.S; the Control bit is checked per
            // case below.
            Keys key = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);
            switch (key)
            {
                case Keys.F5:
                    load();
                    break;

                case Keys.Return:
                    // Return and Down from the search box select the first row if none is selected
                    // and move focus into the list. The key still goes on to the base handler.
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    break;

                case Keys.Insert:
                    // Insert starts a new item only from Normal mode.
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;

                case Keys.Delete:
                    if (dlv_sel.Focused) zbt_delete_Click(bt_delete, null);
                    break;

                case Keys.Escape:
                    if (dlv_sel.Focused) ztb_search.Focus();
                    break;

                case Keys.Up:
                    // Up on the top row hands focus back to the search box.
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
                        // Returning true consumes the shortcut so no control receives it.
                        return true;
                    }
                    break;

                case Keys.S:
                    if ((keyData & Keys.Control) != 0)
                    {
                        // The handler itself returns unless OK is visible, so Ctrl+S saves only in
                        // New or Modify mode.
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
