namespace ralroLin
{
    partial class frm_staff
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbox = new System.Windows.Forms.GroupBox();
            this.zBTN0 = new Lib.zBTN();
            this.ztb_search = new Lib.zTEXTBOX();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zBTN1 = new Lib.zBTN();
            this.ztb_name = new Lib.zTEXTBOX();
            this.zBTN2 = new Lib.zBTN();
            this.ztb_password = new Lib.zTEXTBOX();
            this.zBTN3 = new Lib.zBTN();
            this.ztb_position = new Lib.zTEXTBOX();
            this.zBTN4 = new Lib.zBTN();
            this.ztb_department = new Lib.zTEXTBOX();
            this.zBTN5 = new Lib.zBTN();
            this.ztb_work_type = new Lib.zTEXTBOX();
            this.zBTN6 = new Lib.zBTN();
            this.ztb_tel1 = new Lib.zTEXTBOX();
            this.zBTN7 = new Lib.zBTN();
            this.ztb_email = new Lib.zTEXTBOX();
            this.zBTN8 = new Lib.zBTN();
            this.ztb_leave_date = new Lib.zTEXTBOX();
            this.zBTN9 = new Lib.zBTN();
            this.chk_allow_login = new System.Windows.Forms.CheckBox();
            this.bt_new = new System.Windows.Forms.Button();
            this.bt_modify = new System.Windows.Forms.Button();
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.gbox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbox
            // 
            this.gbox.Controls.Add(this.zBTN0);
            this.gbox.Controls.Add(this.ztb_search);
            this.gbox.Controls.Add(this.tabControl);
            this.gbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbox.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox.Location = new System.Drawing.Point(7, 5);
            this.gbox.Name = "gbox";
            this.gbox.Size = new System.Drawing.Size(1000, 870);
            this.gbox.TabIndex = 1;
            this.gbox.TabStop = false;
            this.gbox.Text = "";
            // 
            // zBTN0
            // 
            this.zBTN0._mode = Lib.zBTN._Mode.Label;
            this.zBTN0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN0.Enabled = false;
            this.zBTN0.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN0.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN0.Location = new System.Drawing.Point(10, 25);
            this.zBTN0.Name = "zBTN0";
            this.zBTN0.Size = new System.Drawing.Size(120, 26);
            this.zBTN0.T = "검색";
            this.zBTN0.TabIndex = 2;
            this.zBTN0.Text = "검색";
            // 
            // ztb_search
            // 
            this.ztb_search._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_search._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_search.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_search.Location = new System.Drawing.Point(132, 25);
            this.ztb_search.Name = "ztb_search";
            this.ztb_search.Size = new System.Drawing.Size(360, 26);
            this.ztb_search.TabIndex = 3;
            this.ztb_search.TextChanged += new System.EventHandler(this.ztb_search_TextChanged);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabControl.Location = new System.Drawing.Point(10, 56);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(980, 804);
            this.tabControl.TabIndex = 4;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.zBTN1);
            this.groupBox1.Controls.Add(this.ztb_name);
            this.groupBox1.Controls.Add(this.zBTN2);
            this.groupBox1.Controls.Add(this.ztb_password);
            this.groupBox1.Controls.Add(this.zBTN3);
            this.groupBox1.Controls.Add(this.ztb_position);
            this.groupBox1.Controls.Add(this.zBTN4);
            this.groupBox1.Controls.Add(this.ztb_department);
            this.groupBox1.Controls.Add(this.zBTN5);
            this.groupBox1.Controls.Add(this.ztb_work_type);
            this.groupBox1.Controls.Add(this.zBTN6);
            this.groupBox1.Controls.Add(this.ztb_tel1);
            this.groupBox1.Controls.Add(this.zBTN7);
            this.groupBox1.Controls.Add(this.ztb_email);
            this.groupBox1.Controls.Add(this.zBTN8);
            this.groupBox1.Controls.Add(this.ztb_leave_date);
            this.groupBox1.Controls.Add(this.zBTN9);
            this.groupBox1.Controls.Add(this.chk_allow_login);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(1020, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 318);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "직원정보";
            // 
            // zBTN1
            // 
            this.zBTN1._mode = Lib.zBTN._Mode.Label;
            this.zBTN1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN1.Enabled = false;
            this.zBTN1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN1.Location = new System.Drawing.Point(10, 25);
            this.zBTN1.Name = "zBTN1";
            this.zBTN1.Size = new System.Drawing.Size(120, 26);
            this.zBTN1.T = "이름";
            this.zBTN1.TabIndex = 6;
            this.zBTN1.Text = "이름";
            // 
            // ztb_name
            // 
            this.ztb_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.Location = new System.Drawing.Point(132, 25);
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.Size = new System.Drawing.Size(415, 26);
            this.ztb_name.TabIndex = 7;
            // 
            // zBTN2
            // 
            this.zBTN2._mode = Lib.zBTN._Mode.Label;
            this.zBTN2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN2.Enabled = false;
            this.zBTN2.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN2.Location = new System.Drawing.Point(10, 56);
            this.zBTN2.Name = "zBTN2";
            this.zBTN2.Size = new System.Drawing.Size(120, 26);
            this.zBTN2.T = "비밀번호";
            this.zBTN2.TabIndex = 8;
            this.zBTN2.Text = "비밀번호";
            // 
            // ztb_password
            // 
            this.ztb_password._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_password._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_password.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_password._Password = true;
            this.ztb_password.Location = new System.Drawing.Point(132, 56);
            this.ztb_password.Name = "ztb_password";
            this.ztb_password.Size = new System.Drawing.Size(415, 26);
            this.ztb_password.TabIndex = 9;
            // 
            // zBTN3
            // 
            this.zBTN3._mode = Lib.zBTN._Mode.Label;
            this.zBTN3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN3.Enabled = false;
            this.zBTN3.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN3.Location = new System.Drawing.Point(10, 87);
            this.zBTN3.Name = "zBTN3";
            this.zBTN3.Size = new System.Drawing.Size(120, 26);
            this.zBTN3.T = "직급";
            this.zBTN3.TabIndex = 10;
            this.zBTN3.Text = "직급";
            // 
            // ztb_position
            // 
            this.ztb_position._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_position._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_position.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_position.Location = new System.Drawing.Point(132, 87);
            this.ztb_position.Name = "ztb_position";
            this.ztb_position.Size = new System.Drawing.Size(415, 26);
            this.ztb_position.TabIndex = 11;
            // 
            // zBTN4
            // 
            this.zBTN4._mode = Lib.zBTN._Mode.Label;
            this.zBTN4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN4.Enabled = false;
            this.zBTN4.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN4.Location = new System.Drawing.Point(10, 118);
            this.zBTN4.Name = "zBTN4";
            this.zBTN4.Size = new System.Drawing.Size(120, 26);
            this.zBTN4.T = "부서";
            this.zBTN4.TabIndex = 12;
            this.zBTN4.Text = "부서";
            // 
            // ztb_department
            // 
            this.ztb_department._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_department._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_department.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_department.Location = new System.Drawing.Point(132, 118);
            this.ztb_department.Name = "ztb_department";
            this.ztb_department.Size = new System.Drawing.Size(415, 26);
            this.ztb_department.TabIndex = 13;
            // 
            // zBTN5
            // 
            this.zBTN5._mode = Lib.zBTN._Mode.Label;
            this.zBTN5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN5.Enabled = false;
            this.zBTN5.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN5.Location = new System.Drawing.Point(10, 149);
            this.zBTN5.Name = "zBTN5";
            this.zBTN5.Size = new System.Drawing.Size(120, 26);
            this.zBTN5.T = "근무형태";
            this.zBTN5.TabIndex = 14;
            this.zBTN5.Text = "근무형태";
            // 
            // ztb_work_type
            // 
            this.ztb_work_type._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_work_type._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_work_type.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_work_type.Location = new System.Drawing.Point(132, 149);
            this.ztb_work_type.Name = "ztb_work_type";
            this.ztb_work_type.Size = new System.Drawing.Size(415, 26);
            this.ztb_work_type.TabIndex = 15;
            // 
            // zBTN6
            // 
            this.zBTN6._mode = Lib.zBTN._Mode.Label;
            this.zBTN6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN6.Enabled = false;
            this.zBTN6.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN6.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN6.Location = new System.Drawing.Point(10, 180);
            this.zBTN6.Name = "zBTN6";
            this.zBTN6.Size = new System.Drawing.Size(120, 26);
            this.zBTN6.T = "연락처";
            this.zBTN6.TabIndex = 16;
            this.zBTN6.Text = "연락처";
            // 
            // ztb_tel1
            // 
            this.ztb_tel1._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_tel1._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_tel1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_tel1.Location = new System.Drawing.Point(132, 180);
            this.ztb_tel1.Name = "ztb_tel1";
            this.ztb_tel1.Size = new System.Drawing.Size(415, 26);
            this.ztb_tel1.TabIndex = 17;
            // 
            // zBTN7
            // 
            this.zBTN7._mode = Lib.zBTN._Mode.Label;
            this.zBTN7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN7.Enabled = false;
            this.zBTN7.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN7.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN7.Location = new System.Drawing.Point(10, 211);
            this.zBTN7.Name = "zBTN7";
            this.zBTN7.Size = new System.Drawing.Size(120, 26);
            this.zBTN7.T = "이메일";
            this.zBTN7.TabIndex = 18;
            this.zBTN7.Text = "이메일";
            // 
            // ztb_email
            // 
            this.ztb_email._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_email._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_email.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_email.Location = new System.Drawing.Point(132, 211);
            this.ztb_email.Name = "ztb_email";
            this.ztb_email.Size = new System.Drawing.Size(415, 26);
            this.ztb_email.TabIndex = 19;
            // 
            // zBTN8
            // 
            this.zBTN8._mode = Lib.zBTN._Mode.Label;
            this.zBTN8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN8.Enabled = false;
            this.zBTN8.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN8.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN8.Location = new System.Drawing.Point(10, 242);
            this.zBTN8.Name = "zBTN8";
            this.zBTN8.Size = new System.Drawing.Size(120, 26);
            this.zBTN8.T = "퇴사일";
            this.zBTN8.TabIndex = 20;
            this.zBTN8.Text = "퇴사일";
            // 
            // ztb_leave_date
            // 
            this.ztb_leave_date._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_leave_date._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_leave_date.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_leave_date._HintText = "yyyy-MM-dd";
            this.ztb_leave_date.Location = new System.Drawing.Point(132, 242);
            this.ztb_leave_date.Name = "ztb_leave_date";
            this.ztb_leave_date.Size = new System.Drawing.Size(150, 26);
            this.ztb_leave_date.TabIndex = 21;
            // 
            // zBTN9
            // 
            this.zBTN9._mode = Lib.zBTN._Mode.Label;
            this.zBTN9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN9.Enabled = false;
            this.zBTN9.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN9.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN9.Location = new System.Drawing.Point(10, 273);
            this.zBTN9.Name = "zBTN9";
            this.zBTN9.Size = new System.Drawing.Size(120, 26);
            this.zBTN9.T = "로그인";
            this.zBTN9.TabIndex = 22;
            this.zBTN9.Text = "로그인";
            // 
            // chk_allow_login
            // 
            this.chk_allow_login.AutoSize = true;
            this.chk_allow_login.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.chk_allow_login.Location = new System.Drawing.Point(132, 275);
            this.chk_allow_login.Name = "chk_allow_login";
            this.chk_allow_login.TabIndex = 23;
            this.chk_allow_login.Text = "로그인 허용";
            this.chk_allow_login.UseVisualStyleBackColor = true;
            // 
            // bt_new
            // 
            this.bt_new.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_new.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_new.Location = new System.Drawing.Point(1020, 333);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(80, 29);
            this.bt_new.TabIndex = 24;
            this.bt_new.Text = "신규";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.zbt_new_Click);
            // 
            // bt_modify
            // 
            this.bt_modify.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_modify.Location = new System.Drawing.Point(1102, 333);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(80, 29);
            this.bt_modify.TabIndex = 25;
            this.bt_modify.Text = "수정";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_delete.Location = new System.Drawing.Point(1184, 333);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(80, 29);
            this.bt_delete.TabIndex = 26;
            this.bt_delete.Text = "삭제";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_cancel.Location = new System.Drawing.Point(1020, 333);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(80, 29);
            this.bt_cancel.TabIndex = 27;
            this.bt_cancel.Text = "취소";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.zbt_cancel_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_ok.Location = new System.Drawing.Point(1102, 333);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 29);
            this.bt_ok.TabIndex = 28;
            this.bt_ok.Text = "저장";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Visible = false;
            this.bt_ok.Click += new System.EventHandler(this.zbt_ok_Click);
            // 
            // bt_close
            // 
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(1500, 333);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 29;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // frm_staff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1600, 880);
            this.Controls.Add(this.gbox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.bt_modify);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_close);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_staff";
            this.Text = "frm_staff";
            this.Shown += new System.EventHandler(this.frm_Shown);
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbox;
        private Lib.zBTN zBTN0;
        private Lib.zTEXTBOX ztb_search;
        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.GroupBox groupBox1;
        private Lib.zBTN zBTN1;
        private Lib.zTEXTBOX ztb_name;
        private Lib.zBTN zBTN2;
        private Lib.zTEXTBOX ztb_password;
        private Lib.zBTN zBTN3;
        private Lib.zTEXTBOX ztb_position;
        private Lib.zBTN zBTN4;
        private Lib.zTEXTBOX ztb_department;
        private Lib.zBTN zBTN5;
        private Lib.zTEXTBOX ztb_work_type;
        private Lib.zBTN zBTN6;
        private Lib.zTEXTBOX ztb_tel1;
        private Lib.zBTN zBTN7;
        private Lib.zTEXTBOX ztb_email;
        private Lib.zBTN zBTN8;
        private Lib.zTEXTBOX ztb_leave_date;
        private Lib.zBTN zBTN9;
        private System.Windows.Forms.CheckBox chk_allow_login;
        public System.Windows.Forms.Button bt_new;
        public System.Windows.Forms.Button bt_modify;
        public System.Windows.Forms.Button bt_delete;
        public System.Windows.Forms.Button bt_cancel;
        public System.Windows.Forms.Button bt_ok;
        public System.Windows.Forms.Button bt_close;
    }
}
