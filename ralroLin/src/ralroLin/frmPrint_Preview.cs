/*
 * Shows pre-rendered page bitmaps one at a time in a preview dialog, lets the user pick a printer
 * and choose printer or PDF output, and stores those choices in the INI config. The caller assigns
 * bitmap_page before the dialog is shown. The Shown handler then fills the printer list, restores
 * the saved settings and displays the first bitmap. Print copies the selection into the public
 * fields and closes with DialogResult.OK, which the caller reads afterwards. Escape closes without
 * setting OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;


namespace ralroLin
{
    public partial class frmPrint_Preview : Form
    {

        /// <summary>
        /// Filled only when the user confirms printing, so the caller should read them only after
        /// an OK result.
        /// </summary>
        public string printer_name = "";
        public int printer_idx = 0;
        /// <summary>
        /// True when PDF output is chosen; rb_CheckedChanged keeps it in step with the radio
        /// buttons and with the INI "PDF" key.
        /// </summary>
        public bool print_pdf = false;

        /// <summary>
        /// The caller assigns these before showing the dialog; a null array hides the page
        /// navigation. page_idx is zero-based.
        /// </summary>
        public Bitmap[] bitmap_page;
        public int page_idx = 0;








        #region 코드
        //---------------------------------------------------------------------
        //
        //---------------------------------------------------------------------

        public frmPrint_Preview(bool print_horizon)
        {
            // The designer lays the form out for landscape, and the branches below reposition
            // controls for the chosen orientation.
            InitializeComponent();


            // Portrait gives a narrower, taller form, so the navigation and bottom bar move left
            // and down; the landscape branch repeats the designer coordinates.
            if (!print_horizon)
            {
                                                                                    // A4세로
                this.Size                       = new Size(844, 994);

                bt_previous_page.Location       = new System.Drawing.Point(306, 885);
                bt_next_page.Location           = new System.Drawing.Point(463, 885);

                lb_page.Location                = new System.Drawing.Point(370, 887);



                                                                                    // for (normal panel)
                zlb1.Location                   = new System.Drawing.Point(5,   925);
                cb_printer.Location             = new System.Drawing.Point(128, 924);

                zlb2.Location                   = new System.Drawing.Point(455, 925);
                rb_print.Location               = new System.Drawing.Point(580, 925);
                rb_pdf.Location                 = new System.Drawing.Point(668, 925);
                bt_print.Location               = new System.Drawing.Point(733, 924);
            }
            else
            {
                                                                                    // A4가로
                this.Size                       = new Size(1152, 876);

                bt_previous_page.Location       = new System.Drawing.Point(460, 767);
                bt_next_page.Location           = new System.Drawing.Point(617, 767);

                lb_page.Location                = new System.Drawing.Point(524, 769);



                                                                                    // for (normal panel)
                zlb1.Location                   = new System.Drawing.Point(5,   807);
                cb_printer.Location             = new System.Drawing.Point(128, 806);

                zlb2.Location                   = new System.Drawing.Point(763, 807);
                rb_print.Location               = new System.Drawing.Point(888, 807);
                rb_pdf.Location                 = new System.Drawing.Point(976, 807);
                bt_print.Location               = new System.Drawing.Point(1041, 806);
            }
        }
        private void frmPrint_Shown(object sender, EventArgs e)
        {
            // Ensures the config folder exists before any INI read or write.
            if (!Lib.zFILE.folder_exist(zzGlobal.path_ini_dir)) Lib.zFILE.folder_create(zzGlobal.path_ini_dir);


            //-------------------------------------------------------------
            // printer name 
            //-------------------------------------------------------------

            string[] printers = Lib.zRDLC.Get_Printers();
            for (int i = 0; i < printers.Length; i++) cb_printer.Items.Add(printers[i]);

            // With a DropDownList combo, the saved name selects an item only if it is in the list;
            // otherwise SelectedIndex stays -1 and Print refuses to continue.
            cb_printer.Text = Lib.zINI_FILE.ini_read("Printer", "Name", zzGlobal.path_config);
            print_pdf       = Lib.zX_TO_X.string_to_bool(Lib.zINI_FILE.ini_read("Printer", "PDF",  zzGlobal.path_config));
            // Setting Checked raises rb_CheckedChanged, which recomputes print_pdf and writes the
            // same value back to the INI.
            rb_print.Checked = !print_pdf;
            rb_pdf.Checked   =  print_pdf;


            if (bitmap_page != null)
            {
                imgbox.Image = bitmap_page[0];
                // For example, with three pages this shows "Page 1 / 3".
                lb_page.Text = string.Format("Page {0} / {1}", page_idx + 1, bitmap_page.Length);

            }
            else
            {
                bt_next_page.Visible     = false;
                bt_previous_page.Visible = false;

                lb_page.Visible          = false;
            }

            // Focus on the print button lets a single Enter start printing.
            bt_print.Focus();
        }

        public void set_paper()
        {

        }



        private void bt_print_Click(object sender, EventArgs e)
        {


            // Catches both an empty printer list and a saved name that matched no item.
            if (cb_printer.SelectedIndex == -1 || cb_printer.Text == "")
            {
                Lib.zMSG.Error("프린터가 설정되지 않았습니다.");
                return;
            }

            printer_name = cb_printer.Text;
            printer_idx  = cb_printer.SelectedIndex;


            // Both values are saved so the next preview starts with the same choices.
            Lib.zINI_FILE.ini_write("Printer", "Name", cb_printer.Text,        zzGlobal.path_config);
            Lib.zINI_FILE.ini_write("Printer", "PDF",  print_pdf.ToString(),   zzGlobal.path_config);


            // OK signals the caller to print with printer_name and print_pdf.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        
        private void rb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter on either radio button behaves like Print; the handler ignores its
                // arguments, so nulls are fine.
                this.bt_print_Click(null, null);
            }
        }
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Derived only from rb_print, so both buttons' CheckedChanged events give the same
            // value. It is saved at once, so the choice persists even if the dialog is cancelled.
            print_pdf = !rb_print.Checked;
            Lib.zINI_FILE.ini_write("Printer", "PDF", print_pdf.ToString(), zzGlobal.path_config);
        }

        private void bt_next_page_Click(object sender, EventArgs e)
        {
            // Stops at the last page; with three pages, index 2 is the highest reached.
            if (page_idx < bitmap_page.Length - 1)
            {
                page_idx++;
                
                imgbox.Image = bitmap_page[page_idx];
                lb_page.Text = string.Format("Page {0} / {1}", page_idx + 1, bitmap_page.Length);
            }
         
        }
        private void bt_previous_page_Click(object sender, EventArgs e)
        {
            // Stops at the first page, index 0.
            if (page_idx != 0)
            {
                page_idx--;

                imgbox.Image = bitmap_page[page_idx];
                lb_page.Text = string.Format("Page {0} / {1}", page_idx + 1, bitmap_page.Length);
            }
        }




        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Modifiers are stripped, so for example Shift+Escape acts like Escape.
            Keys key = (Keys)(keyData & ~(Keys.Shift
                                             | Keys.Control
                                             | Keys.Alt));

            switch (key)
            {

            //-----------------------------------------------------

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
                // Returning true swallows F10 so the default system handling for that key never
                // runs.
                return true;

            case Keys.F11:          
                break;

            case Keys.F12:          
                break;

            //-----------------------------------------------------
            case Keys.Escape:       
                // Closes without setting DialogResult to OK, so the caller treats this as not
                // printing.
                Close(); 
                return true;
            //-----------------------------------------------------
            }
            // F1–F9, F11, F12 and all other keys fall through to the default handling.
            return base.ProcessCmdKey(ref msg1, keyData);
        }
        #endregion
    }
}
