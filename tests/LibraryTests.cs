/*
 * Exercises the Velrimex library as a caller does: serial sends and resends through Transceiver
 * over an IOStream on a SafetySerialPort, the log window and Log control, and the port connect
 * check box. It also covers worker threads with their progress dialog, state sequences, the
 * watchdog, the version window, message boxes and plug-in loading. Every test runs its body inside
 * Run, and the serial tests also hold a SensorLink for the length of that body. The second half of
 * the transceiver test uses SensorLink(null) instead, with a background thread on device.SensorEnd
 * answering each command in turn.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Velrimex;
using Velrimex.COM;
using Velrimex.Configuration.Xml;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    /// <summary>The library's public calls, as a caller uses them.</summary>
    public class LibraryTests
    {

        /// <summary>
        /// Each serial test opens its port here at 115200 baud with odd parity on SensorLink.Port;
        /// the port is returned open and the caller owns closing it.
        /// </summary>
        static SafetySerialPort OpenSensorPort()
        {
            var port = new SafetySerialPort(SensorLink.Port, 115200, Parity.Odd);
            port.Open();
            return port;
        }

        [Fact]
        public void TransceiverTalksToTheSensor()
        {
            // The SensorLink is disposed only after Run returns, so the body closes the port
            // itself, here from another thread at its end.
            using (new SensorLink())
                Run(ui =>
                {
                    var port = OpenSensorPort();
                    var io = new IOStream(port);
                    bool stop = false;

                    var type = new StandardCommand("@RTYPE");
                    var transceiver = new Transceiver(io);
                    // TransmitAsync starts the exchange and Wait blocks until its result is known,
                    // after which type.Reply holds the answer.
                    transceiver.TransmitAsync(type);
                    Assert.True(transceiver.Wait() == TransmitResult.OK);
                    Assert.Equal("1", type.Reply.Data.String);

                    var list = StandardCommand.ToList(new[] { "@RP,16", "@RP,90" });
                    // Transmit sends the list in order and fills each command's Reply; stop stays
                    // false, so the whole list goes out.
                    Assert.True(transceiver.Transmit(ref stop, list) == TransmitResult.OK);
                    Assert.Equal(new[] { "100", "300" }, list.Select(c => c.Reply.Data.String));

                    // Two resends of a refused command: the sensor records three errors.
                    var refused = new StandardCommand("@RP,99");
                    // The second constructor argument is the number of resends: with 2 the refused
                    // command goes out three times before the result is RetryOver, and LastCommand
                    // is that same command object.
                    var result = new Transceiver(io, 2).Transmit(ref stop, refused);
                    Assert.True(result == TransmitResult.RetryOver);
                    Assert.Same(refused, result.LastCommand);
                    // Reads error records 0 to 3 through the first transceiver: the three 41
                    // entries line up with the three refused sends, and record 3 stays 0.
                    var errors = StandardCommand.ToList(Enumerable.Range(0, 4).Select(i => "@RE," + i).ToArray());
                    transceiver.Transmit(ref stop, errors);
                    Assert.Equal(new[] { "41", "41", "41", "0" }, errors.Select(c => c.Reply.Data.String));

                    // CheckAndNotify returns false for the failed result and raises exactly one
                    // message, which starts with the text FormatMessage gives for RetryOver.
                    Assert.False(TransmitResult.CheckAndNotify(result));
                    Assert.StartsWith(TransmitResult.FormatMessage(TransmitResult.RetryOver), ui.Messages.Single());

                    // Behind the progress dialog, from a window.
                    var owner = new Form();
                    // The owner is shown before the overloads that take a window are called; both
                    // Transmit and ForceTransmit return OK with it.
                    owner.Show();
                    var value = new StandardCommand("@RC");
                    Assert.True(transceiver.Transmit(owner, value) == TransmitResult.OK);
                    Assert.True(transceiver.ForceTransmit(owner, new StandardCommand("@VERSION")) == TransmitResult.OK);
                    // int.Parse throws, and so fails the test, if the reply to @RC is not a whole
                    // number.
                    int.Parse(value.Reply.Data.String);

                    // A char range after a double-byte character is sent as that range alone.
                    string replies = "";
                    // The write below goes straight to the port, bypassing the Transceiver, so
                    // replies are collected from the IOStream's DataReceived event instead.
                    io.DataReceived += (s, e) => replies += e.Parameter;
                    // Offset 1 and count 7 send @RTYPE and the carriage return, skipping index 0;
                    // the reply OK,1 shows the command arrived whole.
                    port.Write("あ@RTYPE\r".ToCharArray(), 1, 7);
                    WaitFor(() => replies.Contains("OK,1\r"));

                    // Closed from a thread without a message loop.
                    var closing = new System.Threading.Thread(port.Close);
                    // Start then Join runs Close on a new thread and waits for it; IsOpen is then
                    // polled rather than read once.
                    closing.Start();
                    closing.Join();
                    WaitFor(() => !port.IsOpen);
                });

            // A device that refuses the first send and takes the resend: the resend is judged by its own reply.
            using (var device = new SensorLink(null))
                Run(ui =>
                {
                    // For each of the two replies this thread reads one whole command up to the
                    // carriage return and then answers, so the first send gets ER,41 and the
                    // resend gets OK,1.
                    new System.Threading.Thread(() =>
                    {
                        // Reading and writing through one stream would send back what it read, as the stand-in notes.
                        using (var read = new FileStream(device.SensorEnd, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
                        using (var write = new FileStream(device.SensorEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
                            foreach (var reply in new[] { "ER,41\r", "OK,1\r" })
                            {
                                // The command's bytes are dropped; only its end decides when to
                                // answer.
                                while (read.ReadByte() != '\r') { }
                                // reply.Length serves as the byte count because these replies are
                                // ASCII, one byte per character; Flush pushes the reply out at
                                // once.
                                write.Write(System.Text.Encoding.ASCII.GetBytes(reply), 0, reply.Length);
                                write.Flush();
                            }
                    }) { IsBackground = true }.Start();
                    var port = OpenSensorPort();
                    bool stop = false;
                    var again = new StandardCommand("@RTYPE");
                    // One resend is allowed, so OK here means the second reply, not the first
                    // refusal, decided the outcome.
                    Assert.True(new Transceiver(new IOStream(port), 1).Transmit(ref stop, again) == TransmitResult.OK);
                    Assert.Equal("1", again.Reply.Data.String);
                    port.Close();
                });
        }

        [Fact]
        public void LogShowsTrafficWithinItsLimits()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var port = OpenSensorPort();
                    var io = new IOStream(port);
                    // LogForm is built on the same IOStream the Transceiver uses, so the exchange
                    // below shows up in it.
                    var window = new LogForm(io);
                    window.Show();
                    Pump();
                    bool stop = false;
                    new Transceiver(io).Transmit(ref stop, new StandardCommand("@RTYPE"));
                    var log = window.Controls.OfType<Log>().Single();
                    // Both the sent command and its reply must appear; WaitFor allows for the log
                    // being filled after Transmit returns.
                    WaitFor(() => AllText(log).Contains("@RTYPE") && AllText(log).Contains("OK,1"));
                    window.Close();
                    port.Close();

                    // The quoted format gives each line the fixed prefix T, so the expected text
                    // does not depend on the time.
                    var own = new Log { LimitLines = 3, CustomFormat = "'T'" };
                    var logged = new System.Collections.Generic.List<string>();
                    own.Logging += (s, e) => logged.Add(e.Parameter);
                    own.CreateControl();
                    own.WriteTransmittedData(this, new TransceivingEventArgs("a\rb\rc\r"));
                    // Only non-empty lines count: b and c remain, so a was dropped under
                    // LimitLines 3, while the Logging event still received a with a carriage
                    // return and line feed.
                    var lines = AllText(own).Split('\n').Where(l => l != "").ToArray();
                    Assert.Equal(new[] { "T b", "T c" }, lines);
                    Assert.Contains("a\r\n", logged);
                });
        }


        [Fact]
        public void PortConnectCheckBoxOpensAndClosesThePort()
        {
            using (new SensorLink())
                Run(ui =>
                {
                    var port = new SafetySerialPort(SensorLink.Port, 115200, Parity.Odd);
                    var box = new PortConnectCheckBox();
                    var form = new Form();
                    form.Controls.Add(box);
                    form.Show();
                    int opened = 0, closed = 0;
                    // Checking the box raises Opened and unchecking it raises Closed; the handlers
                    // open and close the port and count each call.
                    box.Opened += (s, e) => { port.Open(); opened++; };
                    box.Closed += (s, e) => { port.Close(); closed++; };
                    box.Checked = true;
                    Assert.True(port.IsOpen);
                    Assert.Equal("切断", box.Text);
                    box.Checked = false;
                    // IsOpen is polled after the uncheck rather than read once.
                    WaitFor(() => !port.IsOpen);
                    Assert.Equal("接続", box.Text);
                    // One check and one uncheck fired each event exactly once.
                    Assert.Equal(new[] { 1, 1 }, new[] { opened, closed });

                    // A failing open is reported and leaves the box unchecked.
                    box.Opened += (s, e) => throw new IOException("no port");
                    // Opened now has the earlier handler plus one that throws; the exception text
                    // comes back as the single message and the box ends up unchecked.
                    box.Checked = true;
                    Assert.False(box.Checked);
                    Assert.StartsWith("no port", ui.Messages.Single());
                    Pump();
                });
        }

        [Fact]
        public void ThreadsProgressStatesAndWatchdog()
        {
            Run(ui =>
            {
                // The worker polls stop every 5 ms and returns its context, 7; IsEnd is already
                // true when Interrupt returns, and ThreadState then holds that return value.
                var thread = new Velrimex.Threading.SafetyThread<int>((ref bool stop, object context) =>
                {
                    while (!stop) System.Threading.Thread.Sleep(5);
                    return (int)context;
                }, 7);
                thread.Start();
                Assert.False(thread.IsEnd);
                thread.Interrupt();
                Assert.True(thread.IsEnd);
                Assert.Equal(7, thread.ThreadState);

                var owner = new Form();
                owner.Show();
                bool? cancel_in_view = null;
                // The timer ticks on the message loop; each tick checks whether a visible progress
                // dialog's cancel button lies inside its client area, and the assertion below
                // needs at least one such tick.
                var look = new Timer { Interval = 50 };
                look.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<Velrimex.Threading.ProgressForm>().FirstOrDefault(f => f.Visible);
                    if (dialog != null) cancel_in_view = dialog.ClientRectangle.Contains(Field<Button>(dialog, "cancel").Bounds);
                };
                look.Start();
                // The static Start runs the worker behind a progress dialog owned by owner with
                // the text working and returns the worker's result; the 300 ms sleep spans several
                // 50 ms ticks.
                Assert.Equal("done", Velrimex.Threading.SafetyThread<string>.Start((ref bool stop, object context) =>
                {
                    System.Threading.Thread.Sleep(300);
                    return "done";
                }, null, owner, "working"));
                look.Stop();
                // Assert.True fails on null, so this also proves a visible dialog was seen.
                Assert.True(cancel_in_view);

                var first = new CountingState(2);
                var second = new CountingState(1);
                var sequence = new StateSequence<int>(new Velrimex.Skeleton.IState<int>[] { first, second });
                int updates = 0;
                // Trace: updates 0 and 1 reach first, which then ends; value 2 reaches neither
                // state; 3 reaches second, which ends and so ends the sequence after four calls.
                while (!sequence.IsEnd) { sequence.Update(updates); updates++; }
                Assert.Equal(new[] { 0, 1 }, first.Seen);
                Assert.Equal(new[] { 3 }, second.Seen);

                // IsOver turns true once 100 ms have passed since creation, and Reset clears it
                // again.
                var watchdog = new WatchdogTimer(100);
                Assert.False(watchdog.IsOver);
                System.Threading.Thread.Sleep(150);
                Assert.True(watchdog.IsOver);
                watchdog.Reset();
                Assert.False(watchdog.IsOver);
            });
        }

        /// <summary>A state that ends after a number of updates.</summary>
        class CountingState : Velrimex.Skeleton.IState<int>
        {
            readonly int count;
            public readonly System.Collections.Generic.List<int> Seen = new System.Collections.Generic.List<int>();
            public CountingState(int count) { this.count = count; }
            /// <summary>
            /// The state ends once Update has been called count times; Seen keeps every value
            /// passed in, in order.
            /// </summary>
            public bool IsEnd => Seen.Count == count;
            public void Update(int updated) => Seen.Add(updated);
            public void Dispose() { }
        }

        [Fact]
        public void VersionWindowWithAndWithoutAnIcon()
        {
            Run(ui =>
            {
                string shown = null;
                // The handler records the shown form's text and then closes it, which lets each
                // ShowDialog call below return.
                ui.Answer = form =>
                {
                    shown = AllText(form);
                    form.Close();
                };
                var owner = new Form();
                owner.Show();
                VersionForm.ShowDialog(owner, System.Drawing.SystemIcons.Information, "a message");
                Assert.Contains("a message", shown);
                // The overload with a trailing null still shows its message.
                VersionForm.ShowDialog(owner, System.Drawing.SystemIcons.Information, "no links", null);
                Assert.Contains("no links", shown);
                // Without an icon the program's own is asked for; none is found here, so the stock one is shown.
                VersionForm.ShowDialog(owner, "no icon");
                Assert.Contains("no icon", shown);
            });
        }

        [Fact]
        public void MessageBoxesAndPlugins()
        {
            Run(ui =>
            {
                ui.Confirm = DialogResult.Cancel;
                // Show returns the Cancel answer set just above.
                Assert.Equal(DialogResult.Cancel, Velrimex.Message.ConfirmingMessageBox.Show("go?", MessageBoxButtons.OKCancel));
                Velrimex.Message.ErrorMessageBox.Show("bad");
                Velrimex.Message.WarningMessageBox.Show("careful");
                // The error and warning boxes record their texts after the confirmation's, in call
                // order.
                Assert.Equal(new[] { "go?", "bad", "careful" }, ui.Messages);

                string dir = Temp("plugins");
                Directory.CreateDirectory(dir);
                // The plug-in is compiled against the assembly that defines IPlugin and written as
                // one.dll into its own directory.
                var options = new System.CodeDom.Compiler.CompilerParameters(new[] { typeof(Velrimex.Plugin.IPlugin).Assembly.Location }, Path.Combine(dir, "one.dll"));
                string source = @"
                    public class One : Velrimex.Plugin.IPlugin {
                        public One(string location, string name, string version, string description) { Location = location; Name = name; Version = version; Description = description; }
                        public string Location { get; } public string Name { get; } public string Version { get; } public string Description { get; }
                    }";
                // The assembly attribute supplies the description that new_Plugins reads back for
                // this plug-in.
                var built = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options, @"[assembly: System.Reflection.AssemblyDescription(""a plug-in"")]" + source);
                Assert.False(built.Errors.HasErrors);
                var plugin = Velrimex.Plugin.Helper.new_Plugins(dir).Single();
                Assert.Equal(new[] { "One", "a plug-in" }, new[] { plugin.Name, plugin.Description });
                // A plug-in whose assembly has no description.
                string bare = Temp("bare");
                Directory.CreateDirectory(bare);
                // The same options are reused with a new output path, and the class is compiled
                // without the attribute, giving an empty description.
                options.OutputAssembly = Path.Combine(bare, "two.dll");
                Assert.False(new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(options, source).Errors.HasErrors);
                Assert.Equal("", Velrimex.Plugin.Helper.new_Plugins(bare).Single().Description);
                // The none directory is never created here, and new_Plugins throws
                // ApplicationException for it.
                Assert.Throws<ApplicationException>(() => Velrimex.Plugin.Helper.new_Plugins(Temp("none")));
            });
        }
    }
}
