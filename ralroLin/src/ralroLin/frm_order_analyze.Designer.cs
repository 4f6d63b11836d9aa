namespace ralroLin
{
    partial class frm_order_analyze
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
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
            this.bt_new = new System.Windows.Forms.Button();
            this.gbox = new System.Windows.Forms.GroupBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.gbox.SuspendLayout();
            this.SuspendLayout();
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
            this.bt_new.TabIndex = 11;
            this.bt_new.Text = "신규";
            this.bt_new.UseVisualStyleBackColor = true;
            // 
            // gbox
            // 
            this.gbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbox.Controls.Add(this.tabControl);
            this.gbox.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Bold);
            this.gbox.Location = new System.Drawing.Point(7, 5);
            this.gbox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.gbox.Name = "gbox";
            this.gbox.Padding = new System.Windows.Forms.Padding(5, 0, 5, 7);
            this.gbox.Size = new System.Drawing.Size(1904, 950);
            this.gbox.TabIndex = 12;
            this.gbox.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.tabControl.Location = new System.Drawing.Point(10, 25);
            this.tabControl.Margin = new System.Windows.Forms.Padding(1);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(1888, 917);
            this.tabControl.TabIndex = 4;
            // 
            // frm_sale_analyze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1920, 960);
            this.Controls.Add(this.gbox);
            this.Controls.Add(this.bt_new);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm_sale_analyze";
            this.Text = "frm_sale_analyze";
            this.Shown += new System.EventHandler(this.frm_Shown);
            this.gbox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Button bt_new;
        private System.Windows.Forms.GroupBox gbox;
        public System.Windows.Forms.TabControl tabControl;
    }
}
