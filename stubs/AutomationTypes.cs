// Stand-in for the host application's platform framework: the enums and automation interfaces
// that the host hands to scripts.
using System;

namespace torneTec.PlatformManagement.Automation
{
    /// <summary>
    /// Connection state of a platform.
    /// </summary>
    public enum ConnectionState
    {
        csDisconnected,
        Connected,
    }

    /// <summary>
    /// How a platform is assigned to its hardware.
    /// </summary>
    public enum AssignmentMode
    {
        Software,
        SoftwareManual,
        UserPreferences,
        ConnectionType,
        Port,
        SerialNumber,
    }

    /// <summary>
    /// Connection type of a board, numbered as the board's device property codes it.
    /// </summary>
    public enum InterfaceConnectionType
    {
        Standard = 0,
        Idle = 1,
    }

    public enum PlatformType
    {
        PhysicalPlatform,
    }

    public enum ProcessorState
    {
        Running,
        Stopped,
    }

    /// <summary>
    /// What starting online calibration does with the values on the board and on the host.
    /// </summary>
    public enum OnlineCalibrationBehavior
    {
        DownloadHostValues,
        UploadBoardValues,
    }

    [Flags]
    public enum Capabilities
    {
        None = 0,
        OnlineCalibration = 1,
        Measurement = 2,
        Flash = 4,
    }

    public enum PlatformCalibrationState
    {
        Offline,
        Online,
    }

    public enum PlatformProposedCalibrationState
    {
        Offline,
        Online,
    }

    public enum MeasurementState
    {
        NotMeasuring,
        Measuring,
    }

    /// <summary>
    /// The IO boards plugged to a platform.
    /// </summary>
    public interface IPmIOPlatforms
    {
    }

    public interface IPmInventoryInformation
    {
        string VersionInformation { get; }
    }

    public interface IPmRealTimeApplication
    {
        string Name { get; }

        string FullPath { get; }
    }
}
