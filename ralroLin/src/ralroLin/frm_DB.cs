/*
 * Lets the user view and change the database login kept in the config file at
 * zzGlobal.path_db_config. When the dialog is shown, it reads four encrypted entries from the
 * "database" section and decrypts them. It writes back a default for any entry that comes back
 * null or empty, then fills the id and password boxes. Saving encrypts the box contents into the
 * file, copies the connection values into zzGlobal, and closes with DialogResult.OK so the caller
 * can tell a save from a plain close.
 */
using System;
using System.Windows.Forms;

namespace ralroLin
{
    public partial class frm_DB : Form
    {
        public frm_DB()
        {
            InitializeComponent();
        }

        // =================================================================
        // Form Events
        // =================================================================
        private void frm_DB_Load(object sender, EventArgs e)
        {

        }

        private void frm_DB_Shown(object sender, EventArgs e)
        {
            string db;
            string port;
            string id;
            string pw;

            string str_db;
            string str_port;
            string str_id;
            string str_pw;
            // Each entry is read here and decrypted below; an entry that is null or empty after
            // decryption is replaced in memory and also written back encrypted, so the file holds
            // all four keys after the first showing. Only id and password reach the boxes; db and
            // port are read just to fill gaps in the file.
            db = Lib.zINI_FILE.ini_read("database", "db", zzGlobal.path_db_config);
            port = Lib.zINI_FILE.ini_read("database", "port", zzGlobal.path_db_config);
            id = Lib.zINI_FILE.ini_read("database", "id", zzGlobal.path_db_config);
            pw = Lib.zINI_FILE.ini_read("database", "pw", zzGlobal.path_db_config);

            str_db = Lib.zAES_DES.decryption(db);
            str_port = Lib.zAES_DES.decryption(port);
            str_id = Lib.zAES_DES.decryption(id);
            str_pw = Lib.zAES_DES.decryption(pw);

            if ((str_db == null) || (str_db == ""))
            {
                str_db = "ertech_erp";
                Lib.zINI_FILE.ini_write("database", "db", Lib.zAES_DES.encryption("ertech_erp"), zzGlobal.path_db_config);
            }
            if ((str_port == null) || (str_port == ""))
            {
                str_port = "3306";
                Lib.zINI_FILE.ini_write("database", "port", Lib.zAES_DES.encryption("3306"), zzGlobal.path_db_config);
            }
            if ((str_id == null) || (str_id == ""))
            {
                str_id = "root";
                Lib.zINI_FILE.ini_write("database", "id", Lib.zAES_DES.encryption("root"), zzGlobal.path_db_config);
            }
            if ((str_pw == null) || (str_pw == ""))
            {
                str_pw = "<LOCAL_DB_PASSWORD>";
                Lib.zINI_FILE.ini_write("database", "pw", Lib.zAES_DES.encryption("<LOCAL_DB_PASSWORD>"), zzGlobal.path_db_config);
            }

            ztb_id.Focus();
            ztb_id.T = str_id;

            // The mask is applied before the password text is assigned through T.
            ztb_pw.PasswordChar = '●';
            ztb_pw.T = str_pw;
        }

        /// <summary>
        /// This only refills the two boxes with default credentials; nothing reaches the file or
        /// zzGlobal until save is pressed.
        /// </summary>
        private void bt_default_Click(object sender, EventArgs e)
        {
            bt_default.Focus();
            ztb_id.T = "root";
            ztb_pw.PasswordChar = '●';
            ztb_pw.T = "<LOCAL_DB_PASSWORD>";
        }

        /// <summary>
        /// The database name and port are written as fixed values, not the ones read when the
        /// dialog was shown; only id and password come from the boxes. The host put into zzGlobal
        /// is always localhost.
        /// </summary>
        private void bt_save_Click(object sender, EventArgs e)
        {
            Lib.zINI_FILE.ini_write("database", "db", Lib.zAES_DES.encryption("ertech_erp"), zzGlobal.path_db_config);
            Lib.zINI_FILE.ini_write("database", "port", Lib.zAES_DES.encryption("3306"), zzGlobal.path_db_config);
            Lib.zINI_FILE.ini_write("database", "id", Lib.zAES_DES.encryption(ztb_id.Text), zzGlobal.path_db_config);
            Lib.zINI_FILE.ini_write("database", "pw", Lib.zAES_DES.encryption(ztb_pw.Text), zzGlobal.path_db_config);
            zzGlobal.db_ip = "localhost";
            zzGlobal.db_port = "3306";
            zzGlobal.db_name = "ertech_erp";
            zzGlobal.db_id = ztb_id.Text;
            zzGlobal.db_pw = ztb_pw.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 엔터를 텡크로 연결
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            // Modifier bits are stripped so that, for example, Shift+Enter (Keys.Shift |
            // Keys.Return) still matches Keys.Return.
            Keys keyAction = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);

            switch (keyAction)
            {
                // Enter moves focus from id to password to the save button, and returning true
                // keeps the key from reaching the focused control. From any other control, Enter
                // goes to the base handler.
                case Keys.Return:
                    if (ztb_id.Focused)
                    {
                        ztb_pw.Focus();
                        return true;
                    }
                    if (ztb_pw.Focused)
                    {
                        bt_save.Focus();
                        return true;
                    }
                    break;
                // Up, Down and P are passed to the base handler unchanged.
                case Keys.Up:
                    break;
                case Keys.Down:
                    break;
                case Keys.P:
                    break;
            }

            return base.ProcessCmdKey(ref msg1, keyData);
        }
    }
}
