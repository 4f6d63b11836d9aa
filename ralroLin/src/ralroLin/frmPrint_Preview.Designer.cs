using System;
using System.Windows.Forms;
using System.Drawing;

namespace ralroLin
{
    public partial class frmPrint_Preview
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.cb_printer = new System.Windows.Forms.ComboBox();
            this.bt_print = new System.Windows.Forms.Button();
            this.imgbox = new Cyotek.Windows.Forms.ImageBox();
            this.bt_previous_page = new System.Windows.Forms.Button();
            this.bt_next_page = new System.Windows.Forms.Button();
            this.lb_page = new System.Windows.Forms.Label();
            this.zlb1 = new Lib.zBTN();
            this.zlb2 = new Lib.zBTN();
            this.rb_print = new System.Windows.Forms.RadioButton();
            this.rb_pdf = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // cb_printer
            // 
            this.cb_printer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_printer.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.cb_printer.FormattingEnabled = true;
            this.cb_printer.Location = new System.Drawing.Point(128, 806);
            this.cb_printer.Margin = new System.Windows.Forms.Padding(1);
            this.cb_printer.Name = "cb_printer";
            this.cb_printer.Size = new System.Drawing.Size(317, 28);
            this.cb_printer.TabIndex = 5;
            // 
            // bt_print
            // 
            this.bt_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_print.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_print.ForeColor = System.Drawing.Color.MidnightBlue;
            this.bt_print.Location = new System.Drawing.Point(1041, 806);
            this.bt_print.Margin = new System.Windows.Forms.Padding(1);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(91, 29);
            this.bt_print.TabIndex = 7;
            this.bt_print.Text = "인쇄";
            this.bt_print.UseVisualStyleBackColor = true;
            this.bt_print.Click += new System.EventHandler(this.bt_print_Click);
            // 
            // imgbox
            // 
            this.imgbox.AllowZoom = false;
            this.imgbox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgbox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgbox.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.imgbox.ForeColor = System.Drawing.Color.White;
            this.imgbox.Location = new System.Drawing.Point(5, 5);
            this.imgbox.Name = "imgbox";
            this.imgbox.Size = new System.Drawing.Size(1127, 798);
            this.imgbox.TabIndex = 0;
            this.imgbox.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.imgbox.TextBackColor = System.Drawing.Color.Black;
            // 
            // bt_previous_page
            // 
            this.bt_previous_page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_previous_page.BackColor = System.Drawing.Color.Black;
            this.bt_previous_page.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_previous_page.ForeColor = System.Drawing.Color.White;
            this.bt_previous_page.Location = new System.Drawing.Point(460, 767);
            this.bt_previous_page.Margin = new System.Windows.Forms.Padding(1);
            this.bt_previous_page.Name = "bt_previous_page";
            this.bt_previous_page.Size = new System.Drawing.Size(60, 29);
            this.bt_previous_page.TabIndex = 1;
            this.bt_previous_page.Text = "◀";
            this.bt_previous_page.UseVisualStyleBackColor = false;
            this.bt_previous_page.Click += new System.EventHandler(this.bt_previous_page_Click);
            // 
            // bt_next_page
            // 
            this.bt_next_page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_next_page.BackColor = System.Drawing.Color.Black;
            this.bt_next_page.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.bt_next_page.ForeColor = System.Drawing.Color.White;
            this.bt_next_page.Location = new System.Drawing.Point(617, 767);
            this.bt_next_page.Margin = new System.Windows.Forms.Padding(1);
            this.bt_next_page.Name = "bt_next_page";
            this.bt_next_page.Size = new System.Drawing.Size(60, 29);
            this.bt_next_page.TabIndex = 3;
            this.bt_next_page.Text = "▶";
            this.bt_next_page.UseVisualStyleBackColor = false;
            this.bt_next_page.Click += new System.EventHandler(this.bt_next_page_Click);
            // 
            // lb_page
            // 
            this.lb_page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_page.BackColor = System.Drawing.Color.Black;
            this.lb_page.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.lb_page.ForeColor = System.Drawing.Color.White;
            this.lb_page.Location = new System.Drawing.Point(524, 769);
            this.lb_page.Name = "lb_page";
            this.lb_page.Size = new System.Drawing.Size(89, 24);
            this.lb_page.TabIndex = 2;
            this.lb_page.Text = "Page 1 / 1";
            this.lb_page.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zlb1
            // 
            this.zlb1._checked = false;
            this.zlb1._clear_image_down = false;
            this.zlb1._clear_image_over = false;
            this.zlb1._clear_image_up = false;
            this.zlb1._clear_image_v00 = false;
            this.zlb1._clear_image_v01 = false;
            this.zlb1._clear_image_v02 = false;
            this.zlb1._clear_image_v03 = false;
            this.zlb1._clear_image_v04 = false;
            this.zlb1._enable = true;
            this.zlb1._font_offset = new System.Drawing.Point(0, 0);
            this.zlb1._image_down = null;
            this.zlb1._image_num = 0;
            this.zlb1._image_over = null;
            this.zlb1._image_up = null;
            this.zlb1._image_v00 = null;
            this.zlb1._image_v01 = null;
            this.zlb1._image_v02 = null;
            this.zlb1._image_v03 = null;
            this.zlb1._image_v04 = null;
            this.zlb1._mode = Lib.zBTN._Mode.Label;
            this.zlb1._text_auto = true;
            this.zlb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zlb1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zlb1.Enabled = false;
            this.zlb1.FlatAppearance.BorderSize = 0;
            this.zlb1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zlb1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zlb1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zlb1.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zlb1.Location = new System.Drawing.Point(5, 807);
            this.zlb1.Margin = new System.Windows.Forms.Padding(2);
            this.zlb1.Name = "zlb1";
            this.zlb1.Size = new System.Drawing.Size(120, 26);
            this.zlb1.T = "프린터 설정";
            this.zlb1.TabIndex = 4;
            this.zlb1.Text = "프린터 설정";
            this.zlb1.UseVisualStyleBackColor = false;
            // 
            // zlb2
            // 
            this.zlb2._checked = false;
            this.zlb2._clear_image_down = false;
            this.zlb2._clear_image_over = false;
            this.zlb2._clear_image_up = false;
            this.zlb2._clear_image_v00 = false;
            this.zlb2._clear_image_v01 = false;
            this.zlb2._clear_image_v02 = false;
            this.zlb2._clear_image_v03 = false;
            this.zlb2._clear_image_v04 = false;
            this.zlb2._enable = true;
            this.zlb2._font_offset = new System.Drawing.Point(0, 0);
            this.zlb2._image_down = null;
            this.zlb2._image_num = 0;
            this.zlb2._image_over = null;
            this.zlb2._image_up = null;
            this.zlb2._image_v00 = null;
            this.zlb2._image_v01 = null;
            this.zlb2._image_v02 = null;
            this.zlb2._image_v03 = null;
            this.zlb2._image_v04 = null;
            this.zlb2._mode = Lib.zBTN._Mode.Label;
            this.zlb2._text_auto = true;
            this.zlb2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zlb2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zlb2.Enabled = false;
            this.zlb2.FlatAppearance.BorderSize = 0;
            this.zlb2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zlb2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.zlb2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zlb2.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.zlb2.Location = new System.Drawing.Point(763, 807);
            this.zlb2.Margin = new System.Windows.Forms.Padding(2);
            this.zlb2.Name = "zlb2";
            this.zlb2.Size = new System.Drawing.Size(120, 26);
            this.zlb2.T = "인쇄 설정";
            this.zlb2.TabIndex = 6;
            this.zlb2.Text = "인쇄 설정";
            this.zlb2.UseVisualStyleBackColor = false;
            // 
            // rb_print
            // 
            this.rb_print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rb_print.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.rb_print.Location = new System.Drawing.Point(888, 807);
            this.rb_print.Margin = new System.Windows.Forms.Padding(2);
            this.rb_print.Name = "rb_print";
            this.rb_print.Size = new System.Drawing.Size(84, 26);
            this.rb_print.TabIndex = 9;
            this.rb_print.TabStop = true;
            this.rb_print.Text = "프린터";
            this.rb_print.UseVisualStyleBackColor = true;
            this.rb_print.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.rb_print.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_KeyDown);
            // 
            // rb_pdf
            // 
            this.rb_pdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rb_pdf.Font = new System.Drawing.Font("맑은 고딕", 10.5F, System.Drawing.FontStyle.Bold);
            this.rb_pdf.Location = new System.Drawing.Point(976, 807);
            this.rb_pdf.Margin = new System.Windows.Forms.Padding(2);
            this.rb_pdf.Name = "rb_pdf";
            this.rb_pdf.Size = new System.Drawing.Size(62, 26);
            this.rb_pdf.TabIndex = 10;
            this.rb_pdf.TabStop = true;
            this.rb_pdf.Text = "PDF";
            this.rb_pdf.UseVisualStyleBackColor = true;
            this.rb_pdf.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            this.rb_pdf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_KeyDown);
            // 
            // frmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1136, 837);
            this.Controls.Add(this.rb_print);
            this.Controls.Add(this.rb_pdf);
            this.Controls.Add(this.zlb2);
            this.Controls.Add(this.zlb1);
            this.Controls.Add(this.lb_page);
            this.Controls.Add(this.bt_previous_page);
            this.Controls.Add(this.bt_next_page);
            this.Controls.Add(this.bt_print);
            this.Controls.Add(this.cb_printer);
            this.Controls.Add(this.imgbox);
            this.Font = new System.Drawing.Font("맑은 고딕", 10.5F);
            this.ForeColor = System.Drawing.Color.MidnightBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrint_Preview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;   // mono centers a dialog shown with no owner on no window
            this.Text = "인쇄 미리보기";
            this.Shown += new System.EventHandler(this.frmPrint_Shown);
            this.ResumeLayout(false);
        }
        #endregion

        private Lib.zBTN zlb1;
        private Label lb_page;
        public Button bt_next_page;
        public Button bt_previous_page;
        public Cyotek.Windows.Forms.ImageBox imgbox;
        private ComboBox cb_printer;
        private Lib.zBTN zlb2;
        private Button bt_print;
        private RadioButton rb_print;
        private RadioButton rb_pdf;
    }
}
