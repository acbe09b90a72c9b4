/*
 * Startup dialog for choosing online or offline start and the COM port. Each time it is shown, it
 * reloads the port list. OK raises the static StartUpSettingEvent with the mode and port name. The
 * form does not close itself; the subscriber must do that. If the form closes without an accepted
 * setting, StartUpSettingCloseEvent is raised. Both events are static, so their subscribers are
 * shared by every instance.
 */
using System;
using System.Windows.Forms;

namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// 起動設定フォーム
    /// </summary>
    /// <remarks>オンライン/オフラインと接続するポートを選ぶ。閉じるのは設定を受けたメインフォームが行う。</remarks>
    public class StartUPSetting : Form
    {
        public delegate void StartUpSettingHandler(object sender, StartUpSettingEventArgs e);
        public delegate void StartUpSettingCloseHandler(object sender, StartUpSettingCloseEventArgs e);
        /// <summary>設定が決定されたときのイベント</summary>
        public static event StartUpSettingHandler StartUpSettingEvent;
        /// <summary>設定を決定せずに閉じられたときのイベント</summary>
        public static event StartUpSettingCloseHandler StartUpSettingCloseEvent;

        /// <summary>設定を受けて閉じられたか</summary>
        private bool g_setting_done = false;

        public StartUPSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示時にポート一覧を更新する
        /// </summary>
        private void StartUPSetting_Shown(object sender, EventArgs e)
        {
            // This is reset on every show, so a form shown again reports a close without a setting
            // once more.
            g_setting_done = false;
            comboBox_PortName.Items.Clear();
            comboBox_PortName.Items.AddRange(Velrimex.COM.SafetySerialPort.GetPortNames());
            if(comboBox_PortName.Items.Count > 0)
            {
                // With no ports the selection stays empty, and OK then passes an empty port name.
                comboBox_PortName.SelectedIndex = 0;
            }
        }

        private void radioButton_Online_CheckedChanged(object sender, EventArgs e)
        {
            // Offline only disables the list; the last selected port is still passed on OK.
            comboBox_PortName.Enabled = radioButton_Online.Checked;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // This is set before the event is raised, so that if the handler closes the form
            // synchronously, FormClosed sees it as done and raises no close event.
            g_setting_done = true;
            // The event is invoked without a null check, so at least one subscriber must be
            // attached before OK is clicked.
            StartUpSettingEvent(this, new StartUpSettingEventArgs(radioButton_Online.Checked, comboBox_PortName.Text));
            //エラーで閉じられなかったときは、次に閉じられたときに通知する
            g_setting_done = DialogResult != DialogResult.None;
        }

        private void StartUPSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This fires only for closes without an accepted setting, such as the title-bar button
            // or a handler that left DialogResult at None.
            if(!g_setting_done && StartUpSettingCloseEvent != null)
            {
                StartUpSettingCloseEvent(this, new StartUpSettingCloseEventArgs());
            }
        }

        private System.Windows.Forms.RadioButton radioButton_Online;
        private System.Windows.Forms.RadioButton radioButton_Offline;
        private System.Windows.Forms.Label label_PortName;
        private System.Windows.Forms.ComboBox comboBox_PortName;
        private System.Windows.Forms.Button button_OK;

        private void InitializeComponent()
        {
            this.radioButton_Online = new System.Windows.Forms.RadioButton();
            this.radioButton_Offline = new System.Windows.Forms.RadioButton();
            this.label_PortName = new System.Windows.Forms.Label();
            this.comboBox_PortName = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton_Online
            // 
            this.radioButton_Online.AutoSize = true;
            this.radioButton_Online.Checked = true;
            this.radioButton_Online.Location = new System.Drawing.Point(20, 20);
            this.radioButton_Online.Name = "radioButton_Online";
            this.radioButton_Online.TabIndex = 0;
            this.radioButton_Online.TabStop = true;
            this.radioButton_Online.Text = "Online";
            this.radioButton_Online.CheckedChanged += new System.EventHandler(this.radioButton_Online_CheckedChanged);
            // 
            // radioButton_Offline
            // 
            this.radioButton_Offline.AutoSize = true;
            this.radioButton_Offline.Location = new System.Drawing.Point(20, 90);
            this.radioButton_Offline.Name = "radioButton_Offline";
            this.radioButton_Offline.TabIndex = 3;
            this.radioButton_Offline.Text = "Offline";
            // 
            // label_PortName
            // 
            this.label_PortName.AutoSize = true;
            this.label_PortName.Location = new System.Drawing.Point(40, 53);
            this.label_PortName.Name = "label_PortName";
            this.label_PortName.TabIndex = 1;
            this.label_PortName.Text = "COM port";
            // 
            // comboBox_PortName
            // 
            this.comboBox_PortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PortName.Location = new System.Drawing.Point(120, 50);
            this.comboBox_PortName.Name = "comboBox_PortName";
            this.comboBox_PortName.Size = new System.Drawing.Size(140, 20);
            this.comboBox_PortName.TabIndex = 2;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(185, 125);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 25);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // StartUPSetting
            // 
            this.AcceptButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(284, 165);
            this.Controls.Add(this.radioButton_Online);
            this.Controls.Add(this.label_PortName);
            this.Controls.Add(this.comboBox_PortName);
            this.Controls.Add(this.radioButton_Offline);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartUPSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Boot setting";
            this.Shown += new System.EventHandler(this.StartUPSetting_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StartUPSetting_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// 起動設定の結果
    /// </summary>
    public class StartUpSettingEventArgs : EventArgs
    {
        /// <summary>オンラインで起動するか</summary>
        public bool online_mode;
        /// <summary>接続するポート名</summary>
        public string port_name;
        public StartUpSettingEventArgs(bool online_mode, string port_name)
        {
            this.online_mode = online_mode;
            this.port_name = port_name;
        }
    }

    /// <summary>
    /// 起動設定フォームが設定されずに閉じられたときの引数
    /// </summary>
    public class StartUpSettingCloseEventArgs : EventArgs
    {
    }
}
