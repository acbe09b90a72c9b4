using System;

namespace ElectricPotentialSensor_SupportSoftware
{
    /// <summary>
    /// class to indicate that the port has been opened or closed
    /// </summary>
    /// <remarks>
    /// This class has the same data that would be in the Kgss library PortEventArgs
    /// class. It is in here for when the Kgss library class isn't used (far field usage by itself for example) 
    /// and the GUI portion is used. The Kgss library change is due to the need for transmit only ports
    /// where the RxPort parameter would need to be null, which can't be true in the port_open_closed
    /// event (it can't be null).
    /// </remarks>
    public class PortStateChangeEventArgs : EventArgs
    {
        /// <summary>
        /// holds true if the port has been opened
        /// </summary>
        public bool port_open { get; private set; }
        /// <summary>
        /// Class to hold port open/closed data
        /// </summary>
        /// <param name="open">true if open, false if closed </param>
        public PortStateChangeEventArgs(bool open)
        {
            // The value is set only here because the setter is private, so handlers always see the
            // state the port had when the event was raised. False means the port was closed; there
            // is no third state for unknown.
            port_open = open;
        }

    }
}
