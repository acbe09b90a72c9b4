using System;

namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// Class which is used to request reading the parameters from the sensor
    /// </summary>
    public class ParameterReadEventArgs : EventArgs
    {

    }
}
