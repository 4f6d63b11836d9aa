namespace ralroLin
{
    partial class frm_order_input
    {
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너에서 생성한 코드
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_new = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ztb_txt = new Lib.zTEXTBOX();
            this.bt_close = new System.Windows.Forms.Button();
            this.bt_delete = new System.Windows.Forms.Button();
            this.gbox = new System.Windows.Forms.GroupBox();
            this.ztb_pkey_org = new Lib.zTEXTBOX();
            this.lb_gbox_price = new System.Windows.Forms.Label();
            this.ztb_search = new Lib.zTEXTBOX();
            this.zBTN10 = new Lib.zBTN();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.zbt_config_purchase_name = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.zBTN11 = new Lib.zBTN();
            this.ztb_customers_pkey = new Lib.zTEXTBOX();
            this.zBTN12 = new Lib.zBTN();
            this.ztb_address = new Lib.zTEXTBOX();
            this.zBTN4 = new Lib.zBTN();
            this.zBTN13 = new Lib.zBTN();
            this.zBTN16 = new Lib.zBTN();
            this.zBTN17 = new Lib.zBTN();
            this.ztb_customers_email = new Lib.zTEXTBOX();
            this.zBTN18 = new Lib.zBTN();
            this.zBTN14 = new Lib.zBTN();
            this.ztb_customers_tel = new Lib.zTEXTBOX();
            this.ztb_customers_resident = new Lib.zTEXTBOX();
            this.ztb_person_tel = new Lib.zTEXTBOX();
            this.ztb_person_name = new Lib.zTEXTBOX();
            this.zBTN1 = new Lib.zBTN();
            this.ztb_customers_registration = new Lib.zTEXTBOX();
            this.ztb_customers = new Lib.zTEXTBOX();
            this.bt_del = new System.Windows.Forms.Button();
            this.bt_dn = new System.Windows.Forms.Button();
            this.bt_up = new System.Windows.Forms.Button();
            this.bt_modify = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_completion = new System.Windows.Forms.CheckBox();
            this.bt_completion = new System.Windows.Forms.Button();
            this.lb_all_price = new System.Windows.Forms.Label();
            this.chk_vat = new System.Windows.Forms.CheckBox();
            this.fdl1 = new BrightIdeasSoftware.FastDataListView();
            this.chk_part_name = new System.Windows.Forms.CheckBox();
            this.chk_vender = new System.Windows.Forms.CheckBox();
            this.chk_price = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dtp_completion = new System.Windows.Forms.DateTimePicker();
            this.dtp_deadline = new System.Windows.Forms.DateTimePicker();
            this.dtp_date = new System.Windows.Forms.DateTimePicker();
            this.zBTN9 = new Lib.zBTN();
            this.zBTN2 = new Lib.zBTN();
            this.zBTN3 = new Lib.zBTN();
            this.ztb_pkey = new Lib.zTEXTBOX();
            this.zBTN5 = new Lib.zBTN();
            this.ztb_user_tel = new Lib.zTEXTBOX();
            this.zBTN6 = new Lib.zBTN();
            this.ztb_user_name = new Lib.zTEXTBOX();
            this.zBTN8 = new Lib.zBTN();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.zBTN19 = new Lib.zBTN();
            this.zBTN20 = new Lib.zBTN();
            this.zBTN7 = new Lib.zBTN();
            this.zBTN21 = new Lib.zBTN();
            this.ztb_payment_terms = new Lib.zTEXTBOX();
            this.ztb_memo = new Lib.zTEXTBOX();
            this.ztb_delivery_place = new Lib.zTEXTBOX();
            this.ztb_expiration_period = new Lib.zTEXTBOX();
            this.bt_print = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_payment = new System.Windows.Forms.DateTimePicker();
            this.dtp_tax = new System.Windows.Forms.DateTimePicker();
            this.zBTN22 = new Lib.zBTN();
            this.zBTN23 = new Lib.zBTN();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.gbox_txt = new System.Windows.Forms.GroupBox();
            this.ztb_items_txt = new Lib.zTEXTBOX();
            this.gbox_image = new System.Windows.Forms.GroupBox();
            this.imgbox2 = new Cyotek.Windows.Forms.ImageBox();
            this.imgbox4 = new Cyotek.Windows.Forms.ImageBox();
            this.imgbox3 = new Cyotek.Windows.Forms.ImageBox();
            this.imgbox1 = new Cyotek.Windows.Forms.ImageBox();
            this.gbox_items = new System.Windows.Forms.GroupBox();
            this.tabControl_Items = new System.Windows.Forms.TabControl();
            this.zBTN15 = new Lib.zBTN();
            this.ztb_search_items = new Lib.zTEXTBOX();
            this.bt_items_add = new System.Windows.Forms.Button();
            this.chk_vat1 = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.gbox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbox_txt.SuspendLayout();
            this.gbox_image.SuspendLayout();
            this.gbox_items.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabControl.Location = new System.Drawing.Point(10, 56);
            this.tabControl.Margin = new System.Windows.Forms.Padding(1);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(975, 292);
            this.tabControl.TabIndex = 4;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_ok.Location = new System.Drawing.Point(1332, 926);
            this.bt_ok.Margin = new System.Windows.Forms.Padding(1);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 29);
            this.bt_ok.TabIndex = 14;
            this.bt_ok.Text = "저장";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Visible = false;
            this.bt_ok.Click += new System.EventHandler(this.zbt_ok_Click);
            // 
            // bt_new
            // 
            this.bt_new.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_new.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_new.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_new.Location = new System.Drawing.Point(1004, 926);
            this.bt_new.Margin = new System.Windows.Forms.Padding(1);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(80, 29);
            this.bt_new.TabIndex = 10;
            this.bt_new.Text = "신규";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.zbt_new_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ztb_txt);
            this.groupBox2.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox2.Location = new System.Drawing.Point(1604, 741);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.groupBox2.Size = new System.Drawing.Size(304, 86);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "메모";
            // 
            // ztb_txt
            // 
            this.ztb_txt._Error = false;
            this.ztb_txt._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_txt._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_txt._HintColor = System.Drawing.Color.DimGray;
            this.ztb_txt._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_txt._HintText = null;
            this.ztb_txt._LostColor = System.Drawing.Color.White;
            this.ztb_txt._NumDot = 0;
            this.ztb_txt._NumDotAll = false;
            this.ztb_txt._NumMode = false;
            this.ztb_txt._NumThousands = false;
            this.ztb_txt._NumZero = false;
            this.ztb_txt._Password = false;
            this.ztb_txt._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_txt._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ztb_txt.BackColor = System.Drawing.Color.White;
            this.ztb_txt.Enabled = false;
            this.ztb_txt.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_txt.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_txt.Location = new System.Drawing.Point(10, 25);
            this.ztb_txt.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_txt.MaxLength = 5000;
            this.ztb_txt.Multiline = true;
            this.ztb_txt.Name = "ztb_txt";
            this.ztb_txt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ztb_txt.Size = new System.Drawing.Size(283, 52);
            this.ztb_txt.T = "";
            this.ztb_txt.TabIndex = 0;
            this.ztb_txt.Tdb = "";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(1414, 926);
            this.bt_close.Margin = new System.Windows.Forms.Padding(1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 15;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Visible = false;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_delete.Location = new System.Drawing.Point(1168, 926);
            this.bt_delete.Margin = new System.Windows.Forms.Padding(1);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(80, 29);
            this.bt_delete.TabIndex = 12;
            this.bt_delete.Text = "삭제";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
            // 
            // gbox
            // 
            this.gbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox.Controls.Add(this.ztb_pkey_org);
            this.gbox.Controls.Add(this.lb_gbox_price);
            this.gbox.Controls.Add(this.ztb_search);
            this.gbox.Controls.Add(this.zBTN10);
            this.gbox.Controls.Add(this.tabControl);
            this.gbox.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.gbox.Location = new System.Drawing.Point(7, 5);
            this.gbox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.gbox.Name = "gbox";
            this.gbox.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.gbox.Size = new System.Drawing.Size(991, 356);
            this.gbox.TabIndex = 0;
            this.gbox.TabStop = false;
            // 
            // ztb_pkey_org
            // 
            this.ztb_pkey_org._Error = false;
            this.ztb_pkey_org._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_pkey_org._FocusColor = System.Drawing.Color.LightGray;
            this.ztb_pkey_org._HintColor = System.Drawing.Color.Empty;
            this.ztb_pkey_org._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey_org._HintText = "";
            this.ztb_pkey_org._LostColor = System.Drawing.Color.White;
            this.ztb_pkey_org._NumDot = 0;
            this.ztb_pkey_org._NumDotAll = false;
            this.ztb_pkey_org._NumMode = false;
            this.ztb_pkey_org._NumThousands = false;
            this.ztb_pkey_org._NumZero = false;
            this.ztb_pkey_org._Password = false;
            this.ztb_pkey_org._TextColor = System.Drawing.Color.Blue;
            this.ztb_pkey_org._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey_org.BackColor = System.Drawing.Color.White;
            this.ztb_pkey_org.Enabled = false;
            this.ztb_pkey_org.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey_org.Location = new System.Drawing.Point(618, 22);
            this.ztb_pkey_org.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_pkey_org.MaxLength = 100;
            this.ztb_pkey_org.Name = "ztb_pkey_org";
            this.ztb_pkey_org.ReadOnly = true;
            this.ztb_pkey_org.Size = new System.Drawing.Size(160, 26);
            this.ztb_pkey_org.T = "";
            this.ztb_pkey_org.TabIndex = 2;
            this.ztb_pkey_org.Tdb = "";
            this.ztb_pkey_org.Visible = false;
            // 
            // lb_gbox_price
            // 
            this.lb_gbox_price.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lb_gbox_price.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.lb_gbox_price.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.lb_gbox_price.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_gbox_price.Location = new System.Drawing.Point(783, 25);
            this.lb_gbox_price.Name = "lb_gbox_price";
            this.lb_gbox_price.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lb_gbox_price.Size = new System.Drawing.Size(200, 26);
            this.lb_gbox_price.TabIndex = 3;
            this.lb_gbox_price.Text = "합계액: 0원";
            this.lb_gbox_price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ztb_search
            // 
            this.ztb_search._Error = false;
            this.ztb_search._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_search._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_search._HintColor = System.Drawing.Color.DimGray;
            this.ztb_search._HintFont = new System.Drawing.Font("맑은 고딕", 11F);
            this.ztb_search._HintText = "";
            this.ztb_search._LostColor = System.Drawing.Color.White;
            this.ztb_search._NumDot = 0;
            this.ztb_search._NumDotAll = false;
            this.ztb_search._NumMode = false;
            this.ztb_search._NumThousands = false;
            this.ztb_search._NumZero = false;
            this.ztb_search._Password = false;
            this.ztb_search._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_search._TextFont = new System.Drawing.Font("맑은 고딕", 11F);
            this.ztb_search.BackColor = System.Drawing.Color.White;
            this.ztb_search.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.ztb_search.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_search.Location = new System.Drawing.Point(135, 25);
            this.ztb_search.MaxLength = 20;
            this.ztb_search.Name = "ztb_search";
            this.ztb_search.Size = new System.Drawing.Size(360, 27);
            this.ztb_search.T = "";
            this.ztb_search.TabIndex = 1;
            this.ztb_search.Tdb = "";
            this.ztb_search.TextChanged += new System.EventHandler(this.ztb_search_TextChanged);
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
            this.zBTN10.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN10.Enabled = false;
            this.zBTN10.FlatAppearance.BorderSize = 0;
            this.zBTN10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN10.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN10.Location = new System.Drawing.Point(10, 25);
            this.zBTN10.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN10.Name = "zBTN10";
            this.zBTN10.Size = new System.Drawing.Size(120, 26);
            this.zBTN10.T = "검색";
            this.zBTN10.TabIndex = 0;
            this.zBTN10.Text = "검색";
            this.zBTN10.UseVisualStyleBackColor = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.zbt_config_purchase_name);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.zBTN11);
            this.groupBox4.Controls.Add(this.ztb_customers_pkey);
            this.groupBox4.Controls.Add(this.zBTN12);
            this.groupBox4.Controls.Add(this.ztb_address);
            this.groupBox4.Controls.Add(this.zBTN4);
            this.groupBox4.Controls.Add(this.zBTN13);
            this.groupBox4.Controls.Add(this.zBTN16);
            this.groupBox4.Controls.Add(this.zBTN17);
            this.groupBox4.Controls.Add(this.ztb_customers_email);
            this.groupBox4.Controls.Add(this.zBTN18);
            this.groupBox4.Controls.Add(this.zBTN14);
            this.groupBox4.Controls.Add(this.ztb_customers_tel);
            this.groupBox4.Controls.Add(this.ztb_customers_resident);
            this.groupBox4.Controls.Add(this.ztb_person_tel);
            this.groupBox4.Controls.Add(this.ztb_person_name);
            this.groupBox4.Controls.Add(this.zBTN1);
            this.groupBox4.Controls.Add(this.ztb_customers_registration);
            this.groupBox4.Controls.Add(this.ztb_customers);
            this.groupBox4.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox4.Location = new System.Drawing.Point(1314, 5);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox4.Size = new System.Drawing.Size(594, 211);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "거래처정보";
            // 
            // zbt_config_purchase_name
            // 
            this.zbt_config_purchase_name.Location = new System.Drawing.Point(333, 25);
            this.zbt_config_purchase_name.Margin = new System.Windows.Forms.Padding(2);
            this.zbt_config_purchase_name.Name = "zbt_config_purchase_name";
            this.zbt_config_purchase_name.Size = new System.Drawing.Size(34, 26);
            this.zbt_config_purchase_name.TabIndex = 2;
            this.zbt_config_purchase_name.Text = "▼";
            this.zbt_config_purchase_name.UseVisualStyleBackColor = true;
            this.zbt_config_purchase_name.Click += new System.EventHandler(this.zbt_config_purchase_name_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.label2.Location = new System.Drawing.Point(372, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(198, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "[▼] 항목을 추가하거나 변경합니다.";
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
            this.zBTN11.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN11.Enabled = false;
            this.zBTN11.FlatAppearance.BorderSize = 0;
            this.zBTN11.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN11.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN11.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN11.Location = new System.Drawing.Point(10, 174);
            this.zBTN11.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN11.Name = "zBTN11";
            this.zBTN11.Size = new System.Drawing.Size(120, 26);
            this.zBTN11.T = "주소";
            this.zBTN11.TabIndex = 18;
            this.zBTN11.Text = "주소";
            this.zBTN11.UseVisualStyleBackColor = false;
            // 
            // ztb_customers_pkey
            // 
            this.ztb_customers_pkey._Error = false;
            this.ztb_customers_pkey._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_customers_pkey._FocusColor = System.Drawing.Color.LightGray;
            this.ztb_customers_pkey._HintColor = System.Drawing.Color.Empty;
            this.ztb_customers_pkey._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_pkey._HintText = "";
            this.ztb_customers_pkey._LostColor = System.Drawing.Color.White;
            this.ztb_customers_pkey._NumDot = 0;
            this.ztb_customers_pkey._NumDotAll = false;
            this.ztb_customers_pkey._NumMode = false;
            this.ztb_customers_pkey._NumThousands = false;
            this.ztb_customers_pkey._NumZero = false;
            this.ztb_customers_pkey._Password = false;
            this.ztb_customers_pkey._TextColor = System.Drawing.Color.Blue;
            this.ztb_customers_pkey._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_pkey.BackColor = System.Drawing.Color.White;
            this.ztb_customers_pkey.Enabled = false;
            this.ztb_customers_pkey.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_pkey.Location = new System.Drawing.Point(423, 55);
            this.ztb_customers_pkey.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_customers_pkey.MaxLength = 100;
            this.ztb_customers_pkey.Name = "ztb_customers_pkey";
            this.ztb_customers_pkey.ReadOnly = true;
            this.ztb_customers_pkey.Size = new System.Drawing.Size(160, 26);
            this.ztb_customers_pkey.T = "";
            this.ztb_customers_pkey.TabIndex = 7;
            this.ztb_customers_pkey.Tdb = "";
            this.ztb_customers_pkey.Visible = false;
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
            this.zBTN12.BackColor = System.Drawing.SystemColors.ControlDark;
            this.zBTN12.Enabled = false;
            this.zBTN12.FlatAppearance.BorderSize = 0;
            this.zBTN12.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.zBTN12.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.zBTN12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN12.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN12.Location = new System.Drawing.Point(300, 55);
            this.zBTN12.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN12.Name = "zBTN12";
            this.zBTN12.Size = new System.Drawing.Size(120, 26);
            this.zBTN12.T = "업체코드";
            this.zBTN12.TabIndex = 6;
            this.zBTN12.Text = "업체코드";
            this.zBTN12.UseVisualStyleBackColor = false;
            this.zBTN12.Visible = false;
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
            this.ztb_address.Enabled = false;
            this.ztb_address.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_address.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_address.Location = new System.Drawing.Point(133, 174);
            this.ztb_address.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_address.MaxLength = 100;
            this.ztb_address.Name = "ztb_address";
            this.ztb_address.Size = new System.Drawing.Size(450, 26);
            this.ztb_address.T = "";
            this.ztb_address.TabIndex = 19;
            this.ztb_address.Tdb = "";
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
            this.zBTN4.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN4.Enabled = false;
            this.zBTN4.FlatAppearance.BorderSize = 0;
            this.zBTN4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN4.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN4.Location = new System.Drawing.Point(300, 84);
            this.zBTN4.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN4.Name = "zBTN4";
            this.zBTN4.Size = new System.Drawing.Size(120, 26);
            this.zBTN4.T = "연락처";
            this.zBTN4.TabIndex = 10;
            this.zBTN4.Text = "연락처";
            this.zBTN4.UseVisualStyleBackColor = false;
            // 
            // zBTN13
            // 
            this.zBTN13._checked = false;
            this.zBTN13._clear_image_down = false;
            this.zBTN13._clear_image_over = false;
            this.zBTN13._clear_image_up = false;
            this.zBTN13._clear_image_v00 = false;
            this.zBTN13._clear_image_v01 = false;
            this.zBTN13._clear_image_v02 = false;
            this.zBTN13._clear_image_v03 = false;
            this.zBTN13._clear_image_v04 = false;
            this.zBTN13._enable = true;
            this.zBTN13._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN13._image_down = null;
            this.zBTN13._image_num = 0;
            this.zBTN13._image_over = null;
            this.zBTN13._image_up = null;
            this.zBTN13._image_v00 = null;
            this.zBTN13._image_v01 = null;
            this.zBTN13._image_v02 = null;
            this.zBTN13._image_v03 = null;
            this.zBTN13._image_v04 = null;
            this.zBTN13._mode = Lib.zBTN._Mode.Label;
            this.zBTN13._text_auto = true;
            this.zBTN13.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN13.Enabled = false;
            this.zBTN13.FlatAppearance.BorderSize = 0;
            this.zBTN13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN13.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN13.Location = new System.Drawing.Point(10, 55);
            this.zBTN13.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN13.Name = "zBTN13";
            this.zBTN13.Size = new System.Drawing.Size(120, 26);
            this.zBTN13.T = "사업자번호";
            this.zBTN13.TabIndex = 4;
            this.zBTN13.Text = "사업자번호";
            this.zBTN13.UseVisualStyleBackColor = false;
            // 
            // zBTN16
            // 
            this.zBTN16._checked = false;
            this.zBTN16._clear_image_down = false;
            this.zBTN16._clear_image_over = false;
            this.zBTN16._clear_image_up = false;
            this.zBTN16._clear_image_v00 = false;
            this.zBTN16._clear_image_v01 = false;
            this.zBTN16._clear_image_v02 = false;
            this.zBTN16._clear_image_v03 = false;
            this.zBTN16._clear_image_v04 = false;
            this.zBTN16._enable = true;
            this.zBTN16._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN16._image_down = null;
            this.zBTN16._image_num = 0;
            this.zBTN16._image_over = null;
            this.zBTN16._image_up = null;
            this.zBTN16._image_v00 = null;
            this.zBTN16._image_v01 = null;
            this.zBTN16._image_v02 = null;
            this.zBTN16._image_v03 = null;
            this.zBTN16._image_v04 = null;
            this.zBTN16._mode = Lib.zBTN._Mode.Label;
            this.zBTN16._text_auto = true;
            this.zBTN16.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN16.Enabled = false;
            this.zBTN16.FlatAppearance.BorderSize = 0;
            this.zBTN16.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN16.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN16.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN16.Location = new System.Drawing.Point(10, 144);
            this.zBTN16.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN16.Name = "zBTN16";
            this.zBTN16.Size = new System.Drawing.Size(120, 26);
            this.zBTN16.T = "이메일";
            this.zBTN16.TabIndex = 16;
            this.zBTN16.Text = "이메일";
            this.zBTN16.UseVisualStyleBackColor = false;
            // 
            // zBTN17
            // 
            this.zBTN17._checked = false;
            this.zBTN17._clear_image_down = false;
            this.zBTN17._clear_image_over = false;
            this.zBTN17._clear_image_up = false;
            this.zBTN17._clear_image_v00 = false;
            this.zBTN17._clear_image_v01 = false;
            this.zBTN17._clear_image_v02 = false;
            this.zBTN17._clear_image_v03 = false;
            this.zBTN17._clear_image_v04 = false;
            this.zBTN17._enable = true;
            this.zBTN17._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN17._image_down = null;
            this.zBTN17._image_num = 0;
            this.zBTN17._image_over = null;
            this.zBTN17._image_up = null;
            this.zBTN17._image_v00 = null;
            this.zBTN17._image_v01 = null;
            this.zBTN17._image_v02 = null;
            this.zBTN17._image_v03 = null;
            this.zBTN17._image_v04 = null;
            this.zBTN17._mode = Lib.zBTN._Mode.Label;
            this.zBTN17._text_auto = true;
            this.zBTN17.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN17.Enabled = false;
            this.zBTN17.FlatAppearance.BorderSize = 0;
            this.zBTN17.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN17.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN17.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN17.Location = new System.Drawing.Point(300, 114);
            this.zBTN17.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN17.Name = "zBTN17";
            this.zBTN17.Size = new System.Drawing.Size(120, 26);
            this.zBTN17.T = "담당자 연락처";
            this.zBTN17.TabIndex = 14;
            this.zBTN17.Text = "담당자 연락처";
            this.zBTN17.UseVisualStyleBackColor = false;
            // 
            // ztb_customers_email
            // 
            this.ztb_customers_email._Error = false;
            this.ztb_customers_email._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_customers_email._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_customers_email._HintColor = System.Drawing.Color.DimGray;
            this.ztb_customers_email._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_email._HintText = "";
            this.ztb_customers_email._LostColor = System.Drawing.Color.White;
            this.ztb_customers_email._NumDot = 0;
            this.ztb_customers_email._NumDotAll = false;
            this.ztb_customers_email._NumMode = false;
            this.ztb_customers_email._NumThousands = false;
            this.ztb_customers_email._NumZero = false;
            this.ztb_customers_email._Password = false;
            this.ztb_customers_email._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_customers_email._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_email.BackColor = System.Drawing.Color.White;
            this.ztb_customers_email.Enabled = false;
            this.ztb_customers_email.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_email.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_customers_email.Location = new System.Drawing.Point(133, 144);
            this.ztb_customers_email.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_customers_email.MaxLength = 100;
            this.ztb_customers_email.Name = "ztb_customers_email";
            this.ztb_customers_email.Size = new System.Drawing.Size(450, 26);
            this.ztb_customers_email.T = "";
            this.ztb_customers_email.TabIndex = 17;
            this.ztb_customers_email.Tdb = "";
            // 
            // zBTN18
            // 
            this.zBTN18._checked = false;
            this.zBTN18._clear_image_down = false;
            this.zBTN18._clear_image_over = false;
            this.zBTN18._clear_image_up = false;
            this.zBTN18._clear_image_v00 = false;
            this.zBTN18._clear_image_v01 = false;
            this.zBTN18._clear_image_v02 = false;
            this.zBTN18._clear_image_v03 = false;
            this.zBTN18._clear_image_v04 = false;
            this.zBTN18._enable = true;
            this.zBTN18._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN18._image_down = null;
            this.zBTN18._image_num = 0;
            this.zBTN18._image_over = null;
            this.zBTN18._image_up = null;
            this.zBTN18._image_v00 = null;
            this.zBTN18._image_v01 = null;
            this.zBTN18._image_v02 = null;
            this.zBTN18._image_v03 = null;
            this.zBTN18._image_v04 = null;
            this.zBTN18._mode = Lib.zBTN._Mode.Label;
            this.zBTN18._text_auto = true;
            this.zBTN18.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN18.Enabled = false;
            this.zBTN18.FlatAppearance.BorderSize = 0;
            this.zBTN18.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN18.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN18.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN18.Location = new System.Drawing.Point(10, 84);
            this.zBTN18.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN18.Name = "zBTN18";
            this.zBTN18.Size = new System.Drawing.Size(120, 26);
            this.zBTN18.T = "대표자명";
            this.zBTN18.TabIndex = 8;
            this.zBTN18.Text = "대표자명";
            this.zBTN18.UseVisualStyleBackColor = false;
            // 
            // zBTN14
            // 
            this.zBTN14._checked = false;
            this.zBTN14._clear_image_down = false;
            this.zBTN14._clear_image_over = false;
            this.zBTN14._clear_image_up = false;
            this.zBTN14._clear_image_v00 = false;
            this.zBTN14._clear_image_v01 = false;
            this.zBTN14._clear_image_v02 = false;
            this.zBTN14._clear_image_v03 = false;
            this.zBTN14._clear_image_v04 = false;
            this.zBTN14._enable = true;
            this.zBTN14._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN14._image_down = null;
            this.zBTN14._image_num = 0;
            this.zBTN14._image_over = null;
            this.zBTN14._image_up = null;
            this.zBTN14._image_v00 = null;
            this.zBTN14._image_v01 = null;
            this.zBTN14._image_v02 = null;
            this.zBTN14._image_v03 = null;
            this.zBTN14._image_v04 = null;
            this.zBTN14._mode = Lib.zBTN._Mode.Label;
            this.zBTN14._text_auto = true;
            this.zBTN14.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN14.Enabled = false;
            this.zBTN14.FlatAppearance.BorderSize = 0;
            this.zBTN14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN14.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN14.Location = new System.Drawing.Point(10, 114);
            this.zBTN14.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN14.Name = "zBTN14";
            this.zBTN14.Size = new System.Drawing.Size(120, 26);
            this.zBTN14.T = "담당자";
            this.zBTN14.TabIndex = 12;
            this.zBTN14.Text = "담당자";
            this.zBTN14.UseVisualStyleBackColor = false;
            // 
            // ztb_customers_tel
            // 
            this.ztb_customers_tel._Error = false;
            this.ztb_customers_tel._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_customers_tel._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_customers_tel._HintColor = System.Drawing.Color.DimGray;
            this.ztb_customers_tel._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_tel._HintText = "";
            this.ztb_customers_tel._LostColor = System.Drawing.Color.White;
            this.ztb_customers_tel._NumDot = 0;
            this.ztb_customers_tel._NumDotAll = false;
            this.ztb_customers_tel._NumMode = false;
            this.ztb_customers_tel._NumThousands = false;
            this.ztb_customers_tel._NumZero = false;
            this.ztb_customers_tel._Password = false;
            this.ztb_customers_tel._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_customers_tel._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_tel.BackColor = System.Drawing.Color.White;
            this.ztb_customers_tel.Enabled = false;
            this.ztb_customers_tel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_tel.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_customers_tel.Location = new System.Drawing.Point(423, 84);
            this.ztb_customers_tel.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_customers_tel.MaxLength = 100;
            this.ztb_customers_tel.Name = "ztb_customers_tel";
            this.ztb_customers_tel.Size = new System.Drawing.Size(160, 26);
            this.ztb_customers_tel.T = "";
            this.ztb_customers_tel.TabIndex = 11;
            this.ztb_customers_tel.Tdb = "";
            // 
            // ztb_customers_resident
            // 
            this.ztb_customers_resident._Error = false;
            this.ztb_customers_resident._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_customers_resident._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_customers_resident._HintColor = System.Drawing.Color.DimGray;
            this.ztb_customers_resident._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_resident._HintText = "";
            this.ztb_customers_resident._LostColor = System.Drawing.Color.White;
            this.ztb_customers_resident._NumDot = 0;
            this.ztb_customers_resident._NumDotAll = false;
            this.ztb_customers_resident._NumMode = false;
            this.ztb_customers_resident._NumThousands = false;
            this.ztb_customers_resident._NumZero = false;
            this.ztb_customers_resident._Password = false;
            this.ztb_customers_resident._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_customers_resident._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_resident.BackColor = System.Drawing.Color.White;
            this.ztb_customers_resident.Enabled = false;
            this.ztb_customers_resident.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_resident.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_customers_resident.Location = new System.Drawing.Point(133, 84);
            this.ztb_customers_resident.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_customers_resident.MaxLength = 100;
            this.ztb_customers_resident.Name = "ztb_customers_resident";
            this.ztb_customers_resident.Size = new System.Drawing.Size(160, 26);
            this.ztb_customers_resident.T = "";
            this.ztb_customers_resident.TabIndex = 9;
            this.ztb_customers_resident.Tdb = "";
            // 
            // ztb_person_tel
            // 
            this.ztb_person_tel._Error = false;
            this.ztb_person_tel._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_person_tel._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_person_tel._HintColor = System.Drawing.Color.DimGray;
            this.ztb_person_tel._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_tel._HintText = "";
            this.ztb_person_tel._LostColor = System.Drawing.Color.White;
            this.ztb_person_tel._NumDot = 0;
            this.ztb_person_tel._NumDotAll = false;
            this.ztb_person_tel._NumMode = false;
            this.ztb_person_tel._NumThousands = false;
            this.ztb_person_tel._NumZero = false;
            this.ztb_person_tel._Password = false;
            this.ztb_person_tel._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_person_tel._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_tel.BackColor = System.Drawing.Color.White;
            this.ztb_person_tel.Enabled = false;
            this.ztb_person_tel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_tel.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_person_tel.Location = new System.Drawing.Point(423, 114);
            this.ztb_person_tel.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_person_tel.MaxLength = 100;
            this.ztb_person_tel.Name = "ztb_person_tel";
            this.ztb_person_tel.Size = new System.Drawing.Size(160, 26);
            this.ztb_person_tel.T = "";
            this.ztb_person_tel.TabIndex = 15;
            this.ztb_person_tel.Tdb = "";
            // 
            // ztb_person_name
            // 
            this.ztb_person_name._Error = false;
            this.ztb_person_name._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_person_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_person_name._HintColor = System.Drawing.Color.DimGray;
            this.ztb_person_name._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_name._HintText = "";
            this.ztb_person_name._LostColor = System.Drawing.Color.White;
            this.ztb_person_name._NumDot = 0;
            this.ztb_person_name._NumDotAll = false;
            this.ztb_person_name._NumMode = false;
            this.ztb_person_name._NumThousands = false;
            this.ztb_person_name._NumZero = false;
            this.ztb_person_name._Password = false;
            this.ztb_person_name._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_person_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_name.BackColor = System.Drawing.Color.White;
            this.ztb_person_name.Enabled = false;
            this.ztb_person_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_person_name.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_person_name.Location = new System.Drawing.Point(133, 114);
            this.ztb_person_name.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_person_name.MaxLength = 100;
            this.ztb_person_name.Name = "ztb_person_name";
            this.ztb_person_name.Size = new System.Drawing.Size(160, 26);
            this.ztb_person_name.T = "";
            this.ztb_person_name.TabIndex = 13;
            this.ztb_person_name.Tdb = "";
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
            this.zBTN1.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN1.Enabled = false;
            this.zBTN1.FlatAppearance.BorderSize = 0;
            this.zBTN1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN1.Location = new System.Drawing.Point(10, 25);
            this.zBTN1.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN1.Name = "zBTN1";
            this.zBTN1.Size = new System.Drawing.Size(120, 26);
            this.zBTN1.T = "상호명";
            this.zBTN1.TabIndex = 0;
            this.zBTN1.Text = "상호명";
            this.zBTN1.UseVisualStyleBackColor = false;
            // 
            // ztb_customers_registration
            // 
            this.ztb_customers_registration._Error = false;
            this.ztb_customers_registration._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_customers_registration._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_customers_registration._HintColor = System.Drawing.Color.DimGray;
            this.ztb_customers_registration._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_registration._HintText = "";
            this.ztb_customers_registration._LostColor = System.Drawing.Color.White;
            this.ztb_customers_registration._NumDot = 0;
            this.ztb_customers_registration._NumDotAll = false;
            this.ztb_customers_registration._NumMode = false;
            this.ztb_customers_registration._NumThousands = false;
            this.ztb_customers_registration._NumZero = false;
            this.ztb_customers_registration._Password = false;
            this.ztb_customers_registration._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_customers_registration._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_registration.BackColor = System.Drawing.Color.White;
            this.ztb_customers_registration.Enabled = false;
            this.ztb_customers_registration.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers_registration.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_customers_registration.Location = new System.Drawing.Point(133, 55);
            this.ztb_customers_registration.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_customers_registration.MaxLength = 100;
            this.ztb_customers_registration.Name = "ztb_customers_registration";
            this.ztb_customers_registration.Size = new System.Drawing.Size(160, 26);
            this.ztb_customers_registration.T = "";
            this.ztb_customers_registration.TabIndex = 5;
            this.ztb_customers_registration.Tdb = "";
            // 
            // ztb_customers
            // 
            this.ztb_customers._Error = false;
            this.ztb_customers._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_customers._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_customers._HintColor = System.Drawing.Color.DimGray;
            this.ztb_customers._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers._HintText = "";
            this.ztb_customers._LostColor = System.Drawing.Color.White;
            this.ztb_customers._NumDot = 0;
            this.ztb_customers._NumDotAll = false;
            this.ztb_customers._NumMode = false;
            this.ztb_customers._NumThousands = false;
            this.ztb_customers._NumZero = false;
            this.ztb_customers._Password = false;
            this.ztb_customers._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_customers._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers.BackColor = System.Drawing.Color.White;
            this.ztb_customers.Enabled = false;
            this.ztb_customers.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_customers.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_customers.Location = new System.Drawing.Point(133, 25);
            this.ztb_customers.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_customers.MaxLength = 100;
            this.ztb_customers.Name = "ztb_customers";
            this.ztb_customers.Size = new System.Drawing.Size(200, 26);
            this.ztb_customers.T = "";
            this.ztb_customers.TabIndex = 1;
            this.ztb_customers.Tdb = "";
            // 
            // bt_del
            // 
            this.bt_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_del.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_del.Location = new System.Drawing.Point(10, 476);
            this.bt_del.Margin = new System.Windows.Forms.Padding(1);
            this.bt_del.Name = "bt_del";
            this.bt_del.Size = new System.Drawing.Size(80, 29);
            this.bt_del.TabIndex = 4;
            this.bt_del.Text = "삭제";
            this.bt_del.UseVisualStyleBackColor = true;
            this.bt_del.Click += new System.EventHandler(this.zbt_del_Click);
            // 
            // bt_dn
            // 
            this.bt_dn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_dn.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_dn.Location = new System.Drawing.Point(813, 476);
            this.bt_dn.Margin = new System.Windows.Forms.Padding(1);
            this.bt_dn.Name = "bt_dn";
            this.bt_dn.Size = new System.Drawing.Size(80, 29);
            this.bt_dn.TabIndex = 8;
            this.bt_dn.Text = "Down";
            this.bt_dn.UseVisualStyleBackColor = true;
            this.bt_dn.Click += new System.EventHandler(this.zbt_dn_Click);
            // 
            // bt_up
            // 
            this.bt_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_up.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_up.Location = new System.Drawing.Point(731, 476);
            this.bt_up.Margin = new System.Windows.Forms.Padding(1);
            this.bt_up.Name = "bt_up";
            this.bt_up.Size = new System.Drawing.Size(80, 29);
            this.bt_up.TabIndex = 7;
            this.bt_up.Text = "Up";
            this.bt_up.UseVisualStyleBackColor = true;
            this.bt_up.Click += new System.EventHandler(this.zbt_up_Click);
            // 
            // bt_modify
            // 
            this.bt_modify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_modify.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_modify.Location = new System.Drawing.Point(1086, 926);
            this.bt_modify.Margin = new System.Windows.Forms.Padding(1);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(80, 29);
            this.bt_modify.TabIndex = 11;
            this.bt_modify.Text = "수정";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.chk_completion);
            this.groupBox6.Controls.Add(this.bt_completion);
            this.groupBox6.Controls.Add(this.lb_all_price);
            this.groupBox6.Controls.Add(this.chk_vat);
            this.groupBox6.Controls.Add(this.bt_dn);
            this.groupBox6.Controls.Add(this.bt_del);
            this.groupBox6.Controls.Add(this.fdl1);
            this.groupBox6.Controls.Add(this.bt_up);
            this.groupBox6.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox6.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox6.Location = new System.Drawing.Point(1004, 222);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.groupBox6.Size = new System.Drawing.Size(904, 513);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "품목정보";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(10, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "※ [입고수량]의 수량만큼 재고수량에 반영됩니다.";
            // 
            // chk_completion
            // 
            this.chk_completion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_completion.AutoSize = true;
            this.chk_completion.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.chk_completion.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_completion.Location = new System.Drawing.Point(176, 481);
            this.chk_completion.Name = "chk_completion";
            this.chk_completion.Size = new System.Drawing.Size(102, 19);
            this.chk_completion.TabIndex = 6;
            this.chk_completion.Text = "입고처리 완료";
            this.chk_completion.UseVisualStyleBackColor = true;
            this.chk_completion.Visible = false;
            this.chk_completion.CheckedChanged += new System.EventHandler(this.chk_completion_CheckedChanged);
            // 
            // bt_completion
            // 
            this.bt_completion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_completion.Enabled = false;
            this.bt_completion.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_completion.Location = new System.Drawing.Point(92, 476);
            this.bt_completion.Margin = new System.Windows.Forms.Padding(1);
            this.bt_completion.Name = "bt_completion";
            this.bt_completion.Size = new System.Drawing.Size(80, 29);
            this.bt_completion.TabIndex = 5;
            this.bt_completion.Text = "전체입고";
            this.bt_completion.UseVisualStyleBackColor = true;
            this.bt_completion.Click += new System.EventHandler(this.zbt_completion_Click);
            // 
            // lb_all_price
            // 
            this.lb_all_price.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.lb_all_price.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.lb_all_price.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_all_price.Location = new System.Drawing.Point(733, 25);
            this.lb_all_price.Name = "lb_all_price";
            this.lb_all_price.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lb_all_price.Size = new System.Drawing.Size(160, 26);
            this.lb_all_price.TabIndex = 2;
            this.lb_all_price.Text = "총계: 0원";
            this.lb_all_price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chk_vat
            // 
            this.chk_vat.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.chk_vat.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_vat.Location = new System.Drawing.Point(630, 27);
            this.chk_vat.Margin = new System.Windows.Forms.Padding(2);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new System.Drawing.Size(98, 23);
            this.chk_vat.TabIndex = 1;
            this.chk_vat.Text = "부가세포함";
            this.chk_vat.UseVisualStyleBackColor = true;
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
            this.fdl1.Location = new System.Drawing.Point(10, 52);
            this.fdl1.Margin = new System.Windows.Forms.Padding(1);
            this.fdl1.Name = "fdl1";
            this.fdl1.ShowGroups = false;
            this.fdl1.Size = new System.Drawing.Size(883, 422);
            this.fdl1.TabIndex = 3;
            this.fdl1.UseCompatibleStateImageBehavior = false;
            this.fdl1.View = System.Windows.Forms.View.Details;
            this.fdl1.VirtualMode = true;
            // 
            // chk_part_name
            // 
            this.chk_part_name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_part_name.AutoSize = true;
            this.chk_part_name.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.chk_part_name.ForeColor = System.Drawing.Color.MidnightBlue;
            this.chk_part_name.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_part_name.Location = new System.Drawing.Point(1736, 931);
            this.chk_part_name.Margin = new System.Windows.Forms.Padding(1);
            this.chk_part_name.Name = "chk_part_name";
            this.chk_part_name.Size = new System.Drawing.Size(90, 19);
            this.chk_part_name.TabIndex = 18;
            this.chk_part_name.Text = "파트명 인쇄";
            this.chk_part_name.UseVisualStyleBackColor = true;
            // 
            // chk_vender
            // 
            this.chk_vender.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_vender.AutoSize = true;
            this.chk_vender.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.chk_vender.ForeColor = System.Drawing.Color.MidnightBlue;
            this.chk_vender.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_vender.Location = new System.Drawing.Point(1644, 931);
            this.chk_vender.Margin = new System.Windows.Forms.Padding(1);
            this.chk_vender.Name = "chk_vender";
            this.chk_vender.Size = new System.Drawing.Size(90, 19);
            this.chk_vender.TabIndex = 17;
            this.chk_vender.Text = "제조사 인쇄";
            this.chk_vender.UseVisualStyleBackColor = true;
            // 
            // chk_price
            // 
            this.chk_price.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_price.AutoSize = true;
            this.chk_price.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.chk_price.ForeColor = System.Drawing.Color.MidnightBlue;
            this.chk_price.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_price.Location = new System.Drawing.Point(1476, 931);
            this.chk_price.Margin = new System.Windows.Forms.Padding(1);
            this.chk_price.Name = "chk_price";
            this.chk_price.Size = new System.Drawing.Size(78, 19);
            this.chk_price.TabIndex = 16;
            this.chk_price.Text = "금액 인쇄";
            this.chk_price.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.dtp_completion);
            this.groupBox5.Controls.Add(this.dtp_deadline);
            this.groupBox5.Controls.Add(this.dtp_date);
            this.groupBox5.Controls.Add(this.zBTN9);
            this.groupBox5.Controls.Add(this.zBTN2);
            this.groupBox5.Controls.Add(this.zBTN3);
            this.groupBox5.Controls.Add(this.ztb_pkey);
            this.groupBox5.Controls.Add(this.zBTN5);
            this.groupBox5.Controls.Add(this.ztb_user_tel);
            this.groupBox5.Controls.Add(this.zBTN6);
            this.groupBox5.Controls.Add(this.ztb_user_name);
            this.groupBox5.Controls.Add(this.zBTN8);
            this.groupBox5.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox5.Location = new System.Drawing.Point(1004, 5);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox5.Size = new System.Drawing.Size(304, 211);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "주문서";
            // 
            // dtp_completion
            // 
            this.dtp_completion.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_completion.CustomFormat = " ";
            this.dtp_completion.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_completion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_completion.Location = new System.Drawing.Point(134, 175);
            this.dtp_completion.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_completion.Name = "dtp_completion";
            this.dtp_completion.Size = new System.Drawing.Size(160, 26);
            this.dtp_completion.TabIndex = 11;
            // 
            // dtp_deadline
            // 
            this.dtp_deadline.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_deadline.CustomFormat = " ";
            this.dtp_deadline.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_deadline.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_deadline.Location = new System.Drawing.Point(134, 145);
            this.dtp_deadline.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_deadline.Name = "dtp_deadline";
            this.dtp_deadline.Size = new System.Drawing.Size(160, 26);
            this.dtp_deadline.TabIndex = 9;
            // 
            // dtp_date
            // 
            this.dtp_date.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_date.CustomFormat = " ";
            this.dtp_date.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_date.Location = new System.Drawing.Point(134, 55);
            this.dtp_date.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new System.Drawing.Size(160, 26);
            this.dtp_date.TabIndex = 3;
            this.dtp_date.ValueChanged += new System.EventHandler(this.dtp_date_ValueChanged);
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
            this.zBTN9.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN9.Enabled = false;
            this.zBTN9.FlatAppearance.BorderSize = 0;
            this.zBTN9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN9.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN9.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN9.Location = new System.Drawing.Point(10, 175);
            this.zBTN9.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN9.Name = "zBTN9";
            this.zBTN9.Size = new System.Drawing.Size(120, 26);
            this.zBTN9.T = "납기완료일";
            this.zBTN9.TabIndex = 10;
            this.zBTN9.Text = "납기완료일";
            this.zBTN9.UseVisualStyleBackColor = false;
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
            this.zBTN2.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN2.Enabled = false;
            this.zBTN2.FlatAppearance.BorderSize = 0;
            this.zBTN2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN2.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN2.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN2.Location = new System.Drawing.Point(10, 145);
            this.zBTN2.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN2.Name = "zBTN2";
            this.zBTN2.Size = new System.Drawing.Size(120, 26);
            this.zBTN2.T = "납기일";
            this.zBTN2.TabIndex = 8;
            this.zBTN2.Text = "납기일";
            this.zBTN2.UseVisualStyleBackColor = false;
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
            this.zBTN3.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN3.Enabled = false;
            this.zBTN3.FlatAppearance.BorderSize = 0;
            this.zBTN3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN3.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN3.Location = new System.Drawing.Point(10, 25);
            this.zBTN3.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN3.Name = "zBTN3";
            this.zBTN3.Size = new System.Drawing.Size(120, 26);
            this.zBTN3.T = "문서번호";
            this.zBTN3.TabIndex = 0;
            this.zBTN3.Text = "문서번호";
            this.zBTN3.UseVisualStyleBackColor = false;
            // 
            // ztb_pkey
            // 
            this.ztb_pkey._Error = false;
            this.ztb_pkey._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_pkey._FocusColor = System.Drawing.Color.LightGray;
            this.ztb_pkey._HintColor = System.Drawing.Color.Empty;
            this.ztb_pkey._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey._HintText = "";
            this.ztb_pkey._LostColor = System.Drawing.Color.White;
            this.ztb_pkey._NumDot = 0;
            this.ztb_pkey._NumDotAll = false;
            this.ztb_pkey._NumMode = false;
            this.ztb_pkey._NumThousands = false;
            this.ztb_pkey._NumZero = false;
            this.ztb_pkey._Password = false;
            this.ztb_pkey._TextColor = System.Drawing.Color.Blue;
            this.ztb_pkey._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.BackColor = System.Drawing.Color.White;
            this.ztb_pkey.Enabled = false;
            this.ztb_pkey.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.Location = new System.Drawing.Point(134, 25);
            this.ztb_pkey.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_pkey.MaxLength = 100;
            this.ztb_pkey.Name = "ztb_pkey";
            this.ztb_pkey.ReadOnly = true;
            this.ztb_pkey.Size = new System.Drawing.Size(160, 26);
            this.ztb_pkey.T = "";
            this.ztb_pkey.TabIndex = 1;
            this.ztb_pkey.Tdb = "";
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
            this.zBTN5.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN5.Enabled = false;
            this.zBTN5.FlatAppearance.BorderSize = 0;
            this.zBTN5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN5.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN5.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN5.Location = new System.Drawing.Point(10, 115);
            this.zBTN5.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN5.Name = "zBTN5";
            this.zBTN5.Size = new System.Drawing.Size(120, 26);
            this.zBTN5.T = "연락처";
            this.zBTN5.TabIndex = 6;
            this.zBTN5.Text = "연락처";
            this.zBTN5.UseVisualStyleBackColor = false;
            // 
            // ztb_user_tel
            // 
            this.ztb_user_tel._Error = false;
            this.ztb_user_tel._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_user_tel._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_user_tel._HintColor = System.Drawing.Color.DimGray;
            this.ztb_user_tel._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_user_tel._HintText = "";
            this.ztb_user_tel._LostColor = System.Drawing.Color.White;
            this.ztb_user_tel._NumDot = 0;
            this.ztb_user_tel._NumDotAll = false;
            this.ztb_user_tel._NumMode = false;
            this.ztb_user_tel._NumThousands = false;
            this.ztb_user_tel._NumZero = false;
            this.ztb_user_tel._Password = false;
            this.ztb_user_tel._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_user_tel._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_user_tel.BackColor = System.Drawing.Color.White;
            this.ztb_user_tel.Enabled = false;
            this.ztb_user_tel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_user_tel.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_user_tel.Location = new System.Drawing.Point(134, 115);
            this.ztb_user_tel.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_user_tel.MaxLength = 100;
            this.ztb_user_tel.Name = "ztb_user_tel";
            this.ztb_user_tel.Size = new System.Drawing.Size(160, 26);
            this.ztb_user_tel.T = "";
            this.ztb_user_tel.TabIndex = 7;
            this.ztb_user_tel.Tdb = "";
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
            this.zBTN6.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN6.Enabled = false;
            this.zBTN6.FlatAppearance.BorderSize = 0;
            this.zBTN6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN6.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN6.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN6.Location = new System.Drawing.Point(10, 85);
            this.zBTN6.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN6.Name = "zBTN6";
            this.zBTN6.Size = new System.Drawing.Size(120, 26);
            this.zBTN6.T = "담당자";
            this.zBTN6.TabIndex = 4;
            this.zBTN6.Text = "담당자";
            this.zBTN6.UseVisualStyleBackColor = false;
            // 
            // ztb_user_name
            // 
            this.ztb_user_name._Error = false;
            this.ztb_user_name._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_user_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_user_name._HintColor = System.Drawing.Color.DimGray;
            this.ztb_user_name._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_user_name._HintText = "";
            this.ztb_user_name._LostColor = System.Drawing.Color.White;
            this.ztb_user_name._NumDot = 0;
            this.ztb_user_name._NumDotAll = false;
            this.ztb_user_name._NumMode = false;
            this.ztb_user_name._NumThousands = false;
            this.ztb_user_name._NumZero = false;
            this.ztb_user_name._Password = false;
            this.ztb_user_name._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_user_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_user_name.BackColor = System.Drawing.Color.White;
            this.ztb_user_name.Enabled = false;
            this.ztb_user_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_user_name.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_user_name.Location = new System.Drawing.Point(134, 85);
            this.ztb_user_name.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_user_name.MaxLength = 100;
            this.ztb_user_name.Name = "ztb_user_name";
            this.ztb_user_name.Size = new System.Drawing.Size(160, 26);
            this.ztb_user_name.T = "";
            this.ztb_user_name.TabIndex = 5;
            this.ztb_user_name.Tdb = "";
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
            this.zBTN8.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN8.Enabled = false;
            this.zBTN8.FlatAppearance.BorderSize = 0;
            this.zBTN8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.zBTN8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN8.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN8.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN8.Location = new System.Drawing.Point(10, 55);
            this.zBTN8.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN8.Name = "zBTN8";
            this.zBTN8.Size = new System.Drawing.Size(120, 26);
            this.zBTN8.T = "주문일자";
            this.zBTN8.TabIndex = 2;
            this.zBTN8.Text = "주문일자";
            this.zBTN8.UseVisualStyleBackColor = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.zBTN19);
            this.groupBox7.Controls.Add(this.zBTN20);
            this.groupBox7.Controls.Add(this.zBTN7);
            this.groupBox7.Controls.Add(this.zBTN21);
            this.groupBox7.Controls.Add(this.ztb_payment_terms);
            this.groupBox7.Controls.Add(this.ztb_memo);
            this.groupBox7.Controls.Add(this.ztb_delivery_place);
            this.groupBox7.Controls.Add(this.ztb_expiration_period);
            this.groupBox7.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox7.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox7.Location = new System.Drawing.Point(1004, 741);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.groupBox7.Size = new System.Drawing.Size(594, 181);
            this.groupBox7.TabIndex = 7;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "주문서 정보";
            // 
            // zBTN19
            // 
            this.zBTN19._checked = false;
            this.zBTN19._clear_image_down = false;
            this.zBTN19._clear_image_over = false;
            this.zBTN19._clear_image_up = false;
            this.zBTN19._clear_image_v00 = false;
            this.zBTN19._clear_image_v01 = false;
            this.zBTN19._clear_image_v02 = false;
            this.zBTN19._clear_image_v03 = false;
            this.zBTN19._clear_image_v04 = false;
            this.zBTN19._enable = true;
            this.zBTN19._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN19._image_down = null;
            this.zBTN19._image_num = 0;
            this.zBTN19._image_over = null;
            this.zBTN19._image_up = null;
            this.zBTN19._image_v00 = null;
            this.zBTN19._image_v01 = null;
            this.zBTN19._image_v02 = null;
            this.zBTN19._image_v03 = null;
            this.zBTN19._image_v04 = null;
            this.zBTN19._mode = Lib.zBTN._Mode.Label;
            this.zBTN19._text_auto = true;
            this.zBTN19.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN19.Enabled = false;
            this.zBTN19.FlatAppearance.BorderSize = 0;
            this.zBTN19.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN19.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN19.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN19.Location = new System.Drawing.Point(10, 25);
            this.zBTN19.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN19.Name = "zBTN19";
            this.zBTN19.Size = new System.Drawing.Size(120, 26);
            this.zBTN19.T = "유효기간";
            this.zBTN19.TabIndex = 0;
            this.zBTN19.Text = "유효기간";
            this.zBTN19.UseVisualStyleBackColor = false;
            // 
            // zBTN20
            // 
            this.zBTN20._checked = false;
            this.zBTN20._clear_image_down = false;
            this.zBTN20._clear_image_over = false;
            this.zBTN20._clear_image_up = false;
            this.zBTN20._clear_image_v00 = false;
            this.zBTN20._clear_image_v01 = false;
            this.zBTN20._clear_image_v02 = false;
            this.zBTN20._clear_image_v03 = false;
            this.zBTN20._clear_image_v04 = false;
            this.zBTN20._enable = true;
            this.zBTN20._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN20._image_down = null;
            this.zBTN20._image_num = 0;
            this.zBTN20._image_over = null;
            this.zBTN20._image_up = null;
            this.zBTN20._image_v00 = null;
            this.zBTN20._image_v01 = null;
            this.zBTN20._image_v02 = null;
            this.zBTN20._image_v03 = null;
            this.zBTN20._image_v04 = null;
            this.zBTN20._mode = Lib.zBTN._Mode.Label;
            this.zBTN20._text_auto = true;
            this.zBTN20.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN20.Enabled = false;
            this.zBTN20.FlatAppearance.BorderSize = 0;
            this.zBTN20.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN20.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN20.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN20.Location = new System.Drawing.Point(10, 54);
            this.zBTN20.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN20.Name = "zBTN20";
            this.zBTN20.Size = new System.Drawing.Size(120, 26);
            this.zBTN20.T = "결제조건";
            this.zBTN20.TabIndex = 2;
            this.zBTN20.Text = "결제조건";
            this.zBTN20.UseVisualStyleBackColor = false;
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
            this.zBTN7.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN7.Enabled = false;
            this.zBTN7.FlatAppearance.BorderSize = 0;
            this.zBTN7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN7.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN7.Location = new System.Drawing.Point(10, 114);
            this.zBTN7.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN7.Name = "zBTN7";
            this.zBTN7.Size = new System.Drawing.Size(120, 56);
            this.zBTN7.T = "특이사항";
            this.zBTN7.TabIndex = 6;
            this.zBTN7.Text = "특이사항";
            this.zBTN7.UseVisualStyleBackColor = false;
            // 
            // zBTN21
            // 
            this.zBTN21._checked = false;
            this.zBTN21._clear_image_down = false;
            this.zBTN21._clear_image_over = false;
            this.zBTN21._clear_image_up = false;
            this.zBTN21._clear_image_v00 = false;
            this.zBTN21._clear_image_v01 = false;
            this.zBTN21._clear_image_v02 = false;
            this.zBTN21._clear_image_v03 = false;
            this.zBTN21._clear_image_v04 = false;
            this.zBTN21._enable = true;
            this.zBTN21._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN21._image_down = null;
            this.zBTN21._image_num = 0;
            this.zBTN21._image_over = null;
            this.zBTN21._image_up = null;
            this.zBTN21._image_v00 = null;
            this.zBTN21._image_v01 = null;
            this.zBTN21._image_v02 = null;
            this.zBTN21._image_v03 = null;
            this.zBTN21._image_v04 = null;
            this.zBTN21._mode = Lib.zBTN._Mode.Label;
            this.zBTN21._text_auto = true;
            this.zBTN21.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN21.Enabled = false;
            this.zBTN21.FlatAppearance.BorderSize = 0;
            this.zBTN21.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN21.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN21.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN21.Location = new System.Drawing.Point(10, 84);
            this.zBTN21.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN21.Name = "zBTN21";
            this.zBTN21.Size = new System.Drawing.Size(120, 26);
            this.zBTN21.T = "인도장소";
            this.zBTN21.TabIndex = 4;
            this.zBTN21.Text = "인도장소";
            this.zBTN21.UseVisualStyleBackColor = false;
            // 
            // ztb_payment_terms
            // 
            this.ztb_payment_terms._Error = false;
            this.ztb_payment_terms._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_payment_terms._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_payment_terms._HintColor = System.Drawing.Color.DimGray;
            this.ztb_payment_terms._HintFont = new System.Drawing.Font("맑은 고딕", 10F);
            this.ztb_payment_terms._HintText = "";
            this.ztb_payment_terms._LostColor = System.Drawing.Color.White;
            this.ztb_payment_terms._NumDot = 0;
            this.ztb_payment_terms._NumDotAll = false;
            this.ztb_payment_terms._NumMode = false;
            this.ztb_payment_terms._NumThousands = false;
            this.ztb_payment_terms._NumZero = false;
            this.ztb_payment_terms._Password = false;
            this.ztb_payment_terms._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_payment_terms._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_payment_terms.BackColor = System.Drawing.Color.White;
            this.ztb_payment_terms.Enabled = false;
            this.ztb_payment_terms.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.ztb_payment_terms.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_payment_terms.Location = new System.Drawing.Point(134, 54);
            this.ztb_payment_terms.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_payment_terms.MaxLength = 100;
            this.ztb_payment_terms.Name = "ztb_payment_terms";
            this.ztb_payment_terms.Size = new System.Drawing.Size(453, 25);
            this.ztb_payment_terms.T = "";
            this.ztb_payment_terms.TabIndex = 3;
            this.ztb_payment_terms.Tdb = "";
            // 
            // ztb_memo
            // 
            this.ztb_memo._Error = false;
            this.ztb_memo._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_memo._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_memo._HintColor = System.Drawing.Color.DimGray;
            this.ztb_memo._HintFont = new System.Drawing.Font("맑은 고딕", 10F);
            this.ztb_memo._HintText = "";
            this.ztb_memo._LostColor = System.Drawing.Color.White;
            this.ztb_memo._NumDot = 0;
            this.ztb_memo._NumDotAll = false;
            this.ztb_memo._NumMode = false;
            this.ztb_memo._NumThousands = false;
            this.ztb_memo._NumZero = false;
            this.ztb_memo._Password = false;
            this.ztb_memo._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_memo._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_memo.BackColor = System.Drawing.Color.White;
            this.ztb_memo.Enabled = false;
            this.ztb_memo.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.ztb_memo.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_memo.Location = new System.Drawing.Point(134, 114);
            this.ztb_memo.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_memo.MaxLength = 500;
            this.ztb_memo.Multiline = true;
            this.ztb_memo.Name = "ztb_memo";
            this.ztb_memo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ztb_memo.Size = new System.Drawing.Size(453, 56);
            this.ztb_memo.T = "";
            this.ztb_memo.TabIndex = 7;
            this.ztb_memo.Tdb = "";
            // 
            // ztb_delivery_place
            // 
            this.ztb_delivery_place._Error = false;
            this.ztb_delivery_place._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_delivery_place._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_delivery_place._HintColor = System.Drawing.Color.DimGray;
            this.ztb_delivery_place._HintFont = new System.Drawing.Font("맑은 고딕", 10F);
            this.ztb_delivery_place._HintText = "";
            this.ztb_delivery_place._LostColor = System.Drawing.Color.White;
            this.ztb_delivery_place._NumDot = 0;
            this.ztb_delivery_place._NumDotAll = false;
            this.ztb_delivery_place._NumMode = false;
            this.ztb_delivery_place._NumThousands = false;
            this.ztb_delivery_place._NumZero = false;
            this.ztb_delivery_place._Password = false;
            this.ztb_delivery_place._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_delivery_place._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_delivery_place.BackColor = System.Drawing.Color.White;
            this.ztb_delivery_place.Enabled = false;
            this.ztb_delivery_place.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.ztb_delivery_place.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_delivery_place.Location = new System.Drawing.Point(134, 84);
            this.ztb_delivery_place.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_delivery_place.MaxLength = 100;
            this.ztb_delivery_place.Name = "ztb_delivery_place";
            this.ztb_delivery_place.Size = new System.Drawing.Size(453, 25);
            this.ztb_delivery_place.T = "";
            this.ztb_delivery_place.TabIndex = 5;
            this.ztb_delivery_place.Tdb = "";
            // 
            // ztb_expiration_period
            // 
            this.ztb_expiration_period._Error = false;
            this.ztb_expiration_period._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_expiration_period._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_expiration_period._HintColor = System.Drawing.Color.DimGray;
            this.ztb_expiration_period._HintFont = new System.Drawing.Font("맑은 고딕", 10F);
            this.ztb_expiration_period._HintText = "";
            this.ztb_expiration_period._LostColor = System.Drawing.Color.White;
            this.ztb_expiration_period._NumDot = 0;
            this.ztb_expiration_period._NumDotAll = false;
            this.ztb_expiration_period._NumMode = false;
            this.ztb_expiration_period._NumThousands = false;
            this.ztb_expiration_period._NumZero = false;
            this.ztb_expiration_period._Password = false;
            this.ztb_expiration_period._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_expiration_period._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_expiration_period.BackColor = System.Drawing.Color.White;
            this.ztb_expiration_period.Enabled = false;
            this.ztb_expiration_period.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.ztb_expiration_period.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_expiration_period.Location = new System.Drawing.Point(134, 25);
            this.ztb_expiration_period.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_expiration_period.MaxLength = 100;
            this.ztb_expiration_period.Name = "ztb_expiration_period";
            this.ztb_expiration_period.Size = new System.Drawing.Size(453, 25);
            this.ztb_expiration_period.T = "";
            this.ztb_expiration_period.TabIndex = 1;
            this.ztb_expiration_period.Tdb = "";
            // 
            // bt_print
            // 
            this.bt_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_print.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_print.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_print.Location = new System.Drawing.Point(1828, 926);
            this.bt_print.Margin = new System.Windows.Forms.Padding(1);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(80, 29);
            this.bt_print.TabIndex = 19;
            this.bt_print.Text = "인쇄";
            this.bt_print.UseVisualStyleBackColor = true;
            this.bt_print.Click += new System.EventHandler(this.zbt_print_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dtp_payment);
            this.groupBox1.Controls.Add(this.dtp_tax);
            this.groupBox1.Controls.Add(this.zBTN22);
            this.groupBox1.Controls.Add(this.zBTN23);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(1604, 831);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(304, 91);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "진행 상태";
            // 
            // dtp_payment
            // 
            this.dtp_payment.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_payment.CustomFormat = " ";
            this.dtp_payment.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_payment.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_payment.Location = new System.Drawing.Point(134, 55);
            this.dtp_payment.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_payment.Name = "dtp_payment";
            this.dtp_payment.Size = new System.Drawing.Size(160, 26);
            this.dtp_payment.TabIndex = 3;
            // 
            // dtp_tax
            // 
            this.dtp_tax.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_tax.CustomFormat = " ";
            this.dtp_tax.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_tax.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_tax.Location = new System.Drawing.Point(134, 25);
            this.dtp_tax.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_tax.Name = "dtp_tax";
            this.dtp_tax.Size = new System.Drawing.Size(160, 26);
            this.dtp_tax.TabIndex = 1;
            // 
            // zBTN22
            // 
            this.zBTN22._checked = false;
            this.zBTN22._clear_image_down = false;
            this.zBTN22._clear_image_over = false;
            this.zBTN22._clear_image_up = false;
            this.zBTN22._clear_image_v00 = false;
            this.zBTN22._clear_image_v01 = false;
            this.zBTN22._clear_image_v02 = false;
            this.zBTN22._clear_image_v03 = false;
            this.zBTN22._clear_image_v04 = false;
            this.zBTN22._enable = true;
            this.zBTN22._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN22._image_down = null;
            this.zBTN22._image_num = 0;
            this.zBTN22._image_over = null;
            this.zBTN22._image_up = null;
            this.zBTN22._image_v00 = null;
            this.zBTN22._image_v01 = null;
            this.zBTN22._image_v02 = null;
            this.zBTN22._image_v03 = null;
            this.zBTN22._image_v04 = null;
            this.zBTN22._mode = Lib.zBTN._Mode.Label;
            this.zBTN22._text_auto = true;
            this.zBTN22.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN22.Enabled = false;
            this.zBTN22.FlatAppearance.BorderSize = 0;
            this.zBTN22.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN22.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN22.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN22.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN22.Location = new System.Drawing.Point(10, 55);
            this.zBTN22.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN22.Name = "zBTN22";
            this.zBTN22.Size = new System.Drawing.Size(120, 26);
            this.zBTN22.T = "출금완료일";
            this.zBTN22.TabIndex = 2;
            this.zBTN22.Text = "출금완료일";
            this.zBTN22.UseVisualStyleBackColor = false;
            // 
            // zBTN23
            // 
            this.zBTN23._checked = false;
            this.zBTN23._clear_image_down = false;
            this.zBTN23._clear_image_over = false;
            this.zBTN23._clear_image_up = false;
            this.zBTN23._clear_image_v00 = false;
            this.zBTN23._clear_image_v01 = false;
            this.zBTN23._clear_image_v02 = false;
            this.zBTN23._clear_image_v03 = false;
            this.zBTN23._clear_image_v04 = false;
            this.zBTN23._enable = true;
            this.zBTN23._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN23._image_down = null;
            this.zBTN23._image_num = 0;
            this.zBTN23._image_over = null;
            this.zBTN23._image_up = null;
            this.zBTN23._image_v00 = null;
            this.zBTN23._image_v01 = null;
            this.zBTN23._image_v02 = null;
            this.zBTN23._image_v03 = null;
            this.zBTN23._image_v04 = null;
            this.zBTN23._mode = Lib.zBTN._Mode.Label;
            this.zBTN23._text_auto = true;
            this.zBTN23.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN23.Enabled = false;
            this.zBTN23.FlatAppearance.BorderSize = 0;
            this.zBTN23.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN23.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN23.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN23.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN23.Location = new System.Drawing.Point(10, 25);
            this.zBTN23.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN23.Name = "zBTN23";
            this.zBTN23.Size = new System.Drawing.Size(120, 26);
            this.zBTN23.T = "세금계산서";
            this.zBTN23.TabIndex = 0;
            this.zBTN23.Text = "세금계산서";
            this.zBTN23.UseVisualStyleBackColor = false;
            // 
            // bt_cancel
            // 
            this.bt_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_cancel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_cancel.Location = new System.Drawing.Point(1250, 926);
            this.bt_cancel.Margin = new System.Windows.Forms.Padding(1);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(80, 29);
            this.bt_cancel.TabIndex = 13;
            this.bt_cancel.Text = "취소";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.zbt_cancel_Click);
            // 
            // gbox_txt
            // 
            this.gbox_txt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox_txt.Controls.Add(this.ztb_items_txt);
            this.gbox_txt.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_txt.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox_txt.Location = new System.Drawing.Point(452, 822);
            this.gbox_txt.Name = "gbox_txt";
            this.gbox_txt.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.gbox_txt.Size = new System.Drawing.Size(546, 133);
            this.gbox_txt.TabIndex = 3;
            this.gbox_txt.TabStop = false;
            this.gbox_txt.Text = "특이사항(공통)";
            this.gbox_txt.Visible = false;
            // 
            // ztb_items_txt
            // 
            this.ztb_items_txt._Error = false;
            this.ztb_items_txt._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_items_txt._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_items_txt._HintColor = System.Drawing.Color.DimGray;
            this.ztb_items_txt._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_items_txt._HintText = null;
            this.ztb_items_txt._LostColor = System.Drawing.Color.White;
            this.ztb_items_txt._NumDot = 0;
            this.ztb_items_txt._NumDotAll = false;
            this.ztb_items_txt._NumMode = false;
            this.ztb_items_txt._NumThousands = false;
            this.ztb_items_txt._NumZero = false;
            this.ztb_items_txt._Password = false;
            this.ztb_items_txt._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_items_txt._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_items_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ztb_items_txt.BackColor = System.Drawing.Color.White;
            this.ztb_items_txt.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_items_txt.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_items_txt.Location = new System.Drawing.Point(10, 25);
            this.ztb_items_txt.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_items_txt.MaxLength = 1000;
            this.ztb_items_txt.Multiline = true;
            this.ztb_items_txt.Name = "ztb_items_txt";
            this.ztb_items_txt.ReadOnly = true;
            this.ztb_items_txt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ztb_items_txt.Size = new System.Drawing.Size(522, 99);
            this.ztb_items_txt.T = "";
            this.ztb_items_txt.TabIndex = 0;
            this.ztb_items_txt.Tdb = "";
            // 
            // gbox_image
            // 
            this.gbox_image.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbox_image.Controls.Add(this.imgbox2);
            this.gbox_image.Controls.Add(this.imgbox4);
            this.gbox_image.Controls.Add(this.imgbox3);
            this.gbox_image.Controls.Add(this.imgbox1);
            this.gbox_image.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_image.Location = new System.Drawing.Point(7, 822);
            this.gbox_image.Name = "gbox_image";
            this.gbox_image.Padding = new System.Windows.Forms.Padding(0);
            this.gbox_image.Size = new System.Drawing.Size(434, 133);
            this.gbox_image.TabIndex = 2;
            this.gbox_image.TabStop = false;
            this.gbox_image.Text = "이미지";
            this.gbox_image.Visible = false;
            // 
            // imgbox2
            // 
            this.imgbox2.AllowZoom = false;
            this.imgbox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgbox2.Location = new System.Drawing.Point(116, 25);
            this.imgbox2.Name = "imgbox2";
            this.imgbox2.Size = new System.Drawing.Size(100, 100);
            this.imgbox2.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
            this.imgbox2.TabIndex = 1;
            this.imgbox2.Click += new System.EventHandler(this.zbt_img_Items_Click);
            // 
            // imgbox4
            // 
            this.imgbox4.AllowZoom = false;
            this.imgbox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgbox4.Location = new System.Drawing.Point(328, 25);
            this.imgbox4.Name = "imgbox4";
            this.imgbox4.Size = new System.Drawing.Size(100, 100);
            this.imgbox4.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
            this.imgbox4.TabIndex = 3;
            this.imgbox4.Click += new System.EventHandler(this.zbt_img_Items_Click);
            // 
            // imgbox3
            // 
            this.imgbox3.AllowZoom = false;
            this.imgbox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgbox3.Location = new System.Drawing.Point(222, 25);
            this.imgbox3.Name = "imgbox3";
            this.imgbox3.Size = new System.Drawing.Size(100, 100);
            this.imgbox3.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
            this.imgbox3.TabIndex = 2;
            this.imgbox3.Click += new System.EventHandler(this.zbt_img_Items_Click);
            // 
            // imgbox1
            // 
            this.imgbox1.AllowZoom = false;
            this.imgbox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgbox1.Location = new System.Drawing.Point(10, 25);
            this.imgbox1.Name = "imgbox1";
            this.imgbox1.Size = new System.Drawing.Size(100, 100);
            this.imgbox1.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
            this.imgbox1.TabIndex = 0;
            this.imgbox1.Click += new System.EventHandler(this.zbt_img_Items_Click);
            // 
            // gbox_items
            // 
            this.gbox_items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox_items.Controls.Add(this.tabControl_Items);
            this.gbox_items.Controls.Add(this.zBTN15);
            this.gbox_items.Controls.Add(this.ztb_search_items);
            this.gbox_items.Controls.Add(this.bt_items_add);
            this.gbox_items.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_items.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox_items.Location = new System.Drawing.Point(7, 367);
            this.gbox_items.Name = "gbox_items";
            this.gbox_items.Size = new System.Drawing.Size(991, 424);
            this.gbox_items.TabIndex = 1;
            this.gbox_items.TabStop = false;
            // 
            // tabControl_Items
            // 
            this.tabControl_Items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Items.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabControl_Items.Location = new System.Drawing.Point(10, 56);
            this.tabControl_Items.Name = "tabControl_Items";
            this.tabControl_Items.Size = new System.Drawing.Size(975, 360);
            this.tabControl_Items.TabIndex = 3;
            this.tabControl_Items.SelectedIndexChanged += new System.EventHandler(this.tabControl_Items_SelectedIndexChanged);
            // 
            // zBTN15
            // 
            this.zBTN15._checked = false;
            this.zBTN15._clear_image_down = false;
            this.zBTN15._clear_image_over = false;
            this.zBTN15._clear_image_up = false;
            this.zBTN15._clear_image_v00 = false;
            this.zBTN15._clear_image_v01 = false;
            this.zBTN15._clear_image_v02 = false;
            this.zBTN15._clear_image_v03 = false;
            this.zBTN15._clear_image_v04 = false;
            this.zBTN15._enable = true;
            this.zBTN15._font_offset = new System.Drawing.Point(0, 0);
            this.zBTN15._image_down = null;
            this.zBTN15._image_num = 0;
            this.zBTN15._image_over = null;
            this.zBTN15._image_up = null;
            this.zBTN15._image_v00 = null;
            this.zBTN15._image_v01 = null;
            this.zBTN15._image_v02 = null;
            this.zBTN15._image_v03 = null;
            this.zBTN15._image_v04 = null;
            this.zBTN15._mode = Lib.zBTN._Mode.Label;
            this.zBTN15._text_auto = true;
            this.zBTN15.BackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN15.Enabled = false;
            this.zBTN15.FlatAppearance.BorderSize = 0;
            this.zBTN15.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN15.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb( 179, 215, 243 );
            this.zBTN15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN15.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN15.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN15.Location = new System.Drawing.Point(10, 25);
            this.zBTN15.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN15.Name = "zBTN15";
            this.zBTN15.Size = new System.Drawing.Size(120, 26);
            this.zBTN15.T = "검색";
            this.zBTN15.TabIndex = 0;
            this.zBTN15.Text = "검색";
            this.zBTN15.UseVisualStyleBackColor = false;
            // 
            // ztb_search_items
            // 
            this.ztb_search_items._Error = false;
            this.ztb_search_items._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_search_items._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_search_items._HintColor = System.Drawing.Color.DimGray;
            this.ztb_search_items._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_search_items._HintText = "";
            this.ztb_search_items._LostColor = System.Drawing.Color.White;
            this.ztb_search_items._NumDot = 0;
            this.ztb_search_items._NumDotAll = false;
            this.ztb_search_items._NumMode = false;
            this.ztb_search_items._NumThousands = false;
            this.ztb_search_items._NumZero = false;
            this.ztb_search_items._Password = false;
            this.ztb_search_items._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_search_items._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_search_items.BackColor = System.Drawing.Color.White;
            this.ztb_search_items.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_search_items.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_search_items.Location = new System.Drawing.Point(135, 25);
            this.ztb_search_items.MaxLength = 20;
            this.ztb_search_items.Name = "ztb_search_items";
            this.ztb_search_items.Size = new System.Drawing.Size(360, 26);
            this.ztb_search_items.T = "";
            this.ztb_search_items.TabIndex = 1;
            this.ztb_search_items.Tdb = "";
            this.ztb_search_items.TextChanged += new System.EventHandler(this.ztb_search_items_TextChanged);
            // 
            // bt_items_add
            // 
            this.bt_items_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_items_add.BackColor = System.Drawing.Color.MidnightBlue;
            this.bt_items_add.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.bt_items_add.ForeColor = System.Drawing.Color.White;
            this.bt_items_add.Location = new System.Drawing.Point(835, 24);
            this.bt_items_add.Margin = new System.Windows.Forms.Padding(1);
            this.bt_items_add.Name = "bt_items_add";
            this.bt_items_add.Size = new System.Drawing.Size(150, 29);
            this.bt_items_add.TabIndex = 2;
            this.bt_items_add.Text = "항목추가 >>";
            this.bt_items_add.UseVisualStyleBackColor = false;
            this.bt_items_add.Click += new System.EventHandler(this.zbt_items_add_Click);
            // 
            // chk_vat1
            // 
            this.chk_vat1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_vat1.AutoSize = true;
            this.chk_vat1.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.chk_vat1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.chk_vat1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_vat1.Location = new System.Drawing.Point(1556, 931);
            this.chk_vat1.Margin = new System.Windows.Forms.Padding(1);
            this.chk_vat1.Name = "chk_vat1";
            this.chk_vat1.Size = new System.Drawing.Size(86, 19);
            this.chk_vat1.TabIndex = 21;
            this.chk_vat1.Text = "부가세포함";
            this.chk_vat1.UseVisualStyleBackColor = true;
            // 
            // frm_order_input
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1920, 960);
            this.Controls.Add(this.chk_vat1);
            this.Controls.Add(this.gbox_txt);
            this.Controls.Add(this.chk_part_name);
            this.Controls.Add(this.gbox_image);
            this.Controls.Add(this.chk_vender);
            this.Controls.Add(this.gbox_items);
            this.Controls.Add(this.chk_price);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.gbox);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_modify);
            this.Controls.Add(this.bt_new);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_order_input";
            this.Text = "frm_customers";
            this.Shown += new System.EventHandler(this.frm_Shown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.gbox_txt.ResumeLayout(false);
            this.gbox_txt.PerformLayout();
            this.gbox_image.ResumeLayout(false);
            this.gbox_items.ResumeLayout(false);
            this.gbox_items.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
