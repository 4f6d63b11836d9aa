namespace ralroLin {
	partial class frm_bom_etc {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.ztb_txt = new Lib.zTEXTBOX();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.imgbox2 = new Cyotek.Windows.Forms.ImageBox();
			this.imgbox4 = new Cyotek.Windows.Forms.ImageBox();
			this.imgbox3 = new Cyotek.Windows.Forms.ImageBox();
			this.imgbox1 = new Cyotek.Windows.Forms.ImageBox();
			this.zbt_img4_delete = new System.Windows.Forms.Button();
			this.zbt_img3_delete = new System.Windows.Forms.Button();
			this.zbt_img2_delete = new System.Windows.Forms.Button();
			this.zbt_img1_delete = new System.Windows.Forms.Button();
			this.zbt_img4_load = new System.Windows.Forms.Button();
			this.zbt_img3_load = new System.Windows.Forms.Button();
			this.zbt_img2_load = new System.Windows.Forms.Button();
			this.zbt_img1_load = new System.Windows.Forms.Button();
			this.bt_close = new System.Windows.Forms.Button();
			this.bt_ok = new System.Windows.Forms.Button();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.ztb_txt);
			this.groupBox8.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.groupBox8.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupBox8.Location = new System.Drawing.Point(7, 224);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
			this.groupBox8.Size = new System.Drawing.Size(638, 364);
			this.groupBox8.TabIndex = 11;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "특이사항";
			// 
			// ztb_txt
			// 
			this.ztb_txt._Error = false;
			this.ztb_txt._ErrorColor = System.Drawing.Color.LightPink;
			this.ztb_txt._FocusColor = System.Drawing.Color.FromArgb(229, 243, 254);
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
			this.ztb_txt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ztb_txt.BackColor = System.Drawing.Color.White;
			this.ztb_txt.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.ztb_txt.ForeColor = System.Drawing.Color.DimGray;
			this.ztb_txt.Location = new System.Drawing.Point(10, 25);
			this.ztb_txt.Margin = new System.Windows.Forms.Padding(2);
			this.ztb_txt.MaxLength = 1000;
			this.ztb_txt.Multiline = true;
			this.ztb_txt.Name = "ztb_txt";
			this.ztb_txt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ztb_txt.Size = new System.Drawing.Size(614, 328);
			this.ztb_txt.T = "";
			this.ztb_txt.TabIndex = 0;
			this.ztb_txt.Tdb = "";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.imgbox2);
			this.groupBox7.Controls.Add(this.imgbox4);
			this.groupBox7.Controls.Add(this.imgbox3);
			this.groupBox7.Controls.Add(this.imgbox1);
			this.groupBox7.Controls.Add(this.zbt_img4_delete);
			this.groupBox7.Controls.Add(this.zbt_img3_delete);
			this.groupBox7.Controls.Add(this.zbt_img2_delete);
			this.groupBox7.Controls.Add(this.zbt_img1_delete);
			this.groupBox7.Controls.Add(this.zbt_img4_load);
			this.groupBox7.Controls.Add(this.zbt_img3_load);
			this.groupBox7.Controls.Add(this.zbt_img2_load);
			this.groupBox7.Controls.Add(this.zbt_img1_load);
			this.groupBox7.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
			this.groupBox7.ForeColor = System.Drawing.Color.MidnightBlue;
			this.groupBox7.Location = new System.Drawing.Point(7, 5);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Padding = new System.Windows.Forms.Padding(0);
			this.groupBox7.Size = new System.Drawing.Size(634, 213);
			this.groupBox7.TabIndex = 10;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "이미지";
			// 
			// imgbox2
			// 
			this.imgbox2.AllowZoom = false;
			this.imgbox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.imgbox2.Location = new System.Drawing.Point(164, 25);
			this.imgbox2.Name = "imgbox2";
			this.imgbox2.Size = new System.Drawing.Size(150, 150);
			this.imgbox2.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
			this.imgbox2.TabIndex = 1;
			this.imgbox2.Click += new System.EventHandler(this.zbt_img_Click);
			// 
			// imgbox4
			// 
			this.imgbox4.AllowZoom = false;
			this.imgbox4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.imgbox4.Location = new System.Drawing.Point(472, 25);
			this.imgbox4.Name = "imgbox4";
			this.imgbox4.Size = new System.Drawing.Size(150, 150);
			this.imgbox4.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
			this.imgbox4.TabIndex = 3;
			this.imgbox4.Click += new System.EventHandler(this.zbt_img_Click);
			// 
			// imgbox3
			// 
			this.imgbox3.AllowZoom = false;
			this.imgbox3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.imgbox3.Location = new System.Drawing.Point(318, 25);
			this.imgbox3.Name = "imgbox3";
			this.imgbox3.Size = new System.Drawing.Size(150, 150);
			this.imgbox3.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
			this.imgbox3.TabIndex = 2;
			this.imgbox3.Click += new System.EventHandler(this.zbt_img_Click);
			// 
			// imgbox1
			// 
			this.imgbox1.AllowZoom = false;
			this.imgbox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.imgbox1.Location = new System.Drawing.Point(10, 25);
			this.imgbox1.Name = "imgbox1";
			this.imgbox1.Size = new System.Drawing.Size(150, 150);
			this.imgbox1.SizeMode = Cyotek.Windows.Forms.ImageBoxSizeMode.Fit;
			this.imgbox1.TabIndex = 0;
			this.imgbox1.Click += new System.EventHandler(this.zbt_img_Click);
			// 
			// zbt_img4_delete
			// 
			this.zbt_img4_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.zbt_img4_delete.ForeColor = System.Drawing.Color.MidnightBlue;
			this.zbt_img4_delete.Location = new System.Drawing.Point(562, 179);
			this.zbt_img4_delete.Margin = new System.Windows.Forms.Padding(1);
			this.zbt_img4_delete.Name = "zbt_img4_delete";
			this.zbt_img4_delete.Size = new System.Drawing.Size(60, 26);
			this.zbt_img4_delete.TabIndex = 11;
			this.zbt_img4_delete.Text = "삭제";
			this.zbt_img4_delete.UseVisualStyleBackColor = true;
			this.zbt_img4_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
			// 
			// zbt_img3_delete
			// 
			this.zbt_img3_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.zbt_img3_delete.ForeColor = System.Drawing.Color.MidnightBlue;
			this.zbt_img3_delete.Location = new System.Drawing.Point(408, 179);
			this.zbt_img3_delete.Margin = new System.Windows.Forms.Padding(1);
			this.zbt_img3_delete.Name = "zbt_img3_delete";
			this.zbt_img3_delete.Size = new System.Drawing.Size(60, 26);
			this.zbt_img3_delete.TabIndex = 9;
			this.zbt_img3_delete.Text = "삭제";
			this.zbt_img3_delete.UseVisualStyleBackColor = true;
			this.zbt_img3_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
			// 
			// zbt_img2_delete
			// 
			this.zbt_img2_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.zbt_img2_delete.ForeColor = System.Drawing.Color.MidnightBlue;
			this.zbt_img2_delete.Location = new System.Drawing.Point(254, 179);
			this.zbt_img2_delete.Margin = new System.Windows.Forms.Padding(1);
			this.zbt_img2_delete.Name = "zbt_img2_delete";
			this.zbt_img2_delete.Size = new System.Drawing.Size(60, 26);
			this.zbt_img2_delete.TabIndex = 7;
			this.zbt_img2_delete.Text = "삭제";
			this.zbt_img2_delete.UseVisualStyleBackColor = true;
			this.zbt_img2_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
			// 
			// zbt_img1_delete
			// 
			this.zbt_img1_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.zbt_img1_delete.ForeColor = System.Drawing.Color.MidnightBlue;
			this.zbt_img1_delete.Location = new System.Drawing.Point(100, 179);
			this.zbt_img1_delete.Margin = new System.Windows.Forms.Padding(1);
			this.zbt_img1_delete.Name = "zbt_img1_delete";
			this.zbt_img1_delete.Size = new System.Drawing.Size(60, 26);
			this.zbt_img1_delete.TabIndex = 5;
			this.zbt_img1_delete.Text = "삭제";
			this.zbt_img1_delete.UseVisualStyleBackColor = true;
			this.zbt_img1_delete.Click += new System.EventHandler(this.zbt_img_delete_Click);
			// 
			// zbt_img4_load
			// 
			this.zbt_img4_load.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.zbt_img4_load.ForeColor = System.Drawing.Color.MidnightBlue;
			this.zbt_img4_load.Location = new System.Drawing.Point(472, 179);
			this.zbt_img4_load.Margin = new System.Windows.Forms.Padding(1);
			this.zbt_img4_load.Name = "zbt_img4_load";
			this.zbt_img4_load.Size = new System.Drawing.Size(88, 26);
			this.zbt_img4_load.TabIndex = 10;
			this.zbt_img4_load.Text = "불러오기";
			this.zbt_img4_load.UseVisualStyleBackColor = true;
			this.zbt_img4_load.Click += new System.EventHandler(this.zbt_img_load_Click);
			// 
			// zbt_img3_load
			// 
			this.zbt_img3_load.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.zbt_img3_load.ForeColor = System.Drawing.Color.MidnightBlue;
			this.zbt_img3_load.Location = new System.Drawing.Point(318, 179);
			this.zbt_img3_load.Margin = new System.Windows.Forms.Padding(1);
			this.zbt_img3_load.Name = "zbt_img3_load";
			this.zbt_img3_load.Size = new System.Drawing.Size(88, 26);
			this.zbt_img3_load.TabIndex = 8;
			this.zbt_img3_load.Text = "불러오기";
			this.zbt_img3_load.UseVisualStyleBackColor = true;
			this.zbt_img3_load.Click += new System.EventHandler(this.zbt_img_load_Click);
			// 
			// zbt_img2_load
			// 
			this.zbt_img2_load.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.zbt_img2_load.ForeColor = System.Drawing.Color.MidnightBlue;
			this.zbt_img2_load.Location = new System.Drawing.Point(164, 179);
			this.zbt_img2_load.Margin = new System.Windows.Forms.Padding(1);
			this.zbt_img2_load.Name = "zbt_img2_load";
			this.zbt_img2_load.Size = new System.Drawing.Size(88, 26);
			this.zbt_img2_load.TabIndex = 6;
			this.zbt_img2_load.Text = "불러오기";
			this.zbt_img2_load.UseVisualStyleBackColor = true;
			this.zbt_img2_load.Click += new System.EventHandler(this.zbt_img_load_Click);
			// 
			// zbt_img1_load
			// 
			this.zbt_img1_load.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.zbt_img1_load.ForeColor = System.Drawing.Color.MidnightBlue;
			this.zbt_img1_load.Location = new System.Drawing.Point(10, 179);
			this.zbt_img1_load.Margin = new System.Windows.Forms.Padding(1);
			this.zbt_img1_load.Name = "zbt_img1_load";
			this.zbt_img1_load.Size = new System.Drawing.Size(88, 26);
			this.zbt_img1_load.TabIndex = 4;
			this.zbt_img1_load.Text = "불러오기";
			this.zbt_img1_load.UseVisualStyleBackColor = true;
			this.zbt_img1_load.Click += new System.EventHandler(this.zbt_img_load_Click);
			// 
			// bt_close
			// 
			this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
			this.bt_close.Location = new System.Drawing.Point(552, 592);
			this.bt_close.Margin = new System.Windows.Forms.Padding(1);
			this.bt_close.Name = "bt_close";
			this.bt_close.Size = new System.Drawing.Size(80, 29);
			this.bt_close.TabIndex = 16;
			this.bt_close.Text = "닫기";
			this.bt_close.UseVisualStyleBackColor = true;
			this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
			// 
			// bt_ok
			// 
			this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
			this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
			this.bt_ok.Location = new System.Drawing.Point(470, 592);
			this.bt_ok.Margin = new System.Windows.Forms.Padding(1);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(80, 29);
			this.bt_ok.TabIndex = 17;
			this.bt_ok.Text = "저장";
			this.bt_ok.UseVisualStyleBackColor = true;
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// frm_bom_etc
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(642, 627);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.bt_close);
			this.Controls.Add(this.bt_ok);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_bom_etc";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frm_bom_etc_Load);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox8;
		private Lib.zTEXTBOX ztb_txt;
		private System.Windows.Forms.GroupBox groupBox7;
		private Cyotek.Windows.Forms.ImageBox imgbox2;
		private Cyotek.Windows.Forms.ImageBox imgbox4;
		private Cyotek.Windows.Forms.ImageBox imgbox3;
		private Cyotek.Windows.Forms.ImageBox imgbox1;
		private System.Windows.Forms.Button zbt_img4_delete;
		private System.Windows.Forms.Button zbt_img3_delete;
		private System.Windows.Forms.Button zbt_img2_delete;
		private System.Windows.Forms.Button zbt_img1_delete;
		private System.Windows.Forms.Button zbt_img4_load;
		private System.Windows.Forms.Button zbt_img3_load;
		private System.Windows.Forms.Button zbt_img2_load;
		private System.Windows.Forms.Button zbt_img1_load;
		private System.Windows.Forms.Button bt_close;
		private System.Windows.Forms.Button bt_ok;
	}
}
