// Stand-in for the host application's platform framework: the base of every platform object. It keeps
// the platform properties and the platform's states, reads and writes the attached board's device
// properties, and does the connection, calibration, measurement, real-time application and flash work
// on the board, calling the platform's event callbacks as the framework does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using torneTec.Common.Automation;
using torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.InterfaceDefinitions.PlatformManagement.Assignment;
using torneTec.InterfaceDefinitions.PlatformManagement.PlatformInterfaces;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformManagement.Foundation;

namespace torneTec.PlatformObjects
{
    public abstract class DeviceExtensionBase : INotifyPropertyChanged
    {
        protected IPlatformRegisterInfo m_RegisterInfo;

        protected string boardName = string.Empty;

        private readonly Dictionary<PlatformProperty, object> m_properties = new Dictionary<PlatformProperty, object>
        {
            { PlatformProperty.IsPartOfMulticoreSystem, false },
        };

        private object m_device;

        /// <summary>
        /// Reports changes of the platform's own properties, such as its connection state.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }

        public string UniqueName { get; set; }

        public bool IsAssignable { get; set; }

        public bool IsAssignablePlatform { get; set; }

        public object VariableDescriptions { get; set; }

        public object ActiveVariableDescription { get; set; }

        public PlatformProposedCalibrationState ProposedCalibrationState { get; set; }

        public object FeatureManager { get; set; }

        public ConnectionState ConnectionState { get; private set; }

        public PlatformCalibrationState CalibrationState { get; private set; }

        public MeasurementState MeasurementState { get; private set; }

        /// <summary>
        /// Gets the flight recorder data that the last upload handed to the host.
        /// </summary>
        public object UploadedFlightRecorderData { get; private set; }

        /// <summary>
        /// Gets the board's device; a device that reports its property changes has them handed to
        /// <see cref="OnSingleDevicePropertyChanged"/>.
        /// </summary>
        public object Device
        {
            get
            {
                return m_device;
            }

            internal set
            {
                if (m_device is INotifyPropertyChanged previous)
                {
                    previous.PropertyChanged -= OnDevicePropertyChanged;
                }

                m_device = value;
                if (value is INotifyPropertyChanged device)
                {
                    device.PropertyChanged += OnDevicePropertyChanged;
                }
            }
        }

        public object PoInternalInterfaces
        {
            get { return Device; }
        }

        /// <summary>
        /// Gets a value indicating whether the current call comes from a script.
        /// </summary>
        public bool IsAutomated
        {
            get { return AutomationFlag.IsSet; }
        }

        /// <summary>
        /// Gets the features of the platform, from the platform interfaces that it implements.
        /// </summary>
        public Capabilities Capabilities
        {
            get
            {
                Capabilities capabilities = Capabilities.None;
                if (this is IPlatformCalibration)
                {
                    capabilities |= Capabilities.OnlineCalibration;
                }

                if (this is IPlatformMeasurement)
                {
                    capabilities |= Capabilities.Measurement;
                }

                if (this is IFlashSupportingPlatform)
                {
                    capabilities |= Capabilities.Flash;
                }

                return capabilities;
            }
        }

        public PlatformType Type
        {
            get { return ProvidedPlatformType; }
        }

        public abstract PlatformType ProvidedPlatformType { get; }

        /// <summary>
        /// Gets the name, with the connected board's name while there is one.
        /// </summary>
        public virtual string DisplayName
        {
            get { return string.IsNullOrEmpty(boardName) ? Name : Name + " (" + boardName + ")"; }
        }

        /// <summary>
        /// Gets the platform type as text, taken from the class name: DS1005Platform gives DS1005.
        /// </summary>
        public virtual string TypeInternal
        {
            get { return GetType().Name.Replace("Platform", string.Empty); }
        }

        public virtual string ActiveVariableDescriptionInternal
        {
            get { return Convert.ToString(ActiveVariableDescription); }
        }

        public abstract IAssignmentInfo AssignmentInfo { get; set; }

        public abstract object[] ProvideWizardPages(WizardPurpose purpose, int commandID);

        public abstract int OnSingleDevicePropertyChanged(string propertyName);

