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
            // Port must be set before Start, because Ui's timer answers the start-up dialog from
            // ui.Port by selecting that name in the port combo box.
            ui.Port = SensorLink.Port;
            var main = ui.Start();
            // Waiting until the label leaves "+0.000" shows that the port is open and that at
            // least one reading has arrived. The wait throws TimeoutException after the default
            // 5000 ms.
            WaitFor(() => Field<Label>(Monitor(main), "label_ValueMonitor1").Text != "+0.000");
            return main;
        }

        /// <summary>
        /// The monitor tab is a private field of MainForm, read by reflection like every other
        /// control here.
        /// </summary>
        static Tab_Monitor Monitor(MainForm main) => Field<Tab_Monitor>(main, "tab_Monitor1");

        /// <summary>Waits until the message appears, then for monitoring to run again.</summary>
        static void WaitForMessage(Ui ui, MainForm main, string message)
        {
            // Contains compares whole message texts, so the expected string must match exactly.
            // Sends and reads get up to 10 s.
            WaitFor(() => ui.Messages.Contains(message), 10000);
            // The next step begins only once the monitor timer is enabled again.
            WaitFor(() => Field<System.Timers.Timer>(main, "timer_Monitor").Enabled);
        }

        /// <summary>
        /// The lamp colour is read from pixel (1,1) of the picture box's bitmap. The tests compare
        /// lamps with each other or with an earlier colour, never with a fixed colour.
        /// </summary>
        static Color Lamp(Tab_Monitor monitor, int index) => ((Bitmap)Field<PictureBox[]>(monitor, "g_monitor_box")[index].Image).GetPixel(1, 1);

        [Fact]
        public void BootOnlineReadsTheSensorTypeAndParameters()
        {
            using (new SensorLink("analog"))
                Run(ui =>
                {
                    var main = Boot(ui);
                    // The status text uses a full-width colon, so the expected string must keep
                    // it.
                    Assert.Equal("Connection COM port：" + SensorLink.Port, Field<ToolStripStatusLabel>(main, "toolStripStatusLabel_PortName").Text);
                    Assert.False(Field<bool>(main, "g_switch_output_type"));
                    // Tab index 2 is the output setting page. It is selected and pumped first
                    // because a control on a hidden page reports Visible as false.
                    Field<TabControl>(main, "tabControl_Main").SelectedIndex = 2;
                    Pump();
                    Assert.True(Field<GroupBox>(Field<Tab_OutputSetting>(main, "tab_OutputSetting1"), "groupBox_AnalogType").Visible);
                    // An empty message list means booting raised no error dialog.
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
                    // A second distinct reading shows that monitoring repeats, not that a single
                    // value was read once.
                    WaitFor(() => label.Text != first);
                    // Status LED on (no error); CP1 High on above +0.1 kV or CP2 Low on below -0.1 kV, not both.
                    WaitFor(() => Lamp(monitor, 3) != Lamp(monitor, 6));
                    // int.Parse accepts a leading sign, so "+250" gives 250.
                    int value = int.Parse(label.Text);
                    // For 250, exactly one of the CP1 and CP2 lamps is lit, so their colours
                    // differ. A value between -100 and 100 makes the check pass without comparing.
                    Assert.True(value > 100 || value < -100 ? Lamp(monitor, 0) != Lamp(monitor, 1) : true);
                    // Monitoring also adds points to the chart's first series.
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
                    // The handler is called directly with a null sender. The first call closes the
                    // port and the second reopens it.
                    Call(monitor, "button_Port_Click", null, EventArgs.Empty);
                    // Pumping lets the close finish before IsOpen is checked.
                    Pump();
                    Assert.False(port.IsOpen);
                    Assert.Equal("Connection COM port：――", Field<ToolStripStatusLabel>(main, "toolStripStatusLabel_PortName").Text);
                    Call(monitor, "button_Port_Click", null, EventArgs.Empty);
                    // No pump comes before this check, so the reopen must complete inside the
                    // click handler itself.
                    Assert.True(port.IsOpen);
                    var label = Field<Label>(monitor, "label_ValueMonitor1");
                    string value = label.Text;
                    // A changed reading proves that monitoring resumed on the reopened port.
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
                    // This is the zero calibration input lamp's colour before calibration, used as
                    // the "off" reference.
                    var off = Lamp(monitor, 6);
                    Call(monitor, "button_ZeroCalibration_Click", null, EventArgs.Empty);
                    // Ui confirms the question with OK, so the command is sent. The question is
                    // therefore the first recorded message, and "Send complete." comes later.
                    WaitForMessage(ui, main, "Send complete.");
                    Assert.Equal("Do you want to do zero calibration?", ui.Messages[0]);
                    // The value is taken as zero, and the zero calibration input lamp lights for a second.
                    var label = Field<Label>(monitor, "label_ValueMonitor1");
                    string value = label.Text;
                    WaitFor(() => label.Text != value);
                    // After calibration the next new reading must lie within ±600.
                    Assert.InRange(int.Parse(label.Text), -600, 600);
                    // The lamp must change within 1000 ms, since it stays lit for only about a
                    // second.
                    WaitFor(() => Lamp(monitor, 6) != off, 1000);
                });
        }


        [Fact]
        public void SensorSettingSendsChangedValuesAndReadsThemBack()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var main = Boot(ui);
                    Field<TabControl>(main, "tabControl_Main").SelectedIndex = 1;
                    Pump();
                    var tab = Field<Tab_SensorSetting>(main, "tab_SensorSetting1");
                    // With nothing changed, the send is refused. Single also asserts that exactly
                    // one message box appeared.
                    Call(tab, "button_Send_Click", null, EventArgs.Empty);
                    Assert.StartsWith("There are no parameters to send.", ui.Messages.Single());

                    // These two edits are the only changes, so the completion message lists
                    // exactly these two items, each after "\r・".
                    Field<NumericUpDown>(tab, "numericUpDown_Distance").Value = 80;
                    Field<ComboBox>(tab, "comboBox_MeasureModeType").SelectedIndex = 1;
                    Call(tab, "button_Send_Click", null, EventArgs.Empty);
                    WaitForMessage(ui, main, "Sending of the following parameters is complete.\r・Measurement distance\r・Measurement modes");

                    // Setting 30 locally and then reading back must restore the sensor's 80.
                    Field<NumericUpDown>(tab, "numericUpDown_Distance").Value = 30;
                    Call(tab, "button_Read_Click", null, EventArgs.Empty);
                    WaitForMessage(ui, main, "Receive complete.");
                    var read = tab.GetSensorSetting();
                    Assert.Equal(80, read.distance);
                    Assert.Equal(MeasurementMode.HighVoltage, read.measurement_mode);

                    // Opening the port again reads everything, the output setting too.
                    var output = Field<Tab_OutputSetting>(main, "tab_OutputSetting1").GetOutputSetting().pro_output_data[0];
                    // The final wait passes only if the object taken here is updated when the port
                    // reopens and every parameter is read again.
                    output.threshold[0] = 1.5;
                    Call(Monitor(main), "button_Port_Click", null, EventArgs.Empty);
                    Pump();
                    Call(Monitor(main), "button_Port_Click", null, EventArgs.Empty);
                    WaitFor(() => output.threshold[0] != 1.5);
                });
        }

        [Fact]
        public void OutputSettingSendsDetailedThenSimpleAndReadsThemBack()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var main = Boot(ui);
                    Field<TabControl>(main, "tabControl_Main").SelectedIndex = 2;
                    Pump();
                    var tab = Field<Tab_OutputSetting>(main, "tab_OutputSetting1");
                    var mode = Field<ComboBox>(tab, "comboBox_EasyPro");

                    // CP1's new high band lies below the sensor's low band, so the low side goes first.
                    mode.SelectedIndex = 2;
                    // At the window's own size the buttons lie inside the page, and the detailed graphs'
                    // box, hidden until now, has followed the page as the simple one has.
                    foreach (var button in new[] { "button_Initialization", "button_Read", "button_Send" }.Select(name => Field<Button>(tab, name)))
                        Assert.True(button.Visible && tab.Parent.ClientRectangle.Contains(new Rectangle(tab.Left + button.Left, tab.Top + button.Top, button.Width, button.Height)), button.Name);
                    // The detailed graph box must have followed the page's layout, ending where
                    // the simple one ends.
                    Assert.Equal(Field<GroupBox>(tab, "groupBox_EasySet_Graph").Bottom, Field<GroupBox>(tab, "groupBox_ProSet_Graph").Bottom);
                    // Low -1.0 and high -0.5 put CP1's band below the sensor's current low band.
                    Field<NumericUpDown>(tab, "numericUpDown_ProSet_ThresholdLow").Value = -1.0m;
                    Field<NumericUpDown>(tab, "numericUpDown_ProSet_ThresholdHigh").Value = -0.5m;
                    Call(tab, "button_Send_Click", null, EventArgs.Empty);
                    WaitForMessage(ui, main, "Send complete.");

                    mode.SelectedIndex = 1;
                    Call(tab, "button_Read_Click", null, EventArgs.Empty);
                    WaitForMessage(ui, main, "Receive complete.");
                    // Reading switches the combo back to index 2, since the sensor holds detailed
                    // settings.
                    Assert.Equal(2, mode.SelectedIndex);
                    // The threshold array holds the high value first, then the low one.
                    Assert.Equal(new[] { -0.5, -1.0 }, tab.GetOutputSetting().pro_output_data[0].threshold);

                    // Simple judgment, Inside and then High/Low: the judgment mode goes back to High/Low.
                    mode.SelectedIndex = 1;
                    // A simple threshold of 0.3 reads back as the pair 0.3 and -0.3.
                    Field<NumericUpDown>(tab, "numericUpDown_EasySet_Threshold").Value = 0.3m;
                    foreach (int pair in new[] { 1, 0 })
                    {
                        Field<ComboBox>(tab, "comboBox_EasySet_OutputMode").SelectedIndex = pair;
                        // Clearing first makes WaitForMessage match this send's message, not the
                        // previous one.
                        ui.Messages.Clear();
                        Call(tab, "button_Send_Click", null, EventArgs.Empty);
                        WaitForMessage(ui, main, "Send complete.");
                    }
                    mode.SelectedIndex = 2;
                    Call(tab, "button_Read_Click", null, EventArgs.Empty);
                    WaitForMessage(ui, main, "Receive complete.");
                    Assert.Equal(1, mode.SelectedIndex);
                    Assert.Equal(new[] { 0.3, -0.3 }, tab.GetOutputSetting().easy_output_data[0].threshold);
                    Assert.Equal(new[] { OutputMode.High, OutputMode.Low }, tab.GetOutputSetting().easy_output_data.Select(d => d.mode).ToArray());
                    // Only messages recorded since the last clear are checked for failures.
                    Assert.DoesNotContain(ui.Messages, m => m.StartsWith("Failed"));
                });
        }

        [Fact]
        public void ErrorHistoryShowsAnErrorAndIsInitialized()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var main = Boot(ui);
                    // Another program on the closed port sends a command the sensor refuses.
                    var monitor = Monitor(main);
                    // The program closes its port so that another process can open the same pty.
                    Call(monitor, "button_Port_Click", null, EventArgs.Empty);
                    Pump(500);
                    using (var port = new Velrimex.COM.SafetySerialPort(SensorLink.Port, 115200, System.IO.Ports.Parity.Odd))
                    {
                        port.Open();
                        port.Write("@RP,99\r");
                        Pump(300);
                        port.Close();
                    }
                    Pump();
                    // Reopening makes the program read the error history again.
                    Call(monitor, "button_Port_Click", null, EventArgs.Empty);

                    var history = Field<TextBox>(main, "textBox_ErrorLog");
                    WaitFor(() => history.Text.Contains("9:     41     Data error"));
                    Call(main, "button_ErrorClear_Click", null, EventArgs.Empty);
                    WaitForMessage(ui, main, "Initializing of the error history is complete.");
                    // After initializing, entry 9 shows 0 and the code 41 appears nowhere in the
                    // history.
                    WaitFor(() => history.Text.Contains("9:     0") && !history.Text.Contains("41"));
                });
        }

        [Fact]
        public void LogDisplayAndLogOutput()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var main = Boot(ui);
                    // Click calls PerformClick on a ToolStripItem, or on a Button otherwise.
                    Click(main, "ToolStripMenuItem_Log_Display");
                    var window = Field<LogWindow>(main, "log_window");
                    Assert.True(window.Visible);
                    Call(window, "button_DispChange_Click", null, EventArgs.Empty);
                    // More than two lines show that the display is being filled.
                    WaitFor(() => Field<TextBox>(window, "textBox_Log").Lines.Length > 2);
                    Call(window, "button_DispChange_Click", null, EventArgs.Empty);
                    Field<RadioButton>(window, "radioButton_AllDisp").Checked = true;
                    // Mono's rich text box appends more slowly than the monitor talks, and DoEvents
                    // returns only when no message waits, so the traffic display is stopped after a
                    // second from another thread before it is read.
                    using (new System.Threading.Timer(_ => typeof(LogWindow).GetField("g_log_disp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(window, false), null, 1000, -1))
                    {
                        Call(window, "button_DispChange_Click", null, EventArgs.Empty);
                        // Pumping 1500 ms spans the timer's 1000 ms stop, so the display has
                        // stopped before it is read.
                        Pump(1500);
                    }
                    // AllText also gathers the text of log1's child controls, where the traffic
                    // appears.
                    Assert.Contains("@RC", AllText(Field<Control>(window, "log1")));
                    Call(window, "DisplayChange", false);

                    string file = Temp("log.csv");
                    // File.Create keeps the file open, so the save cannot access it and shows
                    // exactly one message.
                    using (File.Create(file))
                        Call(main, "SaveLogOutput", file);
                    Assert.Equal(new[] { "File cannot be accessed." }, ui.Messages);
                    // The handle is disposed by now, so this call starts writing the log.
                    Call(main, "SaveLogOutput", file);
                    Pump(1000);
                    Click(main, "ToolStripMenuItem_Log_OutputStop");
                    var rows = File.ReadAllLines(file);
                    Pump(500);
                    // Unchanged rows after 500 ms show that logging really stopped.
                    Assert.Equal(rows, File.ReadAllLines(file));
                    Assert.True(rows.Length > 3);
                    // The last comma-separated field of every row must parse as an integer.
                    Assert.All(rows, row => int.Parse(row.Split(',').Last()));
                    Assert.All(rows, row => Assert.Contains(DateTime.Now.ToString("yyyy"), row));
                });
        }

        [Fact]
        public void SensorVersionShowsTheSensorsVersion()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    string shown = null;
                    // Answer is set before Boot. It captures the text of the version form and
                    // closes it, so the modal call returns.
                    ui.Answer = form =>
                    {
                        shown = AllText(form);
                        form.Close();
                    };
                    var main = Boot(ui);
                    Click(main, "ToolStripMenuItem_Version_Sensor");
                    Assert.Contains("version  " + SensorStandIn.Sensor.Version, shown);
                });
        }
    }
}
