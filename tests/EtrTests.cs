using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Velrimex.COM;
using Velrimex.Configuration.Xml;
using Velrimex.ETR;
using Xunit;
using static Tests.Ui;
using Grid = Velrimex.Configuration.DataGridView;

namespace Tests
{
    /// <summary>The library's ETR device operations against the ETR controller stand-in.</summary>
    public class EtrTests
    {
        const string Definition = @"<?xml version=""1.0"" encoding=""shift_jis""?>
<DeviceInfo Id=""ETR"" Version=""1.0"">
  <DeviceParameter Id=""100"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>gain</Name><Command>gain</Command><Text Default=""5"" Type=""integer"" /></DeviceParameter>
  <DeviceParameter Id=""101"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>mode</Name><Command>mode</Command><List Default=""1""><Item>A</Item><Item>B</Item><Item>C</Item></List></DeviceParameter>
  <DeviceParameter Id=""300"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>input type</Name><Command>in_type</Command><List Default=""0""><Item>V</Item><Item>mA</Item></List></DeviceParameter>
  <DeviceParameter Id=""301"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>zero A/D</Name><Command>in_zero_ad</Command><Text Default=""1100"" Type=""integer"" /></DeviceParameter>
  <DeviceParameter Id=""302"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>span A/D</Name><Command>in_span_ad</Command><Text Default=""3000"" Type=""integer"" /></DeviceParameter>
  <DeviceParameter Id=""303"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>zero offset</Name><Command>in_szero</Command><Text Default=""0"" Type=""integer"" /></DeviceParameter>
  <DeviceParameter Id=""304"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>span offset</Name><Command>in_sspan</Command><Text Default=""0"" Type=""integer"" /></DeviceParameter>
  <DeviceParameter Id=""400"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>pressure zero A/D</Name><Command>p_zero_ad</Command><Text Default=""100"" Type=""integer"" /></DeviceParameter>
  <DeviceParameter Id=""402"" Visible=""true"" ReadOnly=""false"" Configurable=""true""><Name>pressure span A/D</Name><Command>p_span_ad</Command><Text Default=""900"" Type=""integer"" /></DeviceParameter>
  <DeviceParameter Id=""500"" Visible=""true"" ReadOnly=""true"" Configurable=""false""><Name>version</Name><Command>version</Command><Text Default=""1.2"" Type=""string"" /></DeviceParameter>
</DeviceInfo>";

        /// <summary>
        /// Writes the text as Shift_JIS, the encoding its XML declaration names.
        /// </summary>
        static string DefinitionFile()
        {
            var file = Temp(".xml");
            System.IO.File.WriteAllText(file, Definition, Velrimex.Text.Encoding.Shift_JIS);
            return file;
        }

