/*
 * A form that shows either a communication log or a rolling list of value strings, chosen by two
 * radio buttons and switched on and off by one button. Received and transmitted data is passed on
 * to log1 only while display runs in the all-communication mode. In value mode, a background
 * thread takes strings queued by LogWriteValueData and appends them to the text box on the UI
 * thread, keeping about 100 lines. Start and stop also raise a static event so other code can
 * learn when value display begins or ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElectricPotentialSensor_SupportSoftware
{
    public class LogWindow : Form
    {
        public LogWindow()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Set only by DisplayChange. It gates log forwarding, and the value thread's loop exits
        /// once it turns false.
        /// </summary>
        private bool g_log_disp = false;
        public void LogWriteReceivedData(Object sender, Velrimex.COM.TransceivingEventArgs e)
        {
            if (g_log_disp && radioButton_AllDisp.Checked)
                this.log1.WriteReceivedData(sender, e);
        }
        public void LogWriteTransmittedData(Object sender, Velrimex.COM.TransceivingEventArgs e)
        {
            if (g_log_disp && radioButton_AllDisp.Checked)
                this.log1.WriteTransmittedData(sender, e);
        }
        private const int LIMIT_LINES = 100;
        private Velrimex.Threading.SafetyThread<bool> value_write_thread;
        /// <summary>
        /// LogWriteValueData adds at the end and ValueWriteTask removes from the front, so lines
        /// appear in arrival order.
        /// </summary>
        private List<String> g_value_data = new List<String>();
        /// <summary>
        /// Lines queue even while display is stopped, and they are shown when the value thread next
        /// runs.
        /// </summary>
        public void LogWriteValueData(String value_str)
        {
            g_value_data.Add(value_str);
        }
        private void DisplayChange(bool display)
        {
            if (display)
            {
                g_log_disp = true;
                // The mode buttons are locked while running, so the stop branch can trust
                // radioButton_ValueDisp to tell whether value mode (and its event) was started.
                radioButton_ValueDisp.Enabled = radioButton_AllDisp.Enabled = false;
                if (radioButton_ValueDisp.Checked)
                {
                    textBox_Log.Visible = true;
                    this.log1.Visible = false;
                    label_ValueDisp.Visible = true;
                    ValueLogDispChangeEvent(this, new ValueLogDispChangeEventArgs(true));
                    // A new thread is made on each start; the previous one's loop has ended
                    // because g_log_disp went false on stop.
                    value_write_thread = new Velrimex.Threading.SafetyThread<bool>(ValueWriteTask);
                    value_write_thread.Start();
                }
                else if (radioButton_AllDisp.Checked)
                {
                    label_ValueDisp.Visible = false;
                    textBox_Log.Visible = false;
                    this.log1.Visible = true;
                }
                button_DispChange.Text = "Display stop";
            }
            else
            {
                g_log_disp = false;
                radioButton_ValueDisp.Enabled = radioButton_AllDisp.Enabled = true;
                if (radioButton_ValueDisp.Checked)
                {
                    ValueLogDispChangeEvent(this, new ValueLogDispChangeEventArgs(false));
                }
                button_DispChange.Text = "Display start";
            }
        }
        /// <summary>
        /// Adds each line's length plus 2 for its "\r\n", giving the offset where line last_index
        /// begins; lines "ab","c" with last_index 2 give 4+3=7.
        /// </summary>
        private int CharacterCount(String[] lines, int last_index)
        {
            int count = 0;
            for (int i = 0; i < last_index; i++)
                count += lines[i].Length + 2;
            return count;
        }
        private bool ValueWriteTask(ref bool is_interrupted, Object context)
        {
            while (g_log_disp)
            {
                if (g_value_data.Count != 0)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {    //Invokeでコントロールを変更するのは、直接スレッドでコントロールを触らないように
                        if (LIMIT_LINES < textBox_Log.Lines.Length)    //表示しているのが100行を超えている場合
                        {    //追加する前に、最初から削除して100行まで表示するように
                            // With 103 lines this selects the first 3 lines and their breaks, and
                            // clearing the selection leaves 100 before the append.
                            textBox_Log.Select(0, CharacterCount(textBox_Log.Lines, textBox_Log.Lines.Length - LIMIT_LINES));
                            textBox_Log.SelectedText = string.Empty;
                        }
                        // Only one queued line is moved per Invoke; the outer loop comes back for
                        // the rest.
                        textBox_Log.AppendText(g_value_data[0] + "\r\n");
                        g_value_data.RemoveAt(0);
                    }));
                }
            }
            return true;
        }
        
        /// <summary>
        /// Cancelling and hiding keeps the form alive so it can be shown again, and stopping
        /// display first ends the value thread.
        /// </summary>
        private void LogWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisplayChange(false);
            e.Cancel = true;
            this.Hide();
        }
        private void button_DispChange_Click(object sender, System.EventArgs e)
        {
            if (g_log_disp)
            {
                DisplayChange(false);
            }
            else
            {
                DisplayChange(true);
            }
        }
        private void textBox_Log_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
                textBox_Log.SelectAll();
        }
        
        #region オリジナル おまじない
        /// <summary>
        /// DisplayChange raises this with true when value display starts and false when it stops.
        /// </summary>
        public static event ValueLogDispChangeHandler ValueLogDispChangeEvent;
        public delegate void ValueLogDispChangeHandler(object sender, ValueLogDispChangeEventArgs e);
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region プロパティ
        
        private Velrimex.COM.Log log1;
        private GroupBox groupBox1;
        private RadioButton radioButton_AllDisp;
        private RadioButton radioButton_ValueDisp;
        private Button button_DispChange;
        private TextBox textBox_Log;
        private Label label_ValueDisp;
        #endregion
        #region コンポーネントデザイナで生成されたコード
        private void InitializeComponent()
        {
            this.log1 = new Velrimex.COM.Log();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_AllDisp = new System.Windows.Forms.RadioButton();
            this.radioButton_ValueDisp = new System.Windows.Forms.RadioButton();
            this.button_DispChange = new System.Windows.Forms.Button();
            this.textBox_Log = new System.Windows.Forms.TextBox();
            this.label_ValueDisp = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // log1
            // 
            this.log1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.log1.CustomFormat = null;
            this.log1.LimitLines = 100;
            this.log1.Location = new System.Drawing.Point(15, 16);
            this.log1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.log1.Name = "log1";
            this.log1.Size = new System.Drawing.Size(296, 238);
            this.log1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.groupBox1.Controls.Add(this.radioButton_AllDisp);
            this.groupBox1.Controls.Add(this.radioButton_ValueDisp);
            this.groupBox1.Controls.Add(this.button_DispChange);
            this.groupBox1.Location = new System.Drawing.Point(8, 279);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(331, 76);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // radioButton_AllDisp
            // 
            this.radioButton_AllDisp.AutoSize = true;
            this.radioButton_AllDisp.Font = new System.Drawing.Font("Arial", 8F);
            this.radioButton_AllDisp.Location = new System.Drawing.Point(135, 48);
            this.radioButton_AllDisp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_AllDisp.Name = "radioButton_AllDisp";
            this.radioButton_AllDisp.Size = new System.Drawing.Size(166, 18);
            this.radioButton_AllDisp.TabIndex = 2;
            this.radioButton_AllDisp.Text = "All Communication log display";
            this.radioButton_AllDisp.UseVisualStyleBackColor = true;
            // 
            // radioButton_ValueDisp
            // 
            this.radioButton_ValueDisp.AutoSize = true;
            this.radioButton_ValueDisp.Checked = true;
            this.radioButton_ValueDisp.Font = new System.Drawing.Font("Arial", 8F);
            this.radioButton_ValueDisp.Location = new System.Drawing.Point(135, 22);
            this.radioButton_ValueDisp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton_ValueDisp.Name = "radioButton_ValueDisp";
            this.radioButton_ValueDisp.Size = new System.Drawing.Size(169, 18);
            this.radioButton_ValueDisp.TabIndex = 1;
            this.radioButton_ValueDisp.TabStop = true;
            this.radioButton_ValueDisp.Text = "Static charge potential display";
            this.radioButton_ValueDisp.UseVisualStyleBackColor = true;
            // 
            // button_DispChange
            // 
            this.button_DispChange.Font = new System.Drawing.Font("Arial", 8F);
            this.button_DispChange.Location = new System.Drawing.Point(20, 22);
            this.button_DispChange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button_DispChange.Name = "button_DispChange";
            this.button_DispChange.Size = new System.Drawing.Size(91, 36);
            this.button_DispChange.TabIndex = 0;
            this.button_DispChange.Text = "Display start";
            this.button_DispChange.UseVisualStyleBackColor = true;
            this.button_DispChange.Click += new System.EventHandler(this.button_DispChange_Click);
            // 
            // textBox_Log
            // 
            this.textBox_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Log.Location = new System.Drawing.Point(15, 16);
            this.textBox_Log.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Log.Multiline = true;
            this.textBox_Log.Name = "textBox_Log";
            this.textBox_Log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Log.Size = new System.Drawing.Size(324, 236);
            this.textBox_Log.TabIndex = 2;
            this.textBox_Log.Visible = false;
            this.textBox_Log.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Log_KeyDown);
            // 
            // label_ValueDisp
            // 
            this.label_ValueDisp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ValueDisp.AutoSize = true;
            this.label_ValueDisp.Location = new System.Drawing.Point(271, 260);
            this.label_ValueDisp.Name = "label_ValueDisp";
            this.label_ValueDisp.Size = new System.Drawing.Size(51, 15);
            this.label_ValueDisp.TabIndex = 3;
            this.label_ValueDisp.Text = "Unit:Volt";
            this.label_ValueDisp.Visible = false;
            // 
            // LogWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 368);
            this.Controls.Add(this.label_ValueDisp);
            this.Controls.Add(this.textBox_Log);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.log1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(347, 406);
            this.Name = "LogWindow";
            this.Text = "Communication log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogWindow_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }

    #region オリジナル おまじない
    /// <summary>
    /// Carries whether value display has just started (true) or stopped (false).
    /// </summary>
    public class ValueLogDispChangeEventArgs : EventArgs
    {
        public bool display { get; private set; }
        public ValueLogDispChangeEventArgs(bool value_disp)
        {
            display = value_disp;
        }
    }
    #endregion
}
