namespace Lib
{
    partial class zSERIAL
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_header = new System.Windows.Forms.Label();
            this.bt_debug = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_data = new System.Windows.Forms.RichTextBox();
            this.btn_send4 = new System.Windows.Forms.Button();
            this.btn_send3 = new System.Windows.Forms.Button();
            this.btn_send2 = new System.Windows.Forms.Button();
            this.btn_send1 = new System.Windows.Forms.Button();
            this.cb_send4 = new System.Windows.Forms.CheckBox();
            this.cb_send3 = new System.Windows.Forms.CheckBox();
            this.cb_send2 = new System.Windows.Forms.CheckBox();
            this.cb_send1 = new System.Windows.Forms.CheckBox();
            this.tb_send4 = new System.Windows.Forms.TextBox();
            this.tb_send3 = new System.Windows.Forms.TextBox();
            this.tb_send2 = new System.Windows.Forms.TextBox();
            this.tb_send1 = new System.Windows.Forms.TextBox();
            this.pic_rx = new System.Windows.Forms.PictureBox();
            this.pic_tx = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_tx_view = new System.Windows.Forms.CheckBox();
            this.cb_time = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.chk_auto_send = new System.Windows.Forms.CheckBox();
            this.tb_serial_auto_speed = new System.Windows.Forms.TextBox();
            this.cb_serial_check = new System.Windows.Forms.ComboBox();
            this.cb_serial_rx_mode = new System.Windows.Forms.ComboBox();
            this.cb_serial_tx_mode = new System.Windows.Forms.ComboBox();
            this.cb_serial_name = new System.Windows.Forms.ComboBox();
            this.cb_serial_baudrate = new System.Windows.Forms.ComboBox();
            this.bt_serial_open_close = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_rx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tx)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_header
            // 
            this.lb_header.BackColor = System.Drawing.SystemColors.Control;
            this.lb_header.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_header.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lb_header.ForeColor = System.Drawing.Color.Black;
            this.lb_header.Location = new System.Drawing.Point(6, 5);
            this.lb_header.Name = "lb_header";
            this.lb_header.Size = new System.Drawing.Size(415, 31);
            this.lb_header.TabIndex = 32;
            this.lb_header.Text = "Serial";
            this.lb_header.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_debug
            // 
            this.bt_debug.BackColor = System.Drawing.Color.Green;
            this.bt_debug.ForeColor = System.Drawing.Color.White;
            this.bt_debug.Location = new System.Drawing.Point(427, 5);
            this.bt_debug.Name = "bt_debug";
            this.bt_debug.Size = new System.Drawing.Size(155, 31);
            this.bt_debug.TabIndex = 31;
            this.bt_debug.Text = "정상모드";
            this.bt_debug.UseVisualStyleBackColor = false;
            this.bt_debug.Click += new System.EventHandler(this.bt_debug_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tb_data);
            this.groupBox1.Controls.Add(this.btn_send4);
            this.groupBox1.Controls.Add(this.btn_send3);
            this.groupBox1.Controls.Add(this.btn_send2);
            this.groupBox1.Controls.Add(this.btn_send1);
            this.groupBox1.Controls.Add(this.cb_send4);
            this.groupBox1.Controls.Add(this.cb_send3);
            this.groupBox1.Controls.Add(this.cb_send2);
            this.groupBox1.Controls.Add(this.cb_send1);
            this.groupBox1.Controls.Add(this.tb_send4);
            this.groupBox1.Controls.Add(this.tb_send3);
            this.groupBox1.Controls.Add(this.tb_send2);
            this.groupBox1.Controls.Add(this.tb_send1);
            this.groupBox1.Controls.Add(this.pic_rx);
            this.groupBox1.Controls.Add(this.pic_tx);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cb_tx_view);
            this.groupBox1.Controls.Add(this.cb_time);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.groupBox1.Location = new System.Drawing.Point(4, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(577, 312);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            // 
            // tb_data
            // 
            this.tb_data.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_data.BackColor = System.Drawing.Color.Black;
            this.tb_data.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_data.ForeColor = System.Drawing.Color.Yellow;
            this.tb_data.Location = new System.Drawing.Point(4, 28);
            this.tb_data.Margin = new System.Windows.Forms.Padding(1);
            this.tb_data.Name = "tb_data";
            this.tb_data.Size = new System.Drawing.Size(568, 194);
            this.tb_data.TabIndex = 5;
            this.tb_data.Text = "";
            this.tb_data.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_rx_KeyDown);
            // 
            // btn_send4
            // 
            this.btn_send4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_send4.BackColor = System.Drawing.Color.Red;
            this.btn_send4.Font = new System.Drawing.Font("굴림", 8F);
            this.btn_send4.ForeColor = System.Drawing.Color.White;
            this.btn_send4.Location = new System.Drawing.Point(535, 288);
            this.btn_send4.Name = "btn_send4";
            this.btn_send4.Size = new System.Drawing.Size(38, 22);
            this.btn_send4.TabIndex = 17;
            this.btn_send4.Text = ">>";
            this.btn_send4.UseVisualStyleBackColor = false;
            this.btn_send4.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // btn_send3
            // 
            this.btn_send3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_send3.BackColor = System.Drawing.Color.Red;
            this.btn_send3.Font = new System.Drawing.Font("굴림", 8F);
            this.btn_send3.ForeColor = System.Drawing.Color.White;
            this.btn_send3.Location = new System.Drawing.Point(535, 267);
            this.btn_send3.Name = "btn_send3";
            this.btn_send3.Size = new System.Drawing.Size(38, 22);
            this.btn_send3.TabIndex = 14;
            this.btn_send3.Text = ">>";
            this.btn_send3.UseVisualStyleBackColor = false;
            this.btn_send3.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // btn_send2
            // 
            this.btn_send2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_send2.BackColor = System.Drawing.Color.Red;
            this.btn_send2.Font = new System.Drawing.Font("굴림", 8F);
            this.btn_send2.ForeColor = System.Drawing.Color.White;
            this.btn_send2.Location = new System.Drawing.Point(535, 246);
            this.btn_send2.Name = "btn_send2";
            this.btn_send2.Size = new System.Drawing.Size(38, 22);
            this.btn_send2.TabIndex = 11;
            this.btn_send2.Text = ">>";
            this.btn_send2.UseVisualStyleBackColor = false;
            this.btn_send2.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // btn_send1
            // 
            this.btn_send1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_send1.BackColor = System.Drawing.Color.Red;
            this.btn_send1.Font = new System.Drawing.Font("굴림", 8F);
            this.btn_send1.ForeColor = System.Drawing.Color.White;
            this.btn_send1.Location = new System.Drawing.Point(535, 225);
            this.btn_send1.Name = "btn_send1";
            this.btn_send1.Size = new System.Drawing.Size(38, 22);
            this.btn_send1.TabIndex = 8;
            this.btn_send1.Text = ">>";
            this.btn_send1.UseVisualStyleBackColor = false;
            this.btn_send1.Click += new System.EventHandler(this.btn_send_Click);
            // 
            // cb_send4
            // 
            this.cb_send4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_send4.AutoSize = true;
            this.cb_send4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_send4.Location = new System.Drawing.Point(5, 292);
            this.cb_send4.Margin = new System.Windows.Forms.Padding(0);
            this.cb_send4.Name = "cb_send4";
            this.cb_send4.Size = new System.Drawing.Size(53, 15);
            this.cb_send4.TabIndex = 15;
            this.cb_send4.Text = "F4,F8";
            this.cb_send4.UseVisualStyleBackColor = true;
            // 
            // cb_send3
            // 
            this.cb_send3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_send3.AutoSize = true;
            this.cb_send3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_send3.Location = new System.Drawing.Point(5, 271);
            this.cb_send3.Margin = new System.Windows.Forms.Padding(0);
            this.cb_send3.Name = "cb_send3";
            this.cb_send3.Size = new System.Drawing.Size(53, 15);
            this.cb_send3.TabIndex = 12;
            this.cb_send3.Text = "F3,F7";
            this.cb_send3.UseVisualStyleBackColor = true;
            // 
            // cb_send2
            // 
            this.cb_send2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_send2.AutoSize = true;
            this.cb_send2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_send2.Location = new System.Drawing.Point(5, 250);
            this.cb_send2.Margin = new System.Windows.Forms.Padding(0);
            this.cb_send2.Name = "cb_send2";
            this.cb_send2.Size = new System.Drawing.Size(53, 15);
            this.cb_send2.TabIndex = 9;
            this.cb_send2.Text = "F2,F6";
            this.cb_send2.UseVisualStyleBackColor = true;
            // 
            // cb_send1
            // 
            this.cb_send1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_send1.AutoSize = true;
            this.cb_send1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_send1.Location = new System.Drawing.Point(5, 229);
            this.cb_send1.Margin = new System.Windows.Forms.Padding(0);
            this.cb_send1.Name = "cb_send1";
            this.cb_send1.Size = new System.Drawing.Size(53, 15);
            this.cb_send1.TabIndex = 6;
            this.cb_send1.Text = "F1,F5";
            this.cb_send1.UseVisualStyleBackColor = true;
            // 
            // tb_send4
            // 
            this.tb_send4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_send4.BackColor = System.Drawing.Color.White;
            this.tb_send4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_send4.Font = new System.Drawing.Font("굴림", 8F);
            this.tb_send4.Location = new System.Drawing.Point(62, 289);
            this.tb_send4.Margin = new System.Windows.Forms.Padding(0);
            this.tb_send4.Name = "tb_send4";
            this.tb_send4.Size = new System.Drawing.Size(470, 20);
            this.tb_send4.TabIndex = 16;
            this.tb_send4.Enter += new System.EventHandler(this.tb_Enter);
            this.tb_send4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_send_KeyDown);
            this.tb_send4.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tb_send3
            // 
            this.tb_send3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_send3.BackColor = System.Drawing.Color.White;
            this.tb_send3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_send3.Font = new System.Drawing.Font("굴림", 8F);
            this.tb_send3.Location = new System.Drawing.Point(62, 268);
            this.tb_send3.Margin = new System.Windows.Forms.Padding(0);
            this.tb_send3.Name = "tb_send3";
            this.tb_send3.Size = new System.Drawing.Size(470, 20);
            this.tb_send3.TabIndex = 13;
            this.tb_send3.Enter += new System.EventHandler(this.tb_Enter);
            this.tb_send3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_send_KeyDown);
            this.tb_send3.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tb_send2
            // 
            this.tb_send2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_send2.BackColor = System.Drawing.Color.White;
            this.tb_send2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_send2.Font = new System.Drawing.Font("굴림", 8F);
            this.tb_send2.Location = new System.Drawing.Point(62, 247);
            this.tb_send2.Margin = new System.Windows.Forms.Padding(0);
            this.tb_send2.Name = "tb_send2";
            this.tb_send2.Size = new System.Drawing.Size(470, 20);
            this.tb_send2.TabIndex = 10;
            this.tb_send2.Enter += new System.EventHandler(this.tb_Enter);
            this.tb_send2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_send_KeyDown);
            this.tb_send2.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // tb_send1
            // 
            this.tb_send1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_send1.BackColor = System.Drawing.Color.White;
            this.tb_send1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_send1.Font = new System.Drawing.Font("굴림", 8F);
            this.tb_send1.Location = new System.Drawing.Point(62, 226);
            this.tb_send1.Margin = new System.Windows.Forms.Padding(0);
            this.tb_send1.Name = "tb_send1";
            this.tb_send1.Size = new System.Drawing.Size(470, 20);
            this.tb_send1.TabIndex = 7;
            this.tb_send1.Enter += new System.EventHandler(this.tb_Enter);
            this.tb_send1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_send_KeyDown);
            this.tb_send1.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // pic_rx
            // 
            this.pic_rx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_rx.BackColor = System.Drawing.Color.Red;
            this.pic_rx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_rx.Location = new System.Drawing.Point(558, 10);
            this.pic_rx.Name = "pic_rx";
            this.pic_rx.Size = new System.Drawing.Size(15, 15);
            this.pic_rx.TabIndex = 3;
            this.pic_rx.TabStop = false;
            // 
            // pic_tx
            // 
            this.pic_tx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_tx.BackColor = System.Drawing.Color.Red;
            this.pic_tx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_tx.Location = new System.Drawing.Point(513, 10);
            this.pic_tx.Name = "pic_tx";
            this.pic_tx.Size = new System.Drawing.Size(15, 15);
            this.pic_tx.TabIndex = 3;
            this.pic_tx.TabStop = false;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(536, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(21, 11);
            this.label18.TabIndex = 4;
            this.label18.Text = "RX";
            // 
            // cb_tx_view
            // 
            this.cb_tx_view.AutoSize = true;
            this.cb_tx_view.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_tx_view.Font = new System.Drawing.Font("굴림", 8F);
            this.cb_tx_view.Location = new System.Drawing.Point(96, 10);
            this.cb_tx_view.Margin = new System.Windows.Forms.Padding(0);
            this.cb_tx_view.Name = "cb_tx_view";
            this.cb_tx_view.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cb_tx_view.Size = new System.Drawing.Size(34, 15);
            this.cb_tx_view.TabIndex = 2;
            this.cb_tx_view.Text = "tx";
            this.cb_tx_view.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_tx_view.UseVisualStyleBackColor = true;
            // 
            // cb_time
            // 
            this.cb_time.AutoSize = true;
            this.cb_time.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cb_time.Font = new System.Drawing.Font("굴림", 8F);
            this.cb_time.Location = new System.Drawing.Point(47, 10);
            this.cb_time.Margin = new System.Windows.Forms.Padding(0);
            this.cb_time.Name = "cb_time";
            this.cb_time.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cb_time.Size = new System.Drawing.Size(47, 15);
            this.cb_time.TabIndex = 1;
            this.cb_time.Text = "time";
            this.cb_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_time.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(4, 12);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 11);
            this.label19.TabIndex = 0;
            this.label19.Text = "Data";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(489, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(20, 11);
            this.label17.TabIndex = 3;
            this.label17.Text = "TX";
            // 
            // chk_auto_send
            // 
            this.chk_auto_send.BackColor = System.Drawing.Color.Red;
            this.chk_auto_send.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_auto_send.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_auto_send.ForeColor = System.Drawing.Color.White;
            this.chk_auto_send.Location = new System.Drawing.Point(472, 40);
            this.chk_auto_send.Margin = new System.Windows.Forms.Padding(0);
            this.chk_auto_send.Name = "chk_auto_send";
            this.chk_auto_send.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chk_auto_send.Size = new System.Drawing.Size(52, 18);
            this.chk_auto_send.TabIndex = 28;
            this.chk_auto_send.Text = "Auto";
            this.chk_auto_send.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chk_auto_send.UseVisualStyleBackColor = false;
            this.chk_auto_send.CheckedChanged += new System.EventHandler(this.chk_auto_send_CheckedChanged);
            // 
            // tb_serial_auto_speed
            // 
            this.tb_serial_auto_speed.BackColor = System.Drawing.Color.White;
            this.tb_serial_auto_speed.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tb_serial_auto_speed.ForeColor = System.Drawing.Color.Black;
            this.tb_serial_auto_speed.Location = new System.Drawing.Point(525, 39);
            this.tb_serial_auto_speed.Name = "tb_serial_auto_speed";
            this.tb_serial_auto_speed.Size = new System.Drawing.Size(55, 20);
            this.tb_serial_auto_speed.TabIndex = 29;
            this.tb_serial_auto_speed.Text = "0";
            this.tb_serial_auto_speed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_serial_auto_speed.Enter += new System.EventHandler(this.tb_Enter);
            this.tb_serial_auto_speed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_serial_auto_speed_KeyDown);
            this.tb_serial_auto_speed.Leave += new System.EventHandler(this.tb_Leave);
            // 
            // cb_serial_check
            // 
            this.cb_serial_check.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_serial_check.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_serial_check.FormattingEnabled = true;
            this.cb_serial_check.Location = new System.Drawing.Point(393, 40);
            this.cb_serial_check.Name = "cb_serial_check";
            this.cb_serial_check.Size = new System.Drawing.Size(75, 19);
            this.cb_serial_check.TabIndex = 27;
            // 
            // cb_serial_rx_mode
            // 
            this.cb_serial_rx_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_serial_rx_mode.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_serial_rx_mode.FormattingEnabled = true;
            this.cb_serial_rx_mode.Location = new System.Drawing.Point(305, 40);
            this.cb_serial_rx_mode.Name = "cb_serial_rx_mode";
            this.cb_serial_rx_mode.Size = new System.Drawing.Size(83, 19);
            this.cb_serial_rx_mode.TabIndex = 26;
            // 
            // cb_serial_tx_mode
            // 
            this.cb_serial_tx_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_serial_tx_mode.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_serial_tx_mode.FormattingEnabled = true;
            this.cb_serial_tx_mode.Location = new System.Drawing.Point(192, 40);
            this.cb_serial_tx_mode.Name = "cb_serial_tx_mode";
            this.cb_serial_tx_mode.Size = new System.Drawing.Size(109, 19);
            this.cb_serial_tx_mode.TabIndex = 25;
            // 
            // cb_serial_name
            // 
            this.cb_serial_name.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_serial_name.FormattingEnabled = true;
            this.cb_serial_name.Location = new System.Drawing.Point(6, 40);
            this.cb_serial_name.Name = "cb_serial_name";
            this.cb_serial_name.Size = new System.Drawing.Size(63, 19);
            this.cb_serial_name.TabIndex = 22;
            this.cb_serial_name.DropDown += new System.EventHandler(this.cb_serial_name_DropDown);
            // 
            // cb_serial_baudrate
            // 
            this.cb_serial_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_serial_baudrate.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_serial_baudrate.FormattingEnabled = true;
            this.cb_serial_baudrate.Location = new System.Drawing.Point(73, 40);
            this.cb_serial_baudrate.Name = "cb_serial_baudrate";
            this.cb_serial_baudrate.Size = new System.Drawing.Size(57, 19);
            this.cb_serial_baudrate.TabIndex = 23;
            // 
            // bt_serial_open_close
            // 
            this.bt_serial_open_close.BackColor = System.Drawing.Color.Red;
            this.bt_serial_open_close.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.bt_serial_open_close.ForeColor = System.Drawing.Color.White;
            this.bt_serial_open_close.Location = new System.Drawing.Point(133, 39);
            this.bt_serial_open_close.Name = "bt_serial_open_close";
            this.bt_serial_open_close.Size = new System.Drawing.Size(56, 22);
            this.bt_serial_open_close.TabIndex = 24;
            this.bt_serial_open_close.Text = "연결";
            this.bt_serial_open_close.UseVisualStyleBackColor = false;
            this.bt_serial_open_close.Click += new System.EventHandler(this.bt_serial_open_close_Click);
            // 
            // zSERIAL
            // 
            this.ClientSize = new System.Drawing.Size(587, 378);
            this.Controls.Add(this.lb_header);
            this.Controls.Add(this.bt_debug);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chk_auto_send);
            this.Controls.Add(this.tb_serial_auto_speed);
            this.Controls.Add(this.cb_serial_check);
            this.Controls.Add(this.cb_serial_rx_mode);
            this.Controls.Add(this.cb_serial_tx_mode);
            this.Controls.Add(this.cb_serial_name);
            this.Controls.Add(this.cb_serial_baudrate);
            this.Controls.Add(this.bt_serial_open_close);
            this.DoubleBuffered = true;
            this.Name = "zSERIAL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.zSERIAL_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_rx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_tx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lb_header;
        private System.Windows.Forms.Button bt_debug;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox tb_data;
        private System.Windows.Forms.Button btn_send4;
        private System.Windows.Forms.Button btn_send3;
        private System.Windows.Forms.Button btn_send2;
        private System.Windows.Forms.Button btn_send1;
        private System.Windows.Forms.CheckBox cb_send4;
        private System.Windows.Forms.CheckBox cb_send3;
        private System.Windows.Forms.CheckBox cb_send2;
        private System.Windows.Forms.CheckBox cb_send1;
        private System.Windows.Forms.TextBox tb_send4;
        private System.Windows.Forms.TextBox tb_send3;
        private System.Windows.Forms.TextBox tb_send2;
        private System.Windows.Forms.TextBox tb_send1;
        private System.Windows.Forms.PictureBox pic_rx;
        private System.Windows.Forms.PictureBox pic_tx;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cb_tx_view;
        private System.Windows.Forms.CheckBox cb_time;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chk_auto_send;
        private System.Windows.Forms.TextBox tb_serial_auto_speed;
        private System.Windows.Forms.ComboBox cb_serial_check;
        private System.Windows.Forms.ComboBox cb_serial_rx_mode;
        private System.Windows.Forms.ComboBox cb_serial_tx_mode;
        private System.Windows.Forms.ComboBox cb_serial_name;
        private System.Windows.Forms.ComboBox cb_serial_baudrate;
        private System.Windows.Forms.Button bt_serial_open_close;
    }
}
