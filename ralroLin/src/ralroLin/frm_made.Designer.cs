namespace ralroLin
{
    partial class frm_made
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

        #region Windows Form 디자이너에서 생성한 코드
        private void InitializeComponent()
        {
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_new = new System.Windows.Forms.Button();
            this.tab_customers_all = new System.Windows.Forms.TabPage();
            this.tabControl_Items = new System.Windows.Forms.TabControl();
            this.gbox_items = new System.Windows.Forms.GroupBox();
            this.zBTN12 = new Lib.zBTN();
            this.ztb_search_items = new Lib.zTEXTBOX();
            this.bt_items_add = new System.Windows.Forms.Button();
            this.bt_modify = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            this.gbox_image = new System.Windows.Forms.GroupBox();
            this.imgbox2 = new Cyotek.Windows.Forms.ImageBox();
            this.imgbox4 = new Cyotek.Windows.Forms.ImageBox();
            this.imgbox3 = new Cyotek.Windows.Forms.ImageBox();
            this.imgbox1 = new Cyotek.Windows.Forms.ImageBox();
            this.gbox_txt = new System.Windows.Forms.GroupBox();
            this.ztb_items_txt = new Lib.zTEXTBOX();
            this.gbox_list = new System.Windows.Forms.GroupBox();
            this.chk_serial = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.fdl1 = new BrightIdeasSoftware.FastDataListView();
            this.bt_dn = new System.Windows.Forms.Button();
            this.bt_del = new System.Windows.Forms.Button();
            this.fdl3 = new BrightIdeasSoftware.FastDataListView();
            this.bt_up = new System.Windows.Forms.Button();
            this.chk_part_name = new System.Windows.Forms.CheckBox();
            this.chk_price = new System.Windows.Forms.CheckBox();
            this.gbox = new System.Windows.Forms.GroupBox();
            this.ztb_pkey_org = new Lib.zTEXTBOX();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.zBTN1 = new Lib.zBTN();
            this.ztb_search = new Lib.zTEXTBOX();
            this.ztb_name = new Lib.zTEXTBOX();
            this.zBTN13 = new Lib.zBTN();
            this.zBTN5 = new Lib.zBTN();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_etx = new System.Windows.Forms.DateTimePicker();
            this.dtp_stx = new System.Windows.Forms.DateTimePicker();
            this.dtp_date = new System.Windows.Forms.DateTimePicker();
            this.zBTN6 = new Lib.zBTN();
            this.zBTN8 = new Lib.zBTN();
            this.zBTN7 = new Lib.zBTN();
            this.zBTN3 = new Lib.zBTN();
            this.ztb_memo = new Lib.zTEXTBOX();
            this.ztb_pkey = new Lib.zTEXTBOX();
            this.zBTN14 = new Lib.zBTN();
            this.ztb_user_name = new Lib.zTEXTBOX();
            this.zBTN4 = new Lib.zBTN();
            this.bt_print = new System.Windows.Forms.Button();
            this.bt_made = new System.Windows.Forms.Button();
            this.gbox_items.SuspendLayout();
            this.gbox_image.SuspendLayout();
            this.gbox_txt.SuspendLayout();
            this.gbox_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fdl3)).BeginInit();
            this.gbox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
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
            this.bt_delete.TabIndex = 8;
            this.bt_delete.Text = "삭제";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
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
            this.bt_ok.TabIndex = 10;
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
            this.bt_new.TabIndex = 6;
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
            // tabControl_Items
            // 
            this.tabControl_Items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Items.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabControl_Items.Location = new System.Drawing.Point(10, 56);
            this.tabControl_Items.Name = "tabControl_Items";
            this.tabControl_Items.Size = new System.Drawing.Size(975, 314);
            this.tabControl_Items.TabIndex = 3;
            this.tabControl_Items.SelectedIndexChanged += new System.EventHandler(this.tabControl_Items_SelectedIndexChanged);
            // 
            // gbox_items
            // 
            this.gbox_items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox_items.Controls.Add(this.tabControl_Items);
            this.gbox_items.Controls.Add(this.zBTN12);
            this.gbox_items.Controls.Add(this.ztb_search_items);
            this.gbox_items.Controls.Add(this.bt_items_add);
            this.gbox_items.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_items.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox_items.Location = new System.Drawing.Point(7, 437);
            this.gbox_items.Name = "gbox_items";
            this.gbox_items.Size = new System.Drawing.Size(991, 378);
            this.gbox_items.TabIndex = 1;
            this.gbox_items.TabStop = false;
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
            this.zBTN12.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN12.Enabled = false;
            this.zBTN12.FlatAppearance.BorderSize = 0;
            this.zBTN12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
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
            // ztb_search_items
            // 
            this.ztb_search_items._Error = false;
            this.ztb_search_items._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_search_items._FocusColor = System.Drawing.Color.FromArgb(229, 243, 254);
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
            // bt_modify
            // 
            this.bt_modify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_modify.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_modify.Location = new System.Drawing.Point(1086, 926);
            this.bt_modify.Margin = new System.Windows.Forms.Padding(1);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(80, 29);
            this.bt_modify.TabIndex = 7;
            this.bt_modify.Text = "수정";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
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
            this.bt_cancel.TabIndex = 9;
            this.bt_cancel.Text = "취소";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.zbt_cancel_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(1496, 926);
            this.bt_close.Margin = new System.Windows.Forms.Padding(1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 12;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Visible = false;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // gbox_image
            // 
            this.gbox_image.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbox_image.Controls.Add(this.imgbox2);
            this.gbox_image.Controls.Add(this.imgbox4);
            this.gbox_image.Controls.Add(this.imgbox3);
            this.gbox_image.Controls.Add(this.imgbox1);
            this.gbox_image.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_image.Location = new System.Drawing.Point(7, 821);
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
            // gbox_txt
            // 
            this.gbox_txt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox_txt.Controls.Add(this.ztb_items_txt);
            this.gbox_txt.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_txt.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox_txt.Location = new System.Drawing.Point(452, 821);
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
            this.ztb_items_txt._FocusColor = System.Drawing.Color.FromArgb(229, 243, 254);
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
            this.ztb_items_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            // gbox_list
            // 
            this.gbox_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox_list.Controls.Add(this.chk_serial);
            this.gbox_list.Controls.Add(this.label1);
            this.gbox_list.Controls.Add(this.fdl1);
            this.gbox_list.Controls.Add(this.bt_dn);
            this.gbox_list.Controls.Add(this.bt_del);
            this.gbox_list.Controls.Add(this.fdl3);
            this.gbox_list.Controls.Add(this.bt_up);
            this.gbox_list.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_list.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox_list.Location = new System.Drawing.Point(1004, 130);
            this.gbox_list.Name = "gbox_list";
            this.gbox_list.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.gbox_list.Size = new System.Drawing.Size(904, 792);
            this.gbox_list.TabIndex = 5;
            this.gbox_list.TabStop = false;
            this.gbox_list.Text = "생산 리스트";
            // 
            // chk_serial
            // 
            this.chk_serial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_serial.AutoSize = true;
            this.chk_serial.Checked = true;
            this.chk_serial.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_serial.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.chk_serial.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_serial.Location = new System.Drawing.Point(94, 760);
            this.chk_serial.Name = "chk_serial";
            this.chk_serial.Size = new System.Drawing.Size(126, 19);
            this.chk_serial.TabIndex = 14;
            this.chk_serial.Text = "일련번호 자동부여";
            this.chk_serial.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(227, 756);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(368, 30);
            this.label1.TabIndex = 13;
            this.label1.Text = "※ 생산리스트에 등록된 재고는 자동 출고처리 됩니다.\r\n※ [생산완료] 후 수정시 기존일련번호가 삭제되고 다시 생성됩니다.";
            // 
            // fdl1
            // 
            this.fdl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.fdl1.CellEditUseWholeCell = false;
            this.fdl1.DataSource = null;
            this.fdl1.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.fdl1.HideSelection = false;
            this.fdl1.Location = new System.Drawing.Point(10, 20);
            this.fdl1.Margin = new System.Windows.Forms.Padding(1);
            this.fdl1.Name = "fdl1";
            this.fdl1.ShowGroups = false;
            this.fdl1.Size = new System.Drawing.Size(883, 733);
            this.fdl1.TabIndex = 0;
            this.fdl1.UseCompatibleStateImageBehavior = false;
            this.fdl1.View = System.Windows.Forms.View.Details;
            this.fdl1.VirtualMode = true;
            // 
            // bt_dn
            // 
            this.bt_dn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_dn.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_dn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_dn.Location = new System.Drawing.Point(816, 755);
            this.bt_dn.Margin = new System.Windows.Forms.Padding(1);
            this.bt_dn.Name = "bt_dn";
            this.bt_dn.Size = new System.Drawing.Size(80, 29);
            this.bt_dn.TabIndex = 3;
            this.bt_dn.Text = "Down";
            this.bt_dn.UseVisualStyleBackColor = true;
            this.bt_dn.Click += new System.EventHandler(this.zbt_dn_Click);
            // 
            // bt_del
            // 
            this.bt_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_del.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_del.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_del.Location = new System.Drawing.Point(10, 755);
            this.bt_del.Margin = new System.Windows.Forms.Padding(1);
            this.bt_del.Name = "bt_del";
            this.bt_del.Size = new System.Drawing.Size(80, 29);
            this.bt_del.TabIndex = 1;
            this.bt_del.Text = "삭제";
            this.bt_del.UseVisualStyleBackColor = true;
            this.bt_del.Click += new System.EventHandler(this.zbt_del_Click);
            // 
            // fdl3
            // 
            this.fdl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.fdl3.CellEditUseWholeCell = false;
            this.fdl3.DataSource = null;
            this.fdl3.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.fdl3.HideSelection = false;
            this.fdl3.Location = new System.Drawing.Point(719, 765);
            this.fdl3.Margin = new System.Windows.Forms.Padding(1);
            this.fdl3.Name = "fdl3";
            this.fdl3.ShowGroups = false;
            this.fdl3.Size = new System.Drawing.Size(13, 15);
            this.fdl3.TabIndex = 4;
            this.fdl3.UseCompatibleStateImageBehavior = false;
            this.fdl3.View = System.Windows.Forms.View.Details;
            this.fdl3.VirtualMode = true;
            this.fdl3.Visible = false;
            // 
            // bt_up
            // 
            this.bt_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_up.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_up.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_up.Location = new System.Drawing.Point(734, 755);
            this.bt_up.Margin = new System.Windows.Forms.Padding(1);
            this.bt_up.Name = "bt_up";
            this.bt_up.Size = new System.Drawing.Size(80, 29);
            this.bt_up.TabIndex = 2;
            this.bt_up.Text = "Up";
            this.bt_up.UseVisualStyleBackColor = true;
            this.bt_up.Click += new System.EventHandler(this.zbt_up_Click);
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
            this.chk_part_name.TabIndex = 15;
            this.chk_part_name.Text = "파트명 인쇄";
            this.chk_part_name.UseVisualStyleBackColor = true;
            this.chk_part_name.Visible = false;
            // 
            // chk_price
            // 
            this.chk_price.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_price.AutoSize = true;
            this.chk_price.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.chk_price.ForeColor = System.Drawing.Color.MidnightBlue;
            this.chk_price.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_price.Location = new System.Drawing.Point(1656, 931);
            this.chk_price.Margin = new System.Windows.Forms.Padding(1);
            this.chk_price.Name = "chk_price";
            this.chk_price.Size = new System.Drawing.Size(78, 19);
            this.chk_price.TabIndex = 14;
            this.chk_price.Text = "금액 인쇄";
            this.chk_price.UseVisualStyleBackColor = true;
            this.chk_price.Visible = false;
            // 
            // gbox
            // 
            this.gbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox.Controls.Add(this.ztb_pkey_org);
            this.gbox.Controls.Add(this.tabControl);
            this.gbox.Controls.Add(this.zBTN1);
            this.gbox.Controls.Add(this.ztb_search);
            this.gbox.Controls.Add(this.ztb_name);
            this.gbox.Controls.Add(this.zBTN13);
            this.gbox.Controls.Add(this.zBTN5);
            this.gbox.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox.Location = new System.Drawing.Point(7, 5);
            this.gbox.Name = "gbox";
            this.gbox.Size = new System.Drawing.Size(991, 426);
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
            this.ztb_pkey_org.Location = new System.Drawing.Point(825, 23);
            this.ztb_pkey_org.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_pkey_org.MaxLength = 100;
            this.ztb_pkey_org.Name = "ztb_pkey_org";
            this.ztb_pkey_org.ReadOnly = true;
            this.ztb_pkey_org.Size = new System.Drawing.Size(160, 26);
            this.ztb_pkey_org.T = "";
            this.ztb_pkey_org.TabIndex = 5;
            this.ztb_pkey_org.Tdb = "";
            this.ztb_pkey_org.Visible = false;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabControl.Location = new System.Drawing.Point(10, 56);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(975, 362);
            this.tabControl.TabIndex = 6;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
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
            this.zBTN1.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN1.Enabled = false;
            this.zBTN1.FlatAppearance.BorderSize = 0;
            this.zBTN1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN1.Location = new System.Drawing.Point(10, 25);
            this.zBTN1.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN1.Name = "zBTN1";
            this.zBTN1.Size = new System.Drawing.Size(120, 26);
            this.zBTN1.T = "검색";
            this.zBTN1.TabIndex = 0;
            this.zBTN1.Text = "검색";
            this.zBTN1.UseVisualStyleBackColor = false;
            // 
            // ztb_search
            // 
            this.ztb_search._Error = false;
            this.ztb_search._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_search._FocusColor = System.Drawing.Color.FromArgb(229, 243, 254);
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
            // ztb_name
            // 
            this.ztb_name._Error = false;
            this.ztb_name._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_name._FocusColor = System.Drawing.Color.FromArgb(229, 243, 254);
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
            this.ztb_name.Enabled = false;
            this.ztb_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_name.Location = new System.Drawing.Point(762, 24);
            this.ztb_name.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_name.MaxLength = 100;
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.Size = new System.Drawing.Size(48, 26);
            this.ztb_name.T = "";
            this.ztb_name.TabIndex = 4;
            this.ztb_name.Tdb = "";
            this.ztb_name.Visible = false;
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
            this.zBTN13.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN13.Enabled = false;
            this.zBTN13.FlatAppearance.BorderSize = 0;
            this.zBTN13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN13.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN13.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN13.Location = new System.Drawing.Point(702, 23);
            this.zBTN13.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN13.Name = "zBTN13";
            this.zBTN13.Size = new System.Drawing.Size(56, 26);
            this.zBTN13.T = "제목";
            this.zBTN13.TabIndex = 3;
            this.zBTN13.Text = "제목";
            this.zBTN13.UseVisualStyleBackColor = false;
            this.zBTN13.Visible = false;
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
            this.zBTN5.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN5.Enabled = false;
            this.zBTN5.FlatAppearance.BorderSize = 0;
            this.zBTN5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN5.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN5.Location = new System.Drawing.Point(610, 24);
            this.zBTN5.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN5.Name = "zBTN5";
            this.zBTN5.Size = new System.Drawing.Size(52, 26);
            this.zBTN5.T = "진행상태";
            this.zBTN5.TabIndex = 2;
            this.zBTN5.Text = "진행상태";
            this.zBTN5.UseVisualStyleBackColor = false;
            this.zBTN5.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.dtp_etx);
            this.groupBox4.Controls.Add(this.dtp_stx);
            this.groupBox4.Controls.Add(this.dtp_date);
            this.groupBox4.Controls.Add(this.zBTN6);
            this.groupBox4.Controls.Add(this.zBTN8);
            this.groupBox4.Controls.Add(this.zBTN7);
            this.groupBox4.Controls.Add(this.zBTN3);
            this.groupBox4.Controls.Add(this.ztb_memo);
            this.groupBox4.Controls.Add(this.ztb_pkey);
            this.groupBox4.Controls.Add(this.zBTN14);
            this.groupBox4.Controls.Add(this.ztb_user_name);
            this.groupBox4.Controls.Add(this.zBTN4);
            this.groupBox4.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox4.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox4.Location = new System.Drawing.Point(1004, 5);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox4.Size = new System.Drawing.Size(904, 121);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "기본정보";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(604, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "[완료일]이 입력시, 생산품목이 입고처리 됩니다.";
            // 
            // dtp_etx
            // 
            this.dtp_etx.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_etx.CustomFormat = " ";
            this.dtp_etx.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_etx.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_etx.Location = new System.Drawing.Point(432, 55);
            this.dtp_etx.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_etx.Name = "dtp_etx";
            this.dtp_etx.Size = new System.Drawing.Size(160, 26);
            this.dtp_etx.TabIndex = 9;
            // 
            // dtp_stx
            // 
            this.dtp_stx.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_stx.CustomFormat = " ";
            this.dtp_stx.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_stx.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_stx.Location = new System.Drawing.Point(133, 55);
            this.dtp_stx.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_stx.Name = "dtp_stx";
            this.dtp_stx.Size = new System.Drawing.Size(160, 26);
            this.dtp_stx.TabIndex = 7;
            // 
            // dtp_date
            // 
            this.dtp_date.CalendarFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_date.CustomFormat = " ";
            this.dtp_date.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.dtp_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_date.Location = new System.Drawing.Point(432, 25);
            this.dtp_date.Margin = new System.Windows.Forms.Padding(2);
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new System.Drawing.Size(160, 26);
            this.dtp_date.TabIndex = 3;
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
            this.zBTN6.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN6.Enabled = false;
            this.zBTN6.FlatAppearance.BorderSize = 0;
            this.zBTN6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN6.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN6.Location = new System.Drawing.Point(10, 85);
            this.zBTN6.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN6.Name = "zBTN6";
            this.zBTN6.Size = new System.Drawing.Size(120, 26);
            this.zBTN6.T = "메모";
            this.zBTN6.TabIndex = 11;
            this.zBTN6.Text = "메모";
            this.zBTN6.UseVisualStyleBackColor = false;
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
            this.zBTN8.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN8.Enabled = false;
            this.zBTN8.FlatAppearance.BorderSize = 0;
            this.zBTN8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN8.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN8.Location = new System.Drawing.Point(308, 55);
            this.zBTN8.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN8.Name = "zBTN8";
            this.zBTN8.Size = new System.Drawing.Size(120, 26);
            this.zBTN8.T = "완료일";
            this.zBTN8.TabIndex = 8;
            this.zBTN8.Text = "완료일";
            this.zBTN8.UseVisualStyleBackColor = false;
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
            this.zBTN7.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN7.Enabled = false;
            this.zBTN7.FlatAppearance.BorderSize = 0;
            this.zBTN7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN7.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN7.Location = new System.Drawing.Point(10, 55);
            this.zBTN7.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN7.Name = "zBTN7";
            this.zBTN7.Size = new System.Drawing.Size(120, 26);
            this.zBTN7.T = "시작일";
            this.zBTN7.TabIndex = 6;
            this.zBTN7.Text = "시작일";
            this.zBTN7.UseVisualStyleBackColor = false;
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
            this.zBTN3.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN3.Enabled = false;
            this.zBTN3.FlatAppearance.BorderSize = 0;
            this.zBTN3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN3.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN3.Location = new System.Drawing.Point(10, 25);
            this.zBTN3.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN3.Name = "zBTN3";
            this.zBTN3.Size = new System.Drawing.Size(120, 26);
            this.zBTN3.T = "문서번호";
            this.zBTN3.TabIndex = 0;
            this.zBTN3.Text = "문서번호";
            this.zBTN3.UseVisualStyleBackColor = false;
            // 
            // ztb_memo
            // 
            this.ztb_memo._Error = false;
            this.ztb_memo._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_memo._FocusColor = System.Drawing.Color.FromArgb(229, 243, 254);
            this.ztb_memo._HintColor = System.Drawing.Color.DimGray;
            this.ztb_memo._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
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
            this.ztb_memo.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_memo.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_memo.Location = new System.Drawing.Point(133, 85);
            this.ztb_memo.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_memo.MaxLength = 100;
            this.ztb_memo.Name = "ztb_memo";
            this.ztb_memo.Size = new System.Drawing.Size(757, 26);
            this.ztb_memo.T = "";
            this.ztb_memo.TabIndex = 12;
            this.ztb_memo.Tdb = "";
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
            this.ztb_pkey.Location = new System.Drawing.Point(133, 25);
            this.ztb_pkey.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_pkey.MaxLength = 100;
            this.ztb_pkey.Name = "ztb_pkey";
            this.ztb_pkey.ReadOnly = true;
            this.ztb_pkey.Size = new System.Drawing.Size(160, 26);
            this.ztb_pkey.T = "";
            this.ztb_pkey.TabIndex = 1;
            this.ztb_pkey.Tdb = "";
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
            this.zBTN14.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN14.Enabled = false;
            this.zBTN14.FlatAppearance.BorderSize = 0;
            this.zBTN14.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN14.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN14.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN14.Location = new System.Drawing.Point(607, 25);
            this.zBTN14.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN14.Name = "zBTN14";
            this.zBTN14.Size = new System.Drawing.Size(120, 26);
            this.zBTN14.T = "담당자";
            this.zBTN14.TabIndex = 4;
            this.zBTN14.Text = "담당자";
            this.zBTN14.UseVisualStyleBackColor = false;
            // 
            // ztb_user_name
            // 
            this.ztb_user_name._Error = false;
            this.ztb_user_name._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_user_name._FocusColor = System.Drawing.Color.FromArgb(229, 243, 254);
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
            this.ztb_user_name.Location = new System.Drawing.Point(730, 25);
            this.ztb_user_name.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_user_name.MaxLength = 100;
            this.ztb_user_name.Name = "ztb_user_name";
            this.ztb_user_name.Size = new System.Drawing.Size(160, 26);
            this.ztb_user_name.T = "";
            this.ztb_user_name.TabIndex = 5;
            this.ztb_user_name.Tdb = "";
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
            this.zBTN4.BackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN4.Enabled = false;
            this.zBTN4.FlatAppearance.BorderSize = 0;
            this.zBTN4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(179, 215, 243);
            this.zBTN4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zBTN4.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN4.Location = new System.Drawing.Point(308, 25);
            this.zBTN4.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN4.Name = "zBTN4";
            this.zBTN4.Size = new System.Drawing.Size(120, 26);
            this.zBTN4.T = "작성일자";
            this.zBTN4.TabIndex = 2;
            this.zBTN4.Text = "작성일자";
            this.zBTN4.UseVisualStyleBackColor = false;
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
            this.bt_print.TabIndex = 16;
            this.bt_print.Text = "인쇄";
            this.bt_print.UseVisualStyleBackColor = true;
            this.bt_print.Visible = false;
            this.bt_print.Click += new System.EventHandler(this.zbt_print_Click);
            // 
            // bt_made
            // 
            this.bt_made.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_made.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_made.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_made.Location = new System.Drawing.Point(1414, 926);
            this.bt_made.Margin = new System.Windows.Forms.Padding(1);
            this.bt_made.Name = "bt_made";
            this.bt_made.Size = new System.Drawing.Size(80, 29);
            this.bt_made.TabIndex = 11;
            this.bt_made.Text = "생산완료";
            this.bt_made.UseVisualStyleBackColor = true;
            this.bt_made.Click += new System.EventHandler(this.zbt_made_Click);
            // 
            // frm_made
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1920, 960);
            this.Controls.Add(this.bt_made);
            this.Controls.Add(this.chk_part_name);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.chk_price);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.gbox_list);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.gbox_txt);
            this.Controls.Add(this.bt_modify);
            this.Controls.Add(this.gbox_image);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.gbox);
            this.Controls.Add(this.gbox_items);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_new);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_made";
            this.Text = "frm_items";
            this.Shown += new System.EventHandler(this.frm_Shown);
            this.gbox_items.ResumeLayout(false);
            this.gbox_items.PerformLayout();
            this.gbox_image.ResumeLayout(false);
            this.gbox_txt.ResumeLayout(false);
            this.gbox_txt.PerformLayout();
            this.gbox_list.ResumeLayout(false);
            this.gbox_list.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fdl3)).EndInit();
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button bt_ok;
        private Lib.zTEXTBOX ztb_items_txt;
        private System.Windows.Forms.TabPage tab_customers_all;
        private Lib.zTEXTBOX ztb_search_items;
        private System.Windows.Forms.GroupBox gbox_items;
        private System.Windows.Forms.GroupBox gbox_image;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.GroupBox gbox_txt;
        public System.Windows.Forms.TabControl tabControl_Items;
        public System.Windows.Forms.Button bt_delete;
        public System.Windows.Forms.Button bt_new;
        public System.Windows.Forms.Button bt_modify;
        private Lib.zBTN zBTN12;
        private Cyotek.Windows.Forms.ImageBox imgbox2;
        private Cyotek.Windows.Forms.ImageBox imgbox4;
        private Cyotek.Windows.Forms.ImageBox imgbox3;
        private Cyotek.Windows.Forms.ImageBox imgbox1;
        private System.Windows.Forms.GroupBox gbox_list;
        private System.Windows.Forms.Button bt_dn;
        private System.Windows.Forms.Button bt_del;
        private BrightIdeasSoftware.FastDataListView fdl1;
        private System.Windows.Forms.Button bt_up;
        public System.Windows.Forms.Button bt_cancel;
        public System.Windows.Forms.Button bt_items_add;
        private System.Windows.Forms.GroupBox gbox;
        public System.Windows.Forms.TabControl tabControl;
        private Lib.zBTN zBTN1;
        private Lib.zTEXTBOX ztb_search;
        private BrightIdeasSoftware.FastDataListView fdl3;
        private System.Windows.Forms.GroupBox groupBox4;
        private Lib.zBTN zBTN3;
        private Lib.zTEXTBOX ztb_memo;
        private Lib.zTEXTBOX ztb_pkey;
        private Lib.zBTN zBTN13;
        private Lib.zBTN zBTN14;
        private Lib.zTEXTBOX ztb_user_name;
        private Lib.zBTN zBTN4;
        private Lib.zTEXTBOX ztb_name;
        private System.Windows.Forms.DateTimePicker dtp_date;
        private System.Windows.Forms.Button bt_print;
        private Lib.zTEXTBOX ztb_pkey_org;
        private System.Windows.Forms.CheckBox chk_part_name;
        private System.Windows.Forms.CheckBox chk_price;
        private System.Windows.Forms.Button bt_made;
        private Lib.zBTN zBTN6;
        private Lib.zBTN zBTN5;
        private System.Windows.Forms.DateTimePicker dtp_etx;
        private System.Windows.Forms.DateTimePicker dtp_stx;
        private Lib.zBTN zBTN8;
        private Lib.zBTN zBTN7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_serial;
    }
}
