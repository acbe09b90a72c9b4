// Stand-in for an ETR controller (the device family of the library's Velrimex.ETR), a mode of the
// sensor stand-in: `SensorStandIn.exe <pty> etr <definition.xml>`. Commands end with \r; replies are
// `[data\r]OK\r` or `ERR\r`, and MPS controller replies `id node [data] OK|ERR\r`:
//   command          a parameter's value (each parameter of the definition, from its default)
//   command value    stores the value
//   maint, flash_write                      OK
//   input_signal, exhaust_pressure_signal…  an A/D value that rises by 10 with each sample
//                                            (from 1000, and 2000 for the pressure signals)
//   charge N, exhaust N                     set the valves (read back as `charge`, `exhaust`)
//   GP node          MPS controller: `GP node measured ordered OK`, both pressures as +00.00
//   OP node value    MPS controller: orders the node's pressure, which it then measures
// Anything else answers ERR.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SensorStandIn
{
    public class Etr
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string> { { "charge", "0" }, { "exhaust", "0" } };
        readonly Dictionary<string, int> samples = new Dictionary<string, int>();
        readonly Dictionary<int, double> pressure = new Dictionary<int, double>();

        public Etr(string definition)
        {
            foreach (var parameter in XDocument.Load(definition).Root.Elements("DeviceParameter"))
            {
                string command = (string)parameter.Element("Command");
                if (string.IsNullOrEmpty(command)) continue;
                var text = parameter.Element("Text");
                values[command] = text != null ? (string)text.Attribute("Default") ?? "" : (string)parameter.Element("List").Attribute("Default");
            }
        }

        /// <summary>Answers one command line (without its \r).</summary>
        public string Answer(string line)
        {
            string[] part = line.Split(' ');
            int node;
            double order;
            if (part[0] == "GP" && part.Length == 2 && int.TryParse(part[1], out node))
            {
                string ordered = (pressure.ContainsKey(node) ? pressure[node] : 0).ToString("+00.00;-00.00", CultureInfo.InvariantCulture);
                return "GP " + node + " " + ordered + " " + ordered + " OK";
            }
            if (part[0] == "OP" && part.Length == 3 && int.TryParse(part[1], out node)
                && double.TryParse(part[2], NumberStyles.Float, CultureInfo.InvariantCulture, out order))
            {
                pressure[node] = order;
                return "OP " + node + " OK";
            }
            if (part.Length == 1 && (line == "maint" || line == "flash_write")) return "OK";
            if (part.Length == 1 && (line == "input_signal" || line.StartsWith("exhaust_pressure_signal")))
            {
                int count = samples.ContainsKey(line) ? samples[line] : 0;
                samples[line] = count + 1;
                return ((line == "input_signal" ? 1000 : 2000) + 10 * count) + "\rOK";
            }
            if (part.Length == 1 && values.ContainsKey(line)) return values[line] + "\rOK";
            if (part.Length == 2 && part[1] != "" && values.ContainsKey(part[0]))
            {
                values[part[0]] = part[1];
                return "OK";
            }
            return "ERR";
        }
    }
}
