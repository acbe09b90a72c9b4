/*
 * Drives the support software's MainForm with no sensor, reaching its controls and handlers by
 * name. It covers booting after an empty port, the offline refusal of online actions, saving and
 * reading setting CSV files in Shift_JIS, and refusing corrupt or locked files. It also covers the
 * threshold rule and its graph on the output tab, and the initialization buttons of the output and
 * sensor tabs. Each test starts the form inside Run and then checks the messages raised, in order.
 * Setting rows are addressed by index, with the value in the second comma-separated cell, and
 * files are compared from their second line on.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElectricPotentialSensor_SupportSoftware;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The program's jobs that need no sensor, through MainForm started offline.</summary>
    public class OfflineTests
    {
        /// <summary>
        /// Every setting file in these tests is read and written with this encoding, so edited rows
        /// go back out byte for byte.
        /// </summary>
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");


        /// <summary>
        /// These tests use index 1 for the sensor setting tab and index 2 for the output setting
        /// tab.
        /// </summary>
        static void Select(MainForm main, int tab)
        {
            Field<TabControl>(main, "tabControl_Main").SelectedIndex = tab;
            Pump();
        }

        [Fact]
        public void BootOfflineAfterAnEmptyPortShowsTheTabs()
        {
            Run(ui =>
            {
                // An empty port raises the bad port number message once, yet startup still shows
                // all four tabs, with the port label showing no port.
                ui.Port = "";
                var main = ui.Start();
                Assert.Equal(new[] { "Port number is incorrect." }, ui.Messages);
                var tabs = Field<TabControl>(main, "tabControl_Main");
                Assert.True(tabs.Visible);
                Assert.Equal(4, tabs.TabPages.Count);
                Assert.Equal("Connection COM port：――", Field<ToolStripStatusLabel>(main, "toolStripStatusLabel_PortName").Text);
            });
        }

        [Fact]
        public void OnlineActionsOfflineSayInOfflineMode()
        {
            Run(ui =>
            {
                var main = ui.Start();
                // The sensor version menu, the log menu and the zero-calibration handler each
                // refuse with the same offline message, three in all.
                Click(main, "ToolStripMenuItem_Version_Sensor");
                Click(main, "ToolStripMenuItem_Log_Display");
                Call(Field<Tab_Monitor>(main, "tab_Monitor1"), "button_ZeroCalibration_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "In offline mode.", "In offline mode.", "In offline mode." }, ui.Messages);
            });
        }

        [Fact]
        public void SetValuesSavedThenReadBack()
        {
            Run(ui =>
            {
                var main = ui.Start();
                string first = Temp("a.csv"), edited = Temp("b.csv"), again = Temp("c.csv");
                // SaveSetting and ReadFileSetting return true on success and each raise its own
                // completion message.
                Assert.True((bool)Call(main, "SaveSetting", first));
                var lines = File.ReadAllLines(first, Sjis);
                // The Sensor setting tab was never shown: the defaults are saved, not its labels' texts.
                Assert.Equal(new[] { "50", "300", "Normal", "100" }, new[] { 3, 4, 5, 6 }.Select(i => lines[i].Split(',')[1]));

                // distance, work size, mode, cycle; simple CP1 thresholds; detailed CP1 mode and high threshold, CP2 mode and low hysteresis
                var changes = new (int row, string value)[] { (3, "80"), (4, "200"), (5, "HighVoltage"), (6, "500"), (9, "0.5"), (10, "-0.5"), (20, "Inside"), (21, "1.5"), (26, "OFF"), (30, "0.2") };
                // Only the value cell of each row is replaced; the label in cell 0 is kept, since
                // a mismatched label makes the read refuse the file.
                foreach (var (row, value) in changes)
                {
                    var cells = lines[row].Split(',');
                    cells[1] = value;
                    lines[row] = string.Join(",", cells);
                }
                File.WriteAllLines(edited, lines, Sjis);
                Assert.True((bool)Call(main, "ReadFileSetting", edited));
                Assert.True((bool)Call(main, "SaveSetting", again));
                // Reading the edited file and saving it again reproduces every line past the
                // first, so each changed value was taken in and written back.
                Assert.Equal(lines.Skip(1), File.ReadAllLines(again, Sjis).Skip(1));
                Assert.Equal(new[] { "Save completed.", "Read completed.", "Save completed." }, ui.Messages);

                Select(main, 1);
                // Once the sensor tab is selected it shows the distance read from the file.
                Assert.Equal(80, Field<NumericUpDown>(Field<Tab_SensorSetting>(main, "tab_SensorSetting1"), "numericUpDown_Distance").Value);
            });
        }

        [Fact]
        public void CorruptSettingFilesAreRefused()
        {
            Run(ui =>
            {
                var main = ui.Start();
                string good = Temp("good.csv");
                Call(main, "SaveSetting", good);
                var lines = File.ReadAllLines(good, Sjis);
                // Each case copies the saved lines, swaps one substring in one row and writes the
                // result out.
                Func<int, string, string, string> broken = (row, from, to) =>
                {
                    var copy = (string[])lines.Clone();
                    copy[row] = copy[row].Replace(from, to);
                    var file = Temp("bad.csv");
                    File.WriteAllLines(file, copy, Sjis);
                    return file;
                };
                var cases = new[]
                {
                    broken(1, "Switch output type", "Other type"),   // unknown sensor type
                    broken(4, lines[4].Split(',')[0], "Size"),       // label not matching
                    broken(3, ",50,", ",5,"),                        // distance out of range
                    broken(20, "High", "Middle"),                    // unknown output mode
                    broken(23, "0.05", "-1"),                        // negative hysteresis
                };
                // Each broken file is refused with the corrupt message, while the empty file gets
                // the cannot-open message instead.
                foreach (var file in cases) Assert.False((bool)Call(main, "ReadFileSetting", file));
                var empty = Temp("empty.csv");
                File.WriteAllText(empty, "");
                Assert.False((bool)Call(main, "ReadFileSetting", empty));
                Assert.Equal(new[] { "Save completed." }.Concat(Enumerable.Repeat("Setting file is corrupt.", 5)).Concat(new[] { "Cannot open setting file." }), ui.Messages);

                // A file that another program holds open is neither written nor read.
                ui.Messages.Clear();
                // FileShare.None keeps the file locked until the using block ends, so both the
                // save and the read fail, each with its own message.
                using (File.Open(good, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    Assert.False((bool)Call(main, "SaveSetting", good));
                    Assert.False((bool)Call(main, "ReadFileSetting", good));
                }
                Assert.Equal(new[] { "File cannot be accessed.", "Cannot open setting file." }, ui.Messages);

                var after = Temp("after.csv");
                Call(main, "SaveSetting", after);
                // A later save writes the same values, so the refused reads left every setting as
                // it was.
                Assert.Equal(lines.Skip(1), File.ReadAllLines(after, Sjis).Skip(1));
            });
        }

        [Fact]
        public void ThresholdRuleRefusesAndRollsBack()
        {
            Run(ui =>
            {
                var main = ui.Start();
                Select(main, 2);
                var tab = Field<Tab_OutputSetting>(main, "tab_OutputSetting1");
                // After this mode change, low threshold edits land in
                // pro_output_data[0].threshold[1].
                Field<ComboBox>(tab, "comboBox_EasyPro").SelectedIndex = 2;
                Pump();
                var low = Field<NumericUpDown>(tab, "numericUpDown_ProSet_ThresholdLow");
                low.Value = 0.5m;   // 0.100 - 0.050 < 0.500 + 0.050
                // A broken rule shows the error group and restores the last accepted low value,
                // -0.1, in the control and in the saved data alike.
                Assert.True(Field<GroupBox>(tab, "groupBox_ThresholdError").Visible);
                Assert.Equal(-0.1m, low.Value);
                Assert.Equal(-0.1, tab.GetOutputSetting().pro_output_data[0].threshold[1]);

                // 0.100 - 0.050 = 0.050 is not below -0.200 + 0.050 = -0.150, so -0.2 is accepted
                // as it stands.
                low.Value = -0.2m;
                Assert.Equal(-0.2, tab.GetOutputSetting().pro_output_data[0].threshold[1]);

                // Inside, with the low threshold below the graph's ±2 kV: the wave below the high one is drawn as on.
                Field<ComboBox>(tab, "comboBox_ProSet_OutputMode").SelectedIndex = 2;
                low.Value = -3m;
                var graph = Field<OutputSettingGraph>(tab, "outputSettingGraph_ProSetGraph_CP1");
                var image = (System.Drawing.Bitmap)Field<PictureBox>(graph, "pictureBox_OutputSettingGraph").Image;
                int on = Field<System.Drawing.Pen>(graph, "g_pen_wave_on").Color.ToArgb();
                // Scans every pixel, with index i mapped to column i % Width and row i / Width,
                // looking for the on-wave pen's color.
                Assert.Contains(Enumerable.Range(0, image.Width * image.Height), i => image.GetPixel(i % image.Width, i / image.Width).ToArgb() == on);
            });
        }

        [Fact]
        public void OutputInitializationResetsWhatIsChosen()
        {
            Run(ui =>
            {
                var main = ui.Start();
                var tab = Field<Tab_OutputSetting>(main, "tab_OutputSetting1");
                var changed = new SaveData();
                // Every high threshold starts at 1.0, so a reset shows up as 0.1 in exactly the
                // entries it touched.
                foreach (var data in changed.easy_output_data.Concat(changed.pro_output_data)) data.threshold[0] = 1.0;
                tab.ReadSettingFile(changed);
                Select(main, 2);

                string[] choice = null;
                ui.Answer = form =>
                {
                    foreach (var name in choice) Field<RadioButton>(form, name).Checked = true;
                    Click(form, choice.Length == 0 ? "button_Cancel" : "button_OK");
                };
                // The list holds the easy outputs and then the pro outputs, four values in all.
                Func<double[]> highs = () =>
                {
                    var saved = tab.GetOutputSetting();
                    return saved.easy_output_data.Concat(saved.pro_output_data).Select(d => d.threshold[0]).ToArray();
                };

                // An empty choice clicks Cancel, and nothing is reset.
                choice = new string[0];
                Call(tab, "button_Initialization_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 1.0, 1.0, 1.0, 1.0 }, highs());

                // Pro together with CP2 resets only the last entry.
                choice = new[] { "radioButton_Pro", "radioButton_CP2" };
                Call(tab, "button_Initialization_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 1.0, 1.0, 1.0, 0.1 }, highs());

                // Easy alone resets both easy entries and sets the second easy output's mode to
                // Low.
                choice = new[] { "radioButton_Easy" };
                Call(tab, "button_Initialization_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 0.1, 0.1, 1.0, 0.1 }, highs());
                Assert.Equal(OutputMode.Low, tab.GetOutputSetting().easy_output_data[1].mode);

                // All resets the one pro entry still left at 1.0.
                choice = new[] { "radioButton_All" };
                Call(tab, "button_Initialization_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 0.1, 0.1, 0.1, 0.1 }, highs());
            });
        }

        [Fact]
        public void SensorSettingInitializationAsksThenResets()
        {
            Run(ui =>
            {
                var main = ui.Start();
                Select(main, 1);
                var tab = Field<Tab_SensorSetting>(main, "tab_SensorSetting1");
                Field<NumericUpDown>(tab, "numericUpDown_WorkSize").Value = 150;
                Field<ComboBox>(tab, "comboBox_OutputCycle").SelectedIndex = 5;

                // Cancel leaves the edited work size in place; OK restores 50, 300 and 100 for
                // distance, work size and output cycle, discarding the cycle chosen at index 5.
                ui.Confirm = DialogResult.Cancel;
                Call(tab, "button_Initialization_Click", null, EventArgs.Empty);
                Assert.Equal(150, tab.GetSensorSetting().work_size);

                ui.Confirm = DialogResult.OK;
                Call(tab, "button_Initialization_Click", null, EventArgs.Empty);
                var data = tab.GetSensorSetting();
                Assert.Equal(new[] { 50, 300, 100 }, new[] { data.distance, data.work_size, data.output_cycle });
                // The question is asked on both clicks, including the one that was cancelled.
                Assert.Equal(2, ui.Messages.Count(m => m == "Do you want to initialize the set values?"));
            });
        }

        [Fact]
        public void SupportSoftwareVersionWindowOpens()
        {
            Run(ui =>
            {
                Form shown = null;
                // The window is closed as soon as it is shown so the menu click returns, and it
                // raises no message along the way.
                ui.Answer = form =>
                {
                    shown = form;
                    form.Close();
                };
                var main = ui.Start();
                Click(main, "ToolStripMenuItem_Version_Soft");
                Assert.NotNull(shown);
                Assert.Empty(ui.Messages);
            });
        }
    }
}