        /// <summary>Runs body with a shown window holding a parameter grid, and the controller's port open.</summary>
        static void WithController(Action<Ui, Form, Grid, IOStream> body, bool configurable = true)
        {
            // The using around Run keeps the link until Run returns.
            var definition = DefinitionFile();
            using (new SensorLink("etr " + definition))
                Run(ui =>
                {
                    var form = new Form();
                    var grid = new Grid { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    form.Show();
                    grid.Initialize(DeviceInfo.ReadFromFile(definition), configurable);
                    var port = new SafetySerialPort(SensorLink.Port, 115200, Parity.Odd);
                    port.Open();
                    body(ui, form, grid, new IOStream(port));
                    port.Close();
                });
        }

        /// <summary>
        /// Sends one ETR command, asserts that the transfer succeeded and returns the reply's data;
        /// for a bare parameter name this is its stored value.
        /// </summary>
        static string Read(IOStream io, string command)
        {
            bool stop = false;
            var read = new Velrimex.ETR.StandardCommand(command);
            Assert.True(new Transceiver(io).Transmit(ref stop, read) == TransmitResult.OK);
            return read.Reply.Data.String;
        }

        [Fact]
        public void MaintenanceFlashReadWriteAndSampling()
        {
            WithController((ui, form, grid, io) =>
            {
                Assert.True(Helper.ShiftToMaintenanceMode(form, io));
                Assert.StartsWith("メンテナンスモードに移行しました。", ui.Messages.Single());

                Assert.True(Helper.FlashRead(form, io, grid, Helper.DefaultSetDataGridViewCell));
                Assert.Equal(new object[] { "5", "B", "1.2" }, new[] { 100, 101, 500 }.Select(id => grid.InputCellOf(id).Value));

                grid.InputCellOf(100).Value = "7";
                grid.InputCellOf(101).Value = "C";
                // The write list ends with flash_write and leaves out the read-only version
                // parameter; mode is sent as index 2 (item C), which Read then returns.
                var write = Helper.FlashWriteCommandList(grid, Helper.Default_new_Command);
                Assert.Equal("flash_write", write.Last().ToString());
                Assert.DoesNotContain(write, c => c.ToString().StartsWith("version"));
                bool stop = false;
                Assert.True(new Transceiver(io).Transmit(ref stop, write) == TransmitResult.OK);
                Assert.Equal(new[] { "7", "2" }, new[] { Read(io, "gain"), Read(io, "mode") });

                int average = 0;
                // 1020 is the mean of the first five readings, 1000 to 1040, and 1070 is the mean
                // of the next five, 1050 to 1090, which fits the cancelled call in between reading
                // none and returning false.
                Helper.Sampling(form, io, "input_signal", ref average, 10, Velrimex.ETR.StandardCommand.StandardReceiveInterpreter);
                Assert.Equal(1020, average);
                Assert.False(Helper.SamplingAndShowMessageBox(form, io, () => DialogResult.Cancel, "input_signal", ref average, 10, Velrimex.ETR.StandardCommand.StandardReceiveInterpreter));
                Assert.True(Helper.SamplingAndShowMessageBox(form, io, () => DialogResult.OK, "input_signal", ref average, 10, Velrimex.ETR.StandardCommand.StandardReceiveInterpreter));
                Assert.Equal(1070, average);
                // A sampling the controller refuses fails and leaves the average as it was.
                Assert.False(Helper.SamplingAndShowMessageBox(form, io, () => DialogResult.OK, "no_signal", ref average, 10, Velrimex.ETR.StandardCommand.StandardReceiveInterpreter));
                Assert.Equal(1070, average);
            }, false);
        }

        [Fact]
        public void InputSignalAdjustmentWritesItsOffsets()
        {
            WithController((ui, form, grid, io) =>
            {
                var button = new InputSignalAdjButton();
                form.Controls.Add(button);
                button.Initialize(form, grid, io, 10);
                Call(button, "button_Click", null, EventArgs.Empty);
                // zero: 1100 - average(1000..1040), span: 3000 - average(1050..1090)
                Assert.Equal(new object[] { "80", "1930" }, new[] { grid.InputCellOf(303).Value, grid.InputCellOf(304).Value });
                Assert.Equal(new[] { "80", "1930", "0" }, new[] { Read(io, "in_szero"), Read(io, "in_sspan"), Read(io, "in_type") });
                Assert.Equal(4, ui.Messages.Count);

                // Offsets the controller refuses are reported, and the grid keeps the ones it has.
                grid.ReadOnlyDeviceInfo.Find(303).Command = "no_szero";
                Call(button, "button_Click", null, EventArgs.Empty);
                Assert.Equal("80", grid.InputCellOf(303).Value);
                Assert.Contains(ui.Messages, m => m.Contains("no_szero"));
            });
        }

        [Fact]
        public void ValvesOpenOneAtATime()
        {
            WithController((ui, form, grid, io) =>
            {
                var valves = new ValveChageOrExhaust();
                form.Controls.Add(valves);
                valves.Initialize(form, grid, io);
                Field<CheckBox>(valves, "btn_charge_switch").Checked = true;
                Call(valves, "charge_switch_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "96", "0" }, new[] { Read(io, "charge"), Read(io, "exhaust") });

                // Opening exhaust also closes charge: its checkbox clears and its stored value
                // goes back to 0.
                Field<CheckBox>(valves, "btn_exhaust_switch").Checked = true;
                Call(valves, "exhaust_switch_Click", null, EventArgs.Empty);
                Assert.False(Field<CheckBox>(valves, "btn_charge_switch").Checked);
                Assert.Equal(new[] { "0", "96" }, new[] { Read(io, "charge"), Read(io, "exhaust") });
                Assert.Empty(ui.Messages);

                // A valve command the controller refuses is reported and the button stays closed.
                var refused = new ValveChageOrExhaust();
                form.Controls.Add(refused);
                refused.Initialize(form, grid, io, "no_valve", ValveChageOrExhaust.DefaultExhaustCommand, Velrimex.ETR.StandardCommand.StandardReceiveInterpreter);
                Field<CheckBox>(refused, "btn_charge_switch").Checked = true;
                Call(refused, "charge_switch_Click", null, EventArgs.Empty);
                Assert.False(Field<CheckBox>(refused, "btn_charge_switch").Checked);
                Assert.Single(ui.Messages);
            });
        }

        [Fact]
        public void PressureSensorZeroSpan()
        {
            WithController((ui, form, grid, io) =>
            {
                int zero = 0, span = 0;
                // 2020 and 2070 are the means of the readings 2000 to 2040 and 2050 to 2090, so
                // one sample counter runs on through both measurements.
                Assert.True(PressureSensor.ZeroSpanMeasuring(form, io, PressureSensor.SamplingCommandPrefix, ref zero, ref span, 10));
                Assert.Equal(new[] { 2020, 2070 }, new[] { zero, span });
                // With the confirmation cancelled, the call returns false and leaves zero and span
                // untouched.
                ui.Confirm = DialogResult.Cancel;
                Assert.False(PressureSensor.ZeroSpanMeasuring(form, io, PressureSensor.SamplingCommandPrefix, ref zero, ref span, 10));
                Assert.Equal(new[] { 2020, 2070 }, new[] { zero, span });

                // The action runs with the grid as loaded but not once cell 400 is cleared, so
                // adjusted ends at 1.
                int adjusted = 0;
                PressureSensor.ZeroSpanAdjustmentProcedure(form, grid, () => adjusted++);
                grid.InputCellOf(400).Value = null;
                PressureSensor.ZeroSpanAdjustmentProcedure(form, grid, () => adjusted++);
                Assert.Equal(1, adjusted);

                // The expected values fit a straight line through the two points, A/D first and
                // kilopascals second: 301 × 500 / 1000 = 150.5 gives 151, and 150 kPa gives 300.
                // With the offset points, (401 − 100) × 0.5 + 10 = 160.5 gives 161, and (160 − 10)
                // × 2 + 100 = 400.
                var sensor = new PressureSensor(new Pressure(0, 0), new Pressure(1000, 500));
                Assert.Equal(151, sensor.KiloPascalFrom(301));
                Assert.Equal(300, sensor.ADFrom(150));
                var offset = new PressureSensor(new Pressure(100, 10), new Pressure(1100, 510));
                Assert.Equal(161, offset.KiloPascalFrom(401));
                Assert.Equal(400, offset.ADFrom(160));
            });
        }

        [Fact]
        public void MpsControllerReplies()
        {
            WithController((ui, form, grid, io) =>
            {
                bool stop = false;
                var transceiver = new Transceiver(io);
                var order = new Velrimex.ETR.MPSCtrl.Command("OP 1 12.5");
                var get = new Velrimex.ETR.MPSCtrl.Command("GP 1");
                Assert.True(transceiver.Transmit(ref stop, new CommandList(new Command[] { order, get })) == TransmitResult.OK);
                Assert.Equal("", order.Reply.Data.String);
                Assert.Equal("+12.50 +12.50", get.Reply.Data.String);
                // ReplyCommandID and NodeAddress are read by reflection and are expected to be the
                // command word and the node from the reply.
                Assert.Equal(new object[] { "GP", 1 }, new[] { "ReplyCommandID", "NodeAddress" }.Select(p => get.Reply.GetType().GetProperty(p).GetValue(get.Reply)));

                var wrong = new Velrimex.ETR.MPSCtrl.Command("GP x");
                Assert.False(transceiver.Transmit(ref stop, wrong) == TransmitResult.OK);
            });
        }
    }
}
