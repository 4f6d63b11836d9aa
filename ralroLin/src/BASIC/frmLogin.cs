/*
 * Runs the borderless login window: the constructor lays out the form and runs startup checks that
 * set shared state in zzGlobal and the zMARIADB/zMARIADB_BELTETEC connection settings, which later
 * steps rely on. When the form is shown, server_select chooses the target database from the server
 * combo box and rewrites the saved server list. The login button calls server_select again, then
 * checks company registration and approval against the central database before checking the staff
 * name and password. A successful login opens frmMain and hides this form; closing frmMain closes
 * this one.
 */
using Lib;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ralroLin;

namespace BASIC
{
    public partial class frmLogin : Form
    {
		/// <summary>
		/// Created on first login and reused while it is not disposed.
		/// </summary>
		ralroLin.frmMain _frmMain;

		/// <summary>
		/// True between MouseDown and MouseUp on any drag surface wired in init_controls; MouseMove
		/// only moves the form while it is set.
		/// </summary>
		bool form_move = false;
		/// <summary>
		/// Cursor offset inside the pressed control when the drag started, in that control's
		/// coordinates.
		/// </summary>
		Point form_move_location;

		/// <summary>
		/// Location of the control under the cursor, subtracted so the form, not the control, lines
		/// up with the cursor.
		/// </summary>
		Point move_location;

		Timer timer_server_check;

		string old_server_name;
		string now_server_name;

		[DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
		private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

		/// <summary>
		/// Saved server names in Host1..Host5 order; its single "name" column is added in the
		/// constructor before fn_ini fills it.
		/// </summary>
		DataTable dt_server_list = new DataTable();

		public frmLogin()
		{
			// The controls must exist before init_controls attaches handlers to them.
			InitializeComponent();

			// Must run before check_ver, check_rdlc and check_addon, because it sets the
			// zMARIADB_BELTETEC connection settings they open.
			init_controls();

			// double_buffering
			this.DoubleBuffered = true; // 깜빡임 제거

			// Clips the window to a rounded rectangle with 20-pixel corner ellipses, since the
			// form has no border; it uses the size set by InitializeComponent.
			this.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 20, 20));

			// fn_ini adds rows by position, so the column has to exist first.
			dt_server_list.Columns.Add("name");

			// fn_ini loads the saved ID and server list; check_db_setting then puts the local
			// database settings in zzGlobal, which server_select uses when the form is shown.
			fn_ini();
			check_db_setting();

			// 업데이트 버전검사
			check_ver();
			// Each check returns quietly when the central database cannot be opened, so startup
			// still completes offline.
			check_rdlc();

			// addon
			check_addon();
		}
		/// <summary>
		/// Makes the form, banner and labels act as drag handles, so the borderless window can be
		/// moved.
		/// </summary>
		public void init_controls()
		{
			this.MouseDown += new MouseEventHandler(pn_MouseDown);
			this.MouseUp += new MouseEventHandler(pn_MouseUp);
			this.MouseMove += new MouseEventHandler(pn_MouseMove);

			zpn_banner.MouseDown += new MouseEventHandler(pn_MouseDown);
			zpn_banner.MouseUp += new MouseEventHandler(pn_MouseUp);
			zpn_banner.MouseMove += new MouseEventHandler(pn_MouseMove);

			lb_server.MouseDown += new MouseEventHandler(pn_MouseDown);
			lb_server.MouseUp += new MouseEventHandler(pn_MouseUp);
			lb_server.MouseMove += new MouseEventHandler(pn_MouseMove);

			lb_id.MouseDown += new MouseEventHandler(pn_MouseDown);
			lb_id.MouseUp += new MouseEventHandler(pn_MouseUp);
			lb_id.MouseMove += new MouseEventHandler(pn_MouseMove);

			lb_pw.MouseDown += new MouseEventHandler(pn_MouseDown);
			lb_pw.MouseUp += new MouseEventHandler(pn_MouseUp);
			lb_pw.MouseMove += new MouseEventHandler(pn_MouseMove);

			lb_ver.MouseDown += new MouseEventHandler(pn_MouseDown);
			lb_ver.MouseUp += new MouseEventHandler(pn_MouseUp);
			lb_ver.MouseMove += new MouseEventHandler(pn_MouseMove);


			// default
			zbt_db.Location = zbt_join.Location;
			// The local-install button takes the join button's place; server_select shows at most
			// one of them.
			lb_ver.Text = "Rev" + _Rev.ver;

			// S/W Management DB 접속정보
			zMARIADB_BELTETEC.zIP = zWEBSITE.read_text("http://erp-vendor.example/ip");
			zMARIADB_BELTETEC.zPort = "3306";
			zMARIADB_BELTETEC.zName = "ertech_erp_info";
			zMARIADB_BELTETEC.zID = "<CENTRAL_DB_USER>";
			zMARIADB_BELTETEC.zPW = "<CENTRAL_DB_PASSWORD>";
		}

