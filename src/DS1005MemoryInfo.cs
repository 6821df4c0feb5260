/*
 * Reports the device's flash EPROM, global RAM and L2 cache sizes in two forms. The public string
 * properties read a named device property and show "---" when it is missing or unreadable. The COM
 * interface getters return byte counts. Each COM getter either hands itself to an STAInvoker or
 * calls the matching private int getter inside an AutomationFlag scope. That getter rejects a
 * disconnected device, reads the same display string and converts it with GetByteInterpretation.
 * UpdateGUI raises PropertyChanged for the three display properties so bound views read them
 * again.
 */
using System;
using System.ComponentModel;

using System.Runtime.InteropServices;


using torneTec.Common.Automation;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformObjects.Common.Resources;
using torneTec.PlatformObjects.Common.PlatformBase.Definitions;
using torneTec.Visualization;
using torneTec.Visualization.Documentation;
using torneTec.Visualization.PropertyGrid;
using torneTec.PlatformObjects.RDV.Resources;

namespace torneTec.PlatformObjects
{
    /// <summary>
    /// This class holds detailed memory information for a DS1005 PPC6xx model.
    /// The object can only be requested by the appropriate COM function and
    /// will then be readonly. 
    /// </summary>
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IPmDS1005MemoryInfo))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [LocalizableDisplayName("IDS_DISPLAY_NAME_MEMORY_INFO", "torneTec.PlatformObjects.Properties.Resources", "torneTec.PlatformBase")]
    public class DS1005MemoryInfo : IPmDS1005MemoryInfo, INotifyPropertyChanged
    {
        /// <summary>
        /// Every getter dereferences this device, so it has to be set before any property is read.
        /// </summary>
        public DS1005MemoryInfo(DS1005Platform device)
        {
            m_device = device;
        }

        private DS1005Platform m_device;

        // The System.Property used to identify this property
        static string IDS_FLASH_EPROM_SIZE = "FlashEPROMSize";
        static string IDS_GLOBAL_RAM_SIZE = "GlobalRAMSize";
        static string IDS_L2_CACHE_SIZE = "L2CachSize";
        /// <summary>
        /// Displayed when a value cannot be obtained; it fails the numeric parse in
        /// GetByteInterpretation, so the int getters report it as an invalid internal value.
        /// </summary>
        static string IDS_DEFAULT_VALUE = "---";

        /// <summary>
        /// Display form of the flash size for the property grid, returned as the device reports it
        /// (for example "512 MByte") or as the placeholder.
        /// </summary>
        [SortOrder(18500)]
        [LocalizableDisplayName("IDS_DISPLAY_NAME_FLASH_EEPROM_SIZE", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
        [HelpID(0x3000000D)]
        [LocalizableDescription("IDS_DESCRIPTION_FLASH_EEPROM_SIZE", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
        public string FlashEPROMSizeInternal
        {
            get
            {
                object value;
                try
                {
                    // A false return and an exception are handled separately: false always yields
                    // the placeholder, while an exception is rethrown when the device is
                    // automated.
                    bool bSuccess = m_device.GetDevicePropertyValue(IDS_FLASH_EPROM_SIZE, out value);

                    // In case getting the property has failed or not succeeded,
                    // the property value will be set to the default value.
                    if (bSuccess)
                    {
                        // A null value fails the "is string" test, so null, non-string values, "-"
                        // and "" all become the placeholder.
                        if ((!(value is string)) || (string)value == "-" || (string)value == "") // property not available
                        {
                            value = IDS_DEFAULT_VALUE;
                        }
                    }
                    else
                    {
                        value = IDS_DEFAULT_VALUE;
                    }
                }

                catch (Exception ex)
                {
                    // Under automation the caller must see the failure itself rather than a
                    // placeholder that would later surface as a generic invalid-value error.
                    if (m_device.IsAutomated)
                    {
                        throw ex;
                    }
                    else
                    {
                        value = IDS_DEFAULT_VALUE;
                    }
                }
                // Don't check if value is valid here, 
                // this information needs to be passed to the overlying GUI.
                return (string)value;
            }
        }

        /// <summary>
        /// Same read-and-fallback logic as the flash size, keyed by the global RAM property name.
        /// </summary>
        [LocalizableDescription("IDS_DESCRIPTION_GLOBAL_RAM_SIZE", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
        [HelpID(0x3000000E)]
        [SortOrder(18400)]
        [LocalizableDisplayName("IDS_DISPLAY_NAME_GLOBAL_RAM_SIZE", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
        public string GlobalRAMSizeInternal
        {
            get
            {
                object value;
                try
                {
                    bool bSuccess = m_device.GetDevicePropertyValue(IDS_GLOBAL_RAM_SIZE, out value);

                    // In case getting the property has failed or not succeeded,
                    // the property value will be set to the default value.
                    if (bSuccess)
                    {
                        if ((!(value is string)) || (string)value == "-" || (string)value == "") // property not available
                        {
                            value = IDS_DEFAULT_VALUE;
                        }
                    }
                    else
                    {
                        value = IDS_DEFAULT_VALUE;
                    }
                }

                catch (Exception ex)
                {
                    if (m_device.IsAutomated)
                    {
                        throw ex;
                    }
                    else
                    {
                        value = IDS_DEFAULT_VALUE;
                    }
                }
                // Don't check if value is valid here, 
                // this information needs to be passed to the overlying GUI.
                return (string)value;
            }
        }

        /// <summary>
        /// Same read-and-fallback logic, keyed by the L2 cache property name string as it is
        /// written above.
        /// </summary>
        [LocalizableDescription("IDS_DESCRIPTION_L2_CACHE_SIZE", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
        [LocalizableDisplayName("IDS_DISPLAY_NAME_L2_CACHE_SIZE", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
        [HelpID(0x3000000F)]
        [SortOrder(18300)]
        public string L2CacheSizeInternal
        {
            get
            {
                object value;
                try
                {
                    bool bSuccess = m_device.GetDevicePropertyValue(IDS_L2_CACHE_SIZE, out value);

                    // In case getting the property has failed or not succeeded,
                    // the property value will be set to the default value.
                    if (bSuccess)
                    {
                        if ((!(value is string)) || (string)value == "-" || (string)value == "") // property not available
                        {
                            value = IDS_DEFAULT_VALUE;
                        }
                    }
                    else
                    {
                        value = IDS_DEFAULT_VALUE;
                    }
                }

                catch (Exception ex)
                {
                    if (m_device.IsAutomated)
                    {
                        throw ex;
                    }
                    else
                    {
                        value = IDS_DEFAULT_VALUE;
                    }
                }
                // Don't check if value is valid here, 
                // this information needs to be passed to the overlying GUI.
                return (string)value;
            }
        }

        /// <summary>
        /// Byte count of the flash EPROM, reached only through the COM interface getter.
        /// </summary>
        [Browsable(false)]
        private int FlashEPROMSize
        {
            get
            {
                // Checked first, so a disconnected device gives a specific error instead of a
                // parse failure on the placeholder.
                if (m_device.ConnectionState == ConnectionState.csDisconnected)
                {
                    throw new COMException(CommonResources.IDS_EXCEPT_PROP_NOT_READABLE_WHILE_DISCONNECTED);
                }

                // Called outside the try, so an exception rethrown by the display getter under
                // automation passes through unchanged instead of being turned into the
                // invalid-value error.
                string sVal = FlashEPROMSizeInternal;
                int iByteVal = 0;

                try
                {
                    iByteVal = GetByteInterpretation(sVal);
                }
                catch (Exception)
                {
                    // Covers parse failures, unknown units, a missing unit (index out of range)
                    // and overflow from the checked multiplication.
                    throw new COMException(CommonResources.IDS_EXCEPT_PROP_INVALID_INTERNAL_VALUE);
                }
                return iByteVal;
            }
        }

        /// <summary>
        /// Same connection check and conversion as the flash size, applied to the global RAM
        /// display string.
        /// </summary>
        [Browsable(false)]
        private int GlobalRAMSize
        {
            get
            {
                if (m_device.ConnectionState == ConnectionState.csDisconnected)
                {
                    throw new COMException(CommonResources.IDS_EXCEPT_PROP_NOT_READABLE_WHILE_DISCONNECTED);
                }

                string sVal = GlobalRAMSizeInternal;
                int iByteVal = 0;

                try
                {
                    iByteVal = GetByteInterpretation(sVal);
                }
                catch (Exception)
                {
                    throw new COMException(CommonResources.IDS_EXCEPT_PROP_INVALID_INTERNAL_VALUE);
                }
                return iByteVal;
            }
        }

        /// <summary>
        /// Same connection check and conversion, applied to the L2 cache display string.
        /// </summary>
        [Browsable(false)]
        private int L2CacheSize
        {
            get
            {
                if (m_device.ConnectionState == ConnectionState.csDisconnected)
                {
                    throw new COMException(CommonResources.IDS_EXCEPT_PROP_NOT_READABLE_WHILE_DISCONNECTED);
                }

                string sVal = L2CacheSizeInternal;
                int iByteVal = 0;

                try
                {
                    iByteVal = GetByteInterpretation(sVal);
                }
                catch (Exception)
                {
                    throw new COMException(CommonResources.IDS_EXCEPT_PROP_INVALID_INTERNAL_VALUE);
                }
                return iByteVal;
            }
        }

        /// <summary>
        /// Returns the integer value of the given string, where the unit
        /// defines the byte value (e.g. "KByte" -> *1024)
        /// </summary>
        private int GetByteInterpretation(string strRep)
        {
            // Expects exactly "<number> <unit>" separated by one space. With two spaces the second
            // element is empty, so no unit matches and the method throws. Text without a space has
            // only one element, so reading sValues[1] throws IndexOutOfRangeException.
            string[] sValues = strRep.Split(' ');
            int iVal = 0;

            // int.TryParse accepts a sign, so "-5 KByte" gives -5120. "---" or "-" fails here and
            // throws.
            if (int.TryParse(sValues[0], out iVal))
            {
                StringComparer comp = StringComparer.OrdinalIgnoreCase;
                if (comp.Compare(sValues[1], "GByte") == 0)
                {
                    // 1 GByte gives 1073741824. Larger counts exceed int's range, so the checked
                    // multiplication throws and the caller reports the invalid-value error.
                    iVal = checked(iVal * 1024 * 1024 * 1024);
                }
                else if (comp.Compare(sValues[1], "MByte") == 0)
                {
                    // Example: "512 MByte" gives 512 * 1024 * 1024 = 536870912. Counts above 2047
                    // overflow and throw.
                    iVal = checked(iVal * 1024 * 1024);
                }
                else if (comp.Compare(sValues[1], "KByte") == 0)
                {
                    iVal = checked(iVal * 1024);
                }
                else
                {
                    // Only GByte, MByte and KByte are recognised, compared without regard to case.
                    // A plain byte unit or any other unit ends up here.
                    throw new Exception();
                }
                return iVal;
            }
            else
            {
                // A bare Exception is enough, because every caller replaces it with the
                // invalid-value COMException.
                throw new Exception();
            }
        }
        /// <summary>
        /// Decides whether a COM call must be moved to another thread before the int getters run.
        /// </summary>
        private STAInvoker m_STAInvoker = new STAInvoker();
        /// <summary>
        /// The string passed to CreateDelegate must match the compiled name of this explicit
        /// interface getter. If the interface or namespace is renamed, the binding fails at
        /// runtime. On the direct path, the AutomationFlag is disposed when the using block ends,
        /// even if the inner getter throws.
        /// </summary>
        int IPmDS1005MemoryInfo.L2CacheSize { get { if (m_STAInvoker.InvokeRequired) { STAInvoker.STACallWrapper<int> caller = (STAInvoker.STACallWrapper<int>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<int>), this, "torneTec.PlatformManagement.Automation.IPmDS1005MemoryInfo.get_L2CacheSize"); return m_STAInvoker.Call<int>(caller); } else { int ret; using (AutomationFlag flag = new AutomationFlag(true)) { ret = this.L2CacheSize; } return ret; } }} 
        int IPmDS1005MemoryInfo.GlobalRAMSize { get { if (m_STAInvoker.InvokeRequired) { STAInvoker.STACallWrapper<int> caller = (STAInvoker.STACallWrapper<int>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<int>), this, "torneTec.PlatformManagement.Automation.IPmDS1005MemoryInfo.get_GlobalRAMSize"); return m_STAInvoker.Call<int>(caller); } else { int ret; using (AutomationFlag flag = new AutomationFlag(true)) { ret = this.GlobalRAMSize; } return ret; } }} 
        int IPmDS1005MemoryInfo.FlashEPROMSize { get { if (m_STAInvoker.InvokeRequired) { STAInvoker.STACallWrapper<int> caller = (STAInvoker.STACallWrapper<int>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<int>), this, "torneTec.PlatformManagement.Automation.IPmDS1005MemoryInfo.get_FlashEPROMSize"); return m_STAInvoker.Call<int>(caller); } else { int ret; using (AutomationFlag flag = new AutomationFlag(true)) { ret = this.FlashEPROMSize; } return ret; } }} 

        /// <summary>
        /// Notifies listeners that all three display values may have changed, for example after a
        /// reconnect, so a grid fetches them again.
        /// </summary>
        public void UpdateGUI()
        {
            try
            {
                // If any handler throws, the empty catch swallows the exception, and the
                // notifications after it in this sequence are not raised.
                if (PropertyChanged != null)
                {
                    // The names must match the display property names exactly, or bound views will
                    // not refresh.
                    PropertyChanged(this, new PropertyChangedEventArgs("FlashEPROMSizeInternal"));
                    PropertyChanged(this, new PropertyChangedEventArgs("GlobalRAMSizeInternal"));
                    PropertyChanged(this, new PropertyChangedEventArgs("L2CacheSizeInternal"));
                }
            }
            catch (Exception)
            {
            }
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised only from UpdateGUI. The getters themselves never raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
