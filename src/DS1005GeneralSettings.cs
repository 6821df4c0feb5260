using System;
using System.ComponentModel;

namespace torneTec.PlatformObjects
{
    using System.Runtime.InteropServices;

    using torneTec.Common.Automation;
    using torneTec.PlatformManagement.Automation;
    using torneTec.Visualization.PropertyGrid;

    /// <summary>
    /// Represents general settings for the DS1005 extension.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComDefaultInterface(typeof(IPmDS1005GeneralSettings))]
    [ComVisible(true)]
    public class DS1005GeneralSettings : GeneralSettingsBase, IPmDS1005GeneralSettings
    {
        /// <summary>
        /// Represents platform.
        /// </summary>
        private DS1005Platform m_platform;

        /// <summary>
        /// Represents helper logic to invoke in STA thread.
        /// </summary>
        private STAInvoker m_STAInvoker = new STAInvoker();

        /// <summary>
        /// Initializes a new instance of the <see cref="DS1005GeneralSettings"/> class.
        /// </summary>
        /// <param name="device">DS1005Platform extension.</param>
        public DS1005GeneralSettings(DS1005Platform device)
            : base(device)
        {
            this.m_platform = device;
        }

        /// <summary>
        /// Gets a value indicating whether it is IsMpDevice.
        /// </summary>
        [Browsable(false)]
        public bool IsMpDevice
        {
            get
            {
                try
                {
                    // A missing property gives null, and a failed lookup or a non-bool value
                    // throws, which is caught below; both end up as false.
                    object ismpsystemdevice =
                        this.m_platform.GetPropertyValueFromDeviceProperty("IsMPSystemDevice");

                    if ((ismpsystemdevice != null) && ((bool)ismpsystemdevice))
                    {
                        // Is MP device
                        return true;
                    }
                }
                catch (Exception)
                {
                }

                // Any failure to read the property counts as "not a multiprocessor device" instead
                // of raising an error in the property grid.
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the platform is connected.
        /// </summary>
        [Browsable(false)]
        public bool IsConnected
        {
            get
            {
                if (this.m_platform.ConnectionState == ConnectionState.Connected)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether is MP system or if platform is connected.
        /// </summary>
        [Browsable(false)]
        public bool isMPDeviceORConnected
        {
            // Used by the dependency binding on StartOnlineCalibrationBehavior, so it has to stay
            // public and keep this exact name.
            get { return IsMpDevice || IsConnected; }
        }

        /// <summary>
        /// Gets or sets the online calibration behavior that is executed when the application starts.
        /// </summary>
        [Browsable(true)]
        [DependencyInvokeBinding("isMPDeviceORConnected", false)]
        public override OnlineCalibrationBehavior StartOnlineCalibrationBehavior
        {
            get
            {
                return base.StartOnlineCalibrationBehavior;
            }

            set
            {
                base.StartOnlineCalibrationBehavior = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether it is enabled Variable Observer.
        /// </summary>
        [Browsable(false)]
        public override bool EnableVariableObserver
        {
            // Overridden only to hide the setting from the property grid with [Browsable(false)].
            get
            {
                return base.EnableVariableObserver;
            }

            set
            {
                base.EnableVariableObserver = value;
            }
        }

        /// <summary>
        /// Gets or sets the observe measurements online.
        /// </summary>
        [Browsable(false)]
        public override bool EnableObserveMeasurementsOnline
        {
            get
            {
                return base.EnableObserveMeasurementsOnline;
            }

            set
            {
                base.EnableObserveMeasurementsOnline = value;
            }
        }

        /// <summary>
        /// Gets or sets the online calibration behavior that is executed when the application starts.
        /// </summary>
        OnlineCalibrationBehavior IPmDS1005GeneralSettings.StartOnlineCalibrationBehavior
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    var fkt = (STAInvoker.STACallWrapper<OnlineCalibrationBehavior>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<OnlineCalibrationBehavior>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005GeneralSettings.get_StartOnlineCalibrationBehavior");

                    return m_STAInvoker.Call<OnlineCalibrationBehavior>(fkt);
                }

                OnlineCalibrationBehavior returnValue;
                using (new AutomationFlag(true))
                {
                    returnValue = this.StartOnlineCalibrationBehavior;
                }

                return returnValue;
            }

            set
            {
                // The setter marshals to the STA thread the same way as the getter, through the
                // set_ accessor name, and then returns without running the local path a second
                // time.
                if (m_STAInvoker.InvokeRequired)
                {
                    var fkt = (STAInvoker.STACallWrapperVoid<OnlineCalibrationBehavior>)Delegate.CreateDelegate(
                          typeof(STAInvoker.STACallWrapperVoid<OnlineCalibrationBehavior>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005GeneralSettings.set_StartOnlineCalibrationBehavior");

                    m_STAInvoker.Call<OnlineCalibrationBehavior>(fkt, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    // The application-domain slot, when present, is expected to hold two items: a
                    // bool that allows configuration and a message string. The assignment is
                    // refused only when the bool is false and the message is a string. A missing
                    // or badly formed slot allows the change.
                    object[] data = AppDomain.CurrentDomain.GetData("torneTec.PlatformManagement.Automation.ConfigurationAllowed") as object[];
                    if ((data != null) && (data.Length == 2))
                    {
                        if (data[0] is bool)
                        {
                            if (!(bool)data[0] && (data[1] is string))
                            {
                                throw new System.InvalidOperationException((string)data[1]);
                            }
                        }
                    }

                    // This sets the class property, not this interface setter, so the setter does
                    // not recurse.
                    this.StartOnlineCalibrationBehavior = value;
                }
            }
        }

        /// <summary>
        /// Gets value indicating whether SupportsStartOnlineCalibrationBehavior.
        /// </summary>
        bool IPmDS1005GeneralSettings.SupportsStartOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior)
        {
            if (m_STAInvoker.InvokeRequired)
            {
                var fkt = (STAInvoker.STACallWrapper<bool, OnlineCalibrationBehavior>)Delegate.CreateDelegate(
                     typeof(STAInvoker.STACallWrapper<bool, OnlineCalibrationBehavior>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005GeneralSettings.SupportsStartOnlineCalibrationBehavior");

                return m_STAInvoker.Call<bool, OnlineCalibrationBehavior>(fkt, behavior);
            }

            using (new AutomationFlag(true))
            {
                // The support check is left to the base class; only the threading and the
                // automation flag are added here.
                return base.SupportsStartOnlineCalibrationBehavior(behavior);
            }
        }
    }
}
