namespace ralroLin
{
    partial class frm_bom_excel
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
            this.lb_count = new System.Windows.Forms.Label();
            this.bt_ok = new System.Windows.Forms.Button();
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
            this.fdl1.Size = new System.Drawing.Size(1180, 580);
            this.fdl1.TabIndex = 1;
            this.fdl1.UseCompatibleStateImageBehavior = false;
            this.fdl1.View = System.Windows.Forms.View.Details;
            this.fdl1.VirtualMode = true;
            // 
            // lb_count
            // 
            this.lb_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_count.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.lb_count.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lb_count.Location = new System.Drawing.Point(10, 601);
            this.lb_count.Name = "lb_count";
            this.lb_count.Size = new System.Drawing.Size(400, 26);
            this.lb_count.TabIndex = 2;
            this.lb_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bt_ok
            // 
            this.bt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ok.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_ok.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_ok.Location = new System.Drawing.Point(1028, 600);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 29);
            this.bt_ok.TabIndex = 3;
            this.bt_ok.Text = "저장";
            this.bt_ok.UseVisualStyleBackColor = true;
            this.bt_ok.Click += new System.EventHandler(this.zbt_ok_Click);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_close.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_close.Location = new System.Drawing.Point(1110, 600);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(80, 29);
            this.bt_close.TabIndex = 4;
            this.bt_close.Text = "닫기";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.Click += new System.EventHandler(this.zbt_close_Click);
            // 
            // frm_bom_excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1200, 640);
            this.Controls.Add(this.fdl1);
            this.Controls.Add(this.lb_count);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_close);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_bom_excel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[BOM관리]-[불러오기]";
            this.Shown += new System.EventHandler(this.frm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.fdl1)).EndInit();
            this.ResumeLayout(false);
        }

        private BrightIdeasSoftware.FastDataListView fdl1;
        private System.Windows.Forms.Label lb_count;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Button bt_close;
    }
}
