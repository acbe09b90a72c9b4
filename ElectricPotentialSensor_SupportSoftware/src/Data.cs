/*
 * Holds the sensor and output settings and checks and converts them between text, enum values and
 * device index parameters. OutputData keeps one output's mode with a high and low threshold and a
 * hysteresis for each; SensorData keeps distance, work size, measurement mode and output cycle;
 * SaveData bundles one SensorData with two OutputData entries for each of two groups. Data
 * validates string arrays field by field against fixed ranges, and maps modes and cycles to and
 * from names and indexes, falling back to a default on unknown input.
 */
namespace ElectricPotentialSensor_SupportSoftware
{
    public class OutputData
    {
        public OutputMode mode;                    // 0:High, 1:Low, 2:Inside, 3:Outside, 4:OFF
        /// <summary>
        /// Index 0 is the high side and index 1 the low side in both arrays; the constructor and
        /// the graph control read them in that order.
        /// </summary>
        public double[] threshold  = { 0.1, -0.1 };    // 0:Hn:12, 1:Hn:13
        public double[] hysteresis = { 0.05, 0.05};    // 0:Hn:22, 1:Hn:23
        /// <summary>
        /// new OutputData() binds here rather than to the all-optional constructor, so the array
        /// initializers stay and mode keeps its enum default value.
        /// </summary>
        public OutputData() { }
        /// <summary>
        /// Overwrites the initialized array elements in place, so each instance still owns its own
        /// two arrays.
        /// </summary>
        public OutputData(
               OutputMode output_mode = OutputMode.High,
               double threshold_high  = 0.1,
               double threshold_low   = -0.1,
               double hysteresis_high = 0.05,
               double hysteresis_low  = 0.05 
                           )
        {
                    mode = output_mode;
            threshold  [0] = threshold_high;
            threshold  [1] = threshold_low;
            hysteresis [0] = hysteresis_high;
            hysteresis [1] = hysteresis_low;
        }
    }

    public class SensorData
    {
        public int distance = 50;            // 6 ~ 100[mm]
        public int work_size = 300;          // 20 ~ 400[mm]
        public MeasurementMode measurement_mode;     // 0:Normal, 1:High Voltage, 2:Ion balance
        public int output_cycle = 100;       // 10, 50, 100, 200, 500, 1000 [ms]
        public SensorData() { }
        public SensorData(
               int dis = 50,
               int size = 300,
               MeasurementMode mode = MeasurementMode.Normal,
               int cycle = 100)
        {
            distance = dis;
            work_size = size;
            measurement_mode = mode;
            output_cycle = cycle;
        }
    }

    public class SaveData
    {
        public SensorData sensor_data = new SensorData();
        /// <summary>
        /// Two entries per group: index 0 takes the cp1 constructor argument and index 1 the cp2
        /// argument.
        /// </summary>
        public OutputData [] pro_output_data  = { new OutputData(), new OutputData() };
        public OutputData [] easy_output_data = { new OutputData(), new OutputData() };
        public SaveData(){ }
        #region 
        public SaveData(
               SensorData sensor = null,
               OutputData pro_cp1_output = null,
               OutputData pro_cp2_output = null,
               OutputData easy_cp1_output = null,
               OutputData easy_cp2_output = null
            )
        {
            // Null arguments are replaced with fresh defaults, so every entry is set after
            // construction; non-null arguments are stored as the same objects, not copies.
            sensor_data = (sensor != null) ? sensor : new SensorData();
            pro_output_data[0] = (pro_cp1_output != null) ? pro_cp1_output : new OutputData();
            pro_output_data[1] = (pro_cp2_output != null) ? pro_cp2_output : new OutputData();
            easy_output_data[0] = (easy_cp1_output != null) ? easy_cp1_output : new OutputData();
            easy_output_data[1] = (easy_cp2_output != null) ? easy_cp2_output : new OutputData();
        }
        #endregion
    }

    public class Data
    {
        #region 定数群
        private const double THRESHOLD_MIN = -20;    // 閾値範囲の最小値
        private const double THRESHOLD_MAX =  20;    // 閾値範囲の最大値
         
        private const double HYSTERESIS_MIN = 0;     // ヒステリシス範囲の最小値
        private const double HYSTERESIS_MAX = 20;    // ヒステリシス範囲の最大値
         
        private const int DISTANCE_MIN  =   6;       // 距離範囲の最小値
        private const int DISTANCE_MAX  = 100;       // 距離範囲の最大値
         
