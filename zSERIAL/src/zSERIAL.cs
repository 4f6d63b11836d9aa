/*
 * Wraps one SerialPort in a hidden form that acts both as an interactive terminal and as a polling
 * engine for other code. Bytes read on the UI thread go into two lists: one is scanned on a quiet
 * timeout by the selected protocol parser (ASCII, XOR, Modbus client or Modbus server) after the
 * raw zRX event fires, the other is printed as hex and text in the monitor box. Outgoing frames
 * come from four text rows, from the Auto timer, from F-keys, or from serial_tx_process, which
 * cycles three Modbus requests while the port is open. Separate UI timers drive the TX/RX
 * indicator LEDs, and an automode watchdog restores and reopens the port chosen by the public
 * zOPEN overload. Settings load through zCONFIG at construction and are saved when the form is
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Lib
{
    public partial class zSERIAL : Form
    {
        /// <summary>
        /// Revision and date strings placed in the window title by the constructor.
        /// </summary>
        string zRev = "3.00";
        string zDate = "2021.03.25";

        //생성시 초기화
        //txt_send, btn_send, chk_send, timer


        // rx+led
        public delegate void dele_rx(byte[] val);
        /// <summary>
        /// zRX gets a copy of the whole receive buffer once per completed burst, before protocol
        /// parsing. zLED_RX fires with true when the RX indicator turns green and false when it
        /// turns red, and only when its colour changes.
        /// </summary>
        public delegate void dele_rx_led(bool val);
        public event dele_rx_led zLED_RX;
        public event dele_rx zRX;

        // tx+led

        public delegate void dele_tx(byte[] val);
        public delegate void dele_tx_led(bool val);
        /// <summary>
        /// TX counterparts: zTX fires with each non-null frame passed to zSEND, even when the port
        /// is closed. zLED_TX follows the TX indicator the same way zLED_RX follows the RX one.
        /// </summary>
        public event dele_tx_led zLED_TX;
        public event dele_tx zTX;

        /// <summary>
        /// Timer periods in milliseconds for, in order: the Modbus polling sender, the
        /// receive-burst detector, the LED blinker, the monitor printer and the automode watchdog.
        /// </summary>
        private int interval_tx = 150, interval_rx = 3, interval_led = 35, interval_monitor = 3, interval_watchdog = 500;
        // F1~F8, F1~F4

        private TextBox[] txt_send = new TextBox[4];
        /// <summary>
        /// Index i in all three arrays is row i+1 of the designer (tb_sendN, btn_sendN, cb_sendN),
        /// so one index links a row's text, send button and Auto checkbox.
        /// </summary>
        private Button[] btn_send = new Button[4];
        private CheckBox[] chk_send = new CheckBox[4];

        // automode
        Timer timer_tx = new Timer();
        /// <summary>
        /// These are System.Windows.Forms timers, so each Tick handler runs on the UI thread and
        /// never overlaps the receive handler that fills the buffers.
        /// </summary>
        Timer timer_rx = new Timer();
        Timer timer_auto_send = new Timer();
        Timer timer_led = new Timer();
        Timer timer_serial_monitor_rx = new Timer();
        Timer timer_automode_watchdog = new Timer();

        /// <summary>
        /// True while the port opened through zOPEN(port, baudrate, true) is being held open by the
        /// watchdog; zCLOSE clears it.
        /// </summary>
        bool zAUTOMODE = false;
        /// <summary>
        /// Step of the serial_tx_process polling cycle. Step 0 sends nothing; steps 1, 2 and 3 each
        /// send one request and advance to the next, with 3 wrapping back to 1.
        /// </summary>
        public int zAUTOMODE_IDX = 0;
        public string zCOMPORT = "";
        public int zBAUDRATE = 9600;

        /// <summary>
        /// Set by bt_debug. While true, serial_tx_process sends nothing, received bursts skip
        /// protocol parsing and zRX, and the watchdog does nothing.
        /// </summary>
        private bool debug_mode;

        /// <summary>
        /// A single port instance is reused for every open and close; only its settings change.
        /// </summary>
        private System.IO.Ports.SerialPort serial = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Chooses the parser in Timer_rx_Tick: 0 none, 1 ASCII, 2 XOR, 3 Modbus client responses,
        /// 4 Modbus server requests. It starts at 3.
        /// </summary>
        private int serial_rx_mode = 3;
        /// <summary>
        /// serial_rx_buffer feeds the protocol parsers and serial_monitor_rx_buffer feeds the
        /// monitor box. Both get the same bytes but are cleared on their own timers.
        /// </summary>
        private List<byte> serial_rx_buffer = new List<byte>();
        private List<byte> serial_monitor_rx_buffer = new List<byte>();
        private System.Text.StringBuilder serial_monitor_sb = new System.Text.StringBuilder();
        /// <summary>
        /// Fixed frame size for the XOR parser: STX, one payload byte, ETX at index 2, and a check
        /// byte at index 3.
        /// </summary>
        private int xor_rx_length = 4;
        private byte[] serial_tx_buffer;

        /// <summary>
        /// Ticks since the last RX or TX activity. Starting at 2 means both indicators begin in the
        /// idle (red) state with no event raised.
        /// </summary>
        private int led_rx_count = 2;
        private int led_tx_count = 2;
        private int[] serial_led_tx_sub = new int[4] { 2, 2, 2, 2 };

        /// <summary>
        /// Order matters here: the control arrays must exist and the combo boxes be filled before
        /// fn_serial_setting_ini_load writes stored values into them. DataReceived is hooked before
        /// the timers start, and both run before the form is first shown.
        /// </summary>
        public zSERIAL()
        {
            InitializeComponent();
            fn_object_init();
            fn_combobox_init();
            // false selects the compact layout, with the header and debug button hidden.
            fn_serial_mode_init(false);
            fn_serial_setting_ini_load();
            // 모드, 조건 설정

            this.serial.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.Serial_DataReceived);

            // 타이머 설정.
            fn_timer_init();

            this.Text = string.Format("☞ developer@mail.example ☜ Rev{0} [{1}]", zRev, zDate);

            // Showing and then hiding the form creates its window handle, which
            // Control.BeginInvoke in serial_invoke needs. The form then stays hidden until the
            // caller shows it.
            this.Show();
            this.Hide();
        }

        private void zSERIAL_Load(object sender, EventArgs e)
        {

        }

        // object 객체 포인팅
        private void fn_object_init()
        {
            // Finds each row's controls by designer name inside groupBox1, so renaming a designer
            // control breaks these lookups.
            for (int i = 0; i < 4; i++) // tb_send1~4
            {
                txt_send[i] = (TextBox)this.groupBox1.Controls["tb_send" + (i + 1).ToString()];
            }

            for (int i = 0; i < 4; i++) // btn_send1~4
            {
                btn_send[i] = (Button)this.groupBox1.Controls["btn_send" + (i + 1).ToString()];
            }

            for (int i = 0; i < 4; i++) // cb_send1~4
            {
                chk_send[i] = (CheckBox)this.groupBox1.Controls["cb_send" + (i + 1).ToString()];
            }
        }

        // combobox 초기화
        private void fn_combobox_init()
        {
            // btn_send_Click and zSEND rely on these positions: 0 parses the row as hex, 1 sends
            // ASCII plus CR, 2 sends ASCII plus CR LF.
            cb_serial_tx_mode.Items.Clear();
            cb_serial_tx_mode.Items.Add("TX(HEX)");
            cb_serial_tx_mode.Items.Add("TX(ASCII),0D");
            cb_serial_tx_mode.Items.Add("TX(ASCII),0D0A");
            cb_serial_tx_mode.SelectedIndex = 0;

            cb_serial_rx_mode.Items.Clear();
            cb_serial_rx_mode.Items.Add("RX(HEX)");
            cb_serial_rx_mode.Items.Add("RX(ASCII)");
            cb_serial_rx_mode.SelectedIndex = 0;

            // Index order is used by btn_send_Click: 0 none, 1 BCC via zCRC.xor_add, 2 CRC16 via
            // zCRC.crc16_modbus_add, 3 checksum written into the byte before the last.
            cb_serial_check.Items.Clear();
            cb_serial_check.Items.Add("NONE");
            cb_serial_check.Items.Add("BCC");
            cb_serial_check.Items.Add("CRC16");
            cb_serial_check.Items.Add("CHECKSUM");
            cb_serial_check.SelectedIndex = 0;

            cb_serial_name.Items.Clear();
            foreach (string val in zFIND_PORT()) cb_serial_name.Items.Add(val);

            cb_serial_baudrate.Items.Clear();
            foreach (string val in zFIND_BAUDRATE()) cb_serial_baudrate.Items.Add(val);
            // Index 3 in the zFIND_BAUDRATE list is "9600", the same default as start_baudrate.
            cb_serial_baudrate.SelectedIndex = 3;
        }

        // timer 초기화
        private void fn_timer_init()
        {
            // All timers except timer_auto_send start at once and keep running for the life of the
            // form, whether or not the port is open. Each handler checks its own condition.
            timer_tx.Interval = interval_tx;
            timer_tx.Tick += new EventHandler(this.Timer_tx_Tick);
            timer_tx.Start();

            timer_rx.Interval = interval_rx;
            timer_rx.Tick += new EventHandler(this.Timer_rx_Tick);
            timer_rx.Start();

            timer_led.Interval = interval_led;
            timer_led.Tick += new EventHandler(this.Timer_led_Tick);
            timer_led.Start();

            timer_serial_monitor_rx.Interval = interval_monitor;
            timer_serial_monitor_rx.Tick += new EventHandler(this.Timer_serial_monitor_rx_Tick);
            timer_serial_monitor_rx.Start();

            // Only the handler is attached; interval and start are left to
            // chk_auto_send_CheckedChanged.
            timer_auto_send.Tick += new EventHandler(this.Timer_auto_send_Tick);

            timer_automode_watchdog.Interval = interval_watchdog;
            timer_automode_watchdog.Tick += new EventHandler(this.Timer_automode_watchdog_Tick);
            timer_automode_watchdog.Start();
        }

        /// <summary>
        /// Stops the polling sender and the burst detector and leaves the LED, monitor and watchdog
        /// timers running.
        /// </summary>
        private void fn_timer_stop()
        {
            timer_tx.Stop();
            timer_rx.Stop();
        }

        // raiseEvent or process
        private int serial_rx_timer_count = 0;
        /// <summary>
        /// Detects the end of an incoming burst by silence. fn_serial_rx resets
        /// serial_rx_timer_count to 0 on every read, and each tick with data waiting increments it.
        /// Example: data arrives, count 0; tick 1 makes it 1, tick 2 makes it 2, tick 3 sees 2 and
        /// processes. The buffer is handled three quiet ticks after the last byte.
        /// </summary>
        private void Timer_rx_Tick(object sender, EventArgs e)
        {
            // mono never raises DataReceived, so bytes waiting at the port are also taken here.
            try { if (serial.IsOpen && serial.BytesToRead > 0) fn_serial_rx(null, null); } catch { }
            // An empty buffer leaves the counter untouched, so the next burst starts counting from
            // the 0 set by fn_serial_rx.
            if (serial_rx_buffer.Count == 0) return;

            // A burst of 1024 bytes or more is processed at once instead of waiting for silence,
            // which bounds how large the list can grow between parses.
            if (serial_rx_buffer.Count >= 1024) // 버퍼오버
            {
                serial_rx_timer_count = 2;
            }

            // Pinning the count at 2 keeps it from growing further while the buffer stays empty.
            if (serial_rx_timer_count >= 2) // 수신끝
            {
                serial_rx_timer_count = 2;

                // Mode 0 and debug mode skip zRX and parsing, but the buffer is still cleared
                // below.
                if (serial_rx_mode == 0 || debug_mode) //rx hex일 때는 user 대응.
                {
                }
                else // 프로토콜 검사
                {
                    // Subscribers see the raw burst before any parser removes bytes from the list.
                    if (zRX != null) zRX(serial_rx_buffer.ToArray());

                    if (serial_rx_mode == 1) fn_serial_rx_ascii();
                    else if (serial_rx_mode == 2) fn_serial_rx_xor();
                    else if (serial_rx_mode == 3) fn_serial_rx_modbus();
                    else if (serial_rx_mode == 4) fn_serial_rx_modbus_server();
                }
                // Any partial frame a parser left behind, such as an STX with no CR yet, is
                // dropped here, so frames split across two bursts are lost.
                serial_rx_buffer.Clear();
            }
            else
            {
                // Counts quiet ticks since the last read.
                serial_rx_timer_count++;
            }
        }
        private void Timer_tx_Tick(object sender, EventArgs e)
        {
            serial_tx_process();
        }
        private void Timer_led_Tick(object sender, EventArgs e)
        {
            fn_serial_led();
        }



        private int serial_monitor_timer_count = 0;
        /// <summary>
        /// Prints each received burst as one monitor line, using the same three-quiet-tick rule as
        /// Timer_rx_Tick but with its own counter and buffer. Example line with time on and ASCII
        /// RX mode: time, then "○ 41 0D ☞ Aⓝ".
        /// </summary>
        private void Timer_serial_monitor_rx_Tick(object sender, EventArgs e)
        {
            if (serial_monitor_rx_buffer.Count == 0) return;

            if (serial_monitor_rx_buffer.Count >= 1024) // 버퍼오버
            {
                serial_monitor_timer_count = 2;
            }

            if (serial_monitor_timer_count >= 2) // 수신끝
            {
                serial_monitor_timer_count = 2;

                if (serial_monitor_rx_buffer.Count != 0)
                {
                    // Clears the monitor once it holds 30000 characters, so the RichTextBox does
                    // not grow without limit.
                    if (tb_data.Text.Length >= 30000) tb_data.Clear();

                    serial_monitor_sb.Clear();

                    if (cb_time.Checked)
                    {
                        serial_monitor_sb.Append(System.DateTime.Now.ToString("HH:mm:ss") + " ");
                    }

                    serial_monitor_sb.Append("○ ");
                    for (int i = 0; i < serial_monitor_rx_buffer.Count; i++)
                    {
                        serial_monitor_sb.Append(serial_monitor_rx_buffer[i].ToString("X2") + " ");
                    }

                    // Index 1 is "RX(ASCII)". The combo box changes only this display, not
                    // serial_rx_mode.
                    if (cb_serial_rx_mode.SelectedIndex == 1)
                    {
                        serial_monitor_sb.Append("☞ ");
                        for (int i = 0; i < serial_monitor_rx_buffer.Count; i++)
                        {
                            if (serial_monitor_rx_buffer[i] != 0x0D && serial_monitor_rx_buffer[i] != 0x0A)
                            {
                                serial_monitor_sb.Append((char)serial_monitor_rx_buffer[i]);
                            }
                            else if (serial_monitor_rx_buffer[i] == 0x0D)
                            {
                                serial_monitor_sb.Append("ⓝ");
                            }
                            else if (serial_monitor_rx_buffer[i] == 0x0A)
                            {
                                serial_monitor_sb.Append("ⓡ");
                            }
                        }
                    }
                    serial_monitor_sb.Append("\r\n");
                    serial_monitor_rx_buffer.Clear();

                    tb_data.AppendText(serial_monitor_sb.ToString());
                    tb_data.ScrollToCaret();
                }
            }
            else
            {
                serial_monitor_timer_count++;
            }
        }

        /// <summary>
        /// Every 500 ms in automode, puts back the port and baud rate given to zOPEN(port,
        /// baudrate, true) if the combo boxes were changed, and reopens the port if it is closed.
        /// </summary>
        private void Timer_automode_watchdog_Tick(object sender, EventArgs e)
        {
            if (zAUTOMODE == false) return;

            if (debug_mode)
            {
            }
            else if (debug_mode == false)
            {
                // The combos are disabled while the port is open, so a mismatch is normally seen
                // after the port has closed and the user changed them.
                if (cb_serial_name.Text != start_port || cb_serial_baudrate.Text != start_baudrate.ToString())
                {
                    zCLOSE();
                    // zCLOSE cleared zAUTOMODE, so it is set again to keep the watchdog active.
                    // The reopen happens on a later tick through the next branch.
                    zAUTOMODE = true;
                    cb_serial_name.Text = start_port;
                    cb_serial_baudrate.Text = start_baudrate.ToString();
                }
                else if (cb_serial_name.Text != "" && serial.IsOpen == false)
                {
                    // The click handler opens when the button shows the closed (red) state and
                    // keeps zAUTOMODE as it was.
                    bt_serial_open_close_Click(null, null);
                }
            }

        }

        #region ini
        /// <summary>
        /// On first run the marker key is empty, so the defaults just set in the combo boxes are
        /// saved and the marker is set. Later loads then read real stored values instead of empty
        /// strings.
        /// </summary>
        private void fn_serial_setting_ini_load()
        {
            if (zCONFIG.GetAppConfig("------------------------------------") == "")
            {
                fn_serial_setting_ini_save();
                zCONFIG.SetAppConfig("------------------------------------", true);
            }

            // Values go through zCONFIG as strings; the check states are turned back into bool by
            // zX_TO_X.string_to_bool.
            cb_serial_name.Text = zCONFIG.GetAppConfig("comport");
            cb_serial_baudrate.Text = zCONFIG.GetAppConfig("baudrate");
            cb_serial_tx_mode.SelectedItem = zCONFIG.GetAppConfig("tx_mode");
            cb_serial_rx_mode.SelectedItem = zCONFIG.GetAppConfig("rx_mode");
            cb_serial_check.SelectedItem = zCONFIG.GetAppConfig("error_check");
            tb_serial_auto_speed.Text = zCONFIG.GetAppConfig("auto_interval");
            cb_time.Checked = zX_TO_X.string_to_bool(zCONFIG.GetAppConfig("ck_time"));
            cb_tx_view.Checked = zX_TO_X.string_to_bool(zCONFIG.GetAppConfig("ck_tx"));
            txt_send[0].Text = zCONFIG.GetAppConfig("f1");
            txt_send[1].Text = zCONFIG.GetAppConfig("f2");
            txt_send[2].Text = zCONFIG.GetAppConfig("f3");
            txt_send[3].Text = zCONFIG.GetAppConfig("f4");
            chk_send[0].Checked = zX_TO_X.string_to_bool(zCONFIG.GetAppConfig("f1_check"));
            chk_send[1].Checked = zX_TO_X.string_to_bool(zCONFIG.GetAppConfig("f2_check"));
            chk_send[2].Checked = zX_TO_X.string_to_bool(zCONFIG.GetAppConfig("f3_check"));
            chk_send[3].Checked = zX_TO_X.string_to_bool(zCONFIG.GetAppConfig("f4_check"));
        }

        /// <summary>
        /// Saves the displayed text of each combo box, so fn_serial_setting_ini_load restores
        /// tx_mode, rx_mode and error_check by matching that text against the items.
        /// </summary>
        private void fn_serial_setting_ini_save() // 프로그램 종료시 저장
        {
            zCONFIG.SetAppConfig("comport", cb_serial_name.Text);
            zCONFIG.SetAppConfig("baudrate", cb_serial_baudrate.Text);
            zCONFIG.SetAppConfig("tx_mode", cb_serial_tx_mode.Text);
            zCONFIG.SetAppConfig("rx_mode", cb_serial_rx_mode.Text);
            zCONFIG.SetAppConfig("error_check", cb_serial_check.Text);
            zCONFIG.SetAppConfig("auto_interval", tb_serial_auto_speed.Text);
            zCONFIG.SetAppConfig("ck_time", cb_time.Checked);
            zCONFIG.SetAppConfig("ck_tx", cb_tx_view.Checked);
            zCONFIG.SetAppConfig("f1", txt_send[0].Text);
            zCONFIG.SetAppConfig("f2", txt_send[1].Text);
            zCONFIG.SetAppConfig("f3", txt_send[2].Text);
            zCONFIG.SetAppConfig("f4", txt_send[3].Text);
            zCONFIG.SetAppConfig("f1_check", chk_send[0].Checked);
            zCONFIG.SetAppConfig("f2_check", chk_send[1].Checked);
            zCONFIG.SetAppConfig("f3_check", chk_send[2].Checked);
            zCONFIG.SetAppConfig("f4_check", chk_send[3].Checked);
        }
        #endregion

        /// <summary>
        /// true shows the header and debug button and puts the control row at y=40 with the group
        /// at y=62. false hides them, moves the row to y=5 and raises and stretches the group from
        /// 312 to 344 pixels tall to use the freed space. Called by the constructor with false and
        /// by the public zOPEN with its automode flag.
        /// </summary>
        public void fn_serial_mode_init(bool automode)
        {
            if (automode)
            {
                lb_header.Visible = true;
                bt_debug.BackColor = Color.Green;
                bt_debug.Text = "정상모드";
                bt_debug.Visible = true;

                cb_serial_name.Location = new Point(cb_serial_name.Location.X, 40);
                cb_serial_baudrate.Location = new Point(cb_serial_baudrate.Location.X, 40);
                bt_serial_open_close.Location = new Point(bt_serial_open_close.Location.X, 39);
                cb_serial_tx_mode.Location = new Point(cb_serial_tx_mode.Location.X, 40);
                cb_serial_rx_mode.Location = new Point(cb_serial_rx_mode.Location.X, 40);
                cb_serial_check.Location = new Point(cb_serial_check.Location.X, 40);
                chk_auto_send.Location = new Point(chk_auto_send.Location.X, 40);
                tb_serial_auto_speed.Location = new Point(tb_serial_auto_speed.Location.X, 39);

                groupBox1.Location = new Point(groupBox1.Location.X, 62);
                groupBox1.Size = new Size(577, 312);
            }
            else
            {
                lb_header.Visible = false;
                bt_debug.BackColor = Color.Red;
                bt_debug.Text = "디버깅모드";
                bt_debug.Visible = false;

                cb_serial_name.Location = new Point(cb_serial_name.Location.X, 5);
                cb_serial_baudrate.Location = new Point(cb_serial_baudrate.Location.X, 5);
                bt_serial_open_close.Location = new Point(bt_serial_open_close.Location.X, 4);
                cb_serial_tx_mode.Location = new Point(cb_serial_tx_mode.Location.X, 5);
                cb_serial_rx_mode.Location = new Point(cb_serial_rx_mode.Location.X, 5);
                cb_serial_check.Location = new Point(cb_serial_check.Location.X, 5);
                chk_auto_send.Location = new Point(chk_auto_send.Location.X, 5);
                tb_serial_auto_speed.Location = new Point(tb_serial_auto_speed.Location.X, 4);

                groupBox1.Location = new Point(groupBox1.Location.X, 30);
                groupBox1.Size = new Size(577, 344);
            }
        }

        #region PORT/BAUDRATE FIND
        /// <summary>
        /// Returns port names sorted by number rather than by text. Example: COM10 and COM3 keep
        /// only their digits, 10 and 3, sort to 3 and 10, and come back as COM3 and COM10, where a
        /// text sort would put COM10 first. Every name is rebuilt as "COM" plus its digits.
        /// </summary>
        public string[] zFIND_PORT()
        {
            string[] port_list = System.IO.Ports.SerialPort.GetPortNames();
            int[] temp = new int[port_list.Length]; // COM20 이상도 될 수 있으므로 int[]배열 사용

            string num;
            for (int i = 0; i < port_list.Length; i++)
            {
                num = "";
                for (int j = 0; j < port_list[i].Length; j++)
                {
                    if (port_list[i][j] >= '0' && port_list[i][j] <= '9')
                    {
                        num += port_list[i][j];
                    }
                }
                // Conversion of the collected digits is left to zX_TO_X.string_to_int32.
                temp[i] = zX_TO_X.string_to_int32(num);
            }
            Array.Sort(temp); //오름차순..

            for (int i = 0; i < port_list.Length; i++)
            {
                port_list[i] = "COM" + temp[i].ToString();
            }

            return port_list;
        }
        public string[] zFIND_BAUDRATE()
        {
            string[] baudrate = new string[8] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
            return baudrate;
        }
        #endregion

        #region FUNCTION open/close

        /// <summary>
        /// Used by the Open button. It closes first, which also clears zAUTOMODE. It returns false
        /// for an empty port name or when Open throws, and true only after a successful Open with 8
        /// data bits, no parity, one stop bit, no handshake, DTR and RTS on, and no read or write
        /// timeout.
        /// </summary>
        private bool zOPEN(string port, int baudrate)
        {
            zCLOSE();
            if (port == "") return false;

            try
            {
                if (serial.IsOpen == false)
                {
                    serial.PortName = port;
                    serial.BaudRate = baudrate;
                    serial.DataBits = 8;
                    serial.DtrEnable = true;
                    serial.Handshake = System.IO.Ports.Handshake.None;
                    serial.Parity = System.IO.Ports.Parity.None;
                    serial.ReadBufferSize = 4096;
                    serial.ReadTimeout = -1;
                    serial.RtsEnable = true;
                    serial.StopBits = System.IO.Ports.StopBits.One;
                    serial.WriteBufferSize = 2048;
                    serial.WriteTimeout = -1;
                    serial.Open();

                    return true;
                }
            }
            catch { }
            return false;
        }
        private string start_port = "";
        private int start_baudrate = 9600;
        /// <summary>
        /// Public entry point. It records port and baud rate for the watchdog, closes any open
        /// port, sets automode and the matching layout, and shows the values in the combo boxes
        /// before opening with the same settings as the private overload. Setting zAUTOMODE after
        /// zCLOSE matters, because zCLOSE clears it.
        /// </summary>
        public bool zOPEN(string port, int baudrate, bool automode)
        {
            start_port = port;
            start_baudrate = baudrate;

            zCLOSE();

            zAUTOMODE = automode;
            fn_serial_mode_init(automode);

            cb_serial_name.Text = port;
            cb_serial_baudrate.SelectedItem = baudrate.ToString();
            // With an empty port, automode and the layout are still set but nothing opens, and the
            // button is not refreshed on this path.
            if (port == "") return false;

            bool retVal = false;
            try
            {
                if (serial.IsOpen == false)
                {
                    serial.PortName = port;
                    serial.BaudRate = baudrate;
                    serial.DataBits = 8;
                    serial.DtrEnable = true;
                    serial.Handshake = System.IO.Ports.Handshake.None;
                    serial.Parity = System.IO.Ports.Parity.None;
                    serial.ReadBufferSize = 4096;
                    serial.ReadTimeout = -1;
                    serial.RtsEnable = true;
                    serial.StopBits = System.IO.Ports.StopBits.One;
                    serial.WriteBufferSize = 2048;
                    serial.WriteTimeout = -1;
                    serial.Open();
                }
                retVal = true;

            }
            catch { retVal = false; }

            fn_view_open_close_bt();
            return retVal;
        }
        /// <summary>
        /// Closes the port if open, swallowing errors, clears zAUTOMODE and refreshes the button.
        /// The zAUTOMODE reset is why callers that must keep automode save and restore it.
        /// </summary>
        public void zCLOSE() // private는 내부, public 외부
        {
            zAUTOMODE = false;
            try
            {
                if (serial.IsOpen == true) serial.Close();
            }
            catch {}

            fn_view_open_close_bt();
        }
        public bool zIsOPEN()
        {
            return serial.IsOpen;
        }

        #endregion

        #region FUNCTION rx
        /// <summary>
        /// SerialPort raises this on a thread-pool thread. The work item then marshals fn_serial_rx
        /// onto the UI thread, so the List buffers are changed on the same thread as the timers
        /// that read them.
        /// </summary>
        private void Serial_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(serial_invoke));
        }

        private void serial_invoke(object o)
        {
            try
            {
                // BeginInvoke needs the window handle created by Show() in the constructor. If it
                // throws, the bytes stay in the port until Timer_rx_Tick reads them.
                this.BeginInvoke(new EventHandler(fn_serial_rx));
            }
            catch
            {
                Console.WriteLine("Serial Rx Try, Catch Error.");
            }

        }
        private byte[] serial_temp_data;
        /// <summary>
        /// Reads everything waiting at the port and appends it to both buffers, resetting both
        /// quiet-tick counters and the RX LED counter. When the port has nothing waiting it reads
        /// zero bytes but still resets the counters.
        /// </summary>
        private void fn_serial_rx(Object o, EventArgs e)
        {
            try
            {
                led_rx_count = 0;
                serial_temp_data = new byte[serial.BytesToRead];
                serial.Read(serial_temp_data, 0, serial_temp_data.Length);

                serial_rx_timer_count = 0;
                serial_rx_buffer.AddRange(serial_temp_data);

                serial_monitor_timer_count = 0;
                serial_monitor_rx_buffer.AddRange(serial_temp_data);
            }
            catch 
            {
                // On a read failure only the parser buffer is cleared; the monitor buffer keeps
                // earlier bytes.
                serial_rx_buffer.Clear();
            }
        }

        bool ascii_0d_break = false;
        /// <summary>
        /// Extracts frames of the form STX (0x02) … CR (0x0D). Example: 41 02 31 32 0D drops 41,
        /// finds CR at index 3 and passes 02 31 32 0D to serial_rx_process. Bytes before an STX are
        /// discarded, and a buffer with no STX is emptied.
        /// </summary>
        private void fn_serial_rx_ascii()
        {
            while (true)
            {
                ascii_0d_break = false;
                //min 2개
                int val = serial_rx_buffer.IndexOf(0x02);
                if (val == -1) serial_rx_buffer.Clear(); //@
                else if (val > 0) serial_rx_buffer.RemoveRange(0, val); //123
                else if (val == 0) { } // @123

                // The scan starts at 1 because index 0 is the STX. When the end is reached without
                // a CR, the flag stops the outer loop and the partial frame stays in the buffer.
                for (int i = 1; i < serial_rx_buffer.Count; i++)
                {
                    if (serial_rx_buffer[i] == 0x0D)
                    {
                        serial_rx_process(serial_rx_buffer.GetRange(0, i + 1).ToArray());
                        serial_rx_buffer.RemoveRange(0, i + 1);
                        break;
                    }
                    if (i == serial_rx_buffer.Count - 1) ascii_0d_break = true;
                }
                // Also stops once one byte or none is left, such as a lone STX or an emptied
                // buffer. In those cases the for loop never runs to set the flag.
                if (ascii_0d_break || serial_rx_buffer.Count <= 1) break;
            }
        }

        /// <summary>
        /// Extracts fixed xor_rx_length-byte frames: STX at 0 and ETX at length-2, with the last
        /// byte compared to zCRC.xor over the whole frame. Example with length 4: 02 P 03 C is
        /// accepted when C equals that XOR result.
        /// </summary>
        private void fn_serial_rx_xor()
        {
            while (true)
            {
                int bgn = serial_rx_buffer.IndexOf(0x02);
                if (bgn == -1) serial_rx_buffer.Clear(); // 끝
                else if (bgn > 0) serial_rx_buffer.RemoveRange(0, bgn);
                else if (bgn == 0) { }//이하..
                if (serial_rx_buffer.Count < xor_rx_length) { break; } //아직 영역 부족.
                // A misplaced ETX drops just the STX byte, so the search resumes at the next 0x02.
                if (serial_rx_buffer[xor_rx_length - 2] == 0x03) //end flag
                {
                    if (serial_rx_buffer[xor_rx_length - 1] == zCRC.xor(serial_rx_buffer.GetRange(0, xor_rx_length).ToArray(), true))
                    {
                        serial_rx_process(serial_rx_buffer.GetRange(0, xor_rx_length).ToArray());
                        serial_rx_buffer.RemoveRange(0, xor_rx_length);
                    }
                    else
                    {
                        serial_rx_buffer.RemoveRange(0, xor_rx_length);
                    }
                }
                else
                {
                    // Moves past this STX; the next pass looks for the next one.
                    serial_rx_buffer.RemoveRange(0, 1);
                }
            }
        }

        /// <summary>
        /// Parses Modbus RTU responses. A normal frame is address, function, byte count N, N data
        /// bytes, then 2 CRC bytes, so the length is 5+N. Example: 24 input registers give N=48 and
        /// a 53-byte frame. An exception response (function ≥ 128) is always 5 bytes.
        /// </summary>
        private void fn_serial_rx_modbus()
        {
            while (true)
            {
                if (serial_rx_buffer.Count < 5) break;	// min 5개. null은 0 x X
                int len, rcv_value, calc_value;

                // Function codes of 128 and above are exception replies, with the exception code
                // in byte 2.
                if (serial_rx_buffer[1] >= 128) //error code
                {
                    len = 5;
                }
                else
                {
                    len = 5 + serial_rx_buffer[2]; // funtion 1,2(Bit,Byte) Data*1, funntion 3,4(Word) Data*2
                }
                // A zero in byte 2 empties the buffer. The length check just below then stops the
                // loop, because the count falls below len.
                if (serial_rx_buffer[2] == 0)
                {
                    serial_rx_buffer.Clear();
                }

                if (serial_rx_buffer.Count < len) break;	// data 부족
                // The received CRC is taken with the byte at len-2 as the high half and the byte
                // at len-1 as the low half, then compared with zCRC.crc16_modbus over everything
                // before it.
                rcv_value = (serial_rx_buffer[len - 2] << 8);
                rcv_value |= serial_rx_buffer[len - 1];
                calc_value = zCRC.crc16_modbus(serial_rx_buffer.GetRange(0, len - 2).ToArray(), false);

                if (rcv_value == calc_value)
                {
                    ushort[] data = null;
                    if (serial_rx_buffer[1] >= 128)
                    {
                    }
                    else if (serial_rx_buffer[1] == 1 || serial_rx_buffer[1] == 2) //bit -> 계산방식 bit 위치에 따라 다름...
                    {
                        data = new ushort[serial_rx_buffer[2]];
                        for (int i = 0; i < data.Length; i++)
                        {
                            data[i] = serial_rx_buffer[3 + i];
                        }
                    }
                    else if (serial_rx_buffer[1] == 3 || serial_rx_buffer[1] == 4) //Word
                    {
                        // Registers arrive big-endian in pairs, so N bytes become N/2 values.
                        // Example: bytes 01 F4 give 0x01F4 = 500.
                        data = new ushort[(int)serial_rx_buffer[2] / 2];
                        for (int i = 0; i < data.Length; i++)
                        {
                            data[i] = (ushort)(((int)serial_rx_buffer[3 + i * 2] << 8) + (int)serial_rx_buffer[3 + i * 2 + 1]);
                        }
                    }
                    // Byte 2 goes in as the third argument: the byte count for normal replies and
                    // the exception code for exceptions. Data stays null for exceptions and for
                    // function codes not handled above.
                    serial_rx_process_modbus(serial_rx_buffer[0], serial_rx_buffer[1], serial_rx_buffer[2], data);
                    serial_rx_buffer.RemoveRange(0, len);
                }
                else
                {
                    serial_rx_buffer.RemoveRange(0, 1);
                }
            }
        }
        /// <summary>
        /// Parses fixed 8-byte Modbus requests (address, function, two 16-bit fields, CRC) as a
        /// server would receive them. The CRC over the first 6 bytes must match bytes 6 and 7, high
        /// byte first. A mismatch slides the window forward by one byte to resync.
        /// </summary>
        private void fn_serial_rx_modbus_server()
        {
            int rcv_value, calc_value;
            while (true)
            {
                if (serial_rx_buffer.Count < 8) break;	// min 8개. null은 0 x X
                rcv_value = (serial_rx_buffer[6] << 8);
                rcv_value |= serial_rx_buffer[7];
                calc_value = zCRC.crc16_modbus(serial_rx_buffer.GetRange(0, 6).ToArray(), false);

                if (rcv_value == calc_value)
                {
                    serial_rx_process(serial_rx_buffer.GetRange(0, 8).ToArray());
                    serial_rx_buffer.RemoveRange(0, 8);
                }
                else
                {
                    serial_rx_buffer.RemoveRange(0, 1);
                }
            }
        }
        /// <summary>
        /// Receives each complete frame found by the ASCII, XOR and Modbus server parsers as a new
        /// array.
        /// </summary>
        private void serial_rx_process(byte[] rx_data)
        {
            if (rx_data[0] == 0)
            {
            }
        }
        /// <summary>
        /// Func ≥ 128 treats the third argument as an exception code and prints the standard Modbus
        /// name for codes 1–8. Otherwise the length of Data identifies which polling request was
        /// answered: 24 values from function 4 match step 1 of serial_tx_process, and 1 byte from
        /// function 1 matches step 2 (8 coils fit in one byte).
        /// </summary>
        private void serial_rx_process_modbus(byte SlaveID, byte Func, ushort RegAddr, ushort[] Data)
        {
            if (Func >= 128)
            {
                string msg = "";
                if (RegAddr == 1) msg = "ILLEGAL FUNCTION";
                else if (RegAddr == 2) msg = "ILLEGAL DATA ADDRESS";
                else if (RegAddr == 3) msg = "ILLEGAL DATA VALUE";
                else if (RegAddr == 4) msg = "SLAVE DEVICE FAILURE";
                else if (RegAddr == 5) msg = "ACKNOWLEDGE";
                else if (RegAddr == 6) msg = "SLAVE DEVICE BUSY";
                else if (RegAddr == 7) msg = "NEGATIVE ACKNOWLEDGE";
                else if (RegAddr == 8) msg = "MEMORY PARITY ERROR";
                Console.WriteLine(msg);
            }
            else
            {
                // Data is never null here for function 4, because fn_serial_rx_modbus fills it for
                // functions 1 to 4.
                if (Func == 0x04 && Data.Length == 24)
                {
                    Console.WriteLine("pv,sv,mv");
                }
                else if (Func == 0x01 && Data.Length == 1)
                {
                    Console.WriteLine("run/stop");
                }
            }
        }
        #endregion

        #region FUNCTION tx
        /// <summary>
        /// Runs every 150 ms. Each tick with the port open sends the request for the current
        /// zAUTOMODE_IDX step, so one request goes out per tick and a reply has until the next tick
        /// to arrive.
        /// </summary>
        private void serial_tx_process()
        {
            if (debug_mode) return;
            if (!serial.IsOpen) return;


            serial_tx_buffer = null;

            // sample code
            switch (zAUTOMODE_IDX)
            {
                // Step 0 leaves the buffer null; zSEND then returns false without raising zTX.
                case 0: break;
                case 1: // read
                    serial_tx_buffer = zMODBUS.protocal(0x01, //SlaveID
                                0x04, //function
                                1000, //RegAddr,
                                24 // Data
                    );
                    zAUTOMODE_IDX = 2;
                    break;

                case 2: // read
                    serial_tx_buffer = zMODBUS.protocal(0x01, //SlaveID
                                0x01, //function
                                0, //RegAddr,
                                8 // Data
                    );
                    zAUTOMODE_IDX = 3;
                    break;

                case 3: // write
                    serial_tx_buffer = zMODBUS.protocal(0x01, //SlaveID
                                0x06, //function
                                50, //RegAddr,
                                0 // Data
                    );
                    zAUTOMODE_IDX = 1;
                    break;
            }

            // Any exception from building or writing the frame is ignored, so the cycle continues
            // on the next tick.
            try { zSEND(serial_tx_buffer); }
            catch { }
        }
        /// <summary>
        /// Returns false for null, empty or closed-port input, and otherwise writes the whole
        /// array. When the tx box is ticked it also echoes the frame to the monitor as "▶" plus
        /// hex, with text after "☞" in the ASCII TX modes, where CR shows as ⓝ and LF as ⓡ.
        /// </summary>
        public bool zSEND(byte[] tx_data)
        {
            // zTX fires before the open-port check, so subscribers see frames that are never
            // written.
            if (tx_data != null && zTX != null) zTX(tx_data);
            if (tx_data == null) return false;
            if (tx_data.Length == 0) return false;
            if (serial.IsOpen == false) return false;

            try
            {
                serial.Write(tx_data, 0, tx_data.Length);

                // serial_monitor_sb is shared with Timer_serial_monitor_rx_Tick. Both run on the
                // UI thread and clear it before use, so the two never mix lines.
                if (cb_tx_view.Checked)
                {
                    serial_monitor_sb.Clear();

                    if (cb_time.Checked) serial_monitor_sb.Append(System.DateTime.Now.ToString("HH:mm:ss") + " ");
                    serial_monitor_sb.Append("▶ ");
                    for (int i = 0; i < tx_data.Length; i++) serial_monitor_sb.Append(tx_data[i].ToString("X2") + " ");

                    if (cb_serial_tx_mode.SelectedIndex == 1 || cb_serial_tx_mode.SelectedIndex == 2)
                    {
                        int len = tx_data.Length;
                        serial_monitor_sb.Append("☞ ");
                        for (int i = 0; i < len; i++)
                        {
                            if (tx_data[i] != 0x0D && tx_data[i] != 0x0A)
                            {
                                serial_monitor_sb.Append((char)tx_data[i]);
                            }
                            else if (tx_data[i] == 0x0D)
                            {
                                serial_monitor_sb.Append("ⓝ");
                            }
                            else if (tx_data[i] == 0x0A)
                            {
                                serial_monitor_sb.Append("ⓡ");
                            }
                        }
                    }

                    tb_data.AppendText(serial_monitor_sb.ToString() + "\r\n");
                    tb_data.ScrollToCaret();
                }
                // The TX LED is restarted even when Write throws, so a failed write still blinks.
                led_tx_count = 0;
                return true;
            }
            catch
            {
                led_tx_count = 0;
                return false;
            }
        }
        /// <summary>
        /// Both overloads only build the frame with zMODBUS.protocal and pass it to zSEND. One
        /// takes a value array and the other a single value.
        /// </summary>
        public bool zSEND_MODBUS(byte SlaveID, byte Func, ushort RegAddr, ushort[] Data)
        {
            byte[] temp_buffer = zMODBUS.protocal(SlaveID, Func, RegAddr, Data);
            return zSEND(temp_buffer);
        }
        public bool zSEND_MODBUS(byte SlaveID, byte Func, ushort RegAddr, ushort Data)
        {
            byte[] temp_buffer = zMODBUS.protocal(SlaveID, Func, RegAddr, Data);
            return zSEND(temp_buffer);
        }

        #endregion

        #region FUNCTION Led
        /// <summary>
        /// Each 35 ms tick, a counter below 2 shows green and counts up, and one at 2 shows red.
        /// After activity resets a counter to 0 the light stays green for two ticks (0→1, 1→2) and
        /// turns red on the third. zLED_RX and zLED_TX fire only on a colour change, not every
        /// tick.
        /// </summary>
        private void fn_serial_led()
        {
            //Rx LED
            if (led_rx_count >= 2)
            {
                led_rx_count = 2; //2 이상 되지않게.
                if (pic_rx.BackColor != Color.Red)
                {
                    pic_rx.BackColor = Color.Red;
                    if (zLED_RX != null) zLED_RX(false);
                }
            }
            else
            {
                led_rx_count++;
                if (pic_rx.BackColor != Color.Green)
                {
                    pic_rx.BackColor = Color.Green;
                    if (zLED_RX != null) zLED_RX(true);
                }

            }

            //Tx LED
            if (led_tx_count >= 2)
            {
                led_tx_count = 2; //2 이상 되지않게.
                if (pic_tx.BackColor != Color.Red)
                {
                    pic_tx.BackColor = Color.Red;
                    if (zLED_TX != null) zLED_TX(false);
                }
            }
            else
            {
                led_tx_count++;
                if (pic_tx.BackColor != Color.Green)
                {
                    pic_tx.BackColor = Color.Green;
                    if (zLED_TX != null) zLED_TX(true);
                }
            }

            //Btn Led
            for (int i = 0; i < 4; i++)
            {
                // Send buttons blink the same way. A button only turns green from red, so the
                // yellow error colour set in btn_send_Click lasts until the counter reaches 2 and
                // it turns red.
                if (serial_led_tx_sub[i] >= 2)
                {
                    serial_led_tx_sub[i] = 2; //2 이상 되지않게.
                    if (btn_send[i].BackColor != Color.Red) btn_send[i].BackColor = Color.Red;
                }
                else
                {
                    serial_led_tx_sub[i]++;
                    if (btn_send[i].BackColor == Color.Red) btn_send[i].BackColor = Color.Green;
                }
            }
        }
        #endregion

        #region event
        private int serial_auto_idx = 0;
        /// <summary>
        /// Sends one checked row per tick in round-robin order. Example with rows 1 and 3 checked:
        /// tick 1 sends row 1 (index 0→1), tick 2 skips index 1 and sends row 3 (→3), tick 3 skips
        /// 3, wraps to 0 and sends row 1. The early return guarantees the loop finds a checked row.
        /// </summary>
        private void Timer_auto_send_Tick(object sender, EventArgs e)
        {
            if (chk_send[0].Checked == false
                && chk_send[1].Checked == false
                && chk_send[2].Checked == false
                && chk_send[3].Checked == false) return;

            while (true)
            {
                if (serial_auto_idx >= 4) serial_auto_idx = 0;
                if (chk_send[serial_auto_idx].Checked)
                {
                    btn_send_Click(btn_send[serial_auto_idx], null);
                    serial_auto_idx++;
                    break;
                }
                else serial_auto_idx++;
            }
        }
        /// <summary>
        /// Reads the interval in ms from the text box. Values below zero, at or above 65535, or
        /// zero leave Auto off.
        /// </summary>
        private void chk_auto_send_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_auto_send.Checked)
            {
                int interval = zX_TO_X.string_to_int32(tb_serial_auto_speed.Text);
                // Example: "70000" and "-5" both become 0, which is written back to the box and
                // unticks Auto.
                if (interval < 0) interval = 0;
                else if (interval >= 65535) interval = 0;
                tb_serial_auto_speed.Text = interval.ToString();
                if (interval == 0)
                {
                    timer_auto_send.Stop();
                    // Unticking raises CheckedChanged again, which takes the else branch and stops
                    // the timer once more.
                    chk_auto_send.Checked = false;
                }
                else
                {
                    timer_auto_send.Interval = interval;
                    timer_auto_send.Start();
                }
            }
            else
            {
                timer_auto_send.Stop();
            }
        }

        /// <summary>
        /// Rebuilds the port list each time the drop-down opens, so ports added after start-up
        /// appear.
        /// </summary>
        private void cb_serial_name_DropDown(object sender, EventArgs e)
        {
            cb_serial_name.Items.Clear();
            string[] new_list = zFIND_PORT();
            foreach (string val in new_list)
            {
                cb_serial_name.Items.Add(val);
            }
        }

        /// <summary>
        /// The button colour set by fn_view_open_close_bt serves as the open/closed state: red
        /// opens with the combo values and green closes. zAUTOMODE is saved and restored because
        /// zOPEN and zCLOSE both clear it, so a manual click does not end automode.
        /// </summary>
        private void bt_serial_open_close_Click(object sender, EventArgs e)
        {
            bool ReMember = zAUTOMODE;
            if (bt_serial_open_close.BackColor == Color.Red)
            {
                zOPEN(cb_serial_name.Text, zX_TO_X.string_to_int32(cb_serial_baudrate.Text));
            }
            else
            {
                zCLOSE();
            }
            zAUTOMODE = ReMember;//bt_close clear
            fn_view_open_close_bt();
        }

        /// <summary>
        /// Keeps the button colour and text in step with the real port state. It disables port and
        /// baud selection while open, so they cannot change under an open port.
        /// </summary>
        private void fn_view_open_close_bt()
        {
            bt_serial_open_close.BackColor = serial.IsOpen ? Color.Green : Color.Red;
            bt_serial_open_close.Text = serial.IsOpen ? "연결중" : "연결";
            cb_serial_name.Enabled = !serial.IsOpen;
            cb_serial_baudrate.Enabled = !serial.IsOpen;
        }

        /// <summary>
        /// Finds the row whose button matches the sender and encodes its text by TX mode. It adds
        /// the chosen check, then sends. When there is nothing to send the button turns yellow; the
        /// blink counter then brings it back to red.
        /// </summary>
        private void btn_send_Click(object o, EventArgs e)
        {
            byte[] val = new byte[1];
            for (int i = 0; i < 4; i++)
            {
                val = null;
                if (o == btn_send[i])
                {
                    // error check
                    // 16진수 문자열을 바이트로 변환
                    // 문자열 그대로 출력

                    if (cb_serial_tx_mode.SelectedIndex == 0)
                    {
                        val = zX_TO_X.string_to_byte(txt_send[i].Text);
                    }
                    else if (cb_serial_tx_mode.SelectedIndex == 1)
                    {
                        // ASCII modes force the check back to NONE, so no check bytes are appended
                        // to text lines.
                        cb_serial_check.SelectedIndex = 0;

                        // An empty row in ASCII mode still sends a bare CR (or CR LF below), which
                        // is handy for sending Enter.
                        if (txt_send[i].Text.Length == 0) val = new byte[1] { 0x0D };
                        else
                        {
                            val = zX_TO_X.string_to_byte_ascii(txt_send[i].Text, true, false);
                        }
                    }
                    else if (cb_serial_tx_mode.SelectedIndex == 2)
                    {
                        cb_serial_check.SelectedIndex = 0;

                        if (txt_send[i].Text.Length == 0) val = new byte[2] { 0x0D, 0x0A };
                        else
                        {
                            val = zX_TO_X.string_to_byte_ascii(txt_send[i].Text, true, true);
                        }
                    }

                    // Every branch checks val for null, because the hex conversion may return null
                    // for text it cannot parse.
                    if (cb_serial_check.SelectedIndex == 0) { }
                    else if (cb_serial_check.SelectedIndex == 1)
                    {
                        if (val != null) val = zCRC.xor_add(val);
                    }
                    else if (cb_serial_check.SelectedIndex == 2)
                    {
                        if (val != null) val = zCRC.crc16_modbus_add(val, false);
                    }
                    else if (cb_serial_check.SelectedIndex == 3)
                    {
                        if (val != null)
                        {
                            // Frames of 3 bytes or fewer are refused for the checksum. For longer
                            // ones the checksum overwrites the byte before the last, in place, so
                            // the frame length does not change.
                            if (val.Length <= 3) val = null;
                            else val[val.Length - 1 - 1] = zCRC.checksum8_2s_complement(val, 1, 2); // val[val.Length-1] 마지막 ETX, 0x03 제외
                        }
                    }
                    // Restarting the button counter on both paths gives visible feedback: green
                    // blinking on send, yellow on failure.
                    if (val != null && val.Length != 0)
                    {
                        serial_led_tx_sub[i] = 0;
                        zSEND(val);
                    }
                    else { btn_send[i].BackColor = Color.Yellow; serial_led_tx_sub[i] = 0; }    // ER시 반응 초기화
                    break;
                }
            }
        }
        /// <summary>
        /// Enter in a send row sends that same row; F1–F4 send rows 1–4 whichever box has focus.
        /// </summary>
        private void tb_send_KeyDown(object o, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape
                && e.KeyCode != Keys.F1 && e.KeyCode != Keys.F2 && e.KeyCode != Keys.F3 && e.KeyCode != Keys.F4) return;

            if (e.KeyCode == Keys.F1) { btn_send_Click(btn_send[0], null); return; }
            if (e.KeyCode == Keys.F2) { btn_send_Click(btn_send[1], null); return; }
            if (e.KeyCode == Keys.F3) { btn_send_Click(btn_send[2], null); return; }
            if (e.KeyCode == Keys.F4) { btn_send_Click(btn_send[3], null); return; }

            // Escape is swallowed here with no effect on the send row.
            if (e.KeyCode == Keys.Escape) { return; }

            if (e.KeyCode == Keys.Return)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (o == txt_send[i]) { btn_send_Click(btn_send[i], null); break; }
                }
            }
        }
        /// <summary>
        /// Highlights the focused box. For the Auto interval box it also clears the text, so typing
        /// replaces the old value.
        /// </summary>
        private void tb_Enter(object o, EventArgs e)
        {
            TextBox temp = o as TextBox;
            if (temp == null) return;

            temp.BackColor = Color.LightPink;
            // The cleared text is not restored on leave, so the box stays empty until a value is
            // typed; chk_auto_send_CheckedChanged then reads the empty text.
            if (o == tb_serial_auto_speed) tb_serial_auto_speed.Text = "";
        }
        private void tb_Leave(object o, EventArgs e)
        {
            TextBox temp = o as TextBox;
            if (temp == null) return;

            temp.BackColor = Color.White;
            if (o == tb_serial_auto_speed)
            {
                int val = 0;
                val = zX_TO_X.string_to_int32(tb_serial_auto_speed.Text);
            }
        }
        /// <summary>
        /// Keys in the monitor box: F1–F4 send rows, and Escape clears the monitor.
        /// </summary>
        private void tb_rx_KeyDown(object o, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape
                && e.KeyCode != Keys.F1 && e.KeyCode != Keys.F2 && e.KeyCode != Keys.F3 && e.KeyCode != Keys.F4) return;

            if (e.KeyCode == Keys.F1) { btn_send_Click(btn_send[0], null); return; }
            if (e.KeyCode == Keys.F2) { btn_send_Click(btn_send[1], null); return; }
            if (e.KeyCode == Keys.F3) { btn_send_Click(btn_send[2], null); return; }
            if (e.KeyCode == Keys.F4) { btn_send_Click(btn_send[3], null); return; }
            if (e.KeyCode == Keys.Escape) { tb_data.Text = ""; return; }
        }
        /// <summary>
        /// Enter ticks Auto. When Auto is already ticked, setting Checked to true again raises no
        /// event, so the handler is called directly to apply a new interval. Escape empties the
        /// box.
        /// </summary>
        private void tb_serial_auto_speed_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (chk_auto_send.Checked == false) chk_auto_send.Checked = true;
                else
                {
                    chk_auto_send_CheckedChanged(null, null);
                }
            }
            else if (e.KeyCode == Keys.Escape) { tb_serial_auto_speed.Text = ""; }
        }
        /// <summary>
        /// Handles the function keys for the whole form before the focused control sees them. F1–F4
        /// send rows 1–4, and F5–F8 toggle the Auto checkbox of rows 1–4. Returning true marks the
        /// key handled; other keys return false for normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg1, Keys keyData)
        {
            if (keyData.Equals(Keys.F1))
            {
                btn_send_Click(btn_send[0], null);
            }
            else if (keyData.Equals(Keys.F2))
            {
                btn_send_Click(btn_send[1], null);
            }
            else if (keyData.Equals(Keys.F3))
            {
                btn_send_Click(btn_send[2], null);
            }
            else if (keyData.Equals(Keys.F4))
            {
                btn_send_Click(btn_send[3], null);
            }
            else if (keyData.Equals(Keys.F5))
            {
                chk_send[0].Checked = !chk_send[0].Checked;
            }
            else if (keyData.Equals(Keys.F6))
            {
                chk_send[1].Checked = !chk_send[1].Checked;
            }
            else if (keyData.Equals(Keys.F7))
            {
                chk_send[2].Checked = !chk_send[2].Checked;
            }
            else if (keyData.Equals(Keys.F8))
            {
                chk_send[3].Checked = !chk_send[3].Checked;
            }
            else { return false; }
            return true;
        }
        /// <summary>
        /// Closing is cancelled and the form is only hidden after saving settings, so the instance,
        /// its port and all timers stay alive and the form can be shown again.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            fn_serial_setting_ini_save();
            e.Cancel = true;
            this.Visible = false;
        }
        /// <summary>
        /// Toggles debug_mode, using the button colour as the current state: green is normal and
        /// red is debugging.
        /// </summary>
        private void bt_debug_Click(object sender, EventArgs e)
        {
            if (bt_debug.BackColor == Color.Red)
            {
                bt_debug.BackColor = Color.Green;
                bt_debug.Text = "정상모드";
                debug_mode = false;
            }
            else
            {
                bt_debug.BackColor = Color.Red;
                bt_debug.Text = "디버깅모드";
                debug_mode = true;
            }
        }

        /// <summary>
        /// Saves settings and hides the form, the same as the close path but without a closing
        /// event.
        /// </summary>
        private void bt_hide_Click(object sender, EventArgs e)
        {
            fn_serial_setting_ini_save();
            this.Visible = false;
        }

        #endregion
    }
}
