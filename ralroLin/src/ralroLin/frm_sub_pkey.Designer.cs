namespace ralroLin
{
    partial class frm_sub_pkey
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
            this.fdl1 = new BrightIdeasSoftware.FastDataListView();
            this.zBTN1 = new Lib.zBTN();
            this.ztb_name = new Lib.zTEXTBOX();
            this.bt_add = new System.Windows.Forms.Button();
            this.bt_modify = new System.Windows.Forms.Button();
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).BeginInit();
            this.SuspendLayout();
            // 
            // fdl1
            // 
            this.fdl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fdl1.CellEditUseWholeCell = false;
            this.fdl1.DataSource = null;
            this.fdl1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.fdl1.HideSelection = false;
            this.fdl1.Location = new System.Drawing.Point(10, 10);
            this.fdl1.Name = "fdl1";
            this.fdl1.ShowGroups = false;
            this.fdl1.Size = new System.Drawing.Size(380, 380);
            this.fdl1.TabIndex = 1;
            this.fdl1.UseCompatibleStateImageBehavior = false;
            this.fdl1.View = System.Windows.Forms.View.Details;
            this.fdl1.VirtualMode = true;
            // 
            // zBTN1
            // 
            this.zBTN1._mode = Lib.zBTN._Mode.Label;
            this.zBTN1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zBTN1.Enabled = false;
            this.zBTN1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zBTN1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.zBTN1.Location = new System.Drawing.Point(10, 400);
            this.zBTN1.Name = "zBTN1";
            this.zBTN1.Size = new System.Drawing.Size(90, 26);
            this.zBTN1.T = "구분명";
            this.zBTN1.TabIndex = 2;
            this.zBTN1.Text = "구분명";
            // 
            // ztb_name
            // 
            this.ztb_name._FocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(243)))), ((int)(((byte)(254)))));
            this.ztb_name._TextFont = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ztb_name.Location = new System.Drawing.Point(102, 400);
            this.ztb_name.Name = "ztb_name";
            this.ztb_name.Size = new System.Drawing.Size(288, 26);
            this.ztb_name.TabIndex = 3;
            // 
            // bt_add
            // 
            this.bt_add.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_add.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_add.Location = new System.Drawing.Point(10, 440);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(80, 29);
            this.bt_add.TabIndex = 4;
            this.bt_add.Text = "추가";
            this.bt_add.UseVisualStyleBackColor = true;
            this.bt_add.Click += new System.EventHandler(this.zbt_add_Click);
            // 
            // bt_modify
            // 
            this.bt_modify.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_modify.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_modify.Location = new System.Drawing.Point(92, 440);
            this.bt_modify.Name = "bt_modify";
            this.bt_modify.Size = new System.Drawing.Size(80, 29);
            this.bt_modify.TabIndex = 5;
            this.bt_modify.Text = "수정";
            this.bt_modify.UseVisualStyleBackColor = true;
            this.bt_modify.Click += new System.EventHandler(this.zbt_modify_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_delete.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_delete.Location = new System.Drawing.Point(174, 440);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(80, 29);
            this.bt_delete.TabIndex = 6;
            this.bt_delete.Text = "삭제";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.zbt_delete_Click);
            // 
            // bt_close
            // 
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(310, 440);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 7;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // frm_sub_pkey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(400, 480);
            this.Controls.Add(this.fdl1);
            this.Controls.Add(this.zBTN1);
            this.Controls.Add(this.ztb_name);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.bt_modify);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_close);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_sub_pkey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[품목관리]-[구분관리]";
            this.Shown += new System.EventHandler(this.frm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).EndInit();
            this.ResumeLayout(false);
        }

        private BrightIdeasSoftware.FastDataListView fdl1;
        private Lib.zBTN zBTN1;
        private Lib.zTEXTBOX ztb_name;
        private System.Windows.Forms.Button bt_add;
        private System.Windows.Forms.Button bt_modify;
        private System.Windows.Forms.Button bt_delete;
        private System.Windows.Forms.Button bt_close;
    }
}
