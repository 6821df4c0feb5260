// Stand-in for the host application's platform framework: the device, platform and event
// interfaces, the assignment types and the DS230x detection that the platform objects use.
using System;
using System.Collections;
using System.Collections.Generic;
using torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib;
using torneTec.InterfaceDefinitions.PlatformManagement.Assignment;
using torneTec.InterfaceDefinitions.PlatformManagement.PlatformInterfaces;
using torneTec.PlatformManagement.Automation;
using Stubs;
using torneTec.PlatformObjects;

namespace torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib
{
    /// <summary>
    /// A device that can create sub devices, such as IO boards.
    /// </summary>
    public interface ISubDeviceFactorySupport
    {
        void GetSubDeviceFactory(out object factory);
    }

    /// <summary>
    /// A device that describes its versions.
    /// </summary>
    public interface IDeviceVersionStream
    {
        void GetVersionStream(out object stream);
    }

    /// <summary>
    /// The named properties of a device.
    /// </summary>
    public interface IDeviceProperties
    {
        bool GetProperty(string name, out object value);

        void SetProperty(string name, object value);
    }
}

namespace torneTec.InterfaceDefinitions.PlatformManagement
{
    public enum WizardPurpose
    {
        WizardNew,
        WizardArtificial,
    }

    /// <summary>
    /// Describes the real-time application of an event.
    /// </summary>
    public class RTPEventArgs : EventArgs
    {
        public RTPEventArgs(string name, string path, object date, bool inFlash)
        {
            Name = name;
            Path = path;
            Date = date;
            InFlash = inFlash;
        }

        public string Name { get; private set; }

        public string Path { get; private set; }

        public object Date { get; private set; }

        public bool InFlash { get; private set; }
    }

    public interface IRTPEvents
    {
        event EventHandler<RTPEventArgs> RealTimeApplicationLoaded;
        event EventHandler<RTPEventArgs> RealTimeApplicationStarted;
        event EventHandler<RTPEventArgs> RealTimeApplicationStopped;
        event EventHandler<RTPEventArgs> RealTimeApplicationUnloaded;
    }

    public interface IConnectionEvents
    {
        event EventHandler<EventArgs> PlatformConnected;
        event EventHandler<EventArgs> PlatformDisconnected;
        event EventHandler<EventArgs> PlatformPlugged;
        event EventHandler<EventArgs> PlatformUnplugged;
    }

    public interface ICalibrationEvents
    {
        event EventHandler<EventArgs> PlatformOnlineCalibrationStarted;
        event EventHandler<EventArgs> PlatformOnlineCalibrationStarting;
        event EventHandler<EventArgs> PlatformOnlineCalibrationStartingFailed;
        event EventHandler<EventArgs> PlatformOnlineCalibrationStopped;
    }

    public interface IMeasurementEvents
    {
        event EventHandler<EventArgs> PlatformMeasurementDataLost;
        event EventHandler<EventArgs> PlatformMeasurementStarted;
        event EventHandler<EventArgs> PlatformMeasurementStarting;
        event EventHandler<EventArgs> PlatformMeasurementStartingFailed;
        event EventHandler<EventArgs> PlatformMeasurementStopped;
    }

    /// <summary>
    /// Called by the framework when the real-time application changes.
    /// </summary>
    public interface IRTPDeviceEvents
    {
        int OnRealTimeApplicationLoaded(string realTimeApplicationName, string realTimeApplicationPath, object realTimeApplicationDate, bool realTimeApplicationInFlash);
        int OnRealTimeApplicationStarted(string realTimeApplicationName, string realTimeApplicationPath, object realTimeApplicationDate, bool realTimeApplicationInFlash);
        int OnRealTimeApplicationStopped(string realTimeApplicationName, string realTimeApplicationPath, object realTimeApplicationDate, bool realTimeApplicationInFlash);
        int OnRealTimeApplicationUnloaded(string realTimeApplicationName, string realTimeApplicationPath, object realTimeApplicationDate, bool realTimeApplicationInFlash);
    }

    public interface IConnectionDeviceEvents
    {
        int OnPlatformConnected();
        int OnPlatformDisconnected();
        int OnPlatformPlugged();
        int OnPlatformUnplugged();
    }

    public interface ICalibrationDeviceEvents
    {
        int OnPlatformOnlineCalibrationStarted();
        int OnPlatformOnlineCalibrationStopped();
        int OnPlatformOnlineCalibrationStarting();
        int OnPlatformOnlineCalibrationStartingFailed();
    }

    public interface IMeasurementDeviceEvents
    {
        int OnPlatformMeasurementDataLost();
        int OnPlatformMeasurementStarted();
        int OnPlatformMeasurementStopped();
        int OnPlatformMeasurementStarting();
        int OnPlatformMeasurementStartingFailed();
    }
}