		/// <summary>
		/// Wraps values in MySqlHelper.EscapeString before they are put inside quoted SQL literals;
		/// Convert.ToString turns null or DBNull into an empty string first.
		/// </summary>
		private static string esc(object value)
		{
			return MySqlHelper.EscapeString(Convert.ToString(value));
		}

		#region 폼 이동
		/// <summary>
		/// Remembers where inside the pressed control the drag began.
		/// </summary>
		private void pn_MouseDown(object sender, MouseEventArgs e)
		{
			form_move = true;
			form_move_location = e.Location;
		}

		private void pn_MouseUp(object sender, MouseEventArgs e)
		{
			form_move = false;
		}

		/// <summary>
		/// Form position = cursor - grab offset - control location. Example: a press at (50,20) on
		/// the banner at (0,0) with the cursor at (500,300) puts the form at (450,280). A label at
		/// (152,240) pressed at (10,5) gives the same form position for the same cursor, because
		/// e.Location is measured from the label. Senders of other types are ignored.
		/// </summary>
		private void pn_MouseMove(object sender, MouseEventArgs e)
		{
			zPANEL pnl = sender as zPANEL;
			Label lbl = sender as Label;
			frmLogin frm = sender as frmLogin;

			// zPANEL is tested before Label, and the form itself uses the banner's location, which
			// is (0,0).
			if (pnl != null) move_location = pnl.Location;
			else if (lbl != null) move_location = lbl.Location;
			else if (frm != null) move_location = zpn_banner.Location;
			else return;

			if (form_move == true) {
				// move object
				this.SetDesktopLocation(Cursor.Position.X - form_move_location.X - move_location.X, Cursor.Position.Y - form_move_location.Y - move_location.Y);
			}
		}
		#endregion

