// Stand-in for the host application's platform framework: the base classes of the RDV platforms
// (physical platform, board details, assignment controller) and the objects that they hand to
// scripts (inventory information, real-time application, register info of an assignment).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.InterfaceDefinitions.PlatformManagement.Assignment;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformManagement.Foundation;
using torneTec.PlatformObjects.RDV.Resources;

namespace torneTec.PlatformObjects.RDV
{
    public abstract class PhsPlatformBase : DeviceExtensionBase
    {
        internal BoardDetailsBase m_boardDetails;

        /// <summary>
        /// Plugs the board's device into the platform: the host's side of plugging a board.
        /// </summary>
        public void Plug(object device, IPlatformRegisterInfo connectionInfo)
        {
            Device = device;
            SetConnectionProperties(connectionInfo);
            (this as IConnectionDeviceEvents)?.OnPlatformPlugged();
        }

        public void Unplug()
        {
            SetConnectionProperties(null);
            (this as IConnectionDeviceEvents)?.OnPlatformUnplugged();
            Device = null;
        }

        public virtual bool HasPlatformInformation(PlatformInformation poInformation)
        {
            return false;
        }

        public virtual object GetPlatformInformation(PlatformInformation poInformation)
        {
            return null;
        }

        protected abstract Guid GetDeviceGuid();

        protected abstract int GetSubModuleNumber();

        protected abstract void SetConnectionProperties(IPlatformRegisterInfo registerInfo);

        protected void OnProcessorStateChanged()
        {
            m_boardDetails?.UpdateGridProperty("ProcessorStateInternal");
        }
    }

    /// <summary>
    /// Reads the board details from the board's device properties of the same name.
    /// </summary>
    public class BoardDetailsBase : INotifyPropertyChanged
    {
        private readonly DeviceExtensionBase m_device;

