/*
 * Main window of a support tool that talks to an electric potential sensor over a serial port: it
 * reads and writes the sensor's settings, polls live readings, and saves settings and readings to
 * files. The constructor wires static events from the boot dialog, the three setting tabs and the
 * log window to handlers here, then shows the boot dialog modally. Each read or send handler stops
 * timer_Monitor, fills a command list (often the shared g_send_command) and runs a task on a
 * SafetyThread. That task retries each command, shows messages through Invoke and, when it ends
 * well, restarts polling in MonitorTask. MonitorTask keeps running only while
 * timer_Monitor.Enabled is true, so disabling the timer is how the read and send paths stop
 * polling before they use the port. Settings files are comma-separated Shift_JIS text whose row
 * labels come from g_save_str, indexed by SaveStrItem.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;

namespace ElectricPotentialSensor_SupportSoftware
{
    
    /// <summary>
    /// メインフォームを構成するクラス
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>データクラス</summary>
        private Data data = new Data();

        /// <summary>起動設定フォーム</summary>
        private StartUPSetting start_up = new StartUPSetting();
        /// <summary>ログウィンドウ</summary>
        private LogWindow log_window = new LogWindow();

        /// <summary>オンライン状態を示す変数</summary>
        private bool g_online_mode;
        /// <summary>測定値をログウィンドウに表示するか</summary>
        /// <remarks>値の表示・ログへの表示・ログ出力などをするスレッドへの通知用</remarks>
        private bool g_value_log_disp;
        
        //スレッド
        /// <summary>通信用のオブジェクト</summary>
        private Velrimex.COM.IOStream io;
        /// <summary>センサパラメータ取得用のスレッドクラス</summary>
        private Velrimex.Threading.SafetyThread<bool> parameter_read_thread;
        /// <summary>センサ設定値送信用のスレッドクラス</summary>
        private Velrimex.Threading.SafetyThread<bool> sensor_setting_send_thread;
        /// <summary>センサ測定値受信用のスレッドクラス</summary>
        private Velrimex.Threading.SafetyThread<bool> monitor_thread;
       
        /// <summary>設定ファイル保存先のフォルダ名</summary>
        private string g_setting_folder_name = "";
        /// <summary>ログ保存先のフォルダ名</summary>
        private string g_log_folder_name = "";
        /// <summary>ログを出力しているか</summary>
        private bool g_log_output = false;
        /// <summary>ログ出力用のファイルストリーム</summary>
        private StreamWriter g_log_output_file;
        /// <summary>Held while the log file is written or closed, as the monitor thread writes it</summary>
        private object g_log_output_lock = new object();

        /// <summary>出力形式であるか</summary>
        private bool g_switch_output_type = true;
        /// <summary>出力設定データ格納用</summary>
        private OutputData[] g_output_data = new OutputData[2];
        /// <summary>センサ設定値格納用</summary>
        private SensorData g_sensor_data = new SensorData();
        /// <summary>詳細設定モードであるか</summary>
        private bool g_sensor_proset_mode = true;
        
        /// <summary>送信するコマンド</summary>
        private Velrimex.COM.StandardCommand[] g_send_command;
        /// <summary>コマンドメッセージを表示するか</summary>
        private bool g_command_message_display = true;

        /// <summary>読み込む範囲</summary>
        private CommandContents g_read_setting = CommandContents.AllSetting;
        /// <summary>送信する範囲</summary>
        private CommandContents g_send_setting = CommandContents.AllSetting;
        
        /// <summary>測定モードコマンド送信可否用フラグ</summary>
        private bool g_can_send_rc = true;
        
        /// <summary>測定異常発生用フラグ</summary>
        private bool g_sensor_error = false;
        
        /// <summary>データレシーブ用のタイマー</summary>
        /// <remarks>ゲート開閉に使用する</remarks>
        private System.Timers.Timer timer_Monitor;
        /// <summary>センサなんらかのエラー確認通知用カウンタ</summary>
        private int g_error_log_count = 10000;
        
        /// <summary>エラーログを読み取る</summary>
        private const int ERROR_LOG_INTERVAL = 1000;
        
        /// <summary>パラメータ読み取りボタンが押された時trueにする</summary>
        private bool g_parameter_read_button_press = false;
        
        /// <summary>コマンド送信後に送信するメッセージ</summary>
        private string CommandSendCompletionMessage;
        
        /// <summary>ファイル保存時に使用する文字の格納</summary>
        private string[,] g_save_str = new string[,]
        {
            {"WELRITOR ElectricPotentialSensor setting file　　",""},
            {"Sensor model type",""},
            {"●Sensor setting",""},
            {"Measurement distance","[mm]"},
            {"Workpiece size","[mm]"},
            {"Measurement modes",""},
            {"Output cycle","[ms]"},
            {"●Output setting(Simple judgment)(CP1)",""},
            {"Judgment mode",""},
            {"Threshold(High)","[kV]"},
            {"Threshold(Low)","[kV]"},
            {"Hysteresis(High)","[kV]"},
            {"Hysteresis(Low)","[kV]"},
            {"●Output setting(Simple judgment)(CP2)",""},
            {"Judgment mode",""},
            {"Threshold(High)","[kV]"},
            {"Threshold(Low)","[kV]"},
            {"Hysteresis(High)","[kV]"},
            {"Hysteresis(Low)","[kV]"},
            {"●Output setting(Detailed judgment)(CP1)",""},
            {"Judgment mode",""},
            {"Threshold(High)","[kV]"},
            {"Threshold(Low)","[kV]"},
            {"Hysteresis(High)","[kV]"},
            {"Hysteresis(Low)","[kV]"},
            {"●Output setting(Detailed judgment)(CP2)",""},
            {"Judgment mode",""},
            {"Threshold(High)","[kV]"},
            {"Threshold(Low)","[kV]"},
            {"Hysteresis(High)","[kV]"},
            {"Hysteresis(Low)","[kV]"}
        };
        /// <summary>送受信する設定の範囲</summary>
        private enum CommandContents
        {
            /// <summary>
            /// Limits ParameterReadTask to the sensor group (param[14] to param[17]). As a send
            /// scope, it makes the send task call SettingSendCompletion on the sensor tab.
            /// </summary>
            SensorSetting,
            /// <summary>
            /// Limits ParameterReadTask to the output group, which is applied only for a switch
            /// output sensor. As a send scope, it makes the send task refresh the output tab
            /// through SensorOutputTypeSetting.
            /// </summary>
            OutputSetting,
            /// <summary>
            /// Reads both groups. It is used after booting online and after the port is reopened
            /// from the monitor tab, and ParameterRead keeps it when the sender is neither setting
            /// tab.
            /// </summary>
            AllSetting,
            /// <summary>
            /// Used as the send scope for zero calibration, error history clearing and the version
            /// query. Neither setting tab is refreshed after these sends, only the monitor graph.
            /// </summary>
            Calibration
        }
        /// <summary>ファイル保存時に使用するindexに格納されている計上</summary>
        private enum SaveStrItem
        {
            /// <summary>
            /// Row 0 holds the file title. SaveSetting appends the current date and time to it and
            /// writes no value or unit columns, and ReadFileSetting never checks it.
            /// </summary>
            Title,
            
            /// <summary>
            /// Row 1 holds "Analog output type" or "Switch output type". On reading, this row alone
            /// decides whether 7 rows (0 to 6) or 31 rows (0 to 30) are expected.
            /// </summary>
            SensorType,
            
            /// <summary>
            /// Section heading rows such as this one carry an empty value column, because save_str
            /// holds "" at the same index.
            /// </summary>
            SensorSettingTitle,
            /// <summary>
            /// Rows 3 to 6 hold the four sensor settings. SensorSettingSend maps them to
            /// parameter_send flags 0 to 3 by subtracting Sensor_Distance, so 3-3=0 and 6-3=3.
            /// </summary>
            Sensor_Distance,
            Sensor_WorkSize,
            Sensor_MeasurementMode,
            Sensor_OutputCycle,
            
            /// <summary>
            /// Rows 7 to 18 hold the simple judgment groups: a heading, then mode, high and low
            /// threshold, and high and low hysteresis for each output. Rows 19 to 30 repeat the
            /// same layout for the detailed judgment groups.
            /// </summary>
            OutputSettingEasyCP1Title,
            OutputEasy_CP1Mode,
            OutputEasy_CP1ThresholdHigh,
            OutputEasy_CP1ThresholdLow,
            OutputEasy_CP1HysteresisHigh,
            OutputEasy_CP1HysteresisLow,
            
            OutputSettingEasyCP2Title,
            OutputEasy_CP2Mode,
            OutputEasy_CP2ThresholdHigh,
            OutputEasy_CP2ThresholdLow,
            OutputEasy_CP2HysteresisHigh,
            OutputEasy_CP2HysteresisLow,
            
            OutputSettingProCP1Title,
            OutputPro_CP1Mode,
            OutputPro_CP1ThresholdHigh,
            OutputPro_CP1ThresholdLow,
            OutputPro_CP1HysteresisHigh,
            OutputPro_CP1HysteresisLow,
            
            OutputSettingProCP2Title,
            OutputPro_CP2Mode,
            OutputPro_CP2ThresholdHigh,
            OutputPro_CP2ThresholdLow,
            OutputPro_CP2HysteresisHigh,
            /// <summary>
            /// Sits at index 30, so the enum spans 31 rows. This matches SwitchTypeSaveStrItemNum
            /// and the 31 rows of g_save_str, and analog files stop after Sensor_OutputCycle at
            /// index 6, hence 7 rows.
            /// </summary>
            OutputPro_CP2HysteresisLow
        }
        /// <summary>スイッチ出力タイプでの保存文字数</summary>
        private const int SwitchTypeSaveStrItemNum = 31;
        /// <summary>アナログ出力タイプでの保存文字数</summary>
        private const int AnalogTypeSaveStrItemNum = 7;
        /// <summary>最後に読み取った設定ファイルの名前を格納</summary>
        private string g_last_read_file_name = "";
        
        /// <summary>次に生成するロガーイベントファイルの添え字</summary>
        private int g_save_log_index = 1;
        /// <summary>次に保存する設定ファイルの添え字</summary>
        private int g_save_setting_index = 1;

        /// <summary>
        /// The container that owns safetySerialPort1, which is created with it in
        /// InitializeComponent. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Log;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Version;
        /// <summary>
        /// The designer leaves this hidden. StartUpSetting makes it visible, so no tab can be used
        /// until a boot choice has been handled.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl_Main;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Version_Sensor;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Version_Soft;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_File;
        private Tab_OutputSetting tab_OutputSetting1;
        private System.Windows.Forms.TabPage tabPage2;
        private Tab_SensorSetting tab_SensorSetting1;
        private Tab_Monitor tab_Monitor1;
        /// <summary>
        /// Configured in InitializeComponent for 115200 baud, odd parity, one stop bit and "\n" as
        /// its newline. All traffic passes through io, which the constructor builds around it.
        /// </summary>
        private Velrimex.COM.SafetySerialPort safetySerialPort1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Setting;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Setting_Boot;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_File_Save;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_File_Read;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Setting;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Setting;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Log_Display;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Log_Output;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Log_OutputStop;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_LogOutput;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem_Log_Line;
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_PortName;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// Its text is set in the constructor. The designer text is only a placeholder.
        /// </summary>
        private System.Windows.Forms.Label label_ErrorLogAnnounce;
        /// <summary>
        /// MonitorTask clears and refills this box on each error-log refresh. It calls through
        /// Invoke because it runs off the UI thread.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_ErrorLog;
        private System.Windows.Forms.Button button_ErrorClear;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // Must run first, because the handlers, the timer setup and the IOStream built at the
            // end of the constructor all use controls and the serial port created here.
            InitializeComponent();
            
            //イベント付与
            StartUPSetting.StartUpSettingEvent += new StartUPSetting.StartUpSettingHandler(this.StartUpSetting);
            // The StartUPSetting events are raised through the type name (static events), so these
            // handlers stay subscribed for the life of the process. Re-showing the same start_up
            // dialog from the Boot setting menu reuses them.
            StartUPSetting.StartUpSettingCloseEvent += new StartUPSetting.StartUpSettingCloseHandler(this.StartUpSettingClose);

            // ParameterRead is attached to both setting tabs, and it tells them apart by sender.
            // CalibrationSend is likewise shared by the monitor tab and the sensor setting tab.
            Tab_SensorSetting.ParameterReadEvent += new Tab_SensorSetting.ParameterReadHandler(this.ParameterRead);
            Tab_SensorSetting.SensorSettingSendEvent += new Tab_SensorSetting.SensorSettingSendHandler(this.SensorSettingSend);
            Tab_Monitor.CalibrationSendEvent += new Tab_Monitor.CalibrationSendHandler(this.CalibrationSend);
            Tab_Monitor.PortStateChangeEvent += new Tab_Monitor.PortStateChangeHandler(this.PortStateChange);
            Tab_SensorSetting.CalibrationSendEvent += new Tab_SensorSetting.CalibrationSendHandler(this.CalibrationSend);

            Tab_OutputSetting.ParameterReadEvent += new Tab_OutputSetting.ParameterReadHandler(this.ParameterRead);
            Tab_OutputSetting.OutputSettingSendEvent += new Tab_OutputSetting.OutputSettingSendHandler(this.OutputSettingSend);
            

            LogWindow.ValueLogDispChangeEvent += new LogWindow.ValueLogDispChangeHandler(this.ValueLogDispChange);
            // Showing the log window subscribes its writers to the serial traffic, and hiding it
            // unsubscribes them, so traffic is logged only while the window is visible.
            log_window.VisibleChanged += new System.EventHandler(this.SwitchWriteLogEventRegistration); 

            
            //	設定変換を保存しているパスを取得
            Properties.Settings.Default.Reload();
            // Reload picks up the folder that MainForm_FormClosing saved in an earlier run. An
            // empty value makes the file dialogs start in the Personal folder instead.
            g_setting_folder_name = Properties.Settings.Default.SettingFolderName;
            
            //センサー値受信イベントタイマー生成
            timer_Monitor = new System.Timers.Timer();
            // Without a SynchronizingObject, Elapsed runs on a thread-pool thread. It only sets
            // g_can_send_rc, which paces MonitorTask to at most one cycle per 100 ms tick. The
            // same Interval feeds the error-log spacing: 1000 / 100 gives a refresh every 10
            // cycles.
            timer_Monitor.Elapsed += new System.Timers.ElapsedEventHandler(this.timer_Monitor_Elapsed);
            timer_Monitor.Interval = 100;
            
            //通信データ
            g_output_data[0] = new OutputData();
            // Index 0 is CP1 and index 1 is CP2. Both must exist before ParameterReadTask writes
            // their fields or GraphInitialization reads them, and OutputSettingSend later replaces
            // them with the objects from the output tab.
            g_output_data[1] = new OutputData();
            // Every Transceiver created by the tasks wraps this one stream over safetySerialPort1.
            // SwitchWriteLogEventRegistration attaches the log window to its DataReceived and
            // DataTransmitted events.
            io = new Velrimex.COM.IOStream(safetySerialPort1);
            
            // The \r characters act as line breaks in the label text.
            label_ErrorLogAnnounce.Text = "Displaying the error history for the past 10 times recorded in the electrostatic potential sensor.\rOlder errors have smaller numbers.\rUpdate interval：1[s]";
            
            //起動設定	
            start_up.ShowDialog();
        }

        /// <summary>
        /// ログ出力を閉じる
        /// </summary>
        private void LogOutputStop()
        {
            // Does nothing when no file is open, which lets StartUpSetting and
            // MainForm_FormClosing call it whether or not logging is running.
            if (g_log_output && g_log_output_file != null)
            {
                // MonitorTask writes rows under this same lock and checks both g_log_output and
                // the writer inside it. So the file is never closed in the middle of a row, and
                // once the lock is released the loop sees false and null.
                lock(g_log_output_lock)
                {
                    g_log_output_file.Close();
                    g_log_output = false;
                    g_log_output_file = null;
                }
                // Returns the menu to its idle state (Output enabled, Stop disabled), the reverse
                // of what SaveLogOutput sets.
                ToolStripMenuItem_Log_Output.Checked = false;
                ToolStripMenuItem_Log_Output.Enabled = true;
                ToolStripMenuItem_Log_OutputStop.Enabled = false;
            }

        }
        
        /// <summary>
        /// 起動設定フォームのイベントハンドラー
        /// </summary>
        /// <param name="sender">起動設定フォーム</param>
        /// <param name="e">設定結果</param>
        public void StartUpSetting(object sender, StartUpSettingEventArgs e)
        {
            // Any open log file is closed on every boot choice, so rows from one connection do not
            // carry on into the next.
            LogOutputStop();

            if(e.online_mode)
            {
                //オンライン起動
                if(e.port_name == "")
                {
                    // Returns before start_up is closed, so the boot dialog stays open for another
                    // choice and g_online_mode keeps its previous value.
                    MessageBox.Show("Port number is incorrect.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                
                //ポート状態表示ラベル変更
                safetySerialPort1.PortName = e.port_name;
                
                //シリアルポート有効化
                try
                {
                    // The label is set before Open, and the catch below resets it to the dash when
                    // Open fails.
                    toolStripStatusLabel_PortName.Text = "Connection COM port：" + safetySerialPort1.PortName;
                    safetySerialPort1.Open();
                    // The boot dialog closes only after the port has opened, and the three tabs
                    // switch to online mode only then.
                    start_up.Close();
                    //測定値モニターと入出力モニター用を表示する
                    tab_Monitor1.OnlineModeSetting(true);
                    tab_SensorSetting1.OnlineModeSetting(true);
                    tab_OutputSetting1.OnlineModeSetting(true);
                }
                catch(UnauthorizedAccessException)
                {
                    // Only UnauthorizedAccessException is caught. The handler returns before
                    // g_online_mode is updated, so the previous mode stays recorded.
                    MessageBox.Show("Serial port is already in use.\nSelect another port or boot in offline mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    toolStripStatusLabel_PortName.Text = "Connection COM port：――";
                    safetySerialPort1.Close();
                    return;
                }

                //パラメータ取得
                g_read_setting = CommandContents.AllSetting;
                // Reads both groups on a worker thread. The task, not this handler, restarts
                // monitoring once the read ends well.
                parameter_read_thread = new Velrimex.Threading.SafetyThread<bool>(
                    ParameterReadTask);
                parameter_read_thread.Start(); 
            }
            else
            {
                //オフライン起動
                //ポート状態表示ラベル変更
                toolStripStatusLabel_PortName.Text = "Connection COM port：――";
                // Offline: the tabs switch to their offline layout and no port is opened.
                start_up.Close();
                tab_Monitor1.OnlineModeSetting(false);
                tab_SensorSetting1.OnlineModeSetting(false);
                tab_OutputSetting1.OnlineModeSetting(false);
                // Going from online to offline resets the output type to switch output. A type
                // read from the last sensor would otherwise linger, and SaveSetting also treats
                // offline as the switch type.
                if(g_online_mode)
                {
                    g_switch_output_type = true;
                    tab_OutputSetting1.SensorTypeSetting(true);
                }
                
                   
            }
            // Reached only when the branch above did not return, so failed online attempts leave
            // the earlier mode in place.
            g_online_mode = e.online_mode;
            // The first boot choice that reaches this line reveals the tab control that the
            // designer hides.
            tabControl_Main.Visible = true;
        }
        
        /// <summary>
        /// 起動設定フォームが閉じたときのイベントハンドラー
        /// </summary>
        /// <param name="sender">起動設定フォーム</param>
        /// <param name="e">イベント発生時の引数</param>
        /// <remarks>オンライン時はシリアルポートを開始する</remarks>
        private void StartUpSettingClose(object sender, StartUpSettingCloseEventArgs e)
        {
            // Relies on g_online_mode as recorded by the last StartUpSetting call; the event
            // arguments are not read.
            if(g_online_mode)
            {
                // Waits 60 ms before opening the port again.
                System.Threading.Thread.Sleep(60);
                //シリアルポート有効化
                try
                {
                    safetySerialPort1.Open();
                }
                catch(UnauthorizedAccessException)
                {
                    MessageBox.Show("Serial port is already in use.\nSelect another port or boot in offline mode.",
                                    "Error",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop
                                   );
                    // On failure the port is closed and no read is started, so polling stays
                    // stopped until the port is opened from the monitor tab or the boot dialog.
                    safetySerialPort1.Close();
                    return;
                }
                // Same start as in StartUpSetting: read every setting group, then let the task
                // restart polling.
                g_read_setting = CommandContents.AllSetting;
                parameter_read_thread = new Velrimex.Threading.SafetyThread<bool>(
                    ParameterReadTask);
                parameter_read_thread.Start();
            }
        }
        
        
        /// <summary>
        /// シリアルポートが開いているか確認を行う関数
        /// </summary>
        /// <returns>確認結果</returns>
        /// <remarks>送信系の関数内の先頭で呼ぶ</remarks>
        private bool OnlineCheck()
        {
            //オンラインかチェック
            if(!g_online_mode)
            {
                // Offline is checked first, so in offline mode the user sees only this message
                // even though the port is also closed. Besides the UI handlers, MonitorTask calls
                // this at its start.
                MessageBox.Show("In offline mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            //シリアルポートが開いているかをチェック
            if(!safetySerialPort1.IsOpen)
            {
                // Online but with a closed port, for example after the monitor tab closed it.
                // Senders stop here without disabling the timer.
                MessageBox.Show("Port is closed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            
            return true;
            
        }
        

        /// <summary>
        /// ログウィンドウの表示ON/OFF時に入出力ログを画面に表示するかの設定をする
        /// </summary>
        /// <param name="sender">ログウィンドウ</param>
        /// <param name="e">イベント発生時の引数</param>
        private void SwitchWriteLogEventRegistration(object sender, System.EventArgs e)
        {
            // Runs on every Visible change of the log window, so each show adds one pair of
            // handlers and each hide removes one pair.
            if(log_window.Visible)
            {
                io.DataReceived += new System.EventHandler<Velrimex.COM.TransceivingEventArgs>(log_window.LogWriteReceivedData);
                io.DataTransmitted += new System.EventHandler<Velrimex.COM.TransceivingEventArgs>(log_window.LogWriteTransmittedData); 
            }
            else
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method, so it removes the instance added when the window was shown.
                io.DataReceived -= new System.EventHandler<Velrimex.COM.TransceivingEventArgs>(log_window.LogWriteReceivedData);
                io.DataTransmitted -= new System.EventHandler<Velrimex.COM.TransceivingEventArgs>(log_window.LogWriteTransmittedData); 
            }
        }
        
        /// <summary>
        /// LogWindowフォームのイベントハンドラー
        /// </summary>
        /// <param name="sender">ログウィンドウ</param>
        /// <param name="e">設定結果</param>
        private void ValueLogDispChange(object sender, ValueLogDispChangeEventArgs e)
        {
            // Copies the choice made in the log window into a field that MonitorTask reads on its
            // worker thread on every successful measurement.
            if(e.display)
                g_value_log_disp = true;
            else
                g_value_log_disp = false;
        }
        
        /// <summary>
        /// 設定値を読み込むのイベントハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元のオブジェクト</param>
        /// <param name="e">設定値を読み込むボタンが押されたイベント引数</param>
        /// <remarks>オンライン時はセンサから設定値を読み込む</remarks>
        public void ParameterRead(object sender, ParameterReadEventArgs e)
        {
            //オンラインチェック
            if(!OnlineCheck())
            {
                return;
            }
            //確認のダイアログ
            if(MessageBox.Show("Do you want to read set values from the sensor?", "Check", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                //タイマー機能停止
                timer_Monitor.Enabled = false;
                //このボタン経由でのパラメータ取得完了時にメッセージを表示させる
                g_parameter_read_button_press = true;

                // The sender selects the scope: the sensor tab reads only the sensor group, and
                // the output tab reads only the output group. Any other sender leaves
                // g_read_setting at its previous value, which after a boot is AllSetting.
                if(sender == tab_SensorSetting1)
                    g_read_setting = CommandContents.SensorSetting;
                else if(sender == tab_OutputSetting1)
                    g_read_setting = CommandContents.OutputSetting;
                
                //スレッドでパラメータ取得
                parameter_read_thread = new Velrimex.Threading.SafetyThread<bool>(
                    ParameterReadTask);
                // The button flag set above makes the task show "Receive complete." at the end.
                // The task clears the flag again.
                parameter_read_thread.Start();
            }
        }
        

        /// <summary>
        /// スレッドで行うパラメータ読み取りタスク
        /// </summary>
        /// <param name="is_interrupted">スレッド停止要求フラグ</param>
        /// <param name="context">なし</param>
        /// <returns>正常終了したか</returns>
        private bool ParameterReadTask(ref bool is_interrupted, object context)
        {
            // Runs on the worker thread. Disabling the timer makes a running MonitorTask leave its
            // loop at its next check, so the two do not share the port for long.
            timer_Monitor.Enabled = false;
            if(tab_Monitor1.Visible)
            {
                // The port button is disabled while reading. It is enabled again on each return
                // path shown below, whenever the monitor tab is visible.
                tab_Monitor1.PortButtonEnableChange(false);
            }

            int param_index;  
            // param[k] receives the reply to command_text[k], so the length 18 must match the 18
            // commands. For example, param[0] holds "@RP,10", param[2] holds "@RP,16", and
            // param[14] to param[17] hold "@RP,91", "@RP,90", "@RP,31" and "@RP,34", the same
            // numbers SensorSettingSend writes with @WP.
            int[] param = new int[18]; 
            
            //取得コマンド
            string[] command_text = new string[] {
                "@RP,10",
                "@RP,11",
                
                "@RP,16",
                "@RP,18",
                "@RP,20",
                "@RP,22",
                
                "@RP,12",
                "@RP,17",
                "@RP,19",
                "@RP,21",
                "@RP,23",
                
                "@RP,13",
                "@RP,14",
                "@RP,15",
                
                "@RP,91",
                "@RP,90",
                "@RP,31",
                "@RP,34"
            };
            
            // One command object per text, so each keeps its own Reply, which is read after
            // transmission.
            Velrimex.COM.StandardCommand[] command = new Velrimex.COM.StandardCommand[command_text.Length];
            for(int i = 0; i < command_text.Length; i++)
            {
                command[i] = new Velrimex.COM.StandardCommand(command_text[i]);
            }

            // A Transceiver over the shared io. The second argument is passed as 0 in every task
            // in this form.
            Velrimex.COM.Transceiver transceiver = new Velrimex.COM.Transceiver(io, 0);
            // Counts consecutive failures and is reset after each success, so every command gets
            // its own three retries: four attempts in all before the task gives up.
            int repeat_count = 0;
            
            //出力形式取得
            Velrimex.COM.StandardCommand sensor_type_command = new Velrimex.COM.StandardCommand("@RTYPE"); 
            // Loops until the type query succeeds or the retries run out. The type must be known
            // first, because it decides below whether the output group is applied.
            while(true)
            {
                if(transceiver.Transmit(ref is_interrupted, sensor_type_command) == Velrimex.COM.TransmitResult.OK)
                {
                    repeat_count = 0;
                    // "0" selects analog output and "1" selects switch output, and both are pushed
                    // to the monitor and output tabs. Any other data leaves the previous type in
                    // place, and the loop still ends.
                    if(sensor_type_command.Reply.Data.String == "0")
                    {
                        g_switch_output_type = false;
                        tab_Monitor1.SensorTypeSetting(false);
                        tab_OutputSetting1.SensorTypeSetting(false);
                    }
                    else if(sensor_type_command.Reply.Data.String == "1")
                    {
                        g_switch_output_type = true;
                        tab_Monitor1.SensorTypeSetting(true);
                        tab_OutputSetting1.SensorTypeSetting(true);
                    }
                    break;
                }
                else
                {
                    // Trace: a failure at count 0 raises it to 1, then 2, then 3. The fourth
                    // failure finds 3 < 3 false and reports the error.
                    if(repeat_count < 3)
                    {
                        repeat_count++;
                    }
                    else
                    {
                        string error_message = "Failed to receive parameters.\nCheck sensor connection.";
                        // A reply starting with "ER" is an error answer from the sensor, so the
                        // message points to the error history tab instead of the cable.
                        if(sensor_type_command.Reply.String.StartsWith("ER"))
                        {
                            error_message = "Failed to receive parameters.\n The response from the sensor is error.\n Check error history tab.";
                        }
                        // Invoke runs the MessageBox on the UI thread and blocks this worker until
                        // the user closes it.
                        this.Invoke(
                            (MethodInvoker)
                            delegate()
                            {
                                MessageBox.Show(error_message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        );
                        if(tab_Monitor1.Visible)
                        {
                            tab_Monitor1.PortButtonEnableChange(true);
                        }
                        if(sensor_type_command.Reply.String.StartsWith("ER"))
                        {
                            // A sensor that answered with an error is still reachable, so polling
                            // restarts. After silence, polling stays stopped and the task returns
                            // false.
                            MonitorStart();
                        }
                        return false;
                    }
                }
            }

            //パラメータ取得
            for(param_index = 0; param_index < command.Length; param_index++)
            {
                // Same retry scheme as the type query, applied to each of the 18 reads in order.
                if(transceiver.Transmit(ref is_interrupted, command[param_index]) == Velrimex.COM.TransmitResult.OK)
                {
                    repeat_count = 0;
                    // The reply data must be a plain integer. Int32.Parse throws on anything else,
                    // and this method does not catch it.
                    param[param_index] = Int32.Parse(command[param_index].Reply.Data.String);
                }
                else
                {
                    if(repeat_count < 3)
                    {
                        repeat_count++;
                        // Together with the loop's increment, this decrement runs the same index
                        // again on the next pass.
                        param_index--;
                    }
                    else
                    {
                        string error_message = "Failed to receive parameters.\nCheck sensor connection.";
                        if(command[param_index].Reply.String.StartsWith("ER"))
                        {
                            error_message = "Failed to receive parameters.\n The response from the sensor is error.\n Check error history tab.";
                        }
                        this.Invoke(
                            (MethodInvoker)
                            delegate()
                            {
                                MessageBox.Show(error_message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        );
                        if(tab_Monitor1.Visible)
                        {
                            tab_Monitor1.PortButtonEnableChange(true);
                        }
                        if(command[param_index].Reply.String.StartsWith("ER"))
                        {
                            MonitorStart();
                        }
                        // No setting is applied when a read fails, because the fields are assigned
                        // only after all 18 replies are in.
                        return false;
                    }
                }
            }
            

            //高機能タイプでは出力の種類で処理を振り分け
            if(g_switch_output_type == true)
            {
                //センサの読み取り指示が出力設定か設定値すべてでされていたら処理
                if(g_read_setting == CommandContents.OutputSetting || g_read_setting == CommandContents.AllSetting)
                {
                    //詳細設定
                    if(param[0] == 0)
                    {
                        // param[0] (the reply to "@RP,10") equal to 0 means detailed mode. This
                        // matches OutputSettingSend, which writes "@WP,10,0" for detailed and
                        // "@WP,10,1" for simple mode.
                        g_sensor_proset_mode = true;
                        // CP1's mode comes from param[1] ("@RP,11") and CP2's from param[6]
                        // ("@RP,12"). These are the same numbers OutputSettingSend writes with
                        // @WP,11 and @WP,12.
                        g_output_data[0].mode = (OutputMode)param[1];
                        g_output_data[1].mode = (OutputMode)param[6];
                        // The sensor stores thousandths of the kV values shown in the UI. For
                        // example, param[2] = 1500 gives a CP1 high threshold of 1.5. Index 0 is
                        // the high side and index 1 is the low side, as in the @WP,16/@WP,18 and
                        // @WP,20/@WP,22 pairs that OutputSettingSend writes.
                        g_output_data[0].threshold[0] = (double)param[2] / 1000;
                        g_output_data[0].threshold[1] = (double)param[3] / 1000;
                        g_output_data[0].hysteresis[0] = (double)param[4] / 1000;
                        g_output_data[0].hysteresis[1] = (double)param[5] / 1000;
                        g_output_data[1].threshold[0] = (double)param[7] / 1000;
                        g_output_data[1].threshold[1] = (double)param[8] / 1000;
                        g_output_data[1].hysteresis[0] = (double)param[9] / 1000;
                        g_output_data[1].hysteresis[1] = (double)param[10] / 1000;
                    }
                    else
                    {
                        //かんたん設定
                        g_sensor_proset_mode = false;
                        // Simple mode takes both outputs' modes from param[12] and param[13] and
                        // builds a symmetric band from CP1's high threshold and high hysteresis
                        // alone.
                        g_output_data[0].mode = (OutputMode)param[12];
                        g_output_data[1].mode = (OutputMode)param[13];
                        g_output_data[0].threshold[0] = (double)param[2] / 1000;
                        g_output_data[0].hysteresis[0] = (double)param[4] / 1000;
                        g_output_data[1].threshold[0] = g_output_data[0].threshold[0];
                        // The chained assignment runs right to left. With param[2] = 2000 and
                        // param[4] = 100, both outputs get a high threshold of 2.0, a low
                        // threshold of -2.0, and 0.1 for all four hysteresis values.
                        g_output_data[0].threshold[1] = g_output_data[1].threshold[1] = -1 * g_output_data[0].threshold[0];
                        g_output_data[0].hysteresis[1] = g_output_data[1].hysteresis[0] = g_output_data[1].hysteresis[1] = g_output_data[0].hysteresis[0];
                    }
                    //出力設定タブで設定を更新
                    tab_OutputSetting1.OutputSettingInitialization(g_sensor_proset_mode, 
                                                                   (OutputMode)param[1], (OutputMode)param[6], 
                                                                   (OutputMode)param[12], (OutputMode)param[13],
                                                                   g_output_data[0], g_output_data[1]);
                }
            }
            //センサの読み取り指示が設定値もしくはすべてでされていたら
            if(g_read_setting == CommandContents.SensorSetting ||
               g_read_setting == CommandContents.AllSetting)
            {
                //センサ読み取り処理
                g_sensor_data.distance = param[14];
                // Distance and work size stay as the raw integers from "@RP,91" and "@RP,90". The
                // measurement mode is cast straight to the enum, while the output cycle is
                // converted by Data from its parameter code.
                g_sensor_data.work_size = param[15];
                g_sensor_data.measurement_mode = (MeasurementMode)param[16];
                g_sensor_data.output_cycle = data.ConvertOutputCycleParameter(param[17]);
                // Pushes the values just read to the sensor tab. The graph is reset below with the
                // same objects.
                tab_SensorSetting1.SensorSettingInitialization(g_sensor_data, true);
            }

            //表示リセット
            tab_Monitor1.GraphInitialization(g_output_data[0], g_output_data[1], g_sensor_data);
            
            // The completion message appears only for reads started from the Read button through
            // ParameterRead, not for reads at boot or on port reopen. The flag is cleared so the
            // next automatic read stays silent.
            if(g_parameter_read_button_press)
            {
                this.Invoke(
                            (MethodInvoker)
                            delegate()
                            {
                                MessageBox.Show("Receive complete.", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                           );
                g_parameter_read_button_press = false;
            }
            if(tab_Monitor1.Visible)
            {
                tab_Monitor1.PortButtonEnableChange(true);
            }
            // The read ended well, so polling restarts. MonitorStart enables the timer before
            // starting the thread.
            MonitorStart();
            return true;
        }
        
        /// <summary>
        /// センサ設定値を送信する
        /// </summary>
        /// <param name="sender">呼び出し元のオブジェクト</param>
        /// <param name="e">センサ設定値送信のボタンが押されたイベント引数</param>
        /// <remarks>オンライン時はセンサ設定値を送信する</remarks>
        public void SensorSettingSend(object sender, SensorSettingSendEventArgs e)
        {
            //オンラインチェック
            if(!OnlineCheck())
            {
                return;
            }
            
            //送信するものが設定されていなければメッセージを出して終了
            if(!(e.parameter_send[0] || e.parameter_send[1] || e.parameter_send[2] || e.parameter_send[3]))
            {
                // The four flags follow the order of the commands built below: distance, work
                // size, measurement mode, output cycle. This message appears when none is set.
                MessageBox.Show("There are no parameters to send.\r Select (Send all set values) to send unchanged set values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            //確認のダイアログ
            if(MessageBox.Show("Do you want to send set values to the sensor?", "Check", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                // Stops polling before the send thread takes the port.
                timer_Monitor.Enabled = false;
                
                //センサ設定を格納
                g_sensor_data = e.data;
                
                //コマンドの内容物を生成
                string measurement_mode_prm = data.GetMeasurementModePrm(g_sensor_data.measurement_mode).ToString();
                // Mode and cycle are converted to their wire parameters by Data. Distance and work
                // size are sent as their integer values.
                string output_cycle_prm = data.GetOutputCyclePrm(g_sensor_data.output_cycle).ToString();

                //センサ設定値のコマンドリストを生成
                string[] command_text = new string[]{
                    "@WP,91," + g_sensor_data.distance,   
                    "@WP,90," + g_sensor_data.work_size,
                    "@WP,31," + measurement_mode_prm,
                    "@WP,34," + output_cycle_prm
                };
                //送信データ用にコマンドの配列を生成
                g_send_command = new Velrimex.COM.StandardCommand[command_text.Length];
                
                for(int i = 0; i < command_text.Length; i++)
                {
                    // Unselected entries still get a command (built from empty text), so index i
                    // stays aligned with parameter_send[i]. CommandSendTask passes over any
                    // command whose String is exactly "\r".
                    g_send_command[i] = e.parameter_send[i] ?
                                        new Velrimex.COM.StandardCommand(command_text[i]) :
                                        new Velrimex.COM.StandardCommand("");
                }

                //送信する値の名前を網羅して一つのメッセージにする
                g_command_message_display = true;
                CommandSendCompletionMessage = "Sending of the following parameters is complete.";
                // The index arithmetic maps row numbers to flag positions: Sensor_Distance -
                // Sensor_Distance = 0, and Sensor_OutputCycle (6) - Sensor_Distance (3) = 3.
                if(e.parameter_send[(int)SaveStrItem.Sensor_Distance - (int)SaveStrItem.Sensor_Distance])
                {
                    CommandSendCompletionMessage += "\r・Measurement distance";
                }
                if(e.parameter_send[(int)SaveStrItem.Sensor_WorkSize - (int)SaveStrItem.Sensor_Distance])
                {
                    CommandSendCompletionMessage += "\r・Workpiece size";
                }
                if(e.parameter_send[(int)SaveStrItem.Sensor_MeasurementMode - (int)SaveStrItem.Sensor_Distance])
                {
                    CommandSendCompletionMessage += "\r・Measurement modes";
                }
                if(e.parameter_send[(int)SaveStrItem.Sensor_OutputCycle - (int)SaveStrItem.Sensor_Distance])
                {
                    CommandSendCompletionMessage += "\r・Output cycle";
                }
                //送信範囲をセンサ設定で記録
                g_send_setting = CommandContents.SensorSetting;
                //スレッドでコマンド送信
                sensor_setting_send_thread = new Velrimex.Threading.SafetyThread<bool>(
                    CommandSendTask);
                // The task reads g_send_command, CommandSendCompletionMessage and g_send_setting
                // as they were set just above.
                sensor_setting_send_thread.Start(); 
                 
            }
        }
        
        /// <summary>
        /// Turns an error-history code from the sensor into text for the error tab. Code 0 yields
        /// an empty string, and any code not listed yields the bracketed "do not exist" text.
        /// </summary>
        private string ErrorMessage(int error_code)
        {
            switch(error_code)
            {
                case 0:
                    return "";
                case 10:
                    return "Memory errors";
                case 11:
                    return "Sensor error";
                case 30:
                    return "I/O output error";
                case 40:
                    return "Typo";
                case 41:
                    return "Data error";
                case 42:
                    return "Parameter is write protected";
                case 43:
                    return "Threshold error";
                case 44:
                    return "Over range of zero calibration";
                case 50:
                    return "Parity error";
                case 51:
                    return "Framing error";
            }
            return "※Error details do not exist.※";
        }

        /// <summary>
        /// システムにゼロ点校正コマンドを送る
        /// </summary>
        /// <param name="sender">呼び出し元のオブジェクト</param>
        /// <param name="e">ゼロ点校正ボタンが押されたイベント引数</param>
        /// <remarks>オンライン時はセンサ設定値を送信する</remarks>
        public void CalibrationSend(object sender, CalibrationSendEventArgs e)
        {
            //オンラインチェック
            if(!OnlineCheck()){
                // Shared by the monitor tab and the sensor tab, which both raise a calibration
                // event.
                return;
            }

            //確認のダイアログ
            if(MessageBox.Show("Do you want to do zero calibration?", "Check", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                timer_Monitor.Enabled = false;

                //ゼロ点校正送信用コマンドリストを生成
                string command_text = "@ZERO";

                //送信データ用にコマンドの配列を生成
                g_send_command = new Velrimex.COM.StandardCommand[1];
                // A single-command list, sent by the same CommandSendTask as the setting writes,
                // so it gets the same retries and messages.
                g_send_command[0] = new Velrimex.COM.StandardCommand(command_text);
                g_command_message_display = true;
                
                CommandSendCompletionMessage = "Send complete.";
                // The Calibration scope keeps CommandSendTask from refreshing either setting tab
                // after the command.
                g_send_setting = CommandContents.Calibration;
                //スレッドでコマンド送信
                sensor_setting_send_thread = new Velrimex.Threading.SafetyThread<bool>(
                    CommandSendTask);
                sensor_setting_send_thread.Start();     
            }
        }
        
        /// <summary>
        /// スレッドで行うコマンドの送信タスク
        /// </summary>
        /// <param name="is_interrupted">スレッド停止要求フラグ</param>
        /// <param name="context">なし</param>
        /// <returns>正常終了したか</returns>
        private bool CommandSendTask(ref bool is_interrupted, object context)
        {
            // g_send_command was filled by the handler that started this thread and is read here
            // without a copy.
            int command_count = g_send_command.Length;
            
            Velrimex.COM.Transceiver transceiver = new Velrimex.COM.Transceiver(io, 0);

            // The loop retries on failure by stepping count back. repeat_count is reset after each
            // success, so each command gets three retries: four attempts in all.
            for(int count = 0, repeat_count = 0; count < command_count; count++)
            {
                // Commands whose String is exactly "\r" are skipped without being transmitted.
                if(!(g_send_command[count].String == "\r"))
                {
                    if(transceiver.Transmit(ref is_interrupted, g_send_command[count]) == Velrimex.COM.TransmitResult.OK)
                    {
                        repeat_count = 0;
                    }
                    else
                    {
                        if(repeat_count < 3)
                        {
                            count--;
                            repeat_count++;
                        }
                        else
                        {
                            // The version query turns messages off. Failures then reach the UI
                            // only through the caller's own check of the Reply.
                            if(g_command_message_display)
                            {
                                string error_message = "Failed to send parameters.\nCheck sensor connection.";
                                if(g_send_command[count].Reply.String.StartsWith("ER"))
                                {
                                    error_message = "Failed to send parameters.\n The response from the sensor is error.\n Check error history tab.";
                                }
                                this.Invoke(
                                    (MethodInvoker)
                                    delegate()
                                    {
                                        MessageBox.Show(error_message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                );
                            }
                            // After an "ER" reply, polling restarts because the sensor still
                            // answers. After silence, polling stays stopped and false is returned.
                            if(g_send_command[count].Reply.String.StartsWith("ER"))
                            {
                                timer_Monitor.Enabled = true;
                                //スレッドで測定データ読み取りを開始 
                                monitor_thread = new Velrimex.Threading.SafetyThread<bool>(
                                    MonitorTask);
                                monitor_thread.Start(); 
                            }
                            return false;
                        }
                    }
                }
            }
            // The completion text was prepared by the handler: a list of the sent sensor items, or
            // a fixed sentence.
            if(g_command_message_display)
            {
                this.Invoke(
                    (MethodInvoker)
                    delegate()
                    {
                        MessageBox.Show(CommandSendCompletionMessage, "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                );
            }
            // The sensor tab is told that its send finished, or the output tab is given the
            // current detailed/simple mode. The Calibration scope refreshes neither.
            if(g_send_setting == CommandContents.SensorSetting)
            {
                tab_SensorSetting1.SettingSendCompletion();
            }
            else if(g_send_setting == CommandContents.OutputSetting || g_send_setting == CommandContents.AllSetting)
            {
                tab_OutputSetting1.SensorOutputTypeSetting(g_sensor_proset_mode);
            }
            // The graph is rebuilt with the current output and sensor data before polling resumes,
            // so it reflects what was just sent.
            tab_Monitor1.GraphInitialization(g_output_data[0], g_output_data[1], g_sensor_data);

            // Same restart as MonitorStart: enable the timer first, so the new MonitorTask does
            // not exit at once.
            timer_Monitor.Enabled = true;
            //スレッドで測定データ読み取りを開始 
            monitor_thread = new Velrimex.Threading.SafetyThread<bool>(
                MonitorTask);
            monitor_thread.Start(); 
            return true;
        }

        /// <summary>
        /// 出力設定送信のイベントハンドラ
        /// </summary>
        /// <param name="sender">呼び出し元のオブジェクト</param>
        /// <param name="e">出力設定送信のボタンが押されたイベント引数</param>
        /// <remarks>オンライン時はセンサ出力設定を送信する</remarks>
        public void OutputSettingSend(object sender, OutputSettingSendEventArgs e)
        {
            //オンラインチェック
            if(OnlineCheck())
            {
                //確認のダイアログ
                if(MessageBox.Show("Do you want to send set values to the sensor?", "Check",
                                   MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // Stops polling before the send thread takes the port.
                    timer_Monitor.Enabled = false;
                    
                    //出力設定を格納
                    g_output_data[0] = e.data[0];
                    // The event's objects replace both entries, so later reads of g_output_data
                    // (the graph and the order check in the task) see the values being sent.
                    g_output_data[1] = e.data[1];
                    g_sensor_proset_mode = e.is_proset_mode;
                    
                    //出力設定値のコマンドリストを生成
                    string[] command_text = new string[]
                    {
                        "", "", //かんたん/詳細設定 出力１出力タイプ CP0/CP1 出力タイプ
                        "@WP,20," + System.Convert.ToInt32(g_output_data[0].hysteresis[0] * 1000),   //ヒステリシス-high
                        "@WP,16," + System.Convert.ToInt32(g_output_data[0].threshold[0] * 1000),    //しきい値-high
                        "@WP,22," + System.Convert.ToInt32(g_output_data[0].hysteresis[1] * 1000),   //ヒステリシス-low
                        "@WP,18," + System.Convert.ToInt32(g_output_data[0].threshold[1] * 1000),    //しきい値-low
                        "",
                        "@WP,21," + System.Convert.ToInt32(g_output_data[1].hysteresis[0] * 1000), //ヒステリシス-high
                        "@WP,17," + System.Convert.ToInt32(g_output_data[1].threshold[0] * 1000),  //しきい値-high
                        "@WP,23," + System.Convert.ToInt32(g_output_data[1].hysteresis[1] * 1000), //ヒステリシス-low
                        "@WP,19," + System.Convert.ToInt32(g_output_data[1].threshold[1] * 1000),  //しきい値-low
                        ""
                    };

                    // Slot layout: 0 selects detailed or simple mode; 1 is CP1's detailed mode; 2
                    // to 5 are CP1's high hysteresis, high threshold, low hysteresis and low
                    // threshold; 6 is CP2's detailed mode; 7 to 10 are CP2's four values; 11 is
                    // the simple-mode judgment. Slots not filled below stay "".
                    if(e.is_proset_mode)
                    {
                        //詳細設定
                        command_text[0] = "@WP,10,0";
                        // Detailed mode writes each output's own mode through
                        // Data.GetOutputModePrm, and slot 11 stays empty.
                        command_text[1] = "@WP,11," + data.GetOutputModePrm(g_output_data[0].mode);
                        command_text[6] = "@WP,12," + data.GetOutputModePrm(g_output_data[1].mode);
                    }
                    else
                    {
                        //かんたん設定
                        command_text[0] = "@WP,10,1";
                        //かんたん設定でのモード設定
                        if(g_output_data[0].mode == OutputMode.High)
                        {
                            // Simple mode uses only CP1's mode: High becomes 0, Inside becomes 1
                            // and Outside becomes 2. Any other mode leaves slot 11 as "", and
                            // slots 1 and 6 stay "".
                            command_text[11] = "@WP,13,0";
                        }
                        else if(g_output_data[0].mode == OutputMode.Inside)
                        {
                            command_text[11] = "@WP,13,1";
                        }
                        else if(g_output_data[0].mode == OutputMode.Outside)
                        {
                            command_text[11] = "@WP,13,2";
                        }
                    }
                    // Values were converted to thousandths with Convert.ToInt32, which rounds to
                    // the nearest integer. For example, 1.5 kV becomes "@WP,16,1500" and -0.25 kV
                    // becomes "@WP,18,-250".
                    g_send_command = new Velrimex.COM.StandardCommand[command_text.Length];
                    
                    for(int i = 0; i < command_text.Length; i++)
                    {
                       g_send_command[i] = new Velrimex.COM.StandardCommand(command_text[i]);
                    }
                    g_command_message_display = true;
                    CommandSendCompletionMessage = "Send complete.";
                    
                    //送信範囲を出力設定で記録
                    g_send_setting = CommandContents.OutputSetting;
                    
                    //スレッドでコマンド送信
                    sensor_setting_send_thread = new Velrimex.Threading.SafetyThread<bool>(
                        OutputSettingSendTask);
                    // Runs OutputSettingSendTask, not CommandSendTask, because the order of the
                    // threshold writes may need to change after the sensor's current low side is
                    // read.
                    sensor_setting_send_thread.Start();  
                }
            }
        }
        
        /// <summary>
        /// スレッドで行なう出力設定の送信タスク
        /// </summary>
        /// <param name="is_interrupted">スレッド停止要求フラグ</param>
        /// <param name="context">なし</param>
        private bool OutputSettingSendTask(ref bool is_interrupted, object context)
        {
            int command_count = g_send_command.Length;
            
            Velrimex.COM.Transceiver transceiver = new Velrimex.COM.Transceiver(io, 0);
            // Reads the low threshold and low hysteresis that each output currently holds in the
            // sensor. These four reads get the same retry budget as the writes.
            string[] command_text = new string[]
            {
                "@RP,18",   //CP1 しきい値-low
                "@RP,22",   //CP1 ヒステリシス-low
                "@RP,19",   //CP2 しきい値-low
                "@RP,23"    //CP2 ヒステリシス-low
            };
            Velrimex.COM.StandardCommand[] command = new Velrimex.COM.StandardCommand[command_text.Length];
            for(int i = 0; i < command_text.Length; i++)
            {
                command[i] = new Velrimex.COM.StandardCommand(command_text[i]);
            }
            
            //ヒステリシスチェック用のデータを格納
            for(int i = 0,repeat_count = 0; i < command_text.Length; i++)
            {
                if(transceiver.Transmit(ref is_interrupted, command[i]) == Velrimex.COM.TransmitResult.OK)
                {
                    repeat_count = 0;
                }
                else
                {
                    if(repeat_count < 3)
                    {
                        i--;
                        repeat_count++;
                    }
                    else
                    {
                        if(g_command_message_display)
                        {
                            string error_message = "Failed to send command. \n Check sensor connection.";
                            if(command[i].Reply.String.StartsWith("ER"))
                            {
                                error_message = "Failed to send command. \n The response from the sensor is error.\n Check error history tab.";
                            }
                            this.Invoke(
                                (MethodInvoker)
                                delegate()
                                {
                                    MessageBox.Show(error_message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            );
                        }
                        if(command[i].Reply.String.StartsWith("ER"))
                        {
                            timer_Monitor.Enabled = true;
                            //スレッドで測定データ読み取りを開始 
                            monitor_thread = new Velrimex.Threading.SafetyThread<bool>(
                                MonitorTask);
                            monitor_thread.Start(); 
                        }
                        return false;
                    }
                }
            }
            //ヒステリシスチェック配列
            int[] threshold = new int[2];
            // Here index means output, not high or low: threshold[0] is CP1's current low
            // threshold ("@RP,18") and threshold[1] is CP2's ("@RP,19"). hysteresis works the same
            // way, and all values are in thousandths.
            threshold[0] = Int32.Parse(command[0].Reply.Data.String);
            threshold[1] = Int32.Parse(command[2].Reply.Data.String);
            int[] hysteresis = new int[2];
            hysteresis[0] = Int32.Parse(command[1].Reply.Data.String);
            hysteresis[1] = Int32.Parse(command[3].Reply.Data.String);
  
            //新しい上側の範囲が現在の下側のしきい値＋ヒステリシス以下だったら
            if((g_output_data[0].threshold[0] - g_output_data[0].hysteresis[0]) * 1000 <= threshold[0] + hysteresis[0])
            {
                //上側と下側の送信順を入れ替える
                Velrimex.COM.StandardCommand temp;
                // Swapping slots 2 and 4 and slots 3 and 5 writes CP1's low hysteresis and low
                // threshold before its high ones. Example: the current low threshold is -400 with
                // hysteresis 100, giving -300. A new high threshold of -0.5 with hysteresis 0.1
                // gives -600, which is <= -300, so the low side moves first.
                temp = g_send_command[2];
                g_send_command[2] = g_send_command[4];
                g_send_command[4] = temp;

                temp = g_send_command[3];
                g_send_command[3] = g_send_command[5];
                g_send_command[5] = temp;
            }
            //新しい上側の範囲が現在の下側のしきい値＋ヒステリシス以下だったら
            if((g_output_data[1].threshold[0] - g_output_data[1].hysteresis[0]) * 1000 <= threshold[1] + hysteresis[1])
            {
                //上側と下側の送信順を入れ替える
                Velrimex.COM.StandardCommand temp;
                // The same swap for CP2, exchanging slots 7 and 9 and slots 8 and 10. It is
                // decided independently of CP1.
                temp = g_send_command[7];
                g_send_command[7] = g_send_command[9];
                g_send_command[9] = temp;

                temp = g_send_command[8];
                g_send_command[8] = g_send_command[10];
                g_send_command[10] = temp;
            }

            // The write loop matches CommandSendTask's: slots whose String is "\r" are skipped,
            // and there are three retries per command.
            for(int count = 0, repeat_count = 0; count < command_count; count++)
            {
                if(!(g_send_command[count].String == "\r"))
                {
                    if(transceiver.Transmit(ref is_interrupted, g_send_command[count]) == Velrimex.COM.TransmitResult.OK)
                    {
                        repeat_count = 0;
                    }
                    else
                    {
                        if(repeat_count < 3)
                        {
                            count--;
                            repeat_count++;
                        }
                        else
                        {
                            if(g_command_message_display)
                            {
                                string error_message = "Failed to send command. \n Check sensor connection.";
                                if(g_send_command[count].Reply.String.StartsWith("ER"))
                                {
                                    error_message = "Failed to send command.\n The response from the sensor is error.\n Check error history tab.";
                                }
                                this.Invoke(
                                    (MethodInvoker)
                                    delegate()
                                    {
                                        MessageBox.Show(error_message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                );
                            }
                            if(g_send_command[count].Reply.String.StartsWith("ER"))
                            {
                                timer_Monitor.Enabled = true;
                                //スレッドで測定データ読み取りを開始 
                                monitor_thread = new Velrimex.Threading.SafetyThread<bool>(
                                    MonitorTask);
                                monitor_thread.Start(); 
                            }
                            return false;
                        }
                    }
                }
            }
            if(g_command_message_display)
            {
                this.Invoke(
                    (MethodInvoker)
                    delegate()
                    {
                        MessageBox.Show(CommandSendCompletionMessage, "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                );     
            }
            // The handler set the scope to OutputSetting, so this branch refreshes the output tab
            // with the detailed/simple mode.
            if(g_send_setting == CommandContents.SensorSetting)
            {
                tab_SensorSetting1.SettingSendCompletion();
            }
            else if(g_send_setting == CommandContents.OutputSetting || g_send_setting == CommandContents.AllSetting)
            {
                tab_OutputSetting1.SensorOutputTypeSetting(g_sensor_proset_mode);
            }
            tab_Monitor1.GraphInitialization(g_output_data[0], g_output_data[1], g_sensor_data);
            
            timer_Monitor.Enabled = true;
            //スレッドで測定データ読み取りを開始 
            monitor_thread = new Velrimex.Threading.SafetyThread<bool>(
                MonitorTask);
            monitor_thread.Start(); 
            
            return true;
        }
        
        /// <summary>
        /// 情報モニタスレッドを実行
        /// </summary>
        private void MonitorStart()
        {
            // MonitorTask loops only while the timer is enabled, so enabling it before starting
            // the thread is required. In the other order, the thread could see false and return at
            // once.
            timer_Monitor.Enabled = true;
            //スレッドで測定データ読み取りを開始 
            monitor_thread = new Velrimex.Threading.SafetyThread<bool>(
                MonitorTask);
            monitor_thread.Start(); 
        }
        /// <summary>
        /// レシーブ用タイマーイベント
        /// </summary>
        /// <param name="sender">タイマー</param>
        /// <param name="e">なし</param>
        private void timer_Monitor_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // MonitorTask clears this flag as it starts each cycle, so each tick allows one more
            // cycle.
            g_can_send_rc = true;
        }
        
        /// <summary>
        /// スレッドで行う測定値を読み取るタスク
        /// </summary>
        /// <param name="is_interrupted">スレッド停止要求フラグ</param>
        /// <param name="context">なし</param>
        /// <returns>正常終了したか</returns>
        private bool MonitorTask(ref bool is_interrupted, object context)
        {
            //シリアルポートが開いているかをチェック
            if(!OnlineCheck())
            {
                // Returns without touching the port when offline or closed. The timer stays as the
                // caller left it.
                return false;
            }
            //エラー発生中は警告を出す
            tab_Monitor1.SensorErrorChange(g_sensor_error);
            
            //測定値コマンド
            Velrimex.COM.StandardCommand measurement_value_command = new Velrimex.COM.StandardCommand("@RC");
            //詳細モードにて使用するコマンド
            Velrimex.COM.StandardCommand threshold1_command = new Velrimex.COM.StandardCommand("@RDO,5");//CP1の詳細モードでのしきい値
            Velrimex.COM.StandardCommand threshold2_command = new Velrimex.COM.StandardCommand("@RDO,6");//CP2の詳細モードでのしきい値
            Velrimex.COM.StandardCommand cp1_output_command = new Velrimex.COM.StandardCommand("@RDO,1");//CP1出力状態
            Velrimex.COM.StandardCommand cp2_output_command = new Velrimex.COM.StandardCommand("@RDO,2");//CP2出力状態
            Velrimex.COM.StandardCommand state_high_command = new Velrimex.COM.StandardCommand("@RDO,0");//状態High
            Velrimex.COM.StandardCommand state_low_command = new Velrimex.COM.StandardCommand("@RDO,3");//状態low
            Velrimex.COM.StandardCommand input_command = new Velrimex.COM.StandardCommand("@RDI,1");//RESETﾋﾟﾝ
            // The seven reads are sent as one CommandList and succeed or fail as a unit. After
            // success, each reply is read from its own command object, in the order used for
            // doanddidata below.
            Velrimex.COM.CommandList request_command = new Velrimex.COM.CommandList(
                                                            new Velrimex.COM.Command[]{
                                                                threshold1_command,
                                                                threshold2_command,
                                                                cp1_output_command,
                                                                cp2_output_command,
                                                                state_high_command,
                                                                state_low_command,
                                                                input_command
                                                        });
            //エラーログ取得時に使用するコマンド
            Velrimex.COM.StandardCommand[] error_command = new Velrimex.COM.StandardCommand[10];
            //エラーログ取得用コマンドを追加(0 ~ 9)
            for(int i = 0;i < 10;i++)
            {
                // error_command[i] sends "@RE," with 9-i, so i = 0 reads "@RE,9" and i = 9 reads
                // "@RE,0". The display later numbers the lines by i.
                error_command[i] = new Velrimex.COM.StandardCommand("@RE," + (9-i).ToString());
            }
            Velrimex.COM.CommandList error_log_command = new Velrimex.COM.CommandList(
                                                            new Velrimex.COM.Command[]{
                                                                error_command[0],
                                                                error_command[1],
                                                                error_command[2],
                                                                error_command[3],
                                                                error_command[4],
                                                                error_command[5],
                                                                error_command[6],
                                                                error_command[7],
                                                                error_command[8],
                                                                error_command[9]
                                                        });
            //コマンド送信用
            Velrimex.COM.Transceiver transceiver = new Velrimex.COM.Transceiver(io, 0);
            
            //測定値と入出力状態の読み取りを周期的に行う処理
            int repeat_count;
            // Any other path ends polling by disabling the timer. The check is made only here,
            // between cycles, so a cycle already under way runs to its end.
            while(timer_Monitor.Enabled)
            {
                //測定値要求のコマンドが送信可能でなければ待つ
                if(!g_can_send_rc)
                {
                    // Waits for the next 100 ms tick by looping back to this test.
                    continue;
                }
                //コマンド送信可否フラグをfalseにする
                repeat_count = 0;
                // Clearing the flag before sending limits polling to one measurement per tick. The
                // error-log counter grows by one per cycle: from 0, the tenth cycle reaches 10 ×
                // 100 = 1000 ms and triggers a refresh. The starting value 10000 triggers one on
                // the very first cycle.
                g_can_send_rc = false;
                //エラーログ受信までのインターバルを測定
                g_error_log_count += 1;

                // Measurement request: at most three attempts. An "ER" reply ends the attempts at
                // once without counting as silence.
                while(true)
                {
                    //コマンド送信
                    if(transceiver.Transmit(ref is_interrupted, measurement_value_command) == Velrimex.COM.TransmitResult.OK)
                    {
                        //測定時刻を取得
                        DateTime measurement_time = DateTime.Now;
                        // A good reply clears an earlier error state and the monitor tab's
                        // warning.
                        if(g_sensor_error)
                        {
                            g_sensor_error = false;
                            tab_Monitor1.SensorErrorChange(false);
                        }
                        //測定値をグラフに反映
                        tab_Monitor1.DataRegister(Double.Parse(measurement_value_command.Reply.Data.String) / 1000); 
                        //ログ出力が有効なら表示
                        if(g_value_log_disp)
                        {
                            // The log window shows the local time and the raw reply, while the
                            // graph receives the reply divided by 1000. A reply of "1234" is
                            // logged as 1234 and plotted as 1.234.
                            log_window.LogWriteValueData(measurement_time.ToString() + "    " + measurement_value_command.Reply.Data.String);
                        }
                        //ロガー出力していたら
                        lock(g_log_output_lock)
                        {
                            // The file is checked inside the lock that LogOutputStop also takes,
                            // so a row is either written whole or not at all.
                            if(g_log_output && g_log_output_file != null)
                            {
                                //ログファイルに出力
                                g_log_output_file.Write(measurement_time.ToLongDateString());
                                g_log_output_file.Write(",");
                                g_log_output_file.Write(measurement_time.ToLongTimeString());
                                g_log_output_file.Write(",");
                                g_log_output_file.Write(measurement_value_command.Reply.Data.String);
                                g_log_output_file.Write("\r\n");
                                // Each row is written as long date, long time and raw value, then
                                // flushed. The file stays current even if the application ends
                                // while logging.
                                g_log_output_file.Flush();
                            }
                        }
                        break;
                    }
                    //センサがエラーを返したらエラー状態にする
                    if(measurement_value_command.Reply.String.StartsWith("ER"))
                    {
                        // Error state skips the retries, and the cycle goes on to read the
                        // input/output states. The threshold values from those reads are replaced
                        // with 0 below.
                        g_sensor_error = true;
                        //測定値タブ上のセンサの状態表示変更
                        tab_Monitor1.SensorErrorChange(true);
                        break;
                    }
                    //規定回数リピートで送信に失敗したら送信を終える
                    if(repeat_count >= 2)
                    {
                        // Three silent attempts end the task. The message appears only while the
                        // timer is still enabled, so a stop requested by another path ends
                        // quietly.
                        g_error_log_count = 0; 
                        if(timer_Monitor.Enabled)
                        {
                            this.Invoke(
                            (MethodInvoker)
                            delegate()
                            {
                                MessageBox.Show("Sensor is not responding.\n Check sensor connection \n and boot the software again from the boot setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            );  
                        }
                        return false;
                    }
                    //リピート回数を足す
                    repeat_count++;
                }

                //入出力状態を取得
                repeat_count = 0;
                while(true)
                {
                    // Input/output states: up to three attempts, with the same silent-failure
                    // handling as the measurement request.
                    if(transceiver.Transmit(ref is_interrupted, request_command) == Velrimex.COM.TransmitResult.OK)
                    {
                        break;
                    }
                    //規定回数リピートで送信に失敗したら送信を終える
                    if(repeat_count >= 2)
                    {
                        g_error_log_count = 0; 
                        if(timer_Monitor.Enabled)
                        {
                            this.Invoke(
                            (MethodInvoker)
                            delegate()
                            {
                                MessageBox.Show("Sensor is not responding.\n Check sensor connection \n and boot the software again from the boot setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            );  
                        }
                        return false;
                    }
                    repeat_count++;
                }

                //エラー状態なら出力DIは正しい値が返せないので、出力を0にしておく
                int[] output = new int[2]{0,0};
                // While the sensor reports an error, the two threshold readings are not parsed and
                // are reported as 0.
                if(!g_sensor_error)
                {
                    output[0] = Int32.Parse(threshold1_command.Reply.Data.String);
                    output[1] = Int32.Parse(threshold2_command.Reply.Data.String);
                }
                
                // The order matches request_command: the two thresholds, the CP1 and CP2 outputs,
                // the high and low states, and the input. The monitor tab receives them in this
                // order.
                int[] doanddidata = new int[]{output[0],
                                              output[1],
                                              Int32.Parse(cp1_output_command.Reply.Data.String),
                                              Int32.Parse(cp2_output_command.Reply.Data.String),
                                              Int32.Parse(state_high_command.Reply.Data.String),
                                              Int32.Parse(state_low_command.Reply.Data.String),
                                              Int32.Parse(input_command.Reply.Data.String)};
                
                //出力DIをチェック用ラベルに反映
                tab_Monitor1.DOandDIUpdate(doanddidata);

                //規定のエラーログ取得間隔を超えていたら
                if( (ERROR_LOG_INTERVAL <= g_error_log_count * timer_Monitor.Interval))
                {
                    
                    //エラーログ取得間隔カウンタ初期化
                    g_error_log_count = 0; 

                    //コマンド送信
                    if(transceiver.Transmit(ref is_interrupted, error_log_command) == Velrimex.COM.TransmitResult.OK)
                    {
                        //エラーログデータを表示するテキストボックスを初期化
                        this.Invoke(
                        (MethodInvoker)
                        delegate()
                        {
                            // The whole box is cleared before the ten lines are appended, so it
                            // always shows a single full snapshot.
                            textBox_ErrorLog.ResetText();
                        }
                        );
                        
                        //受け取ったデータを0 ~ 9（古い～新しいエラーログ）までチェックしてテキスト領域に表示
                        for(int i = 0;i < 10; i++)
                        {
                            // Invoke is synchronous, so the lambda runs before i changes and each
                            // line shows the index of its own turn.
                            this.Invoke(
                            (MethodInvoker)
                            delegate()
                            {
                                int errorcode = 0;
                                // Each line reads as "i:", the raw code, and its text from
                                // ErrorMessage. Data that does not parse as an integer gets no
                                // text.
                                textBox_ErrorLog.AppendText(i.ToString() + ":     " + error_command[i].Reply.Data.String + "     " + 
                                                            (Int32.TryParse(error_command[i].Reply.Data.String, out errorcode) ? ErrorMessage(errorcode) : "" )
                                                            + "\r\n");
                            }
                            );
                        } 
                    }
                    //入出力状態の取得で規定回数リピートしていたら送信を終える
                    else if(repeat_count >= 2)
                    {
                        g_error_log_count = 0; 
                        if(timer_Monitor.Enabled)
                        {
                            this.Invoke(
                                (MethodInvoker)
                                delegate()
                                {
                                    MessageBox.Show("Sensor is not responding.\n Check sensor connection \n and boot the software again from the boot setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            );  
                        }
                        return false;
                    }
                }
            }
            // Resets the counter when polling stops, so after a normal restart the error log is
            // refreshed only after ten cycles.
            g_error_log_count = 0; 
            return true;
        }
        
        /// <summary>
        /// フォームが閉じられるイベントハンドラ
        /// </summary>
        /// <param name="sender">MainFormFormクラスのオブジェクト</param>
        /// <param name="e">FormClosingEventArgs</param>
        /// <remarks>センサ接続時はシリアルポートを閉じる。設定保存用のフォルダ名を保存</remarks>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the polling loop at its next check before the port is closed.
            timer_Monitor.Enabled = false;
            
            if(safetySerialPort1.IsOpen)
            {
                safetySerialPort1.Close();
            }

            // Closes any log file under the lock, so a write in progress finishes first.
            LogOutputStop();
            
            //保存用のフォルダ名を保存
            Properties.Settings.Default.SettingFolderName = g_setting_folder_name;
            // Only the settings folder is persisted. The log folder and the file indices start
            // fresh in each run.
            Properties.Settings.Default.Save();
            
        }

        /// <summary>
        /// 接続設定メニュー内の起動設定ボタンのクリックハンドラ
        /// </summary>
        /// <param name="sender">ToolStripMenuItem_Setting_Bootクラスのオブジェクト</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>測定モードは一時停止させる</remarks>
        private void ToolStripMenuItem_Setting_Boot_Click(object sender, EventArgs e)
        {
            //測定モード停止
            timer_Monitor.Enabled = false;
            
            // Polling was stopped just above. The StartUpSetting handler opens the port again if
            // the user chooses online.
            if(safetySerialPort1.IsOpen)
            {
                safetySerialPort1.Close();
            }
            start_up.ShowDialog();
        }
        
        /// <summary>
        /// 設定値をファイルに保存するメソッド
        /// </summary>
        /// <param name="file_name">保存先のファイル名</param>
        /// <returns>保存結果</returns>
        /// <remarks>csvファイルを想定している</remarks>
        private bool SaveSetting(string file_name)
        {
            StreamWriter stream_writer = null;
			
            try{
                // Overwrites any existing file (append is false) in Shift_JIS, the same encoding
                // ReadFileSetting uses.
                stream_writer = new StreamWriter(file_name, false, Encoding.GetEncoding("shift_jis")); 
                //出力設定を取得
                SaveData save_data = tab_OutputSetting1.GetOutputSetting();
                //センサ設定を取得
                SensorData sensor_data = tab_SensorSetting1.GetSensorSetting();
                
                //センサタイプ保存文字列
                string[] sensor_type_str = new string[]{
                    "Analog output type",
                    "Switch output type"
                };
                //現在の接続状態をもとに保存内容の文字列を選択
                string str_sensor_type = sensor_type_str[0];
                // Analog output type writes rows 1 to 6 only: the type row and the four sensor
                // settings under their heading.
                int save_str_num = AnalogTypeSaveStrItemNum;
                
                //高機能センサであるか
                if(g_switch_output_type || !g_online_mode)
                {
                    // Switch output type, or offline mode, writes all rows through 30, including
                    // both simple and detailed output groups.
                    str_sensor_type = sensor_type_str[1];
                    save_str_num = SwitchTypeSaveStrItemNum;
                }
                
                // Each index matches the row of the same index in g_save_str. Heading rows and the
                // title hold "". The output values are in kV, as the unit column states.
                string[] save_str = new string[]{
                    "",
                    str_sensor_type,
                    "",
                    sensor_data.distance.ToString(),
                    sensor_data.work_size.ToString(),
                    sensor_data.measurement_mode.ToString(),
                    sensor_data.output_cycle.ToString(),
                    "",
                    save_data.easy_output_data[0].mode.ToString(),
                    save_data.easy_output_data[0].threshold[0].ToString(),
                    save_data.easy_output_data[0].threshold[1].ToString(),
                    save_data.easy_output_data[0].hysteresis[0].ToString(),
                    save_data.easy_output_data[0].hysteresis[1].ToString(),
                    "",
                    save_data.easy_output_data[1].mode.ToString(),
                    save_data.easy_output_data[1].threshold[0].ToString(),
                    save_data.easy_output_data[1].threshold[1].ToString(),
                    save_data.easy_output_data[1].hysteresis[0].ToString(),
                    save_data.easy_output_data[1].hysteresis[1].ToString(),
                    "",
                    save_data.pro_output_data[0].mode.ToString(),
                    save_data.pro_output_data[0].threshold[0].ToString(),
                    save_data.pro_output_data[0].threshold[1].ToString(),
                    save_data.pro_output_data[0].hysteresis[0].ToString(),
                    save_data.pro_output_data[0].hysteresis[1].ToString(),
                    "",
                    save_data.pro_output_data[1].mode.ToString(),
                    save_data.pro_output_data[1].threshold[0].ToString(),
                    save_data.pro_output_data[1].threshold[1].ToString(),
                    save_data.pro_output_data[1].hysteresis[0].ToString(),
                    save_data.pro_output_data[1].hysteresis[1].ToString()
                };
                

                // The title row has no commas, just the label with the current date and time
                // appended.
                stream_writer.WriteLine(g_save_str[(int)SaveStrItem.Title, 0] + System.DateTime.Now);

                // Each row is written as label,value,unit. For example, row 3 reads "Measurement
                // distance,<distance>,[mm]", and a heading row such as row 2 reads "●Sensor
                // setting,,".
                for(int i = (int)SaveStrItem.SensorType; i < save_str_num; i++)
                {
                    stream_writer.Write(g_save_str[i, 0]);
                    stream_writer.Write(",");
                    stream_writer.Write(save_str[i]);
                    stream_writer.Write(",");
                    stream_writer.Write(g_save_str[i, 1]);
                    stream_writer.Write("\r\n");
                }
                
                MessageBox.Show("Save completed.", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
                
            }
            catch
            {
                // Any exception, including one from the tab getters, lands here and reports an
                // access failure. The finally block closes the writer in every case.
                MessageBox.Show("File cannot be accessed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            finally
            {
                if(stream_writer != null)
                {
                    stream_writer.Close();
                }
            }
        }

        
        /// <summary>
        /// 設定値保存の押下イベント
        /// </summary>
        /// <param name="sender">ファイル保存メニュー</param>
        /// <param name="e">イベント引数</param>
        private void ToolStripMenuItem_File_Save_Click(object sender, EventArgs e)
        {
            // Starts in the last folder used for settings, or in the Personal folder when none has
            // been used yet.
            saveFileDialog_Setting.InitialDirectory = g_setting_folder_name != "" ? g_setting_folder_name : System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Suggests a numbered name. With an index of 1, the suggestion is EPS_Settings1.csv.
            saveFileDialog_Setting.FileName = "EPS_Settings" + g_save_setting_index + ".csv";
            
            
            if(saveFileDialog_Setting.ShowDialog() == DialogResult.OK)
            {
                if(SaveSetting(saveFileDialog_Setting.FileName))
                {
                    // The folder is remembered only when the save succeeded.
                    g_setting_folder_name = Path.GetDirectoryName(saveFileDialog_Setting.FileName);
                    
                    // The index advances only if the suggested name was kept. Saving as
                    // EPS_Settings1.csv makes the next suggestion EPS_Settings2.csv, while saving
                    // as other.csv leaves it at 1.
                    if(saveFileDialog_Setting.FileName.EndsWith("EPS_Settings" + g_save_setting_index + ".csv"))
                    {
                        g_save_setting_index++;
                    }
                }
            }
        }

        /// <summary>
        /// 設定値の出力桁数を四捨五入する
        /// </summary>
        /// <param name="value">設定値の出力</param>
        /// <returns>出力桁数を四捨五入した値</returns>
        private double RoundOutputData(double value)
        {
            // Rounds to three decimals, the precision the sensor stores. For example, 0.12345678
            // becomes 0.123.
            return System.Math.Round(value, 3);
        }

        /// <summary>
        /// 設定をファイルから読み込むメソッド
        /// </summary>
        /// <param name="file_name">読み込むファイル名</param>
        /// <returns>読み込み結果</returns>
        /// <remarks>csvファイルを想定している</remarks>
        private bool ReadFileSetting(string file_name)
        {
            StreamReader stream_reader = null;
            //Shift_JIS読み取り用
            StreamReader sjis_reader = null;
            
            //読み取ったデータ格納配列の長さは読み出し元とあっていない時にチェックできるようにしておく
            int save_data_length;
            
            // Sized for the longest layout, 31 rows. Analog files fill only the first 7.
            string[][] read_data = new string[SwitchTypeSaveStrItemNum][];

            try{
                stream_reader = new StreamReader(file_name, new UTF8Encoding(false));
                //Shift_JIS読み取り
                sjis_reader = new StreamReader(file_name, Encoding.GetEncoding("Shift_JIS"));
                
                //設定ファイルを読み取り終わったかすべて読んでから判定するので
                bool is_succeeded = true;

                //データをカンマ区切りで読み取り
                read_data[0] = sjis_reader.ReadLine().Split(new Char[] {','});
                // Reads the title and type rows. ReadLine returns null at end of file, so a file
                // shorter than two lines throws here and ends in the catch below.
                read_data[1] = sjis_reader.ReadLine().Split(new Char[] {','});
                //スイッチ出力か
                if(read_data[(int)SaveStrItem.SensorType][1] == "Switch output type")
                {
                    // Only the exact English type texts written by SaveSetting are accepted.
                    save_data_length = SwitchTypeSaveStrItemNum;
                }
                else if(read_data[(int)SaveStrItem.SensorType][1] == "Analog output type")
                {
                    save_data_length = AnalogTypeSaveStrItemNum;
                }
                else
                {
                    MessageBox.Show("Setting file is corrupt.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }

                //センサ出力タイプで読み取る内容を変える
                for(int i = (int)SaveStrItem.SensorSettingTitle; i < save_data_length; i++)
                {
                    // Reads the rows from 2 up to the expected count. A row whose first column
                    // differs from the label in g_save_str marks the file corrupt.
                    read_data[i] = sjis_reader.ReadLine().Split(new Char[] {','});
                    // Running out of lines before the last expected row is also corrupt, while at
                    // the last row end of file is allowed. For an analog file, i = 6 may hit the
                    // end, but i = 5 may not. Lines after the last expected row are ignored.
                    if((i != save_data_length - 1 && (sjis_reader.Peek()) == -1) || read_data[i][0] != g_save_str[i, 0])
                    {
						MessageBox.Show("Setting file is corrupt.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
                    }
                }
                
                //センサ設定内容

                //データの内容チェック（半角数字が入っているか）
                if(is_succeeded)
                {
                    // Column 1 of rows 3 to 6 holds the values. They are checked as text before
                    // any parsing.
                    string[] sensor_param_str = new string[]{
                        read_data[(int)SaveStrItem.Sensor_Distance][1],
                        read_data[(int)SaveStrItem.Sensor_WorkSize][1],
                        read_data[(int)SaveStrItem.Sensor_MeasurementMode][1],
                        read_data[(int)SaveStrItem.Sensor_OutputCycle][1]
                    };
                    
                    //ファイルから読み取った値が正常かチェック
                    if(is_succeeded = data.SensorDataStrCheck(sensor_param_str))
                    {
                        // The checks ran first, so the Int32.Parse calls here apply to strings
                        // that have already passed SensorDataStrCheck.
                        SensorData save_sensor_data = new SensorData(Int32.Parse(sensor_param_str[0]),
                                                                     Int32.Parse(sensor_param_str[1]),
                                                                     data.ConvertStringIntoMeasurementMode(sensor_param_str[2]),
                                                                     Int32.Parse(sensor_param_str[3]));
                        
                        //高機能型センサなら出力設定を読み取って生成する
                        if(save_data_length == SwitchTypeSaveStrItemNum)
                        {
                            SaveData save_data = new SaveData();
                            // Maps group i and field j to a row through index i*5+j. Groups 0 and
                            // 1 are simple CP1 and CP2, and groups 2 and 3 are detailed CP1 and
                            // CP2. For example, i = 1 and j = 2 gives entry 7,
                            // OutputEasy_CP2ThresholdLow, which is row 16.
                            int[] output_detail_save_strnum = new int[]{
                                (int)SaveStrItem.OutputEasy_CP1Mode,
                                (int)SaveStrItem.OutputEasy_CP1ThresholdHigh,
                                (int)SaveStrItem.OutputEasy_CP1ThresholdLow,
                                (int)SaveStrItem.OutputEasy_CP1HysteresisHigh,
                                (int)SaveStrItem.OutputEasy_CP1HysteresisLow,
                                (int)SaveStrItem.OutputEasy_CP2Mode,
                                (int)SaveStrItem.OutputEasy_CP2ThresholdHigh,
                                (int)SaveStrItem.OutputEasy_CP2ThresholdLow,
                                (int)SaveStrItem.OutputEasy_CP2HysteresisHigh,
                                (int)SaveStrItem.OutputEasy_CP2HysteresisLow,
                                (int)SaveStrItem.OutputPro_CP1Mode,
                                (int)SaveStrItem.OutputPro_CP1ThresholdHigh,
                                (int)SaveStrItem.OutputPro_CP1ThresholdLow,
                                (int)SaveStrItem.OutputPro_CP1HysteresisHigh,
                                (int)SaveStrItem.OutputPro_CP1HysteresisLow,
                                (int)SaveStrItem.OutputPro_CP2Mode,
                                (int)SaveStrItem.OutputPro_CP2ThresholdHigh,
                                (int)SaveStrItem.OutputPro_CP2ThresholdLow,
                                (int)SaveStrItem.OutputPro_CP2HysteresisHigh,
                                (int)SaveStrItem.OutputPro_CP2HysteresisLow
                            };
                            
                            string[][] output_detail = new string[4][];

                            for(int i = 0; i < 4; i++)
                            {
                                output_detail[i] = new string[5];
                                for(int j = 0; j < 5; j++)
                                {
                                    // Takes column 1 of the mapped row, so output_detail[i] holds
                                    // mode, high threshold, low threshold, high hysteresis and low
                                    // hysteresis.
                                    output_detail[i][j] = read_data[output_detail_save_strnum[i * 5 + j]][1];
                                }
                                // Stops at the first group that fails its check, leaving
                                // is_succeeded false. In that case neither tab is changed.
                                if(!(is_succeeded = data.OutputDataStrCheck(output_detail[i])))
                                {
                                    break;
                                }
                            }
                            
                            if(is_succeeded)
                            {
                                // For switch output files, the sensor tab is updated only after
                                // all four output groups have passed. A partly bad file therefore
                                // changes nothing.
                                tab_SensorSetting1.SensorSettingInitialization(save_sensor_data, true);
                                for(int i = 0; i < 2; i++)
                                {
                                    save_data.easy_output_data[i].mode = data.ConvertStringIntoOutputMode(output_detail[i][0]);
                                    // Each value is rounded to three decimals as it is loaded. For
                                    // example, 0.12345678 in the file becomes 0.123.
                                    save_data.easy_output_data[i].threshold[0]  = RoundOutputData(System.Double.Parse(output_detail[i][1]));
                                    save_data.easy_output_data[i].threshold[1]   = RoundOutputData(System.Double.Parse(output_detail[i][2]));
                                    save_data.easy_output_data[i].hysteresis[0] = RoundOutputData(System.Double.Parse(output_detail[i][3]));
                                    save_data.easy_output_data[i].hysteresis[1]  = RoundOutputData(System.Double.Parse(output_detail[i][4]));
                                }
                                for(int i = 0; i < 2; i++)
                                {
                                    save_data.pro_output_data[i].mode = data.ConvertStringIntoOutputMode(output_detail[i + 2][0]);
                                    save_data.pro_output_data[i].threshold[0]  = RoundOutputData(System.Double.Parse(output_detail[i + 2][1]));
                                    save_data.pro_output_data[i].threshold[1]   = RoundOutputData(System.Double.Parse(output_detail[i + 2][2]));
                                    save_data.pro_output_data[i].hysteresis[0] = RoundOutputData(System.Double.Parse(output_detail[i + 2][3]));
                                    save_data.pro_output_data[i].hysteresis[1]  = RoundOutputData(System.Double.Parse(output_detail[i + 2][4]));
                                }
                                // Both the simple and the detailed sets go to the output tab
                                // together. Nothing is sent to the sensor at this point.
                                tab_OutputSetting1.ReadSettingFile(save_data); 
                            }
                        }
                        else
                        {
                            // Analog output files carry only sensor settings, so only the sensor
                            // tab is updated.
                            tab_SensorSetting1.SensorSettingInitialization(save_sensor_data, true);
                        }
                    }
                }

                if(is_succeeded)
                {
                    //読み込みが成功していたら
                    MessageBox.Show("Read completed.", "Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    //読み込みが失敗していたら
                    MessageBox.Show("Setting file is corrupt.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            catch
            {
                // Any exception from opening, reading or parsing is reported as an open failure.
                // The finally block closes both readers.
                MessageBox.Show("Cannot open setting file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            finally
            {
                if(stream_reader != null)
                {
                    stream_reader.Close();
                }
                if(sjis_reader != null)
                {
                    sjis_reader.Close();
                }
            }
        }

        /// <summary>
        /// 読み取り設定のClickイベント
        /// </summary>
        /// <param name="sender">ファイル読み取りメニュー</param>
        /// <param name="e">イベント引数</param>
        private void ToolStripMenuItem_File_Read_Click(object sender, EventArgs e)
        {
            openFileDialog_Setting.InitialDirectory = g_setting_folder_name != "" ? g_setting_folder_name : System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Offers the name of the last file read successfully. It is empty until the first
            // successful read.
            openFileDialog_Setting.FileName = g_last_read_file_name;
                
            if(openFileDialog_Setting.ShowDialog() == DialogResult.OK)
            {
                if(ReadFileSetting(openFileDialog_Setting.FileName))
                {
                    g_setting_folder_name = Path.GetDirectoryName(openFileDialog_Setting.FileName);
                    // Folder and file name are remembered only after a successful read.
                    g_last_read_file_name = Path.GetFileName(openFileDialog_Setting.FileName);
                }
            }
        }
        
        /// <summary>
        /// バージョン情報を表示
        /// </summary>
        /// <param name="sender">ToolStripMenuItem_Version_Sensor</param>
        /// <param name="e">EventArgs</param>
        private void ToolStripMenuItem_Version_Sensor_Click(object sender, EventArgs e)
        {
            //オンラインチェック
            if(!OnlineCheck()){
                return;
            }

            // Stops polling. CommandSendTask restarts it after a successful send.
            timer_Monitor.Enabled = false;
            //コマンド生成
            g_send_command = new Velrimex.COM.StandardCommand[1];
            g_send_command[0] = new Velrimex.COM.StandardCommand("@VERSION");
            // Turns off the task's messages. This handler reports the result itself after polling
            // the Reply.
            g_command_message_display = false;
            CommandSendCompletionMessage = "Send complete.";
            // The Calibration scope makes the task skip both tab refreshes.
            g_send_setting = CommandContents.Calibration;
            //コマンド送信
            sensor_setting_send_thread = new Velrimex.Threading.SafetyThread<bool>(
                    this.CommandSendTask);
            sensor_setting_send_thread.Start();
            // Polls the reply on the UI thread up to 10 times, 20 ms apart: about 200 ms in all.
            // It stops early once the reply is OK.
            for(int i = 0;i < 10;i++)
            {
                if(g_send_command[0].Reply.IsOK == true)
                {
                    break;
                }
                System.Threading.Thread.Sleep(20);
            }
            // Still not OK after the wait: the message tells a sensor error ("ER") apart from no
            // answer, and no version window opens.
            if(g_send_command[0].Reply.IsOK == false)
            {
                string error_message = "Failed to receive version information. \n Check sensor connection.";
                if(g_send_command[0].Reply.String.StartsWith("ER"))
                {
                    error_message = "Failed to receive version information. \n The response from the sensor is error.\n Check error history tab";
                }
                MessageBox.Show(error_message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            //データの正当性チェック
            string version = g_send_command[0].Reply.Data.String;//前段でnullチェック済
            //ウィンドウ表示テスト
            using(Bitmap bitmap = new Bitmap(32, 32))
            using(Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Draws the resource image into a 32×32 bitmap, whose icon handle then serves as
                // the window icon.
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(Velrimex.Properties.Resources.Welritor_mark,
                                   0, 0,
                                   Velrimex.VersionForm.IconWidth, Velrimex.VersionForm.IconHeight
                                  );

                // The reply data is shown as the version text after "version  ".
                Velrimex.VersionForm version_form = new Velrimex.VersionForm(
                 "ElectricPotentialSensor",//ソフト名
                 "version  " + version,//バージョン
                 "Copyright © 2016 WELRITOR CORPORATION",//copyright表記
                 "",//備考
                 System.Drawing.Icon.FromHandle(bitmap.GetHicon()));//アイコン
                
                version_form.ShowDialog();
            }
        }
        
        /// <summary>
        /// バージョン情報を表示
        /// </summary>
        /// <param name="sender">ToolStripMenuItem_Version_Soft</param>
        /// <param name="e">EventArgs</param>
        private void ToolStripMenuItem_Version_Soft_Click(object sender, EventArgs e)
        {
            //ウィンドウ表示テスト
            using(Bitmap bitmap = new Bitmap(32, 32))
            using(Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(Velrimex.Properties.Resources.Welritor_mark,
                                   0, 0,
                                   Velrimex.VersionForm.IconWidth, Velrimex.VersionForm.IconHeight
                                  );

                // The software version uses the static ShowDialog with this form as owner. No
                // sensor traffic is involved.
                Velrimex.VersionForm.ShowDialog(this,//親のWin32ウィンドウ
                    System.Drawing.Icon.FromHandle(bitmap.GetHicon()));//アイコン
            }
        }
        
        /// <summary>
        /// ログウィンドウを開く
        /// </summary>
        /// <param name="sender">ToolStripMenuItem_Log_Display</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>オフラインではボタンを押しても何も処理をしない</remarks>
        private void ToolStripMenuItem_Log_Display_Click(object sender, EventArgs e)
        {
            // The log window opens only online with an open port. Otherwise OnlineCheck shows why.
            if(OnlineCheck())
            {
                log_window.Show();
            }
        }
        
        /// <summary>指定したパスにログ出力ファイルを作る
        /// 
        /// </summary>
        /// <param name="file_name">出力先のファイル名</param>
        private void SaveLogOutput(string file_name)
        {
            try{
                // Overwrites any existing file. On failure, the method returns before setting
                // g_log_output, so the monitor loop never sees a half-set state.
                g_log_output_file = new System.IO.StreamWriter(file_name, false, System.Text.Encoding.GetEncoding("shift_jis")); 
            }
            catch
            {
                MessageBox.Show("File cannot be accessed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The flag is set only after the writer exists. The monitor loop writes only when both
            // the flag and the writer are set.
            g_log_output = true;
            ToolStripMenuItem_Log_Output.Checked = true;
            ToolStripMenuItem_Log_Output.Enabled = false;
            ToolStripMenuItem_Log_OutputStop.Enabled = true;
        }
        
        /// <summary>
        /// ログ出力ファイルを作成するメニューをクリック時の処理
        /// </summary>
        /// <param name="sender">ToolStripMenuItem_Log_Output</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>オフライン時は何もしない</remarks>
        private void ToolStripMenuItem_Log_Output_Click(object sender, EventArgs e)
        {
            if(!OnlineCheck()){
                return;
            }
            
            // Starts in the last log folder of this run, or in the Personal folder.
            saveFileDialog_LogOutput.InitialDirectory = g_log_folder_name != "" ? g_log_folder_name : System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog_LogOutput.FileName = "EPS_Log" + g_save_log_index + ".csv";
            
            //保存ファイルダイアログを開く
            if(saveFileDialog_LogOutput.ShowDialog() == DialogResult.OK)
            {
                // If SaveLogOutput fails, it shows its own message. The folder and index below are
                // still updated from the chosen name.
                SaveLogOutput(saveFileDialog_LogOutput.FileName);
                g_log_folder_name = Path.GetDirectoryName(saveFileDialog_LogOutput.FileName);
                
                // Same numbering rule as settings files: keeping EPS_Log1.csv moves the suggestion
                // to EPS_Log2.csv.
                if(saveFileDialog_LogOutput.FileName.EndsWith("EPS_Log" + g_save_log_index + ".csv"))
                {
                    g_save_log_index++;
                }

            }
        }
        
        /// <summary>
        /// ログ出力を停止するメニューをクリック時の処理
        /// </summary>
        /// <param name="sender">ToolStripMenuItem_Log_OutputStop</param>
        /// <param name="e">EventArgs</param>
        private void ToolStripMenuItem_Log_OutputStop_Click(object sender, EventArgs e)
        {
            // The menu item is enabled only while a log file is open, and LogOutputStop also
            // ignores the case where none is open.
            LogOutputStop();
        }
        
        /// <summary>
        /// メインフォームがリサイズされたら
        /// </summary>
        /// <param name="sender">メインフォーム</param>
        /// <param name="e">なし</param>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // The tab control keeps fixed margins from the form size, and the monitor tab is sized
            // 10 and 30 px smaller than it. At 800×600, the tab control becomes 770×500 and the
            // monitor tab 760×470.
            tabControl_Main.Width = this.Width - 30;
            tabControl_Main.Height = this.Height - 100;
            tab_Monitor1.TabResize(this.Width - 40, this.Height - 130);
        }

        /// <summary>
        /// シリアルポートの開閉を切り替える
        /// </summary>
        /// <param name="sender">測定値モニタ</param>
        /// <param name="e">PortStateChangeEventArgs</param>
        public void PortStateChange(object sender, PortStateChangeEventArgs e)
        {
            //センサ測定値モニター停止
            timer_Monitor.Enabled = false;
            // Opens only when asked to open and the port is closed, and closes only in the reverse
            // case. Any other combination just leaves polling stopped, since the timer was
            // disabled above.
            if(e.port_open && !safetySerialPort1.IsOpen)
            {
                try
                {
                    // The port button stays disabled during opening. ParameterReadTask enables it
                    // again when it ends, whether or not the read succeeded.
                    tab_Monitor1.PortButtonEnableChange(false);
                    //ポート状態表示ラベル変更
                    toolStripStatusLabel_PortName.Text = "Connection COM port：" + safetySerialPort1.PortName;
                    safetySerialPort1.Open();

                    //表示変更
                    tab_Monitor1.PortButtonTextChange(true);
                    
                    //パラメータ格納
                    g_read_setting = CommandContents.AllSetting;
                    // The read task restarts polling after it succeeds, so the open path needs no
                    // MonitorStart of its own.
                    parameter_read_thread = new Velrimex.Threading.SafetyThread<bool>(
                        ParameterReadTask);
                    parameter_read_thread.Start(); 
                }
                catch(UnauthorizedAccessException)
                {
                    // On failure the label, the button text and the button state are restored to
                    // the closed state.
                    MessageBox.Show("Serial port is already in use.\nSelect another port or boot in offline mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    toolStripStatusLabel_PortName.Text = "Connection COM port：――";
                    safetySerialPort1.Close();
                    tab_Monitor1.PortButtonTextChange(false);
                    tab_Monitor1.PortButtonEnableChange(true);
                }

            }
            else if(!e.port_open && safetySerialPort1.IsOpen)
            {
                tab_Monitor1.PortButtonEnableChange(false);
                // The timer was already disabled. This pause before Close gives a monitor cycle
                // already in progress time to finish.
                System.Threading.Thread.Sleep(300);
                safetySerialPort1.Close();
                //表示変更
                toolStripStatusLabel_PortName.Text = "Connection COM port：――";
                tab_Monitor1.PortButtonTextChange(false);
                // The closed port leaves polling stopped until the port is opened again.
                tab_Monitor1.PortButtonEnableChange(true);
            }


        }

        /// <summary>
        /// エラーログの初期化
        /// </summary>
        /// <param name="sender">初期化ボタン</param>
        /// <param name="e">なし</param>
        private void button_ErrorClear_Click(object sender, EventArgs e)
        {
            //オンラインチェック
            if(!OnlineCheck()){
                return;
            }

            //確認のダイアログ
            if(MessageBox.Show("Do you want to initialize error history?", "Check", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                // Stops polling before the send thread takes the port.
                timer_Monitor.Enabled = false;

                //エラー履歴初期化コマンドを生成
                string command_text = "@IERR";

                //送信データ用にコマンドの配列を生成
                g_send_command = new Velrimex.COM.StandardCommand[1];
                // Sent through CommandSendTask, so it gets the same retries and error messages as
                // the setting writes.
                g_send_command[0] = new Velrimex.COM.StandardCommand(command_text);
                g_command_message_display = true;
                
                CommandSendCompletionMessage = "Initializing of the error history is complete.";
                g_send_setting = CommandContents.Calibration;
                //スレッドでコマンド送信
                sensor_setting_send_thread = new Velrimex.Threading.SafetyThread<bool>(
                    CommandSendTask);
                sensor_setting_send_thread.Start(); 
                // A large counter makes the next monitor cycle refresh the error tab at once:
                // 10001 × 100 ms is well past the 1000 ms interval.
                g_error_log_count = 10000;    
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container, and with it safetySerialPort1, which InitializeComponent
            // created in that container.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Mono measures the font for AutoScaleMode.Font by its text height (13 px for Arial 9 here),
        /// not by its line height as Windows does (15 px, the designed AutoScaleDimensions), so there
        /// the form would shrink while the monitor and sensor setting pages keep their size, and the
        /// output setting page would keep its height in a shorter tab. Under Mono the form keeps its
        /// designed size, as Windows shows it.
        /// </summary>
        protected override bool ScaleChildren => Type.GetType("Mono.Runtime") == null && base.ScaleChildren;

        /// <summary>See ScaleChildren.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Skipping base.ScaleControl leaves this form's own bounds unscaled under Mono.
            // ScaleChildren returning false there keeps the child controls unscaled too.
            if (Type.GetType("Mono.Runtime") == null)
            {
                base.ScaleControl(factor, specified);
            }
        }

        /// <summary>
        /// フォームのコントロールを生成・配置する
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_File_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_File_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Setting_Boot = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Log = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Log_Display = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Log_Line = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Log_Output = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Log_OutputStop = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Version_Sensor = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Version_Soft = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_Main = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tab_Monitor1 = new Tab_Monitor();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tab_SensorSetting1 = new Tab_SensorSetting();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tab_OutputSetting1 = new Tab_OutputSetting();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button_ErrorClear = new System.Windows.Forms.Button();
            this.label_ErrorLogAnnounce = new System.Windows.Forms.Label();
            this.textBox_ErrorLog = new System.Windows.Forms.TextBox();
            this.saveFileDialog_Setting = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_Setting = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_LogOutput = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_PortName = new System.Windows.Forms.ToolStripStatusLabel();
            this.safetySerialPort1 = new Velrimex.COM.SafetySerialPort(this.components);
            this.menuStrip1.SuspendLayout();
            this.tabControl_Main.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.statusStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_File,
            this.ToolStripMenuItem_Setting,
            this.ToolStripMenuItem_Log,
            this.ToolStripMenuItem_Version});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
            this.menuStrip1.Size = new System.Drawing.Size(794, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolStripMenuItem_File
            // 
            this.ToolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_File_Save,
            this.ToolStripMenuItem_File_Read});
            this.ToolStripMenuItem_File.Name = "ToolStripMenuItem_File";
            this.ToolStripMenuItem_File.Size = new System.Drawing.Size(57, 22);
            this.ToolStripMenuItem_File.Text = "File(&F)";
            // 
            // ToolStripMenuItem_File_Save
            // 
            this.ToolStripMenuItem_File_Save.Name = "ToolStripMenuItem_File_Save";
            this.ToolStripMenuItem_File_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.ToolStripMenuItem_File_Save.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItem_File_Save.Text = "Save set values";
            this.ToolStripMenuItem_File_Save.Click += new System.EventHandler(this.ToolStripMenuItem_File_Save_Click);
            // 
            // ToolStripMenuItem_File_Read
            // 
            this.ToolStripMenuItem_File_Read.Name = "ToolStripMenuItem_File_Read";
            this.ToolStripMenuItem_File_Read.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.ToolStripMenuItem_File_Read.Size = new System.Drawing.Size(215, 22);
            this.ToolStripMenuItem_File_Read.Text = "Read set values";
            this.ToolStripMenuItem_File_Read.Click += new System.EventHandler(this.ToolStripMenuItem_File_Read_Click);
            // 
            // ToolStripMenuItem_Setting
            // 
            this.ToolStripMenuItem_Setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Setting_Boot});
            this.ToolStripMenuItem_Setting.Name = "ToolStripMenuItem_Setting";
            this.ToolStripMenuItem_Setting.Size = new System.Drawing.Size(80, 22);
            this.ToolStripMenuItem_Setting.Text = "Setting(&S)";
            // 
            // ToolStripMenuItem_Setting_Boot
            // 
            this.ToolStripMenuItem_Setting_Boot.Name = "ToolStripMenuItem_Setting_Boot";
            this.ToolStripMenuItem_Setting_Boot.Size = new System.Drawing.Size(165, 22);
            this.ToolStripMenuItem_Setting_Boot.Text = "Boot setting(&B)";
            this.ToolStripMenuItem_Setting_Boot.Click += new System.EventHandler(this.ToolStripMenuItem_Setting_Boot_Click);
            // 
            // ToolStripMenuItem_Log
            // 
            this.ToolStripMenuItem_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Log_Display,
            this.toolStripMenuItem_Log_Line,
            this.ToolStripMenuItem_Log_Output,
            this.ToolStripMenuItem_Log_OutputStop});
            this.ToolStripMenuItem_Log.Name = "ToolStripMenuItem_Log";
            this.ToolStripMenuItem_Log.Size = new System.Drawing.Size(58, 22);
            this.ToolStripMenuItem_Log.Text = "Log(&L)";
            // 
            // ToolStripMenuItem_Log_Display
            // 
            this.ToolStripMenuItem_Log_Display.Name = "ToolStripMenuItem_Log_Display";
            this.ToolStripMenuItem_Log_Display.Size = new System.Drawing.Size(186, 22);
            this.ToolStripMenuItem_Log_Display.Text = "Log Display(&D)";
            this.ToolStripMenuItem_Log_Display.Click += new System.EventHandler(this.ToolStripMenuItem_Log_Display_Click);
            // 
            // toolStripMenuItem_Log_Line
            // 
            this.toolStripMenuItem_Log_Line.Name = "toolStripMenuItem_Log_Line";
            this.toolStripMenuItem_Log_Line.Size = new System.Drawing.Size(183, 6);
            // 
            // ToolStripMenuItem_Log_Output
            // 
            this.ToolStripMenuItem_Log_Output.Name = "ToolStripMenuItem_Log_Output";
            this.ToolStripMenuItem_Log_Output.Size = new System.Drawing.Size(186, 22);
            this.ToolStripMenuItem_Log_Output.Text = "Log Output(&O)";
            this.ToolStripMenuItem_Log_Output.Click += new System.EventHandler(this.ToolStripMenuItem_Log_Output_Click);
            // 
            // ToolStripMenuItem_Log_OutputStop
            // 
            this.ToolStripMenuItem_Log_OutputStop.Enabled = false;
            this.ToolStripMenuItem_Log_OutputStop.Name = "ToolStripMenuItem_Log_OutputStop";
            this.ToolStripMenuItem_Log_OutputStop.Size = new System.Drawing.Size(186, 22);
            this.ToolStripMenuItem_Log_OutputStop.Text = "Log output stop(&B)";
            this.ToolStripMenuItem_Log_OutputStop.Click += new System.EventHandler(this.ToolStripMenuItem_Log_OutputStop_Click);
            // 
            // ToolStripMenuItem_Version
            // 
            this.ToolStripMenuItem_Version.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Version_Sensor,
            this.ToolStripMenuItem_Version_Soft});
            this.ToolStripMenuItem_Version.Name = "ToolStripMenuItem_Version";
            this.ToolStripMenuItem_Version.Size = new System.Drawing.Size(80, 22);
            this.ToolStripMenuItem_Version.Text = "Version(&V)";
            // 
            // ToolStripMenuItem_Version_Sensor
            // 
            this.ToolStripMenuItem_Version_Sensor.Name = "ToolStripMenuItem_Version_Sensor";
            this.ToolStripMenuItem_Version_Sensor.Size = new System.Drawing.Size(195, 22);
            this.ToolStripMenuItem_Version_Sensor.Text = "Sensor(&E)";
            this.ToolStripMenuItem_Version_Sensor.Click += new System.EventHandler(this.ToolStripMenuItem_Version_Sensor_Click);
            // 
            // ToolStripMenuItem_Version_Soft
            // 
            this.ToolStripMenuItem_Version_Soft.Name = "ToolStripMenuItem_Version_Soft";
            this.ToolStripMenuItem_Version_Soft.Size = new System.Drawing.Size(195, 22);
            this.ToolStripMenuItem_Version_Soft.Text = "Support software(&S)";
            this.ToolStripMenuItem_Version_Soft.Click += new System.EventHandler(this.ToolStripMenuItem_Version_Soft_Click);
            // 
            // tabControl_Main
            // 
            this.tabControl_Main.Controls.Add(this.tabPage1);
            this.tabControl_Main.Controls.Add(this.tabPage2);
            this.tabControl_Main.Controls.Add(this.tabPage3);
            this.tabControl_Main.Controls.Add(this.tabPage4);
            this.tabControl_Main.Font = new System.Drawing.Font("Arial", 9F);
            this.tabControl_Main.Location = new System.Drawing.Point(5, 28);
            this.tabControl_Main.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl_Main.Name = "tabControl_Main";
            this.tabControl_Main.SelectedIndex = 0;
            this.tabControl_Main.Size = new System.Drawing.Size(784, 507);
            this.tabControl_Main.TabIndex = 1;
            this.tabControl_Main.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tab_Monitor1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(776, 479);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Monitor";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tab_Monitor1
            // 
            this.tab_Monitor1.BackColor = System.Drawing.Color.Transparent;
            this.tab_Monitor1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_Monitor1.Location = new System.Drawing.Point(0, 0);
            this.tab_Monitor1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_Monitor1.Name = "tab_Monitor1";
            this.tab_Monitor1.Size = new System.Drawing.Size(770, 470);
            this.tab_Monitor1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tab_SensorSetting1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage2.Size = new System.Drawing.Size(776, 479);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Sensor setting";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tab_SensorSetting1
            // 
            this.tab_SensorSetting1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_SensorSetting1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tab_SensorSetting1.Location = new System.Drawing.Point(3, 0);
            this.tab_SensorSetting1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_SensorSetting1.Name = "tab_SensorSetting1";
            this.tab_SensorSetting1.Size = new System.Drawing.Size(771, 470);
            this.tab_SensorSetting1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tab_OutputSetting1);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage3.Size = new System.Drawing.Size(776, 479);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Output setting";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tab_OutputSetting1
            // 
            this.tab_OutputSetting1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_OutputSetting1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tab_OutputSetting1.Location = new System.Drawing.Point(0, 4);
            this.tab_OutputSetting1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tab_OutputSetting1.Name = "tab_OutputSetting1";
            this.tab_OutputSetting1.Size = new System.Drawing.Size(771, 470);
            this.tab_OutputSetting1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.button_ErrorClear);
            this.tabPage4.Controls.Add(this.label_ErrorLogAnnounce);
            this.tabPage4.Controls.Add(this.textBox_ErrorLog);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage4.Size = new System.Drawing.Size(776, 479);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Error history";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // button_ErrorClear
            // 
            this.button_ErrorClear.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.button_ErrorClear.Location = new System.Drawing.Point(630, 265);
            this.button_ErrorClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_ErrorClear.Name = "button_ErrorClear";
            this.button_ErrorClear.Size = new System.Drawing.Size(140, 29);
            this.button_ErrorClear.TabIndex = 2;
            this.button_ErrorClear.Text = "Initialize error history";
            this.button_ErrorClear.UseVisualStyleBackColor = true;
            this.button_ErrorClear.Click += new System.EventHandler(this.button_ErrorClear_Click);
            // 
            // label_ErrorLogAnnounce
            // 
            this.label_ErrorLogAnnounce.AutoSize = true;
            this.label_ErrorLogAnnounce.Font = new System.Drawing.Font("Arial", 11F);
            this.label_ErrorLogAnnounce.Location = new System.Drawing.Point(15, 312);
            this.label_ErrorLogAnnounce.Name = "label_ErrorLogAnnounce";
            this.label_ErrorLogAnnounce.Size = new System.Drawing.Size(46, 17);
            this.label_ErrorLogAnnounce.TabIndex = 1;
            this.label_ErrorLogAnnounce.Text = "label1";
            // 
            // textBox_ErrorLog
            // 
            this.textBox_ErrorLog.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.textBox_ErrorLog.Location = new System.Drawing.Point(8, 8);
            this.textBox_ErrorLog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_ErrorLog.Multiline = true;
            this.textBox_ErrorLog.Name = "textBox_ErrorLog";
            this.textBox_ErrorLog.Size = new System.Drawing.Size(762, 249);
            this.textBox_ErrorLog.TabIndex = 0;
            // 
            // saveFileDialog_Setting
            // 
            this.saveFileDialog_Setting.FileName = "EPS_Settings.xml";
            this.saveFileDialog_Setting.Filter = "CSV(*.csv)|*.csv;|All file(*.*)|*.*";
            // 
            // openFileDialog_Setting
            // 
            this.openFileDialog_Setting.Filter = "CSV(*.csv)|*.csv;|All file(*.*)|*.*";
            // 
            // saveFileDialog_LogOutput
            // 
            this.saveFileDialog_LogOutput.FileName = "EPS_Log.csv";
            this.saveFileDialog_LogOutput.Filter = "CSV(*.csv)|*.csv;|All file(*.*)|*.*";
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.AutoSize = false;
            this.statusStrip_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_PortName});
            this.statusStrip_Main.Location = new System.Drawing.Point(0, 537);
            this.statusStrip_Main.Name = "statusStrip_Main";
            this.statusStrip_Main.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip_Main.Size = new System.Drawing.Size(794, 25);
            this.statusStrip_Main.SizingGrip = false;
            this.statusStrip_Main.TabIndex = 2;
            this.statusStrip_Main.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_PortName
            // 
            this.toolStripStatusLabel_PortName.Name = "toolStripStatusLabel_PortName";
            this.toolStripStatusLabel_PortName.Size = new System.Drawing.Size(167, 20);
            this.toolStripStatusLabel_PortName.Text = "Connection COM port：――";
            // 
            // safetySerialPort1
            // 
            this.safetySerialPort1.BaudRate = 115200;
            this.safetySerialPort1.Handshake = System.IO.Ports.Handshake.None;
            this.safetySerialPort1.NewLine = "\n";
            this.safetySerialPort1.Parity = System.IO.Ports.Parity.Odd;
            this.safetySerialPort1.ParityReplace = ((byte)(63));
            this.safetySerialPort1.StopBits = System.IO.Ports.StopBits.One;
            this.safetySerialPort1.WriteTimeout = -1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 562);
            this.Controls.Add(this.statusStrip_Main);
            this.Controls.Add(this.tabControl_Main);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElectricPotentialSensor　Support software";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl_Main.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.statusStrip_Main.ResumeLayout(false);
            this.statusStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