		/// <summary>
		/// The ID box is filled whatever AutoLogin holds, because the save-ID toggle is forced on
		/// here.
		/// </summary>
		public void fn_ini()
		{

			if (!zFILE.folder_exist(zzGlobal.path_ini_dir)) zFILE.folder_create(zzGlobal.path_ini_dir);

			zbt_id_save._checked = true;
			ztb_id.T = zINI_FILE.ini_read("frmLogin", "ID", zzGlobal.path_config);

			string host = "";
			// Reads Host1..Host5 and skips empty entries, so the combo box can hold up to five
			// names; the first one is selected when any exist.
			for (int i = 0; i < 5; i++)
			{
				host = zINI_FILE.ini_read("Server", string.Format("Host{0}", i + 1), zzGlobal.path_config);
				if (host.Length != 0) dt_server_list.Rows.Add(host);
			}

			cb_server.Items.Clear();
			foreach (DataRow dr in dt_server_list.Rows)
			{
				cb_server.Items.Add(dr["name"]);
			}
			if (cb_server.Items.Count > 0) cb_server.SelectedIndex = 0;
		}
		/// <summary>
		/// Makes sure the encrypted database config exists and has usable values, then copies the
		/// decrypted values into zzGlobal. The host is always localhost here; server_select sets a
		/// different host for a named server.
		/// </summary>
		public void check_db_setting()
		{
			// A missing file is first written with encrypted defaults, so the reads below find
			// values.
			if (!zFILE.file_exsit(zzGlobal.path_db_config))
			{
				zINI_FILE.ini_write("database", "db", zAES_DES.encryption("ertech_erp"), zzGlobal.path_db_config);
				zINI_FILE.ini_write("database", "port", zAES_DES.encryption("3306"), zzGlobal.path_db_config);
				zINI_FILE.ini_write("database", "id", zAES_DES.encryption("root"), zzGlobal.path_db_config);
				zINI_FILE.ini_write("database", "pw", zAES_DES.encryption("<LOCAL_DB_PASSWORD>"), zzGlobal.path_db_config);
			}

			string zdb = "";
			string zport = "";
			string id = "";
			string pw = "";

			string zdb_enc = "";
			string zport_enc = "";
			string id_enc = "";
			string pw_enc = "";

			zdb = zINI_FILE.ini_read("database", "db", zzGlobal.path_db_config);
			zport = zINI_FILE.ini_read("database", "port", zzGlobal.path_db_config);
			id = zINI_FILE.ini_read("database", "id", zzGlobal.path_db_config);
			pw = zINI_FILE.ini_read("database", "pw", zzGlobal.path_db_config);

			// The *_enc variables hold the decrypted text, despite their names.
			zdb_enc = zAES_DES.decryption(zdb);
			zport_enc = zAES_DES.decryption(zport);
			id_enc = zAES_DES.decryption(id);
			pw_enc = zAES_DES.decryption(pw);



			// Any value that is null or empty after decryption falls back to its default and is
			// written back encrypted, so the next start reads a valid entry.
			if (zdb_enc == null || zdb_enc == "") {
				zdb_enc = "ertech_erp";
				zINI_FILE.ini_write("database", "db", zAES_DES.encryption("ertech_erp"), zzGlobal.path_db_config);
			}
			if (zport_enc == null || zport_enc == "") {
				zport_enc = "3306";
				zINI_FILE.ini_write("database", "port", zAES_DES.encryption("3306"), zzGlobal.path_db_config);
			}
			if (id_enc == null || id_enc == "") {
				id_enc = "root";
				zINI_FILE.ini_write("database", "id", zAES_DES.encryption("root"), zzGlobal.path_db_config);
			}
			if (pw_enc == null || pw_enc == "") {
				pw_enc = "<LOCAL_DB_PASSWORD>";
				zINI_FILE.ini_write("database", "pw", zAES_DES.encryption("<LOCAL_DB_PASSWORD>"), zzGlobal.path_db_config);
			}

			zzGlobal.db_ip = "localhost";
			zzGlobal.db_port = zport_enc;
			zzGlobal.db_name = zdb_enc;
			zzGlobal.db_id = id_enc;
			zzGlobal.db_pw = pw_enc;


		}

		/// <summary>
		/// Compares this build's _Rev.ver with the ver column of the central t_ver row whose pkey
		/// is 0. AutoUpdate.exe is started only when they differ and _Rev.ver_check is true; the
		/// login form keeps running either way.
		/// </summary>
		public void check_ver()
		{
			if (!zMARIADB_BELTETEC.open()) return;

			if (!zMARIADB_BELTETEC.database_exist("ertech_erp_info")) return;

			zMARIADB_BELTETEC.command = string.Format("SELECT * FROM t_ver WHERE pkey=0;");
			zMARIADB_BELTETEC.cmd_read();
			if (zMARIADB_BELTETEC.dr.Length == 0) return;


			if (_Rev.ver == zMARIADB_BELTETEC.dr[0]["ver"].ToString()) return;
			if (_Rev.ver_check) zPROCESS.start("AutoUpdate.exe");
		}

		/// <summary>
		/// Keeps the report files in ./RDLC matching the central t_rdlc_files table, keyed by
		/// pkey_name and compared by update_time.
		/// </summary>
		public void check_rdlc()
		{
			if (!zMARIADB_BELTETEC.open()) return;
			if (!zMARIADB_BELTETEC.database_exist("ertech_erp_info")) return;

			zMARIADB_BELTETEC.command = string.Format("SELECT pkey_name,update_time FROM t_rdlc_files;");
			zMARIADB_BELTETEC.cmd_read();
			if (zMARIADB_BELTETEC.dr.Length == 0) return;


			// 서버 데이터베이스 목록
			string path_info = "./RDLC/_info.conf";
			zMARIADB_BELTETEC.command = string.Format("SELECT pkey_name,update_time FROM t_rdlc_files;");
			zMARIADB_BELTETEC.cmd_read();
			DataTable dt_server_rdlc = zMARIADB_BELTETEC.dt.Copy();

			if (dt_server_rdlc == null) return;

			// ./RDLC/_info.conf holds the update_time last downloaded for each report name.
			zINI.open(path_info);
			foreach (DataRow dr in dt_server_rdlc.Rows)
			{
				string name = dr["pkey_name"].ToString();
				string upt = zINI.read("rdlc", name);
				string t = dr["update_time"].ToString();

				byte[] img;
				string path = string.Format("./RDLC/{0}.rdlc", name);
				// A report is downloaded when its stored time differs from the server's, including
				// when no time is stored yet.
				if (upt != t)
				{
					zMARIADB_BELTETEC.command = string.Format("SELECT files FROM t_rdlc_files WHERE pkey_name='{0}';", esc(name));
					img = zMARIADB_BELTETEC.cmd_read_byte();
					// The stored time is updated only after the bytes arrive and the file is
					// rewritten, so a failed download is tried again on the next start.
					if (img != null) {

						zFILE.file_delete(path);
						zFILE.file_create(path, img);
						zINI.write<string>("rdlc", dr["pkey_name"].ToString(), dr["update_time"].ToString());
					}
				}
			}
		}

