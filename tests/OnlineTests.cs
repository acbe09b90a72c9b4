using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElectricPotentialSensor_SupportSoftware;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The program's online jobs, through MainForm booted on the port of the sensor stand-in.</summary>
    public class OnlineTests
    {
        /// <summary>Boots online on the stand-in's port and waits until the monitor shows values.</summary>
        static MainForm Boot(Ui ui)
        {
            ui.Port = SensorLink.Port;
            var main = ui.Start();
            WaitFor(() => Field<Label>(Monitor(main), "label_ValueMonitor1").Text != "+0.000");
            return main;
        }

        static Tab_Monitor Monitor(MainForm main) => Field<Tab_Monitor>(main, "tab_Monitor1");

        /// <summary>Waits until the message appears, then for monitoring to run again.</summary>
        static void WaitForMessage(Ui ui, MainForm main, string message)
        {
            WaitFor(() => ui.Messages.Contains(message), 10000);
            WaitFor(() => Field<System.Timers.Timer>(main, "timer_Monitor").Enabled);
        }

        static Color Lamp(Tab_Monitor monitor, int index) => ((Bitmap)Field<PictureBox[]>(monitor, "g_monitor_box")[index].Image).GetPixel(1, 1);

        [Fact]
        public void BootOnlineReadsTheSensorTypeAndParameters()
        {
            using (new SensorLink("analog"))
                Run(ui =>
                {
                    var main = Boot(ui);
                    Assert.Equal("Connection COM port：" + SensorLink.Port, Field<ToolStripStatusLabel>(main, "toolStripStatusLabel_PortName").Text);
                    Assert.False(Field<bool>(main, "g_switch_output_type"));
                    Field<TabControl>(main, "tabControl_Main").SelectedIndex = 2;
                    Pump();
                    Assert.True(Field<GroupBox>(Field<Tab_OutputSetting>(main, "tab_OutputSetting1"), "groupBox_AnalogType").Visible);
                    Assert.Empty(ui.Messages);
                });
        }

        [Fact]
        public void MonitorShowsValuesAndLamps()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var main = Boot(ui);
                    var monitor = Monitor(main);
                    var label = Field<Label>(monitor, "label_ValueMonitor1");
                    string first = label.Text;
                    WaitFor(() => label.Text != first);
                    // Status LED on (no error); CP1 High on above +0.1 kV or CP2 Low on below -0.1 kV, not both.
                    WaitFor(() => Lamp(monitor, 3) != Lamp(monitor, 6));
                    int value = int.Parse(label.Text);
                    Assert.True(value > 100 || value < -100 ? Lamp(monitor, 0) != Lamp(monitor, 1) : true);
                    Assert.NotEmpty(Field<System.Windows.Forms.DataVisualization.Charting.Chart>(monitor, "chart_PotentialValue").Series[0].Points);
                });
        }

        [Fact]
        public void PortClosesAndOpens()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var main = Boot(ui);
                    var monitor = Monitor(main);
                    var port = Field<Velrimex.COM.SafetySerialPort>(main, "safetySerialPort1");
                    Call(monitor, "button_Port_Click", null, EventArgs.Empty);
                    Pump();
                    Assert.False(port.IsOpen);
                    Assert.Equal("Connection COM port：――", Field<ToolStripStatusLabel>(main, "toolStripStatusLabel_PortName").Text);
                    Call(monitor, "button_Port_Click", null, EventArgs.Empty);
                    Assert.True(port.IsOpen);
                    var label = Field<Label>(monitor, "label_ValueMonitor1");
                    string value = label.Text;
                    WaitFor(() => label.Text != value);
                    Assert.Empty(ui.Messages);
                });
        }

        [Fact]
        public void ZeroCalibrationTakesTheValueAsZero()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var main = Boot(ui);
                    var monitor = Monitor(main);
                    var off = Lamp(monitor, 6);
                    Call(monitor, "button_ZeroCalibration_Click", null, EventArgs.Empty);
                    WaitForMessage(ui, main, "Send complete.");
                    Assert.Equal("Do you want to do zero calibration?", ui.Messages[0]);
                    // The value is taken as zero, and the zero calibration input lamp lights for a second.
                    var label = Field<Label>(monitor, "label_ValueMonitor1");
                    string value = label.Text;
                    WaitFor(() => label.Text != value);
                    Assert.InRange(int.Parse(label.Text), -600, 600);
                    WaitFor(() => Lamp(monitor, 6) != off, 1000);
                });
        }
    }
}
