namespace Rallelor.TollExpert.Library.Classes.BDaq48
{
    /// <summary>
    /// Enumerates the device module types.
    /// </summary>
    public enum ModuleType
    {
        /// <summary>
        /// Specifies any kind of device module.
        /// </summary>
        DaqAny = -1,
        /// <summary>
        /// Specifies this device as being a device group
        /// </summary>
        DaqGroup = 1,
        /// <summary>
        /// Specifies this device as being a device
        /// </summary>
        DaqDevice = 2,
        /// <summary>
        /// Specifies this device as being an analog input device
        /// </summary>
        DaqAi = 3,
        /// <summary>
        /// Specifies this device as being an analog output device
        /// </summary>
        DaqAo = 4,
        /// <summary>
        /// Specifies this device as being a digital input and output device
        /// </summary>
        DaqDio = 5,
        /// <summary>
        /// Specifies this device as being a counter/timer device
        /// </summary>
        DaqCounter = 6
    }
}
