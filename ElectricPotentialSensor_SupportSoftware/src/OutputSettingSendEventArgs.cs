using System;
using Velrimex;

namespace ElectricPotentialSensor_SupportSoftware {
    /// <summary>
    /// Carries one send request for both output channels together with the detailed-judgment flag.
    /// </summary>
    public class OutputSettingSendEventArgs : EventArgs {
        public bool is_proset_mode { get; private set; }
        public OutputData[] data { get; private set; }
        public OutputSettingSendEventArgs(bool proset_mode, OutputData cp1_data, OutputData cp2_data) {
            this.is_proset_mode = proset_mode;
            // Array length is fixed at two; index 0 carries cp1_data and index 1 carries cp2_data,
            // so consumers index by channel.
            data = new OutputData[(int)CPList.CPNUM];
            data[(int)CPList.CP1] = cp1_data;
            data[(int)CPList.CP2] = cp2_data;
        }
    }
}
