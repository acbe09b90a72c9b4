using System;

namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// Class which is used to send calibration data to the application
    /// </summary>
    public class CalibrationSendEventArgs : EventArgs
    {

    }
}
