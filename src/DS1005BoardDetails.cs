/*
 * Serves DS1005 board details in two ways: as property-grid values and through the COM-visible
 * IPmDS1005BoardDetails interface. The overridden *Internal properties hand back the base values
 * unchanged; they exist to carry Browsable(true). Each explicit interface getter first checks
 * m_STAInvoker. If the caller must be marshalled, it binds a delegate to that same getter and runs
 * it through the invoker. Otherwise it reads the matching class member inside an AutomationFlag
 * scope. Every interface getter follows this same pattern and adds no state beyond the shared
 * invoker.
 */
using System;

namespace torneTec.PlatformObjects
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using torneTec.Common.Automation;
    using torneTec.PlatformManagement.Automation;
    using torneTec.PlatformObjects.RDV;

    /// <summary>
    /// Represents board details for the DS1005 extension.
    /// </summary>
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IPmDS1005BoardDetails))]
    public class DS1005BoardDetails : BoardDetailsBase, IPmDS1005BoardDetails
    {
        /// <summary>
        /// Represents helper logic to invoke in STA thread.
        /// </summary>
        private STAInvoker m_STAInvoker = new STAInvoker();

        /// <summary>
        /// Initializes a new instance of the <see cref="DS1005BoardDetails"/> class.
        /// </summary>
        /// <param name="device">DS1005Platform extension.</param>
        public DS1005BoardDetails(DS1005Platform device)
            : base(device)
        {
        }

        /// <summary>
        /// Gets the board version.
        /// </summary>
        [Browsable(true)]
        public override string BoardVersionInternal
        {
            // Only the Browsable(true) attribute differs from the base; the returned text is
            // whatever the base produces.
            get
            {
                return base.BoardVersionInternal;
            }
        }

        /// <summary>
        /// Gets the bus frequency.
        /// </summary>
        [Browsable(true)]
        public override string BusFrequencyInternal
        {
            // Pass-through like BoardVersionInternal, so a change to the frequency format belongs
            // in the base class.
            get
            {
                return base.BusFrequencyInternal;
            }
        }

        /// <summary>
        /// Gets the port address.
        /// </summary>
        [Browsable(true)]
        public override string PortAddressInternal
        {
            get
            {
                return base.PortAddressInternal;
            }
        }

        /// <summary>
        /// Gets the processor frequency.
        /// </summary>
        [Browsable(true)]
        public override string ProcessorFrequencyInternal
        {
            // The value is returned as text here, while the automation ProcessorFrequency getter
            // below returns a double.
            get
            {
                return base.ProcessorFrequencyInternal;
            }
        }

        /// <summary>
        /// Gets the processor type.
        /// </summary>
        [Browsable(true)]
        public override string ProcessorTypeInternal
        {
            get
            {
                return base.ProcessorTypeInternal;
            }
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        [Browsable(true)]
        public override string SerialNumberInternal
        {
            get
            {
                return base.SerialNumberInternal;
            }
        }

        /// <summary>
        /// Gets the processor state.
        /// </summary>
        [Browsable(true)]
        public override ProcessorState ProcessorStateInternal
        {
            // Unlike its siblings this one yields the ProcessorState enum rather than a string,
            // and it still just forwards to the base.
            get
            {
                return base.ProcessorStateInternal;
            }
        }

        /// <summary>
        /// Gets the processor temperature.
        /// </summary>
        [Browsable(true)]
        public override string ProcessorTemperatureInternal
        {
            // Shown in the grid as text; the automation ProcessorTemperature getter below exposes
            // a double instead.
            get
            {
                return base.ProcessorTemperatureInternal;
            }
        }

        /// <summary>
        /// Gets the processor temperature.
        /// </summary>
        double IPmDS1005BoardDetails.ProcessorTemperature
        {
            get
            {
                // When InvokeRequired is true, the getter is not run directly on the calling
                // thread; the read is redirected through m_STAInvoker.
                if (m_STAInvoker.InvokeRequired)
                {
                    // The method name string must spell this explicit getter's full
                    // interface-qualified name exactly, because it is resolved only at runtime;
                    // renaming the interface or its namespace breaks the lookup without any build
                    // error.
                    var fkt = (STAInvoker.STACallWrapper<double>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<double>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005BoardDetails.get_ProcessorTemperature");

                    // The delegate points back at this same getter, so the read below is what
                    // actually runs through the invoker, and its result is passed straight back.
                    return m_STAInvoker.Call<double>(fkt);
                }

                double returnValue;
                // The using block keeps the AutomationFlag alive for exactly this one read and
                // disposes it even if the read throws.
                using (new AutomationFlag(true))
                {
                    // Inside the class, this.ProcessorTemperature cannot reach the explicit
                    // implementation, so it binds to the class's own member and does not recurse
                    // into this getter.
                    returnValue = this.ProcessorTemperature;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets the port address.
        /// </summary>
        int IPmDS1005BoardDetails.PortAddress
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    // Same pattern as ProcessorTemperature, with an int delegate type that must
                    // match the getter's return type or delegate creation fails.
                    var fkt = (STAInvoker.STACallWrapper<int>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<int>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005BoardDetails.get_PortAddress");

                    return m_STAInvoker.Call<int>(fkt);
                }

                int returnValue;
                using (new AutomationFlag(true))
                {
                    // Reads the class's PortAddress member, which must be usable as an int here.
                    returnValue = this.PortAddress;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets the processor type.
        /// </summary>
        string IPmDS1005BoardDetails.ProcessorType
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    // The string wrapper type matches this getter's string result; an explicit
                    // getter added later needs its own wrapper type and exact name.
                    var fkt = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<string>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005BoardDetails.get_ProcessorType");

                    return m_STAInvoker.Call<string>(fkt);
                }

                string returnValue;
                using (new AutomationFlag(true))
                {
                    returnValue = this.ProcessorType;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets the processor state.
        /// </summary>
        ProcessorState IPmDS1005BoardDetails.ProcessorState
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    // The generic argument is the ProcessorState enum, so the marshalled call
                    // returns the enum value unchanged.
                    var fkt = (STAInvoker.STACallWrapper<ProcessorState>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<ProcessorState>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005BoardDetails.get_ProcessorState");

                    return m_STAInvoker.Call<ProcessorState>(fkt);
                }

                ProcessorState returnValue;
                using (new AutomationFlag(true))
                {
                    returnValue = this.ProcessorState;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets the processor frequency.
        /// </summary>
        double IPmDS1005BoardDetails.ProcessorFrequency
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    var fkt = (STAInvoker.STACallWrapper<double>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<double>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005BoardDetails.get_ProcessorFrequency");

                    return m_STAInvoker.Call<double>(fkt);
                }

                double returnValue;
                // The flag scope wraps only the read, so the returned value is taken after the
                // flag has been disposed.
                using (new AutomationFlag(true))
                {
                    returnValue = this.ProcessorFrequency;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        int IPmDS1005BoardDetails.SerialNumber
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    // SerialNumber is exposed as int here, although SerialNumberInternal gives it
                    // to the grid as a string.
                    var fkt = (STAInvoker.STACallWrapper<int>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<int>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005BoardDetails.get_SerialNumber");

                    return m_STAInvoker.Call<int>(fkt);
                }

                int returnValue;
                using (new AutomationFlag(true))
                {
                    returnValue = this.SerialNumber;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets the board version.
        /// </summary>
        string IPmDS1005BoardDetails.BoardVersion
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    var fkt = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<string>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005BoardDetails.get_BoardVersion");

                    return m_STAInvoker.Call<string>(fkt);
                }

                string returnValue;
                using (new AutomationFlag(true))
                {
                    // Resolves to the class's BoardVersion member, not this explicit getter, for
                    // the same reason as the other properties.
                    returnValue = this.BoardVersion;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Gets the bus frequency.
        /// </summary>
        double IPmDS1005BoardDetails.BusFrequency
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    // The last getter repeats the pattern unchanged, so any change to the
                    // marshalling approach has to be made in every explicit getter of this class.
                    var fkt = (STAInvoker.STACallWrapper<double>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<double>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005BoardDetails.get_BusFrequency");

                    return m_STAInvoker.Call<double>(fkt);
                }

                double returnValue;
                using (new AutomationFlag(true))
                {
                    returnValue = this.BusFrequency;
                }

                return returnValue;
            }
        }
    }
}
