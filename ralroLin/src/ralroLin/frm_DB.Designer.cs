namespace ralroLin
{
    partial class frm_DB
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_default = new System.Windows.Forms.Button();
            this.ztb_id = new Lib.zTEXTBOX();
            this.ztb_pw = new Lib.zTEXTBOX();
            this.bt_save = new System.Windows.Forms.Button();
            this.zBTN1 = new Lib.zBTN();
            this.zBTN3 = new Lib.zBTN();
            this.SuspendLayout();
            // 
            // bt_default
            // 
            this.bt_default.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_default.Location = new System.Drawing.Point(11, 73);
            this.bt_default.Name = "bt_default";
            this.bt_default.Size = new System.Drawing.Size(165, 29);
            this.bt_default.TabIndex = 2;
            this.bt_default.Text = "기본값으로 설정";
            this.bt_default.UseVisualStyleBackColor = true;
            this.bt_default.Click += new System.EventHandler(this.bt_default_Click);
            // 
            // ztb_id
            // 
            this.ztb_id._Error = false;
            this.ztb_id._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_id._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_id._HintColor = System.Drawing.Color.DimGray;
            this.ztb_id._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_id._HintText = "";
            this.ztb_id._LostColor = System.Drawing.Color.White;
            this.ztb_id._NumDot = 0;
            this.ztb_id._NumDotAll = false;
            this.ztb_id._NumMode = false;
            this.ztb_id._NumThousands = false;
            this.ztb_id._NumZero = false;
            this.ztb_id._Password = false;
            this.ztb_id._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_id._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_id.BackColor = System.Drawing.Color.White;
            this.ztb_id.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_id.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_id.Location = new System.Drawing.Point(135, 11);
            this.ztb_id.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_id.MaxLength = 20;
            this.ztb_id.Name = "ztb_id";
            this.ztb_id.Size = new System.Drawing.Size(125, 26);
            this.ztb_id.T = "";
            this.ztb_id.TabIndex = 0;
            this.ztb_id.Tdb = "";
            // 
            // ztb_pw
            // 
            this.ztb_pw._Error = false;
            this.ztb_pw._ErrorColor = System.Drawing.Color.LightPink;
            this.ztb_pw._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_pw._HintColor = System.Drawing.Color.DimGray;
            this.ztb_pw._HintFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pw._HintText = "";
            this.ztb_pw._LostColor = System.Drawing.Color.White;
            this.ztb_pw._NumDot = 0;
            this.ztb_pw._NumDotAll = false;
            this.ztb_pw._NumMode = false;
            this.ztb_pw._NumThousands = false;
            this.ztb_pw._NumZero = false;
            this.ztb_pw._Password = true;
            this.ztb_pw._TextColor = System.Drawing.SystemColors.WindowText;
            this.ztb_pw._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pw.BackColor = System.Drawing.Color.White;
            this.ztb_pw.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_pw.ForeColor = System.Drawing.Color.DimGray;
            this.ztb_pw.Location = new System.Drawing.Point(135, 42);
            this.ztb_pw.Margin = new System.Windows.Forms.Padding(2);
            this.ztb_pw.MaxLength = 20;
            this.ztb_pw.Name = "ztb_pw";
            this.ztb_pw.Size = new System.Drawing.Size(125, 26);
            this.ztb_pw.T = "";
            this.ztb_pw.TabIndex = 1;
            this.ztb_pw.Tdb = "";
            // 
            // bt_save
            // 
            this.bt_save.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_save.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_save.Location = new System.Drawing.Point(180, 73);
            this.bt_save.Margin = new System.Windows.Forms.Padding(1);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(80, 29);
            this.bt_save.TabIndex = 3;
            this.bt_save.Text = "저장";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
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
            this.zBTN1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN1.Location = new System.Drawing.Point(11, 11);
            this.zBTN1.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN1.Name = "zBTN1";
            this.zBTN1.Size = new System.Drawing.Size(120, 26);
            this.zBTN1.T = "사용자";
            this.zBTN1.TabIndex = 12;
            this.zBTN1.Text = "사용자";
            this.zBTN1.UseVisualStyleBackColor = false;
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
            this.zBTN3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN3.Location = new System.Drawing.Point(11, 41);
            this.zBTN3.Margin = new System.Windows.Forms.Padding(2);
            this.zBTN3.Name = "zBTN3";
            this.zBTN3.Size = new System.Drawing.Size(120, 26);
            this.zBTN3.T = "암호";
            this.zBTN3.TabIndex = 12;
            this.zBTN3.Text = "암호";
            this.zBTN3.UseVisualStyleBackColor = false;
            // 
            // frm_DB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 108);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.zBTN3);
            this.Controls.Add(this.zBTN1);
            this.Controls.Add(this.ztb_pw);
            this.Controls.Add(this.ztb_id);
            this.Controls.Add(this.bt_default);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_DB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "데이터베이스 설정";
            this.Load += new System.EventHandler(this.frm_DB_Load);
            this.Shown += new System.EventHandler(this.frm_DB_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_default;
        private Lib.zTEXTBOX ztb_id;
        private Lib.zTEXTBOX ztb_pw;
        private System.Windows.Forms.Button bt_save;
        private Lib.zBTN zBTN1;
        private Lib.zBTN zBTN3;
    }
}