		/// <summary>
		/// Makes sure the local company (the t_my_company row with pkey 0) is listed in the central
		/// t_company table, then keeps the local join_ok in step with it. Nothing happens if the
		/// central database is unreachable or the local company row is missing.
		/// </summary>
		public void check_login()
		{
			if (!zMARIADB_BELTETEC.open()) return;

			if (!zMARIADB_BELTETEC.database_exist("ertech_erp_info")) return;

			// 최초 사용자 검사
			zMARIADB.command = string.Format("SELECT * FROM t_my_company where pkey=0;");
			zMARIADB.cmd_read();
			if (zMARIADB.dr.Length == 0) return;

			// 중앙서버에 join 유무 검사
			zMARIADB_BELTETEC.command = string.Format("SELECT * FROM t_company where registration='{0}';", esc(zMARIADB.dr[0]["registration"]));
			zMARIADB_BELTETEC.cmd_read();
			// Not yet registered centrally: inserts the company, with a yyyyMMddHHmmss timestamp
			// as the first value, then writes a matching t_company_log row and clears the local
			// join_ok, which puts the login flow into the waiting-for-approval case.
			if (zMARIADB_BELTETEC.dr.Length == 0) {
				zMARIADB_BELTETEC.command = "INSERT INTO t_company VALUES(";
				zMARIADB_BELTETEC.command += string.Format("'{0}',", DateTime.Now.ToString("yyyyMMddHHmmss"));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["company_group"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["company_type"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["company_etc"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["name"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["registration"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["resident"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["business_type"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["type"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["item"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["address"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["tel"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["fax"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["email"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}');", "");
				zMARIADB_BELTETEC.cmd();

				// 로그
				zMARIADB_BELTETEC.command = "INSERT INTO t_company_log VALUES(";
				zMARIADB_BELTETEC.command += string.Format("'{0}',", DateTime.Now.ToString("yyyyMMddHHmmss"));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["company_group"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["company_type"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["company_etc"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["name"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["registration"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["resident"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["business_type"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["type"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["item"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["address"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["tel"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}',", esc(zMARIADB.dr[0]["fax"]));
				zMARIADB_BELTETEC.command += string.Format("'{0}');", esc(zMARIADB.dr[0]["email"]));
				zMARIADB_BELTETEC.cmd();


				zMARIADB.command = string.Format("UPDATE t_my_company SET join_ok='' WHERE pkey='0';");
				zMARIADB.cmd();
			}
			else {
				// Already registered: the central approval value overwrites the local one.
				zMARIADB.command = string.Format("UPDATE t_my_company SET join_ok='{0}' WHERE pkey='0';", esc(zMARIADB_BELTETEC.dr[0]["join_ok"]));
				zMARIADB.cmd();
			}
		}

		/// <summary>
		/// Loads the main add-on image and link into zzGlobal. When the central database or its
		/// info database is unavailable, it falls back to a cached ./AD/0.jpg and ./AD/ad.ini when
		/// they exist.
		/// </summary>
		public void check_addon()
		{
			if (!zMARIADB_BELTETEC.open()) {
				// 로컬 이미지(만약을 위해)
				if (zFILE.file_exsit("./AD/0.jpg")) {
					zzGlobal.addon_main = new Bitmap("./AD/0.jpg");
					zzGlobal.addon_main_link = zINI_FILE.ini_read("addon", "0", "./AD/ad.ini");
				}
				return;
			}

			if (!zMARIADB_BELTETEC.database_exist("ertech_erp_info")) {
				// 로컬 이미지(만약을 위해)
				if (zFILE.file_exsit("./AD/0.jpg")) {
					zzGlobal.addon_main = new Bitmap("./AD/0.jpg");
					zzGlobal.addon_main_link = zINI_FILE.ini_read("addon", "0", "./AD/ad.ini");
				}
				return;
			}

			// addon 폴더 내 파일 삭제
			zFILE.folder_delete("AD");
			zFILE.folder_create("AD");

			zMARIADB_BELTETEC.command = string.Format("SELECT pkey FROM t_addon_files WHERE pkey='0';");
			zMARIADB_BELTETEC.cmd_read();
			if (zMARIADB_BELTETEC.dt.Rows.Count == 0) {
				return;
			}

			// image
			zMARIADB_BELTETEC.command = string.Format("SELECT link FROM t_addon WHERE pkey='0';");
			zMARIADB_BELTETEC.cmd_read();
			zzGlobal.addon_main_link = zMARIADB_BELTETEC.dr[0]["link"].ToString();

			// The downloaded image and link are saved locally, so the next offline start can use
			// them.
			byte[] img = zMARIADB_BELTETEC.cmd_read_byte("SELECT image FROM t_addon_files WHERE pkey='0';");
			zzGlobal.addon_main = zIMAGE.byte_to_image(img);
			zIMAGE.save(zzGlobal.addon_main, "./AD/0.jpg");
			zINI_FILE.ini_write("addon", "0", zzGlobal.addon_main_link, "./AD/ad.ini");



		}

		/// <summary>
		/// server_select runs here, after the form is shown, rather than in the constructor, so its
		/// connection tests and any message boxes appear once the window is up.
		/// </summary>
		private void frmLogin_Shown(object sender, EventArgs e)
		{
			timer_server_check = new Timer();
			timer_server_check.Interval = 500;
			timer_server_check.Tick += Timer_server_check_Tick;
			timer_server_check.Start();

			server_select();
		}

		private void Timer_server_check_Tick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sets the zMARIADB connection for the server typed or selected in cb_server, decides
		/// which setup button to show, then saves the server list and reloads the combo box. The
		/// three flags are reset first, so each call reflects only the current choice.
		/// </summary>
		public void server_select()
		{
			init_db_setup = false;
			db_setup_error = false;
			init_join = false;

			// Local DB
			if (cb_server.Text.ToLower() == "local" || cb_server.Text.ToLower() == "localhost" || cb_server.Text.ToLower() == "127.0.0.1")
			{
				// config 사용
				zMARIADB.zIP = "localhost";
				zMARIADB.zPort = zzGlobal.db_port;
				zMARIADB.zName = zzGlobal.db_name;
				zMARIADB.zID = zzGlobal.db_id;
				zMARIADB.zPW = zzGlobal.db_pw;

				// 접속
				if (!zMARIADB.open())
				{
					// 서버 PING 테스트
					if (zNETWORK.Ping("127.0.0.1", 3306))
					{
						// 서버가 있다면 기본 계정으로 테스트
						zMARIADB.zID = "root";
						zMARIADB.zPW = "<LOCAL_DB_PASSWORD>";
						if (zMARIADB.open())
						{
							zMARIADB.close();

							zMARIADB.zID = zzGlobal.db_id;
							zMARIADB.zPW = zzGlobal.db_pw;
						}
						else
						{
							// 미설치 상태
							init_db_setup = true;
							db_setup_error = true;
						}
					}
					else
					{
						// 미설치 상태
					}
				}
				else
				{
					// Connected: a missing database sets db_setup_error, and an empty company
					// table marks a first-time user who needs to join.
					if (zMARIADB.database_exist("ertech_erp"))
					{
                        zMARIADB.command = string.Format("SELECT * FROM t_my_company WHERE pkey=0;"); 
						zMARIADB.cmd_read();
						if (zMARIADB.dr.Length == 0)
						{
							init_join = true;
						}
					}
					else
					{
						db_setup_error = true;
					}
				}
			}
			// BELTETEC
			else if (cb_server.Text.ToLower() == "ertech")
			{
				// The central server's address is fetched over HTTP on each call; its database
				// settings are fixed.
				zMARIADB.zIP = zWEBSITE.read_text("http://erp-vendor.example/ip");
				zMARIADB.zPort = "3306";
				zMARIADB.zName = "ertech_erp";
				zMARIADB.zID = "<CENTRAL_DB_USER>";
				zMARIADB.zPW = "<CENTRAL_DB_PASSWORD>";
			}
			// 그 외 지정서버
			else
			{
				// Any other text is used as the host, with the port, database and account from the
				// local config.
				zMARIADB.zIP = cb_server.Text;
				zMARIADB.zPort = zzGlobal.db_port;
				zMARIADB.zName = zzGlobal.db_name;
				zMARIADB.zID = zzGlobal.db_id;
				zMARIADB.zPW = zzGlobal.db_pw;
			}

			// Shows at most one of the two buttons; the database setup case wins over the join
			// case.
			if (init_db_setup)
			{
				zbt_db.Visible = true;
				zbt_join.Visible = false;
			}
			else if (init_join)
			{
				zbt_db.Visible = false;
				zbt_join.Visible = true;
			}
			else
			{
				zbt_db.Visible = false;
				zbt_join.Visible = false;
			}

			// 접속해야 할 서버
			// 기존 설정 목록에 있을경우 중복 제거
			DataTable dt = new DataTable();
			dt.Columns.Add("name");
			dt.Rows.Add(cb_server.Text);
			foreach (DataRow dr in dt_server_list.Rows)
			{
				if (dr["name"].ToString().ToLower() != cb_server.Text) dt.Rows.Add(dr["name"]);
			}

			DataTable dt_sel = zDATATABLE.select(dt, "", 4);
            // A "local" entry is appended when missing, so the saved list always has at least one
            // non-empty name and selecting index 0 below has an item to select.
            if (zDATATABLE.select(dt_sel, "name='local'").Rows.Count == 0) dt_sel.Rows.Add("local");

			// ini에 저장(최대 5개)
			dt = dt_sel.Copy();
			// Example: three rows write Host1..Host3 and blank Host4 and Host5, so entries left
			// from a longer list disappear.
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				zINI_FILE.ini_write("Server", string.Format("Host{0}", i + 1), dt.Rows[i]["name"].ToString(), zzGlobal.path_config);
			}

			for (int i = dt.Rows.Count; i < 5; i++)
			{
				zINI_FILE.ini_write("Server", string.Format("Host{0}", i + 1), "", zzGlobal.path_config);
			}

			// ININ 서버 목록 불러오기
			string host = "";
			// The shared list is rebuilt from the file just written, so it and the combo box match
			// what is saved.
			dt_server_list.Clear();
			for (int i = 0; i < 5; i++)
			{
				host = zINI_FILE.ini_read("Server", string.Format("Host{0}", i + 1), zzGlobal.path_config);
				if (host.Length != 0) dt_server_list.Rows.Add(host);
			}

			cb_server.Items.Clear();
			foreach (DataRow dr in dt_server_list.Rows)
			{
				cb_server.Items.Add(dr["name"]);
			}
			cb_server.SelectedIndex = 0;
		}

		/// <summary>
		/// Clears the password (and the ID too when the save toggle is off) before hiding, so the
		/// fields are reset if this form is shown again.
		/// </summary>
		private void fn_login()
		{
			if (zbt_id_save._checked)
			{
				ztb_pw.T = "";

				ztb_pw.Focus();
			}
			else
			{
				ztb_id.T = "";
				ztb_pw.T = "";

				ztb_id.Focus();
			}

			// 메인폼 생성
			if (_frmMain == null || _frmMain.IsDisposed)
			{
				_frmMain = new ralroLin.frmMain();
				_frmMain.FormClosed += new FormClosedEventHandler(_frmMain_FormClosed);
				_frmMain.Show();
			}
			else
			{
				_frmMain.FormClosed += new FormClosedEventHandler(_frmMain_FormClosed);
				_frmMain.Show();
			}

			this.Hide();
		}

		#region UI events
		/// <summary>
		/// Login sequence: refresh the server choice, save the ID, connect, require a company row,
		/// sync with the central server, check approval, then check the staff credentials. Each
		/// failed step shows a message and returns.
		/// </summary>
		private void zbt_login_Click(object sender, EventArgs e)
		{
			zbt_login.Focus();
			// 로그인시 다시한번 서버를 셋팅한다
			server_select();


			// ID 저장기능
			zINI_FILE.ini_write("frmLogin", "ID", ztb_id.Tdb, zzGlobal.path_config);

			// MariaDB 통신 체크 및 DB 연결 유무
			if (!zMARIADB.open() || !zMARIADB.database_exist("ertech_erp"))
			{
				zMSG.Error("서버 연결에 실패하였습니다.", zzGlobal.sys_time());
				return;
			}

			// 회원가입 여부
			zMARIADB.command = string.Format("SELECT * FROM t_my_company WHERE pkey=0;");
			zMARIADB.cmd_read();
			if (zMARIADB.dr.Length == 0)
			{
				zMSG.Information("최초 사용자는 회원가입을 해주세요.", zzGlobal.sys_time());
				return;
			}
			else
			{
				check_login();
			}

			// 등록 승인 유무
			zMARIADB.command = string.Format("SELECT * FROM t_my_company WHERE pkey=0;");
			zMARIADB.cmd_read();
			// A join_ok of "x" means rejected; answering yes deletes every row of t_my_company and
			// opens the join dialog again.
			if (zMARIADB.dr[0]["join_ok"].ToString().ToLower() == "x")
			{
				if (zMSG.Error_YesNo("승인이 거절되었습니다.\n다시 등록하시겠습니까?", zzGlobal.sys_time()))
				{
					zMARIADB.cmd(string.Format("DELETE from {0};", "t_my_company"));
					zbt_join.Focus();
					zbt_join_Click(zbt_join, null);
				}
				else
				{

				}
				return;
			}
			else if (zMARIADB.dr[0]["join_ok"].ToString().Length == 0)
			{
				// 메인 데이터베이스 서버에 등록하기
				bool waiting_aotu_join = false;
				string now_cur_date = DateTime.Now.ToString("yyyyMMddHHmmss");
				string registration = "";
				zMARIADB.command = "SELECT registration from t_my_company where pkey='0';";
				zMARIADB.cmd_read();
				registration = zMARIADB.dr[0][0].ToString();

				// register
				if (zMARIADB_BELTETEC.open())
				{
					zMARIADB_BELTETEC.command = string.Format("SELECT * FROM t_etc WHERE pkey='0';");
					zMARIADB_BELTETEC.cmd_read();
					waiting_aotu_join = zMARIADB_BELTETEC.dr[0]["value"].ToString() == "1" ? true : false;

					if (waiting_aotu_join)
					{
						zMARIADB_BELTETEC.command = string.Format("UPDATE t_company SET join_ok='{0}' WHERE registration='{1}';", now_cur_date, esc(registration));
						zMARIADB_BELTETEC.cmd();

						zMARIADB.command = string.Format("UPDATE t_my_company SET join_ok='{0}' WHERE pkey='0';", esc(registration));
						zMARIADB.cmd();
					}
				}

				// 자동인증 대기중
				zMSG.Information("서버의 승인을 기다리고 있습니다.\n※최초 1회만 인증합니다.", zzGlobal.sys_time());
				return;
			}


			// 비밀번호 사용중지 확인
			zMARIADB.command = string.Format("SELECT * FROM t_staff WHERE NAME='{0}' AND PASSWORD='{1}';", esc(ztb_id.T), esc(ztb_pw.T));
			zMARIADB.cmd_read();
			if (zMARIADB.dr.Length == 0)
			{
				zMSG.Error("아이디 또는 비밀번호가 틀립니다.", zzGlobal.sys_time());
				zMARIADB.close();

				if (ztb_id.Text.Length == 0) ztb_id.Focus(); else ztb_pw.Focus();
				return;
			}
			else
			{
				// The matched row becomes the session user before leave_date and allow_login are
				// checked; a refused user is disconnected and stays on this form.
				DataRow row = zMARIADB.dr[0];

				// 세션 데이터 로드
				zzGlobal.dr_user = zMARIADB.dr[0];
				zzDB.Load_My_Company();


				if (zzGlobal.dr_user["leave_date"].ToString().Length != 0)
				{
					zMSG.Error("접근이 거부되었습니다. (퇴사자)", zzGlobal.sys_time());
					zMARIADB.close();
				}
				else if (!zX_TO_X.string_to_bool(zzGlobal.dr_user["allow_login"].ToString()))
				{
					zMSG.Error("접근이 거부되었습니다.", zzGlobal.sys_time());
					zMARIADB.close();
				}
				else
				{
					zzGlobal.user_id = ztb_id.T;
					zzGlobal.user_pw = ztb_pw.T;
					fn_login();
				}
			}
		}

		/// <summary>
		/// Opens the company registration dialog only when the chosen database is reachable, the
		/// central server can be opened and no company row exists yet.
		/// </summary>
		private void zbt_join_Click(object sender, EventArgs e)
		{
			// 서버 재체크 (회원가입 도중 서버의 데이터가 삭제된 경우 새로 데이터 체크하기 위함)
			server_select();

			// 접속유무 체크
			if (!zMARIADB.open() || !zMARIADB.database_exist("ertech_erp"))
			{
				zMSG.Error("서버 연결에 실패하였습니다.", zzGlobal.sys_time());
				return;
			}

			// 서버 통신승인 서버 접속
			if (!zMARIADB_BELTETEC.open())
			{
				zMSG.Error("오프라인 상태입니다.\n인터넷을 연결한 후 다시 시도해주세요.", zzGlobal.sys_time());
				return;
			}

			// 이미 회원가입 됐는지 체크
			zMARIADB.command = string.Format("SELECT * FROM t_my_company WHERE pkey=0;");
			zMARIADB.cmd_read();
			if (zMARIADB.dr.Length == 1)
			{
				zMSG.Information("이미 회원가입이 완료되었습니다.", zzGlobal.sys_time());
				return;
			}

			ralroLin.frm_my_company frm = new ralroLin.frm_my_company();
			frm.first_join = true;
			frm.ShowDialog();
		}

		// Local DB 설치
		bool init_db_setup = false;
		bool init_join = false;
		bool db_setup_error = false;
		/// <summary>
		/// db_setup_error blocks the installer; otherwise the installer is started and this form
		/// closes.
		/// </summary>
		private void zbt_db_Click(object sender, EventArgs e)
		{
			if (db_setup_error)
			{
				zMSG.Error("다른 응용프로그램에서 로컬DB가 사용중입니다.\n다른 환경의 PC에서 설치해주세요.", zzGlobal.sys_time());
			}
			else
			{
				zPROCESS.start("BELTETEC_DB-1.2404.01-winx64.exe");
				this.zbt_db.Visible = false;
				this.Close();
			}
		}

		/// <summary>
		/// Saves the ID on every edit; the login button saves it again before connecting.
		/// </summary>
		private void ztb_id_TextChanged(object sender, EventArgs e)
		{
			zINI_FILE.ini_write("frmLogin", "ID", ztb_id.Text, zzGlobal.path_config);
		}

		/// <summary>
		/// Saves the toggle state under AutoLogin; fn_ini sets the toggle on regardless of this
		/// value.
		/// </summary>
		private void zbt_id_save_Click(object sender, EventArgs e)
		{
			zINI_FILE.ini_write("frmLogin", "AutoLogin", zbt_id_save._checked.ToString(), zzGlobal.path_config);
		}
		#endregion

		#region forms events
		/// <summary>
		/// Leaving the server box applies the choice at once, so the setup buttons and the saved
		/// list follow what was typed.
		/// </summary>
		private void cb_server_Leave(object sender, EventArgs e)
		{
			server_select();
		}

		private void _frmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Close();
		}

		private void cb_server_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) ztb_id.Focus();
		}

		/// <summary>
		/// Reapplies the server choice after the settings dialog closes, so edited settings are
		/// used.
		/// </summary>
		private void bt_db_setting_Click(object sender, EventArgs e)
		{
			frm_DB frm = new frm_DB();
			frm.ShowDialog();

			server_select();
		}
		#endregion

		#region 기본 키제어
		/// <summary>
		/// Shift, Control and Alt are masked off, so for example Shift+Enter behaves like Enter.
		/// Enter moves from the ID box to the password box, and from the password box it logs in;
		/// other keys go to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
		{
			Keys key = keyData & ~(Keys.Shift | Keys.Control | Keys.Alt);

			switch (key)
			{
				case Keys.Return:
					if (ztb_id.Focused) { ztb_pw.Focus(); return true; }
					if (ztb_pw.Focused) { zbt_login_Click(null, null); return true; }
					break;
				case Keys.Up:
					break;
				case Keys.Down:
					break;
				case Keys.P:
					break;
			}
			return base.ProcessCmdKey(ref msg1, keyData);
		}
		#endregion
	}
}
