namespace ralroLin
{
    partial class frm_items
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
            this.cb_pkey_name = new System.Windows.Forms.ComboBox();
            this.bt_pkey = new System.Windows.Forms.Button();
            this.zBTN3 = new Lib.zBTN();
            this.ztb_name = new Lib.zTEXTBOX();
            this.zBTN4 = new Lib.zBTN();
            this.ztb_standard = new Lib.zTEXTBOX();
            this.zBTN5 = new Lib.zBTN();
            this.ztb_part_name = new Lib.zTEXTBOX();
            this.zBTN6 = new Lib.zBTN();
            this.ztb_vender = new Lib.zTEXTBOX();
            this.zBTN7 = new Lib.zBTN();
            this.cb_purchase = new System.Windows.Forms.ComboBox();
            this.zBTN8 = new Lib.zBTN();
            this.ztb_unit = new Lib.zTEXTBOX();
            this.zBTN9 = new Lib.zBTN();
            this.ztb_quantity = new Lib.zTEXTBOX();
            this.zBTN10 = new Lib.zBTN();
            this.ztb_purchase = new Lib.zTEXTBOX();
            this.zBTN11 = new Lib.zBTN();
            this.ztb_sales = new Lib.zTEXTBOX();
            this.zBTN12 = new Lib.zBTN();
            this.ztb_safe_amount = new Lib.zTEXTBOX();
            this.zBTN13 = new Lib.zBTN();
            this.ztb_storage_name = new Lib.zTEXTBOX();
            this.zBTN14 = new Lib.zBTN();
            this.ztb_storage_position = new Lib.zTEXTBOX();
            this.zBTN15 = new Lib.zBTN();
            this.ztb_storage_number = new Lib.zTEXTBOX();
            this.zBTN16 = new Lib.zBTN();
            this.ztb_memo = new Lib.zTEXTBOX();
            this.zBTN17 = new Lib.zBTN();
            this.ztb_txt = new Lib.zTEXTBOX();
            this.bt_new = new System.Windows.Forms.Button();
            this.bt_modify = new System.Windows.Forms.Button();
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_cancel = new System.Windows.Forms.Button();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_export = new System.Windows.Forms.Button();
            this.bt_import = new System.Windows.Forms.Button();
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
            this.gbox.Size = new System.Drawing.Size(1040, 870);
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
            this.tabControl.Size = new System.Drawing.Size(1020, 804);
            this.tabControl.TabIndex = 4;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.zBTN1);
            this.groupBox1.Controls.Add(this.ztb_pkey);
            this.groupBox1.Controls.Add(this.zBTN2);
            this.groupBox1.Controls.Add(this.cb_pkey_name);
            this.groupBox1.Controls.Add(this.bt_pkey);
            this.groupBox1.Controls.Add(this.zBTN3);
            this.groupBox1.Controls.Add(this.ztb_name);
            this.groupBox1.Controls.Add(this.zBTN4);
            this.groupBox1.Controls.Add(this.ztb_standard);
            this.groupBox1.Controls.Add(this.zBTN5);
            this.groupBox1.Controls.Add(this.ztb_part_name);
            this.groupBox1.Controls.Add(this.zBTN6);
            this.groupBox1.Controls.Add(this.ztb_vender);
            this.groupBox1.Controls.Add(this.zBTN7);
            this.groupBox1.Controls.Add(this.cb_purchase);
            this.groupBox1.Controls.Add(this.zBTN8);
            this.groupBox1.Controls.Add(this.ztb_unit);
            this.groupBox1.Controls.Add(this.zBTN9);
            this.groupBox1.Controls.Add(this.ztb_quantity);
            this.groupBox1.Controls.Add(this.zBTN10);
            this.groupBox1.Controls.Add(this.ztb_purchase);
            this.groupBox1.Controls.Add(this.zBTN11);
            this.groupBox1.Controls.Add(this.ztb_sales);
            this.groupBox1.Controls.Add(this.zBTN12);
            this.groupBox1.Controls.Add(this.ztb_safe_amount);
            this.groupBox1.Controls.Add(this.zBTN13);
            this.groupBox1.Controls.Add(this.ztb_storage_name);
            this.groupBox1.Controls.Add(this.zBTN14);
            this.groupBox1.Controls.Add(this.ztb_storage_position);
            this.groupBox1.Controls.Add(this.zBTN15);
            this.groupBox1.Controls.Add(this.ztb_storage_number);
            this.groupBox1.Controls.Add(this.zBTN16);
            this.groupBox1.Controls.Add(this.ztb_memo);
            this.groupBox1.Controls.Add(this.zBTN17);
            this.groupBox1.Controls.Add(this.ztb_txt);
            this.groupBox1.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.groupBox1.Location = new System.Drawing.Point(1060, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(530, 660);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "품목정보";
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
            this.zBTN1.Size = new System.Drawing.Size(110, 26);
            this.zBTN1.T = "품목코드";
            this.zBTN1.TabIndex = 6;
            this.zBTN1.Text = "품목코드";
            // 
            // ztb_pkey
            // 
            this.ztb_pkey._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_pkey._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pkey.Location = new System.Drawing.Point(122, 25);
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
            this.zBTN2.Size = new System.Drawing.Size(110, 26);
            this.zBTN2.T = "구분";
            this.zBTN2.TabIndex = 8;
            this.zBTN2.Text = "구분";
            // 
            // cb_pkey_name
            // 
            this.cb_pkey_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.cb_pkey_name.FormattingEnabled = true;
            this.cb_pkey_name.Location = new System.Drawing.Point(122, 56);
            this.cb_pkey_name.Name = "cb_pkey_name";
            this.cb_pkey_name.Size = new System.Drawing.Size(300, 27);
            this.cb_pkey_name.TabIndex = 9;
            // 
            // bt_pkey
            // 
            this.bt_pkey.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_pkey.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_pkey.Location = new System.Drawing.Point(427, 55);
            this.bt_pkey.Name = "bt_pkey";
            this.bt_pkey.Size = new System.Drawing.Size(90, 29);
            this.bt_pkey.TabIndex = 10;
            this.bt_pkey.Text = "구분관리";
            this.bt_pkey.UseVisualStyleBackColor = true;
            this.bt_pkey.Click += new System.EventHandler(this.zbt_pkey_Click);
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
            this.zBTN3.Size = new System.Drawing.Size(110, 26);
            this.zBTN3.T = "품목명";
            this.zBTN3.TabIndex = 11;
            this.zBTN3.Text = "품목명";
            // 
            // ztb_name
            // 
            this.ztb_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.Location = new System.Drawing.Point(122, 87);
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.Size = new System.Drawing.Size(395, 26);
            this.ztb_name.TabIndex = 12;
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
            this.zBTN4.Size = new System.Drawing.Size(110, 26);
            this.zBTN4.T = "규격";
            this.zBTN4.TabIndex = 13;
            this.zBTN4.Text = "규격";
            // 
            // ztb_standard
            // 
            this.ztb_standard._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_standard._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_standard.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_standard.Location = new System.Drawing.Point(122, 118);
            this.ztb_standard.Name = "ztb_standard";
            this.ztb_standard.Size = new System.Drawing.Size(395, 26);
            this.ztb_standard.TabIndex = 14;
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
            this.zBTN5.Size = new System.Drawing.Size(110, 26);
            this.zBTN5.T = "파트명";
            this.zBTN5.TabIndex = 15;
            this.zBTN5.Text = "파트명";
            // 
            // ztb_part_name
            // 
            this.ztb_part_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_part_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_part_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_part_name.Location = new System.Drawing.Point(122, 149);
            this.ztb_part_name.Name = "ztb_part_name";
            this.ztb_part_name.Size = new System.Drawing.Size(395, 26);
            this.ztb_part_name.TabIndex = 16;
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
            this.zBTN6.Size = new System.Drawing.Size(110, 26);
            this.zBTN6.T = "제조사";
            this.zBTN6.TabIndex = 17;
            this.zBTN6.Text = "제조사";
            // 
            // ztb_vender
            // 
            this.ztb_vender._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_vender._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_vender.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_vender.Location = new System.Drawing.Point(122, 180);
            this.ztb_vender.Name = "ztb_vender";
            this.ztb_vender.Size = new System.Drawing.Size(395, 26);
            this.ztb_vender.TabIndex = 18;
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
            this.zBTN7.Size = new System.Drawing.Size(110, 26);
            this.zBTN7.T = "구매처";
            this.zBTN7.TabIndex = 19;
            this.zBTN7.Text = "구매처";
            // 
            // cb_purchase
            // 
            this.cb_purchase.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.cb_purchase.FormattingEnabled = true;
            this.cb_purchase.Location = new System.Drawing.Point(122, 211);
            this.cb_purchase.Name = "cb_purchase";
            this.cb_purchase.Size = new System.Drawing.Size(395, 27);
            this.cb_purchase.TabIndex = 20;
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
            this.zBTN8.Size = new System.Drawing.Size(110, 26);
            this.zBTN8.T = "단위";
            this.zBTN8.TabIndex = 21;
            this.zBTN8.Text = "단위";
            // 
            // ztb_unit
            // 
            this.ztb_unit._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_unit._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_unit.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_unit.Location = new System.Drawing.Point(122, 242);
            this.ztb_unit.Name = "ztb_unit";
            this.ztb_unit.Size = new System.Drawing.Size(150, 26);
            this.ztb_unit.TabIndex = 22;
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
            this.zBTN9.Size = new System.Drawing.Size(110, 26);
            this.zBTN9.T = "수량";
            this.zBTN9.TabIndex = 23;
            this.zBTN9.Text = "수량";
            // 
            // ztb_quantity
            // 
            this.ztb_quantity._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_quantity._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_quantity.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_quantity.Location = new System.Drawing.Point(122, 273);
            this.ztb_quantity.Name = "ztb_quantity";
            this.ztb_quantity.Size = new System.Drawing.Size(150, 26);
            this.ztb_quantity.TabIndex = 24;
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
            this.zBTN10.Size = new System.Drawing.Size(110, 26);
            this.zBTN10.T = "매입가";
            this.zBTN10.TabIndex = 25;
            this.zBTN10.Text = "매입가";
            // 
            // ztb_purchase
            // 
            this.ztb_purchase._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_purchase._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_purchase.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_purchase.Location = new System.Drawing.Point(122, 304);
            this.ztb_purchase.Name = "ztb_purchase";
            this.ztb_purchase.Size = new System.Drawing.Size(150, 26);
            this.ztb_purchase.TabIndex = 26;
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
            this.zBTN11.Size = new System.Drawing.Size(110, 26);
            this.zBTN11.T = "판매가";
            this.zBTN11.TabIndex = 27;
            this.zBTN11.Text = "판매가";
            // 
            // ztb_sales
            // 
            this.ztb_sales._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_sales._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_sales.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_sales.Location = new System.Drawing.Point(122, 335);
            this.ztb_sales.Name = "ztb_sales";
            this.ztb_sales.Size = new System.Drawing.Size(150, 26);
            this.ztb_sales.TabIndex = 28;
            // 
            // zBTN12
            // 
            this.zBTN12._mode = Lib.zBTN._Mode.Label;
            this.zBTN12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN12.Enabled = false;
            this.zBTN12.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN12.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN12.Location = new System.Drawing.Point(10, 366);
            this.zBTN12.Name = "zBTN12";
            this.zBTN12.Size = new System.Drawing.Size(110, 26);
            this.zBTN12.T = "안전수량";
            this.zBTN12.TabIndex = 29;
            this.zBTN12.Text = "안전수량";
            // 
            // ztb_safe_amount
            // 
            this.ztb_safe_amount._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_safe_amount._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_safe_amount.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_safe_amount.Location = new System.Drawing.Point(122, 366);
            this.ztb_safe_amount.Name = "ztb_safe_amount";
            this.ztb_safe_amount.Size = new System.Drawing.Size(150, 26);
            this.ztb_safe_amount.TabIndex = 30;
            // 
            // zBTN13
            // 
            this.zBTN13._mode = Lib.zBTN._Mode.Label;
            this.zBTN13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN13.Enabled = false;
            this.zBTN13.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN13.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN13.Location = new System.Drawing.Point(10, 397);
            this.zBTN13.Name = "zBTN13";
            this.zBTN13.Size = new System.Drawing.Size(110, 26);
            this.zBTN13.T = "창고(명칭)";
            this.zBTN13.TabIndex = 31;
            this.zBTN13.Text = "창고(명칭)";
            // 
            // ztb_storage_name
            // 
            this.ztb_storage_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_storage_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_storage_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_storage_name.Location = new System.Drawing.Point(122, 397);
            this.ztb_storage_name.Name = "ztb_storage_name";
            this.ztb_storage_name.Size = new System.Drawing.Size(395, 26);
            this.ztb_storage_name.TabIndex = 32;
            // 
            // zBTN14
            // 
            this.zBTN14._mode = Lib.zBTN._Mode.Label;
            this.zBTN14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN14.Enabled = false;
            this.zBTN14.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN14.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN14.Location = new System.Drawing.Point(10, 428);
            this.zBTN14.Name = "zBTN14";
            this.zBTN14.Size = new System.Drawing.Size(110, 26);
            this.zBTN14.T = "창고(구역)";
            this.zBTN14.TabIndex = 33;
            this.zBTN14.Text = "창고(구역)";
            // 
            // ztb_storage_position
            // 
            this.ztb_storage_position._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_storage_position._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_storage_position.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_storage_position.Location = new System.Drawing.Point(122, 428);
            this.ztb_storage_position.Name = "ztb_storage_position";
            this.ztb_storage_position.Size = new System.Drawing.Size(395, 26);
            this.ztb_storage_position.TabIndex = 34;
            // 
            // zBTN15
            // 
            this.zBTN15._mode = Lib.zBTN._Mode.Label;
            this.zBTN15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN15.Enabled = false;
            this.zBTN15.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN15.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN15.Location = new System.Drawing.Point(10, 459);
            this.zBTN15.Name = "zBTN15";
            this.zBTN15.Size = new System.Drawing.Size(110, 26);
            this.zBTN15.T = "창고(위치)";
            this.zBTN15.TabIndex = 35;
            this.zBTN15.Text = "창고(위치)";
            // 
            // ztb_storage_number
            // 
            this.ztb_storage_number._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_storage_number._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_storage_number.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_storage_number.Location = new System.Drawing.Point(122, 459);
            this.ztb_storage_number.Name = "ztb_storage_number";
            this.ztb_storage_number.Size = new System.Drawing.Size(395, 26);
            this.ztb_storage_number.TabIndex = 36;
            // 
            // zBTN16
            // 
            this.zBTN16._mode = Lib.zBTN._Mode.Label;
            this.zBTN16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN16.Enabled = false;
            this.zBTN16.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN16.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN16.Location = new System.Drawing.Point(10, 490);
            this.zBTN16.Name = "zBTN16";
            this.zBTN16.Size = new System.Drawing.Size(110, 26);
            this.zBTN16.T = "메모";
            this.zBTN16.TabIndex = 37;
            this.zBTN16.Text = "메모";
            // 
            // ztb_memo
            // 
            this.ztb_memo._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_memo._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_memo.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_memo.Location = new System.Drawing.Point(122, 490);
            this.ztb_memo.Name = "ztb_memo";
            this.ztb_memo.Size = new System.Drawing.Size(395, 26);
            this.ztb_memo.TabIndex = 38;
            // 
            // zBTN17
            // 
            this.zBTN17._mode = Lib.zBTN._Mode.Label;
            this.zBTN17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN17.Enabled = false;
            this.zBTN17.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN17.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN17.Location = new System.Drawing.Point(10, 521);
            this.zBTN17.Name = "zBTN17";
            this.zBTN17.Size = new System.Drawing.Size(110, 26);
            this.zBTN17.T = "특이사항";
            this.zBTN17.TabIndex = 39;
            this.zBTN17.Text = "특이사항";
            // 
            // ztb_txt
            // 
            this.ztb_txt._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_txt._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_txt.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_txt.Multiline = true;
            this.ztb_txt.Location = new System.Drawing.Point(122, 521);
            this.ztb_txt.Name = "ztb_txt";
            this.ztb_txt.Size = new System.Drawing.Size(395, 120);
            this.ztb_txt.TabIndex = 40;
            // 
            // bt_new
            // 
            this.bt_new.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_new.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_new.Location = new System.Drawing.Point(1060, 675);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new System.Drawing.Size(80, 29);
            this.bt_new.TabIndex = 41;
            this.bt_new.Text = "신규";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.zbt_new_Click);
            // 
            // bt_modify
            // 
            this.bt_modify.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_modify.Location = new System.Drawing.Point(1142, 675);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(80, 29);
            this.bt_modify.TabIndex = 42;
            this.bt_modify.Text = "수정";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_delete.Location = new System.Drawing.Point(1224, 675);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(80, 29);
            this.bt_delete.TabIndex = 43;
            this.bt_delete.Text = "삭제";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_cancel.Location = new System.Drawing.Point(1060, 675);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(80, 29);
            this.bt_cancel.TabIndex = 44;
            this.bt_cancel.Text = "취소";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.zbt_cancel_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_ok.Location = new System.Drawing.Point(1142, 675);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 29);
            this.bt_ok.TabIndex = 45;
            this.bt_ok.Text = "저장";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Visible = false;
            this.bt_ok.Click += new System.EventHandler(this.zbt_ok_Click);
            // 
            // bt_export
            // 
            this.bt_export.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_export.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_export.Location = new System.Drawing.Point(1310, 675);
            this.bt_export.Name = "bt_export";
            this.bt_export.Size = new System.Drawing.Size(90, 29);
            this.bt_export.TabIndex = 46;
            this.bt_export.Text = "내보내기";
            this.bt_export.UseVisualStyleBackColor = true;
            this.bt_export.Click += new System.EventHandler(this.zbt_export_Click);
            // 
            // bt_import
            // 
            this.bt_import.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_import.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_import.Location = new System.Drawing.Point(1402, 675);
            this.bt_import.Name = "bt_import";
            this.bt_import.Size = new System.Drawing.Size(90, 29);
            this.bt_import.TabIndex = 47;
            this.bt_import.Text = "불러오기";
            this.bt_import.UseVisualStyleBackColor = true;
            this.bt_import.Click += new System.EventHandler(this.zbt_import_Click);
            // 
            // bt_close
            // 
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(1510, 675);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 48;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // frm_items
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
            this.Controls.Add(this.bt_export);
            this.Controls.Add(this.bt_import);
            this.Controls.Add(this.bt_close);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_items";
            this.Text = "frm_items";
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
        private System.Windows.Forms.ComboBox cb_pkey_name;
        public System.Windows.Forms.Button bt_pkey;
        private Lib.zBTN zBTN3;
        private Lib.zTEXTBOX ztb_name;
        private Lib.zBTN zBTN4;
        private Lib.zTEXTBOX ztb_standard;
        private Lib.zBTN zBTN5;
        private Lib.zTEXTBOX ztb_part_name;
        private Lib.zBTN zBTN6;
        private Lib.zTEXTBOX ztb_vender;
        private Lib.zBTN zBTN7;
        private System.Windows.Forms.ComboBox cb_purchase;
        private Lib.zBTN zBTN8;
        private Lib.zTEXTBOX ztb_unit;
        private Lib.zBTN zBTN9;
        private Lib.zTEXTBOX ztb_quantity;
        private Lib.zBTN zBTN10;
        private Lib.zTEXTBOX ztb_purchase;
        private Lib.zBTN zBTN11;
        private Lib.zTEXTBOX ztb_sales;
        private Lib.zBTN zBTN12;
        private Lib.zTEXTBOX ztb_safe_amount;
        private Lib.zBTN zBTN13;
        private Lib.zTEXTBOX ztb_storage_name;
        private Lib.zBTN zBTN14;
        private Lib.zTEXTBOX ztb_storage_position;
        private Lib.zBTN zBTN15;
        private Lib.zTEXTBOX ztb_storage_number;
        private Lib.zBTN zBTN16;
        private Lib.zTEXTBOX ztb_memo;
        private Lib.zBTN zBTN17;
        private Lib.zTEXTBOX ztb_txt;
        public System.Windows.Forms.Button bt_new;
        public System.Windows.Forms.Button bt_modify;
        public System.Windows.Forms.Button bt_delete;
        public System.Windows.Forms.Button bt_cancel;
        public System.Windows.Forms.Button bt_ok;
        public System.Windows.Forms.Button bt_export;
        public System.Windows.Forms.Button bt_import;
        public System.Windows.Forms.Button bt_close;
    }
}