        public abstract void AssignFromRegisterInfo(AssignmentMode mode, IPlatformRegisterInfo registerInfo);

        public bool GetProperty(PlatformProperty property, out object value)
        {
            return m_properties.TryGetValue(property, out value);
        }

        public void SetProperty(PlatformProperty property, object value)
        {
            m_properties[property] = value;
        }

        internal T GetProperty<T>(PlatformProperty property)
        {
            object value;
            return GetProperty(property, out value) ? (T)value : default(T);
        }

        /// <summary>
        /// Reads a device property of the board; false when the board does not have it. Throws when
        /// no device with properties is attached.
        /// </summary>
        public bool GetDevicePropertyValue(string name, out object value)
        {
            return DeviceProperties.GetProperty(name, out value);
        }

        public void SetDevicePropertyValue(string name, object value)
        {
            DeviceProperties.SetProperty(name, value);
        }

        /// <summary>
        /// Reads a device property of the board; null when the board does not have it.
        /// </summary>
        public object GetPropertyValueFromDeviceProperty(string name)
        {
            object value;
            GetDevicePropertyValue(name, out value);
            return value;
        }

        public void Connect()
        {
            ConnectInternal();
            if (ConnectionState == ConnectionState.Connected)
            {
                (this as IConnectionDeviceEvents)?.OnPlatformConnected();
            }
        }

        public void Disconnect()
        {
            DisconnectInternal();
            (this as IConnectionDeviceEvents)?.OnPlatformDisconnected();
        }

        public bool CanStartOnlineCalibration()
        {
            return ConnectionState == ConnectionState.Connected && CalibrationState != PlatformCalibrationState.Online;
        }

        public bool CanStopOnlineCalibration()
        {
            return CalibrationState == PlatformCalibrationState.Online;
        }

        public void StartOnlineCalibration()
        {
            var events = this as ICalibrationDeviceEvents;
            events?.OnPlatformOnlineCalibrationStarting();
            if (!CanStartOnlineCalibration())
            {
                events?.OnPlatformOnlineCalibrationStartingFailed();
                throw new InvalidOperationException("Online calibration cannot be started.");
            }

            CalibrationState = PlatformCalibrationState.Online;
            OnPropertyChanged(nameof(CalibrationState));
            events?.OnPlatformOnlineCalibrationStarted();
        }

        public void StopOnlineCalibration()
        {
            if (!CanStopOnlineCalibration())
            {
                throw new InvalidOperationException("Online calibration is not running.");
            }

            CalibrationState = PlatformCalibrationState.Offline;
            OnPropertyChanged(nameof(CalibrationState));
            (this as ICalibrationDeviceEvents)?.OnPlatformOnlineCalibrationStopped();
        }

        public bool CanStartMeasurement()
        {
            return ConnectionState == ConnectionState.Connected && MeasurementState != MeasurementState.Measuring;
        }

        public bool CanStopMeasurement()
        {
            return MeasurementState == MeasurementState.Measuring;
        }

        public void StartMeasurement()
        {
            var events = this as IMeasurementDeviceEvents;
            events?.OnPlatformMeasurementStarting();
            if (!CanStartMeasurement())
            {
                events?.OnPlatformMeasurementStartingFailed();
                throw new InvalidOperationException("The measurement cannot be started.");
            }

            MeasurementState = MeasurementState.Measuring;
            OnPropertyChanged(nameof(MeasurementState));
            events?.OnPlatformMeasurementStarted();
        }

        public void StopMeasurement()
        {
            if (!CanStopMeasurement())
            {
                throw new InvalidOperationException("No measurement is running.");
            }

            MeasurementState = MeasurementState.NotMeasuring;
            OnPropertyChanged(nameof(MeasurementState));
            (this as IMeasurementDeviceEvents)?.OnPlatformMeasurementStopped();
        }

