/*
 * A Windows Forms screen that issues serial numbers for items and lists the serials already
 * issued. The left tab shows one summary row per item, built by tabControl_Data from t_serial with
 * total, in-stock and shipped counts. Selecting a summary row in Normal mode loads that item's
 * serials into fdl1 through zzData.dt_serial_list and fills the read-only item fields. New and
 * Modify switch now_mode, enable the inputs and save the search text, tab and row so Cancel can
 * restore them. bt_add issues serials through zzDB.Insert_Serial, and bt_del removes selected
 * serials from t_serial. The item-code box drives a floating suggestion list, and ProcessCmdKey
 * maps the keyboard shortcuts onto the same handlers.
 */
using BrightIdeasSoftware;
using Lib;
using OfficeOpenXml.Style;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ralroLin
{
    public partial class frm_serial : Form
    {
        /// <summary>
        /// Index of the selected tab, or -1 before any tab exists; tabControl_SelectedIndexChanged
        /// sets it and uses it to pick dlv_sel.
        /// </summary>
        public int tab_idx = -1;
        /// <summary>
        /// Drives dlv_SelectRow. Normal means browsing and the other modes mean editing;
        /// dlv_SelectionChanged ignores selection changes unless this is Normal.
        /// </summary>
        public zENUM.MODE now_mode = zENUM.MODE.Normal;

        /// <summary>
        /// One-shot timer started by frm_Enter. Its tick reloads data and then stops itself, so the
        /// reload runs after the Enter event has finished.
        /// </summary>
        private Timer timer_enter = new Timer();
        /// <summary>
        /// gbox_dlv, gbox_search_txt, gbox_tab_idx and gbox_row_idx are a snapshot that
        /// dlv_SelectRow records when leaving Normal mode and dlv_SelectOld restores after Cancel.
        /// </summary>
        private FastDataListView gbox_dlv;
        /// <summary>
        /// Summary list on the current tab. It stays null until tabControl_Data has built the tabs,
        /// and most handlers return early while it is null.
        /// </summary>
        public FastDataListView dlv_sel = null;
        private string gbox_search_txt = "";  
        private int gbox_tab_idx = 0;
        private int gbox_row_idx = -1;
        /// <summary>
        /// Floating suggestion list. It is added to the form's own Controls rather than to
        /// groupBox8, so ztb_TextChanged converts its position into form coordinates.
        /// </summary>
        private ListBox listbox_items_pkey = new ListBox();

        /// <summary>
        /// InitializeComponent must run before init_controls, because init_controls wires events on
        /// the designer's controls. The tab control and serial list are also published in static
        /// holders so other code can reach them.
        /// </summary>
        public frm_serial()
        {
            InitializeComponent();
            init_controls();
            this.DoubleBuffered = true;
            zzTabControls.tabControl_serial = tabControl;
            zzDLV.dlv_serial_list = fdl1;

            // 200417 - Shown( Load ) 이벤트가 뒤늦게 실행되어 List 검색 오류가 생김. 그래서 추가.
            timer_enter.Interval = 1;
            // The tick handler does the deferred reload; Interval 1 only pushes it to the next
            // timer message.
            timer_enter.Tick += new EventHandler(frm_Enter_Tick);
        }

        /// <summary>
        /// Wires the runtime events the designer does not set. Cancel is moved onto New's slot
        /// because ztb_enable shows one or the other, never both.
        /// </summary>
        public void init_controls()
        {
            bt_cancel.Location = bt_new.Location;
            bt_ok.Location = bt_modify.Location;

            // The auto-letter box and the quantity box share one handler, so a change in either
            // recomputes the serial preview.
            ztb_serial_auto1.TextChanged += new EventHandler(ztb_serial_TextChanged);
            ztb_quantity.TextChanged += new EventHandler(ztb_serial_TextChanged);
            
            // Replaces the designer's single-space format. dtp_ValueChanged blanks the preview
            // only while the format is exactly " ".
            dtp_date.CustomFormat = "yyyy-MM-dd";
            dtp_date.CloseUp += new EventHandler(zzEvent.dtp_CloseUp);
            dtp_date.ValueChanged += new EventHandler(dtp_ValueChanged);
            dtp_date.GotFocus += new EventHandler(zzEvent.dtp_GotFocus);

            // Stays hidden until ztb_TextChanged finds suggestions to show.
            listbox_items_pkey.Visible = false;
            listbox_items_pkey.MouseDown += new MouseEventHandler(Listbox_MouseDown);
            listbox_items_pkey.LostFocus += new EventHandler(Listbox_LostFocus);
            this.Controls.Add(listbox_items_pkey);
            
            // Entering the box lists every item, typing filters the list, and leaving it resolves
            // the typed code into the item fields.
            ztb_items_pkey.Enter += new EventHandler(ztb_Enter);
            ztb_items_pkey.TextChanged += new EventHandler(ztb_TextChanged);
            ztb_items_pkey.LostFocus += new EventHandler(ztb_LostFocus);
        }

        /// <summary>
        /// Runs in this order: disable the inputs, load the serial data, build the tabs (which sets
        /// dlv_sel), then configure fdl1. The Enter handler is attached only after this first load,
        /// so entering the form cannot trigger a reload before setup is done.
        /// </summary>
        private void frm_Shown(object sender, EventArgs e)
        {
            ztb_enable(false);
            zzDB.Load_Serial();
            tabControl_Data();
            dlv_Init_List(fdl1);

            // 200420 - 품목마스터 'ralroLin > 기초품목' 탭에서 변경된 내용이 바로 적용되게 Load 추가.
            this.Enter += new EventHandler(frm_Enter);


            // 200419 - combobox 항목 채우기.
            cb_pkey.Items.Clear();
            // This entry must stay at index 0, because ztb_TextChanged treats any SelectedIndex
            // above 0 as a category filter by name.
            cb_pkey.Items.Add("전체");
            foreach (DataRow dr in zzData.dt_items_pkey.Rows) 
                cb_pkey.Items.Add(dr["name"]);
            cb_pkey.SelectedIndex = 0;
        }

        // 200129 - frm_... 원래 탭에서 구글시트의 내용 등을 변경하고 eERP로 돌아오면 변경된 내용이 바로 반영되도록.
        public void frm_Enter(object sender, EventArgs e)
        {
            // Starts the timer instead of reloading here, so the reload happens once the Enter
            // event has returned.
            timer_enter.Start();
        }
        private void frm_Enter_Tick(object sender, EventArgs e)
        {
            // Reloads the data, rebuilds the summary tab and stops the timer, giving one reload
            // per Enter.
            zzDB.Load_Serial();
            tabControl_Data();
            timer_enter.Stop();
        }

        /// <summary>
        /// Clears the resolved item fields and the preview. Quantity is reset to "1", so the next
        /// preview is computed for a single serial.
        /// </summary>
        public void ztb_txt_clear()
        {
            ztb_pkey.Clear();
            ztb_name.Clear();
            ztb_standard.Clear();
            ztb_part_name.Clear();
            ztb_vender.Clear();
            
            ztb_items_pkey.Clear();
            ztb_serial_preview.Clear();
            ztb_quantity.T = "1";
        }

        /// <summary>
        /// Single switch between browsing and editing. True enables the inputs, hides New and
        /// Modify, shows Cancel, and enables the add and delete buttons; false does the reverse.
        /// </summary>
        public void ztb_enable(bool value)
        {
            dtp_date.Enabled = value;
            ztb_items_pkey.Enabled = value;

            ztb_name.Enabled = value;
            ztb_standard.Enabled = value;
            ztb_vender.Enabled = value;

            ztb_serial_auto1.Enabled = value;
            ztb_serial_preview.Enabled = value;
            ztb_quantity.Enabled = value;

            cb_pkey.Enabled = value;

            bt_new.Visible = bt_modify.Visible = !value;
            bt_cancel.Visible = value;

            bt_del.Enabled = bt_add.Enabled = value;
        }

        // 100207 - 검색 TextBox 변경 시 탭 파일 전체 Refresh. 즉 DataSource를 Filtering 해서 인위적으로 바꾸기.
        private void ztb_search_TextChanged(object sender, EventArgs e)
        {
            // Filters only the list on the current tab; nothing happens before the tabs exist.
            if (dlv_sel == null) return;
            zDLV.TimedFilter(dlv_sel, ztb_search.Text);
        }
        
        private void zbt_new_Click(object sender, EventArgs e)
        {
            // The Visible guard matters because the Insert shortcut calls this handler directly.
            if (!bt_new.Visible) return;
            // The mode is set before dlv_SelectRow, which then enables and clears the inputs and
            // records the snapshot for Cancel.
            now_mode = zENUM.MODE.New;
            dlv_SelectRow();

            dtp_date.CustomFormat = ""; // 200422 - value 에는 ''로 입력할 수 없게 됨. " "로 공백 입력해야 함.
            // A new Value normally differs from the old one, so ValueChanged fires and refreshes
            // the preview for today's date.
            dtp_date.Value = DateTime.Now;

            ztb_serial_preview.BackColor = zzGlobal.color_ztb_focus_disable;
            ztb_items_pkey.Focus();
        }

        private void zbt_modify_Click(object sender, EventArgs e)
        {
            // Same flow as New, but dlv_SelectRow in Modify mode keeps the current field values.
            if (!bt_modify.Visible) return;
            now_mode = zENUM.MODE.Modify;
            dlv_SelectRow();
            // Disabled after ztb_enable(true) has enabled it, so the item cannot be changed while
            // modifying; focus goes to quantity instead.
            ztb_items_pkey.Enabled = false;

            dtp_date.CustomFormat = ""; // 200422 - value 에는 ''로 입력할 수 없게 됨. " "로 공백 입력해야 함.
            dtp_date.Value = DateTime.Now;

            ztb_serial_preview.BackColor = zzGlobal.color_ztb_focus_disable;
            ztb_quantity.Focus();
        }

        private void zbt_delete_Click(object sender, EventArgs e)
        {
            return;
        }

        private void zbt_ok_Click(object sender, EventArgs e)
        {

        }

        private void zbt_cancel_Click(object sender, EventArgs e)
        {
            // Reloads from the database and rebuilds the summary tab, returns to Normal so
            // dlv_SelectRow disables the inputs and reloads the serial list, then restores the
            // saved search text, tab and row.
            if (!bt_cancel.Visible) return;
            zzDB.Load_Serial();
            tabControl_Data();
            now_mode = zENUM.MODE.Normal;
            dlv_SelectRow();
            dlv_SelectOld();
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            // Removes this form's tab from the application's tab strip and repaints only the tab
            // area.
            zzGlobal.tabcontrol.Tabs.Remove(zzTabControls.manina_tab_serial);
            zzGlobal.tabcontrol.Invalidate(zzGlobal.rect_tab_Invalidate);
        }

        private void bt_add_Click(object sender, EventArgs e)
        {
            // Guards repeat the button state because the handler receives the sender as a plain
            // Button.
            if (!((Button)sender).Enabled)  return;
            if (!((Button)sender).Visible)  return;
            // An empty preview means no serial can be built from the current date and quantity, so
            // nothing is issued.
            if (ztb_serial_preview.Text == "") return;

            ((Button)sender).Focus();

            string pkey = ztb_pkey.Text;

            // The count in the confirmation is serial_all.Length / 4, the element count divided by
            // four. For example, an array of 3 rows and 4 columns has Length 12, giving 3.
            string[,] serial_all = zzDB.Made_Serial(dtp_date.Value, zX_TO_X.string_to_int32(ztb_quantity.Text));

            #region 200426 - 일련번호 발행
            // ztb_pkey is filled only by ztb_Text_Find when the typed code matches an item. Empty
            // means no match, so the error is flagged on the visible code box.
            if (ztb_pkey.Text.Length == 0)
            {
                ztb_items_pkey._Error = true;
                zMSG.Warning("품목코드가 존재하지 않습니다.", zzGlobal.sys_time());
                ztb_items_pkey.Focus();
                return;
            }

            // Answering No returns before anything is written to the database.
            if (!zMSG.Information_YesNo(string.Format("[{0}] {1} ({2})\n'{3}'\n{4}건 발행하시겠습니까?", 
                                                      ztb_pkey.Text, ztb_name.Text, ztb_standard.Text, ztb_serial_preview.Text, serial_all.Length / 4), zzGlobal.sys_time())) return;
            
            // 200624 - 일련번호 내부코드 max+1
            DataTable dt_new_serial_list = zzDB.Insert_Serial(pkey,
                                                              ztb_name.Tdb,
                                                              ztb_standard.Tdb,
                                                              ztb_part_name.Tdb,
                                                              ztb_vender.Tdb,
                                                              "",
                                                              "",
                                                              "",
                                                              dtp_date.Value,
                                                              dtp_date.Value,
                                                              zX_TO_X.string_to_int32(ztb_quantity.T));

            // 200422 - Table Dock 하고 왔다 갔다 하면 제목대로 테스트 박살나서 임시방편으로 사용.
            fdl1.DataSource = null;
            // Rows are appended by ItemArray, so the returned table's column order must match
            // dt_serial_list. The list is unbound during the append and rebound afterwards.
            foreach (DataRow dr in dt_new_serial_list.Rows)
                zzData.dt_serial_list.Rows.Add(dr.ItemArray);
            fdl1.DataSource = zzData.dt_serial_list;

            // bt_add 버튼을 누름으로써 ztb_serial_TextChanged가 호출되지 않아 ztb_serial_preview.Text가 갱신되지 못하므로 바로 갱신
            ztb_serial_preview.T = zzDB.Made_Serial_Preview(dtp_date.Value, zX_TO_X.string_to_int32(ztb_quantity.Text));
            #endregion
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a single-quoted
        /// MariaDB literal; null becomes an empty string. For example, a'b\c becomes a''b\\c.
        /// </summary>
        private static string sql_text(object value)
        {
            return value == null ? "" : value.ToString().Replace("\\", "\\\\").Replace("'", "''");
        }
        
        /// <summary>
        /// Also reached from the Delete key with bt_del as sender, hence the guards. dlv_Selected
        /// returns the selected rows as a table, or null when nothing is selected.
        /// </summary>
        private void bt_del_Click(object sender, EventArgs e)
        {
            if (!((Button)sender).Enabled) return;
            if (!((Button)sender).Visible) return;

            ((Button)sender).Focus();
            
            DataTable dt = zDLV.dlv_Selected(fdl1);
            if (dt == null) return;

            // A single row is deleted with one statement and no transaction. Several rows are
            // wrapped in a transaction, so their deletes are committed together.
            if (dt.Rows.Count == 1)
            {
                if (zMSG.Warning_YesNo(string.Format("'[{0}]'를 삭제하시겠습니까?", dt.Rows[0]["serial"]), zzGlobal.sys_time()))
                {
                    // dlv_Selected_Delete removes the rows from the list and returns them, and
                    // each serial is then deleted from t_serial by its value.
                    DataTable dt_new = zDLV.dlv_Selected_Delete(fdl1);
                    foreach (DataRow dr in dt_new.Rows)
                    {
                        zMARIADB.command = string.Format("delete from t_serial where serial='{0}';", sql_text(dr["serial"]));
                        zMARIADB.cmd();
                    }
                }
            }
            else
            {
                // The prompt shows the first serial plus the remaining count; for example, 5
                // selected rows read as the first serial and 4 more.
                if (zMSG.Warning_YesNo(string.Format("'[{0}]' 외 {1}건 삭제하시겠습니까?", dt.Rows[0]["serial"], dt.Rows.Count-1), zzGlobal.sys_time()))
                {
                    zMARIADB.transaction();
                    DataTable dt_new = zDLV.dlv_Selected_Delete(fdl1);
                    foreach (DataRow dr in dt_new.Rows)
                    {
                        zMARIADB.command = string.Format("delete from t_serial where serial='{0}';", sql_text(dr["serial"]));
                        zMARIADB.cmd();
                    }
                    zMARIADB.commit();
                }
            }

            ((Control)fdl1).Focus();
        }

        // 200228 - 발행일자 변경 시 자동 발행번호 갱신
        public void dtp_ValueChanged(object sender, EventArgs e)
        {
            // A single-space format marks the date as blank, so the preview is cleared instead of
            // computed.
            if (dtp_date.CustomFormat == " ")
            {
                ztb_serial_preview.T = "";
                return;
            }
            // Non-numeric quantity text goes through string_to_int32 unchanged; the preview
            // depends on both the date and the quantity.
            ztb_serial_preview.T = zzDB.Made_Serial_Preview(dtp_date.Value, zX_TO_X.string_to_int32(ztb_quantity.Text));
        }

        // 200228 - 발행알파벳 변경 시 자동 발행번호 갱신
        private void ztb_serial_TextChanged(object sender, EventArgs e)
        {
            // A change to the auto-letter box writes its upper-cased text to z_config row pkey
            // '0'. This happens only when string_to_db leaves the text length unchanged. Either
            // sender then recomputes the preview.
            if (sender == ztb_serial_auto1)
            {
                if (ztb_serial_auto1.Text.Length == zX_TO_X.string_to_db(ztb_serial_auto1.Text).Length)
                {
                    zMARIADB.command = string.Format("update z_config set v1='{0}' where pkey='0';", sql_text(ztb_serial_auto1.Text.ToUpper()));
                    zMARIADB.cmd();
                }
            }
            ztb_serial_preview.T = zzDB.Made_Serial_Preview(dtp_date.Value, zX_TO_X.string_to_int32(ztb_quantity.Text));
        }

        /// <summary>
        /// Passes null EventArgs, which ztb_TextChanged reads as "list all items" regardless of the
        /// typed text.
        /// </summary>
        private void ztb_Enter(object sender, EventArgs e)
        {
            // 200414 - 품목코드 내부의 모든 검색어 가져오기. 검색어 modified 검색결과 변경 됨.
            ztb_TextChanged(sender, null);
        }

        /// <summary>
        /// The list stays visible when focus moved into it, so a click on a suggestion still lands.
        /// The typed code is then resolved into the item fields.
        /// </summary>
        private void ztb_LostFocus(object sender, EventArgs e)
        {
            // 200414 - ztb_items_pkey 텍스트 변경 시 listbox 출력
            if (sender == ztb_items_pkey && !listbox_items_pkey.Focused) listbox_items_pkey.Visible = false;
            ztb_Text_Find(sender);
        }

        /// <summary>
        /// Builds the suggestion list for the item-code box. Null EventArgs lists every name in
        /// scope and shows the list; otherwise the names are filtered by the typed text.
        /// </summary>
        private void ztb_TextChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            zTEXTBOX ztb = sender as zTEXTBOX;
            ListBox lb = null;
            DataTable dt_data = null;
            Point p = new Point();
            Size size = new Size();

            // Programmatic text changes while the box is disabled or unfocused do not pop up the
            // list.
            if (!ztb.Enabled || !ztb.Focused) return;

            lb = listbox_items_pkey;
            dt_data = zzData.dt_public_items;
            // Converts to form coordinates and places the list just below the box. With groupBox8
            // at (1063,5) and the box at (320,55) with height 26, the list goes to (1383,86).
            p.X = groupBox8.Location.X + ztb.Location.X;
            p.Y = groupBox8.Location.Y + ztb.Location.Y + ztb.Size.Height;
            
            // The list is 150 px wider than the box, so the 300 px item-code box gives 450.
            size.Width = ztb.Width + 150;

            size.Height = zzGlobal.listbox_height;

            lb.Location = p;
            lb.Size = size;
            lb.ScrollAlwaysVisible = true;
            
            lb.Items.Clear();

            // Index 0 is the "all" entry, so only a real category narrows dt_public_items by
            // pkey_name.
            if (cb_pkey.SelectedIndex > 0) // 품목구분 선택 시.
            {
                #region 개별 선택

                dt_data = zDATATABLE.select(dt_data, string.Format("pkey_name='{0}'", cb_pkey.Text));
                if (e == null)
                {
                    lb.Items.AddRange(zTEXTSEARCH.find_list(dt_data, "name", "").ToArray());
                }
                else
                {
                    lb.Items.AddRange(zTEXTSEARCH.find_list(dt_data, "name", ztb.Text).ToArray());
                }

                #endregion
            }
            else // 직접입력
            {
                #region 전체 선택

                if (e == null)
                {
                    // 200420 - ItemRowEnter 이벤트는 실행 시 ztb.Text 값이 '' 이라서 Matching 되지 않으므로 추가.
                    lb.Items.AddRange(zTEXTSEARCH.find_list(dt_data, "name", "").ToArray());
                }
                else
                {
                    lb.Items.AddRange(zTEXTSEARCH.find_list(dt_data, "name", ztb.Text).ToArray());
                }
                #endregion
            }

            

            lb.BringToFront();
            // The list is hidden when there are no matches, or when the single match already
            // equals the typed text and there is nothing left to choose.
            if (lb.Items.Count == 0 || (lb.Items.Count == 1 && lb.Items[0].ToString() == ztb.Text))
            {
                lb.Visible = false;
            }
            else
            {
                if (e == null)
                {
                    lb.Visible = true;
                }
                // zTEXTSEARCH 가 원할하게 작동하려면 Focus() 에다 써야 되는 것으로 추정이 됨. 200421
                else if (ztb.Focused)
                {
                    lb.Visible = true;
                }
            }
        }

        /// <summary>
        /// Resolves an item from the code box's Tdb value or from the selected suggestion, then
        /// looks it up by pkey in zzData.dt_public_items. No match clears the item fields; a match
        /// fills them and rewrites the code box with the canonical pkey.
        /// </summary>
        public void ztb_Text_Find(object sender)
        {
            if (sender == ztb_items_pkey || sender == listbox_items_pkey)
            {
                ListBox lb;
                string text, query;
                if (sender == ztb_items_pkey)
                {
                    text = ztb_items_pkey.Tdb;
                    query = string.Format("pkey='{0}'", text);
                }
                else
                {
                    lb = listbox_items_pkey;
                    // Suggestions read "pkey) name", so the text before the first ')' is the key;
                    // for example, "A01) Bolt" gives "A01". Callers must ensure SelectedIndex is
                    // not -1.
                    text = lb.Items[lb.SelectedIndex].ToString().Split(')')[0]; // "pkey) 발주처명" 에서 pkey부분만 가져옴.

                    // '000' Integer Type으로 '0' 이 누락되지 않도록 String Type으로 쿼리 조건에 별도 처리
                    query = string.Format("pkey='{0}'", text.Replace("'", "''"));

                }

                // Only the first matching row is used if several share the key.
                DataRow[] dr = zzData.dt_public_items.Select(query);
                if (dr.Length == 0)
                {
                    ztb_pkey.Clear();
                    ztb_name.Clear();
                    ztb_standard.Clear();
                    ztb_part_name.Clear();
                    ztb_vender.Clear();
                    return;
                }
                
                // The name field is filled from the org_name column, not from the name column used
                // for suggestions.
                ztb_pkey.T = dr[0]["pkey"].ToString();
                ztb_name.T = dr[0]["org_name"].ToString();
                ztb_standard.T = dr[0]["standard"].ToString();
                ztb_part_name.T = dr[0]["part_name"].ToString();
                ztb_vender.T = dr[0]["vender"].ToString();

                ztb_items_pkey.T = dr[0]["pkey"].ToString();
                
            }
        }

        /// <summary>
        /// Also called by the Return key with null args. It ignores an empty list or a missing
        /// selection; otherwise it fills the item fields, moves focus to quantity and hides the
        /// list.
        /// </summary>
        private void Listbox_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox lb = sender as ListBox;

            if (sender == listbox_items_pkey)
            {
                if (lb.Items.Count == 0 || lb.SelectedIndex == -1)
                {
                    return;
                }

                ztb_Text_Find(sender);
                ztb_quantity.Focus();
                lb.Visible = false;
            }
        }

        private void Listbox_LostFocus(object o, EventArgs e)
        {
            // Hides the list whenever it loses focus, so a stale list does not stay over the form.
            if (o == listbox_items_pkey) listbox_items_pkey.Visible = false;
        }

        /// <summary>
        /// Configures each summary list. It stops at the first list whose DataSource is null
        /// (return, not skip), so DataSource must be set first. Handlers are attached on every
        /// call, but tabControl_Data calls this only right after creating fresh list objects.
        /// </summary>
        public void dlv_Init(FastDataListView[] dlv)
        {
            for (int i = 0; i < dlv.Length; i++)
            {
                if (dlv[i].DataSource == null) return;
                dlv[i].Visible = false;

                zDLV.dlv_Init(dlv[i]);

                // Columns follow the SELECT in tabControl_Data: two blank columns, then date, item
                // code, name, standard, vender, and temp1 to temp3 as total, in-stock and shipped
                // counts. Width 0 hides column 0.
                zDLV.col_Init(dlv[i], 0, "",          0);
                zDLV.col_Init(dlv[i], 1, "",         45);
                zDLV.col_Init(dlv[i], 2, "발행일자", 90);
                zDLV.col_Init(dlv[i], 3, "품목코드", 70);
                zDLV.col_Init(dlv[i], 4, "품목명", 250);
                zDLV.col_Init(dlv[i], 5, "규격",     120);
                zDLV.col_Init(dlv[i], 6, "제조사", 80);
                zDLV.col_Init(dlv[i], 7, "전체수량", 85);
                zDLV.col_Init(dlv[i], 8, "입고수량", 85);
                zDLV.col_Init(dlv[i], 9, "출고수량", 85);

                // Every remaining query column from serial onward is hidden.
                for (int j = 10; j < zDLV.dlv_ColumnsCount(dlv[i]); j++) dlv[i].AllColumns[j].IsVisible = false;

                dlv[i].FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
                dlv[i].SelectionChanged += new EventHandler(dlv_SelectionChanged);
                dlv[i].MouseDoubleClick += new MouseEventHandler(dlv_MouseDoubleClick);

                dlv[i].RebuildColumns();
                zDLV.dlv_Selected_Clear(dlv[i]);
                dlv[i].Visible = true;
            }
        }

        /// <summary>
        /// Binds fdl1 to dt_serial_list and sets its columns; it is called once from frm_Shown, and
        /// nothing happens while the table is null.
        /// </summary>
        public void dlv_Init_List(FastDataListView dlv)
        {
            if (zzData.dt_serial_list == null) return;
            dlv.DataSource = zzData.dt_serial_list;

            dlv.Visible = false;

            zDLV.dlv_Init(dlv);

            // Column order matches the seven values dlv_SelectRow adds: two blanks, pkey_date,
            // serial, input_date, output_date and memo. Column 1 shows row numbers through
            // fdl1_FormatCell.
            zDLV.col_Init(dlv, 0, "",            0);
            zDLV.col_Init(dlv, 1, "",           25);
            zDLV.col_Init(dlv, 2, "발행일",     90);
            zDLV.col_Init(dlv, 3, "일련번호",      180);

            // Column 4 holds input_date and is hidden.
            zDLV.col_Init(dlv, 4, false);

            zDLV.col_Init(dlv, 5, "출고일",     90);
            zDLV.col_Init(dlv, 6, "메모",       500, true, true);
            
            dlv.CellEditFinished += new CellEditEventHandler(fdl1_CellEditFinished);
            dlv.DoubleClick += new EventHandler(fdl1_DoubleClick);
            dlv.FormatCell += new EventHandler<FormatCellEventArgs>(fdl1_FormatCell);

            dlv.RebuildColumns();
            zDLV.dlv_Selected_Clear(dlv);
            dlv.Visible = true;
        }

        /// <summary>
        /// Applies now_mode to the inputs. New clears and enables them, Modify only enables them,
        /// and Normal disables them and reloads fdl1 from the selected summary row.
        /// </summary>
        public void dlv_SelectRow()
        {
            if (dlv_sel == null) return;

            if (now_mode == zENUM.MODE.New)
            {
                ztb_enable(true);
                ztb_txt_clear();
            }
            else if (now_mode == zENUM.MODE.Modify)
            {
                ztb_enable(true);
            }
            else if (now_mode == zENUM.MODE.Normal)
            {
                ztb_enable(false);
                ztb_txt_clear();

                DataTable dt = zDLV.dlv_Selected(dlv_sel);
                // With no summary row selected, the serial list is emptied.
                if (dt == null)
                {
                    zzData.dt_serial_list.Clear();
                    fdl1.DataSource = zzData.dt_serial_list;
                }
                else
                {
                    // 200622 - 품목 레이블에서 선택한 품목(군)의 일련번호 불러오기
                    string items_pkey = dt.Rows[0]["items_pkey"].ToString();
                    // Takes the selected item's serials from the cached zzData.t_serial, not from
                    // the database.
                    DataTable dt_selected_new = zDATATABLE.select(zzData.t_serial, string.Format("items_pkey='{0}'", items_pkey));

                    ztb_items_pkey.T = items_pkey;
                    ztb_Text_Find(ztb_items_pkey);

                    // The list is unbound while the shared table is cleared and refilled, then
                    // rebound.
                    fdl1.DataSource = null;
                    zzData.dt_serial_list.Clear();

                    foreach (DataRow dr in dt_selected_new.Rows)
                    {
                        // Blank strings fill the hidden column and the row-number column; the
                        // order must match dlv_Init_List.
                        object[] values = new object[] { "", "", dr["pkey_date"], dr["serial"], dr["input_date"], dr["output_date"], dr["memo"]};
                        zzData.dt_serial_list.Rows.Add(values);
                    }

                    fdl1.DataSource = zzData.dt_serial_list;
                    zDLV.dlv_Selected_Clear(fdl1);
                }
            }

            // Recorded only when entering an edit mode, so Cancel returns to where editing began.
            if (now_mode != zENUM.MODE.Normal)
            {
                gbox_search_txt = ztb_search.T;
                gbox_tab_idx = tabControl.SelectedIndex;
                // Keeps the first selected index, or -1 when nothing is selected.
                gbox_row_idx = zDLV.dlv_Selected_Indexes(dlv_sel) == null ? -1 : zDLV.dlv_Selected_Indexes(dlv_sel)[0];
                gbox_dlv = dlv_sel;
            }
        }

        public void dlv_SelectionChanged(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;

            // surver로 올릴 때 frm_items를 정상적으로 로드되게 하기 위해 추가. 200330
            if (now_mode != zENUM.MODE.Normal) return;

            // During New or Modify the earlier return keeps a list click from overwriting the
            // fields being edited.
            dlv_SelectRow();
        }

        private void dlv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dlv_sel == null) return;
        }

        /// <summary>
        /// Does nothing until a snapshot exists. Setting the tab index can fire
        /// SelectedIndexChanged, which re-resolves dlv_sel before it gets focus.
        /// </summary>
        public void dlv_SelectOld()
        {
            if (gbox_dlv == null) return;

            ztb_search.T = gbox_search_txt;
            tabControl.SelectedIndex = gbox_tab_idx;
            zDLV.dlv_Select(gbox_dlv, gbox_row_idx);
            dlv_sel.Focus();
        }

        private void fdl1_DoubleClick(object sender, EventArgs e)
        {
            if (dlv_sel == null) return;
        }

        private void fdl1_CellEditFinished(object sender, CellEditEventArgs e)
        {
            
        }

        public void fdl1_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // Shows a 1-based row number: row index 0 displays "1".
                e.SubItem.Text = (e.RowIndex + 1).ToString();
                e.SubItem.ForeColor = Color.DimGray;
                return;
            }

        }
        
        /// <summary>
        /// Builds the single summary tab. The arrays and page are recreated only when the tab count
        /// differs, as on the first call; otherwise only the data is rebound.
        /// </summary>
        public void tabControl_Data()
        {
            int tab_count = 1;

            string[] txt_tab = new string[] { "일련번호 발행목록" };
            bool b = false;
            string filter = "";

            DataTable dt_temp;
            int n1, n2, n3;

            // On the first call the control has 0 tabs, so the data tables, lists and page are
            // allocated and b marks that the pages must be built.
            if (tabControl.TabCount != tab_count)
            {
                b = true;
                zzData.dt_serial = new DataTable[tab_count];
                zzDLV.dlv_serial = new FastDataListView[tab_count];
                zzData.tab_serial = new TabPage[tab_count];
                for (int i = 0; i < tab_count; i++)
                {
                    zzData.dt_serial[i] = new DataTable();
                    zzDLV.dlv_serial[i] = new FastDataListView();
                    zzData.tab_serial[i] = new TabPage();
                }
            }


            #region 200622 - dt_serial_stock 정리, DISTINCT 대신 Group By 사용

            // The two '' literals fill columns 0 and 1, so pkey_date lands in column 2 as dlv_Init
            // expects. temp1 to temp3 are placeholders overwritten with counts below.
            filter = "'','',pkey_date,items_pkey,name,standard,vender,temp1,temp2,temp3,serial,serial_code,serial_date,serial_num,barcode,input_date,output_date,memo,input_sheet_mode,input_sheet,input_sheet_date,output_sheet_mode,output_sheet,output_sheet_date";
            zMARIADB.command = string.Format("SELECT {0} FROM t_serial group by items_pkey;", filter); // DISTINCT
            zMARIADB.cmd_read();
            // Copy detaches the result from zMARIADB.dt, which later commands reuse; Clone takes
            // only the schema for the summary table.
            DataTable dt = zMARIADB.dt.Copy();
            zzData.dt_serial[0] = dt.Clone();

            foreach (DataRow dr in dt.Rows)
            {
                // Shipped rows are those with a non-empty output_date in the cached t_serial.
                dt_temp = zDATATABLE.select(zzData.t_serial, string.Format("items_pkey='{0}' and output_date<>''", dr["items_pkey"]));
                n3 = dt_temp.Rows.Count; // 출고수량

                // Sorted newest first, so row 0 carries the latest pkey_date, with ties broken by
                // the highest serial.
                dt_temp = zDATATABLE.select(zzData.t_serial, string.Format("items_pkey='{0}'", dr["items_pkey"]), "pkey_date desc, serial desc");
                n1 = dt_temp.Rows.Count; // 전체수량
                // In-stock count is total minus shipped; for example, 10 serials with 3 shipped
                // give 10, 7 and 3.
                n2 = n1 - n3; // 입고수량

                // Items grouped from the database but absent from the cached t_serial are left out
                // of the summary.
                if (n1 == 0) continue;
                
                dr["pkey_date"] = dt_temp.Rows[0]["pkey_date"]; // 품목별 가장 최근 발행일자로 변경

                dr["temp1"] = zX_TO_X.chipher(n1);
                dr["temp2"] = zX_TO_X.chipher(n2);
                dr["temp3"] = zX_TO_X.chipher(n3);

                // DataTable dt 는 GroupBy Query에서 각 items_pkey 별 대표 1개만 가져와서 구성되어 있으므로 해당 row만 dt_serial로 복사
                zzData.dt_serial[0].Rows.Add(dr.ItemArray);
            }

            #endregion

            #region primary, purchase 레이블 수만큼 dt, dlv, tab 생성

            if (b)
            {
                tabControl.Focus();   // mono: the focus leaves the pages before they go
                tabControl.TabPages.Clear();

                // Initialize에 Group Panel Size 때문에 Control 출력 너비, 위치가 틀어지는 것 수정.
                Size gbox_size = gbox.Size;
                // The group box is collapsed while the pages are built and its size is restored
                // afterwards.
                gbox.Size = new Size(0, 0);

                for (int i = 0; i < tab_count; i++)
                {
                    zzDLV.dlv_serial[i].Dock = DockStyle.Fill;
                    zzDLV.dlv_serial[i].DataSource = zzData.dt_serial[i];
                    zzData.tab_serial[i].Text = txt_tab[i];
                    zzData.tab_serial[i].Controls.Add(zzDLV.dlv_serial[i]);
                    tabControl.TabPages.Add(zzData.tab_serial[i]);
                }

                // Called after each DataSource is set, because dlv_Init stops at a list without
                // one.
                dlv_Init(zzDLV.dlv_serial);

                // 멤버인 GroupBox 출력 너비 복원.
                gbox.Size = gbox_size;

                // dlv_serial_all 을 1개의 dlv_sel으로 바인딩.
                tabControl_SelectedIndexChanged(null, null);
            }
            else
            {
                // Existing lists only need rebinding to the freshly built tables.
                for (int i = 0; i < tab_count; i++) zzDLV.dlv_serial[i].DataSource = zzData.dt_serial[i];
            }

            #endregion
        }


        // 200220 - 거래처 리스트가 있는 tab 페이지 클릭 시, 검색창으로 바로 포커스 이동
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also called directly with null arguments. SelectedIndex -1 means no tabs, which
            // leaves dlv_sel null.
            tab_idx = tabControl.SelectedIndex;
            dlv_sel = tab_idx == -1 ? null : zzDLV.dlv_serial[tab_idx];
            ztb_search.Focus();
        }

        /// <summary>
        /// Writes every t_items row to a sheet in the chosen workbook, replacing any existing sheet
        /// of that name. The header row is then relabelled and styled, and the file is saved.
        /// </summary>
        private void zbt_export_Click(object sender, EventArgs e)
        {
            string path = zEXCEL.Save_Dialog("기초품목", true);
            if (path == null) return;

            zMARIADB.command = "select pkey,pkey_name,name,standard,part_name,vender,purchase_name,unit,quantity,purchase,sales,safe_amount,storage_name,storage_position,storage_number,memo,txt from t_items;";
            zMARIADB.cmd_read();
            DataTable dt = zMARIADB.dt.Copy();



            zEXCEL.init(path);
            zEXCEL.sheet_delete("기초품목");
            zEXCEL.sheet_add("기초품목");
            OfficeOpenXml.ExcelWorksheet xl = zEXCEL.sheet_find("기초품목");

            xl.Cells.Style.Font.Name = "맑은 고딕";
            xl.Cells.Style.Font.Size = 10;
            xl.Cells.Style.VerticalAlignment = ExcelVerticalAlignment.Center;

            // Writes the column names in row 1 and the data from row 2 onward, in SELECT order, so
            // columns A to Q map to pkey through txt.
            xl.Cells["A1"].LoadFromDataTable(dt, true);

            int row = 2;
            foreach (DataRow dr in dt.Rows)
            {
                xl.Cells["I"+row.ToString()].Value = zX_TO_X.string_to_int32(dr["quantity"]);
                xl.Cells["J"+row.ToString()].Value = zX_TO_X.string_to_double(dr["purchase"]);
                xl.Cells["K"+row.ToString()].Value = zX_TO_X.string_to_double(dr["sales"]);
                xl.Cells["L"+row.ToString()].Value = zX_TO_X.string_to_int32(dr["safe_amount"]);
                row++;
            }



            // These labels overwrite the database column names that LoadFromDataTable put in row
            // 1.
            xl.Cells["A1"].Value = "품목코드";  xl.Column(1).Width = 10;
            xl.Cells["B1"].Value = "구분";
            xl.Cells["C1"].Value = "품목명";    xl.Column(3).Width = 40;
            xl.Cells["D1"].Value = "규격";      xl.Column(4).Width = 25;
            xl.Cells["E1"].Value = "파트명";    xl.Column(5).Width = 20;
            xl.Cells["F1"].Value = "제조사";    xl.Column(6).Width = 13;
            xl.Cells["G1"].Value = "구매처";    xl.Column(7).Width = 13;
            xl.Cells["H1"].Value = "단위";
            xl.Cells["I1"].Value = "수량";
            xl.Cells["J1"].Value = "매입가";
            xl.Cells["K1"].Value = "판매가";
            xl.Cells["L1"].Value = "안전수량";
            xl.Cells["M1"].Value = "창고(명칭)"; xl.Column(13).Width = 11;
            xl.Cells["N1"].Value = "창고(구역)"; xl.Column(14).Width = 11;
            xl.Cells["O1"].Value = "창고(위치)"; xl.Column(15).Width = 11;
            xl.Cells["P1"].Value = "메모";      xl.Column(16).Width = 30;
            xl.Cells["Q1"].Value = "특이사항";  xl.Column(17).Width = 100;
            
            xl.Cells["A1:Q1"].Style.Font.Color.SetColor(Color.MidnightBlue);
            xl.Cells["A1:Q1"].Style.Font.Bold = true;
            xl.Cells["A1:Q1"].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            xl.Cells["A1:Q1"].Style.Border.Top.Style = xl.Cells["A1:Q1"].Style.Border.Bottom.Style = xl.Cells["A1:Q1"].Style.Border.Left.Style = xl.Cells["A1:Q1"].Style.Border.Right.Style = ExcelBorderStyle.Thin;
            xl.Cells["A1:Q1"].Style.Border.Top.Color.SetColor(Color.Black); xl.Cells["A1:Q1"].Style.Border.Bottom.Color.SetColor(Color.Black); xl.Cells["A1:Q1"].Style.Border.Left.Color.SetColor(Color.Black); xl.Cells["A1:Q1"].Style.Border.Right.Color.SetColor(Color.Black);
            xl.Cells["A1:Q1"].Style.Fill.PatternType = ExcelFillStyle.Solid;
            xl.Cells["A1:Q1"].Style.Fill.BackgroundColor.SetColor(Color.WhiteSmoke);

            
            // 파일 저장
            if (zEXCEL.save()) zMSG.Information("저장!", zzGlobal.sys_time());
            else zMSG.Warning("실패!", zzGlobal.sys_time());
        }

        private void zbt_import_Click(object sender, EventArgs e)
        {
            string path = zEXCEL.Open_Dialog();
            if (path == null) return;

            // Customers and the item key list are refreshed before the modal import dialog opens.
            zzDB.Load_Customers();
            zzDB.Load_Pkey_List("items");

            frm_items_excel frm = new frm_items_excel();
            frm.path = path;
            frm.ShowDialog();

            // The dialog has closed at this point, so the reload and rebuild show whatever it
            // imported.
            zzDB.Load_Items();
            tabControl_Data();
            zDLV.dlv_Selected_Clear(dlv_sel);

            return;
        }

        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Modifier bits are stripped so each case compares the bare key, while Ctrl is still
            // tested on keyData. For example, Ctrl+F arrives as F|Control and is matched as F.
            Keys key = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);

            // Before the tabs exist, every key is swallowed.
            if (dlv_sel == null) return true;

            switch (key)
            {
                #region ESC

                case Keys.F5: // 200227 - 레이블 목록 갱신!!!!
                    // F5 reloads from the database and rebuilds the summary tab.
                    zzDB.Load_Serial();
                    tabControl_Data();
                    break;
                case Keys.Return:
                    // 200227 - 상단 거래처 Text 상자에서 Enter 누를 경우 항상 List 첫 번째 Row 가 선택이 되게 변경.
                    if (ztb_search.Focused)
                    {
                        // Return in the search box selects the first row if none is selected, then
                        // moves focus to the list.
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    else if (listbox_items_pkey.Focused) Listbox_MouseDown(listbox_items_pkey, null);
                    break;


                // 200125 - '신규', 'Insert' 버튼 단축키 추가.
                case Keys.Insert:
                    // Insert starts New only in Normal mode.
                    if (now_mode == zENUM.MODE.Normal) zbt_new_Click(bt_new, null);
                    break;

                case Keys.Delete:
                    // Delete removes serials only when fdl1 has focus, so Delete keeps editing
                    // text elsewhere.
                    if (fdl1.Focused) bt_del_Click(bt_del, null);
                    break;



                // Escape moves from the summary list back to the search box, or closes the
                // suggestion list.
                case Keys.Escape:
                    if (dlv_sel.Focused) ztb_search.Focus();
                    else if (ztb_items_pkey.Focused || listbox_items_pkey.Focused) { listbox_items_pkey.Focus(); listbox_items_pkey.Visible = false; }
                    break;
                #endregion

                #region ↑

                case Keys.Up:
                    // Up on the first row returns to the search box; the key still reaches the
                    // base handler.
                    if (dlv_sel.Focused && dlv_sel.SelectedIndex == 0) ztb_search.Focus();
                    
                    break;
                #endregion

                #region ↓
                case Keys.Down:
                    if (ztb_search.Focused)
                    {
                        if (zDLV.dlv_Selected_Indexes(dlv_sel) == null) zDLV.dlv_Select(dlv_sel, 0);
                        dlv_sel.Focus();
                    }
                    // 200414 - ztb_items_pkey에서 listbox 바로 출력할 수 있게 수정.
                    else if (ztb_items_pkey.Focused)
                    {
                        if (!listbox_items_pkey.Visible) 
                        {
                            // EventArgs.Empty is non-null, so the suggestions are filtered by the
                            // typed text rather than listing all items.
                            ztb_TextChanged(ztb_items_pkey, EventArgs.Empty);
                        }
                        else if (listbox_items_pkey.Items.Count != 0)
                        {
                            listbox_items_pkey.Focus();
                            // Focus moves into the open list with its first entry selected, so
                            // Return can pick it.
                            listbox_items_pkey.SelectedIndex = 0;
                        }
                    }
                    break;
                #endregion
                

                #region P (인쇄시 바코드 발행)
                case Keys.P:
                    // Ctrl+P is consumed with no further action.
                    if ((keyData & Keys.Control) == Keys.Control)
                    {
                        return true;
                    }
                    break;
                #endregion

                #region F (검색 window)
                case Keys.F:
                    if ((keyData & Keys.Control) == Keys.Control)
                    {
                        ztb_search.Focus();
                        return true;
                    }
                    break;
                #endregion

                #region S (공 키값 - 기본 F5 로 명령을 보낸다) , 저장
                case Keys.S:
                    if ((keyData & Keys.Control) == Keys.Control)
                    {

                        return true;
                    }
                    break;
                #endregion

                #region W (탭 닫기)
                case Keys.W:
                    if ((keyData & Keys.Control) == Keys.Control)
                    {
                        // Ctrl+W closes the tab through the same handler as the close button.
                        zbt_close_Click(bt_close, null);
                        return true;
                    }
                    break;
                    #endregion
            }
            // Keys not consumed above go to normal form processing.
            return base.ProcessCmdKey(ref msg1, keyData);
        }
    }
}
