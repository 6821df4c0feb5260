namespace torneTec.PlatformManagement.Automation
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Automation interface of the DS1005 board details.
    /// </summary>
    [ComVisible(true)]
    public interface IPmDS1005BoardDetails
    {
        /// <summary>
        /// Gets the processor temperature.
        /// </summary>
        double ProcessorTemperature { get; }

        /// <summary>
        /// Gets the port address.
        /// </summary>
        int PortAddress { get; }

        /// <summary>
        /// Gets the processor type.
        /// </summary>
        string ProcessorType { get; }

        /// <summary>
        /// Gets the processor state.
        /// </summary>
        ProcessorState ProcessorState { get; }

        /// <summary>
        /// Gets the processor frequency.
        /// </summary>
        double ProcessorFrequency { get; }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        int SerialNumber { get; }

        /// <summary>
        /// Gets the board version.
        /// </summary>
        string BoardVersion { get; }

        /// <summary>
        /// Gets the bus frequency.
        /// </summary>
        double BusFrequency { get; }
    }
}
