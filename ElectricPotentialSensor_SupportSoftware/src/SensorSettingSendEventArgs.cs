using System;

namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// Carries one send request of the sensor setting.
    /// </summary>
    public class SensorSettingSendEventArgs : EventArgs
    {
        /// <summary>sensor setting to send</summary>
        public SensorData data;
        /// <summary>which parameter is sent: 0:distance, 1:work size, 2:measurement mode, 3:output cycle</summary>
        public bool[] parameter_send;
        public SensorSettingSendEventArgs(SensorData data, bool[] parameter_send)
        {
            this.data = data;
            this.parameter_send = parameter_send;
        }
    }
}
