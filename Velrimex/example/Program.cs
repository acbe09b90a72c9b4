using System;
using System.IO;
using System.Windows.Forms;
using Velrimex.COM;

namespace VelrimexExample
{
    /// <summary>
    /// The library's use in short: a device definition in the parameter grid, a port connected with
    /// PortConnectCheckBox, a standard command sent through Transceiver, the traffic in the Log control.
    /// The port name is the first argument (the sensor stand-in's link by default).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var port = new SafetySerialPort(args.Length > 0 ? args[0] : "/dev/ttyUSB9", 115200, System.IO.Ports.Parity.Odd);
            var io = new IOStream(port);
            var form = new Form { Text = "Velrimex example", ClientSize = new System.Drawing.Size(520, 420) };
            var grid = new Velrimex.Configuration.DataGridView { Location = new System.Drawing.Point(10, 10), Size = new System.Drawing.Size(500, 150) };
            var connect = new PortConnectCheckBox { Location = new System.Drawing.Point(10, 170) };
            var command = new TextBox { Location = new System.Drawing.Point(120, 172), Width = 200, Text = "@RC" };
            var send = new Button { Location = new System.Drawing.Point(330, 170), Text = "Send" };
            var log = new Log { Location = new System.Drawing.Point(10, 205), Size = new System.Drawing.Size(500, 205) };
            form.Controls.AddRange(new Control[] { grid, connect, command, send, log });

            grid.Initialize(Velrimex.Configuration.Xml.DeviceInfo.ReadFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceInfo.xml")), true);
            connect.Opened += (s, e) => port.Open();
            connect.Closed += (s, e) => port.Close();
            io.DataTransmitted += log.WriteTransmittedData;
            io.DataReceived += log.WriteReceivedData;
            send.Click += (s, e) =>
            {
                var result = new Transceiver(io).Transmit(form, new StandardCommand(command.Text));
                TransmitResult.CheckAndNotify(result);
            };
            form.FormClosed += (s, e) => port.Close();
            Application.Run(form);
        }
    }
}