        public BoardDetailsBase(PhsPlatformBase device)
        {
            m_device = device;
            device.m_boardDetails = this;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual string BoardVersionInternal
        {
            get { return BoardVersion; }
        }

        public virtual string BusFrequencyInternal
        {
            get { return BusFrequency.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual string PortAddressInternal
        {
            get { return PortAddress.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual string ProcessorFrequencyInternal
        {
            get { return ProcessorFrequency.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual string ProcessorTypeInternal
        {
            get { return ProcessorType; }
        }

        public virtual string SerialNumberInternal
        {
            get { return SerialNumber.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual string ProcessorTemperatureInternal
        {
            get { return ProcessorTemperature.ToString(CultureInfo.InvariantCulture); }
        }

        public virtual ProcessorState ProcessorStateInternal
        {
            get { return ProcessorState; }
        }

        public double ProcessorTemperature
        {
            get { return Convert.ToDouble(Read("ProcessorTemperature"), CultureInfo.InvariantCulture); }
        }

        public int PortAddress
        {
            get { return Convert.ToInt32(Read("PortAddress"), CultureInfo.InvariantCulture); }
        }

        public string ProcessorType
        {
            get { return Convert.ToString(Read("ProcessorType"), CultureInfo.InvariantCulture); }
        }

        public ProcessorState ProcessorState
        {
            get { return Enum.Parse<ProcessorState>(Convert.ToString(Read("ProcessorStatus"), CultureInfo.InvariantCulture), true); }
        }

        public double ProcessorFrequency
        {
            get { return Convert.ToDouble(Read("ProcessorFrequency"), CultureInfo.InvariantCulture); }
        }

        public int SerialNumber
        {
            get { return Convert.ToInt32(Read("SerialNumber"), CultureInfo.InvariantCulture); }
        }

        public string BoardVersion
        {
            get { return Convert.ToString(Read("BoardVersion"), CultureInfo.InvariantCulture); }
        }

        public double BusFrequency
        {
            get { return Convert.ToDouble(Read("BusFrequency"), CultureInfo.InvariantCulture); }
        }

        public void UpdateGridProperty(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private object Read(string name)
        {
            object value;
            if (!m_device.GetDevicePropertyValue(name, out value))
            {
                throw new COMException(RDVResources.IDS_PROPERTY_NOT_AVAILABLE);
            }

            return value;
        }
    }

    /// <summary>
    /// The version information of a board, read once from its version stream.
    /// </summary>
    public class InventoryInformation : IPmInventoryInformation
    {
        public InventoryInformation(IDeviceVersionStream versionStream)
        {
            ArgumentNullException.ThrowIfNull(versionStream);
            object versions;
            versionStream.GetVersionStream(out versions);
            VersionInformation = Convert.ToString(versions, CultureInfo.InvariantCulture);
        }

        public string VersionInformation { get; private set; }
    }

    /// <summary>
    /// The real-time application loaded on the board, read from the board's device properties.
    /// </summary>
    public class RealTimeApplication : IPmRealTimeApplication, INotifyPropertyChanged
    {
        private readonly DeviceExtensionBase m_platform;

        public RealTimeApplication(DeviceExtensionBase platform)
        {
            m_platform = platform;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string FullPath
        {
            get { return Convert.ToString(m_platform.GetPropertyValueFromDeviceProperty("LoadedApplication"), CultureInfo.InvariantCulture); }
        }

        public string Name
        {
            get { return Path.GetFileNameWithoutExtension(FullPath); }
        }

        public string BuildDateTimeInternal
        {
            get { return Convert.ToString(m_platform.GetPropertyValueFromDeviceProperty("LoadedApplicationDate"), CultureInfo.InvariantCulture); }
        }

        public void UpdateGridProperty(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The register info of a platform's assignment, read from the platform properties that the
    /// assignment set.
    /// </summary>
    public class PlatformRegisterInfoFacade : IPlatformRegisterInfo
    {
        private readonly DeviceExtensionBase m_platform;

        public PlatformRegisterInfoFacade(AssignmentControllerBase controller)
        {
            m_platform = controller.m_platform;
        }

        public string SerialNumber
        {
            get { return m_platform.GetProperty<int>(PlatformProperty.SerialNumber).ToString(CultureInfo.InvariantCulture); }
        }

        public string BoardName
        {
            get { return m_platform.GetProperty<string>(PlatformProperty.BoardName); }
        }

        public int PortAddress
        {
            get { return m_platform.GetProperty<int>(PlatformProperty.Port); }
        }

        public string IPAddress
        {
            get { return m_platform.GetProperty<string>(PlatformProperty.IPAddress); }
        }

        public InterfaceConnectionType ConnectionType
        {
            get { return (InterfaceConnectionType)m_platform.GetProperty<int>(PlatformProperty.ConnectionType); }
        }

        public IDictionary<string, object> Configuration
        {
            get
            {
                object processorName;
                var configuration = new Dictionary<string, object>();
                if (m_platform.GetProperty(PlatformProperty.ProcessorName, out processorName))
                {
                    configuration.Add("ProcessorName", processorName);
                }

                return configuration;
            }
        }
    }

    /// <summary>
    /// Decides the assignment modes of a platform; the mode is kept in the platform properties.
    /// </summary>
    public class AssignmentControllerBase
    {
        protected internal DeviceExtensionBase m_platform;

        public AssignmentControllerBase(DeviceExtensionBase device)
        {
            m_platform = device;
        }

        /// <summary>
        /// Gets or sets the mode; a new mode is assigned from the platform's registered info.
        /// </summary>
        public AssignmentMode AssignmentMode
        {
            get { return m_platform.GetProperty<AssignmentMode>(PlatformProperty.AssignmentMode); }
            set { m_platform.AssignFromRegisterInfo(value, null); }
        }

        public virtual bool SupportsAssignmentMode(AssignmentMode mode)
        {
            return true;
        }

        public virtual bool AssignmentEditable()
        {
            return DeviceIsDisconnect();
        }

        public bool DeviceIsDisconnect()
        {
            return m_platform.ConnectionState == ConnectionState.csDisconnected;
        }
    }
}
