/*
 * Dialog for item categories in t_items_pkey: it adds, renames and deletes them. The list shows
 * zzData.dt_items_pkey_dlv, a copy of zzData.dt_items_pkey that load() rebuilds from the database
 * after every change. Renaming also rewrites t_items.pkey_name inside one MariaDB transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Lib;

using BrightIdeasSoftware;

namespace ralroLin
{
    /// <summary>
    /// [품목관리]-[구분관리]: 품목 구분(t_items_pkey) 추가, 이름 바꾸기, 삭제. 이름을 바꾸면 그 구분의 품목도 따라가고,
    /// 삭제한 구분의 품목은 '기타' 탭에 남는다.
    /// </summary>
    public partial class frm_sub_pkey : Form
    {
        public frm_sub_pkey()
        {
            InitializeComponent();
        }

        private void frm_Shown(object sender, EventArgs e)
        {
            // Data is bound first; the columns are set up on the bound list afterwards.
            load();
            zDLV.dlv_Init(fdl1);

            // t_items_pkey: '', '', pkey, idx, name
            zDLV.col_Init(fdl1, 0, "", 0);
            zDLV.col_Init(fdl1, 1, "", 40);
            zDLV.col_Init(fdl1, 2, false);
            zDLV.col_Init(fdl1, 3, false);
            zDLV.col_Init(fdl1, 4, "구분", 300);
            fdl1.FormatCell += new EventHandler<FormatCellEventArgs>(zDLV.dlv_FormatCell);
            fdl1.SelectionChanged += new EventHandler(fdl1_SelectionChanged);
            fdl1.RebuildColumns();
            zDLV.dlv_Selected_Clear(fdl1);
        }

        void load()
        {
            zzDB.Load_Pkey_List("items");
            // The list binds to a copy, so its table is separate from the shared dt_items_pkey.
            zzData.dt_items_pkey_dlv = zzData.dt_items_pkey.Copy();
            fdl1.DataSource = zzData.dt_items_pkey_dlv;
        }

        private void fdl1_SelectionChanged(object sender, EventArgs e)
        {
            DataTable dt = zDLV.dlv_Selected(fdl1);
            // Copies the first selected row's name into the edit box.
            if (dt != null) ztb_name.T = dt.Rows[0]["name"].ToString();
        }

        // 같은 이름의 구분이 있으면 경고
        bool name_check(string name)
        {
            // Empty names are refused. Names are compared exactly against every loaded row,
            // including the selected one, so renaming to the same name is also refused.
            if (name.Length == 0)
            {
                ztb_name._Error = true;
                zMSG.Warning("구분명을 입력하세요!", zzGlobal.sys_time());
                return false;
            }
            foreach (DataRow dr in zzData.dt_items_pkey_dlv.Rows)
            {
                if (dr["name"].ToString() != name) continue;
                ztb_name._Error = true;
                zMSG.Warning(string.Format("'{0}' 구분이 이미 있습니다!", name), zzGlobal.sys_time());
                return false;
            }
            return true;
        }

        private void zbt_add_Click(object sender, EventArgs e)
        {
            bt_add.Focus();

            string name = ztb_name.T;
            if (!name_check(name)) return;

            int idx = 0;
            // The new idx is one above the largest loaded idx. Loaded idx values 1, 2 and 5 give
            // 6, and an empty list gives 1.
            foreach (DataRow dr in zzData.dt_items_pkey_dlv.Rows) idx = Math.Max(idx, zX_TO_X.string_to_int32(dr["idx"]));
            zzDB.Cmd("INSERT INTO t_items_pkey (idx, name) VALUES (@0, @1);", idx + 1, name);

            load();
            // Selects the last row of the reloaded list.
            zDLV.dlv_Select(fdl1, zDLV.dlv_RowsCount(fdl1) - 1);
        }

        private void zbt_modify_Click(object sender, EventArgs e)
        {
            bt_modify.Focus();

            DataTable dt = zDLV.dlv_Selected(fdl1);
            if (dt == null) return;

            string name = ztb_name.T;
            if (!name_check(name)) return;

            zMARIADB.transaction();
            // The old name is read from the selected row, which still holds the pre-update value.
            // Items whose pkey_name equals the old name are renamed in the same transaction.
            zzDB.Cmd("UPDATE t_items_pkey SET name=@1 WHERE pkey=@0;", dt.Rows[0]["pkey"], name);
            zzDB.Cmd("UPDATE t_items SET pkey_name=@1 WHERE pkey_name=@0;", dt.Rows[0]["name"], name);
            zMARIADB.commit();

            // The row index is taken before the reload and selected again after it.
            int row = zDLV.dlv_Selected_Index(fdl1);
            load();
            zDLV.dlv_Select(fdl1, row);
        }

        private void zbt_delete_Click(object sender, EventArgs e)
        {
            DataTable dt = zDLV.dlv_Selected(fdl1);
            if (dt == null) return;

            if (!zMSG.Warning_YesNo(string.Format("'{0}' 삭제하시겠습니까?", dt.Rows[0]["name"]), zzGlobal.sys_time())) return;

            // Only the category row is deleted; t_items is not touched here.
            zzDB.Cmd("DELETE FROM t_items_pkey WHERE pkey=@0;", dt.Rows[0]["pkey"]);

            load();
            ztb_name.Clear();
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
