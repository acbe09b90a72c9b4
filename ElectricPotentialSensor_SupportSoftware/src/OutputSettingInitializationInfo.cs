/*
 * Lets the user pick which output settings to reset: simple judgment, detailed judgment or all,
 * and for detailed judgment, which CP. The caller shows it as a dialog; OK and Cancel close it
 * through their DialogResult values, and afterwards the caller reads the choice with the two
 * getters. The CP group is enabled only while detailed judgment is checked.
 */
using System;
using System.Windows.Forms;

namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// 出力設定の初期化対象を選ぶフォーム
    /// </summary>
    public class OutputSettingInitializationInfo : Form
    {
        /// <summary>初期化する設定</summary>
        public enum InitializationTargetSetting
        {
            Easy,
            Pro,
            All
        }
        /// <summary>詳細判定で初期化するCP</summary>
        public enum InitializationTargetCP
        {
            CP1,
            CP2,
            All
        }

        public OutputSettingInitializationInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初期化する設定を取得する
        /// </summary>
        public InitializationTargetSetting GetInitializationTargetSetting()
        {
            // Exactly one of the three buttons is checked, and Easy starts checked, so an
            // unchanged dialog gives Easy; All is the fallback when neither Easy nor Pro is
            // checked.
            if(radioButton_Easy.Checked) return InitializationTargetSetting.Easy;
            if(radioButton_Pro.Checked) return InitializationTargetSetting.Pro;
            return InitializationTargetSetting.All;
        }

        /// <summary>
        /// 詳細判定で初期化するCPを取得する
        /// </summary>
        public InitializationTargetCP GetInitializationTargetCP()
        {
            // This answers even when the CP group is disabled, giving CP1 by default, so it only
            // means something when the setting is Pro.
            if(radioButton_CP1.Checked) return InitializationTargetCP.CP1;
            if(radioButton_CP2.Checked) return InitializationTargetCP.CP2;
            return InitializationTargetCP.All;
        }

        private void radioButton_Pro_CheckedChanged(object sender, EventArgs e)
        {
            // The group starts disabled in InitializeComponent, which matches Easy being checked
            // at first.
            groupBox_CP.Enabled = radioButton_Pro.Checked;
        }

        private System.Windows.Forms.GroupBox groupBox_Setting;
        private System.Windows.Forms.RadioButton radioButton_Easy;
        private System.Windows.Forms.RadioButton radioButton_Pro;
        private System.Windows.Forms.RadioButton radioButton_All;
        private System.Windows.Forms.GroupBox groupBox_CP;
        private System.Windows.Forms.RadioButton radioButton_CP1;
        private System.Windows.Forms.RadioButton radioButton_CP2;
        private System.Windows.Forms.RadioButton radioButton_CPAll;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

        private void InitializeComponent()
        {
            this.groupBox_Setting = new System.Windows.Forms.GroupBox();
            this.radioButton_Easy = new System.Windows.Forms.RadioButton();
            this.radioButton_Pro = new System.Windows.Forms.RadioButton();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.groupBox_CP = new System.Windows.Forms.GroupBox();
            this.radioButton_CP1 = new System.Windows.Forms.RadioButton();
            this.radioButton_CP2 = new System.Windows.Forms.RadioButton();
            this.radioButton_CPAll = new System.Windows.Forms.RadioButton();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_Setting.SuspendLayout();
            this.groupBox_CP.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Setting
            // 
            this.groupBox_Setting.Controls.Add(this.radioButton_Easy);
            this.groupBox_Setting.Controls.Add(this.radioButton_Pro);
            this.groupBox_Setting.Controls.Add(this.radioButton_All);
            this.groupBox_Setting.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Setting.Name = "groupBox_Setting";
            this.groupBox_Setting.Size = new System.Drawing.Size(170, 100);
            this.groupBox_Setting.TabIndex = 0;
            this.groupBox_Setting.TabStop = false;
            this.groupBox_Setting.Text = "Initialization target";
            // 
            // radioButton_Easy
            // 
            this.radioButton_Easy.AutoSize = true;
            this.radioButton_Easy.Checked = true;
            this.radioButton_Easy.Location = new System.Drawing.Point(12, 20);
            this.radioButton_Easy.Name = "radioButton_Easy";
            this.radioButton_Easy.TabIndex = 0;
            this.radioButton_Easy.TabStop = true;
            this.radioButton_Easy.Text = "Simple judgment";
            // 
            // radioButton_Pro
            // 
            this.radioButton_Pro.AutoSize = true;
            this.radioButton_Pro.Location = new System.Drawing.Point(12, 45);
            this.radioButton_Pro.Name = "radioButton_Pro";
            this.radioButton_Pro.TabIndex = 1;
            this.radioButton_Pro.Text = "Detailed judgment";
            this.radioButton_Pro.CheckedChanged += new System.EventHandler(this.radioButton_Pro_CheckedChanged);
            // 
            // radioButton_All
            // 
            this.radioButton_All.AutoSize = true;
            this.radioButton_All.Location = new System.Drawing.Point(12, 70);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.TabIndex = 2;
            this.radioButton_All.Text = "All";
            // 
            // groupBox_CP
            // 
            this.groupBox_CP.Controls.Add(this.radioButton_CP1);
            this.groupBox_CP.Controls.Add(this.radioButton_CP2);
            this.groupBox_CP.Controls.Add(this.radioButton_CPAll);
            this.groupBox_CP.Enabled = false;
            this.groupBox_CP.Location = new System.Drawing.Point(192, 12);
            this.groupBox_CP.Name = "groupBox_CP";
            this.groupBox_CP.Size = new System.Drawing.Size(130, 100);
            this.groupBox_CP.TabIndex = 1;
            this.groupBox_CP.TabStop = false;
            this.groupBox_CP.Text = "Detailed judgment";
            // 
            // radioButton_CP1
            // 
            this.radioButton_CP1.AutoSize = true;
            this.radioButton_CP1.Checked = true;
            this.radioButton_CP1.Location = new System.Drawing.Point(12, 20);
            this.radioButton_CP1.Name = "radioButton_CP1";
            this.radioButton_CP1.TabIndex = 0;
            this.radioButton_CP1.TabStop = true;
            this.radioButton_CP1.Text = "CP1";
            // 
            // radioButton_CP2
            // 
            this.radioButton_CP2.AutoSize = true;
            this.radioButton_CP2.Location = new System.Drawing.Point(12, 45);
            this.radioButton_CP2.Name = "radioButton_CP2";
            this.radioButton_CP2.TabIndex = 1;
            this.radioButton_CP2.Text = "CP2";
            // 
            // radioButton_CPAll
            // 
            this.radioButton_CPAll.AutoSize = true;
            this.radioButton_CPAll.Location = new System.Drawing.Point(12, 70);
            this.radioButton_CPAll.Name = "radioButton_CPAll";
            this.radioButton_CPAll.TabIndex = 2;
            this.radioButton_CPAll.Text = "All";
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(166, 125);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 25);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(247, 125);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            // 
            // OutputSettingInitializationInfo
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(334, 162);
            this.Controls.Add(this.groupBox_Setting);
            this.Controls.Add(this.groupBox_CP);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputSettingInitializationInfo";
            this.Text = "Initialization";
            this.groupBox_Setting.ResumeLayout(false);
            this.groupBox_Setting.PerformLayout();
            this.groupBox_CP.ResumeLayout(false);
            this.groupBox_CP.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
