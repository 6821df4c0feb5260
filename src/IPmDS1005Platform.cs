namespace torneTec.PlatformManagement.Automation
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Automation interface of the DS1005 platform, handed to scripts by the host.
    /// </summary>
    [ComVisible(true)]
    public interface IPmDS1005Platform
    {
        /// <summary>
        /// Gets the IP address of the network client.
        /// </summary>
        string NetClient { get; }

        /// <summary>
        /// Gets the connection type of the DS1005.
        /// </summary>
        InterfaceConnectionType ConnectionType { get; }

        /// <summary>
        /// Gets the memory information.
        /// </summary>
        IPmDS1005MemoryInfo MemoryInfo { get; }

        /// <summary>
        /// Gets the general settings.
        /// </summary>
        IPmDS1005GeneralSettings GeneralSettings { get; }

        /// <summary>
        /// Gets the board details.
        /// </summary>
        IPmDS1005BoardDetails BoardDetails { get; }

        /// <summary>
        /// Gets the board assignment.
        /// </summary>
        IPmDS1005Assignment Assignment { get; }

        /// <summary>
        /// Gets the name of the platform.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the display name of the platform.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the unique name of the platform.
        /// </summary>
        string UniqueName { get; }

        /// <summary>
        /// Gets a value indicating whether the platform is assignable.
        /// </summary>
        bool IsAssignable { get; }

        /// <summary>
        /// Gets the connection state.
        /// </summary>
        ConnectionState ConnectionState { get; }

        /// <summary>
        /// Gets the capabilities of the platform.
        /// </summary>
        Capabilities Capabilities { get; }

        /// <summary>
        /// Gets the platform type.
        /// </summary>
        PlatformType Type { get; }

        /// <summary>
        /// Gets the calibration state.
        /// </summary>
        PlatformCalibrationState CalibrationState { get; }

        /// <summary>
        /// Gets the proposed calibration state.
        /// </summary>
        PlatformProposedCalibrationState ProposedCalibrationState { get; }

        /// <summary>
        /// Gets the inventory information.
        /// </summary>
        IPmInventoryInformation InventoryInformation { get; }

        /// <summary>
        /// Gets the IO boards plugged to the platform.
        /// </summary>
        IPmIOPlatforms IOPlatforms { get; }

        /// <summary>
        /// Gets the measurement state.
        /// </summary>
        MeasurementState MeasurementState { get; }

        /// <summary>
        /// Gets the real-time application.
        /// </summary>
        IPmRealTimeApplication RealTimeApplication { get; }

        /// <summary>
        /// Gets the variable descriptions.
        /// </summary>
        object VariableDescriptions { get; }

        /// <summary>
        /// Gets the active variable description.
        /// </summary>
        object ActiveVariableDescription { get; }

        /// <summary>
        /// Tells whether online calibration can be started.
        /// </summary>
        /// <returns>True if it can be started.</returns>
        bool CanStartOnlineCalibration();

        /// <summary>
        /// Tells whether online calibration can be stopped.
        /// </summary>
        /// <returns>True if it can be stopped.</returns>
        bool CanStopOnlineCalibration();

        /// <summary>
        /// Starts online calibration.
        /// </summary>
        void StartOnlineCalibration();

        /// <summary>
        /// Stops online calibration.
        /// </summary>
        void StopOnlineCalibration();

        /// <summary>
        /// Loads a real-time application.
        /// </summary>
        /// <param name="ApplicationFullPath">Full path of the application.</param>
        void LoadRealtimeApplication(string ApplicationFullPath);

        /// <summary>
        /// Stops the real-time processor.
        /// </summary>
        void StopRTP();

        /// <summary>
        /// Tells whether a measurement can be started.
        /// </summary>
        /// <returns>True if it can be started.</returns>
        bool CanStartMeasurement();

        /// <summary>
        /// Tells whether a measurement can be stopped.
        /// </summary>
        /// <returns>True if it can be stopped.</returns>
        bool CanStopMeasurement();

        /// <summary>
        /// Starts a measurement.
        /// </summary>
        void StartMeasurement();

        /// <summary>
        /// Stops a measurement.
        /// </summary>
        void StopMeasurement();

        /// <summary>
        /// Connects to the platform.
        /// </summary>
        void Connect();

        /// <summary>
        /// Disconnects from the platform.
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Clears the complete flash.
        /// </summary>
        void ClearCompleteFlash();

        /// <summary>
        /// Loads a real-time application to the flash.
        /// </summary>
        /// <param name="ApplicationFullPath">Full path of the application.</param>
        void LoadRealTimeApplicationToFlash(string ApplicationFullPath);

        /// <summary>
        /// Clears the application memory of the flash.
        /// </summary>
        void ClearFlashApplicationMemory();

        /// <summary>
        /// Clears the flight recorder memory.
        /// </summary>
        void ClearFlightRecorderMemory();

        /// <summary>
        /// Clears the nonvolatile data.
        /// </summary>
        void ClearNonvolatileData();

        /// <summary>
        /// Uploads the flight recorder data.
        /// </summary>
        void UploadFlightRecorderData();
    }
}
