/*
 * Shows a borderless, rounded, draggable window with an animated wait panel while it refreshes
 * files from a database. Once the window is shown, it stops the running main program, fills in the
 * shared database settings and starts a background thread that hands the download to a thread-pool
 * worker. The worker writes every file record under the application path. It then marshals back to
 * the UI thread, which restarts the main program and closes the form. The animation timer and the
 * drag handlers run on the UI thread throughout.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using System.Runtime.InteropServices;
using Lib;
using System.Security.Principal;

namespace AutoUpdate
{
    public partial class frmMain : Form
    {
        DataTable dt_ver_file;
        DataTable dt_delete_file;
        private System.Windows.Forms.Timer timer_refresh = null;
        bool form_move = false;
        Point form_move_location;
        Point move_location;
        Thread thread;
        bool thread_working1 = false;
        public frmMain()
        {
            InitializeComponent();
            frm_Init();
            DoubleBuffered = true;
            // Clips the window to a rounded rectangle with 20-pixel corner ellipses, using Width
            // and Height as set by InitializeComponent.
            Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, Width, Height, 20, 20));
            dt_delete_file = new DataTable();
            dt_delete_file.Columns.Add("pkey");
        }
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect,
            int nWidthEllipse,
            int nHeightEllipse);
        public void frm_Init()
        {
            // The same three handlers go on the form and on each visible child, so pressing on any
            // of them starts a drag; lb_point is not wired and only supplies a (0,0) offset.
            MouseDown += new MouseEventHandler(pn_MouseDown);
            MouseUp += new MouseEventHandler(pn_MouseUp);
            MouseMove += new MouseEventHandler(pn_MouseMove);
            zpn_wait.MouseDown += new MouseEventHandler(pn_MouseDown);
            zpn_wait.MouseUp += new MouseEventHandler(pn_MouseUp);
            zpn_wait.MouseMove += new MouseEventHandler(pn_MouseMove);
            lb_txt.MouseDown += new MouseEventHandler(pn_MouseDown);
            lb_txt.MouseUp += new MouseEventHandler(pn_MouseUp);
            lb_txt.MouseMove += new MouseEventHandler(pn_MouseMove);
            lb_link.MouseDown += new MouseEventHandler(pn_MouseDown);
            lb_link.MouseUp += new MouseEventHandler(pn_MouseUp);
            lb_link.MouseMove += new MouseEventHandler(pn_MouseMove);
            // Ticks every 100 ms on the UI thread to advance the wait animation.
            timer_refresh = new System.Windows.Forms.Timer();
            timer_refresh.Interval = 100;
            timer_refresh.Tick += new EventHandler(Timer_refresh_Tick);
            timer_refresh.Start();
        }
        private void frmMain_Shown(object sender, EventArgs e)
        {
            // BELTETEC 프로그램 종료
            zPROCESS.kill("ralroLin");
            // The database host is read as text from a web address, the other settings are fixed,
            // and all are stored on the shared static connection before the worker starts.
            zMARIADB.zIP = zWEBSITE.read_text("http://updates.example/ip");
            zMARIADB.zPort = "3306";
            zMARIADB.zName = "erp_info";
            zMARIADB.zID = "db_user";
            zMARIADB.zPW = "YOUR_DB_PASSWORD";
            thread = new Thread(new ParameterizedThreadStart(fn_thread_work1));
            thread.IsBackground = true;
            thread.Start();
        }
        private void Timer_refresh_Tick(object sender, EventArgs e)
        {
            // Cycles frames 0 through 11, matching the twelve images set on the panel, so one loop
            // takes about 1.2 s.
            if (zpn_wait._image_num == 11)
                zpn_wait._image_num = 0;
            else
                zpn_wait._image_num += 1;
        }
        private void pn_MouseDown(object sender, MouseEventArgs e)
        {
            form_move = true;
            // Stores the press point relative to the pressed control; pn_MouseMove subtracts it so
            // the grabbed point stays under the cursor.
            form_move_location = e.Location;

        }
        private void pn_MouseUp(object sender, MouseEventArgs e)
        {
            form_move = false;
        }
        private void pn_MouseMove(object sender, MouseEventArgs e)
        {
            zPANEL_BIG pn = sender as zPANEL_BIG;
            Label lb = sender as Label;
            frmMain frm = sender as frmMain;
            // Takes the sender's offset inside the form; for the form itself lb_point sits at
            // (0,0), so the offset is zero.
            if (pn != null)
                move_location = pn.Location;
            else if (lb != null)
                move_location = lb.Location;
            else if (frm != null)
                move_location = lb_point.Location;
            else
                return;
            if (form_move == true)
            {
                // Example: pressing at (10,5) inside lb_txt at (11,159) with the cursor at screen
                // (500,400) puts the form at (479,236).
                SetDesktopLocation
                (
                    Control.MousePosition.X - form_move_location.X - move_location.X,
                    Control.MousePosition.Y - form_move_location.Y - move_location.Y
                );
            }
        }
        public bool IsAdministrator()
        {
            // Returns true only when the current Windows identity is in the built-in
            // Administrators role; a null identity gives false.
            var currentUserIdentity = WindowsIdentity.GetCurrent();
            if (currentUserIdentity != null)
            {
                var principal = new WindowsPrincipal(currentUserIdentity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            return false;
        }
        private int pkey = 0;
        #region thread
        // Thread Function
        public void fn_thread_work1(object o)
        {
            thread_working1 = true;
            // The download runs on a pool thread, so this thread ends right after queuing it.
            ThreadPool.QueueUserWorkItem(new WaitCallback(fn_thread_invoke1));
            thread_working1 = false;
        }
        public void fn_thread_invoke1(object o)
        {
            // If the connection cannot be opened, nothing is downloaded, yet fn_done1 still
            // restarts the program and closes the form.
            if (zMARIADB.open() == false)
            {
                BeginInvoke(new EventHandler(fn_done1));
                return;
            }
            zMARIADB.command = "SELECT '','',pkey,idx,NAME,file_name,file_ext,check_file,file_path FROM t_ver_file;";
            zMARIADB.cmd_read();
            dt_ver_file = zMARIADB.dt.Copy();
            foreach (DataRow row1 in dt_ver_file.Rows)
            {
                if (row1["pkey"].ToString() != "")
                {
                    // Fetches each file's bytes in a separate query by its escaped key.
                    zMARIADB.command = string.Format("SELECT file FROM t_ver_file WHERE pkey='{0}';", MySqlHelper.EscapeString(row1["pkey"].ToString()));
                    byte[] arr_file = zMARIADB.cmd_read_byte();
                    // Example: file_path "bin" and name "a.dll" give the application path followed
                    // by "bin\a.dll", while an empty file_path gives "\a.dll". "name" finds the
                    // NAME column because DataTable falls back to a case-insensitive column match.
                    string file_path = string.Format("{0}{1}\\{2}", zAPP.path, row1["file_path"], row1["name"]);
                    zFILE.file_delete(file_path);
                    // A folder is created only for a non-empty subfolder.
                    if (row1["file_path"].ToString() == "")
                    {
                    }
                    else
                    {
                        zFILE.folder_create(string.Format("{0}{1}\\", zAPP.path, row1["file_path"].ToString()));
                    }
                    zFILE.file_create(file_path, arr_file);
                }
            }
            // BeginInvoke moves completion onto the UI thread, where the form can be closed.
            BeginInvoke(new EventHandler(fn_done1));
        }
        public void fn_done1(object o, EventArgs e)
        {
            // Restarts the main program; closing this form then ends the message loop and the
            // updater.
            zPROCESS.start("ralroLin.exe");
            Close();
        }
        #endregion
    }
}
