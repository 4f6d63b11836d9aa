namespace ralroLin
{
    partial class frm_serial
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
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_new = new System.Windows.Forms.Button();
            this.tab_customers_all = new System.Windows.Forms.TabPage();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.gbox = new System.Windows.Forms.GroupBox();
            this.zBTN12 = new Lib.zBTN();
            this.ztb_search = new Lib.zTEXTBOX();
            this.label2 = new System.Windows.Forms.Label();
            this.ztb_part_name = new Lib.zTEXTBOX();
            this.ztb_pkey = new Lib.zTEXTBOX();
            this.ztb_serial_auto1 = new Lib.zTEXTBOX();
            this.zBTN1 = new Lib.zBTN();
            this.ztb_vender = new Lib.zTEXTBOX();
            this.ztb_name = new Lib.zTEXTBOX();
            this.ztb_standard = new Lib.zTEXTBOX();
            this.bt_close = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.cb_pkey = new System.Windows.Forms.ComboBox();
            this.dtp_date = new System.Windows.Forms.DateTimePicker();
            this.zBTN3 = new Lib.zBTN();
            this.zBTN4 = new Lib.zBTN();
            this.zBTN9 = new Lib.zBTN();
            this.zBTN8 = new Lib.zBTN();
            this.zBTN5 = new Lib.zBTN();
            this.zBTN7 = new Lib.zBTN();
            this.zBTN2 = new Lib.zBTN();
            this.zBTN6 = new Lib.zBTN();
            this.ztb_items_pkey = new Lib.zTEXTBOX();
            this.ztb_serial_preview = new Lib.zTEXTBOX();
            this.ztb_quantity = new Lib.zTEXTBOX();
            this.bt_add = new System.Windows.Forms.Button();
            this.bt_dn = new System.Windows.Forms.Button();
            this.bt_up = new System.Windows.Forms.Button();
            this.bt_del = new System.Windows.Forms.Button();
            this.fdl1 = new BrightIdeasSoftware.FastDataListView();
            this.bt_modify = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbox.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_delete
            // 
            this.bt_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_delete.Location = new System.Drawing.Point(1227, 926);
            this.bt_delete.Margin = new System.Windows.Forms.Padding(1);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(80, 29);
            this.bt_delete.TabIndex = 4;
            this.bt_delete.Text = "삭제";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Visible = false;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_ok.Location = new System.Drawing.Point(1391, 926);
            this.bt_ok.Margin = new System.Windows.Forms.Padding(1);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 29);
            this.bt_ok.TabIndex = 6;
            this.bt_ok.Text = "저장";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Visible = false;
            this.bt_ok.Click += new System.EventHandler(this.zbt_ok_Click);
            // 
            // bt_new
            // 
            this.bt_new.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_new.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_new.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_new.Location = new System.Drawing.Point(1063, 926);
            this.bt_new.Margin = new System.Windows.Forms.Padding(1);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(80, 29);
            this.bt_new.TabIndex = 2;
            this.bt_new.Text = "신규";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.zbt_new_Click);
            // 
            // tab_customers_all
            // 
            this.tab_customers_all.Location = new System.Drawing.Point(4, 22);
            this.tab_customers_all.Name = "tab_customers_all";
            this.tab_customers_all.Padding = new System.Windows.Forms.Padding(3);
            this.tab_customers_all.Size = new System.Drawing.Size(1124, 851);
            this.tab_customers_all.TabIndex = 2;
            this.tab_customers_all.Text = "tabPage3";
            this.tab_customers_all.UseVisualStyleBackColor = true;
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
            this.tabControl.Size = new System.Drawing.Size(1034, 886);
            this.tabControl.TabIndex = 6;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // gbox
            // 
            this.gbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbox.Controls.Add(this.tabControl);
            this.gbox.Controls.Add(this.zBTN12);
            this.gbox.Controls.Add(this.ztb_search);
            this.gbox.Controls.Add(this.label2);
            this.gbox.Controls.Add(this.ztb_part_name);
            this.gbox.Controls.Add(this.ztb_pkey);
            this.gbox.Controls.Add(this.ztb_serial_auto1);
            this.gbox.Controls.Add(this.zBTN1);
            this.gbox.Location = new System.Drawing.Point(7, 5);
            this.gbox.Name = "gbox";
            this.gbox.Size = new System.Drawing.Size(1050, 950);
            this.gbox.TabIndex = 0;
            this.gbox.TabStop = false;
            // 
            // zBTN12
            // 
            this.zBTN12._checked = false;
            this.zBTN12._clear_image_down = false;
            this.zBTN12._clear_image_over = false;
            this.zBTN12._clear_image_up = false;
            this.zBTN12._clear_image_v00 = false;
            this.zBTN12._clear_image_v01 = false;
            this.zBTN12._clear_image_v02 = false;
            this.zBTN12._clear_image_v03 = false;
            this.zBTN12._clear_image_v04 = false;
            this.zBTN12._enable = true;
            this.zBTN12._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN12._image_down = null;
            this.zBTN12._image_num = 0;
            this.zBTN12._image_over = null;
            this.zBTN12._image_up = null;
            this.zBTN12._image_v00 = null;
            this.zBTN12._image_v01 = null;
            this.zBTN12._image_v02 = null;
            this.zBTN12._image_v03 = null;
            this.zBTN12._image_v04 = null;
            this.zBTN12._mode = Lib.zBTN._Mode.Label;
            this.zBTN12._text_auto = true;
            this.zBTN12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN12.Enabled = false;
            this.zBTN12.FlatAppearance.BorderSize = 0;
            this.zBTN12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN12.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN12.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN12.Location = new System.Drawing.Point(10, 25);
            this.zBTN12.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN12.Name = "zBTN12";
            this.zBTN12.Size = new System.Drawing.Size(120, 26);
            this.zBTN12.T = "검색";
            this.zBTN12.TabIndex = 0;
            this.zBTN12.Text = "검색";
            this.zBTN12.UseVisualStyleBackColor = false;
            // 
            // ztb_search
            // 
            this.ztb_search._Error = false;
            this.ztb_search._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_search._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_search._HintColor = System.Drawing.Color.DimGray;
            this.ztb_search._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_search._HintText = "";
            this.ztb_search._LostColor = System.Drawing.Color.White;
            this.ztb_search._NumDot = 0;
            this.ztb_search._NumDotAll = false;
            this.ztb_search._NumMode = false;
            this.ztb_search._NumThousands = false;
            this.ztb_search._NumZero = false;
            this.ztb_search._Password = false;
            this.ztb_search._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_search._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_search.BackColor = System.Drawing.Color.White;
            this.ztb_search.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_search.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_search.Location = new System.Drawing.Point(135, 25);
            this.ztb_search.MaxLength = 20;
            this.ztb_search.Name = "ztb_search";
            this.ztb_search.Size = new System.Drawing.Size(360, 26);
            this.ztb_search.T = "";
            this.ztb_search.TabIndex = 1;
            this.ztb_search.Tdb = "";
            this.ztb_search.TextChanged += new System.EventHandler(this.ztb_search_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(583, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = ">>";
            this.label2.Visible = false;
            // 
            // ztb_part_name
            // 
            this.ztb_part_name._Error = false;
            this.ztb_part_name._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_part_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_part_name._HintColor = System.Drawing.Color.DimGray;
            this.ztb_part_name._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_part_name._HintText = "";
            this.ztb_part_name._LostColor = System.Drawing.Color.White;
            this.ztb_part_name._NumDot = 0;
            this.ztb_part_name._NumDotAll = false;
            this.ztb_part_name._NumMode = false;
            this.ztb_part_name._NumThousands = false;
            this.ztb_part_name._NumZero = false;
            this.ztb_part_name._Password = false;
            this.ztb_part_name._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_part_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_part_name.BackColor = System.Drawing.Color.White;
            this.ztb_part_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_part_name.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_part_name.Location = new System.Drawing.Point(741, 25);
            this.ztb_part_name.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_part_name.MaxLength = 20;
            this.ztb_part_name.Name = "ztb_part_name";
            this.ztb_part_name.Size = new System.Drawing.Size(53, 26);
            this.ztb_part_name.T = "";
            this.ztb_part_name.TabIndex = 5;
            this.ztb_part_name.Tdb = "";
            this.ztb_part_name.Visible = false;
            // 
            // ztb_pkey
            // 
            this.ztb_pkey._Error = false;
            this.ztb_pkey._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_pkey._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_pkey._HintColor = System.Drawing.Color.DimGray;
            this.ztb_pkey._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey._HintText = "";
            this.ztb_pkey._LostColor = System.Drawing.Color.White;
            this.ztb_pkey._NumDot = 0;
            this.ztb_pkey._NumDotAll = false;
            this.ztb_pkey._NumMode = false;
            this.ztb_pkey._NumThousands = false;
            this.ztb_pkey._NumZero = false;
            this.ztb_pkey._Password = false;
            this.ztb_pkey._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_pkey._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.BackColor = System.Drawing.Color.White;
            this.ztb_pkey.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_pkey.Location = new System.Drawing.Point(499, 25);
            this.ztb_pkey.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_pkey.MaxLength = 20;
            this.ztb_pkey.Name = "ztb_pkey";
            this.ztb_pkey.Size = new System.Drawing.Size(53, 26);
            this.ztb_pkey.T = "";
            this.ztb_pkey.TabIndex = 2;
            this.ztb_pkey.Tdb = "";
            this.ztb_pkey.Visible = false;
            // 
            // ztb_serial_auto1
            // 
            this.ztb_serial_auto1._Error = false;
            this.ztb_serial_auto1._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_serial_auto1._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_serial_auto1._HintColor = System.Drawing.Color.DimGray;
            this.ztb_serial_auto1._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_serial_auto1._HintText = "";
            this.ztb_serial_auto1._LostColor = System.Drawing.Color.White;
            this.ztb_serial_auto1._NumDot = 0;
            this.ztb_serial_auto1._NumDotAll = false;
            this.ztb_serial_auto1._NumMode = false;
            this.ztb_serial_auto1._NumThousands = false;
            this.ztb_serial_auto1._NumZero = false;
            this.ztb_serial_auto1._Password = false;
            this.ztb_serial_auto1._TextColor = System.Drawing.Color.Blue;
            this.ztb_serial_auto1._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_serial_auto1.BackColor = System.Drawing.Color.White;
            this.ztb_serial_auto1.Enabled = false;
            this.ztb_serial_auto1.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_serial_auto1.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_serial_auto1.Location = new System.Drawing.Point(623, 37);
            this.ztb_serial_auto1.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_serial_auto1.MaxLength = 20;
            this.ztb_serial_auto1.Name = "ztb_serial_auto1";
            this.ztb_serial_auto1.Size = new System.Drawing.Size(100, 26);
            this.ztb_serial_auto1.T = "";
            this.ztb_serial_auto1.TabIndex = 15;
            this.ztb_serial_auto1.Tdb = "";
            this.ztb_serial_auto1.Visible = false;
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
            this.zBTN1.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.zBTN1.Location = new System.Drawing.Point(623, 12);
            this.zBTN1.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN1.Name = "zBTN1";
            this.zBTN1.Size = new System.Drawing.Size(100, 22);
            this.zBTN1.T = "업체코드";
            this.zBTN1.TabIndex = 6;
            this.zBTN1.Text = "업체코드";
            this.zBTN1.UseVisualStyleBackColor = false;
            this.zBTN1.Visible = false;
            // 
            // ztb_vender
            // 
            this.ztb_vender._Error = false;
            this.ztb_vender._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_vender._FocusColor = System.Drawing.Color.LightGray;
            this.ztb_vender._HintColor = System.Drawing.Color.DimGray;
            this.ztb_vender._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_vender._HintText = "";
            this.ztb_vender._LostColor = System.Drawing.Color.LightGray;
            this.ztb_vender._NumDot = 0;
            this.ztb_vender._NumDotAll = false;
            this.ztb_vender._NumMode = false;
            this.ztb_vender._NumThousands = false;
            this.ztb_vender._NumZero = false;
            this.ztb_vender._Password = false;
            this.ztb_vender._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_vender._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_vender.BackColor = System.Drawing.Color.LightGray;
            this.ztb_vender.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_vender.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_vender.Location = new System.Drawing.Point(444, 113);
            this.ztb_vender.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_vender.MaxLength = 20;
            this.ztb_vender.Name = "ztb_vender";
            this.ztb_vender.ReadOnly = true;
            this.ztb_vender.Size = new System.Drawing.Size(80, 26);
            this.ztb_vender.T = "";
            this.ztb_vender.TabIndex = 12;
            this.ztb_vender.Tdb = "";
            // 
            // ztb_name
            // 
            this.ztb_name._Error = false;
            this.ztb_name._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_name._FocusColor = System.Drawing.Color.LightGray;
            this.ztb_name._HintColor = System.Drawing.Color.DimGray;
            this.ztb_name._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name._HintText = "";
            this.ztb_name._LostColor = System.Drawing.Color.LightGray;
            this.ztb_name._NumDot = 0;
            this.ztb_name._NumDotAll = false;
            this.ztb_name._NumMode = false;
            this.ztb_name._NumThousands = false;
            this.ztb_name._NumZero = false;
            this.ztb_name._Password = false;
            this.ztb_name._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.BackColor = System.Drawing.Color.LightGray;
            this.ztb_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_name.Location = new System.Drawing.Point(10, 115);
            this.ztb_name.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_name.MaxLength = 20;
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.ReadOnly = true;
            this.ztb_name.Size = new System.Drawing.Size(306, 26);
            this.ztb_name.T = "";
            this.ztb_name.TabIndex = 10;
            this.ztb_name.Tdb = "";
            // 
            // ztb_standard
            // 
            this.ztb_standard._Error = false;
            this.ztb_standard._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_standard._FocusColor = System.Drawing.Color.LightGray;
            this.ztb_standard._HintColor = System.Drawing.Color.DimGray;
            this.ztb_standard._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_standard._HintText = "";
            this.ztb_standard._LostColor = System.Drawing.Color.LightGray;
            this.ztb_standard._NumDot = 0;
            this.ztb_standard._NumDotAll = false;
            this.ztb_standard._NumMode = false;
            this.ztb_standard._NumThousands = false;
            this.ztb_standard._NumZero = false;
            this.ztb_standard._Password = false;
            this.ztb_standard._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_standard._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_standard.BackColor = System.Drawing.Color.LightGray;
            this.ztb_standard.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_standard.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_standard.Location = new System.Drawing.Point(318, 113);
            this.ztb_standard.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_standard.MaxLength = 20;
            this.ztb_standard.Name = "ztb_standard";
            this.ztb_standard.ReadOnly = true;
            this.ztb_standard.Size = new System.Drawing.Size(122, 26);
            this.ztb_standard.T = "";
            this.ztb_standard.TabIndex = 11;
            this.ztb_standard.Tdb = "";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(1473, 926);
            this.bt_close.Margin = new System.Windows.Forms.Padding(1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 7;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Visible = false;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.cb_pkey);
            this.groupBox8.Controls.Add(this.dtp_date);
            this.groupBox8.Controls.Add(this.zBTN3);
            this.groupBox8.Controls.Add(this.ztb_vender);
            this.groupBox8.Controls.Add(this.zBTN4);
            this.groupBox8.Controls.Add(this.ztb_standard);
            this.groupBox8.Controls.Add(this.ztb_name);
            this.groupBox8.Controls.Add(this.zBTN9);
            this.groupBox8.Controls.Add(this.zBTN8);
            this.groupBox8.Controls.Add(this.zBTN5);
            this.groupBox8.Controls.Add(this.zBTN7);
            this.groupBox8.Controls.Add(this.zBTN2);
            this.groupBox8.Controls.Add(this.zBTN6);
            this.groupBox8.Controls.Add(this.ztb_items_pkey);
            this.groupBox8.Controls.Add(this.ztb_serial_preview);
            this.groupBox8.Controls.Add(this.ztb_quantity);
            this.groupBox8.Controls.Add(this.bt_add);
            this.groupBox8.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox8.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox8.Location = new System.Drawing.Point(1063, 5);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.groupBox8.Size = new System.Drawing.Size(843, 151);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "일련번호발행";
            // 
            // cb_pkey
            // 
            this.cb_pkey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_pkey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb_pkey.FormattingEnabled = true;
            this.cb_pkey.Location = new System.Drawing.Point(134, 55);
            this.cb_pkey.Margin = new System.Windows.Forms.Padding(2);
            this.cb_pkey.Name = "cb_pkey";
            this.cb_pkey.Size = new System.Drawing.Size(182, 27);
            this.cb_pkey.TabIndex = 20;
            // 
            // dtp_date
            // 
            this.dtp_date.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_date.CustomFormat = " ";
            this.dtp_date.Enabled = false;
            this.dtp_date.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_date.Location = new System.Drawing.Point(10, 55);
            this.dtp_date.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new System.Drawing.Size(120, 26);
            this.dtp_date.TabIndex = 8;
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
            this.zBTN3.Location = new System.Drawing.Point(528, 85);
            this.zBTN3.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN3.Name = "zBTN3";
            this.zBTN3.Size = new System.Drawing.Size(184, 26);
            this.zBTN3.T = "일련번호 미리보기";
            this.zBTN3.TabIndex = 7;
            this.zBTN3.Text = "일련번호 미리보기";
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
            this.zBTN4.Location = new System.Drawing.Point(624, 25);
            this.zBTN4.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN4.Name = "zBTN4";
            this.zBTN4.Size = new System.Drawing.Size(88, 26);
            this.zBTN4.T = "수량";
            this.zBTN4.TabIndex = 5;
            this.zBTN4.Text = "수량";
            this.zBTN4.UseVisualStyleBackColor = false;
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
            this.zBTN9.Location = new System.Drawing.Point(444, 85);
            this.zBTN9.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN9.Name = "zBTN9";
            this.zBTN9.Size = new System.Drawing.Size(80, 26);
            this.zBTN9.T = "제조사";
            this.zBTN9.TabIndex = 4;
            this.zBTN9.Text = "제조사";
            this.zBTN9.UseVisualStyleBackColor = false;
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
            this.zBTN8.Location = new System.Drawing.Point(320, 85);
            this.zBTN8.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN8.Name = "zBTN8";
            this.zBTN8.Size = new System.Drawing.Size(120, 26);
            this.zBTN8.T = "규격";
            this.zBTN8.TabIndex = 3;
            this.zBTN8.Text = "규격";
            this.zBTN8.UseVisualStyleBackColor = false;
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
            this.zBTN5.Location = new System.Drawing.Point(10, 86);
            this.zBTN5.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN5.Name = "zBTN5";
            this.zBTN5.Size = new System.Drawing.Size(306, 26);
            this.zBTN5.T = "품목명";
            this.zBTN5.TabIndex = 2;
            this.zBTN5.Text = "품목명";
            this.zBTN5.UseVisualStyleBackColor = false;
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
            this.zBTN7.Location = new System.Drawing.Point(320, 25);
            this.zBTN7.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN7.Name = "zBTN7";
            this.zBTN7.Size = new System.Drawing.Size(300, 26);
            this.zBTN7.T = "품목코드";
            this.zBTN7.TabIndex = 1;
            this.zBTN7.Text = "품목코드";
            this.zBTN7.UseVisualStyleBackColor = false;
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
            this.zBTN2.Location = new System.Drawing.Point(134, 25);
            this.zBTN2.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN2.Name = "zBTN2";
            this.zBTN2.Size = new System.Drawing.Size(182, 26);
            this.zBTN2.T = "품목구분";
            this.zBTN2.TabIndex = 0;
            this.zBTN2.Text = "품목구분";
            this.zBTN2.UseVisualStyleBackColor = false;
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
            this.zBTN6.Location = new System.Drawing.Point(10, 25);
            this.zBTN6.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN6.Name = "zBTN6";
            this.zBTN6.Size = new System.Drawing.Size(120, 26);
            this.zBTN6.T = "발행일자";
            this.zBTN6.TabIndex = 0;
            this.zBTN6.Text = "발행일자";
            this.zBTN6.UseVisualStyleBackColor = false;
            // 
            // ztb_items_pkey
            // 
            this.ztb_items_pkey._Error = false;
            this.ztb_items_pkey._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_items_pkey._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_items_pkey._HintColor = System.Drawing.Color.DimGray;
            this.ztb_items_pkey._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_items_pkey._HintText = "";
            this.ztb_items_pkey._LostColor = System.Drawing.Color.White;
            this.ztb_items_pkey._NumDot = 0;
            this.ztb_items_pkey._NumDotAll = false;
            this.ztb_items_pkey._NumMode = false;
            this.ztb_items_pkey._NumThousands = false;
            this.ztb_items_pkey._NumZero = false;
            this.ztb_items_pkey._Password = false;
            this.ztb_items_pkey._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_items_pkey._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_items_pkey.BackColor = System.Drawing.Color.White;
            this.ztb_items_pkey.Enabled = false;
            this.ztb_items_pkey.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_items_pkey.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_items_pkey.Location = new System.Drawing.Point(320, 55);
            this.ztb_items_pkey.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_items_pkey.MaxLength = 20;
            this.ztb_items_pkey.Name = "ztb_items_pkey";
            this.ztb_items_pkey.Size = new System.Drawing.Size(300, 26);
            this.ztb_items_pkey.T = "";
            this.ztb_items_pkey.TabIndex = 9;
            this.ztb_items_pkey.Tdb = "";
            // 
            // ztb_serial_preview
            // 
            this.ztb_serial_preview._Error = false;
            this.ztb_serial_preview._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_serial_preview._FocusColor = System.Drawing.Color.LightGray;
            this.ztb_serial_preview._HintColor = System.Drawing.Color.DimGray;
            this.ztb_serial_preview._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_serial_preview._HintText = "";
            this.ztb_serial_preview._LostColor = System.Drawing.Color.LightGray;
            this.ztb_serial_preview._NumDot = 0;
            this.ztb_serial_preview._NumDotAll = false;
            this.ztb_serial_preview._NumMode = false;
            this.ztb_serial_preview._NumThousands = false;
            this.ztb_serial_preview._NumZero = false;
            this.ztb_serial_preview._Password = false;
            this.ztb_serial_preview._TextColor = System.Drawing.Color.Blue;
            this.ztb_serial_preview._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_serial_preview.BackColor = System.Drawing.Color.LightGray;
            this.ztb_serial_preview.Enabled = false;
            this.ztb_serial_preview.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_serial_preview.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_serial_preview.Location = new System.Drawing.Point(527, 113);
            this.ztb_serial_preview.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_serial_preview.MaxLength = 20;
            this.ztb_serial_preview.Name = "ztb_serial_preview";
            this.ztb_serial_preview.ReadOnly = true;
            this.ztb_serial_preview.Size = new System.Drawing.Size(185, 26);
            this.ztb_serial_preview.T = "";
            this.ztb_serial_preview.TabIndex = 16;
            this.ztb_serial_preview.Tdb = "";
            // 
            // ztb_quantity
            // 
            this.ztb_quantity._Error = false;
            this.ztb_quantity._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_quantity._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_quantity._HintColor = System.Drawing.Color.DimGray;
            this.ztb_quantity._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_quantity._HintText = "";
            this.ztb_quantity._LostColor = System.Drawing.Color.White;
            this.ztb_quantity._NumDot = 0;
            this.ztb_quantity._NumDotAll = false;
            this.ztb_quantity._NumMode = false;
            this.ztb_quantity._NumThousands = false;
            this.ztb_quantity._NumZero = false;
            this.ztb_quantity._Password = false;
            this.ztb_quantity._TextColor = System.Drawing.Color.Blue;
            this.ztb_quantity._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_quantity.BackColor = System.Drawing.Color.White;
            this.ztb_quantity.Enabled = false;
            this.ztb_quantity.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.ztb_quantity.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_quantity.Location = new System.Drawing.Point(624, 55);
            this.ztb_quantity.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_quantity.MaxLength = 5;
            this.ztb_quantity.Name = "ztb_quantity";
            this.ztb_quantity.Size = new System.Drawing.Size(88, 26);
            this.ztb_quantity.T = "";
            this.ztb_quantity.TabIndex = 13;
            this.ztb_quantity.Tdb = "";
            // 
            // bt_add
            // 
            this.bt_add.Enabled = false;
            this.bt_add.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_add.Location = new System.Drawing.Point(716, 86);
            this.bt_add.Margin = new System.Windows.Forms.Padding(2);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(120, 54);
            this.bt_add.TabIndex = 17;
            this.bt_add.Text = "추가";
            this.bt_add.UseVisualStyleBackColor = true;
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // bt_dn
            // 
            this.bt_dn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_dn.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_dn.Location = new System.Drawing.Point(762, 723);
            this.bt_dn.Margin = new System.Windows.Forms.Padding(1);
            this.bt_dn.Name = "bt_dn";
            this.bt_dn.Size = new System.Drawing.Size(58, 29);
            this.bt_dn.TabIndex = 9;
            this.bt_dn.Text = "Down";
            this.bt_dn.UseVisualStyleBackColor = true;
            this.bt_dn.Visible = false;
            // 
            // bt_up
            // 
            this.bt_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_up.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_up.Location = new System.Drawing.Point(674, 723);
            this.bt_up.Margin = new System.Windows.Forms.Padding(1);
            this.bt_up.Name = "bt_up";
            this.bt_up.Size = new System.Drawing.Size(38, 29);
            this.bt_up.TabIndex = 8;
            this.bt_up.Text = "Up";
            this.bt_up.UseVisualStyleBackColor = true;
            this.bt_up.Visible = false;
            // 
            // bt_del
            // 
            this.bt_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_del.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_del.Location = new System.Drawing.Point(10, 723);
            this.bt_del.Margin = new System.Windows.Forms.Padding(1);
            this.bt_del.Name = "bt_del";
            this.bt_del.Size = new System.Drawing.Size(80, 29);
            this.bt_del.TabIndex = 19;
            this.bt_del.Text = "삭제";
            this.bt_del.UseVisualStyleBackColor = true;
            this.bt_del.Click += new System.EventHandler(this.bt_del_Click);
            // 
            // fdl1
            // 
            this.fdl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fdl1.CellEditUseWholeCell = false;
            this.fdl1.DataSource = null;
            this.fdl1.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.fdl1.HideSelection = false;
            this.fdl1.Location = new System.Drawing.Point(10, 20);
            this.fdl1.Margin = new System.Windows.Forms.Padding(1);
            this.fdl1.Name = "fdl1";
            this.fdl1.ShowGroups = false;
            this.fdl1.Size = new System.Drawing.Size(825, 701);
            this.fdl1.TabIndex = 18;
            this.fdl1.UseCompatibleStateImageBehavior = false;
            this.fdl1.View = System.Windows.Forms.View.Details;
            this.fdl1.VirtualMode = true;
            this.fdl1.Visible = false;
            // 
            // bt_modify
            // 
            this.bt_modify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_modify.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_modify.Location = new System.Drawing.Point(1145, 926);
            this.bt_modify.Margin = new System.Windows.Forms.Padding(1);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(80, 29);
            this.bt_modify.TabIndex = 3;
            this.bt_modify.Text = "수정";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_cancel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_cancel.Location = new System.Drawing.Point(1309, 926);
            this.bt_cancel.Margin = new System.Windows.Forms.Padding(1);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(80, 29);
            this.bt_cancel.TabIndex = 5;
            this.bt_cancel.Text = "확인";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.zbt_cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.fdl1);
            this.groupBox1.Controls.Add(this.bt_del);
            this.groupBox1.Controls.Add(this.bt_up);
            this.groupBox1.Controls.Add(this.bt_dn);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(1063, 162);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.groupBox1.Size = new System.Drawing.Size(843, 760);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "일련번호목록";
            // 
            // frm_serial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1920, 960);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.gbox);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.bt_modify);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_ok);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_serial";
            this.Text = "frm_items";
            this.Shown += new System.EventHandler(this.frm_Shown);
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.TabPage tab_customers_all;
        private Lib.zTEXTBOX ztb_search;
        private System.Windows.Forms.GroupBox gbox;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.GroupBox groupBox8;
        public System.Windows.Forms.TabControl tabControl;
        public System.Windows.Forms.Button bt_delete;
        public System.Windows.Forms.Button bt_new;
        public System.Windows.Forms.Button bt_modify;
        private Lib.zBTN zBTN12;
        public System.Windows.Forms.Button bt_cancel;
        private BrightIdeasSoftware.FastDataListView fdl1;
        private System.Windows.Forms.Button bt_del;
        private System.Windows.Forms.Button bt_dn;
        private System.Windows.Forms.Button bt_up;
        private System.Windows.Forms.Button bt_add;
        private Lib.zTEXTBOX ztb_serial_auto1;
        private Lib.zBTN zBTN1;
        private Lib.zBTN zBTN3;
        private Lib.zBTN zBTN4;
        private Lib.zTEXTBOX ztb_quantity;
        private Lib.zTEXTBOX ztb_serial_preview;
        private System.Windows.Forms.DateTimePicker dtp_date;
        private Lib.zBTN zBTN7;
        private Lib.zBTN zBTN6;
        private Lib.zTEXTBOX ztb_items_pkey;
        private Lib.zTEXTBOX ztb_pkey;
        private Lib.zTEXTBOX ztb_part_name;
        private Lib.zTEXTBOX ztb_vender;
        private Lib.zTEXTBOX ztb_standard;
        private Lib.zTEXTBOX ztb_name;
        private System.Windows.Forms.Label label2;
        private Lib.zBTN zBTN9;
        private Lib.zBTN zBTN8;
        private Lib.zBTN zBTN5;
        private System.Windows.Forms.ComboBox cb_pkey;
        private Lib.zBTN zBTN2;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