        private const int WORK_SIZE_MIN =  20;       // ワークサイズ範囲の最小値
        private const int WORK_SIZE_MAX = 400;       // ワークサイズ範囲の最大値
        #endregion
        public Data() { }
        /// <summary>
        /// Expects at least five entries: [0] mode name, [1] high and [2] low threshold, [3] and
        /// [4] hysteresis; fewer entries throw IndexOutOfRangeException. For example
        /// {"Inside","2.5","-2.5","0.5","0.5"} passes, while a threshold of "25" or a hysteresis of
        /// "-1" fails.
        /// </summary>
        public bool OutputDataStrCheck(string [] output_data)
        {
            double [] temp_data = new double [5];
            for(int i = 0; i < 5; i++)
            {
                // Entry 0 is the mode name, checked as text below, so the numeric parse skips it
                // and temp_data[0] stays 0.
                if(i == 0) continue;
                // double.TryParse follows the current culture, so the text's decimal separator
                // must match it.
                if (!double.TryParse(output_data[i], out temp_data[i]))
                    return false;
            }

            if (output_data[0] != "High" && output_data[0] != "Low"
             && output_data[0] != "Inside" && output_data[0] != "Outside"
             && output_data[0] != "OFF")
                return false;

            // Bounds are inclusive: exactly -20 or 20 passes.
            if (temp_data[1] < THRESHOLD_MIN || THRESHOLD_MAX < temp_data[1])
                return false;
            if (temp_data[2] < THRESHOLD_MIN || THRESHOLD_MAX < temp_data[2])
                return false;

            if (temp_data[3] < HYSTERESIS_MIN || HYSTERESIS_MAX < temp_data[3])
                return false;
            if (temp_data[4] < HYSTERESIS_MIN || HYSTERESIS_MAX < temp_data[4])
                return false;

            return true;
        }
        /// <summary>
        /// Expects at least four entries: [0] distance in mm, [1] work size in mm, [2] measurement
        /// mode name, [3] output cycle in ms. For example {"50","300","Normal","100"} passes;
        /// distance "5" or cycle "20" fails.
        /// </summary>
        public bool SensorDataStrCheck(string[] sensor_data)
        {
            int [] temp_data = new int[4];

            for (int i = 0; i < 4; i++)
            {
                if (i == 2) continue;   // 測定モードを除く
                if (!int.TryParse(sensor_data[i], out temp_data[i]))
                    return false;
            }

            if (temp_data[0] < DISTANCE_MIN || DISTANCE_MAX < temp_data[0])
                return false;

            if (temp_data[1] < WORK_SIZE_MIN || WORK_SIZE_MAX < temp_data[1])
                return false;

            if (sensor_data[2] != "Normal" && sensor_data[2] != "HighVoltage"
             && sensor_data[2] != "IonBalance" )
                return false;

            // Only the six cycles that GetOutputCyclePrm maps to an index are accepted.
            if (temp_data[3] != 10 && temp_data[3] != 50
             && temp_data[3] != 100 && temp_data[3] != 200
             && temp_data[3] != 500 && temp_data[3] != 1000)
                return false;

            return true;
        }
        /// <summary>
        /// Unknown values fall back to 0, the same index as Normal.
        /// </summary>
        public int GetMeasurementModePrm(MeasurementMode mode)
        {
            if (mode == MeasurementMode.Normal) return 0;
            if (mode == MeasurementMode.HighVoltage) return 1;
            if (mode == MeasurementMode.IonBalance) return 2;
            return 0;
        }
        /// <summary>
        /// Accepts the same names as SensorDataStrCheck; any other text, including null, gives
        /// Normal.
        /// </summary>
        public MeasurementMode ConvertStringIntoMeasurementMode(string str)
        {
            if (str == "Normal") return MeasurementMode.Normal;
            if (str == "HighVoltage") return MeasurementMode.HighVoltage;
            if (str == "IonBalance") return MeasurementMode.IonBalance;
            return MeasurementMode.Normal;
        }

        /// <summary>
        /// Returns 0 to 4 in the order High, Low, Inside, Outside, OFF, and 0 for any other value.
        /// </summary>
        public int GetOutputModePrm(OutputMode mode)
        {
            if (mode == OutputMode.High) return 0;
            if (mode == OutputMode.Low) return 1;
            if (mode == OutputMode.Inside) return 2;
            if (mode == OutputMode.Outside) return 3;
            if (mode == OutputMode.OFF) return 4;
            return 0;
        }
        /// <summary>
        /// Unrecognized names give High rather than an error, so text should pass
        /// OutputDataStrCheck first to tell an invalid name from "High".
        /// </summary>
        public OutputMode ConvertStringIntoOutputMode(string str)
        {
            if (str == "High") return OutputMode.High;
            if (str == "Low") return OutputMode.Low;
            if (str == "Inside") return OutputMode.Inside;
            if (str == "Outside") return OutputMode.Outside;
            if (str == "OFF") return OutputMode.OFF;
            return OutputMode.High;
        }
        /// <summary>
        /// Inverse of ConvertOutputCycleParameter: 500 ms gives 4, which converts back to 500; any
        /// other cycle gives 2, the 100 ms index.
        /// </summary>
        public int GetOutputCyclePrm(int output_cycle)
        {
            if (output_cycle ==   10) return 0;
            if (output_cycle ==   50) return 1;
            if (output_cycle ==  100) return 2;
            if (output_cycle ==  200) return 3;
            if (output_cycle ==  500) return 4;
            if (output_cycle == 1000) return 5;
            return 2;
        }
        /// <summary>
        /// Indexes outside 0 to 5 give 100 ms, matching the fallback index of GetOutputCyclePrm.
        /// </summary>
        public int ConvertOutputCycleParameter(int cycle_prm)
        {
            if (cycle_prm == 0) return 10;
            if (cycle_prm == 1) return 50;
            if (cycle_prm == 2) return 100;
            if (cycle_prm == 3) return 200;
            if (cycle_prm == 4) return 500;
            if (cycle_prm == 5) return 1000;
            return 100;
        }
    }
}
