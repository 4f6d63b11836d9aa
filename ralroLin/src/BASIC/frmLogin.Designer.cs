namespace BASIC
{
    partial class frmLogin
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
			this.cb_server = new System.Windows.Forms.ComboBox();
			this.lb_server = new System.Windows.Forms.Label();
			this.lb_id = new System.Windows.Forms.Label();
			this.lb_pw = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.bt_db_setting = new System.Windows.Forms.Button();
			this.zbt_id_save = new Lib.zBTN();
			this.zpn_banner = new Lib.zPANEL();
			this.label2 = new System.Windows.Forms.Label();
			this.lb_ver = new System.Windows.Forms.Label();
			this.zbt_db = new Lib.zBTN();
			this.zbt_join = new Lib.zBTN();
			this.zbt_login = new Lib.zBTN();
			this.ztb_pw = new Lib.zTEXTBOX();
			this.ztb_id = new Lib.zTEXTBOX();
			this.zpn_banner.SuspendLayout();
			this.SuspendLayout();
			// 
			// cb_server
			// 
			this.cb_server.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.cb_server.FormattingEnabled = true;
			this.cb_server.Location = new System.Drawing.Point(208, 205);
			this.cb_server.Margin = new System.Windows.Forms.Padding(2);
			this.cb_server.Name = "cb_server";
			this.cb_server.Size = new System.Drawing.Size(153, 27);
			this.cb_server.TabIndex = 2;
			this.cb_server.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_server_KeyDown);
			this.cb_server.Leave += new System.EventHandler(this.cb_server_Leave);
			// 
			// lb_server
			// 
			this.lb_server.AutoSize = true;
			this.lb_server.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.lb_server.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lb_server.Location = new System.Drawing.Point(166, 209);
			this.lb_server.Name = "lb_server";
			this.lb_server.Size = new System.Drawing.Size(37, 19);
			this.lb_server.TabIndex = 1;
			this.lb_server.Text = "서버";
			// 
			// lb_id
			// 
			this.lb_id.AutoSize = true;
			this.lb_id.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.lb_id.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lb_id.Location = new System.Drawing.Point(152, 240);
			this.lb_id.Name = "lb_id";
			this.lb_id.Size = new System.Drawing.Size(51, 19);
			this.lb_id.TabIndex = 3;
			this.lb_id.Text = "사원명";
			// 
			// lb_pw
			// 
			this.lb_pw.AutoSize = true;
			this.lb_pw.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.lb_pw.ForeColor = System.Drawing.Color.MidnightBlue;
			this.lb_pw.Location = new System.Drawing.Point(138, 270);
			this.lb_pw.Name = "lb_pw";
			this.lb_pw.Size = new System.Drawing.Size(65, 19);
			this.lb_pw.TabIndex = 5;
			this.lb_pw.Text = "비밀번호";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label1.Location = new System.Drawing.Point(12, 299);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(153, 24);
			this.label1.TabIndex = 9;
			this.label1.Text = "※ 처음 사용자는\r\n   '관리자'로 로그인하세요.";
			// 
			// bt_db_setting
			// 
			this.bt_db_setting.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.bt_db_setting.ForeColor = System.Drawing.Color.MidnightBlue;
			this.bt_db_setting.Location = new System.Drawing.Point(366, 205);
			this.bt_db_setting.Name = "bt_db_setting";
			this.bt_db_setting.Size = new System.Drawing.Size(48, 27);
			this.bt_db_setting.TabIndex = 10;
			this.bt_db_setting.Text = "설정";
			this.bt_db_setting.UseVisualStyleBackColor = true;
			this.bt_db_setting.Click += new System.EventHandler(this.bt_db_setting_Click);
			// 
			// zbt_id_save
			// 
			this.zbt_id_save._checked = false;
			this.zbt_id_save._clear_image_down = false;
			this.zbt_id_save._clear_image_over = false;
			this.zbt_id_save._clear_image_up = false;
			this.zbt_id_save._clear_image_v00 = false;
			this.zbt_id_save._clear_image_v01 = false;
			this.zbt_id_save._clear_image_v02 = false;
			this.zbt_id_save._clear_image_v03 = false;
			this.zbt_id_save._clear_image_v04 = false;
			this.zbt_id_save._enable = true;
			this.zbt_id_save._font_offset = new System.Drawing.Point(0, 0);
			this.zbt_id_save._image_down = ((System.Drawing.Image)(resources.GetObject("zbt_id_save._image_down")));
			this.zbt_id_save._image_num = 0;
			this.zbt_id_save._image_over = null;
			this.zbt_id_save._image_up = ((System.Drawing.Image)(resources.GetObject("zbt_id_save._image_up")));
			this.zbt_id_save._image_v00 = null;
			this.zbt_id_save._image_v01 = null;
			this.zbt_id_save._image_v02 = null;
			this.zbt_id_save._image_v03 = null;
			this.zbt_id_save._image_v04 = null;
			this.zbt_id_save._mode = Lib.zBTN._Mode.CheckBox;
			this.zbt_id_save._text_auto = true;
			this.zbt_id_save.FlatAppearance.BorderSize = 0;
			this.zbt_id_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.zbt_id_save.Location = new System.Drawing.Point(41, 211);
			this.zbt_id_save.Name = "zbt_id_save";
			this.zbt_id_save.Size = new System.Drawing.Size(80, 21);
			this.zbt_id_save.T = null;
			this.zbt_id_save.TabIndex = 4;
			this.zbt_id_save.UseVisualStyleBackColor = true;
			this.zbt_id_save.Visible = false;
			this.zbt_id_save.Click += new System.EventHandler(this.zbt_id_save_Click);
			// 
			// zpn_banner
			// 
			this.zpn_banner._autosize = true;
			this.zpn_banner._clear_image_v00 = false;
			this.zpn_banner._clear_image_v01 = false;
			this.zpn_banner._clear_image_v02 = false;
			this.zpn_banner._clear_image_v03 = false;
			this.zpn_banner._clear_image_v04 = false;
			this.zpn_banner._dev_mode = false;
			this.zpn_banner._iamge_autosize = false;
			this.zpn_banner._image_num = 0;
			this.zpn_banner._image_v00 = ((System.Drawing.Image)(resources.GetObject("zpn_banner._image_v00")));
			this.zpn_banner._image_v01 = null;
			this.zpn_banner._image_v02 = null;
			this.zpn_banner._image_v03 = null;
			this.zpn_banner._image_v04 = null;
			this.zpn_banner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.zpn_banner.Controls.Add(this.label2);
			this.zpn_banner.Controls.Add(this.lb_ver);
			this.zpn_banner.Location = new System.Drawing.Point(0, 0);
			this.zpn_banner.Name = "zpn_banner";
			this.zpn_banner.Size = new System.Drawing.Size(420, 200);
			this.zpn_banner.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.Location = new System.Drawing.Point(312, 170);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(98, 19);
			this.label2.TabIndex = 0;
			this.label2.Text = "Rev1.0000.00";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label2.Visible = false;
			// 
			// lb_ver
			// 
			this.lb_ver.BackColor = System.Drawing.Color.Transparent;
			this.lb_ver.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.lb_ver.ForeColor = System.Drawing.Color.FromArgb(25, 146, 200);
			this.lb_ver.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lb_ver.Location = new System.Drawing.Point(242, 24);
			this.lb_ver.Name = "lb_ver";
			this.lb_ver.Size = new System.Drawing.Size(170, 23);
			this.lb_ver.TabIndex = 0;
			this.lb_ver.Text = "Rev1.0000.00";
			this.lb_ver.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// zbt_db
			// 
			this.zbt_db._checked = false;
			this.zbt_db._clear_image_down = false;
			this.zbt_db._clear_image_over = false;
			this.zbt_db._clear_image_up = false;
			this.zbt_db._clear_image_v00 = false;
			this.zbt_db._clear_image_v01 = false;
			this.zbt_db._clear_image_v02 = false;
			this.zbt_db._clear_image_v03 = false;
			this.zbt_db._clear_image_v04 = false;
			this.zbt_db._enable = true;
			this.zbt_db._font_offset = new System.Drawing.Point(0, 0);
			this.zbt_db._image_down = ((System.Drawing.Image)(resources.GetObject("zbt_db._image_down")));
			this.zbt_db._image_num = 0;
			this.zbt_db._image_over = ((System.Drawing.Image)(resources.GetObject("zbt_db._image_over")));
			this.zbt_db._image_up = ((System.Drawing.Image)(resources.GetObject("zbt_db._image_up")));
			this.zbt_db._image_v00 = null;
			this.zbt_db._image_v01 = null;
			this.zbt_db._image_v02 = null;
			this.zbt_db._image_v03 = null;
			this.zbt_db._image_v04 = null;
			this.zbt_db._mode = Lib.zBTN._Mode.Button;
			this.zbt_db._text_auto = true;
			this.zbt_db.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.zbt_db.FlatAppearance.BorderSize = 0;
			this.zbt_db.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.zbt_db.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.zbt_db.ForeColor = System.Drawing.Color.White;
			this.zbt_db.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.zbt_db.Location = new System.Drawing.Point(21, 234);
			this.zbt_db.Margin = new System.Windows.Forms.Padding(2);
			this.zbt_db.Name = "zbt_db";
			this.zbt_db.Size = new System.Drawing.Size(100, 30);
			this.zbt_db.T = "Local DB설치";
			this.zbt_db.TabIndex = 7;
			this.zbt_db.Text = "Local DB설치";
			this.zbt_db.UseVisualStyleBackColor = true;
			this.zbt_db.Visible = false;
			this.zbt_db.Click += new System.EventHandler(this.zbt_db_Click);
			// 
			// zbt_join
			// 
			this.zbt_join._checked = false;
			this.zbt_join._clear_image_down = false;
			this.zbt_join._clear_image_over = false;
			this.zbt_join._clear_image_up = false;
			this.zbt_join._clear_image_v00 = false;
			this.zbt_join._clear_image_v01 = false;
			this.zbt_join._clear_image_v02 = false;
			this.zbt_join._clear_image_v03 = false;
			this.zbt_join._clear_image_v04 = false;
			this.zbt_join._enable = true;
			this.zbt_join._font_offset = new System.Drawing.Point(0, 0);
			this.zbt_join._image_down = ((System.Drawing.Image)(resources.GetObject("zbt_join._image_down")));
			this.zbt_join._image_num = 0;
			this.zbt_join._image_over = ((System.Drawing.Image)(resources.GetObject("zbt_join._image_over")));
			this.zbt_join._image_up = ((System.Drawing.Image)(resources.GetObject("zbt_join._image_up")));
			this.zbt_join._image_v00 = null;
			this.zbt_join._image_v01 = null;
			this.zbt_join._image_v02 = null;
			this.zbt_join._image_v03 = null;
			this.zbt_join._image_v04 = null;
			this.zbt_join._mode = Lib.zBTN._Mode.Button;
			this.zbt_join._text_auto = true;
			this.zbt_join.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.zbt_join.FlatAppearance.BorderSize = 0;
			this.zbt_join.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.zbt_join.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.zbt_join.ForeColor = System.Drawing.Color.White;
			this.zbt_join.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.zbt_join.Location = new System.Drawing.Point(208, 296);
			this.zbt_join.Margin = new System.Windows.Forms.Padding(2);
			this.zbt_join.Name = "zbt_join";
			this.zbt_join.Size = new System.Drawing.Size(100, 30);
			this.zbt_join.T = "회원가입";
			this.zbt_join.TabIndex = 7;
			this.zbt_join.Text = "회원가입";
			this.zbt_join.UseVisualStyleBackColor = true;
			this.zbt_join.Visible = false;
			this.zbt_join.Click += new System.EventHandler(this.zbt_join_Click);
			// 
			// zbt_login
			// 
			this.zbt_login._checked = false;
			this.zbt_login._clear_image_down = false;
			this.zbt_login._clear_image_over = false;
			this.zbt_login._clear_image_up = false;
			this.zbt_login._clear_image_v00 = false;
			this.zbt_login._clear_image_v01 = false;
			this.zbt_login._clear_image_v02 = false;
			this.zbt_login._clear_image_v03 = false;
			this.zbt_login._clear_image_v04 = false;
			this.zbt_login._enable = true;
			this.zbt_login._font_offset = new System.Drawing.Point(0, 0);
			this.zbt_login._image_down = ((System.Drawing.Image)(resources.GetObject("zbt_login._image_down")));
			this.zbt_login._image_num = 0;
			this.zbt_login._image_over = ((System.Drawing.Image)(resources.GetObject("zbt_login._image_over")));
			this.zbt_login._image_up = ((System.Drawing.Image)(resources.GetObject("zbt_login._image_up")));
			this.zbt_login._image_v00 = null;
			this.zbt_login._image_v01 = null;
			this.zbt_login._image_v02 = null;
			this.zbt_login._image_v03 = null;
			this.zbt_login._image_v04 = null;
			this.zbt_login._mode = Lib.zBTN._Mode.Button;
			this.zbt_login._text_auto = true;
			this.zbt_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.zbt_login.FlatAppearance.BorderSize = 0;
			this.zbt_login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.zbt_login.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.zbt_login.ForeColor = System.Drawing.Color.White;
			this.zbt_login.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.zbt_login.Location = new System.Drawing.Point(312, 296);
			this.zbt_login.Margin = new System.Windows.Forms.Padding(2);
			this.zbt_login.Name = "zbt_login";
			this.zbt_login.Size = new System.Drawing.Size(100, 30);
			this.zbt_login.T = "로그인";
			this.zbt_login.TabIndex = 8;
			this.zbt_login.Text = "로그인";
			this.zbt_login.UseVisualStyleBackColor = true;
			this.zbt_login.Click += new System.EventHandler(this.zbt_login_Click);
			// 
			// ztb_pw
			// 
			this.ztb_pw._Error = false;
			this.ztb_pw._ErrorColor = System.Drawing.Color.LightPink;
			this.ztb_pw._FocusColor = System.Drawing.Color.White;
			this.ztb_pw._HintColor = System.Drawing.Color.DimGray;
			this.ztb_pw._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.ztb_pw._HintText = "비밀번호";
			this.ztb_pw._LostColor = System.Drawing.Color.White;
			this.ztb_pw._NumDot = 0;
			this.ztb_pw._NumDotAll = false;
			this.ztb_pw._NumMode = false;
			this.ztb_pw._NumThousands = false;
			this.ztb_pw._NumZero = false;
			this.ztb_pw._Password = true;
			this.ztb_pw._TextColor = System.Drawing.SystemColors.WindowText;
			this.ztb_pw._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.ztb_pw.BackColor = System.Drawing.Color.White;
			this.ztb_pw.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.ztb_pw.ForeColor = System.Drawing.Color.DimGray;
			this.ztb_pw.Location = new System.Drawing.Point(208, 266);
			this.ztb_pw.Margin = new System.Windows.Forms.Padding(2);
			this.ztb_pw.MaxLength = 20;
			this.ztb_pw.Name = "ztb_pw";
			this.ztb_pw.Size = new System.Drawing.Size(204, 26);
			this.ztb_pw.T = "";
			this.ztb_pw.TabIndex = 6;
			this.ztb_pw.Tdb = "";
			// 
			// ztb_id
			// 
			this.ztb_id._Error = false;
			this.ztb_id._ErrorColor = System.Drawing.Color.LightPink;
			this.ztb_id._FocusColor = System.Drawing.Color.White;
			this.ztb_id._HintColor = System.Drawing.Color.DimGray;
			this.ztb_id._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.ztb_id._HintText = "아이디";
			this.ztb_id._LostColor = System.Drawing.Color.White;
			this.ztb_id._NumDot = 0;
			this.ztb_id._NumDotAll = false;
			this.ztb_id._NumMode = false;
			this.ztb_id._NumThousands = false;
			this.ztb_id._NumZero = false;
			this.ztb_id._Password = false;
			this.ztb_id._TextColor = System.Drawing.SystemColors.WindowText;
			this.ztb_id._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.ztb_id.BackColor = System.Drawing.Color.White;
			this.ztb_id.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.ztb_id.ForeColor = System.Drawing.Color.DimGray;
			this.ztb_id.Location = new System.Drawing.Point(208, 236);
			this.ztb_id.Margin = new System.Windows.Forms.Padding(2);
			this.ztb_id.MaxLength = 20;
			this.ztb_id.Name = "ztb_id";
			this.ztb_id.Size = new System.Drawing.Size(204, 26);
			this.ztb_id.T = "";
			this.ztb_id.TabIndex = 4;
			this.ztb_id.Tdb = "";
			this.ztb_id.TextChanged += new System.EventHandler(this.ztb_id_TextChanged);
			// 
			// frmLogin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(420, 334);
			this.Controls.Add(this.bt_db_setting);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.zbt_id_save);
			this.Controls.Add(this.zpn_banner);
			this.Controls.Add(this.lb_pw);
			this.Controls.Add(this.lb_id);
			this.Controls.Add(this.lb_server);
			this.Controls.Add(this.zbt_db);
			this.Controls.Add(this.zbt_join);
			this.Controls.Add(this.zbt_login);
			this.Controls.Add(this.cb_server);
			this.Controls.Add(this.ztb_pw);
			this.Controls.Add(this.ztb_id);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogin";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "대한민국 무료 ERP - www.erp-vendor.example/erp";
			this.Shown += new System.EventHandler(this.frmLogin_Shown);
			this.zpn_banner.ResumeLayout(false);
			this.zpn_banner.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Lib.zTEXTBOX ztb_id;
		private Lib.zTEXTBOX ztb_pw;
		private Lib.zBTN zbt_login;
		private Lib.zBTN zbt_id_save;
		private System.Windows.Forms.Label lb_server;
		private System.Windows.Forms.Label lb_id;
		private System.Windows.Forms.Label lb_pw;
		private System.Windows.Forms.ComboBox cb_server;
		private Lib.zPANEL zpn_banner;
		private Lib.zBTN zbt_join;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lb_ver;
		private Lib.zBTN zbt_db;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bt_db_setting;
	}
}
