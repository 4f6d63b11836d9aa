/*
 * Edits the one company record kept under pkey '0' in the local database and copies it to a remote
 * server. On Shown it binds the group list and, unless first_join is set, fills every field from
 * zzGlobal.dr_my_company, the two image thumbnails and the company code from z_config. Saving
 * checks the required fields in screen order, updates the local t_my_company row and, when
 * Lib.zMARIADB_BELTETEC.open() succeeds, deletes and reinserts the remote t_company row and
 * appends a t_my_company_log row. The images are then rewritten through img_update, which needs
 * the full-size buffers that thumbnail_load leaves null and img_load fills when an image is
 * viewed. ProcessCmdKey moves focus down the fields on Return and maps Ctrl+S and Ctrl+W to save
 * and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ralroLin
{
    /// <summary>
    /// Dialog for the single company row with pkey '0'. A save writes the local table and, when the
    /// remote server is reachable, replaces that company's remote row and adds a log row.
    /// </summary>
    public class frm_my_company : Form
    {
        /// <summary>
        /// Suggestion list for the company-type box. It is built here, not in InitializeComponent,
        /// so init_controls sets its font, hides it and adds it to the form. Its MouseDown and
        /// LostFocus handlers both end by hiding it again.
        /// </summary>
        System.Windows.Forms.ListBox listbox_company_type = new System.Windows.Forms.ListBox();

        /// <summary>
        /// Set before the form is shown. When true, no saved data is loaded, the title and button
        /// text change, and saving requires the remote server.
        /// </summary>
        public bool first_join = false;
        /// <summary>
        /// Image buffers: thumbnail1 and img1 hold the logo, thumbnail2 and img2 the stamp. A null
        /// img means the full-size bytes have not been fetched yet. img_load and img_update read
        /// them from the database on demand.
        /// </summary>
        byte[] thumbnail1 = null;
        byte[] thumbnail2 = null;
        byte[] img1 = null;
        byte[] img2 = null;
        /// <summary>
        /// Registration number as loaded, so the remote row can still be found under its old number
        /// after the user edits it.
        /// </summary>
        string org_registration = "";
        private GroupBox groupBox5;
        private Lib.zBTN zBTN2;
        private Lib.zTEXTBOX ztb_fax;
        private Lib.zTEXTBOX ztb_address;
        private Lib.zTEXTBOX ztb_type;
        private Lib.zTEXTBOX ztb_item;
        private Lib.zTEXTBOX ztb_email;
        private Lib.zBTN zBTN9;
        private Lib.zTEXTBOX ztb_name;
        private Lib.zBTN zBTN8;
        private Lib.zTEXTBOX ztb_tel;
        private Lib.zBTN zBTN7;
        private Lib.zTEXTBOX ztb_resident;
        private Lib.zBTN zBTN6;
        private Lib.zPANEL zPANEL1;
        private RadioButton rb_personal;
        private RadioButton rb_corporation;
        private Lib.zBTN zBTN5;
        private Lib.zBTN zBTN3;
        private Lib.zBTN zBTN4;
        private Lib.zBTN zBTN1;
        private Lib.zTEXTBOX ztb_registration;
        private Button bt_close;
        private Button bt_ok;
        private GroupBox groupBox1;
        private Cyotek.Windows.Forms.ImageBox imgbox2;
        private Cyotek.Windows.Forms.ImageBox imgbox1;
        private Button zbt_img2_delete;
        private Button zbt_img1_delete;
        private Button zbt_img2_load;
        private Button zbt_img1_load;
        private Lib.zBTN zBTN10;
        private Label label3;
        private Label label2;
        private Label label4;
        private Lib.zBTN zBTN11;
        private Lib.zTEXTBOX ztb_serial;
        private Lib.zTEXTBOX ztb_company_type;
        private ComboBox cb_company_type_group;
        private ComboBox cb_company_type;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters: init_controls copies the size and location of cb_company_type, and
        /// those values exist only after InitializeComponent has run.
        /// </summary>
        public frm_my_company()
        {
            InitializeComponent();
            init_controls();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Wires the handlers that the designer code does not: the shared zzEvent focus pair on
        /// both radio buttons and the events of the suggestion list. It is called once, from the
        /// constructor. A second call would add every handler again, because += does not replace an
        /// existing subscription.
        /// </summary>
        public void init_controls()
        {
            // The free-text type box takes the combo's place. Only one of the two is visible,
            // depending on whether the '기타' group is selected.
            ztb_company_type.Size = cb_company_type.Size;
            ztb_company_type.Location = cb_company_type.Location;

            rb_personal.GotFocus += new EventHandler(zzEvent.rb_GotFocus);
            rb_personal.LostFocus += new EventHandler(zzEvent.rb_LostFocus);
            rb_corporation.GotFocus += new EventHandler(zzEvent.rb_GotFocus);
            rb_corporation.LostFocus += new EventHandler(zzEvent.rb_LostFocus);

            listbox_company_type.Font = zzGlobal.listbox_font;
            listbox_company_type.Visible = false;
            listbox_company_type.MouseDown += new MouseEventHandler(Listbox_MouseDown);
            listbox_company_type.LostFocus += new EventHandler(Listbox_LostFocus);
            // Added to the form itself, which is why ztb_TextChanged offsets its position by the
            // location of groupBox5.
            this.Controls.Add(listbox_company_type);
        }

        /// <summary>
        /// Runs on Shown, not in the constructor, so a first_join value the caller sets after
        /// construction and before showing the form is already in effect here.
        /// </summary>
        private void frm_company_Shown(object sender, EventArgs e)
        {
            // The group list has to be bound before the saved group is set below, because a
            // DropDownList combo only takes text that matches one of its items.
            zzDB.Load_Compnay_Group();
            // DisplayMember is set before DataSource, so the items show their name column as soon
            // as the source is bound.
            cb_company_type_group.DisplayMember = "name";
            cb_company_type_group.DataSource = zzData.dt_company_group;

            // On first join every field keeps its designer default: empty text boxes, rb_personal
            // checked, no images and an empty company code. The group combo shows whatever the
            // binding selects.
            if (first_join)
            {
                this.Text = "회원가입 - 내 회사정보";
                bt_ok.Text = "등록";
            }
            else
            {
                // Every line below reads zzGlobal.dr_my_company by column name right after this
                // call.
                zzDB.Load_My_Company();

                // Selecting the group runs cb_company_type_group_SelectedIndexChanged, either here
                // or when the data source was bound. That handler binds the type list the next
                // lines pick from.
                cb_company_type_group.Text = zzGlobal.dr_my_company["company_group"].ToString();
                if (cb_company_type_group.Text != "기타")
                {
                    cb_company_type.Visible = true;
                    ztb_company_type.Visible = false;

                    // The combo is a DropDownList, so this takes effect only when the stored type
                    // is one of the items bound for the stored group.
                    cb_company_type.Text = zzGlobal.dr_my_company["company_type"].ToString();
                }
                else
                {
                    cb_company_type.Visible = false;
                    ztb_company_type.Visible = true;

                    // In the '기타' case the saved text comes from company_etc, the column the save
                    // fills in place of company_type.
                    ztb_company_type.T = zzGlobal.dr_my_company["company_etc"].ToString();
                }
                ztb_name.T = zzGlobal.dr_my_company["name"].ToString();
                ztb_registration.T = zzGlobal.dr_my_company["registration"].ToString();
                ztb_resident.T = zzGlobal.dr_my_company["resident"].ToString();
                // business_type false selects personal and true selects corporation. The save
                // writes !rb_personal.Checked.
                if (!Lib.zX_TO_X.string_to_bool(zzGlobal.dr_my_company["business_type"])) rb_personal.Checked = true;
                else rb_corporation.Checked = true;

                ztb_type.T = zzGlobal.dr_my_company["type"].ToString();
                ztb_item.T = zzGlobal.dr_my_company["item"].ToString();
                ztb_address.T = zzGlobal.dr_my_company["address"].ToString();
                ztb_tel.T = zzGlobal.dr_my_company["tel"].ToString();
                ztb_fax.T = zzGlobal.dr_my_company["fax"].ToString();
                ztb_email.T = zzGlobal.dr_my_company["email"].ToString();

                // Uses the same table prefix and key that zbt_ok_Click later passes to img_update,
                // so both read and write the t_my_company_files rows for pkey '0'.
                thumbnail_load("my_company", "0");
                // Set only in edit mode. On first join it stays empty.
                org_registration = zzGlobal.dr_my_company["registration"].ToString();

                // The company code lives in z_config row '0', column v1, and is written back there
                // on save. Expects that row to exist.
                Lib.zMARIADB.command = "SELECT v1 FROM z_config WHERE pkey='0';";
                Lib.zMARIADB.cmd_read();
                ztb_serial.T = Lib.zMARIADB.dt.Rows[0]["v1"].ToString();

            }
        }

        /// <summary>
        /// The steps run in this order: validate, require the remote server on first join, update
        /// the local row, read join_ok, replace the remote rows when the server is reachable, save
        /// the images, store the company code, then report and close. A failed check returns before
        /// anything is written.
        /// </summary>
        private void zbt_ok_Click(object sender, EventArgs e)
        {
            // Moves focus off whichever field is being edited, so its focus-loss handling runs
            // before T and Tdb are read below.
            bt_ok.Focus();

            // Checks run in screen order and stop at the first empty field, which is marked and
            // focused. Address and fax may be empty. The type text is required only while the
            // free-text box is shown.
            if (ztb_company_type.Visible && ztb_company_type.T.Length == 0)
            {
                ztb_company_type._Error = true;
                Lib.zMSG.Warning("업종군을 입력하세요!", zzGlobal.sys_time());
                ztb_company_type.Focus();
                return;
            }

            if (ztb_name.T.Length == 0)
            {
                ztb_name._Error = true;
                Lib.zMSG.Warning("사업자명을 입렵하세요!", zzGlobal.sys_time());
                ztb_name.Focus();
                return;
            }

            if (ztb_registration.T.Length == 0)
            {
                ztb_registration._Error = true;
                Lib.zMSG.Warning("사업자번호를 입력하세요!", zzGlobal.sys_time());
                ztb_registration.Focus();
                return;
            }

            if (ztb_resident.T.Length == 0)
            {
                ztb_resident._Error = true;
                Lib.zMSG.Warning("대표자명을 입력하세요!", zzGlobal.sys_time());
                ztb_resident.Focus();
                return;
            }

            if (ztb_type.T.Length == 0)
            {
                ztb_type._Error = true;
                Lib.zMSG.Warning("업태를 입력하세요!", zzGlobal.sys_time());
                ztb_type.Focus();
                return;
            }

            if (ztb_item.T.Length == 0)
            {
                ztb_item._Error = true;
                Lib.zMSG.Warning("종목을 입력하세요!", zzGlobal.sys_time());
                ztb_item.Focus();
                return;
            }

            if (ztb_tel.T.Length == 0)
            {
                ztb_tel._Error = true;
                Lib.zMSG.Warning("전화번호를 입력하세요!", zzGlobal.sys_time());
                ztb_tel.Focus();
                return;
            }

            if (ztb_email.T.Length == 0)
            {
                ztb_email._Error = true;
                Lib.zMSG.Warning("이메일을 입력하세요!", zzGlobal.sys_time());
                ztb_email.Focus();
                return;
            }

            // Tdb is the form every other field is written in. The company code is refused when
            // that form differs from what was typed, so the stored code matches the visible one.
            if (ztb_serial.T != ztb_serial.Tdb)
            {
                ztb_serial._Error = true;
                Lib.zMSG.Warning("업체코드 값이 잘못되었습니다.", zzGlobal.sys_time());
                ztb_serial.Focus();
                return;
            }

            // On first join nothing is written unless the remote server is reachable. On later
            // edits the local save goes ahead, and the remote block below is skipped when offline.
            if (first_join)
            {
                // Init_DB runs only on first join, before the open attempt. On edits the remote
                // open further down is tried without it.
                zzDB.Init_DB();
                // The local update has not run yet, so returning here leaves both databases
                // unchanged. When this open succeeds, open() is called again further down before
                // the remote statements run.
                if (!Lib.zMARIADB_BELTETEC.open())
                {
                    Lib.zMSG.Error("오프라인 상태입니다.\n인터넷을 연결한 후 다시 시도해주세요.", zzGlobal.sys_time());
                    return;
                }
            }

            // This is only an UPDATE. If t_my_company has no pkey '0' row, nothing changes and the
            // method carries on to the remote and image steps.
            Lib.zMARIADB.command = "update t_my_company set ";
            // The combo texts go through MySqlHelper.EscapeString. The text-box values are taken
            // from Tdb.
            Lib.zMARIADB.command += string.Format("company_group='{0}',", MySqlHelper.EscapeString(cb_company_type_group.Text));
            // company_type and company_etc are exclusive. The one not in use is blanked, depending
            // on which of the two controls is visible.
            if (!ztb_company_type.Visible)
            {
                Lib.zMARIADB.command += string.Format("company_type='{0}',", MySqlHelper.EscapeString(cb_company_type.Text));
                Lib.zMARIADB.command += string.Format("company_etc='{0}',", "");
            }
            else
            {
                Lib.zMARIADB.command += string.Format("company_type='{0}',", "");
                Lib.zMARIADB.command += string.Format("company_etc='{0}',", ztb_company_type.Tdb);
            }
            Lib.zMARIADB.command += string.Format("name='{0}',", ztb_name.Tdb);
            Lib.zMARIADB.command += string.Format("registration='{0}',", ztb_registration.Tdb);
            Lib.zMARIADB.command += string.Format("resident='{0}',", ztb_resident.Tdb);
            // string.Format writes a bool as "True" or "False", and that text is what
            // string_to_bool reads back when the form is shown. True means corporation.
            Lib.zMARIADB.command += string.Format("business_type='{0}',", !rb_personal.Checked );
            Lib.zMARIADB.command += string.Format("type='{0}',", ztb_type.Tdb);
            Lib.zMARIADB.command += string.Format("item='{0}',", ztb_item.Tdb);
            Lib.zMARIADB.command += string.Format("address='{0}',", ztb_address.Tdb);
            Lib.zMARIADB.command += string.Format("tel='{0}',", ztb_tel.Tdb);
            Lib.zMARIADB.command += string.Format("fax='{0}',", ztb_fax.Tdb);
            // email is the last assignment and has no trailing comma before the WHERE clause. A
            // column added after it has to take over that position and the comma has to move.
            Lib.zMARIADB.command += string.Format("email='{0}'", ztb_email.Tdb);
            Lib.zMARIADB.command += string.Format(" where pkey='0';");
            Lib.zMARIADB.cmd();

            // Read from the local table. Any non-empty value stamps the last column of the remote
            // row with the save time.
            string join_ok = "";
            bool is_first_joined = false;
            Lib.zMARIADB.command = "select join_ok from t_my_company;";
            Lib.zMARIADB.cmd_read();
            // The length check means an empty table leaves join_ok empty. The query has no WHERE
            // clause, so when there are several rows the first one decides.
            if ( Lib.zMARIADB.dr.Length != 0 ) join_ok = Lib.zMARIADB.dr[0]["join_ok"].ToString();

            // On edits this is the only remote attempt. If it fails, the remote rows keep their
            // old contents and only the local data and images are saved.
            if (Lib.zMARIADB_BELTETEC.open())
            {
                // The remote row is deleted by registration number and then inserted again, so
                // each save replaces it. On edits the number loaded at show time is used, so a
                // changed number does not leave the old row behind. On first join no number was
                // loaded, so the new one is used.
                if (first_join) Lib.zMARIADB_BELTETEC.command = string.Format("DELETE from t_company WHERE registration='{0}';", ztb_registration.Tdb);
                else Lib.zMARIADB_BELTETEC.command = string.Format("DELETE from t_company WHERE registration='{0}';", MySqlHelper.EscapeString(org_registration));
                Lib.zMARIADB_BELTETEC.cmd();

                Lib.zMARIADB_BELTETEC.command = "SELECT * FROM t_etc WHERE pkey='0';";
                Lib.zMARIADB_BELTETEC.cmd_read();
                // A value of "1" in remote t_etc row '0' also stamps that column, even when
                // join_ok is empty. Expects that row to exist.
                is_first_joined = (Lib.zMARIADB_BELTETEC.dr[0]["value"].ToString() == "1") ? true : false;

                // There is no column list, so the values must follow the column order of t_company
                // exactly.
                Lib.zMARIADB_BELTETEC.command = "INSERT INTO t_company VALUES(";
                // 14-digit local time, year first, so these strings sort by time.
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", DateTime.Now.ToString("yyyyMMddHHmmss"));
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", MySqlHelper.EscapeString(cb_company_type_group.Text));
                // Uses the same visibility test as the local update, so the remote type columns
                // match the local ones.
                if (!ztb_company_type.Visible)
                {
                    Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", MySqlHelper.EscapeString(cb_company_type.Text));
                    Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", "");
                }
                else
                {
                    Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", "");
                    Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_company_type.Tdb);
                }

                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_name.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_registration.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_resident.Tdb);
                // Written as the text True or False, like business_type in the local row.
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", !rb_personal.Checked);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_type.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_item.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_address.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_tel.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_fax.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_email.Tdb);
                // Sets the last column to the current time when t_etc holds "1" or join_ok is
                // non-empty, and to an empty string otherwise. For example, join_ok empty and a
                // t_etc value of "0" give ''. DateTime.Now is read again here, so this value can
                // be a second later than the first column.
                if (is_first_joined) Lib.zMARIADB_BELTETEC.command += string.Format("'{0}');", DateTime.Now.ToString("yyyyMMddHHmmss"));
                else if (join_ok != "") Lib.zMARIADB_BELTETEC.command += string.Format("'{0}');", DateTime.Now.ToString("yyyyMMddHHmmss"));
                else Lib.zMARIADB_BELTETEC.command += string.Format("'{0}');", "");
                Lib.zMARIADB_BELTETEC.cmd();

                // Also positional. The three blanks fill the slots where the t_company insert puts
                // the group, type and other-type values.
                Lib.zMARIADB_BELTETEC.command = "INSERT INTO t_my_company_log VALUES(";
                // Nothing is ever deleted from the log, so each save made while the server is
                // reachable adds one row, and on edits rows with the old and new registration
                // numbers both remain.
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", DateTime.Now.ToString("yyyyMMddHHmmss"));
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", "");
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", "");
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", "");
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_name.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_registration.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_resident.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", !rb_personal.Checked);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_type.Tdb );
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_item.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_address.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_tel.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}',", ztb_fax.Tdb);
                Lib.zMARIADB_BELTETEC.command += string.Format("'{0}');", ztb_email.Tdb);
                Lib.zMARIADB_BELTETEC.cmd();
            }

            // Images are stored only in the local database. The remote rows get the text fields
            // only.
            img_update("my_company", "0");

            Lib.zMARIADB.command = string.Format("UPDATE z_config SET v1='{0}' WHERE pkey='0';", ztb_serial.Tdb);
            Lib.zMARIADB.cmd();

            if (first_join)
            {
                Lib.zMSG.Information("등록이 완료되었습니다.", zzGlobal.sys_time());
            }
            else
            {
                Lib.zMSG.Information("저장!", zzGlobal.sys_time());
                // Reloads the shared company row so other screens see the edit. After first join
                // it is not reloaded here.
                zzDB.Load_My_Company();
            }

            // Reached only when every check passed. The validation branches return earlier and
            // keep the dialog open for correction.
            Close();
        }

        private void zbt_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void zbt_config_company_type_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Passes null event args on purpose: ztb_TextChanged treats a null e as a request for the
        /// full list.
        /// </summary>
        private void ztb_Enter(object sender, System.EventArgs e)
        {
            ztb_TextChanged(sender, null);
        }

        private void ztb_LostFocus(object sender, System.EventArgs e)
        {
            ztb_Text_Find(sender);
        }

        /// <summary>
        /// Places the suggestion list directly under the focused box, as wide as the box and
        /// zzGlobal.listbox_height tall, and fills it from a search on the name column.
        /// </summary>
        private void ztb_TextChanged(object sender, System.EventArgs e)
        {
            Lib.zTEXTBOX t = sender as Lib.zTEXTBOX;
            ListBox list = null;
            DataTable dt = null;

            System.Drawing.Point Location = new Point();
            System.Drawing.Size Size = new Size();

            // Only the focused, enabled box gets a list.
            if ( !t.Enabled || !t.Focused ) return;
            // Example: with groupBox5 at (7,5) and a 26-pixel-high box at (134,55), X = 7 + 134 =
            // 141 and Y = 5 + 55 + 26 = 86, so the list starts just below the box.
            Location.X = groupBox5.Location.X + t.Location.X;
            Location.Y = groupBox5.Location.Y + t.Location.Y + t.Size.Height;

            Size.Width = t.Width;
            Size.Height = zzGlobal.listbox_height;

            list.Location = Location;
            list.Size = Size;
            list.ScrollAlwaysVisible = true;

            list.Items.Clear();
            // A null e searches with an empty string. A real text change searches with the current
            // text of the box.
            if (e == null) {
                list.Items.AddRange( Lib.zTEXTSEARCH.find_list(dt, "name", "").ToArray());
            }
            else {
                list.Items.AddRange( Lib.zTEXTSEARCH.find_list(dt, "name", t.Text).ToArray());
            }

            list.BringToFront();
            // The list is hidden when nothing matches, or when the single match equals the typed
            // text.
            if (list.Items.Count == 0 || ( list.Items.Count == 1 && list.Items[0].ToString() == t.Text ))
            {
                list.Visible = false;
                return;
            }

            // When e is null the list is shown in every case. On a text change it is shown only if
            // the box still has focus.
            if (e == null) { 
                list.Visible = true;
            }
            else if( t.Focused ){ 
                list.Visible = true;
            }
        }

        public void ztb_Text_Find(object sender)
        {
            
        }

        /// <summary>
        /// ProcessCmdKey also calls this with null args when Return is pressed on the list, so it
        /// must not read e.
        /// </summary>
        private void Listbox_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox list = sender as ListBox;

            if (sender == listbox_company_type)
            {
                // Clicks that do not land on an item are ignored.
                if (list.Items.Count == 0 || list.SelectedIndex == -1) return;
                // Moves focus to the name box, the field after the company type, before hiding the
                // list.
                ztb_name.Focus();
                list.Visible = false;
            }
        }

        private void Listbox_LostFocus(object sender, EventArgs e)
        {
            if (sender == listbox_company_type) listbox_company_type.Visible = false;
        }

        /// <summary>
        /// Clicking an image box shows the full-size image. An empty box opens the file picker
        /// instead.
        /// </summary>
        private void zbt_img_Click(object sender, EventArgs e)
        {
            // idx 0 is the logo in imgbox1 and idx 1 the stamp in imgbox2. The same numbers are
            // used in the idx column of the image rows.
            int idx = 0;
            if (sender == imgbox1) idx = 0;
            if (sender == imgbox2) idx = 1;

            frmImgBox f = new frmImgBox();
            // img_load may query the database for the full-size bytes and keeps them in img1 or
            // img2, so a second view of the same image does not query again.
            f.img = img_load("my_company", "0", idx);
            if (f.img != null)
            {
                if (idx == 0) f.Text = "CI";
                if (idx == 1)
                {
                    f.Text = "Stamp";
                    f.png = true;
                }

                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog(this);
            }
            else
            {
                // Passing the load button as the sender lets zbt_img_load_Click choose the right
                // slot. The null event args are not read there.
                if (idx == 0) zbt_img_load_Click(zbt_img1_load, null);
                if (idx == 1) zbt_img_load_Click(zbt_img2_load, null);
            }

        }

        private void zbt_img_load_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();


            openFileDialog1.Title = "Select Image File.";
            openFileDialog1.Filter = Lib.zIMAGE.image_filter_kor;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The stream is closed only after both resizes, because a Bitmap built from a
                // stream needs the stream open while it is used.
                System.IO.Stream stream = openFileDialog1.OpenFile();
                // A file that GDI+ cannot read makes this constructor throw before either buffer
                // is changed.
                Bitmap bitmap = new Bitmap(stream);


                if (sender == zbt_img1_load)
                {
                    // Logo: a 670x300 thumbnail plus a full-size copy at zzGlobal.size_image. Both
                    // buffers are replaced, so img_update will not fetch the old image from the
                    // database.
                    thumbnail1 = Lib.zIMAGE.resize_byte(bitmap, new Size(670, 300), true, true);
                    // The full size comes from zzGlobal.size_image. img_update later writes
                    // logo.png from these full-size bytes, not from the thumbnail.
                    img1 = Lib.zIMAGE.resize_byte(bitmap, zzGlobal.size_image, true, true);
                    imgbox1.Image = Lib.zIMAGE.byte_to_bitmap(thumbnail1);
                }
                if (sender == zbt_img2_load)
                {
                    // Stamp: a thumbnail at zzGlobal.size_thumbnail and a full-size copy at
                    // 150x150.
                    thumbnail2 = Lib.zIMAGE.resize_byte(bitmap, zzGlobal.size_thumbnail, true, true, true);
                    img2 = Lib.zIMAGE.resize_byte(bitmap, new Size(150, 150), true, true, true);
                    imgbox2.Image = Lib.zIMAGE.byte_to_bitmap(thumbnail2);
                }
                stream.Close();
            }
        }

        /// <summary>
        /// Both buffers of the slot keep their bytes after a delete. A later load overwrites them,
        /// and until then the empty box is what marks the slot as having no image.
        /// </summary>
        private void zbt_img_delete_Click(object sender, EventArgs e)
        {
            // Only the box is cleared. img_update treats an empty box as no image and drops its
            // stored row.
            if (sender == zbt_img1_delete) imgbox1.Image = null;
            if (sender == zbt_img2_delete) imgbox2.Image = null;
        }

        /// <summary>
        /// Every image row for the key is deleted and reinserted on each save. An image that is
        /// still shown but whose full-size bytes were never fetched must be read before that
        /// delete, or its new row would carry no image bytes.
        /// </summary>
        public void img_update(string table_name, string pkey)
        {
            // Example: the form opened with a saved logo that was never viewed, so imgbox1 shows
            // the thumbnail and img1 is null. This reads the image column before the DELETE below
            // removes the row.
            if (imgbox1.Image != null && img1 == null)
            {
                Lib.zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 0);
                img1 = Lib.zMARIADB.cmd_read_byte();
            }
            if (imgbox2.Image != null && img2 == null)
            {
                Lib.zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, 1);
                img2 = Lib.zMARIADB.cmd_read_byte();
            }

            // Must stay after the two reads above.
            Lib.zMARIADB.command = string.Format("DELETE from t_{0}_files WHERE pkey='{1}';", table_name, pkey);
            Lib.zMARIADB.cmd();

            if (imgbox1.Image != null)
            {
                // The columns are filled by position: pkey, idx, and then the @thumbnail and @img
                // values taken from the two buffers passed to cmd_byte_image.
                Lib.zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, 0, "@thumbnail", "@img");
                Lib.zMARIADB.cmd_byte_image(ref thumbnail1, ref img1);
            }
            if (imgbox2.Image != null)
            {
                Lib.zMARIADB.command = string.Format("insert into t_{0}_files values ('{1}','{2}',{3},{4});", table_name, pkey, 1, "@thumbnail", "@img");
                Lib.zMARIADB.cmd_byte_image(ref thumbnail2, ref img2);
            }

            // Sets the global flags and writes the export files from the full-size bytes. The logo
            // is written at 673x300, and the stamp at 150x150 after SetImgOpacity(50). Paths are
            // relative to the working directory. A removed image only clears its flag; no file is
            // deleted here.
            if (imgbox1.Image == null) zzGlobal.img_logo = false;
            else
            {
                zzGlobal.img_logo = true;
                Bitmap bmp = Lib.zIMAGE.byte_to_bitmap(img1);
                Lib.zIMAGE.save(bmp, new Size(673, 300), true, true, "./IMG/logo.png");
            }
            if (imgbox2.Image == null) zzGlobal.img_stamp = false;
            else
            {
                zzGlobal.img_stamp = true;
                Bitmap bmp = Lib.zIMAGE.byte_to_bitmap(img2);
                Lib.zIMAGE.save(Lib.zIMAGE.SetImgOpacity(bmp, 50), new Size(150, 150), true, true, true, "./IMG/stamp.png");
            }
            return;
        }

        /// <summary>
        /// Only thumbnails are read when the form opens. Full-size images are fetched when viewed
        /// or saved.
        /// </summary>
        public void thumbnail_load(string table_name, string pkey)
        {
            // The idx values are passed here as the strings "0" and "1" and as ints elsewhere.
            // Both format to the same text in the query.
            Lib.zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "0");
            thumbnail1 = Lib.zMARIADB.cmd_read_byte();

            Lib.zMARIADB.command = string.Format("SELECT thumbnail FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, "1");
            thumbnail2 = Lib.zMARIADB.cmd_read_byte();

            imgbox1.Image = Lib.zIMAGE.byte_to_image(thumbnail1); ;
            imgbox2.Image = Lib.zIMAGE.byte_to_image(thumbnail2); ;
        }

        /// <summary>
        /// Returns null for any idx other than 0 or 1, or when the matching box is empty. Otherwise
        /// it converts the cached full-size bytes, or bytes read just now.
        /// </summary>
        public Image img_load(string table_name, string pkey, int idx)
        {
            if (idx == 0)
            {
                // An empty box returns null even if a buffer is still held, so a deleted image is
                // not reopened.
                if (imgbox1.Image == null) return null;
                if (img1 == null)
                {
                    Lib.zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    img1 = Lib.zMARIADB.cmd_read_byte();
                }
                return Lib.zIMAGE.byte_to_image(img1);
            }
            else if (idx == 1)
            {
                if (imgbox2.Image == null) return null;
                if (img2 == null)
                {
                    Lib.zMARIADB.command = string.Format("SELECT image FROM t_{0}_files WHERE pkey='{1}' and idx='{2}';", table_name, pkey, idx);
                    img2 = Lib.zMARIADB.cmd_read_byte();
                }
                return Lib.zIMAGE.byte_to_image(img2);
            }
            else return null;
        }

        /// <summary>
        /// Runs before the focused control sees the key. Returning true stops the key there, and a
        /// break leaves it to base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Modifiers are masked so Ctrl+S and Ctrl+W still reach their cases. Those cases test
            // Control themselves.
            switch (keyData & ~(Keys.Shift | Keys.Control | Keys.Alt))
            {
                // Return moves focus down the fields. The address box has no branch, so Return
                // there is left to base handling.
                case Keys.Return:
                    {
                        // The group combo has an empty branch, so Return there does nothing of its
                        // own and goes on to base handling.
                        if (cb_company_type_group.Focused)
                        {

                        }
                        else if (ztb_company_type.Focused) ztb_name.Focus();
                        else if (ztb_name.Focused) ztb_registration.Focus();
                        else if (ztb_registration.Focused) rb_personal.Focus();
                        else if (rb_personal.Focused) ztb_resident.Focus();
                        else if (rb_corporation.Focused) ztb_resident.Focus();
                        else if (ztb_resident.Focused) ztb_type.Focus();
                        else if (ztb_type.Focused) ztb_item.Focus();
                        else if (ztb_item.Focused) ztb_address.Focus();
                        else if (ztb_tel.Focused) ztb_fax.Focus();
                        else if (ztb_fax.Focused) ztb_email.Focus();
                        else if (ztb_email.Focused)
                        {
                            // Returns true so the key press is not processed further.
                            ztb_serial.Focus();
                            return true;
                        }
                        else if (ztb_serial.Focused)
                        {
                            // Asks for confirmation first. On No the key passes on to base
                            // handling.
                            if (Lib.zMSG.Question_YesNo("저장?", zzGlobal.sys_time()))
                            {
                                // A save from the keyboard takes the same path as the button, with
                                // the same focus change, validation and Close.
                                zbt_ok_Click(bt_ok, null);
                                return true;
                            }
                        }
                        else if (listbox_company_type.Focused) Listbox_MouseDown(listbox_company_type, null);
                        break;
                    }
                case Keys.Escape:
                    {
                        // Escape closes the form only when the group combo has focus.
                        if (cb_company_type_group.Focused) zbt_close_Click(bt_close, null);
                        break;
                    }
                // Up and Down are listed with no action, so they reach base handling unchanged.
                case Keys.Up:
                    break;
                case Keys.Down:
                    break;
                case Keys.S:
                    // Ctrl+S saves from any field, without the confirmation that Return on the
                    // company-code field asks for.
                    if ((keyData & Keys.Control) != 0)
                    {
                        zbt_ok_Click(bt_ok, null);
                        return true;
                    }
                    break;
                // Ctrl+W closes without saving and without asking.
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

        /// <summary>
        /// Runs when the data source is bound and whenever a group is picked. The visibility set
        /// here decides which of company_type and company_etc zbt_ok_Click fills, so choosing '기타'
        /// switches the save to company_etc.
        /// </summary>
        private void cb_company_type_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_company_type_group.Text != "기타")
            {
                cb_company_type.Visible = true;
                ztb_company_type.Visible = false;

                // The type list is filtered to the selected group and ordered by idx.
                cb_company_type.DataSource = Lib.zDATATABLE.select(zzData.dt_company_type, string.Format("group='{0}'", cb_company_type_group.Text), "idx");
                // Here DataSource is set before DisplayMember, the reverse of the order used for
                // the group combo in frm_company_Shown.
                cb_company_type.DisplayMember = "name";
            }
            else
            {
                // Switching to '기타' does not clear the free-text box, so text typed earlier
                // reappears when the box is shown again.
                cb_company_type.Visible = false;
                ztb_company_type.Visible = true;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing. listbox_company_type is in
        /// this.Controls, so the form's own disposal covers it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: groupBox5 holds the text fields with disabled label buttons to their left, and
        /// groupBox1 holds the two image boxes with load and delete buttons. bt_close is hidden, so
        /// the form closes through Escape on the group combo, Ctrl+W, a save or the window frame.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cb_company_type = new System.Windows.Forms.ComboBox();
            this.cb_company_type_group = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ztb_company_type = new Lib.zTEXTBOX();
            this.zBTN1 = new Lib.zBTN();
            this.zBTN10 = new Lib.zBTN();
            this.zBTN2 = new Lib.zBTN();
            this.ztb_serial = new Lib.zTEXTBOX();
            this.ztb_fax = new Lib.zTEXTBOX();
            this.zBTN11 = new Lib.zBTN();
            this.ztb_address = new Lib.zTEXTBOX();
            this.ztb_type = new Lib.zTEXTBOX();
            this.ztb_item = new Lib.zTEXTBOX();
            this.ztb_email = new Lib.zTEXTBOX();
            this.ztb_registration = new Lib.zTEXTBOX();
            this.zBTN9 = new Lib.zBTN();
            this.ztb_name = new Lib.zTEXTBOX();
            this.zBTN8 = new Lib.zBTN();
            this.ztb_tel = new Lib.zTEXTBOX();
            this.zBTN7 = new Lib.zBTN();
            this.ztb_resident = new Lib.zTEXTBOX();
            this.zBTN6 = new Lib.zBTN();
            this.zPANEL1 = new Lib.zPANEL();
            this.rb_personal = new System.Windows.Forms.RadioButton();
            this.rb_corporation = new System.Windows.Forms.RadioButton();
            this.zBTN5 = new Lib.zBTN();
            this.zBTN3 = new Lib.zBTN();
            this.zBTN4 = new Lib.zBTN();
            this.bt_close = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imgbox2 = new Cyotek.Windows.Forms.ImageBox();
            this.imgbox1 = new Cyotek.Windows.Forms.ImageBox();
            this.zbt_img2_delete = new System.Windows.Forms.Button();
            this.zbt_img1_delete = new System.Windows.Forms.Button();
            this.zbt_img2_load = new System.Windows.Forms.Button();
            this.zbt_img1_load = new System.Windows.Forms.Button();
            this.groupBox5.SuspendLayout();
            this.zPANEL1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cb_company_type);
            this.groupBox5.Controls.Add(this.cb_company_type_group);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.ztb_company_type);
            this.groupBox5.Controls.Add(this.zBTN1);
            this.groupBox5.Controls.Add(this.zBTN10);
            this.groupBox5.Controls.Add(this.zBTN2);
            this.groupBox5.Controls.Add(this.ztb_serial);
            this.groupBox5.Controls.Add(this.ztb_fax);
            this.groupBox5.Controls.Add(this.zBTN11);
            this.groupBox5.Controls.Add(this.ztb_address);
            this.groupBox5.Controls.Add(this.ztb_type);
            this.groupBox5.Controls.Add(this.ztb_item);
            this.groupBox5.Controls.Add(this.ztb_email);
            this.groupBox5.Controls.Add(this.ztb_registration);
            this.groupBox5.Controls.Add(this.zBTN9);
            this.groupBox5.Controls.Add(this.ztb_name);
            this.groupBox5.Controls.Add(this.zBTN8);
            this.groupBox5.Controls.Add(this.ztb_tel);
            this.groupBox5.Controls.Add(this.zBTN7);
            this.groupBox5.Controls.Add(this.ztb_resident);
            this.groupBox5.Controls.Add(this.zBTN6);
            this.groupBox5.Controls.Add(this.zPANEL1);
            this.groupBox5.Controls.Add(this.zBTN5);
            this.groupBox5.Controls.Add(this.zBTN3);
            this.groupBox5.Controls.Add(this.zBTN4);
            this.groupBox5.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox5.Location = new System.Drawing.Point(7, 5);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(634, 361);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "기본정보";
            // 
            // cb_company_type
            // 
            this.cb_company_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_company_type.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.cb_company_type.FormattingEnabled = true;
            this.cb_company_type.Location = new System.Drawing.Point(260, 24);
            this.cb_company_type.Margin = new System.Windows.Forms.Padding(2);
            this.cb_company_type.Name = "cb_company_type";
            this.cb_company_type.Size = new System.Drawing.Size(180, 28);
            this.cb_company_type.TabIndex = 2;
            // 
            // cb_company_type_group
            // 
            this.cb_company_type_group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_company_type_group.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.cb_company_type_group.FormattingEnabled = true;
            this.cb_company_type_group.Location = new System.Drawing.Point(134, 24);
            this.cb_company_type_group.Margin = new System.Windows.Forms.Padding(2);
            this.cb_company_type_group.Name = "cb_company_type_group";
            this.cb_company_type_group.Size = new System.Drawing.Size(122, 28);
            this.cb_company_type_group.TabIndex = 1;
            this.cb_company_type_group.SelectedIndexChanged += new System.EventHandler(this.cb_company_type_group_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(319, 331);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(248, 15);
            this.label4.TabIndex = 24;
            this.label4.Text = "※ [업체코드]는 일련번호 발행에 사용됩니다.";
            // 
            // ztb_company_type
            // 
            this.ztb_company_type._Error = false;
            this.ztb_company_type._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_company_type._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_company_type._HintColor = System.Drawing.Color.DimGray;
            this.ztb_company_type._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_company_type._HintText = "";
            this.ztb_company_type._LostColor = System.Drawing.Color.White;
            this.ztb_company_type._NumDot = 0;
            this.ztb_company_type._NumDotAll = false;
            this.ztb_company_type._NumMode = false;
            this.ztb_company_type._NumThousands = false;
            this.ztb_company_type._NumZero = false;
            this.ztb_company_type._Password = false;
            this.ztb_company_type._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_company_type._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_company_type.BackColor = System.Drawing.Color.White;
            this.ztb_company_type.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_company_type.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_company_type.Location = new System.Drawing.Point(502, 24);
            this.ztb_company_type.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_company_type.MaxLength = 50;
            this.ztb_company_type.Name = "ztb_company_type";
            this.ztb_company_type.Size = new System.Drawing.Size(68, 26);
            this.ztb_company_type.T = "";
            this.ztb_company_type.TabIndex = 3;
            this.ztb_company_type.Tdb = "";
            // 
            // zBTN1
            // 
            this.zBTN1._checked = false;
            this.zBTN1._clear_image_down = false;
            this.zBTN1._clear_image_over = false;
            this.zBTN1._clear_image_up = false;
            this.zBTN1._clear_image_v00 = false;
            this.zBTN1._clear_image_v01 = false;
            this.zBTN1._clear_image_v02 = false;
            this.zBTN1._clear_image_v03 = false;
            this.zBTN1._clear_image_v04 = false;
            this.zBTN1._enable = true;
            this.zBTN1._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN1._image_down = null;
            this.zBTN1._image_num = 0;
            this.zBTN1._image_over = null;
            this.zBTN1._image_up = null;
            this.zBTN1._image_v00 = null;
            this.zBTN1._image_v01 = null;
            this.zBTN1._image_v02 = null;
            this.zBTN1._image_v03 = null;
            this.zBTN1._image_v04 = null;
            this.zBTN1._mode = Lib.zBTN._Mode.Label;
            this.zBTN1._text_auto = true;
            this.zBTN1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN1.Enabled = false;
            this.zBTN1.FlatAppearance.BorderSize = 0;
            this.zBTN1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN1.Location = new System.Drawing.Point(10, 85);
            this.zBTN1.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN1.Name = "zBTN1";
            this.zBTN1.Size = new System.Drawing.Size(120, 26);
            this.zBTN1.T = "사업자번호";
            this.zBTN1.TabIndex = 6;
            this.zBTN1.Text = "사업자번호";
            this.zBTN1.UseVisualStyleBackColor = false;
            // 
            // zBTN10
            // 
            this.zBTN10._checked = false;
            this.zBTN10._clear_image_down = false;
            this.zBTN10._clear_image_over = false;
            this.zBTN10._clear_image_up = false;
            this.zBTN10._clear_image_v00 = false;
            this.zBTN10._clear_image_v01 = false;
            this.zBTN10._clear_image_v02 = false;
            this.zBTN10._clear_image_v03 = false;
            this.zBTN10._clear_image_v04 = false;
            this.zBTN10._enable = true;
            this.zBTN10._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN10._image_down = null;
            this.zBTN10._image_num = 0;
            this.zBTN10._image_over = null;
            this.zBTN10._image_up = null;
            this.zBTN10._image_v00 = null;
            this.zBTN10._image_v01 = null;
            this.zBTN10._image_v02 = null;
            this.zBTN10._image_v03 = null;
            this.zBTN10._image_v04 = null;
            this.zBTN10._mode = Lib.zBTN._Mode.Label;
            this.zBTN10._text_auto = true;
            this.zBTN10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN10.Enabled = false;
            this.zBTN10.FlatAppearance.BorderSize = 0;
            this.zBTN10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN10.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN10.Location = new System.Drawing.Point(10, 25);
            this.zBTN10.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN10.Name = "zBTN10";
            this.zBTN10.Size = new System.Drawing.Size(120, 26);
            this.zBTN10.T = "업종군";
            this.zBTN10.TabIndex = 0;
            this.zBTN10.Text = "업종군";
            this.zBTN10.UseVisualStyleBackColor = false;
            // 
            // zBTN2
            // 
            this.zBTN2._checked = false;
            this.zBTN2._clear_image_down = false;
            this.zBTN2._clear_image_over = false;
            this.zBTN2._clear_image_up = false;
            this.zBTN2._clear_image_v00 = false;
            this.zBTN2._clear_image_v01 = false;
            this.zBTN2._clear_image_v02 = false;
            this.zBTN2._clear_image_v03 = false;
            this.zBTN2._clear_image_v04 = false;
            this.zBTN2._enable = true;
            this.zBTN2._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN2._image_down = null;
            this.zBTN2._image_num = 0;
            this.zBTN2._image_over = null;
            this.zBTN2._image_up = null;
            this.zBTN2._image_v00 = null;
            this.zBTN2._image_v01 = null;
            this.zBTN2._image_v02 = null;
            this.zBTN2._image_v03 = null;
            this.zBTN2._image_v04 = null;
            this.zBTN2._mode = Lib.zBTN._Mode.Label;
            this.zBTN2._text_auto = true;
            this.zBTN2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN2.Enabled = false;
            this.zBTN2.FlatAppearance.BorderSize = 0;
            this.zBTN2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN2.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN2.Location = new System.Drawing.Point(10, 55);
            this.zBTN2.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN2.Name = "zBTN2";
            this.zBTN2.Size = new System.Drawing.Size(120, 26);
            this.zBTN2.T = "사업자명";
            this.zBTN2.TabIndex = 4;
            this.zBTN2.Text = "사업자명";
            this.zBTN2.UseVisualStyleBackColor = false;
            // 
            // ztb_serial
            // 
            this.ztb_serial._Error = false;
            this.ztb_serial._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_serial._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_serial._HintColor = System.Drawing.Color.DimGray;
            this.ztb_serial._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_serial._HintText = "";
            this.ztb_serial._LostColor = System.Drawing.Color.White;
            this.ztb_serial._NumDot = 0;
            this.ztb_serial._NumDotAll = false;
            this.ztb_serial._NumMode = false;
            this.ztb_serial._NumThousands = false;
            this.ztb_serial._NumZero = false;
            this.ztb_serial._Password = false;
            this.ztb_serial._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_serial._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_serial.BackColor = System.Drawing.Color.White;
            this.ztb_serial.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_serial.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_serial.Location = new System.Drawing.Point(134, 325);
            this.ztb_serial.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_serial.MaxLength = 100;
            this.ztb_serial.Name = "ztb_serial";
            this.ztb_serial.Size = new System.Drawing.Size(180, 26);
            this.ztb_serial.T = "";
            this.ztb_serial.TabIndex = 24;
            this.ztb_serial.Tdb = "";
            // 
            // ztb_fax
            // 
            this.ztb_fax._Error = false;
            this.ztb_fax._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_fax._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_fax._HintColor = System.Drawing.Color.DimGray;
            this.ztb_fax._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_fax._HintText = "";
            this.ztb_fax._LostColor = System.Drawing.Color.White;
            this.ztb_fax._NumDot = 0;
            this.ztb_fax._NumDotAll = false;
            this.ztb_fax._NumMode = false;
            this.ztb_fax._NumThousands = false;
            this.ztb_fax._NumZero = false;
            this.ztb_fax._Password = false;
            this.ztb_fax._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_fax._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_fax.BackColor = System.Drawing.Color.White;
            this.ztb_fax.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_fax.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_fax.Location = new System.Drawing.Point(444, 266);
            this.ztb_fax.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_fax.MaxLength = 100;
            this.ztb_fax.Name = "ztb_fax";
            this.ztb_fax.Size = new System.Drawing.Size(180, 26);
            this.ztb_fax.T = "";
            this.ztb_fax.TabIndex = 20;
            this.ztb_fax.Tdb = "";
            // 
            // zBTN11
            // 
            this.zBTN11._checked = false;
            this.zBTN11._clear_image_down = false;
            this.zBTN11._clear_image_over = false;
            this.zBTN11._clear_image_up = false;
            this.zBTN11._clear_image_v00 = false;
            this.zBTN11._clear_image_v01 = false;
            this.zBTN11._clear_image_v02 = false;
            this.zBTN11._clear_image_v03 = false;
            this.zBTN11._clear_image_v04 = false;
            this.zBTN11._enable = true;
            this.zBTN11._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN11._image_down = null;
            this.zBTN11._image_num = 0;
            this.zBTN11._image_over = null;
            this.zBTN11._image_up = null;
            this.zBTN11._image_v00 = null;
            this.zBTN11._image_v01 = null;
            this.zBTN11._image_v02 = null;
            this.zBTN11._image_v03 = null;
            this.zBTN11._image_v04 = null;
            this.zBTN11._mode = Lib.zBTN._Mode.Label;
            this.zBTN11._text_auto = true;
            this.zBTN11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN11.Enabled = false;
            this.zBTN11.FlatAppearance.BorderSize = 0;
            this.zBTN11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN11.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN11.Location = new System.Drawing.Point(10, 325);
            this.zBTN11.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN11.Name = "zBTN11";
            this.zBTN11.Size = new System.Drawing.Size(120, 26);
            this.zBTN11.T = "업체코드";
            this.zBTN11.TabIndex = 23;
            this.zBTN11.Text = "업체코드";
            this.zBTN11.UseVisualStyleBackColor = false;
            // 
            // ztb_address
            // 
            this.ztb_address._Error = false;
            this.ztb_address._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_address._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_address._HintColor = System.Drawing.Color.DimGray;
            this.ztb_address._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_address._HintText = "";
            this.ztb_address._LostColor = System.Drawing.Color.White;
            this.ztb_address._NumDot = 0;
            this.ztb_address._NumDotAll = false;
            this.ztb_address._NumMode = false;
            this.ztb_address._NumThousands = false;
            this.ztb_address._NumZero = false;
            this.ztb_address._Password = false;
            this.ztb_address._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_address._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_address.BackColor = System.Drawing.Color.White;
            this.ztb_address.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_address.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_address.Location = new System.Drawing.Point(134, 205);
            this.ztb_address.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_address.MaxLength = 500;
            this.ztb_address.Multiline = true;
            this.ztb_address.Name = "ztb_address";
            this.ztb_address.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ztb_address.Size = new System.Drawing.Size(490, 56);
            this.ztb_address.T = "";
            this.ztb_address.TabIndex = 16;
            this.ztb_address.Tdb = "";
            // 
            // ztb_type
            // 
            this.ztb_type._Error = false;
            this.ztb_type._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_type._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_type._HintColor = System.Drawing.Color.DimGray;
            this.ztb_type._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_type._HintText = "";
            this.ztb_type._LostColor = System.Drawing.Color.White;
            this.ztb_type._NumDot = 0;
            this.ztb_type._NumDotAll = false;
            this.ztb_type._NumMode = false;
            this.ztb_type._NumThousands = false;
            this.ztb_type._NumZero = false;
            this.ztb_type._Password = false;
            this.ztb_type._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_type._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_type.BackColor = System.Drawing.Color.White;
            this.ztb_type.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_type.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_type.Location = new System.Drawing.Point(134, 145);
            this.ztb_type.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_type.MaxLength = 100;
            this.ztb_type.Name = "ztb_type";
            this.ztb_type.Size = new System.Drawing.Size(490, 26);
            this.ztb_type.T = "";
            this.ztb_type.TabIndex = 12;
            this.ztb_type.Tdb = "";
            // 
            // ztb_item
            // 
            this.ztb_item._Error = false;
            this.ztb_item._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_item._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_item._HintColor = System.Drawing.Color.DimGray;
            this.ztb_item._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_item._HintText = "";
            this.ztb_item._LostColor = System.Drawing.Color.White;
            this.ztb_item._NumDot = 0;
            this.ztb_item._NumDotAll = false;
            this.ztb_item._NumMode = false;
            this.ztb_item._NumThousands = false;
            this.ztb_item._NumZero = false;
            this.ztb_item._Password = false;
            this.ztb_item._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_item._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_item.BackColor = System.Drawing.Color.White;
            this.ztb_item.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_item.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_item.Location = new System.Drawing.Point(134, 175);
            this.ztb_item.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_item.MaxLength = 100;
            this.ztb_item.Name = "ztb_item";
            this.ztb_item.Size = new System.Drawing.Size(490, 26);
            this.ztb_item.T = "";
            this.ztb_item.TabIndex = 14;
            this.ztb_item.Tdb = "";
            // 
            // ztb_email
            // 
            this.ztb_email._Error = false;
            this.ztb_email._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_email._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_email._HintColor = System.Drawing.Color.DimGray;
            this.ztb_email._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_email._HintText = "";
            this.ztb_email._LostColor = System.Drawing.Color.White;
            this.ztb_email._NumDot = 0;
            this.ztb_email._NumDotAll = false;
            this.ztb_email._NumMode = false;
            this.ztb_email._NumThousands = false;
            this.ztb_email._NumZero = false;
            this.ztb_email._Password = false;
            this.ztb_email._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_email._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_email.BackColor = System.Drawing.Color.White;
            this.ztb_email.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_email.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_email.Location = new System.Drawing.Point(134, 295);
            this.ztb_email.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_email.MaxLength = 100;
            this.ztb_email.Name = "ztb_email";
            this.ztb_email.Size = new System.Drawing.Size(490, 26);
            this.ztb_email.T = "";
            this.ztb_email.TabIndex = 22;
            this.ztb_email.Tdb = "";
            // 
            // ztb_registration
            // 
            this.ztb_registration._Error = false;
            this.ztb_registration._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_registration._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_registration._HintColor = System.Drawing.Color.DimGray;
            this.ztb_registration._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_registration._HintText = "";
            this.ztb_registration._LostColor = System.Drawing.Color.White;
            this.ztb_registration._NumDot = 0;
            this.ztb_registration._NumDotAll = false;
            this.ztb_registration._NumMode = false;
            this.ztb_registration._NumThousands = false;
            this.ztb_registration._NumZero = false;
            this.ztb_registration._Password = false;
            this.ztb_registration._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_registration._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_registration.BackColor = System.Drawing.Color.White;
            this.ztb_registration.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_registration.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_registration.Location = new System.Drawing.Point(134, 85);
            this.ztb_registration.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_registration.MaxLength = 100;
            this.ztb_registration.Name = "ztb_registration";
            this.ztb_registration.Size = new System.Drawing.Size(180, 26);
            this.ztb_registration.T = "";
            this.ztb_registration.TabIndex = 7;
            this.ztb_registration.Tdb = "";
            // 
            // zBTN9
            // 
            this.zBTN9._checked = false;
            this.zBTN9._clear_image_down = false;
            this.zBTN9._clear_image_over = false;
            this.zBTN9._clear_image_up = false;
            this.zBTN9._clear_image_v00 = false;
            this.zBTN9._clear_image_v01 = false;
            this.zBTN9._clear_image_v02 = false;
            this.zBTN9._clear_image_v03 = false;
            this.zBTN9._clear_image_v04 = false;
            this.zBTN9._enable = true;
            this.zBTN9._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN9._image_down = null;
            this.zBTN9._image_num = 0;
            this.zBTN9._image_over = null;
            this.zBTN9._image_up = null;
            this.zBTN9._image_v00 = null;
            this.zBTN9._image_v01 = null;
            this.zBTN9._image_v02 = null;
            this.zBTN9._image_v03 = null;
            this.zBTN9._image_v04 = null;
            this.zBTN9._mode = Lib.zBTN._Mode.Label;
            this.zBTN9._text_auto = true;
            this.zBTN9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN9.Enabled = false;
            this.zBTN9.FlatAppearance.BorderSize = 0;
            this.zBTN9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN9.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN9.Location = new System.Drawing.Point(10, 295);
            this.zBTN9.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN9.Name = "zBTN9";
            this.zBTN9.Size = new System.Drawing.Size(120, 26);
            this.zBTN9.T = "이메일";
            this.zBTN9.TabIndex = 21;
            this.zBTN9.Text = "이메일";
            this.zBTN9.UseVisualStyleBackColor = false;
            // 
            // ztb_name
            // 
            this.ztb_name._Error = false;
            this.ztb_name._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_name._HintColor = System.Drawing.Color.DimGray;
            this.ztb_name._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name._HintText = "";
            this.ztb_name._LostColor = System.Drawing.Color.White;
            this.ztb_name._NumDot = 0;
            this.ztb_name._NumDotAll = false;
            this.ztb_name._NumMode = false;
            this.ztb_name._NumThousands = false;
            this.ztb_name._NumZero = false;
            this.ztb_name._Password = false;
            this.ztb_name._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.BackColor = System.Drawing.Color.White;
            this.ztb_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_name.Location = new System.Drawing.Point(134, 55);
            this.ztb_name.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_name.MaxLength = 100;
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.Size = new System.Drawing.Size(306, 26);
            this.ztb_name.T = "";
            this.ztb_name.TabIndex = 5;
            this.ztb_name.Tdb = "";
            // 
            // zBTN8
            // 
            this.zBTN8._checked = false;
            this.zBTN8._clear_image_down = false;
            this.zBTN8._clear_image_over = false;
            this.zBTN8._clear_image_up = false;
            this.zBTN8._clear_image_v00 = false;
            this.zBTN8._clear_image_v01 = false;
            this.zBTN8._clear_image_v02 = false;
            this.zBTN8._clear_image_v03 = false;
            this.zBTN8._clear_image_v04 = false;
            this.zBTN8._enable = true;
            this.zBTN8._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN8._image_down = null;
            this.zBTN8._image_num = 0;
            this.zBTN8._image_over = null;
            this.zBTN8._image_up = null;
            this.zBTN8._image_v00 = null;
            this.zBTN8._image_v01 = null;
            this.zBTN8._image_v02 = null;
            this.zBTN8._image_v03 = null;
            this.zBTN8._image_v04 = null;
            this.zBTN8._mode = Lib.zBTN._Mode.Label;
            this.zBTN8._text_auto = true;
            this.zBTN8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN8.Enabled = false;
            this.zBTN8.FlatAppearance.BorderSize = 0;
            this.zBTN8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN8.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN8.Location = new System.Drawing.Point(320, 265);
            this.zBTN8.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN8.Name = "zBTN8";
            this.zBTN8.Size = new System.Drawing.Size(120, 26);
            this.zBTN8.T = "팩스번호";
            this.zBTN8.TabIndex = 19;
            this.zBTN8.Text = "팩스번호";
            this.zBTN8.UseVisualStyleBackColor = false;
            // 
            // ztb_tel
            // 
            this.ztb_tel._Error = false;
            this.ztb_tel._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_tel._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_tel._HintColor = System.Drawing.Color.DimGray;
            this.ztb_tel._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_tel._HintText = "";
            this.ztb_tel._LostColor = System.Drawing.Color.White;
            this.ztb_tel._NumDot = 0;
            this.ztb_tel._NumDotAll = false;
            this.ztb_tel._NumMode = false;
            this.ztb_tel._NumThousands = false;
            this.ztb_tel._NumZero = false;
            this.ztb_tel._Password = false;
            this.ztb_tel._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_tel._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_tel.BackColor = System.Drawing.Color.White;
            this.ztb_tel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_tel.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_tel.Location = new System.Drawing.Point(134, 265);
            this.ztb_tel.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_tel.MaxLength = 100;
            this.ztb_tel.Name = "ztb_tel";
            this.ztb_tel.Size = new System.Drawing.Size(180, 26);
            this.ztb_tel.T = "";
            this.ztb_tel.TabIndex = 18;
            this.ztb_tel.Tdb = "";
            // 
            // zBTN7
            // 
            this.zBTN7._checked = false;
            this.zBTN7._clear_image_down = false;
            this.zBTN7._clear_image_over = false;
            this.zBTN7._clear_image_up = false;
            this.zBTN7._clear_image_v00 = false;
            this.zBTN7._clear_image_v01 = false;
            this.zBTN7._clear_image_v02 = false;
            this.zBTN7._clear_image_v03 = false;
            this.zBTN7._clear_image_v04 = false;
            this.zBTN7._enable = true;
            this.zBTN7._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN7._image_down = null;
            this.zBTN7._image_num = 0;
            this.zBTN7._image_over = null;
            this.zBTN7._image_up = null;
            this.zBTN7._image_v00 = null;
            this.zBTN7._image_v01 = null;
            this.zBTN7._image_v02 = null;
            this.zBTN7._image_v03 = null;
            this.zBTN7._image_v04 = null;
            this.zBTN7._mode = Lib.zBTN._Mode.Label;
            this.zBTN7._text_auto = true;
            this.zBTN7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN7.Enabled = false;
            this.zBTN7.FlatAppearance.BorderSize = 0;
            this.zBTN7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN7.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN7.Location = new System.Drawing.Point(10, 265);
            this.zBTN7.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN7.Name = "zBTN7";
            this.zBTN7.Size = new System.Drawing.Size(120, 26);
            this.zBTN7.T = "전화번호";
            this.zBTN7.TabIndex = 17;
            this.zBTN7.Text = "전화번호";
            this.zBTN7.UseVisualStyleBackColor = false;
            // 
            // ztb_resident
            // 
            this.ztb_resident._Error = false;
            this.ztb_resident._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_resident._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_resident._HintColor = System.Drawing.Color.DimGray;
            this.ztb_resident._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_resident._HintText = "";
            this.ztb_resident._LostColor = System.Drawing.Color.White;
            this.ztb_resident._NumDot = 0;
            this.ztb_resident._NumDotAll = false;
            this.ztb_resident._NumMode = false;
            this.ztb_resident._NumThousands = false;
            this.ztb_resident._NumZero = false;
            this.ztb_resident._Password = false;
            this.ztb_resident._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_resident._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_resident.BackColor = System.Drawing.Color.White;
            this.ztb_resident.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_resident.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_resident.Location = new System.Drawing.Point(134, 115);
            this.ztb_resident.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_resident.MaxLength = 100;
            this.ztb_resident.Name = "ztb_resident";
            this.ztb_resident.Size = new System.Drawing.Size(180, 26);
            this.ztb_resident.T = "";
            this.ztb_resident.TabIndex = 10;
            this.ztb_resident.Tdb = "";
            // 
            // zBTN6
            // 
            this.zBTN6._checked = false;
            this.zBTN6._clear_image_down = false;
            this.zBTN6._clear_image_over = false;
            this.zBTN6._clear_image_up = false;
            this.zBTN6._clear_image_v00 = false;
            this.zBTN6._clear_image_v01 = false;
            this.zBTN6._clear_image_v02 = false;
            this.zBTN6._clear_image_v03 = false;
            this.zBTN6._clear_image_v04 = false;
            this.zBTN6._enable = true;
            this.zBTN6._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN6._image_down = null;
            this.zBTN6._image_num = 0;
            this.zBTN6._image_over = null;
            this.zBTN6._image_up = null;
            this.zBTN6._image_v00 = null;
            this.zBTN6._image_v01 = null;
            this.zBTN6._image_v02 = null;
            this.zBTN6._image_v03 = null;
            this.zBTN6._image_v04 = null;
            this.zBTN6._mode = Lib.zBTN._Mode.Label;
            this.zBTN6._text_auto = true;
            this.zBTN6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN6.Enabled = false;
            this.zBTN6.FlatAppearance.BorderSize = 0;
            this.zBTN6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN6.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN6.Location = new System.Drawing.Point(10, 175);
            this.zBTN6.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN6.Name = "zBTN6";
            this.zBTN6.Size = new System.Drawing.Size(120, 26);
            this.zBTN6.T = "종목";
            this.zBTN6.TabIndex = 13;
            this.zBTN6.Text = "종목";
            this.zBTN6.UseVisualStyleBackColor = false;
            // 
            // zPANEL1
            // 
            this.zPANEL1._autosize = true;
            this.zPANEL1._clear_image_v00 = false;
            this.zPANEL1._clear_image_v01 = false;
            this.zPANEL1._clear_image_v02 = false;
            this.zPANEL1._clear_image_v03 = false;
            this.zPANEL1._clear_image_v04 = false;
            this.zPANEL1._dev_mode = false;
            this.zPANEL1._iamge_autosize = false;
            this.zPANEL1._image_num = 0;
            this.zPANEL1._image_v00 = null;
            this.zPANEL1._image_v01 = null;
            this.zPANEL1._image_v02 = null;
            this.zPANEL1._image_v03 = null;
            this.zPANEL1._image_v04 = null;
            this.zPANEL1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.zPANEL1.Controls.Add(this.rb_personal);
            this.zPANEL1.Controls.Add(this.rb_corporation);
            this.zPANEL1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zPANEL1.Location = new System.Drawing.Point(320, 83);
            this.zPANEL1.Margin = new System.Windows.Forms.Padding(2);
            this.zPANEL1.Name = "zPANEL1";
            this.zPANEL1.Size = new System.Drawing.Size(130, 28);
            this.zPANEL1.TabIndex = 8;
            // 
            // rb_personal
            // 
            this.rb_personal.Checked = true;
            this.rb_personal.Location = new System.Drawing.Point(5, 4);
            this.rb_personal.Name = "rb_personal";
            this.rb_personal.Size = new System.Drawing.Size(60, 20);
            this.rb_personal.TabIndex = 0;
            this.rb_personal.TabStop = true;
            this.rb_personal.Text = "개인";
            this.rb_personal.UseVisualStyleBackColor = true;
            // 
            // rb_corporation
            // 
            this.rb_corporation.Location = new System.Drawing.Point(68, 4);
            this.rb_corporation.Margin = new System.Windows.Forms.Padding(0);
            this.rb_corporation.Name = "rb_corporation";
            this.rb_corporation.Size = new System.Drawing.Size(60, 20);
            this.rb_corporation.TabIndex = 1;
            this.rb_corporation.Text = "법인";
            this.rb_corporation.UseVisualStyleBackColor = true;
            // 
            // zBTN5
            // 
            this.zBTN5._checked = false;
            this.zBTN5._clear_image_down = false;
            this.zBTN5._clear_image_over = false;
            this.zBTN5._clear_image_up = false;
            this.zBTN5._clear_image_v00 = false;
            this.zBTN5._clear_image_v01 = false;
            this.zBTN5._clear_image_v02 = false;
            this.zBTN5._clear_image_v03 = false;
            this.zBTN5._clear_image_v04 = false;
            this.zBTN5._enable = true;
            this.zBTN5._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN5._image_down = null;
            this.zBTN5._image_num = 0;
            this.zBTN5._image_over = null;
            this.zBTN5._image_up = null;
            this.zBTN5._image_v00 = null;
            this.zBTN5._image_v01 = null;
            this.zBTN5._image_v02 = null;
            this.zBTN5._image_v03 = null;
            this.zBTN5._image_v04 = null;
            this.zBTN5._mode = Lib.zBTN._Mode.Label;
            this.zBTN5._text_auto = true;
            this.zBTN5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN5.Enabled = false;
            this.zBTN5.FlatAppearance.BorderSize = 0;
            this.zBTN5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN5.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN5.Location = new System.Drawing.Point(10, 145);
            this.zBTN5.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN5.Name = "zBTN5";
            this.zBTN5.Size = new System.Drawing.Size(120, 26);
            this.zBTN5.T = "업태";
            this.zBTN5.TabIndex = 11;
            this.zBTN5.Text = "업태";
            this.zBTN5.UseVisualStyleBackColor = false;
            // 
            // zBTN3
            // 
            this.zBTN3._checked = false;
            this.zBTN3._clear_image_down = false;
            this.zBTN3._clear_image_over = false;
            this.zBTN3._clear_image_up = false;
            this.zBTN3._clear_image_v00 = false;
            this.zBTN3._clear_image_v01 = false;
            this.zBTN3._clear_image_v02 = false;
            this.zBTN3._clear_image_v03 = false;
            this.zBTN3._clear_image_v04 = false;
            this.zBTN3._enable = true;
            this.zBTN3._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN3._image_down = null;
            this.zBTN3._image_num = 0;
            this.zBTN3._image_over = null;
            this.zBTN3._image_up = null;
            this.zBTN3._image_v00 = null;
            this.zBTN3._image_v01 = null;
            this.zBTN3._image_v02 = null;
            this.zBTN3._image_v03 = null;
            this.zBTN3._image_v04 = null;
            this.zBTN3._mode = Lib.zBTN._Mode.Label;
            this.zBTN3._text_auto = true;
            this.zBTN3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN3.Enabled = false;
            this.zBTN3.FlatAppearance.BorderSize = 0;
            this.zBTN3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN3.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN3.Location = new System.Drawing.Point(10, 115);
            this.zBTN3.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN3.Name = "zBTN3";
            this.zBTN3.Size = new System.Drawing.Size(120, 26);
            this.zBTN3.T = "대표자명";
            this.zBTN3.TabIndex = 9;
            this.zBTN3.Text = "대표자명";
            this.zBTN3.UseVisualStyleBackColor = false;
            // 
            // zBTN4
            // 
            this.zBTN4._checked = false;
            this.zBTN4._clear_image_down = false;
            this.zBTN4._clear_image_over = false;
            this.zBTN4._clear_image_up = false;
            this.zBTN4._clear_image_v00 = false;
            this.zBTN4._clear_image_v01 = false;
            this.zBTN4._clear_image_v02 = false;
            this.zBTN4._clear_image_v03 = false;
            this.zBTN4._clear_image_v04 = false;
            this.zBTN4._enable = true;
            this.zBTN4._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN4._image_down = null;
            this.zBTN4._image_num = 0;
            this.zBTN4._image_over = null;
            this.zBTN4._image_up = null;
            this.zBTN4._image_v00 = null;
            this.zBTN4._image_v01 = null;
            this.zBTN4._image_v02 = null;
            this.zBTN4._image_v03 = null;
            this.zBTN4._image_v04 = null;
            this.zBTN4._mode = Lib.zBTN._Mode.Label;
            this.zBTN4._text_auto = true;
            this.zBTN4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN4.Enabled = false;
            this.zBTN4.FlatAppearance.BorderSize = 0;
            this.zBTN4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN4.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN4.Location = new System.Drawing.Point(10, 205);
            this.zBTN4.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN4.Name = "zBTN4";
            this.zBTN4.Size = new System.Drawing.Size(120, 56);
            this.zBTN4.T = "사업장주소";
            this.zBTN4.TabIndex = 15;
            this.zBTN4.Text = "사업장주소";
            this.zBTN4.UseVisualStyleBackColor = false;
            // 
            // bt_close
            // 
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(479, 573);
            this.bt_close.Margin = new System.Windows.Forms.Padding(1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 2;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Visible = false;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_ok.Location = new System.Drawing.Point(561, 573);
            this.bt_ok.Margin = new System.Windows.Forms.Padding(1);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 29);
            this.bt_ok.TabIndex = 3;
            this.bt_ok.Text = "저장";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Click += new System.EventHandler(this.zbt_ok_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.imgbox2);
            this.groupBox1.Controls.Add(this.imgbox1);
            this.groupBox1.Controls.Add(this.zbt_img2_delete);
            this.groupBox1.Controls.Add(this.zbt_img1_delete);
            this.groupBox1.Controls.Add(this.zbt_img2_load);
            this.groupBox1.Controls.Add(this.zbt_img1_load);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(7, 372);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(634, 197);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "이미지";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.label3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label3.Location = new System.Drawing.Point(416, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(186, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Size: 150x150(px)  또는 2x2(cm)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label2.Location = new System.Drawing.Point(10, 177);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(196, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Size: 335x150(px)  또는 4.5x2(cm)";
            // 
            // imgbox2
            // 
            this.imgbox2.AllowZoom = false;
            this.imgbox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgbox2.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.imgbox2.ForeColor = System.Drawing.Color.White;
            this.imgbox2.Location = new System.Drawing.Point(416, 23);
            this.imgbox2.Margin = new System.Windows.Forms.Padding(2);
            this.imgbox2.Name = "imgbox2";
            this.imgbox2.Size = new System.Drawing.Size(150, 150);
            this.imgbox2.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
            this.imgbox2.TabIndex = 3;
            this.imgbox2.Text = "직인";
            this.imgbox2.TextBackColor = System.Drawing.Color.Black;
            this.imgbox2.Click += new System.EventHandler(this.zbt_img_Click);
            // 
            // imgbox1
            // 
            this.imgbox1.AllowZoom = false;
            this.imgbox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgbox1.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.imgbox1.ForeColor = System.Drawing.Color.White;
            this.imgbox1.Location = new System.Drawing.Point(10, 25);
            this.imgbox1.Margin = new System.Windows.Forms.Padding(2);
            this.imgbox1.Name = "imgbox1";
            this.imgbox1.Size = new System.Drawing.Size(335, 150);
            this.imgbox1.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
            this.imgbox1.TabIndex = 0;
            this.imgbox1.Text = "회사로고";
            this.imgbox1.TextBackColor = System.Drawing.Color.Black;
            this.imgbox1.Click += new System.EventHandler(this.zbt_img_Click);
            // 
            // zbt_img2_delete
            // 
            this.zbt_img2_delete.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.zbt_img2_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zbt_img2_delete.Location = new System.Drawing.Point(569, 58);
            this.zbt_img2_delete.Margin = new System.Windows.Forms.Padding(1);
            this.zbt_img2_delete.Name = "zbt_img2_delete";
            this.zbt_img2_delete.Size = new System.Drawing.Size(63, 33);
            this.zbt_img2_delete.TabIndex = 5;
            this.zbt_img2_delete.Text = "삭제";
            this.zbt_img2_delete.UseVisualStyleBackColor = true;
            this.zbt_img2_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
            // 
            // zbt_img1_delete
            // 
            this.zbt_img1_delete.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.zbt_img1_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zbt_img1_delete.Location = new System.Drawing.Point(348, 60);
            this.zbt_img1_delete.Margin = new System.Windows.Forms.Padding(1);
            this.zbt_img1_delete.Name = "zbt_img1_delete";
            this.zbt_img1_delete.Size = new System.Drawing.Size(63, 33);
            this.zbt_img1_delete.TabIndex = 2;
            this.zbt_img1_delete.Text = "삭제";
            this.zbt_img1_delete.UseVisualStyleBackColor = true;
            this.zbt_img1_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
            // 
            // zbt_img2_load
            // 
            this.zbt_img2_load.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.zbt_img2_load.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zbt_img2_load.Location = new System.Drawing.Point(569, 23);
            this.zbt_img2_load.Margin = new System.Windows.Forms.Padding(1);
            this.zbt_img2_load.Name = "zbt_img2_load";
            this.zbt_img2_load.Size = new System.Drawing.Size(63, 33);
            this.zbt_img2_load.TabIndex = 4;
            this.zbt_img2_load.Text = "불러오기";
            this.zbt_img2_load.UseVisualStyleBackColor = true;
            this.zbt_img2_load.Click += new System.EventHandler(this.zbt_img_load_Click);
            // 
            // zbt_img1_load
            // 
            this.zbt_img1_load.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.zbt_img1_load.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zbt_img1_load.Location = new System.Drawing.Point(348, 25);
            this.zbt_img1_load.Margin = new System.Windows.Forms.Padding(1);
            this.zbt_img1_load.Name = "zbt_img1_load";
            this.zbt_img1_load.Size = new System.Drawing.Size(63, 33);
            this.zbt_img1_load.TabIndex = 1;
            this.zbt_img1_load.Text = "불러오기";
            this.zbt_img1_load.UseVisualStyleBackColor = true;
            this.zbt_img1_load.Click += new System.EventHandler(this.zbt_img_load_Click);
            // 
            // frm_my_company
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(649, 609);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.groupBox5);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_my_company";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "내 회사정보";
            this.Shown += new System.EventHandler(this.frm_company_Shown);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.zPANEL1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