        /// <summary>
        /// Loads the application file onto the connected board and starts it.
        /// </summary>
        public void LoadRealtimeApplication(string path)
        {
            FileInfo file = ApplicationFile(path);
            SetDevicePropertyValue("LoadedApplication", file.FullName);
            SetDevicePropertyValue("LoadedApplicationDate", file.LastWriteTime);
            SetDevicePropertyValue("ProcessorStatus", ProcessorState.Running);
            var events = this as IRTPDeviceEvents;
            string name = Path.GetFileNameWithoutExtension(file.Name);
            events?.OnRealTimeApplicationLoaded(name, file.FullName, file.LastWriteTime, false);
            events?.OnRealTimeApplicationStarted(name, file.FullName, file.LastWriteTime, false);
        }

        public void StopRTP()
        {
            RequireConnected();
            SetDevicePropertyValue("ProcessorStatus", ProcessorState.Stopped);
            string path = Convert.ToString(GetPropertyValueFromDeviceProperty("LoadedApplication"));
            (this as IRTPDeviceEvents)?.OnRealTimeApplicationStopped(Path.GetFileNameWithoutExtension(path), path, GetPropertyValueFromDeviceProperty("LoadedApplicationDate"), false);
        }

        public void LoadRealTimeApplicationToFlash(string path)
        {
            SetDevicePropertyValue("ApplicationInFlash", Path.GetFileNameWithoutExtension(ApplicationFile(path).Name));
        }

        public void ClearCompleteFlash()
        {
            ClearFlashApplicationMemory();
            ClearFlightRecorderMemory();
            ClearNonvolatileData();
        }

        public void ClearFlashApplicationMemory()
        {
            RequireConnected();
            SetDevicePropertyValue("ApplicationInFlash", "No Application loaded.");
        }

        public void ClearFlightRecorderMemory()
        {
            RequireConnected();
            SetDevicePropertyValue("FlightRecorderData", string.Empty);
        }

        public void ClearNonvolatileData()
        {
            RequireConnected();
            SetDevicePropertyValue("NonvolatileData", string.Empty);
        }

        public void UploadFlightRecorderData()
        {
            RequireConnected();
            UploadedFlightRecorderData = GetPropertyValueFromDeviceProperty("FlightRecorderData");
        }

        /// <summary>
        /// Connects to the board and takes its name as the connected board name.
        /// </summary>
        protected virtual void ConnectInternal()
        {
            SetProperty(PlatformProperty.ConnectedBoardName, GetPropertyValueFromDeviceProperty("BoardName"));
            ConnectionState = ConnectionState.Connected;
            OnPropertyChanged(nameof(ConnectionState));
        }

        protected virtual void DisconnectInternal()
        {
            m_properties.Remove(PlatformProperty.ConnectedBoardName);
            ConnectionState = ConnectionState.csDisconnected;
            OnPropertyChanged(nameof(ConnectionState));
        }

        protected int FireEvent(EventHandler<EventArgs> handler)
        {
            handler?.Invoke(this, EventArgs.Empty);
            return 0;
        }

        protected int FireRealTimeEvent(EventHandler<RTPEventArgs> handler, string name, string path, object date, bool inFlash)
        {
            handler?.Invoke(this, new RTPEventArgs(name, path, date, inFlash));
            return 0;
        }

        private IDeviceProperties DeviceProperties
        {
            get { return Device as IDeviceProperties ?? throw new InvalidOperationException("No board is attached to " + Name + "."); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnSingleDevicePropertyChanged(e.PropertyName);
        }

        private void RequireConnected()
        {
            if (ConnectionState != ConnectionState.Connected)
            {
                throw new InvalidOperationException(Name + " is not connected.");
            }
        }

        private FileInfo ApplicationFile(string path)
        {
            RequireConnected();
            var file = new FileInfo(path);
            if (!file.Exists)
            {
                throw new FileNotFoundException("The application file does not exist.", path);
            }

            return file;
        }
    }

    /// <summary>
    /// Keeps the general settings of a platform.
    /// </summary>
    public class GeneralSettingsBase
    {
        public GeneralSettingsBase(DeviceExtensionBase device)
        {
        }

        public virtual OnlineCalibrationBehavior StartOnlineCalibrationBehavior { get; set; }

        public virtual bool EnableVariableObserver { get; set; }

        public virtual bool EnableObserveMeasurementsOnline { get; set; }

        public bool SupportsStartOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior)
        {
            return Enum.IsDefined(behavior);
        }
    }
}