namespace torneTec.InterfaceDefinitions.PlatformManagement.Assignment
{
    public interface IAssignmentInfo
    {
        AssignmentMode Mode { get; }

        IPlatformRegisterInfo RegisterInfo { get; }
    }

    /// <summary>
    /// An assignment mode with the register info that it assigns from.
    /// </summary>
    public class AssignmentInfo : IAssignmentInfo
    {
        public AssignmentInfo(AssignmentMode mode, IPlatformRegisterInfo registerInfo)
        {
            Mode = mode;
            RegisterInfo = registerInfo;
        }

        public AssignmentInfo(IAssignmentInfo info)
            : this(info.Mode, info.RegisterInfo)
        {
        }

        public AssignmentMode Mode { get; set; }

        public IPlatformRegisterInfo RegisterInfo { get; private set; }
    }

    /// <summary>
    /// Where a board is found: its serial number, name, port, IP address and connection type.
    /// </summary>
    public interface IPlatformRegisterInfo
    {
        string SerialNumber { get; }

        string BoardName { get; }

        int PortAddress { get; }

        string IPAddress { get; }

        InterfaceConnectionType ConnectionType { get; }

        IDictionary<string, object> Configuration { get; }
    }

    public class PlatformRegisterInfo : IPlatformRegisterInfo
    {
        public string SerialNumber { get; set; }

        public string BoardName { get; set; }

        public int PortAddress { get; set; }

        public string IPAddress { get; set; }

        public InterfaceConnectionType ConnectionType { get; set; }

        public IDictionary<string, object> Configuration { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// Copies the register info of an assignment; null when it has none.
        /// </summary>
        public static IPlatformRegisterInfo Create(IAssignmentInfo info)
        {
            IPlatformRegisterInfo source = info.RegisterInfo;
            if (source == null)
            {
                return null;
            }

            return new PlatformRegisterInfo
            {
                SerialNumber = source.SerialNumber,
                BoardName = source.BoardName,
                PortAddress = source.PortAddress,
                IPAddress = source.IPAddress,
                ConnectionType = source.ConnectionType,
                Configuration = new Dictionary<string, object>(source.Configuration),
            };
        }
    }

    public interface IPlatformRegister
    {
        void Register(IPlatformRegisterInfo registerInfo);
    }
}

namespace torneTec.InterfaceDefinitions.PlatformManagement.PlatformInterfaces
{
    public interface IPlatformCalibration
    {
    }

    public interface IPlatformMeasurement
    {
    }

    [Flags]
    public enum FlashOption
    {
        None = 0,
        RealTimeApplication = 1,
        FlightRecorderData = 2,
        NonvolatileVariables = 4,
        All = RealTimeApplication | FlightRecorderData | NonvolatileVariables,
    }

    public interface IFlashSupportingPlatform
    {
        bool ClearFlash(FlashOption options);

        FlashOption Options { get; }

        string RTApplication { get; }
    }

    public interface IIOBoard
    {
        string Name { get; }
    }

    public interface IIOPlatforms : IEnumerable
    {
    }

    public interface IIOBoardSupportingPlatform
    {
        IEnumerable<IIOBoard> IOBoards { get; }
    }
}

namespace torneTec.PlatformManagement.Foundation
{
    public enum PlatformProperty
    {
        IsPartOfMulticoreSystem,
        ProcessorName,
        ConnectedBoardName,
        AssignmentMode,
        ConnectionType,
        IPAddress,
        Port,
        BoardName,
        SerialNumber,
    }

    public enum PlatformInformation
    {
        IsPartOfMulticoreSystem,
    }
}

namespace torneTec.PlatformManagement.PlatformObjects
{
    /// <summary>
    /// Finds the DS230x boards plugged into a platform's board and adds them to its IO boards.
    /// </summary>
    public class DS230xDetection
    {
        public DS230xDetection(object owner, object featureManager, object context)
        {
        }

        public void DetectDs230xBoards(DeviceExtensionBase platform)
        {
            object plugged;
            object factory = null;
            var support = platform.Device as ISubDeviceFactorySupport;
            if (support == null || !platform.GetDevicePropertyValue("PluggedIOBoards", out plugged))
            {
                return;
            }

            support.GetSubDeviceFactory(out factory);
            var boards = (IOBoardCollection)factory;
            foreach (string name in Convert.ToString(plugged).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                if (name.StartsWith("DS230", StringComparison.OrdinalIgnoreCase) && !boards.Contains(name))
                {
                    boards.Add(new IOBoard(name));
                }
            }
        }
    }
}
