namespace AutoUpdate
{
    partial class frmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.zpn_wait = new Lib.zPANEL_BIG();
            this.lb_txt = new System.Windows.Forms.Label();
            this.lb_link = new System.Windows.Forms.Label();
            this.lb_point = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // zpn_wait
            // 
            this.zpn_wait._autosize = true;
            this.zpn_wait._dev_mode = false;
            this.zpn_wait._iamge_autosize = false;
            this.zpn_wait._image_num = 0;
            this.zpn_wait._image_v00 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v00")));
            this.zpn_wait._image_v01 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v01")));
            this.zpn_wait._image_v02 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v02")));
            this.zpn_wait._image_v03 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v03")));
            this.zpn_wait._image_v04 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v04")));
            this.zpn_wait._image_v05 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v05")));
            this.zpn_wait._image_v06 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v06")));
            this.zpn_wait._image_v07 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v07")));
            this.zpn_wait._image_v08 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v08")));
            this.zpn_wait._image_v09 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v09")));
            this.zpn_wait._image_v10 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v10")));
            this.zpn_wait._image_v11 = ((System.Drawing.Image)(resources.GetObject("zpn_wait._image_v11")));
            this.zpn_wait._image_v12 = null;
            this.zpn_wait._image_v13 = null;
            this.zpn_wait._image_v14 = null;
            this.zpn_wait._image_v15 = null;
            this.zpn_wait.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.zpn_wait.Location = new System.Drawing.Point(149, 33);
            this.zpn_wait.Name = "zpn_wait";
            this.zpn_wait.Size = new System.Drawing.Size(100, 100);
            this.zpn_wait.TabIndex = 0;
            // 
            // lb_txt
            // 
            this.lb_txt.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold);
            this.lb_txt.ForeColor = System.Drawing.Color.White;
            this.lb_txt.Location = new System.Drawing.Point(11, 159);
            this.lb_txt.Name = "lb_txt";
            this.lb_txt.Size = new System.Drawing.Size(376, 54);
            this.lb_txt.TabIndex = 1;
            this.lb_txt.Text = "BELTETEC 소프트웨어를 업데이트 하는 중입니다.\r\n잠시만 기다주세요.";
            this.lb_txt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lb_link
            // 
            this.lb_link.Font = new System.Drawing.Font("맑은 고딕", 12F);
            this.lb_link.ForeColor = System.Drawing.Color.White;
            this.lb_link.Location = new System.Drawing.Point(11, 230);
            this.lb_link.Name = "lb_link";
            this.lb_link.Size = new System.Drawing.Size(377, 27);
            this.lb_link.TabIndex = 1;
            this.lb_link.Text = "Http://Updates.Example";
            this.lb_link.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lb_point
            // 
            this.lb_point.AutoSize = true;
            this.lb_point.Location = new System.Drawing.Point(0, 0);
            this.lb_point.Name = "lb_point";
            this.lb_point.Size = new System.Drawing.Size(0, 12);
            this.lb_point.TabIndex = 2;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(86)))), ((int)(((byte)(148)))));
            this.ClientSize = new System.Drawing.Size(400, 270);
            this.Controls.Add(this.lb_point);
            this.Controls.Add(this.lb_link);
            this.Controls.Add(this.lb_txt);
            this.Controls.Add(this.zpn_wait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BELTETEC AutoUpdate";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Lib.zPANEL_BIG zpn_wait;
        private System.Windows.Forms.Label lb_txt;
        private System.Windows.Forms.Label lb_link;
        private System.Windows.Forms.Label lb_point;
    }
}
