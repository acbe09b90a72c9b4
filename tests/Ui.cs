using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElectricPotentialSensor_SupportSoftware;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs a test on its own UI thread and answers the dialogs the program opens: message boxes
    /// are recorded and confirmed, other modal forms go to <see cref="Answer"/>.
    /// </summary>
    sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers a modal form other than a message box or the start-up dialog.</summary>
        public Action<Form> Answer = form => { };
        Form answering;
        /// <summary>Result given to message boxes asking for confirmation.</summary>
        public DialogResult Confirm = DialogResult.OK;
        /// <summary>Port chosen in the start-up dialog; null starts offline, "" tries an empty port once.</summary>
        public string Port;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 30 };

        Ui()
        {
            timer.Tick += (s, e) =>
            {
                // Only the topmost modal form is answered; the ones below it wait for it to close.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form == null || form == answering) return;
                if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = Confirm;
                    return;
                }
                // Mono does not tick a timer again while its handler runs, so an answer that opens
                // another dialog runs after this tick.
                answering = form;
                form.BeginInvoke((Action)(() =>
                {
                    if (form is StartUPSetting)
                    {
                        Field<RadioButton>(form, Port == null ? "radioButton_Offline" : "radioButton_Online").Checked = true;
                        var ports = Field<ComboBox>(form, "comboBox_PortName");
                        if (Port != null) ports.SelectedIndex = ports.Items.IndexOf(Port);
                        if (Port == "") Port = null; // an empty port is tried once, then offline
                        Field<Button>(form, "button_OK").PerformClick();
                    }
                    else Answer(form);
                    answering = null;
                }));
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Closing as the user does stops the program's monitoring and closes its port.
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray()) form.Close();
            Pump(500);
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
            // The program's events are static and meant for its one main window: forget this test's.
            foreach (var type in typeof(MainForm).Assembly.GetTypes())
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                    if (typeof(Delegate).IsAssignableFrom(field.FieldType)) field.SetValue(null, null);
        }

        /// <summary>Runs body on a new STA thread with dialogs answered, and rethrows what it throws.</summary>
        public static void Run(Action<Ui> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { using (var ui = new Ui()) body(ui); }
                catch (Exception e) { error = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2))) throw new TimeoutException();
            if (error != null) throw new Exception("UI thread failed", error);
        }

        /// <summary>Starts the program's main window as Program.Main does, answering the start-up dialog.</summary>
        public MainForm Start()
        {
            var main = new MainForm();
            main.Show();
            Pump();
            return main;
        }

        /// <summary>Lets the message loop run for a while.</summary>
        public static void Pump(int ms = 100)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < end);
        }

        /// <summary>Waits, pumping, until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int ms = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException();
                Pump(20);
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>A new file name in the temporary folder.</summary>
        public static string Temp(string name) => System.IO.Path.Combine(System.IO.Path.GetTempPath(), "eps_" + Guid.NewGuid().ToString("N") + name);

        /// <summary>The texts of a control and of all the controls inside it.</summary>
        public static string AllText(Control control) => control.Text + string.Concat(control.Controls.Cast<Control>().Select(AllText));

        /// <summary>Clicks a private button or menu item of a form or control.</summary>
        public static void Click(object owner, string name)
        {
            var item = Field<object>(owner, name);
            if (item is ToolStripItem menu) menu.PerformClick(); else ((Button)item).PerformClick();
        }
    }
}
