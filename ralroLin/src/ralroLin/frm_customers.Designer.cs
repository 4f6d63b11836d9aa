namespace ralroLin
{
    partial class frm_customers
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
            this.ztb_pkey = new Lib.zTEXTBOX();
            this.zBTN2 = new Lib.zBTN();
            this.ztb_name = new Lib.zTEXTBOX();
            this.zBTN3 = new Lib.zBTN();
            this.ztb_registration = new Lib.zTEXTBOX();
            this.zBTN4 = new Lib.zBTN();
            this.ztb_resident = new Lib.zTEXTBOX();
            this.zBTN5 = new Lib.zBTN();
            this.ztb_tel = new Lib.zTEXTBOX();
            this.zBTN6 = new Lib.zBTN();
            this.ztb_person_name = new Lib.zTEXTBOX();
            this.zBTN7 = new Lib.zBTN();
            this.ztb_person_tel = new Lib.zTEXTBOX();
            this.zBTN8 = new Lib.zBTN();
            this.ztb_person_email = new Lib.zTEXTBOX();
            this.zBTN9 = new Lib.zBTN();
            this.ztb_address = new Lib.zTEXTBOX();
            this.zBTN10 = new Lib.zBTN();
            this.ztb_memo = new Lib.zTEXTBOX();
            this.zBTN11 = new Lib.zBTN();
            this.chk_buyer = new System.Windows.Forms.CheckBox();
            this.chk_seller = new System.Windows.Forms.CheckBox();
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
            this.groupBox1.Controls.Add(this.ztb_pkey);
            this.groupBox1.Controls.Add(this.zBTN2);
            this.groupBox1.Controls.Add(this.ztb_name);
            this.groupBox1.Controls.Add(this.zBTN3);
            this.groupBox1.Controls.Add(this.ztb_registration);
            this.groupBox1.Controls.Add(this.zBTN4);
            this.groupBox1.Controls.Add(this.ztb_resident);
            this.groupBox1.Controls.Add(this.zBTN5);
            this.groupBox1.Controls.Add(this.ztb_tel);
            this.groupBox1.Controls.Add(this.zBTN6);
            this.groupBox1.Controls.Add(this.ztb_person_name);
            this.groupBox1.Controls.Add(this.zBTN7);
            this.groupBox1.Controls.Add(this.ztb_person_tel);
            this.groupBox1.Controls.Add(this.zBTN8);
            this.groupBox1.Controls.Add(this.ztb_person_email);
            this.groupBox1.Controls.Add(this.zBTN9);
            this.groupBox1.Controls.Add(this.ztb_address);
            this.groupBox1.Controls.Add(this.zBTN10);
            this.groupBox1.Controls.Add(this.ztb_memo);
            this.groupBox1.Controls.Add(this.zBTN11);
            this.groupBox1.Controls.Add(this.chk_buyer);
            this.groupBox1.Controls.Add(this.chk_seller);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(1020, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 380);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "업체정보";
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
            this.zBTN1.T = "업체코드";
            this.zBTN1.TabIndex = 6;
            this.zBTN1.Text = "업체코드";
            // 
            // ztb_pkey
            // 
            this.ztb_pkey._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_pkey._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.Location = new System.Drawing.Point(132, 25);
            this.ztb_pkey.Name = "ztb_pkey";
            this.ztb_pkey.Size = new System.Drawing.Size(150, 26);
            this.ztb_pkey.TabIndex = 7;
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
            this.zBTN2.T = "상호명";
            this.zBTN2.TabIndex = 8;
            this.zBTN2.Text = "상호명";
            // 
            // ztb_name
            // 
            this.ztb_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.Location = new System.Drawing.Point(132, 56);
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.Size = new System.Drawing.Size(415, 26);
            this.ztb_name.TabIndex = 9;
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
            this.zBTN3.T = "사업자번호";
            this.zBTN3.TabIndex = 10;
            this.zBTN3.Text = "사업자번호";
            // 
            // ztb_registration
            // 
            this.ztb_registration._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_registration._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_registration.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_registration.Location = new System.Drawing.Point(132, 87);
            this.ztb_registration.Name = "ztb_registration";
            this.ztb_registration.Size = new System.Drawing.Size(415, 26);
            this.ztb_registration.TabIndex = 11;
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
            this.zBTN4.T = "대표자";
            this.zBTN4.TabIndex = 12;
            this.zBTN4.Text = "대표자";
            // 
            // ztb_resident
            // 
            this.ztb_resident._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_resident._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_resident.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_resident.Location = new System.Drawing.Point(132, 118);
            this.ztb_resident.Name = "ztb_resident";
            this.ztb_resident.Size = new System.Drawing.Size(415, 26);
            this.ztb_resident.TabIndex = 13;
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
            this.zBTN5.T = "전화번호";
            this.zBTN5.TabIndex = 14;
            this.zBTN5.Text = "전화번호";
            // 
            // ztb_tel
            // 
            this.ztb_tel._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_tel._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_tel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_tel.Location = new System.Drawing.Point(132, 149);
            this.ztb_tel.Name = "ztb_tel";
            this.ztb_tel.Size = new System.Drawing.Size(415, 26);
            this.ztb_tel.TabIndex = 15;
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
            this.zBTN6.T = "담당자";
            this.zBTN6.TabIndex = 16;
            this.zBTN6.Text = "담당자";
            // 
            // ztb_person_name
            // 
            this.ztb_person_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_person_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_name.Location = new System.Drawing.Point(132, 180);
            this.ztb_person_name.Name = "ztb_person_name";
            this.ztb_person_name.Size = new System.Drawing.Size(415, 26);
            this.ztb_person_name.TabIndex = 17;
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
            this.zBTN7.T = "담당자 연락처";
            this.zBTN7.TabIndex = 18;
            this.zBTN7.Text = "담당자 연락처";
            // 
            // ztb_person_tel
            // 
            this.ztb_person_tel._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_person_tel._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_tel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_tel.Location = new System.Drawing.Point(132, 211);
            this.ztb_person_tel.Name = "ztb_person_tel";
            this.ztb_person_tel.Size = new System.Drawing.Size(415, 26);
            this.ztb_person_tel.TabIndex = 19;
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
            this.zBTN8.T = "이메일";
            this.zBTN8.TabIndex = 20;
            this.zBTN8.Text = "이메일";
            // 
            // ztb_person_email
            // 
            this.ztb_person_email._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_person_email._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_email.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_email.Location = new System.Drawing.Point(132, 242);
            this.ztb_person_email.Name = "ztb_person_email";
            this.ztb_person_email.Size = new System.Drawing.Size(415, 26);
            this.ztb_person_email.TabIndex = 21;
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
            this.zBTN9.T = "주소";
            this.zBTN9.TabIndex = 22;
            this.zBTN9.Text = "주소";
            // 
            // ztb_address
            // 
            this.ztb_address._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_address._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_address.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_address.Location = new System.Drawing.Point(132, 273);
            this.ztb_address.Name = "ztb_address";
            this.ztb_address.Size = new System.Drawing.Size(415, 26);
            this.ztb_address.TabIndex = 23;
            // 
            // zBTN10
            // 
            this.zBTN10._mode = Lib.zBTN._Mode.Label;
            this.zBTN10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN10.Enabled = false;
            this.zBTN10.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN10.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN10.Location = new System.Drawing.Point(10, 304);
            this.zBTN10.Name = "zBTN10";
            this.zBTN10.Size = new System.Drawing.Size(120, 26);
            this.zBTN10.T = "메모";
            this.zBTN10.TabIndex = 24;
            this.zBTN10.Text = "메모";
            // 
            // ztb_memo
            // 
            this.ztb_memo._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_memo._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_memo.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_memo.Location = new System.Drawing.Point(132, 304);
            this.ztb_memo.Name = "ztb_memo";
            this.ztb_memo.Size = new System.Drawing.Size(415, 26);
            this.ztb_memo.TabIndex = 25;
            // 
            // zBTN11
            // 
            this.zBTN11._mode = Lib.zBTN._Mode.Label;
            this.zBTN11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN11.Enabled = false;
            this.zBTN11.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN11.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN11.Location = new System.Drawing.Point(10, 335);
            this.zBTN11.Name = "zBTN11";
            this.zBTN11.Size = new System.Drawing.Size(120, 26);
            this.zBTN11.T = "구분";
            this.zBTN11.TabIndex = 26;
            this.zBTN11.Text = "구분";
            // 
            // chk_buyer
            // 
            this.chk_buyer.AutoSize = true;
            this.chk_buyer.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.chk_buyer.Location = new System.Drawing.Point(132, 337);
            this.chk_buyer.Name = "chk_buyer";
            this.chk_buyer.TabIndex = 27;
            this.chk_buyer.Text = "매출처";
            this.chk_buyer.UseVisualStyleBackColor = true;
            // 
            // chk_seller
            // 
            this.chk_seller.AutoSize = true;
            this.chk_seller.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.chk_seller.Location = new System.Drawing.Point(232, 337);
            this.chk_seller.Name = "chk_seller";
            this.chk_seller.TabIndex = 28;
            this.chk_seller.Text = "매입처";
            this.chk_seller.UseVisualStyleBackColor = true;
            // 
            // bt_new
            // 
            this.bt_new.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_new.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_new.Location = new System.Drawing.Point(1020, 395);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(80, 29);
            this.bt_new.TabIndex = 29;
            this.bt_new.Text = "신규";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.zbt_new_Click);
            // 
            // bt_modify
            // 
            this.bt_modify.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_modify.Location = new System.Drawing.Point(1102, 395);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(80, 29);
            this.bt_modify.TabIndex = 30;
            this.bt_modify.Text = "수정";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_delete.Location = new System.Drawing.Point(1184, 395);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(80, 29);
            this.bt_delete.TabIndex = 31;
            this.bt_delete.Text = "삭제";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_cancel.Location = new System.Drawing.Point(1020, 395);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(80, 29);
            this.bt_cancel.TabIndex = 32;
            this.bt_cancel.Text = "취소";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.zbt_cancel_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_ok.Location = new System.Drawing.Point(1102, 395);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 29);
            this.bt_ok.TabIndex = 33;
            this.bt_ok.Text = "저장";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Visible = false;
            this.bt_ok.Click += new System.EventHandler(this.zbt_ok_Click);
            // 
            // bt_close
            // 
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(1500, 395);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 34;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // frm_customers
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
            this.Name = "frm_customers";
            this.Text = "frm_customers";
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
        private Lib.zTEXTBOX ztb_pkey;
        private Lib.zBTN zBTN2;
        private Lib.zTEXTBOX ztb_name;
        private Lib.zBTN zBTN3;
        private Lib.zTEXTBOX ztb_registration;
        private Lib.zBTN zBTN4;
        private Lib.zTEXTBOX ztb_resident;
        private Lib.zBTN zBTN5;
        private Lib.zTEXTBOX ztb_tel;
        private Lib.zBTN zBTN6;
        private Lib.zTEXTBOX ztb_person_name;
        private Lib.zBTN zBTN7;
        private Lib.zTEXTBOX ztb_person_tel;
        private Lib.zBTN zBTN8;
        private Lib.zTEXTBOX ztb_person_email;
        private Lib.zBTN zBTN9;
        private Lib.zTEXTBOX ztb_address;
        private Lib.zBTN zBTN10;
        private Lib.zTEXTBOX ztb_memo;
        private Lib.zBTN zBTN11;
        private System.Windows.Forms.CheckBox chk_buyer;
        private System.Windows.Forms.CheckBox chk_seller;
        public System.Windows.Forms.Button bt_new;
        public System.Windows.Forms.Button bt_modify;
        public System.Windows.Forms.Button bt_delete;
        public System.Windows.Forms.Button bt_cancel;
        public System.Windows.Forms.Button bt_ok;
        public System.Windows.Forms.Button bt_close;
    }
}
