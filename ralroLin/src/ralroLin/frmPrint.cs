/*
 * Modal dialog that lets the user pick an output target, either the PDF entry or an installed
 * printer, and remembers the choice in an INI file. On Shown it fills the list and preselects the
 * name last saved under Printer/Name. The print button or Enter checks the selection, stores it,
 * exposes it in printer_name and printer_idx, and closes with OK. The close button or Escape
 * closes without storing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ralroLin
{
    public class frmPrint : Form
    {
        #region MyRegion

        private ComboBox cb_printer;
        private Button bt_print;
        private Button bt_close;
        /// <summary>
        /// Filled only on a confirmed print; printer_idx is the combo index, where 0 is the PDF
        /// entry, 1 is the separator line and installed printers start at 2.
        /// </summary>
        public String printer_name = "";
        public int printer_idx = 0;

        #endregion
        private System.ComponentModel.IContainer components = null;

        #region frmPrint() - 생성자
        public frmPrint()
        {
            InitializeComponent();
        }
        #endregion

        #region frm_Shown(Object sender, EventArgs e)
        private void frmPrint_Shown(object sender, EventArgs e)
        {
            // The config directory is created if missing, before the read here and the write in
            // bt_print_Click.
            if (!Lib.zFILE.folder_exist(zzGlobal.path_ini_dir))
                Lib.zFILE.folder_create(zzGlobal.path_ini_dir);

            // The fixed entries are added first, so installed printers always come after them; if
            // two printers are found, they land at indices 2 and 3.
            cb_printer.Items.Add("▶PDF저장");
            cb_printer.Items.Add("----------------------------------------");


            string[] array = Lib.zRDLC.Get_Printers();
            for (int i = 0; i < array.Length; i++)
            {
                cb_printer.Items.Add(array[i]);
            }

            // With a DropDownList, assigning Text selects the matching item; if the saved name is
            // no longer listed, nothing is selected and printing is refused until the user picks
            // one.
            cb_printer.Text = Lib.zINI_FILE.ini_read("Printer", "Name", zzGlobal.path_config);

            cb_printer.Focus();
        }
        #endregion
        #region bt_print_Click(object sender, EventArgs e)
        private void bt_print_Click(object sender, EventArgs e)
        {
            // Both checks guard against having no selection; the name is saved to the INI file
            // only after they pass.
            if (cb_printer.SelectedIndex == -1 || cb_printer.Text == "")
            {
                Lib.zMSG.Error("프린터가 설정되지 않았습니다.");
                return;
            }

            printer_name = cb_printer.Text;
            printer_idx = cb_printer.SelectedIndex;

            Lib.zINI_FILE.ini_write("Printer", "Name", cb_printer.Text, zzGlobal.path_config);

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        #endregion
        #region bt_close_Click(object sender, EventArgs e)
        private void bt_close_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
        #endregion

        #region cb_printer_KeyDown(object sender, KeyEventArgs e)
        private void cb_printer_KeyDown(object sender, KeyEventArgs e)
        {
            // While the list is open, Enter belongs to the dropdown to commit the highlighted
            // item, so printing starts only on Enter with the list closed.
            if (cb_printer.DroppedDown) return;
            if (e.KeyCode == Keys.Enter)
                bt_print_Click(null, null);
        }
        #endregion

        #region ProcessCmdKey(ref Message msg1, Keys keyData)

        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            Keys MyKeyCode = (keyData & ~(Keys.Shift | Keys.Control | Keys.Alt));

            // Function keys are matched but do nothing and go on to the base handling; only Escape
            // is consumed, closing the dialog without setting an OK result.
            switch (MyKeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:
                    break;
                case Keys.F3:
                    break;
                case Keys.F4:
                    break;
                case Keys.F5:
                    break;
                case Keys.F6:
                    break;
                case Keys.F7:
                    break;
                case Keys.F8:
                    break;
                case Keys.F9:
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    break;
                case Keys.F12:
                    break;
                case Keys.Escape:
                    Close();
                    return true;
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
            cb_printer = new ComboBox();
            bt_print = new Button();
            bt_close = new Button();
            SuspendLayout();
            // 
            // cb_printer
            // 
            cb_printer.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_printer.Font = new Font("맑은 고딕", 11F);
            cb_printer.FormattingEnabled = true;
            cb_printer.Location = new Point(10, 10);
            cb_printer.Margin = new Padding(1);
            cb_printer.Name = "cb_printer";
            cb_printer.Size = new Size(300, 28);
            cb_printer.TabIndex = 0;
            cb_printer.KeyDown += cb_printer_KeyDown;
            // 
            // bt_print
            // 
            bt_print.Font = new Font("맑은 고딕", 10.5F);
            bt_print.ForeColor = Color.MidnightBlue;
            bt_print.Location = new Point(312, 9);
            bt_print.Margin = new Padding(1);
            bt_print.Name = "bt_print";
            bt_print.Size = new Size(80, 29);
            bt_print.TabIndex = 1;
            bt_print.Text = "인쇄";
            bt_print.UseVisualStyleBackColor = true;
            bt_print.Click += bt_print_Click;
            // 
            // bt_close
            // 
            bt_close.Font = new Font("맑은 고딕", 10.5F);
            bt_close.ForeColor = Color.MidnightBlue;
            bt_close.Location = new Point(394, 9);
            bt_close.Margin = new Padding(1);
            bt_close.Name = "bt_close";
            bt_close.Size = new Size(80, 29);
            bt_close.TabIndex = 2;
            bt_close.Text = "닫기";
            bt_close.UseVisualStyleBackColor = true;
            bt_close.Click += bt_close_Click;
            // 
            // frmPrint
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(481, 46);
            Controls.Add(bt_close);
            Controls.Add(bt_print);
            Controls.Add(cb_printer);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPrint";
            StartPosition = FormStartPosition.CenterParent;
            Text = "프린터 설정";
            Shown += frmPrint_Shown;
            ResumeLayout(false);
        }
        #endregion
    }
}
