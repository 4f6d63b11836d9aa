namespace ralroLin
{
    partial class frm_bom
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
            this.components = new System.ComponentModel.Container();
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_new = new System.Windows.Forms.Button();
            this.tab_customers_all = new System.Windows.Forms.TabPage();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.gbox = new System.Windows.Forms.GroupBox();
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
            this.gbox_list = new System.Windows.Forms.GroupBox();
            this.lb_all_price = new System.Windows.Forms.Label();
            this.lb_update = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_etc = new System.Windows.Forms.Button();
            this.bt_update = new System.Windows.Forms.Button();
            this.bt_export_list = new System.Windows.Forms.Button();
            this.bt_export = new System.Windows.Forms.Button();
            this.bt_import = new System.Windows.Forms.Button();
            this.bt_dn = new System.Windows.Forms.Button();
            this.bt_del = new System.Windows.Forms.Button();
            this.fdl1 = new BrightIdeasSoftware.FastDataListView();
            this.bt_up = new System.Windows.Forms.Button();
            this.lb_modify_mode = new System.Windows.Forms.Label();
            this.chk_part_name = new System.Windows.Forms.CheckBox();
            this.chk_price = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.bt_print = new System.Windows.Forms.Button();
            this.ztb_pkey = new Lib.zTEXTBOX();
            this.ztb_name = new Lib.zTEXTBOX();
            this.ztb_items_txt = new Lib.zTEXTBOX();
            this.zBTN12 = new Lib.zBTN();
            this.ztb_search = new Lib.zTEXTBOX();
            this.gbox.SuspendLayout();
            this.gbox_image.SuspendLayout();
            this.gbox_txt.SuspendLayout();
            this.gbox_list.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_delete
            // 
            this.bt_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_delete.Location = new System.Drawing.Point(1151, 926);
            this.bt_delete.Margin = new System.Windows.Forms.Padding(1);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(80, 29);
            this.bt_delete.TabIndex = 7;
            this.bt_delete.Text = "초기화";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_ok.Location = new System.Drawing.Point(987, 926);
            this.bt_ok.Margin = new System.Windows.Forms.Padding(1);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 29);
            this.bt_ok.TabIndex = 8;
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
            this.bt_new.Location = new System.Drawing.Point(1233, 926);
            this.bt_new.Margin = new System.Windows.Forms.Padding(1);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(80, 29);
            this.bt_new.TabIndex = 5;
            this.bt_new.Text = "BOM등록";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Visible = false;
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
            this.tabControl.Size = new System.Drawing.Size(794, 746);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // gbox
            // 
            this.gbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbox.Controls.Add(this.tabControl);
            this.gbox.Controls.Add(this.zBTN12);
            this.gbox.Controls.Add(this.ztb_search);
            this.gbox.Controls.Add(this.bt_items_add);
            this.gbox.Location = new System.Drawing.Point(7, 5);
            this.gbox.Name = "gbox";
            this.gbox.Size = new System.Drawing.Size(810, 810);
            this.gbox.TabIndex = 0;
            this.gbox.TabStop = false;
            // 
            // bt_items_add
            // 
            this.bt_items_add.BackColor = System.Drawing.Color.MidnightBlue;
            this.bt_items_add.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.bt_items_add.ForeColor = System.Drawing.Color.White;
            this.bt_items_add.Location = new System.Drawing.Point(654, 24);
            this.bt_items_add.Margin = new System.Windows.Forms.Padding(1);
            this.bt_items_add.Name = "bt_items_add";
            this.bt_items_add.Size = new System.Drawing.Size(150, 29);
            this.bt_items_add.TabIndex = 6;
            this.bt_items_add.Text = "항목추가 >>";
            this.bt_items_add.UseVisualStyleBackColor = false;
            this.bt_items_add.Visible = false;
            this.bt_items_add.Click += new System.EventHandler(this.zbt_items_add_Click);
            // 
            // bt_modify
            // 
            this.bt_modify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_modify.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_modify.Location = new System.Drawing.Point(823, 926);
            this.bt_modify.Margin = new System.Windows.Forms.Padding(1);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(80, 29);
            this.bt_modify.TabIndex = 6;
            this.bt_modify.Text = "BOM편집";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_cancel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_cancel.Location = new System.Drawing.Point(905, 926);
            this.bt_cancel.Margin = new System.Windows.Forms.Padding(1);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(80, 29);
            this.bt_cancel.TabIndex = 6;
            this.bt_cancel.Text = "취소";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.zbt_cancel_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(1069, 926);
            this.bt_close.Margin = new System.Windows.Forms.Padding(1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 9;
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
            this.gbox_image.TabIndex = 3;
            this.gbox_image.TabStop = false;
            this.gbox_image.Text = "이미지";
            // 
            // imgbox2
            // 
            this.imgbox2.AllowZoom = false;
            this.imgbox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgbox2.Location = new System.Drawing.Point(116, 25);
            this.imgbox2.Name = "imgbox2";
            this.imgbox2.Size = new System.Drawing.Size(100, 100);
            this.imgbox2.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
            this.imgbox2.TabIndex = 3;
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
            this.imgbox4.TabIndex = 9;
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
            this.imgbox3.TabIndex = 6;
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
            this.gbox_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbox_txt.Controls.Add(this.ztb_items_txt);
            this.gbox_txt.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_txt.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox_txt.Location = new System.Drawing.Point(452, 821);
            this.gbox_txt.Name = "gbox_txt";
            this.gbox_txt.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.gbox_txt.Size = new System.Drawing.Size(365, 133);
            this.gbox_txt.TabIndex = 4;
            this.gbox_txt.TabStop = false;
            this.gbox_txt.Text = "특이사항(공통)";
            // 
            // gbox_list
            // 
            this.gbox_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox_list.Controls.Add(this.lb_all_price);
            this.gbox_list.Controls.Add(this.lb_update);
            this.gbox_list.Controls.Add(this.label2);
            this.gbox_list.Controls.Add(this.ztb_pkey);
            this.gbox_list.Controls.Add(this.ztb_name);
            this.gbox_list.Controls.Add(this.bt_etc);
            this.gbox_list.Controls.Add(this.bt_update);
            this.gbox_list.Controls.Add(this.bt_export_list);
            this.gbox_list.Controls.Add(this.bt_export);
            this.gbox_list.Controls.Add(this.bt_import);
            this.gbox_list.Controls.Add(this.bt_dn);
            this.gbox_list.Controls.Add(this.bt_del);
            this.gbox_list.Controls.Add(this.fdl1);
            this.gbox_list.Controls.Add(this.bt_up);
            this.gbox_list.Controls.Add(this.lb_modify_mode);
            this.gbox_list.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.gbox_list.ForeColor = System.Drawing.Color.MidnightBlue;
            this.gbox_list.Location = new System.Drawing.Point(823, 5);
            this.gbox_list.Name = "gbox_list";
            this.gbox_list.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.gbox_list.Size = new System.Drawing.Size(1085, 917);
            this.gbox_list.TabIndex = 10;
            this.gbox_list.TabStop = false;
            this.gbox_list.Text = "BOM 리스트";
            // 
            // lb_all_price
            // 
            this.lb_all_price.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_all_price.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.lb_all_price.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.lb_all_price.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_all_price.Location = new System.Drawing.Point(914, 57);
            this.lb_all_price.Name = "lb_all_price";
            this.lb_all_price.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.lb_all_price.Size = new System.Drawing.Size(160, 26);
            this.lb_all_price.TabIndex = 89;
            this.lb_all_price.Text = "총계: 0원";
            this.lb_all_price.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_update
            // 
            this.lb_update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_update.AutoSize = true;
            this.lb_update.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.lb_update.Location = new System.Drawing.Point(258, 889);
            this.lb_update.Name = "lb_update";
            this.lb_update.Size = new System.Drawing.Size(12, 15);
            this.lb_update.TabIndex = 87;
            this.lb_update.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.label2.Location = new System.Drawing.Point(8, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(279, 15);
            this.label2.TabIndex = 87;
            this.label2.Text = "※ 여러개의 레퍼런스 입력시 콤마(,)를 사용하세요.";
            // 
            // bt_etc
            // 
            this.bt_etc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_etc.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_etc.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_etc.Location = new System.Drawing.Point(92, 882);
            this.bt_etc.Margin = new System.Windows.Forms.Padding(1);
            this.bt_etc.Name = "bt_etc";
            this.bt_etc.Size = new System.Drawing.Size(80, 29);
            this.bt_etc.TabIndex = 82;
            this.bt_etc.Text = "특이사항";
            this.bt_etc.UseVisualStyleBackColor = true;
            this.bt_etc.Click += new System.EventHandler(this.zbt_etc_Click);
            // 
            // bt_update
            // 
            this.bt_update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_update.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_update.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_update.Location = new System.Drawing.Point(174, 882);
            this.bt_update.Margin = new System.Windows.Forms.Padding(1);
            this.bt_update.Name = "bt_update";
            this.bt_update.Size = new System.Drawing.Size(80, 29);
            this.bt_update.TabIndex = 82;
            this.bt_update.Text = "업데이트";
            this.bt_update.UseVisualStyleBackColor = true;
            this.bt_update.Click += new System.EventHandler(this.zbt_update_Click);
            // 
            // bt_export_list
            // 
            this.bt_export_list.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_export_list.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_export_list.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_export_list.Location = new System.Drawing.Point(912, 25);
            this.bt_export_list.Margin = new System.Windows.Forms.Padding(1);
            this.bt_export_list.Name = "bt_export_list";
            this.bt_export_list.Size = new System.Drawing.Size(80, 29);
            this.bt_export_list.TabIndex = 82;
            this.bt_export_list.Text = "내보내기";
            this.bt_export_list.UseVisualStyleBackColor = true;
            this.bt_export_list.Click += new System.EventHandler(this.zbt_export_list_Click);
            // 
            // bt_export
            // 
            this.bt_export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_export.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_export.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_export.Location = new System.Drawing.Point(835, 25);
            this.bt_export.Margin = new System.Windows.Forms.Padding(1);
            this.bt_export.Name = "bt_export";
            this.bt_export.Size = new System.Drawing.Size(80, 29);
            this.bt_export.TabIndex = 82;
            this.bt_export.Text = "내보내기";
            this.bt_export.UseVisualStyleBackColor = true;
            this.bt_export.Click += new System.EventHandler(this.zbt_export_Click);
            // 
            // bt_import
            // 
            this.bt_import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_import.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_import.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_import.Location = new System.Drawing.Point(994, 25);
            this.bt_import.Margin = new System.Windows.Forms.Padding(1);
            this.bt_import.Name = "bt_import";
            this.bt_import.Size = new System.Drawing.Size(80, 29);
            this.bt_import.TabIndex = 83;
            this.bt_import.Text = "불러오기";
            this.bt_import.UseVisualStyleBackColor = true;
            this.bt_import.Click += new System.EventHandler(this.zbt_import_Click);
            // 
            // bt_dn
            // 
            this.bt_dn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_dn.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_dn.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_dn.Location = new System.Drawing.Point(994, 882);
            this.bt_dn.Margin = new System.Windows.Forms.Padding(1);
            this.bt_dn.Name = "bt_dn";
            this.bt_dn.Size = new System.Drawing.Size(80, 29);
            this.bt_dn.TabIndex = 14;
            this.bt_dn.Text = "Down";
            this.bt_dn.UseVisualStyleBackColor = true;
            this.bt_dn.Click += new System.EventHandler(this.zbt_dn_Click);
            // 
            // bt_del
            // 
            this.bt_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_del.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_del.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_del.Location = new System.Drawing.Point(10, 882);
            this.bt_del.Margin = new System.Windows.Forms.Padding(1);
            this.bt_del.Name = "bt_del";
            this.bt_del.Size = new System.Drawing.Size(80, 29);
            this.bt_del.TabIndex = 11;
            this.bt_del.Text = "삭제";
            this.bt_del.UseVisualStyleBackColor = true;
            this.bt_del.Click += new System.EventHandler(this.zbt_del_Click);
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
            this.fdl1.Location = new System.Drawing.Point(10, 84);
            this.fdl1.Margin = new System.Windows.Forms.Padding(1);
            this.fdl1.Name = "fdl1";
            this.fdl1.ShowGroups = false;
            this.fdl1.Size = new System.Drawing.Size(1064, 796);
            this.fdl1.TabIndex = 12;
            this.fdl1.UseCompatibleStateImageBehavior = false;
            this.fdl1.View = System.Windows.Forms.View.Details;
            this.fdl1.VirtualMode = true;
            this.fdl1.SelectedIndexChanged += new System.EventHandler(this.fdl1_SelectedIndexChanged);
            // 
            // bt_up
            // 
            this.bt_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_up.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.bt_up.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_up.Location = new System.Drawing.Point(912, 882);
            this.bt_up.Margin = new System.Windows.Forms.Padding(1);
            this.bt_up.Name = "bt_up";
            this.bt_up.Size = new System.Drawing.Size(80, 29);
            this.bt_up.TabIndex = 14;
            this.bt_up.Text = "Up";
            this.bt_up.UseVisualStyleBackColor = true;
            this.bt_up.Click += new System.EventHandler(this.zbt_up_Click);
            // 
            // lb_modify_mode
            // 
            this.lb_modify_mode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_modify_mode.BackColor = System.Drawing.Color.MidnightBlue;
            this.lb_modify_mode.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.lb_modify_mode.ForeColor = System.Drawing.Color.White;
            this.lb_modify_mode.Location = new System.Drawing.Point(11, 25);
            this.lb_modify_mode.Name = "lb_modify_mode";
            this.lb_modify_mode.Size = new System.Drawing.Size(1063, 29);
            this.lb_modify_mode.TabIndex = 88;
            this.lb_modify_mode.Text = "[ BOM 편집중 ]";
            this.lb_modify_mode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_modify_mode.Visible = false;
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
            this.chk_part_name.TabIndex = 84;
            this.chk_part_name.Text = "파트명 인쇄";
            this.chk_part_name.UseVisualStyleBackColor = true;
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
            this.chk_price.TabIndex = 86;
            this.chk_price.Text = "금액 인쇄";
            this.chk_price.UseVisualStyleBackColor = true;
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
            this.bt_print.TabIndex = 30;
            this.bt_print.Text = "인쇄";
            this.bt_print.UseVisualStyleBackColor = true;
            this.bt_print.Visible = false;
            this.bt_print.Click += new System.EventHandler(this.zbt_print_Click);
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
            this.ztb_pkey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ztb_pkey.BackColor = System.Drawing.Color.White;
            this.ztb_pkey.Enabled = false;
            this.ztb_pkey.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_pkey.Location = new System.Drawing.Point(403, 883);
            this.ztb_pkey.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_pkey.MaxLength = 100;
            this.ztb_pkey.Name = "ztb_pkey";
            this.ztb_pkey.Size = new System.Drawing.Size(200, 26);
            this.ztb_pkey.T = "";
            this.ztb_pkey.TabIndex = 29;
            this.ztb_pkey.Tdb = "";
            this.ztb_pkey.Visible = false;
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
            this.ztb_name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ztb_name.BackColor = System.Drawing.Color.White;
            this.ztb_name.Enabled = false;
            this.ztb_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_name.Location = new System.Drawing.Point(616, 883);
            this.ztb_name.Margin = new System.Windows.Forms.Padding(1);
            this.ztb_name.MaxLength = 100;
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.Size = new System.Drawing.Size(200, 26);
            this.ztb_name.T = "";
            this.ztb_name.TabIndex = 29;
            this.ztb_name.Tdb = "";
            this.ztb_name.Visible = false;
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
            this.ztb_items_txt.Enabled = false;
            this.ztb_items_txt.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_items_txt.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_items_txt.Location = new System.Drawing.Point(10, 25);
            this.ztb_items_txt.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_items_txt.MaxLength = 1000;
            this.ztb_items_txt.Multiline = true;
            this.ztb_items_txt.Name = "ztb_items_txt";
            this.ztb_items_txt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ztb_items_txt.Size = new System.Drawing.Size(341, 99);
            this.ztb_items_txt.T = "";
            this.ztb_items_txt.TabIndex = 0;
            this.ztb_items_txt.Tdb = "";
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
            this.ztb_search.TabIndex = 0;
            this.ztb_search.Tdb = "";
            this.ztb_search.TextChanged += new System.EventHandler(this.ztb_search_TextChanged);
            // 
            // frm_bom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1920, 960);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.gbox_list);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.chk_price);
            this.Controls.Add(this.bt_modify);
            this.Controls.Add(this.chk_part_name);
            this.Controls.Add(this.gbox_txt);
            this.Controls.Add(this.gbox_image);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.gbox);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_ok);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_bom";
            this.Text = "frm_items";
            this.Shown += new System.EventHandler(this.frm_Shown);
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            this.gbox_image.ResumeLayout(false);
            this.gbox_txt.ResumeLayout(false);
            this.gbox_txt.PerformLayout();
            this.gbox_list.ResumeLayout(false);
            this.gbox_list.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button bt_ok;
        private Lib.zTEXTBOX ztb_items_txt;
        private System.Windows.Forms.TabPage tab_customers_all;
        private Lib.zTEXTBOX ztb_search;
        private System.Windows.Forms.GroupBox gbox;
        private System.Windows.Forms.GroupBox gbox_image;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.GroupBox gbox_txt;
        public System.Windows.Forms.TabControl tabControl;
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
        private Lib.zTEXTBOX ztb_pkey;
        private Lib.zTEXTBOX ztb_name;
        public System.Windows.Forms.Button bt_cancel;
        public System.Windows.Forms.Button bt_items_add;
        private System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Button bt_export;
        public System.Windows.Forms.Button bt_import;
        private System.Windows.Forms.Button bt_print;
        private System.Windows.Forms.CheckBox chk_part_name;
        private System.Windows.Forms.CheckBox chk_price;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button bt_update;
        public System.Windows.Forms.Button bt_export_list;
        private System.Windows.Forms.Label lb_modify_mode;
        private System.Windows.Forms.Label lb_update;
        private System.Windows.Forms.Label lb_all_price;
        public System.Windows.Forms.Button bt_etc;
    }
}
