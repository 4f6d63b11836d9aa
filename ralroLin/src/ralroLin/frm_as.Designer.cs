using System.Drawing;
using System.Windows.Forms;

using BrightIdeasSoftware;
using Cyotek.Windows.Forms;

using Lib;

namespace ralroLin
{
    public partial class frm_as : Form
    {
        /// <summary>
        /// Designer-built layout. All six image boxes share one click handler, and the load and
        /// delete buttons likewise share one handler each, so those handlers must tell the slots
        /// apart by their sender. Both search boxes also share one TextChanged handler. Save,
        /// cancel, close and the lower delete start hidden, while new and modify start visible. The
        /// disabled Label-mode zBTN controls serve only as captions.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_delete = new Button();
            this.bt_ok = new Button();
            this.bt_new = new Button();
            this.tab_customers_all = new TabPage();
            this.tabControl = new TabControl();
            this.gbox = new GroupBox();
            this.zBTN12 = new zBTN();
            this.ztb_search = new zTEXTBOX();
            this.ztb_pkey_org = new zTEXTBOX();
            this.zBTN21 = new zBTN();
            this.ztb_part_name = new zTEXTBOX();
            this.groupBox7 = new GroupBox();
            this.imgbox2 = new ImageBox();
            this.imgbox6 = new ImageBox();
            this.imgbox5 = new ImageBox();
            this.imgbox4 = new ImageBox();
            this.imgbox3 = new ImageBox();
            this.zbt_img6_delete = new Button();
            this.zbt_img5_delete = new Button();
            this.imgbox1 = new ImageBox();
            this.zbt_img4_delete = new Button();
            this.zbt_img3_delete = new Button();
            this.zbt_img2_delete = new Button();
            this.zbt_img6_load = new Button();
            this.zbt_img5_load = new Button();
            this.zbt_img1_delete = new Button();
            this.zbt_img4_load = new Button();
            this.zbt_img3_load = new Button();
            this.zbt_img2_load = new Button();
            this.zbt_img1_load = new Button();
            this.bt_close = new Button();
            this.bt_del = new Button();
            this.bt_modify = new Button();
            this.bt_cancel = new Button();
            this.bt_dn = new Button();
            this.bt_up = new Button();
            this.zBTN6 = new zBTN();
            this.zBTN20 = new zBTN();
            this.zBTN22 = new zBTN();
            this.zBTN23 = new zBTN();
            this.ztb_vender = new zTEXTBOX();
            this.ztb_standard = new zTEXTBOX();
            this.ztb_items_pkey = new zTEXTBOX();
            this.ztb_name = new zTEXTBOX();
            this.zBTN24 = new zBTN();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.zBTN4 = new zBTN();
            this.zBTN3 = new zBTN();
            this.ztb_serial_output = new zTEXTBOX();
            this.ztb_serial = new zTEXTBOX();
            this.ztb_serial_input = new zTEXTBOX();
            this.zBTN1 = new zBTN();
            this.zBTN26 = new zBTN();
            this.ztb_repair_txt = new zTEXTBOX();
            this.ztb_repair_name = new zTEXTBOX();
            this.groupBox4 = new GroupBox();
            this.zbt_config_purchase_name = new Button();
            this.label2 = new Label();
            this.zBTN19 = new zBTN();
            this.ztb_customers_pkey = new zTEXTBOX();
            this.zBTN28 = new zBTN();
            this.ztb_address = new zTEXTBOX();
            this.zBTN29 = new zBTN();
            this.zBTN30 = new zBTN();
            this.zBTN31 = new zBTN();
            this.zBTN32 = new zBTN();
            this.ztb_customers_email = new zTEXTBOX();
            this.zBTN33 = new zBTN();
            this.zBTN34 = new zBTN();
            this.ztb_customers_tel = new zTEXTBOX();
            this.ztb_customers_resident = new zTEXTBOX();
            this.ztb_person_tel = new zTEXTBOX();
            this.ztb_person_name = new zTEXTBOX();
            this.zBTN35 = new zBTN();
            this.ztb_customers_registration = new zTEXTBOX();
            this.ztb_customers = new zTEXTBOX();
            this.groupBox5 = new GroupBox();
            this.dtp_output = new DateTimePicker();
            this.dtp_repair = new DateTimePicker();
            this.dtp_date = new DateTimePicker();
            this.zBTN36 = new zBTN();
            this.zBTN37 = new zBTN();
            this.zBTN38 = new zBTN();
            this.ztb_pkey = new zTEXTBOX();
            this.zBTN39 = new zBTN();
            this.ztb_user_tel = new zTEXTBOX();
            this.zBTN40 = new zBTN();
            this.ztb_user_name = new zTEXTBOX();
            this.zBTN41 = new zBTN();
            this.groupBox6 = new GroupBox();
            this.zBTN5 = new zBTN();
            this.zBTN2 = new zBTN();
            this.ztb_repair_search = new zTEXTBOX();
            this.lb_all_price = new Label();
            this.chk_warehousing = new CheckBox();
            this.chk_vat = new CheckBox();
            this.fdl1 = new FastDataListView();
            this.gbox.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_delete
            // 
            this.bt_delete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_delete.Font = new Font("맑은 고딕", 10.5F);
            this.bt_delete.ForeColor = Color.MidnightBlue;
            this.bt_delete.Location = new Point(1168, 926);
            this.bt_delete.Margin = new Padding(1);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new Size(80, 29);
            this.bt_delete.TabIndex = 4;
            this.bt_delete.Text = "삭제";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Visible = false;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_ok.Font = new Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = Color.MidnightBlue;
            this.bt_ok.Location = new Point(1332, 926);
            this.bt_ok.Margin = new Padding(1);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new Size(80, 29);
            this.bt_ok.TabIndex = 6;
            this.bt_ok.Text = "저장";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Visible = false;
            this.bt_ok.Click += new System.EventHandler(this.zbt_ok_Click);
            // 
            // bt_new
            // 
            this.bt_new.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_new.Font = new Font("맑은 고딕", 10.5F);
            this.bt_new.ForeColor = Color.MidnightBlue;
            this.bt_new.Location = new Point(1004, 926);
            this.bt_new.Margin = new Padding(1);
            this.bt_new.Name = "bt_new";
            this.bt_new.Size = new Size(80, 29);
            this.bt_new.TabIndex = 2;
            this.bt_new.Text = "신규";
            this.bt_new.UseVisualStyleBackColor = true;
            this.bt_new.Click += new System.EventHandler(this.zbt_new_Click);
            // 
            // tab_customers_all
            // 
            this.tab_customers_all.Location = new Point(4, 22);
            this.tab_customers_all.Name = "tab_customers_all";
            this.tab_customers_all.Padding = new Padding(3);
            this.tab_customers_all.Size = new Size(1124, 851);
            this.tab_customers_all.TabIndex = 2;
            this.tab_customers_all.Text = "tabPage3";
            this.tab_customers_all.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.tabControl.Location = new Point(10, 56);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(975, 886);
            this.tabControl.TabIndex = 6;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // gbox
            // 
            this.gbox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbox.Controls.Add(this.tabControl);
            this.gbox.Controls.Add(this.zBTN12);
            this.gbox.Controls.Add(this.ztb_search);
            this.gbox.Controls.Add(this.ztb_pkey_org);
            this.gbox.Controls.Add(this.zBTN21);
            this.gbox.Controls.Add(this.ztb_part_name);
            this.gbox.Location = new Point(7, 5);
            this.gbox.Name = "gbox";
            this.gbox.Size = new Size(991, 950);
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
            this.zBTN12._font_offset = new Point(0, 0);
            this.zBTN12._image_down = null;
            this.zBTN12._image_num = 0;
            this.zBTN12._image_over = null;
            this.zBTN12._image_up = null;
            this.zBTN12._image_v00 = null;
            this.zBTN12._image_v01 = null;
            this.zBTN12._image_v02 = null;
            this.zBTN12._image_v03 = null;
            this.zBTN12._image_v04 = null;
            this.zBTN12._mode = zBTN._Mode.Label;
            this.zBTN12._text_auto = true;
            this.zBTN12.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN12.Enabled = false;
            this.zBTN12.FlatAppearance.BorderSize = 0;
            this.zBTN12.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN12.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN12.FlatStyle = FlatStyle.Flat;
            this.zBTN12.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN12.ForeColor = Color.MidnightBlue;
            this.zBTN12.Location = new Point(10, 25);
            this.zBTN12.Margin = new Padding(2);
            this.zBTN12.Name = "zBTN12";
            this.zBTN12.Size = new Size(120, 26);
            this.zBTN12.T = "검색";
            this.zBTN12.TabIndex = 0;
            this.zBTN12.Text = "검색";
            this.zBTN12.UseVisualStyleBackColor = false;
            // 
            // ztb_search
            // 
            this.ztb_search._Error = false;
            this.ztb_search._ErrorColor = Color.LightPink;
            this.ztb_search._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_search._HintColor = Color.DimGray;
            this.ztb_search._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_search._HintText = "";
            this.ztb_search._LostColor = Color.White;
            this.ztb_search._NumDot = 0;
            this.ztb_search._NumDotAll = false;
            this.ztb_search._NumMode = false;
            this.ztb_search._NumThousands = false;
            this.ztb_search._NumZero = false;
            this.ztb_search._Password = false;
            this.ztb_search._TextColor = SystemColors.WindowText;
            this.ztb_search._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_search.BackColor = Color.White;
            this.ztb_search.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_search.ForeColor = Color.DimGray;
            this.ztb_search.Location = new Point(135, 25);
            this.ztb_search.MaxLength = 20;
            this.ztb_search.Name = "ztb_search";
            this.ztb_search.Size = new Size(360, 26);
            this.ztb_search.T = "";
            this.ztb_search.TabIndex = 1;
            this.ztb_search.Tdb = "";
            this.ztb_search.TextChanged += new System.EventHandler(this.ztb_search_TextChanged);
            // 
            // ztb_pkey_org
            // 
            this.ztb_pkey_org._Error = false;
            this.ztb_pkey_org._ErrorColor = Color.LightPink;
            this.ztb_pkey_org._FocusColor = Color.LightGray;
            this.ztb_pkey_org._HintColor = Color.Empty;
            this.ztb_pkey_org._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_pkey_org._HintText = "";
            this.ztb_pkey_org._LostColor = Color.LightGray;
            this.ztb_pkey_org._NumDot = 0;
            this.ztb_pkey_org._NumDotAll = false;
            this.ztb_pkey_org._NumMode = false;
            this.ztb_pkey_org._NumThousands = false;
            this.ztb_pkey_org._NumZero = false;
            this.ztb_pkey_org._Password = false;
            this.ztb_pkey_org._TextColor = Color.Blue;
            this.ztb_pkey_org._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_pkey_org.BackColor = Color.LightGray;
            this.ztb_pkey_org.Enabled = false;
            this.ztb_pkey_org.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_pkey_org.Location = new Point(934, 18);
            this.ztb_pkey_org.Margin = new Padding(2);
            this.ztb_pkey_org.MaxLength = 100;
            this.ztb_pkey_org.Name = "ztb_pkey_org";
            this.ztb_pkey_org.ReadOnly = true;
            this.ztb_pkey_org.Size = new Size(38, 26);
            this.ztb_pkey_org.T = "";
            this.ztb_pkey_org.TabIndex = 1;
            this.ztb_pkey_org.Tdb = "";
            this.ztb_pkey_org.Visible = false;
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
            this.zBTN21._font_offset = new Point(0, 0);
            this.zBTN21._image_down = null;
            this.zBTN21._image_num = 0;
            this.zBTN21._image_over = null;
            this.zBTN21._image_up = null;
            this.zBTN21._image_v00 = null;
            this.zBTN21._image_v01 = null;
            this.zBTN21._image_v02 = null;
            this.zBTN21._image_v03 = null;
            this.zBTN21._image_v04 = null;
            this.zBTN21._mode = zBTN._Mode.Label;
            this.zBTN21._text_auto = true;
            this.zBTN21.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN21.Enabled = false;
            this.zBTN21.FlatAppearance.BorderSize = 0;
            this.zBTN21.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN21.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN21.FlatStyle = FlatStyle.Flat;
            this.zBTN21.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN21.ForeColor = Color.MidnightBlue;
            this.zBTN21.Location = new Point(827, 19);
            this.zBTN21.Margin = new Padding(2);
            this.zBTN21.Name = "zBTN21";
            this.zBTN21.Size = new Size(63, 26);
            this.zBTN21.T = "파트명";
            this.zBTN21.TabIndex = 31;
            this.zBTN21.Text = "파트명";
            this.zBTN21.UseVisualStyleBackColor = false;
            this.zBTN21.Visible = false;
            // 
            // ztb_part_name
            // 
            this.ztb_part_name._Error = false;
            this.ztb_part_name._ErrorColor = Color.LightPink;
            this.ztb_part_name._FocusColor = Color.LightGray;
            this.ztb_part_name._HintColor = Color.DimGray;
            this.ztb_part_name._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_part_name._HintText = "";
            this.ztb_part_name._LostColor = Color.LightGray;
            this.ztb_part_name._NumDot = 0;
            this.ztb_part_name._NumDotAll = false;
            this.ztb_part_name._NumMode = false;
            this.ztb_part_name._NumThousands = false;
            this.ztb_part_name._NumZero = false;
            this.ztb_part_name._Password = false;
            this.ztb_part_name._TextColor = SystemColors.WindowText;
            this.ztb_part_name._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_part_name.BackColor = Color.LightGray;
            this.ztb_part_name.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_part_name.ForeColor = Color.DimGray;
            this.ztb_part_name.Location = new Point(894, 19);
            this.ztb_part_name.Margin = new Padding(2);
            this.ztb_part_name.MaxLength = 20;
            this.ztb_part_name.Name = "ztb_part_name";
            this.ztb_part_name.ReadOnly = true;
            this.ztb_part_name.Size = new Size(36, 26);
            this.ztb_part_name.T = "";
            this.ztb_part_name.TabIndex = 32;
            this.ztb_part_name.Tdb = "";
            this.ztb_part_name.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.groupBox7.Controls.Add(this.imgbox2);
            this.groupBox7.Controls.Add(this.imgbox6);
            this.groupBox7.Controls.Add(this.imgbox5);
            this.groupBox7.Controls.Add(this.imgbox4);
            this.groupBox7.Controls.Add(this.imgbox3);
            this.groupBox7.Controls.Add(this.zbt_img6_delete);
            this.groupBox7.Controls.Add(this.zbt_img5_delete);
            this.groupBox7.Controls.Add(this.imgbox1);
            this.groupBox7.Controls.Add(this.zbt_img4_delete);
            this.groupBox7.Controls.Add(this.zbt_img3_delete);
            this.groupBox7.Controls.Add(this.zbt_img2_delete);
            this.groupBox7.Controls.Add(this.zbt_img6_load);
            this.groupBox7.Controls.Add(this.zbt_img5_load);
            this.groupBox7.Controls.Add(this.zbt_img1_delete);
            this.groupBox7.Controls.Add(this.zbt_img4_load);
            this.groupBox7.Controls.Add(this.zbt_img3_load);
            this.groupBox7.Controls.Add(this.zbt_img2_load);
            this.groupBox7.Controls.Add(this.zbt_img1_load);
            this.groupBox7.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.groupBox7.ForeColor = Color.MidnightBlue;
            this.groupBox7.Location = new Point(1004, 715);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new Padding(0);
            this.groupBox7.Size = new Size(904, 207);
            this.groupBox7.TabIndex = 33;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "이미지";
            // 
            // imgbox2
            // 
            this.imgbox2.AllowZoom = false;
            this.imgbox2.Cursor = Cursors.Hand;
            this.imgbox2.Location = new Point(158, 25);
            this.imgbox2.Name = "imgbox2";
            this.imgbox2.Size = new Size(142, 142);
            this.imgbox2.SizeMode = ImageBoxSizeMode.Fit;
            this.imgbox2.TabIndex = 1;
            this.imgbox2.Click += new System.EventHandler(this.zbt_img_Click);
            // 
            // imgbox6
            // 
            this.imgbox6.AllowZoom = false;
            this.imgbox6.Cursor = Cursors.Hand;
            this.imgbox6.Location = new Point(750, 25);
            this.imgbox6.Name = "imgbox6";
            this.imgbox6.Size = new Size(142, 142);
            this.imgbox6.SizeMode = ImageBoxSizeMode.Fit;
            this.imgbox6.TabIndex = 3;
            this.imgbox6.Click += new System.EventHandler(this.zbt_img_Click);
            // 
            // imgbox5
            // 
            this.imgbox5.AllowZoom = false;
            this.imgbox5.Cursor = Cursors.Hand;
            this.imgbox5.Location = new Point(602, 25);
            this.imgbox5.Name = "imgbox5";
            this.imgbox5.Size = new Size(142, 142);
            this.imgbox5.SizeMode = ImageBoxSizeMode.Fit;
            this.imgbox5.TabIndex = 3;
            this.imgbox5.Click += new System.EventHandler(this.zbt_img_Click);
            // 
            // imgbox4
            // 
            this.imgbox4.AllowZoom = false;
            this.imgbox4.Cursor = Cursors.Hand;
            this.imgbox4.Location = new Point(454, 25);
            this.imgbox4.Name = "imgbox4";
            this.imgbox4.Size = new Size(142, 142);
            this.imgbox4.SizeMode = ImageBoxSizeMode.Fit;
            this.imgbox4.TabIndex = 3;
            this.imgbox4.Click += new System.EventHandler(this.zbt_img_Click);
            // 
            // imgbox3
            // 
            this.imgbox3.AllowZoom = false;
            this.imgbox3.Cursor = Cursors.Hand;
            this.imgbox3.Location = new Point(306, 25);
            this.imgbox3.Name = "imgbox3";
            this.imgbox3.Size = new Size(142, 142);
            this.imgbox3.SizeMode = ImageBoxSizeMode.Fit;
            this.imgbox3.TabIndex = 2;
            this.imgbox3.Click += new System.EventHandler(this.zbt_img_Click);
            // 
            // zbt_img6_delete
            // 
            this.zbt_img6_delete.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img6_delete.ForeColor = Color.MidnightBlue;
            this.zbt_img6_delete.Location = new Point(832, 169);
            this.zbt_img6_delete.Margin = new Padding(1);
            this.zbt_img6_delete.Name = "zbt_img6_delete";
            this.zbt_img6_delete.Size = new Size(60, 26);
            this.zbt_img6_delete.TabIndex = 11;
            this.zbt_img6_delete.Text = "삭제";
            this.zbt_img6_delete.UseVisualStyleBackColor = true;
            this.zbt_img6_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
            // 
            // zbt_img5_delete
            // 
            this.zbt_img5_delete.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img5_delete.ForeColor = Color.MidnightBlue;
            this.zbt_img5_delete.Location = new Point(684, 169);
            this.zbt_img5_delete.Margin = new Padding(1);
            this.zbt_img5_delete.Name = "zbt_img5_delete";
            this.zbt_img5_delete.Size = new Size(60, 26);
            this.zbt_img5_delete.TabIndex = 11;
            this.zbt_img5_delete.Text = "삭제";
            this.zbt_img5_delete.UseVisualStyleBackColor = true;
            this.zbt_img5_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
            // 
            // imgbox1
            // 
            this.imgbox1.AllowZoom = false;
            this.imgbox1.Cursor = Cursors.Hand;
            this.imgbox1.Location = new Point(10, 25);
            this.imgbox1.Name = "imgbox1";
            this.imgbox1.Size = new Size(142, 142);
            this.imgbox1.SizeMode = ImageBoxSizeMode.Fit;
            this.imgbox1.TabIndex = 0;
            this.imgbox1.Click += new System.EventHandler(this.zbt_img_Click);
            // 
            // zbt_img4_delete
            // 
            this.zbt_img4_delete.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img4_delete.ForeColor = Color.MidnightBlue;
            this.zbt_img4_delete.Location = new Point(536, 169);
            this.zbt_img4_delete.Margin = new Padding(1);
            this.zbt_img4_delete.Name = "zbt_img4_delete";
            this.zbt_img4_delete.Size = new Size(60, 26);
            this.zbt_img4_delete.TabIndex = 11;
            this.zbt_img4_delete.Text = "삭제";
            this.zbt_img4_delete.UseVisualStyleBackColor = true;
            this.zbt_img4_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
            // 
            // zbt_img3_delete
            // 
            this.zbt_img3_delete.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img3_delete.ForeColor = Color.MidnightBlue;
            this.zbt_img3_delete.Location = new Point(388, 169);
            this.zbt_img3_delete.Margin = new Padding(1);
            this.zbt_img3_delete.Name = "zbt_img3_delete";
            this.zbt_img3_delete.Size = new Size(60, 26);
            this.zbt_img3_delete.TabIndex = 9;
            this.zbt_img3_delete.Text = "삭제";
            this.zbt_img3_delete.UseVisualStyleBackColor = true;
            this.zbt_img3_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
            // 
            // zbt_img2_delete
            // 
            this.zbt_img2_delete.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img2_delete.ForeColor = Color.MidnightBlue;
            this.zbt_img2_delete.Location = new Point(240, 169);
            this.zbt_img2_delete.Margin = new Padding(1);
            this.zbt_img2_delete.Name = "zbt_img2_delete";
            this.zbt_img2_delete.Size = new Size(60, 26);
            this.zbt_img2_delete.TabIndex = 7;
            this.zbt_img2_delete.Text = "삭제";
            this.zbt_img2_delete.UseVisualStyleBackColor = true;
            this.zbt_img2_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
            // 
            // zbt_img6_load
            // 
            this.zbt_img6_load.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img6_load.ForeColor = Color.MidnightBlue;
            this.zbt_img6_load.Location = new Point(750, 169);
            this.zbt_img6_load.Margin = new Padding(1);
            this.zbt_img6_load.Name = "zbt_img6_load";
            this.zbt_img6_load.Size = new Size(82, 26);
            this.zbt_img6_load.TabIndex = 10;
            this.zbt_img6_load.Text = "불러오기";
            this.zbt_img6_load.UseVisualStyleBackColor = true;
            this.zbt_img6_load.Click += new System.EventHandler(this.zbt_img_load_Click);
            // 
            // zbt_img5_load
            // 
            this.zbt_img5_load.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img5_load.ForeColor = Color.MidnightBlue;
            this.zbt_img5_load.Location = new Point(602, 169);
            this.zbt_img5_load.Margin = new Padding(1);
            this.zbt_img5_load.Name = "zbt_img5_load";
            this.zbt_img5_load.Size = new Size(82, 26);
            this.zbt_img5_load.TabIndex = 10;
            this.zbt_img5_load.Text = "불러오기";
            this.zbt_img5_load.UseVisualStyleBackColor = true;
            this.zbt_img5_load.Click += new System.EventHandler(this.zbt_img_load_Click);
            // 
            // zbt_img1_delete
            // 
            this.zbt_img1_delete.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img1_delete.ForeColor = Color.MidnightBlue;
            this.zbt_img1_delete.Location = new Point(92, 169);
            this.zbt_img1_delete.Margin = new Padding(1);
            this.zbt_img1_delete.Name = "zbt_img1_delete";
            this.zbt_img1_delete.Size = new Size(60, 26);
            this.zbt_img1_delete.TabIndex = 5;
            this.zbt_img1_delete.Text = "삭제";
            this.zbt_img1_delete.UseVisualStyleBackColor = true;
            this.zbt_img1_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
            // 
            // zbt_img4_load
            // 
            this.zbt_img4_load.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img4_load.ForeColor = Color.MidnightBlue;
            this.zbt_img4_load.Location = new Point(454, 169);
            this.zbt_img4_load.Margin = new Padding(1);
            this.zbt_img4_load.Name = "zbt_img4_load";
            this.zbt_img4_load.Size = new Size(82, 26);
            this.zbt_img4_load.TabIndex = 10;
            this.zbt_img4_load.Text = "불러오기";
            this.zbt_img4_load.UseVisualStyleBackColor = true;
            this.zbt_img4_load.Click += new System.EventHandler(this.zbt_img_load_Click);
            // 
            // zbt_img3_load
            // 
            this.zbt_img3_load.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img3_load.ForeColor = Color.MidnightBlue;
            this.zbt_img3_load.Location = new Point(306, 169);
            this.zbt_img3_load.Margin = new Padding(1);
            this.zbt_img3_load.Name = "zbt_img3_load";
            this.zbt_img3_load.Size = new Size(82, 26);
            this.zbt_img3_load.TabIndex = 8;
            this.zbt_img3_load.Text = "불러오기";
            this.zbt_img3_load.UseVisualStyleBackColor = true;
            this.zbt_img3_load.Click += new System.EventHandler(this.zbt_img_load_Click);
            // 
            // zbt_img2_load
            // 
            this.zbt_img2_load.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img2_load.ForeColor = Color.MidnightBlue;
            this.zbt_img2_load.Location = new Point(158, 169);
            this.zbt_img2_load.Margin = new Padding(1);
            this.zbt_img2_load.Name = "zbt_img2_load";
            this.zbt_img2_load.Size = new Size(82, 26);
            this.zbt_img2_load.TabIndex = 6;
            this.zbt_img2_load.Text = "불러오기";
            this.zbt_img2_load.UseVisualStyleBackColor = true;
            this.zbt_img2_load.Click += new System.EventHandler(this.zbt_img_load_Click);
            // 
            // zbt_img1_load
            // 
            this.zbt_img1_load.Font = new Font("맑은 고딕", 10.5F);
            this.zbt_img1_load.ForeColor = Color.MidnightBlue;
            this.zbt_img1_load.Location = new Point(8, 169);
            this.zbt_img1_load.Margin = new Padding(1);
            this.zbt_img1_load.Name = "zbt_img1_load";
            this.zbt_img1_load.Size = new Size(82, 26);
            this.zbt_img1_load.TabIndex = 4;
            this.zbt_img1_load.Text = "불러오기";
            this.zbt_img1_load.UseVisualStyleBackColor = true;
            this.zbt_img1_load.Click += new System.EventHandler(this.zbt_img_load_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_close.Font = new Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = Color.MidnightBlue;
            this.bt_close.Location = new Point(1414, 926);
            this.bt_close.Margin = new Padding(1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(80, 29);
            this.bt_close.TabIndex = 7;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Visible = false;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // bt_del
            // 
            this.bt_del.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bt_del.Font = new Font("맑은 고딕", 9F);
            this.bt_del.Location = new Point(134, 311);
            this.bt_del.Margin = new Padding(1);
            this.bt_del.Name = "bt_del";
            this.bt_del.Size = new Size(80, 29);
            this.bt_del.TabIndex = 19;
            this.bt_del.Text = "삭제";
            this.bt_del.UseVisualStyleBackColor = true;
            this.bt_del.Click += new System.EventHandler(this.bt_del_Click);
            // 
            // bt_modify
            // 
            this.bt_modify.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_modify.Font = new Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = Color.MidnightBlue;
            this.bt_modify.Location = new Point(1086, 926);
            this.bt_modify.Margin = new Padding(1);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new Size(80, 29);
            this.bt_modify.TabIndex = 3;
            this.bt_modify.Text = "수정";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
            // 
            // bt_cancel
            // 
            this.bt_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_cancel.Font = new Font("맑은 고딕", 10.5F);
            this.bt_cancel.ForeColor = Color.MidnightBlue;
            this.bt_cancel.Location = new Point(1250, 926);
            this.bt_cancel.Margin = new Padding(1);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(80, 29);
            this.bt_cancel.TabIndex = 5;
            this.bt_cancel.Text = "취소";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Visible = false;
            this.bt_cancel.Click += new System.EventHandler(this.zbt_cancel_Click);
            // 
            // bt_dn
            // 
            this.bt_dn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_dn.Font = new Font("맑은 고딕", 9F);
            this.bt_dn.Location = new Point(813, 310);
            this.bt_dn.Margin = new Padding(1);
            this.bt_dn.Name = "bt_dn";
            this.bt_dn.Size = new Size(80, 29);
            this.bt_dn.TabIndex = 9;
            this.bt_dn.Text = "Down";
            this.bt_dn.UseVisualStyleBackColor = true;
            this.bt_dn.Click += new System.EventHandler(this.zbt_dn_Click);
            // 
            // bt_up
            // 
            this.bt_up.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bt_up.Font = new Font("맑은 고딕", 9F);
            this.bt_up.Location = new Point(731, 310);
            this.bt_up.Margin = new Padding(1);
            this.bt_up.Name = "bt_up";
            this.bt_up.Size = new Size(80, 29);
            this.bt_up.TabIndex = 8;
            this.bt_up.Text = "Up";
            this.bt_up.UseVisualStyleBackColor = true;
            this.bt_up.Click += new System.EventHandler(this.zbt_up_Click);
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
            this.zBTN6._font_offset = new Point(0, 0);
            this.zBTN6._image_down = null;
            this.zBTN6._image_num = 0;
            this.zBTN6._image_over = null;
            this.zBTN6._image_up = null;
            this.zBTN6._image_v00 = null;
            this.zBTN6._image_v01 = null;
            this.zBTN6._image_v02 = null;
            this.zBTN6._image_v03 = null;
            this.zBTN6._image_v04 = null;
            this.zBTN6._mode = zBTN._Mode.Label;
            this.zBTN6._text_auto = true;
            this.zBTN6.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN6.Enabled = false;
            this.zBTN6.FlatAppearance.BorderSize = 0;
            this.zBTN6.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN6.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN6.FlatStyle = FlatStyle.Flat;
            this.zBTN6.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN6.Location = new Point(10, 55);
            this.zBTN6.Margin = new Padding(2);
            this.zBTN6.Name = "zBTN6";
            this.zBTN6.Size = new Size(120, 88);
            this.zBTN6.T = "수리내용";
            this.zBTN6.TabIndex = 20;
            this.zBTN6.Text = "수리내용";
            this.zBTN6.UseVisualStyleBackColor = false;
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
            this.zBTN20._font_offset = new Point(0, 0);
            this.zBTN20._image_down = null;
            this.zBTN20._image_num = 0;
            this.zBTN20._image_over = null;
            this.zBTN20._image_up = null;
            this.zBTN20._image_v00 = null;
            this.zBTN20._image_v01 = null;
            this.zBTN20._image_v02 = null;
            this.zBTN20._image_v03 = null;
            this.zBTN20._image_v04 = null;
            this.zBTN20._mode = zBTN._Mode.Label;
            this.zBTN20._text_auto = true;
            this.zBTN20.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN20.Enabled = false;
            this.zBTN20.FlatAppearance.BorderSize = 0;
            this.zBTN20.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN20.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN20.FlatStyle = FlatStyle.Flat;
            this.zBTN20.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN20.ForeColor = Color.MidnightBlue;
            this.zBTN20.Location = new Point(319, 85);
            this.zBTN20.Margin = new Padding(2);
            this.zBTN20.Name = "zBTN20";
            this.zBTN20.Size = new Size(120, 26);
            this.zBTN20.T = "제조사";
            this.zBTN20.TabIndex = 29;
            this.zBTN20.Text = "제조사";
            this.zBTN20.UseVisualStyleBackColor = false;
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
            this.zBTN22._font_offset = new Point(0, 0);
            this.zBTN22._image_down = null;
            this.zBTN22._image_num = 0;
            this.zBTN22._image_over = null;
            this.zBTN22._image_up = null;
            this.zBTN22._image_v00 = null;
            this.zBTN22._image_v01 = null;
            this.zBTN22._image_v02 = null;
            this.zBTN22._image_v03 = null;
            this.zBTN22._image_v04 = null;
            this.zBTN22._mode = zBTN._Mode.Label;
            this.zBTN22._text_auto = true;
            this.zBTN22.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN22.Enabled = false;
            this.zBTN22.FlatAppearance.BorderSize = 0;
            this.zBTN22.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN22.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN22.FlatStyle = FlatStyle.Flat;
            this.zBTN22.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN22.ForeColor = Color.MidnightBlue;
            this.zBTN22.Location = new Point(11, 85);
            this.zBTN22.Margin = new Padding(2);
            this.zBTN22.Name = "zBTN22";
            this.zBTN22.Size = new Size(120, 26);
            this.zBTN22.T = "규격";
            this.zBTN22.TabIndex = 27;
            this.zBTN22.Text = "규격";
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
            this.zBTN23._font_offset = new Point(0, 0);
            this.zBTN23._image_down = null;
            this.zBTN23._image_num = 0;
            this.zBTN23._image_over = null;
            this.zBTN23._image_up = null;
            this.zBTN23._image_v00 = null;
            this.zBTN23._image_v01 = null;
            this.zBTN23._image_v02 = null;
            this.zBTN23._image_v03 = null;
            this.zBTN23._image_v04 = null;
            this.zBTN23._mode = zBTN._Mode.Label;
            this.zBTN23._text_auto = true;
            this.zBTN23.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN23.Enabled = false;
            this.zBTN23.FlatAppearance.BorderSize = 0;
            this.zBTN23.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN23.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN23.FlatStyle = FlatStyle.Flat;
            this.zBTN23.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN23.ForeColor = Color.MidnightBlue;
            this.zBTN23.Location = new Point(10, 55);
            this.zBTN23.Margin = new Padding(2);
            this.zBTN23.Name = "zBTN23";
            this.zBTN23.Size = new Size(120, 26);
            this.zBTN23.T = "품목명";
            this.zBTN23.TabIndex = 25;
            this.zBTN23.Text = "품목명";
            this.zBTN23.UseVisualStyleBackColor = false;
            // 
            // ztb_vender
            // 
            this.ztb_vender._Error = false;
            this.ztb_vender._ErrorColor = Color.LightPink;
            this.ztb_vender._FocusColor = Color.LightGray;
            this.ztb_vender._HintColor = Color.DimGray;
            this.ztb_vender._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_vender._HintText = "";
            this.ztb_vender._LostColor = Color.LightGray;
            this.ztb_vender._NumDot = 0;
            this.ztb_vender._NumDotAll = false;
            this.ztb_vender._NumMode = false;
            this.ztb_vender._NumThousands = false;
            this.ztb_vender._NumZero = false;
            this.ztb_vender._Password = false;
            this.ztb_vender._TextColor = SystemColors.WindowText;
            this.ztb_vender._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_vender.BackColor = Color.LightGray;
            this.ztb_vender.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_vender.ForeColor = Color.DimGray;
            this.ztb_vender.Location = new Point(443, 85);
            this.ztb_vender.Margin = new Padding(2);
            this.ztb_vender.MaxLength = 100;
            this.ztb_vender.Name = "ztb_vender";
            this.ztb_vender.ReadOnly = true;
            this.ztb_vender.Size = new Size(152, 26);
            this.ztb_vender.T = "";
            this.ztb_vender.TabIndex = 30;
            this.ztb_vender.Tdb = "";
            // 
            // ztb_standard
            // 
            this.ztb_standard._Error = false;
            this.ztb_standard._ErrorColor = Color.LightPink;
            this.ztb_standard._FocusColor = Color.LightGray;
            this.ztb_standard._HintColor = Color.DimGray;
            this.ztb_standard._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_standard._HintText = "";
            this.ztb_standard._LostColor = Color.LightGray;
            this.ztb_standard._NumDot = 0;
            this.ztb_standard._NumDotAll = false;
            this.ztb_standard._NumMode = false;
            this.ztb_standard._NumThousands = false;
            this.ztb_standard._NumZero = false;
            this.ztb_standard._Password = false;
            this.ztb_standard._TextColor = SystemColors.WindowText;
            this.ztb_standard._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_standard.BackColor = Color.LightGray;
            this.ztb_standard.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_standard.ForeColor = Color.DimGray;
            this.ztb_standard.Location = new Point(135, 85);
            this.ztb_standard.Margin = new Padding(2);
            this.ztb_standard.MaxLength = 100;
            this.ztb_standard.Name = "ztb_standard";
            this.ztb_standard.ReadOnly = true;
            this.ztb_standard.Size = new Size(180, 26);
            this.ztb_standard.T = "";
            this.ztb_standard.TabIndex = 28;
            this.ztb_standard.Tdb = "";
            // 
            // ztb_items_pkey
            // 
            this.ztb_items_pkey._Error = false;
            this.ztb_items_pkey._ErrorColor = Color.LightPink;
            this.ztb_items_pkey._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_items_pkey._HintColor = Color.DimGray;
            this.ztb_items_pkey._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_items_pkey._HintText = "";
            this.ztb_items_pkey._LostColor = Color.White;
            this.ztb_items_pkey._NumDot = 0;
            this.ztb_items_pkey._NumDotAll = false;
            this.ztb_items_pkey._NumMode = false;
            this.ztb_items_pkey._NumThousands = false;
            this.ztb_items_pkey._NumZero = false;
            this.ztb_items_pkey._Password = false;
            this.ztb_items_pkey._TextColor = SystemColors.WindowText;
            this.ztb_items_pkey._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_items_pkey.BackColor = Color.White;
            this.ztb_items_pkey.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_items_pkey.ForeColor = Color.DimGray;
            this.ztb_items_pkey.Location = new Point(442, 25);
            this.ztb_items_pkey.Margin = new Padding(2);
            this.ztb_items_pkey.MaxLength = 20;
            this.ztb_items_pkey.Name = "ztb_items_pkey";
            this.ztb_items_pkey.Size = new Size(153, 26);
            this.ztb_items_pkey.T = "";
            this.ztb_items_pkey.TabIndex = 24;
            this.ztb_items_pkey.Tdb = "";
            // 
            // ztb_name
            // 
            this.ztb_name._Error = false;
            this.ztb_name._ErrorColor = Color.LightPink;
            this.ztb_name._FocusColor = Color.LightGray;
            this.ztb_name._HintColor = Color.DimGray;
            this.ztb_name._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_name._HintText = "";
            this.ztb_name._LostColor = Color.LightGray;
            this.ztb_name._NumDot = 0;
            this.ztb_name._NumDotAll = false;
            this.ztb_name._NumMode = false;
            this.ztb_name._NumThousands = false;
            this.ztb_name._NumZero = false;
            this.ztb_name._Password = false;
            this.ztb_name._TextColor = SystemColors.WindowText;
            this.ztb_name._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_name.BackColor = Color.LightGray;
            this.ztb_name.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_name.ForeColor = Color.DimGray;
            this.ztb_name.Location = new Point(134, 55);
            this.ztb_name.Margin = new Padding(2);
            this.ztb_name.MaxLength = 100;
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.ReadOnly = true;
            this.ztb_name.Size = new Size(461, 26);
            this.ztb_name.T = "";
            this.ztb_name.TabIndex = 26;
            this.ztb_name.Tdb = "";
            // 
            // zBTN24
            // 
            this.zBTN24._checked = false;
            this.zBTN24._clear_image_down = false;
            this.zBTN24._clear_image_over = false;
            this.zBTN24._clear_image_up = false;
            this.zBTN24._clear_image_v00 = false;
            this.zBTN24._clear_image_v01 = false;
            this.zBTN24._clear_image_v02 = false;
            this.zBTN24._clear_image_v03 = false;
            this.zBTN24._clear_image_v04 = false;
            this.zBTN24._enable = true;
            this.zBTN24._font_offset = new Point(0, 0);
            this.zBTN24._image_down = null;
            this.zBTN24._image_num = 0;
            this.zBTN24._image_over = null;
            this.zBTN24._image_up = null;
            this.zBTN24._image_v00 = null;
            this.zBTN24._image_v01 = null;
            this.zBTN24._image_v02 = null;
            this.zBTN24._image_v03 = null;
            this.zBTN24._image_v04 = null;
            this.zBTN24._mode = zBTN._Mode.Label;
            this.zBTN24._text_auto = true;
            this.zBTN24.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN24.Enabled = false;
            this.zBTN24.FlatAppearance.BorderSize = 0;
            this.zBTN24.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN24.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN24.FlatStyle = FlatStyle.Flat;
            this.zBTN24.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN24.ForeColor = Color.MidnightBlue;
            this.zBTN24.Location = new Point(10, 25);
            this.zBTN24.Margin = new Padding(2);
            this.zBTN24.Name = "zBTN24";
            this.zBTN24.Size = new Size(120, 26);
            this.zBTN24.T = "일련번호";
            this.zBTN24.TabIndex = 27;
            this.zBTN24.Text = "일련번호";
            this.zBTN24.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.ztb_name);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.zBTN4);
            this.groupBox1.Controls.Add(this.zBTN3);
            this.groupBox1.Controls.Add(this.zBTN20);
            this.groupBox1.Controls.Add(this.ztb_serial_output);
            this.groupBox1.Controls.Add(this.ztb_items_pkey);
            this.groupBox1.Controls.Add(this.zBTN24);
            this.groupBox1.Controls.Add(this.ztb_serial);
            this.groupBox1.Controls.Add(this.ztb_standard);
            this.groupBox1.Controls.Add(this.ztb_serial_input);
            this.groupBox1.Controls.Add(this.ztb_vender);
            this.groupBox1.Controls.Add(this.zBTN23);
            this.groupBox1.Controls.Add(this.zBTN1);
            this.groupBox1.Controls.Add(this.zBTN22);
            this.groupBox1.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.groupBox1.ForeColor = Color.MidnightBlue;
            this.groupBox1.Location = new Point(1004, 222);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(5, 0, 5, 7);
            this.groupBox1.Size = new Size(904, 134);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "제품정보";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("맑은 고딕", 9F);
            this.label3.Location = new Point(599, 19);
            this.label3.Margin = new Padding(2);
            this.label3.Name = "label3";
            this.label3.Size = new Size(209, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "※ [품목코드] 입력시 해당일련번호만 ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("맑은 고딕", 9F);
            this.label1.Location = new Point(133, 115);
            this.label1.Margin = new Padding(2);
            this.label1.Name = "label1";
            this.label1.Size = new Size(388, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "※ 등록된 일련번호 입력시 자동으로 모든 정보가 자동으로 표시됩니다.";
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
            this.zBTN4._font_offset = new Point(0, 0);
            this.zBTN4._image_down = null;
            this.zBTN4._image_num = 0;
            this.zBTN4._image_over = null;
            this.zBTN4._image_up = null;
            this.zBTN4._image_v00 = null;
            this.zBTN4._image_v01 = null;
            this.zBTN4._image_v02 = null;
            this.zBTN4._image_v03 = null;
            this.zBTN4._image_v04 = null;
            this.zBTN4._mode = zBTN._Mode.Label;
            this.zBTN4._text_auto = true;
            this.zBTN4.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN4.Enabled = false;
            this.zBTN4.FlatAppearance.BorderSize = 0;
            this.zBTN4.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN4.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN4.FlatStyle = FlatStyle.Flat;
            this.zBTN4.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN4.ForeColor = Color.MidnightBlue;
            this.zBTN4.Location = new Point(599, 55);
            this.zBTN4.Margin = new Padding(2);
            this.zBTN4.Name = "zBTN4";
            this.zBTN4.Size = new Size(120, 26);
            this.zBTN4.T = "제품 출고일";
            this.zBTN4.TabIndex = 29;
            this.zBTN4.Text = "제품 출고일";
            this.zBTN4.UseVisualStyleBackColor = false;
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
            this.zBTN3._font_offset = new Point(0, 0);
            this.zBTN3._image_down = null;
            this.zBTN3._image_num = 0;
            this.zBTN3._image_over = null;
            this.zBTN3._image_up = null;
            this.zBTN3._image_v00 = null;
            this.zBTN3._image_v01 = null;
            this.zBTN3._image_v02 = null;
            this.zBTN3._image_v03 = null;
            this.zBTN3._image_v04 = null;
            this.zBTN3._mode = zBTN._Mode.Label;
            this.zBTN3._text_auto = true;
            this.zBTN3.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN3.Enabled = false;
            this.zBTN3.FlatAppearance.BorderSize = 0;
            this.zBTN3.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN3.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN3.FlatStyle = FlatStyle.Flat;
            this.zBTN3.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN3.ForeColor = Color.MidnightBlue;
            this.zBTN3.Location = new Point(599, 85);
            this.zBTN3.Margin = new Padding(2);
            this.zBTN3.Name = "zBTN3";
            this.zBTN3.Size = new Size(120, 26);
            this.zBTN3.T = "제품 제조일";
            this.zBTN3.TabIndex = 29;
            this.zBTN3.Text = "제품 제조일";
            this.zBTN3.UseVisualStyleBackColor = false;
            // 
            // ztb_serial_output
            // 
            this.ztb_serial_output._Error = false;
            this.ztb_serial_output._ErrorColor = Color.LightPink;
            this.ztb_serial_output._FocusColor = Color.LightGray;
            this.ztb_serial_output._HintColor = Color.DimGray;
            this.ztb_serial_output._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_serial_output._HintText = "";
            this.ztb_serial_output._LostColor = Color.LightGray;
            this.ztb_serial_output._NumDot = 0;
            this.ztb_serial_output._NumDotAll = false;
            this.ztb_serial_output._NumMode = false;
            this.ztb_serial_output._NumThousands = false;
            this.ztb_serial_output._NumZero = false;
            this.ztb_serial_output._Password = false;
            this.ztb_serial_output._TextColor = SystemColors.WindowText;
            this.ztb_serial_output._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_serial_output.BackColor = Color.LightGray;
            this.ztb_serial_output.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_serial_output.ForeColor = Color.DimGray;
            this.ztb_serial_output.Location = new Point(723, 55);
            this.ztb_serial_output.Margin = new Padding(2);
            this.ztb_serial_output.MaxLength = 20;
            this.ztb_serial_output.Name = "ztb_serial_output";
            this.ztb_serial_output.ReadOnly = true;
            this.ztb_serial_output.Size = new Size(170, 26);
            this.ztb_serial_output.T = "";
            this.ztb_serial_output.TabIndex = 32;
            this.ztb_serial_output.Tdb = "";
            // 
            // ztb_serial
            // 
            this.ztb_serial._Error = false;
            this.ztb_serial._ErrorColor = Color.LightPink;
            this.ztb_serial._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_serial._HintColor = Color.DimGray;
            this.ztb_serial._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_serial._HintText = "";
            this.ztb_serial._LostColor = Color.White;
            this.ztb_serial._NumDot = 0;
            this.ztb_serial._NumDotAll = false;
            this.ztb_serial._NumMode = false;
            this.ztb_serial._NumThousands = false;
            this.ztb_serial._NumZero = false;
            this.ztb_serial._Password = false;
            this.ztb_serial._TextColor = SystemColors.WindowText;
            this.ztb_serial._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_serial.BackColor = Color.White;
            this.ztb_serial.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_serial.ForeColor = Color.DimGray;
            this.ztb_serial.Location = new Point(134, 25);
            this.ztb_serial.Margin = new Padding(2);
            this.ztb_serial.MaxLength = 20;
            this.ztb_serial.Name = "ztb_serial";
            this.ztb_serial.Size = new Size(180, 26);
            this.ztb_serial.T = "";
            this.ztb_serial.TabIndex = 28;
            this.ztb_serial.Tdb = "";
            // 
            // ztb_serial_input
            // 
            this.ztb_serial_input._Error = false;
            this.ztb_serial_input._ErrorColor = Color.LightPink;
            this.ztb_serial_input._FocusColor = Color.LightGray;
            this.ztb_serial_input._HintColor = Color.DimGray;
            this.ztb_serial_input._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_serial_input._HintText = "";
            this.ztb_serial_input._LostColor = Color.LightGray;
            this.ztb_serial_input._NumDot = 0;
            this.ztb_serial_input._NumDotAll = false;
            this.ztb_serial_input._NumMode = false;
            this.ztb_serial_input._NumThousands = false;
            this.ztb_serial_input._NumZero = false;
            this.ztb_serial_input._Password = false;
            this.ztb_serial_input._TextColor = SystemColors.WindowText;
            this.ztb_serial_input._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_serial_input.BackColor = Color.LightGray;
            this.ztb_serial_input.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_serial_input.ForeColor = Color.DimGray;
            this.ztb_serial_input.Location = new Point(724, 85);
            this.ztb_serial_input.Margin = new Padding(2);
            this.ztb_serial_input.MaxLength = 20;
            this.ztb_serial_input.Name = "ztb_serial_input";
            this.ztb_serial_input.ReadOnly = true;
            this.ztb_serial_input.Size = new Size(170, 26);
            this.ztb_serial_input.T = "";
            this.ztb_serial_input.TabIndex = 30;
            this.ztb_serial_input.Tdb = "";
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
            this.zBTN1._font_offset = new Point(0, 0);
            this.zBTN1._image_down = null;
            this.zBTN1._image_num = 0;
            this.zBTN1._image_over = null;
            this.zBTN1._image_up = null;
            this.zBTN1._image_v00 = null;
            this.zBTN1._image_v01 = null;
            this.zBTN1._image_v02 = null;
            this.zBTN1._image_v03 = null;
            this.zBTN1._image_v04 = null;
            this.zBTN1._mode = zBTN._Mode.Label;
            this.zBTN1._text_auto = true;
            this.zBTN1.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN1.Enabled = false;
            this.zBTN1.FlatAppearance.BorderSize = 0;
            this.zBTN1.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN1.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN1.FlatStyle = FlatStyle.Flat;
            this.zBTN1.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN1.ForeColor = Color.MidnightBlue;
            this.zBTN1.Location = new Point(318, 25);
            this.zBTN1.Margin = new Padding(2);
            this.zBTN1.Name = "zBTN1";
            this.zBTN1.Size = new Size(120, 26);
            this.zBTN1.T = "품목코드";
            this.zBTN1.TabIndex = 27;
            this.zBTN1.Text = "품목코드";
            this.zBTN1.UseVisualStyleBackColor = false;
            // 
            // zBTN26
            // 
            this.zBTN26._checked = false;
            this.zBTN26._clear_image_down = false;
            this.zBTN26._clear_image_over = false;
            this.zBTN26._clear_image_up = false;
            this.zBTN26._clear_image_v00 = false;
            this.zBTN26._clear_image_v01 = false;
            this.zBTN26._clear_image_v02 = false;
            this.zBTN26._clear_image_v03 = false;
            this.zBTN26._clear_image_v04 = false;
            this.zBTN26._enable = true;
            this.zBTN26._font_offset = new Point(0, 0);
            this.zBTN26._image_down = null;
            this.zBTN26._image_num = 0;
            this.zBTN26._image_over = null;
            this.zBTN26._image_up = null;
            this.zBTN26._image_v00 = null;
            this.zBTN26._image_v01 = null;
            this.zBTN26._image_v02 = null;
            this.zBTN26._image_v03 = null;
            this.zBTN26._image_v04 = null;
            this.zBTN26._mode = zBTN._Mode.Label;
            this.zBTN26._text_auto = true;
            this.zBTN26.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN26.Enabled = false;
            this.zBTN26.FlatAppearance.BorderSize = 0;
            this.zBTN26.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN26.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN26.FlatStyle = FlatStyle.Flat;
            this.zBTN26.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN26.Location = new Point(10, 25);
            this.zBTN26.Margin = new Padding(2);
            this.zBTN26.Name = "zBTN26";
            this.zBTN26.Size = new Size(120, 26);
            this.zBTN26.T = "접수내용";
            this.zBTN26.TabIndex = 20;
            this.zBTN26.Text = "접수내용";
            this.zBTN26.UseVisualStyleBackColor = false;
            // 
            // ztb_repair_txt
            // 
            this.ztb_repair_txt._Error = false;
            this.ztb_repair_txt._ErrorColor = Color.LightPink;
            this.ztb_repair_txt._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_repair_txt._HintColor = Color.DimGray;
            this.ztb_repair_txt._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_txt._HintText = "";
            this.ztb_repair_txt._LostColor = Color.White;
            this.ztb_repair_txt._NumDot = 0;
            this.ztb_repair_txt._NumDotAll = false;
            this.ztb_repair_txt._NumMode = false;
            this.ztb_repair_txt._NumThousands = false;
            this.ztb_repair_txt._NumZero = false;
            this.ztb_repair_txt._Password = false;
            this.ztb_repair_txt._TextColor = SystemColors.WindowText;
            this.ztb_repair_txt._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_txt.BackColor = Color.White;
            this.ztb_repair_txt.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_txt.ForeColor = Color.DimGray;
            this.ztb_repair_txt.Location = new Point(134, 55);
            this.ztb_repair_txt.Margin = new Padding(2);
            this.ztb_repair_txt.MaxLength = 5000;
            this.ztb_repair_txt.Multiline = true;
            this.ztb_repair_txt.Name = "ztb_repair_txt";
            this.ztb_repair_txt.Size = new Size(761, 88);
            this.ztb_repair_txt.T = "";
            this.ztb_repair_txt.TabIndex = 28;
            this.ztb_repair_txt.Tdb = "";
            // 
            // ztb_repair_name
            // 
            this.ztb_repair_name._Error = false;
            this.ztb_repair_name._ErrorColor = Color.LightPink;
            this.ztb_repair_name._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_repair_name._HintColor = Color.DimGray;
            this.ztb_repair_name._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_name._HintText = "";
            this.ztb_repair_name._LostColor = Color.White;
            this.ztb_repair_name._NumDot = 0;
            this.ztb_repair_name._NumDotAll = false;
            this.ztb_repair_name._NumMode = false;
            this.ztb_repair_name._NumThousands = false;
            this.ztb_repair_name._NumZero = false;
            this.ztb_repair_name._Password = false;
            this.ztb_repair_name._TextColor = SystemColors.WindowText;
            this.ztb_repair_name._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_name.BackColor = Color.White;
            this.ztb_repair_name.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_name.ForeColor = Color.DimGray;
            this.ztb_repair_name.Location = new Point(134, 25);
            this.ztb_repair_name.Margin = new Padding(2);
            this.ztb_repair_name.MaxLength = 100;
            this.ztb_repair_name.Name = "ztb_repair_name";
            this.ztb_repair_name.Size = new Size(761, 26);
            this.ztb_repair_name.T = "";
            this.ztb_repair_name.TabIndex = 28;
            this.ztb_repair_name.Tdb = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox4.Controls.Add(this.zbt_config_purchase_name);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.zBTN19);
            this.groupBox4.Controls.Add(this.ztb_customers_pkey);
            this.groupBox4.Controls.Add(this.zBTN28);
            this.groupBox4.Controls.Add(this.ztb_address);
            this.groupBox4.Controls.Add(this.zBTN29);
            this.groupBox4.Controls.Add(this.zBTN30);
            this.groupBox4.Controls.Add(this.zBTN31);
            this.groupBox4.Controls.Add(this.zBTN32);
            this.groupBox4.Controls.Add(this.ztb_customers_email);
            this.groupBox4.Controls.Add(this.zBTN33);
            this.groupBox4.Controls.Add(this.zBTN34);
            this.groupBox4.Controls.Add(this.ztb_customers_tel);
            this.groupBox4.Controls.Add(this.ztb_customers_resident);
            this.groupBox4.Controls.Add(this.ztb_person_tel);
            this.groupBox4.Controls.Add(this.ztb_person_name);
            this.groupBox4.Controls.Add(this.zBTN35);
            this.groupBox4.Controls.Add(this.ztb_customers_registration);
            this.groupBox4.Controls.Add(this.ztb_customers);
            this.groupBox4.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.groupBox4.ForeColor = Color.MidnightBlue;
            this.groupBox4.Location = new Point(1314, 5);
            this.groupBox4.Margin = new Padding(3, 1, 3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new Padding(0);
            this.groupBox4.Size = new Size(594, 211);
            this.groupBox4.TabIndex = 34;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "거래처정보";
            // 
            // zbt_config_purchase_name
            // 
            this.zbt_config_purchase_name.Location = new Point(334, 25);
            this.zbt_config_purchase_name.Margin = new Padding(2);
            this.zbt_config_purchase_name.Name = "zbt_config_purchase_name";
            this.zbt_config_purchase_name.Size = new Size(34, 26);
            this.zbt_config_purchase_name.TabIndex = 2;
            this.zbt_config_purchase_name.Text = "▼";
            this.zbt_config_purchase_name.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("맑은 고딕", 9F);
            this.label2.Location = new Point(373, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(198, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "[▼] 항목을 추가하거나 변경합니다.";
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
            this.zBTN19._font_offset = new Point(0, 0);
            this.zBTN19._image_down = null;
            this.zBTN19._image_num = 0;
            this.zBTN19._image_over = null;
            this.zBTN19._image_up = null;
            this.zBTN19._image_v00 = null;
            this.zBTN19._image_v01 = null;
            this.zBTN19._image_v02 = null;
            this.zBTN19._image_v03 = null;
            this.zBTN19._image_v04 = null;
            this.zBTN19._mode = zBTN._Mode.Label;
            this.zBTN19._text_auto = true;
            this.zBTN19.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN19.Enabled = false;
            this.zBTN19.FlatAppearance.BorderSize = 0;
            this.zBTN19.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN19.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN19.FlatStyle = FlatStyle.Flat;
            this.zBTN19.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN19.Location = new Point(10, 175);
            this.zBTN19.Margin = new Padding(2);
            this.zBTN19.Name = "zBTN19";
            this.zBTN19.Size = new Size(120, 26);
            this.zBTN19.T = "주소";
            this.zBTN19.TabIndex = 18;
            this.zBTN19.Text = "주소";
            this.zBTN19.UseVisualStyleBackColor = false;
            // 
            // ztb_customers_pkey
            // 
            this.ztb_customers_pkey._Error = false;
            this.ztb_customers_pkey._ErrorColor = Color.LightPink;
            this.ztb_customers_pkey._FocusColor = Color.LightGray;
            this.ztb_customers_pkey._HintColor = Color.DimGray;
            this.ztb_customers_pkey._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_pkey._HintText = "";
            this.ztb_customers_pkey._LostColor = Color.LightGray;
            this.ztb_customers_pkey._NumDot = 0;
            this.ztb_customers_pkey._NumDotAll = false;
            this.ztb_customers_pkey._NumMode = false;
            this.ztb_customers_pkey._NumThousands = false;
            this.ztb_customers_pkey._NumZero = false;
            this.ztb_customers_pkey._Password = false;
            this.ztb_customers_pkey._TextColor = Color.Blue;
            this.ztb_customers_pkey._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_pkey.BackColor = Color.LightGray;
            this.ztb_customers_pkey.Enabled = false;
            this.ztb_customers_pkey.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_pkey.ForeColor = Color.DimGray;
            this.ztb_customers_pkey.Location = new Point(425, 55);
            this.ztb_customers_pkey.Margin = new Padding(2);
            this.ztb_customers_pkey.MaxLength = 100;
            this.ztb_customers_pkey.Name = "ztb_customers_pkey";
            this.ztb_customers_pkey.ReadOnly = true;
            this.ztb_customers_pkey.Size = new Size(160, 26);
            this.ztb_customers_pkey.T = "";
            this.ztb_customers_pkey.TabIndex = 7;
            this.ztb_customers_pkey.Tdb = "";
            // 
            // zBTN28
            // 
            this.zBTN28._checked = false;
            this.zBTN28._clear_image_down = false;
            this.zBTN28._clear_image_over = false;
            this.zBTN28._clear_image_up = false;
            this.zBTN28._clear_image_v00 = false;
            this.zBTN28._clear_image_v01 = false;
            this.zBTN28._clear_image_v02 = false;
            this.zBTN28._clear_image_v03 = false;
            this.zBTN28._clear_image_v04 = false;
            this.zBTN28._enable = true;
            this.zBTN28._font_offset = new Point(0, 0);
            this.zBTN28._image_down = null;
            this.zBTN28._image_num = 0;
            this.zBTN28._image_over = null;
            this.zBTN28._image_up = null;
            this.zBTN28._image_v00 = null;
            this.zBTN28._image_v01 = null;
            this.zBTN28._image_v02 = null;
            this.zBTN28._image_v03 = null;
            this.zBTN28._image_v04 = null;
            this.zBTN28._mode = zBTN._Mode.Label;
            this.zBTN28._text_auto = true;
            this.zBTN28.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN28.Enabled = false;
            this.zBTN28.FlatAppearance.BorderSize = 0;
            this.zBTN28.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN28.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN28.FlatStyle = FlatStyle.Flat;
            this.zBTN28.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN28.Location = new Point(301, 55);
            this.zBTN28.Margin = new Padding(2);
            this.zBTN28.Name = "zBTN28";
            this.zBTN28.Size = new Size(120, 26);
            this.zBTN28.T = "업체코드";
            this.zBTN28.TabIndex = 6;
            this.zBTN28.Text = "업체코드";
            this.zBTN28.UseVisualStyleBackColor = false;
            // 
            // ztb_address
            // 
            this.ztb_address._Error = false;
            this.ztb_address._ErrorColor = Color.LightPink;
            this.ztb_address._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_address._HintColor = Color.DimGray;
            this.ztb_address._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_address._HintText = "";
            this.ztb_address._LostColor = Color.White;
            this.ztb_address._NumDot = 0;
            this.ztb_address._NumDotAll = false;
            this.ztb_address._NumMode = false;
            this.ztb_address._NumThousands = false;
            this.ztb_address._NumZero = false;
            this.ztb_address._Password = false;
            this.ztb_address._TextColor = SystemColors.WindowText;
            this.ztb_address._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_address.BackColor = Color.White;
            this.ztb_address.Enabled = false;
            this.ztb_address.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_address.ForeColor = Color.DimGray;
            this.ztb_address.Location = new Point(134, 175);
            this.ztb_address.Margin = new Padding(2);
            this.ztb_address.MaxLength = 100;
            this.ztb_address.Name = "ztb_address";
            this.ztb_address.Size = new Size(451, 26);
            this.ztb_address.T = "";
            this.ztb_address.TabIndex = 19;
            this.ztb_address.Tdb = "";
            // 
            // zBTN29
            // 
            this.zBTN29._checked = false;
            this.zBTN29._clear_image_down = false;
            this.zBTN29._clear_image_over = false;
            this.zBTN29._clear_image_up = false;
            this.zBTN29._clear_image_v00 = false;
            this.zBTN29._clear_image_v01 = false;
            this.zBTN29._clear_image_v02 = false;
            this.zBTN29._clear_image_v03 = false;
            this.zBTN29._clear_image_v04 = false;
            this.zBTN29._enable = true;
            this.zBTN29._font_offset = new Point(0, 0);
            this.zBTN29._image_down = null;
            this.zBTN29._image_num = 0;
            this.zBTN29._image_over = null;
            this.zBTN29._image_up = null;
            this.zBTN29._image_v00 = null;
            this.zBTN29._image_v01 = null;
            this.zBTN29._image_v02 = null;
            this.zBTN29._image_v03 = null;
            this.zBTN29._image_v04 = null;
            this.zBTN29._mode = zBTN._Mode.Label;
            this.zBTN29._text_auto = true;
            this.zBTN29.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN29.Enabled = false;
            this.zBTN29.FlatAppearance.BorderSize = 0;
            this.zBTN29.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN29.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN29.FlatStyle = FlatStyle.Flat;
            this.zBTN29.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN29.Location = new Point(301, 85);
            this.zBTN29.Margin = new Padding(2);
            this.zBTN29.Name = "zBTN29";
            this.zBTN29.Size = new Size(120, 26);
            this.zBTN29.T = "연락처";
            this.zBTN29.TabIndex = 10;
            this.zBTN29.Text = "연락처";
            this.zBTN29.UseVisualStyleBackColor = false;
            // 
            // zBTN30
            // 
            this.zBTN30._checked = false;
            this.zBTN30._clear_image_down = false;
            this.zBTN30._clear_image_over = false;
            this.zBTN30._clear_image_up = false;
            this.zBTN30._clear_image_v00 = false;
            this.zBTN30._clear_image_v01 = false;
            this.zBTN30._clear_image_v02 = false;
            this.zBTN30._clear_image_v03 = false;
            this.zBTN30._clear_image_v04 = false;
            this.zBTN30._enable = true;
            this.zBTN30._font_offset = new Point(0, 0);
            this.zBTN30._image_down = null;
            this.zBTN30._image_num = 0;
            this.zBTN30._image_over = null;
            this.zBTN30._image_up = null;
            this.zBTN30._image_v00 = null;
            this.zBTN30._image_v01 = null;
            this.zBTN30._image_v02 = null;
            this.zBTN30._image_v03 = null;
            this.zBTN30._image_v04 = null;
            this.zBTN30._mode = zBTN._Mode.Label;
            this.zBTN30._text_auto = true;
            this.zBTN30.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN30.Enabled = false;
            this.zBTN30.FlatAppearance.BorderSize = 0;
            this.zBTN30.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN30.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN30.FlatStyle = FlatStyle.Flat;
            this.zBTN30.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN30.Location = new Point(10, 55);
            this.zBTN30.Margin = new Padding(2);
            this.zBTN30.Name = "zBTN30";
            this.zBTN30.Size = new Size(120, 26);
            this.zBTN30.T = "사업자번호";
            this.zBTN30.TabIndex = 4;
            this.zBTN30.Text = "사업자번호";
            this.zBTN30.UseVisualStyleBackColor = false;
            // 
            // zBTN31
            // 
            this.zBTN31._checked = false;
            this.zBTN31._clear_image_down = false;
            this.zBTN31._clear_image_over = false;
            this.zBTN31._clear_image_up = false;
            this.zBTN31._clear_image_v00 = false;
            this.zBTN31._clear_image_v01 = false;
            this.zBTN31._clear_image_v02 = false;
            this.zBTN31._clear_image_v03 = false;
            this.zBTN31._clear_image_v04 = false;
            this.zBTN31._enable = true;
            this.zBTN31._font_offset = new Point(0, 0);
            this.zBTN31._image_down = null;
            this.zBTN31._image_num = 0;
            this.zBTN31._image_over = null;
            this.zBTN31._image_up = null;
            this.zBTN31._image_v00 = null;
            this.zBTN31._image_v01 = null;
            this.zBTN31._image_v02 = null;
            this.zBTN31._image_v03 = null;
            this.zBTN31._image_v04 = null;
            this.zBTN31._mode = zBTN._Mode.Label;
            this.zBTN31._text_auto = true;
            this.zBTN31.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN31.Enabled = false;
            this.zBTN31.FlatAppearance.BorderSize = 0;
            this.zBTN31.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN31.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN31.FlatStyle = FlatStyle.Flat;
            this.zBTN31.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN31.Location = new Point(10, 145);
            this.zBTN31.Margin = new Padding(2);
            this.zBTN31.Name = "zBTN31";
            this.zBTN31.Size = new Size(120, 26);
            this.zBTN31.T = "이메일";
            this.zBTN31.TabIndex = 16;
            this.zBTN31.Text = "이메일";
            this.zBTN31.UseVisualStyleBackColor = false;
            // 
            // zBTN32
            // 
            this.zBTN32._checked = false;
            this.zBTN32._clear_image_down = false;
            this.zBTN32._clear_image_over = false;
            this.zBTN32._clear_image_up = false;
            this.zBTN32._clear_image_v00 = false;
            this.zBTN32._clear_image_v01 = false;
            this.zBTN32._clear_image_v02 = false;
            this.zBTN32._clear_image_v03 = false;
            this.zBTN32._clear_image_v04 = false;
            this.zBTN32._enable = true;
            this.zBTN32._font_offset = new Point(0, 0);
            this.zBTN32._image_down = null;
            this.zBTN32._image_num = 0;
            this.zBTN32._image_over = null;
            this.zBTN32._image_up = null;
            this.zBTN32._image_v00 = null;
            this.zBTN32._image_v01 = null;
            this.zBTN32._image_v02 = null;
            this.zBTN32._image_v03 = null;
            this.zBTN32._image_v04 = null;
            this.zBTN32._mode = zBTN._Mode.Label;
            this.zBTN32._text_auto = true;
            this.zBTN32.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN32.Enabled = false;
            this.zBTN32.FlatAppearance.BorderSize = 0;
            this.zBTN32.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN32.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN32.FlatStyle = FlatStyle.Flat;
            this.zBTN32.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN32.Location = new Point(301, 115);
            this.zBTN32.Margin = new Padding(2);
            this.zBTN32.Name = "zBTN32";
            this.zBTN32.Size = new Size(120, 26);
            this.zBTN32.T = "담당자 연락처";
            this.zBTN32.TabIndex = 14;
            this.zBTN32.Text = "담당자 연락처";
            this.zBTN32.UseVisualStyleBackColor = false;
            // 
            // ztb_customers_email
            // 
            this.ztb_customers_email._Error = false;
            this.ztb_customers_email._ErrorColor = Color.LightPink;
            this.ztb_customers_email._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_customers_email._HintColor = Color.DimGray;
            this.ztb_customers_email._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_email._HintText = "";
            this.ztb_customers_email._LostColor = Color.White;
            this.ztb_customers_email._NumDot = 0;
            this.ztb_customers_email._NumDotAll = false;
            this.ztb_customers_email._NumMode = false;
            this.ztb_customers_email._NumThousands = false;
            this.ztb_customers_email._NumZero = false;
            this.ztb_customers_email._Password = false;
            this.ztb_customers_email._TextColor = SystemColors.WindowText;
            this.ztb_customers_email._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_email.BackColor = Color.White;
            this.ztb_customers_email.Enabled = false;
            this.ztb_customers_email.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_email.ForeColor = Color.DimGray;
            this.ztb_customers_email.Location = new Point(134, 145);
            this.ztb_customers_email.Margin = new Padding(2);
            this.ztb_customers_email.MaxLength = 100;
            this.ztb_customers_email.Name = "ztb_customers_email";
            this.ztb_customers_email.Size = new Size(451, 26);
            this.ztb_customers_email.T = "";
            this.ztb_customers_email.TabIndex = 17;
            this.ztb_customers_email.Tdb = "";
            // 
            // zBTN33
            // 
            this.zBTN33._checked = false;
            this.zBTN33._clear_image_down = false;
            this.zBTN33._clear_image_over = false;
            this.zBTN33._clear_image_up = false;
            this.zBTN33._clear_image_v00 = false;
            this.zBTN33._clear_image_v01 = false;
            this.zBTN33._clear_image_v02 = false;
            this.zBTN33._clear_image_v03 = false;
            this.zBTN33._clear_image_v04 = false;
            this.zBTN33._enable = true;
            this.zBTN33._font_offset = new Point(0, 0);
            this.zBTN33._image_down = null;
            this.zBTN33._image_num = 0;
            this.zBTN33._image_over = null;
            this.zBTN33._image_up = null;
            this.zBTN33._image_v00 = null;
            this.zBTN33._image_v01 = null;
            this.zBTN33._image_v02 = null;
            this.zBTN33._image_v03 = null;
            this.zBTN33._image_v04 = null;
            this.zBTN33._mode = zBTN._Mode.Label;
            this.zBTN33._text_auto = true;
            this.zBTN33.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN33.Enabled = false;
            this.zBTN33.FlatAppearance.BorderSize = 0;
            this.zBTN33.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN33.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN33.FlatStyle = FlatStyle.Flat;
            this.zBTN33.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN33.Location = new Point(10, 85);
            this.zBTN33.Margin = new Padding(2);
            this.zBTN33.Name = "zBTN33";
            this.zBTN33.Size = new Size(120, 26);
            this.zBTN33.T = "대표자명";
            this.zBTN33.TabIndex = 8;
            this.zBTN33.Text = "대표자명";
            this.zBTN33.UseVisualStyleBackColor = false;
            // 
            // zBTN34
            // 
            this.zBTN34._checked = false;
            this.zBTN34._clear_image_down = false;
            this.zBTN34._clear_image_over = false;
            this.zBTN34._clear_image_up = false;
            this.zBTN34._clear_image_v00 = false;
            this.zBTN34._clear_image_v01 = false;
            this.zBTN34._clear_image_v02 = false;
            this.zBTN34._clear_image_v03 = false;
            this.zBTN34._clear_image_v04 = false;
            this.zBTN34._enable = true;
            this.zBTN34._font_offset = new Point(0, 0);
            this.zBTN34._image_down = null;
            this.zBTN34._image_num = 0;
            this.zBTN34._image_over = null;
            this.zBTN34._image_up = null;
            this.zBTN34._image_v00 = null;
            this.zBTN34._image_v01 = null;
            this.zBTN34._image_v02 = null;
            this.zBTN34._image_v03 = null;
            this.zBTN34._image_v04 = null;
            this.zBTN34._mode = zBTN._Mode.Label;
            this.zBTN34._text_auto = true;
            this.zBTN34.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN34.Enabled = false;
            this.zBTN34.FlatAppearance.BorderSize = 0;
            this.zBTN34.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN34.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN34.FlatStyle = FlatStyle.Flat;
            this.zBTN34.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN34.Location = new Point(10, 115);
            this.zBTN34.Margin = new Padding(2);
            this.zBTN34.Name = "zBTN34";
            this.zBTN34.Size = new Size(120, 26);
            this.zBTN34.T = "담당자";
            this.zBTN34.TabIndex = 12;
            this.zBTN34.Text = "담당자";
            this.zBTN34.UseVisualStyleBackColor = false;
            // 
            // ztb_customers_tel
            // 
            this.ztb_customers_tel._Error = false;
            this.ztb_customers_tel._ErrorColor = Color.LightPink;
            this.ztb_customers_tel._FocusColor = Color.LightGray;
            this.ztb_customers_tel._HintColor = Color.DimGray;
            this.ztb_customers_tel._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_tel._HintText = "";
            this.ztb_customers_tel._LostColor = Color.LightGray;
            this.ztb_customers_tel._NumDot = 0;
            this.ztb_customers_tel._NumDotAll = false;
            this.ztb_customers_tel._NumMode = false;
            this.ztb_customers_tel._NumThousands = false;
            this.ztb_customers_tel._NumZero = false;
            this.ztb_customers_tel._Password = false;
            this.ztb_customers_tel._TextColor = SystemColors.WindowText;
            this.ztb_customers_tel._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_tel.BackColor = Color.LightGray;
            this.ztb_customers_tel.Enabled = false;
            this.ztb_customers_tel.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_tel.ForeColor = Color.DimGray;
            this.ztb_customers_tel.Location = new Point(425, 85);
            this.ztb_customers_tel.Margin = new Padding(2);
            this.ztb_customers_tel.MaxLength = 100;
            this.ztb_customers_tel.Name = "ztb_customers_tel";
            this.ztb_customers_tel.ReadOnly = true;
            this.ztb_customers_tel.Size = new Size(160, 26);
            this.ztb_customers_tel.T = "";
            this.ztb_customers_tel.TabIndex = 11;
            this.ztb_customers_tel.Tdb = "";
            // 
            // ztb_customers_resident
            // 
            this.ztb_customers_resident._Error = false;
            this.ztb_customers_resident._ErrorColor = Color.LightPink;
            this.ztb_customers_resident._FocusColor = Color.LightGray;
            this.ztb_customers_resident._HintColor = Color.DimGray;
            this.ztb_customers_resident._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_resident._HintText = "";
            this.ztb_customers_resident._LostColor = Color.LightGray;
            this.ztb_customers_resident._NumDot = 0;
            this.ztb_customers_resident._NumDotAll = false;
            this.ztb_customers_resident._NumMode = false;
            this.ztb_customers_resident._NumThousands = false;
            this.ztb_customers_resident._NumZero = false;
            this.ztb_customers_resident._Password = false;
            this.ztb_customers_resident._TextColor = SystemColors.WindowText;
            this.ztb_customers_resident._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_resident.BackColor = Color.LightGray;
            this.ztb_customers_resident.Enabled = false;
            this.ztb_customers_resident.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_resident.ForeColor = Color.DimGray;
            this.ztb_customers_resident.Location = new Point(134, 85);
            this.ztb_customers_resident.Margin = new Padding(2);
            this.ztb_customers_resident.MaxLength = 100;
            this.ztb_customers_resident.Name = "ztb_customers_resident";
            this.ztb_customers_resident.ReadOnly = true;
            this.ztb_customers_resident.Size = new Size(160, 26);
            this.ztb_customers_resident.T = "";
            this.ztb_customers_resident.TabIndex = 9;
            this.ztb_customers_resident.Tdb = "";
            // 
            // ztb_person_tel
            // 
            this.ztb_person_tel._Error = false;
            this.ztb_person_tel._ErrorColor = Color.LightPink;
            this.ztb_person_tel._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_person_tel._HintColor = Color.DimGray;
            this.ztb_person_tel._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_person_tel._HintText = "";
            this.ztb_person_tel._LostColor = Color.White;
            this.ztb_person_tel._NumDot = 0;
            this.ztb_person_tel._NumDotAll = false;
            this.ztb_person_tel._NumMode = false;
            this.ztb_person_tel._NumThousands = false;
            this.ztb_person_tel._NumZero = false;
            this.ztb_person_tel._Password = false;
            this.ztb_person_tel._TextColor = SystemColors.WindowText;
            this.ztb_person_tel._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_person_tel.BackColor = Color.White;
            this.ztb_person_tel.Enabled = false;
            this.ztb_person_tel.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_person_tel.ForeColor = Color.DimGray;
            this.ztb_person_tel.Location = new Point(425, 115);
            this.ztb_person_tel.Margin = new Padding(2);
            this.ztb_person_tel.MaxLength = 100;
            this.ztb_person_tel.Name = "ztb_person_tel";
            this.ztb_person_tel.Size = new Size(160, 26);
            this.ztb_person_tel.T = "";
            this.ztb_person_tel.TabIndex = 15;
            this.ztb_person_tel.Tdb = "";
            // 
            // ztb_person_name
            // 
            this.ztb_person_name._Error = false;
            this.ztb_person_name._ErrorColor = Color.LightPink;
            this.ztb_person_name._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_person_name._HintColor = Color.DimGray;
            this.ztb_person_name._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_person_name._HintText = "";
            this.ztb_person_name._LostColor = Color.White;
            this.ztb_person_name._NumDot = 0;
            this.ztb_person_name._NumDotAll = false;
            this.ztb_person_name._NumMode = false;
            this.ztb_person_name._NumThousands = false;
            this.ztb_person_name._NumZero = false;
            this.ztb_person_name._Password = false;
            this.ztb_person_name._TextColor = SystemColors.WindowText;
            this.ztb_person_name._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_person_name.BackColor = Color.White;
            this.ztb_person_name.Enabled = false;
            this.ztb_person_name.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_person_name.ForeColor = Color.DimGray;
            this.ztb_person_name.Location = new Point(134, 115);
            this.ztb_person_name.Margin = new Padding(2);
            this.ztb_person_name.MaxLength = 100;
            this.ztb_person_name.Name = "ztb_person_name";
            this.ztb_person_name.Size = new Size(160, 26);
            this.ztb_person_name.T = "";
            this.ztb_person_name.TabIndex = 13;
            this.ztb_person_name.Tdb = "";
            // 
            // zBTN35
            // 
            this.zBTN35._checked = false;
            this.zBTN35._clear_image_down = false;
            this.zBTN35._clear_image_over = false;
            this.zBTN35._clear_image_up = false;
            this.zBTN35._clear_image_v00 = false;
            this.zBTN35._clear_image_v01 = false;
            this.zBTN35._clear_image_v02 = false;
            this.zBTN35._clear_image_v03 = false;
            this.zBTN35._clear_image_v04 = false;
            this.zBTN35._enable = true;
            this.zBTN35._font_offset = new Point(0, 0);
            this.zBTN35._image_down = null;
            this.zBTN35._image_num = 0;
            this.zBTN35._image_over = null;
            this.zBTN35._image_up = null;
            this.zBTN35._image_v00 = null;
            this.zBTN35._image_v01 = null;
            this.zBTN35._image_v02 = null;
            this.zBTN35._image_v03 = null;
            this.zBTN35._image_v04 = null;
            this.zBTN35._mode = zBTN._Mode.Label;
            this.zBTN35._text_auto = true;
            this.zBTN35.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN35.Enabled = false;
            this.zBTN35.FlatAppearance.BorderSize = 0;
            this.zBTN35.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN35.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN35.FlatStyle = FlatStyle.Flat;
            this.zBTN35.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN35.Location = new Point(10, 25);
            this.zBTN35.Margin = new Padding(2);
            this.zBTN35.Name = "zBTN35";
            this.zBTN35.Size = new Size(120, 26);
            this.zBTN35.T = "상호명";
            this.zBTN35.TabIndex = 0;
            this.zBTN35.Text = "상호명";
            this.zBTN35.UseVisualStyleBackColor = false;
            // 
            // ztb_customers_registration
            // 
            this.ztb_customers_registration._Error = false;
            this.ztb_customers_registration._ErrorColor = Color.LightPink;
            this.ztb_customers_registration._FocusColor = Color.LightGray;
            this.ztb_customers_registration._HintColor = Color.DimGray;
            this.ztb_customers_registration._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_registration._HintText = "";
            this.ztb_customers_registration._LostColor = Color.LightGray;
            this.ztb_customers_registration._NumDot = 0;
            this.ztb_customers_registration._NumDotAll = false;
            this.ztb_customers_registration._NumMode = false;
            this.ztb_customers_registration._NumThousands = false;
            this.ztb_customers_registration._NumZero = false;
            this.ztb_customers_registration._Password = false;
            this.ztb_customers_registration._TextColor = SystemColors.WindowText;
            this.ztb_customers_registration._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_registration.BackColor = Color.LightGray;
            this.ztb_customers_registration.Enabled = false;
            this.ztb_customers_registration.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_customers_registration.ForeColor = Color.DimGray;
            this.ztb_customers_registration.Location = new Point(134, 55);
            this.ztb_customers_registration.Margin = new Padding(2);
            this.ztb_customers_registration.MaxLength = 100;
            this.ztb_customers_registration.Name = "ztb_customers_registration";
            this.ztb_customers_registration.ReadOnly = true;
            this.ztb_customers_registration.Size = new Size(160, 26);
            this.ztb_customers_registration.T = "";
            this.ztb_customers_registration.TabIndex = 5;
            this.ztb_customers_registration.Tdb = "";
            // 
            // ztb_customers
            // 
            this.ztb_customers._Error = false;
            this.ztb_customers._ErrorColor = Color.LightPink;
            this.ztb_customers._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_customers._HintColor = Color.DimGray;
            this.ztb_customers._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers._HintText = "";
            this.ztb_customers._LostColor = Color.White;
            this.ztb_customers._NumDot = 0;
            this.ztb_customers._NumDotAll = false;
            this.ztb_customers._NumMode = false;
            this.ztb_customers._NumThousands = false;
            this.ztb_customers._NumZero = false;
            this.ztb_customers._Password = false;
            this.ztb_customers._TextColor = SystemColors.WindowText;
            this.ztb_customers._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_customers.BackColor = Color.White;
            this.ztb_customers.Enabled = false;
            this.ztb_customers.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_customers.ForeColor = Color.DimGray;
            this.ztb_customers.Location = new Point(134, 25);
            this.ztb_customers.Margin = new Padding(2);
            this.ztb_customers.MaxLength = 100;
            this.ztb_customers.Name = "ztb_customers";
            this.ztb_customers.Size = new Size(200, 26);
            this.ztb_customers.T = "";
            this.ztb_customers.TabIndex = 1;
            this.ztb_customers.Tdb = "";
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupBox5.Controls.Add(this.dtp_output);
            this.groupBox5.Controls.Add(this.dtp_repair);
            this.groupBox5.Controls.Add(this.dtp_date);
            this.groupBox5.Controls.Add(this.zBTN36);
            this.groupBox5.Controls.Add(this.zBTN37);
            this.groupBox5.Controls.Add(this.zBTN38);
            this.groupBox5.Controls.Add(this.ztb_pkey);
            this.groupBox5.Controls.Add(this.zBTN39);
            this.groupBox5.Controls.Add(this.ztb_user_tel);
            this.groupBox5.Controls.Add(this.zBTN40);
            this.groupBox5.Controls.Add(this.ztb_user_name);
            this.groupBox5.Controls.Add(this.zBTN41);
            this.groupBox5.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.groupBox5.ForeColor = Color.MidnightBlue;
            this.groupBox5.Location = new Point(1004, 5);
            this.groupBox5.Margin = new Padding(3, 1, 3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new Padding(0);
            this.groupBox5.Size = new Size(304, 211);
            this.groupBox5.TabIndex = 35;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "접수정보";
            // 
            // dtp_output
            // 
            this.dtp_output.CalendarFont = new Font("맑은 고딕", 10.5F);
            this.dtp_output.CustomFormat = " ";
            this.dtp_output.Font = new Font("맑은 고딕", 10.5F);
            this.dtp_output.Format = DateTimePickerFormat.Custom;
            this.dtp_output.Location = new Point(134, 175);
            this.dtp_output.Margin = new Padding(2);
            this.dtp_output.Name = "dtp_output";
            this.dtp_output.Size = new Size(160, 26);
            this.dtp_output.TabIndex = 11;
            // 
            // dtp_repair
            // 
            this.dtp_repair.CalendarFont = new Font("맑은 고딕", 10.5F);
            this.dtp_repair.CustomFormat = " ";
            this.dtp_repair.Font = new Font("맑은 고딕", 10.5F);
            this.dtp_repair.Format = DateTimePickerFormat.Custom;
            this.dtp_repair.Location = new Point(134, 145);
            this.dtp_repair.Margin = new Padding(2);
            this.dtp_repair.Name = "dtp_repair";
            this.dtp_repair.Size = new Size(160, 26);
            this.dtp_repair.TabIndex = 9;
            // 
            // dtp_date
            // 
            this.dtp_date.CalendarFont = new Font("맑은 고딕", 10.5F);
            this.dtp_date.CustomFormat = " ";
            this.dtp_date.Font = new Font("맑은 고딕", 10.5F);
            this.dtp_date.Format = DateTimePickerFormat.Custom;
            this.dtp_date.Location = new Point(134, 55);
            this.dtp_date.Margin = new Padding(2);
            this.dtp_date.Name = "dtp_date";
            this.dtp_date.Size = new Size(160, 26);
            this.dtp_date.TabIndex = 3;
            // 
            // zBTN36
            // 
            this.zBTN36._checked = false;
            this.zBTN36._clear_image_down = false;
            this.zBTN36._clear_image_over = false;
            this.zBTN36._clear_image_up = false;
            this.zBTN36._clear_image_v00 = false;
            this.zBTN36._clear_image_v01 = false;
            this.zBTN36._clear_image_v02 = false;
            this.zBTN36._clear_image_v03 = false;
            this.zBTN36._clear_image_v04 = false;
            this.zBTN36._enable = true;
            this.zBTN36._font_offset = new Point(0, 0);
            this.zBTN36._image_down = null;
            this.zBTN36._image_num = 0;
            this.zBTN36._image_over = null;
            this.zBTN36._image_up = null;
            this.zBTN36._image_v00 = null;
            this.zBTN36._image_v01 = null;
            this.zBTN36._image_v02 = null;
            this.zBTN36._image_v03 = null;
            this.zBTN36._image_v04 = null;
            this.zBTN36._mode = zBTN._Mode.Label;
            this.zBTN36._text_auto = true;
            this.zBTN36.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN36.Enabled = false;
            this.zBTN36.FlatAppearance.BorderSize = 0;
            this.zBTN36.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN36.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN36.FlatStyle = FlatStyle.Flat;
            this.zBTN36.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN36.ForeColor = Color.MidnightBlue;
            this.zBTN36.Location = new Point(10, 175);
            this.zBTN36.Margin = new Padding(2);
            this.zBTN36.Name = "zBTN36";
            this.zBTN36.Size = new Size(120, 26);
            this.zBTN36.T = "출고완료일";
            this.zBTN36.TabIndex = 10;
            this.zBTN36.Text = "출고완료일";
            this.zBTN36.UseVisualStyleBackColor = false;
            // 
            // zBTN37
            // 
            this.zBTN37._checked = false;
            this.zBTN37._clear_image_down = false;
            this.zBTN37._clear_image_over = false;
            this.zBTN37._clear_image_up = false;
            this.zBTN37._clear_image_v00 = false;
            this.zBTN37._clear_image_v01 = false;
            this.zBTN37._clear_image_v02 = false;
            this.zBTN37._clear_image_v03 = false;
            this.zBTN37._clear_image_v04 = false;
            this.zBTN37._enable = true;
            this.zBTN37._font_offset = new Point(0, 0);
            this.zBTN37._image_down = null;
            this.zBTN37._image_num = 0;
            this.zBTN37._image_over = null;
            this.zBTN37._image_up = null;
            this.zBTN37._image_v00 = null;
            this.zBTN37._image_v01 = null;
            this.zBTN37._image_v02 = null;
            this.zBTN37._image_v03 = null;
            this.zBTN37._image_v04 = null;
            this.zBTN37._mode = zBTN._Mode.Label;
            this.zBTN37._text_auto = true;
            this.zBTN37.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN37.Enabled = false;
            this.zBTN37.FlatAppearance.BorderSize = 0;
            this.zBTN37.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN37.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN37.FlatStyle = FlatStyle.Flat;
            this.zBTN37.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN37.ForeColor = Color.MidnightBlue;
            this.zBTN37.Location = new Point(10, 145);
            this.zBTN37.Margin = new Padding(2);
            this.zBTN37.Name = "zBTN37";
            this.zBTN37.Size = new Size(120, 26);
            this.zBTN37.T = "수리완료일";
            this.zBTN37.TabIndex = 8;
            this.zBTN37.Text = "수리완료일";
            this.zBTN37.UseVisualStyleBackColor = false;
            // 
            // zBTN38
            // 
            this.zBTN38._checked = false;
            this.zBTN38._clear_image_down = false;
            this.zBTN38._clear_image_over = false;
            this.zBTN38._clear_image_up = false;
            this.zBTN38._clear_image_v00 = false;
            this.zBTN38._clear_image_v01 = false;
            this.zBTN38._clear_image_v02 = false;
            this.zBTN38._clear_image_v03 = false;
            this.zBTN38._clear_image_v04 = false;
            this.zBTN38._enable = true;
            this.zBTN38._font_offset = new Point(0, 0);
            this.zBTN38._image_down = null;
            this.zBTN38._image_num = 0;
            this.zBTN38._image_over = null;
            this.zBTN38._image_up = null;
            this.zBTN38._image_v00 = null;
            this.zBTN38._image_v01 = null;
            this.zBTN38._image_v02 = null;
            this.zBTN38._image_v03 = null;
            this.zBTN38._image_v04 = null;
            this.zBTN38._mode = zBTN._Mode.Label;
            this.zBTN38._text_auto = true;
            this.zBTN38.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN38.Enabled = false;
            this.zBTN38.FlatAppearance.BorderSize = 0;
            this.zBTN38.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN38.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN38.FlatStyle = FlatStyle.Flat;
            this.zBTN38.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN38.ForeColor = Color.MidnightBlue;
            this.zBTN38.Location = new Point(10, 25);
            this.zBTN38.Margin = new Padding(2);
            this.zBTN38.Name = "zBTN38";
            this.zBTN38.Size = new Size(120, 26);
            this.zBTN38.T = "거래번호";
            this.zBTN38.TabIndex = 0;
            this.zBTN38.Text = "거래번호";
            this.zBTN38.UseVisualStyleBackColor = false;
            // 
            // ztb_pkey
            // 
            this.ztb_pkey._Error = false;
            this.ztb_pkey._ErrorColor = Color.LightPink;
            this.ztb_pkey._FocusColor = Color.LightGray;
            this.ztb_pkey._HintColor = Color.Empty;
            this.ztb_pkey._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_pkey._HintText = "";
            this.ztb_pkey._LostColor = Color.LightGray;
            this.ztb_pkey._NumDot = 0;
            this.ztb_pkey._NumDotAll = false;
            this.ztb_pkey._NumMode = false;
            this.ztb_pkey._NumThousands = false;
            this.ztb_pkey._NumZero = false;
            this.ztb_pkey._Password = false;
            this.ztb_pkey._TextColor = Color.Blue;
            this.ztb_pkey._TextFont = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.ztb_pkey.BackColor = Color.LightGray;
            this.ztb_pkey.Enabled = false;
            this.ztb_pkey.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_pkey.Location = new Point(134, 25);
            this.ztb_pkey.Margin = new Padding(2);
            this.ztb_pkey.MaxLength = 100;
            this.ztb_pkey.Name = "ztb_pkey";
            this.ztb_pkey.ReadOnly = true;
            this.ztb_pkey.Size = new Size(160, 26);
            this.ztb_pkey.T = "";
            this.ztb_pkey.TabIndex = 1;
            this.ztb_pkey.Tdb = "";
            // 
            // zBTN39
            // 
            this.zBTN39._checked = false;
            this.zBTN39._clear_image_down = false;
            this.zBTN39._clear_image_over = false;
            this.zBTN39._clear_image_up = false;
            this.zBTN39._clear_image_v00 = false;
            this.zBTN39._clear_image_v01 = false;
            this.zBTN39._clear_image_v02 = false;
            this.zBTN39._clear_image_v03 = false;
            this.zBTN39._clear_image_v04 = false;
            this.zBTN39._enable = true;
            this.zBTN39._font_offset = new Point(0, 0);
            this.zBTN39._image_down = null;
            this.zBTN39._image_num = 0;
            this.zBTN39._image_over = null;
            this.zBTN39._image_up = null;
            this.zBTN39._image_v00 = null;
            this.zBTN39._image_v01 = null;
            this.zBTN39._image_v02 = null;
            this.zBTN39._image_v03 = null;
            this.zBTN39._image_v04 = null;
            this.zBTN39._mode = zBTN._Mode.Label;
            this.zBTN39._text_auto = true;
            this.zBTN39.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN39.Enabled = false;
            this.zBTN39.FlatAppearance.BorderSize = 0;
            this.zBTN39.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN39.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN39.FlatStyle = FlatStyle.Flat;
            this.zBTN39.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN39.ForeColor = Color.MidnightBlue;
            this.zBTN39.Location = new Point(10, 115);
            this.zBTN39.Margin = new Padding(2);
            this.zBTN39.Name = "zBTN39";
            this.zBTN39.Size = new Size(120, 26);
            this.zBTN39.T = "연락처";
            this.zBTN39.TabIndex = 6;
            this.zBTN39.Text = "연락처";
            this.zBTN39.UseVisualStyleBackColor = false;
            // 
            // ztb_user_tel
            // 
            this.ztb_user_tel._Error = false;
            this.ztb_user_tel._ErrorColor = Color.LightPink;
            this.ztb_user_tel._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_user_tel._HintColor = Color.DimGray;
            this.ztb_user_tel._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_user_tel._HintText = "";
            this.ztb_user_tel._LostColor = Color.White;
            this.ztb_user_tel._NumDot = 0;
            this.ztb_user_tel._NumDotAll = false;
            this.ztb_user_tel._NumMode = false;
            this.ztb_user_tel._NumThousands = false;
            this.ztb_user_tel._NumZero = false;
            this.ztb_user_tel._Password = false;
            this.ztb_user_tel._TextColor = SystemColors.WindowText;
            this.ztb_user_tel._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_user_tel.BackColor = Color.White;
            this.ztb_user_tel.Enabled = false;
            this.ztb_user_tel.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_user_tel.ForeColor = Color.DimGray;
            this.ztb_user_tel.Location = new Point(134, 115);
            this.ztb_user_tel.Margin = new Padding(2);
            this.ztb_user_tel.MaxLength = 100;
            this.ztb_user_tel.Name = "ztb_user_tel";
            this.ztb_user_tel.Size = new Size(160, 26);
            this.ztb_user_tel.T = "";
            this.ztb_user_tel.TabIndex = 7;
            this.ztb_user_tel.Tdb = "";
            // 
            // zBTN40
            // 
            this.zBTN40._checked = false;
            this.zBTN40._clear_image_down = false;
            this.zBTN40._clear_image_over = false;
            this.zBTN40._clear_image_up = false;
            this.zBTN40._clear_image_v00 = false;
            this.zBTN40._clear_image_v01 = false;
            this.zBTN40._clear_image_v02 = false;
            this.zBTN40._clear_image_v03 = false;
            this.zBTN40._clear_image_v04 = false;
            this.zBTN40._enable = true;
            this.zBTN40._font_offset = new Point(0, 0);
            this.zBTN40._image_down = null;
            this.zBTN40._image_num = 0;
            this.zBTN40._image_over = null;
            this.zBTN40._image_up = null;
            this.zBTN40._image_v00 = null;
            this.zBTN40._image_v01 = null;
            this.zBTN40._image_v02 = null;
            this.zBTN40._image_v03 = null;
            this.zBTN40._image_v04 = null;
            this.zBTN40._mode = zBTN._Mode.Label;
            this.zBTN40._text_auto = true;
            this.zBTN40.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN40.Enabled = false;
            this.zBTN40.FlatAppearance.BorderSize = 0;
            this.zBTN40.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN40.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN40.FlatStyle = FlatStyle.Flat;
            this.zBTN40.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN40.ForeColor = Color.MidnightBlue;
            this.zBTN40.Location = new Point(10, 85);
            this.zBTN40.Margin = new Padding(2);
            this.zBTN40.Name = "zBTN40";
            this.zBTN40.Size = new Size(120, 26);
            this.zBTN40.T = "담당자";
            this.zBTN40.TabIndex = 4;
            this.zBTN40.Text = "담당자";
            this.zBTN40.UseVisualStyleBackColor = false;
            // 
            // ztb_user_name
            // 
            this.ztb_user_name._Error = false;
            this.ztb_user_name._ErrorColor = Color.LightPink;
            this.ztb_user_name._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_user_name._HintColor = Color.DimGray;
            this.ztb_user_name._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_user_name._HintText = "";
            this.ztb_user_name._LostColor = Color.White;
            this.ztb_user_name._NumDot = 0;
            this.ztb_user_name._NumDotAll = false;
            this.ztb_user_name._NumMode = false;
            this.ztb_user_name._NumThousands = false;
            this.ztb_user_name._NumZero = false;
            this.ztb_user_name._Password = false;
            this.ztb_user_name._TextColor = SystemColors.WindowText;
            this.ztb_user_name._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_user_name.BackColor = Color.White;
            this.ztb_user_name.Enabled = false;
            this.ztb_user_name.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_user_name.ForeColor = Color.DimGray;
            this.ztb_user_name.Location = new Point(134, 85);
            this.ztb_user_name.Margin = new Padding(2);
            this.ztb_user_name.MaxLength = 100;
            this.ztb_user_name.Name = "ztb_user_name";
            this.ztb_user_name.Size = new Size(160, 26);
            this.ztb_user_name.T = "";
            this.ztb_user_name.TabIndex = 5;
            this.ztb_user_name.Tdb = "";
            // 
            // zBTN41
            // 
            this.zBTN41._checked = false;
            this.zBTN41._clear_image_down = false;
            this.zBTN41._clear_image_over = false;
            this.zBTN41._clear_image_up = false;
            this.zBTN41._clear_image_v00 = false;
            this.zBTN41._clear_image_v01 = false;
            this.zBTN41._clear_image_v02 = false;
            this.zBTN41._clear_image_v03 = false;
            this.zBTN41._clear_image_v04 = false;
            this.zBTN41._enable = true;
            this.zBTN41._font_offset = new Point(0, 0);
            this.zBTN41._image_down = null;
            this.zBTN41._image_num = 0;
            this.zBTN41._image_over = null;
            this.zBTN41._image_up = null;
            this.zBTN41._image_v00 = null;
            this.zBTN41._image_v01 = null;
            this.zBTN41._image_v02 = null;
            this.zBTN41._image_v03 = null;
            this.zBTN41._image_v04 = null;
            this.zBTN41._mode = zBTN._Mode.Label;
            this.zBTN41._text_auto = true;
            this.zBTN41.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN41.Enabled = false;
            this.zBTN41.FlatAppearance.BorderSize = 0;
            this.zBTN41.FlatAppearance.MouseDownBackColor = Color.Red;
            this.zBTN41.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN41.FlatStyle = FlatStyle.Flat;
            this.zBTN41.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN41.ForeColor = Color.MidnightBlue;
            this.zBTN41.Location = new Point(10, 55);
            this.zBTN41.Margin = new Padding(2);
            this.zBTN41.Name = "zBTN41";
            this.zBTN41.Size = new Size(120, 26);
            this.zBTN41.T = "접수일자";
            this.zBTN41.TabIndex = 2;
            this.zBTN41.Text = "접수일자";
            this.zBTN41.UseVisualStyleBackColor = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.groupBox6.Controls.Add(this.zBTN5);
            this.groupBox6.Controls.Add(this.zBTN2);
            this.groupBox6.Controls.Add(this.zBTN6);
            this.groupBox6.Controls.Add(this.ztb_repair_search);
            this.groupBox6.Controls.Add(this.lb_all_price);
            this.groupBox6.Controls.Add(this.zBTN26);
            this.groupBox6.Controls.Add(this.chk_warehousing);
            this.groupBox6.Controls.Add(this.chk_vat);
            this.groupBox6.Controls.Add(this.fdl1);
            this.groupBox6.Controls.Add(this.ztb_repair_txt);
            this.groupBox6.Controls.Add(this.bt_dn);
            this.groupBox6.Controls.Add(this.ztb_repair_name);
            this.groupBox6.Controls.Add(this.bt_del);
            this.groupBox6.Controls.Add(this.bt_up);
            this.groupBox6.Font = new Font("맑은 고딕", 10.5F, FontStyle.Bold);
            this.groupBox6.ForeColor = Color.MidnightBlue;
            this.groupBox6.Location = new Point(1004, 362);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new Padding(5, 0, 5, 7);
            this.groupBox6.Size = new Size(904, 347);
            this.groupBox6.TabIndex = 36;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "수리내역";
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
            this.zBTN5._font_offset = new Point(0, 0);
            this.zBTN5._image_down = null;
            this.zBTN5._image_num = 0;
            this.zBTN5._image_over = null;
            this.zBTN5._image_up = null;
            this.zBTN5._image_v00 = null;
            this.zBTN5._image_v01 = null;
            this.zBTN5._image_v02 = null;
            this.zBTN5._image_v03 = null;
            this.zBTN5._image_v04 = null;
            this.zBTN5._mode = zBTN._Mode.Label;
            this.zBTN5._text_auto = true;
            this.zBTN5.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN5.Enabled = false;
            this.zBTN5.FlatAppearance.BorderSize = 0;
            this.zBTN5.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN5.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN5.FlatStyle = FlatStyle.Flat;
            this.zBTN5.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN5.ForeColor = Color.MidnightBlue;
            this.zBTN5.Location = new Point(11, 147);
            this.zBTN5.Margin = new Padding(2);
            this.zBTN5.Name = "zBTN5";
            this.zBTN5.Size = new Size(120, 26);
            this.zBTN5.T = "부품내역 검색";
            this.zBTN5.TabIndex = 0;
            this.zBTN5.Text = "부품내역 검색";
            this.zBTN5.UseVisualStyleBackColor = false;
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
            this.zBTN2._font_offset = new Point(0, 0);
            this.zBTN2._image_down = null;
            this.zBTN2._image_num = 0;
            this.zBTN2._image_over = null;
            this.zBTN2._image_up = null;
            this.zBTN2._image_v00 = null;
            this.zBTN2._image_v01 = null;
            this.zBTN2._image_v02 = null;
            this.zBTN2._image_v03 = null;
            this.zBTN2._image_v04 = null;
            this.zBTN2._mode = zBTN._Mode.Label;
            this.zBTN2._text_auto = true;
            this.zBTN2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.zBTN2.BackColor = Color.FromArgb(179, 215, 243);
            this.zBTN2.Enabled = false;
            this.zBTN2.FlatAppearance.BorderSize = 0;
            this.zBTN2.FlatAppearance.MouseDownBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN2.FlatAppearance.MouseOverBackColor = Color.FromArgb(179, 215, 243);
            this.zBTN2.FlatStyle = FlatStyle.Flat;
            this.zBTN2.Font = new Font("맑은 고딕", 10.5F);
            this.zBTN2.ForeColor = Color.MidnightBlue;
            this.zBTN2.Location = new Point(10, 177);
            this.zBTN2.Margin = new Padding(2);
            this.zBTN2.Name = "zBTN2";
            this.zBTN2.Size = new Size(120, 162);
            this.zBTN2.T = "부품내역";
            this.zBTN2.TabIndex = 0;
            this.zBTN2.Text = "부품내역";
            this.zBTN2.UseVisualStyleBackColor = false;
            // 
            // ztb_repair_search
            // 
            this.ztb_repair_search._Error = false;
            this.ztb_repair_search._ErrorColor = Color.LightPink;
            this.ztb_repair_search._FocusColor = Color.FromArgb(229, 243, 254);
            this.ztb_repair_search._HintColor = Color.DimGray;
            this.ztb_repair_search._HintFont = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_search._HintText = "";
            this.ztb_repair_search._LostColor = Color.White;
            this.ztb_repair_search._NumDot = 0;
            this.ztb_repair_search._NumDotAll = false;
            this.ztb_repair_search._NumMode = false;
            this.ztb_repair_search._NumThousands = false;
            this.ztb_repair_search._NumZero = false;
            this.ztb_repair_search._Password = false;
            this.ztb_repair_search._TextColor = SystemColors.WindowText;
            this.ztb_repair_search._TextFont = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_search.BackColor = Color.White;
            this.ztb_repair_search.Font = new Font("맑은 고딕", 10.5F);
            this.ztb_repair_search.ForeColor = Color.DimGray;
            this.ztb_repair_search.Location = new Point(135, 147);
            this.ztb_repair_search.Margin = new Padding(2);
            this.ztb_repair_search.MaxLength = 100;
            this.ztb_repair_search.Name = "ztb_repair_search";
            this.ztb_repair_search.Size = new Size(360, 26);
            this.ztb_repair_search.T = "";
            this.ztb_repair_search.TabIndex = 1;
            this.ztb_repair_search.Tdb = "";
            this.ztb_repair_search.TextChanged += new System.EventHandler(this.ztb_search_TextChanged);
            // 
            // lb_all_price
            // 
            this.lb_all_price.BackColor = Color.FromArgb(179, 215, 243);
            this.lb_all_price.Font = new Font("맑은 고딕", 10.5F);
            this.lb_all_price.ImageAlign = ContentAlignment.MiddleRight;
            this.lb_all_price.Location = new Point(736, 147);
            this.lb_all_price.Name = "lb_all_price";
            this.lb_all_price.Padding = new Padding(0, 0, 10, 0);
            this.lb_all_price.Size = new Size(160, 26);
            this.lb_all_price.TabIndex = 2;
            this.lb_all_price.Text = "총계: 0원";
            this.lb_all_price.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chk_warehousing
            // 
            this.chk_warehousing.AutoSize = true;
            this.chk_warehousing.Checked = true;
            this.chk_warehousing.CheckState = CheckState.Checked;
            this.chk_warehousing.Font = new Font("맑은 고딕", 10.5F);
            this.chk_warehousing.ImageAlign = ContentAlignment.MiddleRight;
            this.chk_warehousing.Location = new Point(642, 313);
            this.chk_warehousing.Margin = new Padding(2);
            this.chk_warehousing.Name = "chk_warehousing";
            this.chk_warehousing.Size = new Size(84, 23);
            this.chk_warehousing.TabIndex = 1;
            this.chk_warehousing.Text = "재고반영";
            this.chk_warehousing.UseVisualStyleBackColor = true;
            // 
            // chk_vat
            // 
            this.chk_vat.AutoSize = true;
            this.chk_vat.Font = new Font("맑은 고딕", 10.5F);
            this.chk_vat.ImageAlign = ContentAlignment.MiddleRight;
            this.chk_vat.Location = new Point(645, 149);
            this.chk_vat.Margin = new Padding(2);
            this.chk_vat.Name = "chk_vat";
            this.chk_vat.Size = new Size(86, 23);
            this.chk_vat.TabIndex = 1;
            this.chk_vat.Text = "VAT 포함";
            this.chk_vat.UseVisualStyleBackColor = true;
            this.chk_vat.Visible = false;
            // 
            // fdl1
            // 
            this.fdl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fdl1.CellEditUseWholeCell = false;
            this.fdl1.DataSource = null;
            this.fdl1.Font = new Font("맑은 고딕", 11F);
            this.fdl1.HideSelection = false;
            this.fdl1.Location = new Point(134, 177);
            this.fdl1.Margin = new Padding(1);
            this.fdl1.Name = "fdl1";
            this.fdl1.ShowGroups = false;
            this.fdl1.Size = new Size(761, 131);
            this.fdl1.TabIndex = 3;
            this.fdl1.UseCompatibleStateImageBehavior = false;
            this.fdl1.View = View.Details;
            this.fdl1.VirtualMode = true;
            this.fdl1.Visible = false;
            // 
            // frm_as
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1920, 960);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.gbox);
            this.Controls.Add(this.bt_new);
            this.Controls.Add(this.bt_modify);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_ok);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new Point(1004, 5);
            this.Name = "frm_as";
            this.Text = "frm_items";
            this.Shown += new System.EventHandler(this.frm_Shown);
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
