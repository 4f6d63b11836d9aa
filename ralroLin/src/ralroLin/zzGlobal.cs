/*
 * Keeps process-wide static state shared by all forms: the main window and tab control, the
 * signed-in user's credentials and data rows, database connection settings, configuration paths,
 * and common colours, fonts and sizes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Management;


using System.Drawing;

namespace ralroLin
{
    public class zzGlobal
    {
        static public frmMain main;

        static public string user_id = "";
        static public string user_pw = "";
        static public DataRow dr_user = null;
        static public DataRow dr_my_company = null;

        static public bool img_logo   = false;
        static public bool img_stamp  = false;


        static public Manina.Windows.Forms.TabControl tabcontrol;

        static public string path_ini_dir = "zINI/";
        /// <summary>
        /// Static initializers run in textual order, so path_ini_dir must stay declared above this
        /// field; the result is "./zINI/zConfig.ini".
        /// </summary>
        static public string path_config = "./" + path_ini_dir + "zConfig.ini";

        static public string path_db_config = "./MySql.Data.Database.dll";


        static public string db_ip;
        static public string db_port;
        static public string db_name;
        static public string db_id;
        static public string db_pw;

        static public string sys_time()
        {
            // Uses the local clock with a 24-hour, zero-padded pattern, so nine minutes past eight
            // in the evening renders with hour "20" and minute "09".
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");            
        }

        static public Color color_control = Color.FromArgb(240, 240, 240);

        static public Color color_AlternateRowBackColor = Color.WhiteSmoke;
        

        static public Color color_ztb_focus_disable = Color.LightGray;
        /// <summary>
        /// Background that the zzEvent focus handlers give check boxes and radio buttons;
        /// color_control is what their LostFocus handlers restore.
        /// </summary>
        static public Color color_ztb_focus = Color.FromArgb(229, 243, 254);
        static public Color color_ztb_focus1 = Color.FromArgb(179, 215, 243);
 
        static public Rectangle rect_tab_Invalidate = new Rectangle(0, 0, 500, 50);

        static public Font listbox_font = new Font("맑은 고딕", 10.5f);
        static public int listbox_height = 250;

        static public Size size_thumbnail = new Size(300, 300);  
        static public Size size_image = new Size(2560, 1440);

        static public Image addon_main = null;
        static public string addon_main_link = "";
    }
}
