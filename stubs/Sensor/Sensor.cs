// Stand-in for the electrostatic potential sensor, which can't be had here. It opens its end of the
// serial link (a pty path, the first argument) and answers the support software's commands
// (`@…\r`, replies `OK[,value]\r` or `ER[,code]\r`) from its own state:
//   @RTYPE           sensor type: 1 switch output, 0 analog when started with the argument "analog"
//   @RP,n / @WP,n,v  parameters 10-23, 31, 34, 90, 91 (ranges as the program's Data class checks them);
//                    PRM13 (simple judgment 0 High/Low, 1 Inside, 2 Outside) sets the mode pair PRM14/15
//   @RC              measured value in volts: a slow 3 kV wave, less the offset taken by @ZERO
//   @RDO,n           0 mode LED (measurement mode not Normal), 1 alarm LED (an error is recorded),
//                    2 status LED (no error recorded), 3 output LED (a CP output is on),
//                    5 CP1 output, 6 CP2 output (the value against that CP's mode and thresholds)
//   @RDI,n           1 zero calibration input (on for a second after @ZERO)
//   @RE,n            last ten error codes, 0 the newest, 0 where none; @IERR clears them
//   @VERSION         version string; @ZERO takes the current value as zero
// Errors: 40 malformed or unknown command, 41 unknown parameter or value out of range,
// 43 a threshold write that leaves threshold-high - hysteresis-high below threshold-low + hysteresis-low.
// Started as `SensorStandIn.exe <pty> etr <definition.xml>` it stands for an ETR controller (Etr.cs).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace SensorStandIn
{
    public class Sensor
    {
        public const string Version = "EPS stand-in 1.00";

        static readonly Dictionary<int, int[]> Range = new Dictionary<int, int[]>
        {
            { 10, new[] { 0, 1 } }, { 11, new[] { 0, 4 } }, { 12, new[] { 0, 4 } }, { 13, new[] { 0, 2 } },
            { 14, new[] { 0, 4 } }, { 15, new[] { 0, 4 } },
            { 16, new[] { -20000, 20000 } }, { 17, new[] { -20000, 20000 } }, { 18, new[] { -20000, 20000 } }, { 19, new[] { -20000, 20000 } },
            { 20, new[] { 0, 20000 } }, { 21, new[] { 0, 20000 } }, { 22, new[] { 0, 20000 } }, { 23, new[] { 0, 20000 } },
            { 31, new[] { 0, 2 } }, { 34, new[] { 0, 5 } }, { 90, new[] { 20, 400 } }, { 91, new[] { 6, 100 } },
        };

        // Defaults of the program's data classes: simple judgment High/Low, ±0.1 kV, 0.05 kV hysteresis,
        // Normal mode, 100 ms cycle, 300 mm work size, 50 mm distance.
        readonly Dictionary<int, int> prm = new Dictionary<int, int>
        {
            { 10, 1 }, { 11, 0 }, { 12, 0 }, { 13, 0 }, { 14, 0 }, { 15, 1 },
            { 16, 100 }, { 17, 100 }, { 18, -100 }, { 19, -100 }, { 20, 50 }, { 21, 50 }, { 22, 50 }, { 23, 50 },
            { 31, 0 }, { 34, 2 }, { 90, 300 }, { 91, 50 },
        };
        readonly int type;
        readonly List<int> errors = new List<int>();
        readonly bool[] output = new bool[2];
        readonly Stopwatch clock = Stopwatch.StartNew();
        int zero;
        double zero_time = double.NegativeInfinity;

        public Sensor(bool analog)
        {
            type = analog ? 0 : 1;
        }

        int Value => (int)Math.Round(3000 * Math.Sin(2 * Math.PI * clock.Elapsed.TotalSeconds / 20)) - zero;

        /// <summary>Answers one command line (without its \r).</summary>
        public string Answer(string line)
        {
            string[] part = line.Split(',');
            int[] number = new int[part.Length];
            for (int i = 1; i < part.Length; i++)
            {
                if (!int.TryParse(part[i], out number[i])) return Error(40);
            }
            switch (part[0] + "/" + (part.Length - 1))
            {
                case "@RTYPE/0": return "OK," + type;
                case "@VERSION/0": return "OK," + Version;
                case "@RC/0": return "OK," + Value;
                case "@ZERO/0":
                    zero += Value;
                    zero_time = clock.Elapsed.TotalSeconds;
                    return "OK";
                case "@IERR/0":
                    errors.Clear();
                    return "OK";
                case "@RE/1":
                    if (number[1] < 0 || 9 < number[1]) return Error(41);
                    return "OK," + (number[1] < errors.Count ? errors[number[1]] : 0);
                case "@RP/1":
                    return prm.ContainsKey(number[1]) ? "OK," + prm[number[1]] : Error(41);
                case "@WP/2":
                    return Write(number[1], number[2]);
                case "@RDI/1":
                    if (number[1] != 1) return Error(41);
                    return clock.Elapsed.TotalSeconds - zero_time < 1 ? "OK,1" : "OK,0";
                case "@RDO/1":
                    Judge();
                    switch (number[1])
                    {
                        case 0: return prm[31] != 0 ? "OK,1" : "OK,0";
                        case 1: return errors.Count > 0 ? "OK,1" : "OK,0";
                        case 2: return errors.Count == 0 ? "OK,1" : "OK,0";
                        case 3: return output[0] || output[1] ? "OK,1" : "OK,0";
                        case 5: return output[0] ? "OK,1" : "OK,0";
                        case 6: return output[1] ? "OK,1" : "OK,0";
                    }
                    return Error(41);
            }
            return Error(40);
        }

        string Error(int code)
        {
            errors.Insert(0, code);
            if (errors.Count > 10) errors.RemoveAt(10);
            return "ER," + code;
        }

        string Write(int n, int value)
        {
            if (!Range.ContainsKey(n) || value < Range[n][0] || Range[n][1] < value) return Error(41);
            int old = prm[n];
            prm[n] = value;
            for (int cp = 0; cp < 2; cp++)
            {
                if (prm[16 + cp] - prm[20 + cp] < prm[18 + cp] + prm[22 + cp])
                {
                    prm[n] = old;
                    return Error(43);
                }
            }
            if (n == 13)
            {
                prm[14] = new[] { 0, 2, 3 }[value];
                prm[15] = new[] { 1, 4, 4 }[value];
            }
            return "OK";
        }

        /// <summary>Updates each CP output from the value, its mode (detailed PRM11/12, simple PRM14/15) and thresholds.</summary>
        void Judge()
        {
            int value = Value;
            for (int cp = 0; cp < 2; cp++)
            {
                int high = prm[16 + cp], low = prm[18 + cp];
                switch (prm[prm[10] == 0 ? 11 + cp : 14 + cp])
                {
                    case 0: output[cp] = value >= high || (output[cp] && value >= high - prm[20 + cp]); break;
                    case 1: output[cp] = value <= low || (output[cp] && value <= low + prm[22 + cp]); break;
                    case 2: output[cp] = low <= value && value <= high; break;
                    case 3: output[cp] = value < low || high < value; break;
                    default: output[cp] = false; break;
                }
            }
        }

        static void Main(string[] args)
        {
            // `etr <definition>` answers as an ETR controller instead (Etr.cs).
            System.Func<string, string> answer = args.Length > 2 && args[1] == "etr" ? new Etr(args[2]).Answer : (System.Func<string, string>)new Sensor(args.Contains("analog")).Answer;
            // Reading and writing go through streams of their own: one stream doing both sends back
            // what it has read.
            using (var port = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
            using (var reply_port = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
            {
                var line = new StringBuilder();
                int c;
                while ((c = port.ReadByte()) >= 0)
                {
                    if (c == '\n') continue;
                    if (c != '\r')
                    {
                        line.Append((char)c);
                        continue;
                    }
                    byte[] reply = Encoding.ASCII.GetBytes(answer(line.ToString()) + "\r");
                    line.Clear();
                    reply_port.Write(reply, 0, reply.Length);
                    reply_port.Flush();
                }
            }
        }
    }
}
