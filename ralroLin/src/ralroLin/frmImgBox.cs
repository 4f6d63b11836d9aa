/*
 * Shows one image in a full-window zoomable viewer and lets the user save it. The caller sets img
 * and png before the form is shown. The Shown handler then hands img to the ImageBox and fits it
 * to the window. ProcessCmdKey maps keys to zoom, save and close, and image_save writes img in the
 * format that png selects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Cyotek.Windows.Forms;

namespace ralroLin
{
    public class frmImgBox : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked to fill the whole client area; its Text is drawn at the bottom on a black
        /// background and serves as the key help line.
        /// </summary>
        public ImageBox imgbox;

        /// <summary>
        /// Image to display; it is read both on Shown and on save, so it must be assigned before
        /// the form is shown.
        /// </summary>
        public Image img = null;
        /// <summary>
        /// True selects the PNG filter and PNG output in image_save; false selects JPG.
        /// </summary>
        public bool png = false;

        #region frmImgBox() - 생성자
        public frmImgBox()
        {
            InitializeComponent();
        }
        #endregion


        #region frm_Load(object sender, EventArgs e)
        private void frmImgBox_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region frm_Shown(Object sender, EventArgs e)
        private void frm_Shown(object sender, EventArgs e)
        {
            // The image is assigned here rather than in the constructor so that values set by the
            // caller after construction are used; ZoomToFit needs the image already in place.
            imgbox.Image = img;
            imgbox.ZoomToFit();
            this.imgbox.Text = "[이미지 저장] Ctrl+S     [이동] 마우스 좌클릭하여 이동     [화면에 맞추기] *     [확대&축소] +,- 또는 마우스휠";
        }
        #endregion

        #region image_save()
        public void image_save()
        {
            SaveFileDialog file = new SaveFileDialog();
            file.Title = "Save Image File.";
            if (png)
                file.Filter = "PNG|*.png";
            else
                file.Filter = "JPG|*.jpg";
            // The form caption becomes the suggested file name; cancelling the dialog returns
            // before anything is written.
            file.FileName = this.Text;
            if (file.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            Lib.zIMAGE.save(img, png, file.FileName);
        }
        #endregion

        #region ProcessCmdKey(ref Message msg1, Keys keyData)

        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Modifier bits are stripped so one comparison matches a key with or without Shift,
            // Ctrl or Alt; for Ctrl+S, keyData is Control|S and MyKeyCode is S, while the Control
            // test below still reads the bit from keyData.
            Keys MyKeyCode = (keyData & ~(Keys.Shift | Keys.Control | Keys.Alt));

            // These zoom and close keys are not reported as handled, so after the switch the
            // message still goes on to the base class.
            if (MyKeyCode == Keys.Escape) Close();
            else if (MyKeyCode == Keys.Add) imgbox.ZoomIn();
            else if (MyKeyCode == Keys.Subtract) imgbox.ZoomOut();
            else if (MyKeyCode == Keys.Multiply) imgbox.ZoomToFit();

            switch (MyKeyCode)
            {
                // Only Ctrl combinations save or close; a plain S or W falls through to the base
                // handling.
                case Keys.S:
                    if ((keyData & Keys.Control) != 0)
                    {
                        image_save();
                        return true;
                    }
                    break;
                case Keys.W:
                    if ((keyData & Keys.Control) != 0)
                    {
                        Close();
                        return true;
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg1, keyData);
        }
        #endregion

        #region Dispose(bool disposing)
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent()
        private void InitializeComponent()
        {
            imgbox = new Cyotek.Windows.Forms.ImageBox();
            SuspendLayout();
            // 
            // imgbox
            // 
            this.imgbox.Cursor = Cursors.Hand;
            this.imgbox.Dock = DockStyle.Fill;
            this.imgbox.Font = new Font("맑은 고딕", 10.5F);
            this.imgbox.ForeColor = Color.White;
            this.imgbox.Location = new Point(0, 0);
            this.imgbox.Name = "imgbox";
            this.imgbox.Size = new Size(919, 693);
            this.imgbox.TabIndex = 0;
            this.imgbox.TextAlign = ContentAlignment.BottomCenter;
            this.imgbox.TextBackColor = Color.Black;
            // 
            // frmImgBox
            // 
            AutoScaleDimensions = new SizeF(7F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(919, 693);
            Controls.Add(this.imgbox);
            DoubleBuffered = true;
            MinimizeBox = false;
            Name = "frmImgBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += frmImgBox_Load;
            Shown += frm_Shown;
            ResumeLayout(false);
        }
        #endregion
    }
}
