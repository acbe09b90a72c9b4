/*
 * Tool window that shows one IOStream's traffic in a Log control capped at 100 lines. It attaches
 * the control's handlers to DataTransmitted and DataReceived when shown and detaches them while
 * closing, so a closed form stops receiving stream events.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace Velrimex.COM
{
    public class LogForm : Form
    {
        private IContainer components;
        private Log logControl;

        public LogForm(IOStream monitor)
        {
            InitializeComponent();
            MonitorIO = monitor;
        }

        private IOStream MonitorIO
        {
            get;
            set;
        }

        private void LogForm_Shown(object sender, EventArgs e)
        {
            // Logging starts only once the form has been shown; traffic before that is not
            // recorded.
            MonitorIO.DataTransmitted += logControl.WriteTransmittedData;
            MonitorIO.DataReceived += logControl.WriteReceivedData;
        }

        private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MonitorIO.DataTransmitted -= logControl.WriteTransmittedData;
            MonitorIO.DataReceived -= logControl.WriteReceivedData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.logControl = new Velrimex.COM.Log();
            this.SuspendLayout();
            // 
            // logControl
            // 
            this.logControl.CustomFormat = null;
            this.logControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logControl.LimitLines = 100;
            this.logControl.Location = new System.Drawing.Point(0, 0);
            this.logControl.Name = "logControl";
            this.logControl.Size = new System.Drawing.Size(357, 135);
            this.logControl.TabIndex = 0;
            // 
            // LogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 135);
            this.Controls.Add(this.logControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogForm_FormClosing);
            this.Shown += new System.EventHandler(this.LogForm_Shown);
            this.ResumeLayout(false);

        }
    }

}
