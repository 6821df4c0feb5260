using torneTec.Common.Automation;
using torneTec.Common.InterfaceDefinitions.DeviceInterfacesLib;
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.InterfaceDefinitions.PlatformManagement.Assignment;
using torneTec.InterfaceDefinitions.PlatformManagement.PlatformInterfaces;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformManagement.Foundation;
using torneTec.PlatformManagement.PlatformObjects;
using torneTec.PlatformObjects.Common.Resources;
using torneTec.Visualization;
using torneTec.Visualization.PropertyGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace torneTec.PlatformObjects
{
	/// <summary>
	/// Represents the torneTec real-time platform known as DS1005 PPC/Multiprocessor Controller.
	/// It provides all features to connect, calibrate, load applications and runate transition
	/// measurements.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The <see cref="DS1005Platform"/> interface provides access to the object view of a connected DS1005.
	/// In this way all features of ControlDesk
	/// to operate this torneTec hardware are directly available from within the COM interface. Note that
	/// the object presented here directly represents the device in the configuration environment to which this
	/// platform is attached. To handle the assignment between the configuration environment and the experiment
	/// environment, an assignment has to be performed (see also the "Assigning torneTec Devices and ECUs" chapter in
	/// the ControlDesk Next Generation user guide). This device provides access to the assignment functionality
	/// with the <see cref="Assignment"/> property.</para>
	/// <para>
	/// In order to set general configuration settings, such as calibration variables update rate or background
	/// load, the property <see cref="GeneralSettings"/> can be used.</para>
	/// <para>
	/// With the <see cref="MemoryInfo"/> property the total amount of flash memory can be retrieved. Furthermore
	/// allocation settings for dynamically provided memory features, such as the available application memory,
	/// can be retrieved by the user.</para>
	/// <para>
	/// All power supply voltage results and processor details available, like the board temperature of the DS1005,
	/// can be retrieved using the <see cref="BoardDetails"/> property. Also, the torneTec processor
	/// unit that is handled by this interface can be accessed over this property.</para>
	/// <para>
	/// Depending on whether a real-time application has been loaded to the DS1005 before connecting to this
	/// interface, ControlDesk already provides the name and the date of the currently used real-time application.
	/// This and many other real-time application specific properties can be obtained using the
	/// <see cref="RealTimeApplication"/> property. Via this property, the user has the opportunity to handle
	/// the available real-time application in a convenient way using dedicated methods.</para>
	/// <para>
	/// As an IPmDevice object has a device property declaration file (DPF file) connected to it, the data of
	/// device properties that are declared in that file can be accessed from within the scripting language.
	/// Moreover, you can access the data of the  device variables <see cref="IPmDevice.VariableDescriptions"/>
	/// and the <see cref="IPmDevice.ActiveVariableDescription"/> property.</para>
	/// <para>
	/// Depending on the supported features of the used torneTec hardware, the IPmDS1005Platform interface might
	/// implement additional features, like support of IOBoards or the EtherCAT calibration feature.</para>
	/// </remarks>
	/// <example>
	/// <para>
	/// The following VBS code examples show how to obtain an instance of the
	/// <see cref="DS1005Platform"/> class using the
	/// <see cref="IPmConfiguration.CreatePlatform"/> method,
	/// how to transfer platform data to the parameter set in device store using the
	/// <see cref="IPmConfiguration.TransferPlatformProperties"/> method and
	/// how to connect and disconnect a DS1005 device using its
	/// <see cref="DS1005Platform.Connect"/> and
	/// <see cref="DS1005Platform.Disconnect"/>
	/// methods.</para>
	/// <para>
	/// In all following VBS code examples that follow this
	/// code example for connecting a DS1005 device, it is assumed that the DS1005 object
	/// was obtained in the way shown below.</para>
	/// <para>Furthermore, note that out of the scope for the Scripting Guide, this code example assumes that
	/// the real-time application is already placed on the torneTec hardware and a description file (S3MI)
	/// fitting to that real-time application exists. Although these conditions are not mandatory to
	/// run the VBS code example, it is recommended.</para>
	/// <para lang="en">VBS:</para>
	/// <code lang="vb">
	/// ' Initialize ControlDesk
	/// Dim CDApplicationClass
	/// Set CDApplicationClass = CreateObject("ControlDeskNG.Application")
	/// ' Create an empty project
	/// Call CDApplicationClass.Load("", False)
	///
	/// ' Get the ConfigurationManager from the Project
	/// Dim PmDS1005Platform
	/// Set PmDS1005Platform = CDApplicationClass.ActiveWorkspace.ActiveProject.ConfigurationManager.CreatePlatform("ds1005", "SampleDS1005")
	/// ' Get the IPmConfiguration from the ConfigurationManager
	/// Dim IPmDS1005Configuration
	/// Set IPmDS1005Configuration = PmDS1005Platform.Configuration
	///
	/// ' Transfer platform data from configuration environment to experiment environment
	/// IPmDS1005Configuration.TransferPlatformProperties
	///
	///
	/// ' Get the platform from the experiment environment, after transfer
	/// PmDS1005Platform.Connect
	/// PmDS1005Platform.Disconnect
	/// </code>
	/// </example>
	/// <seealso cref="IPmConfiguration.CreatePlatform"/>
	/// <seealso cref="IPmDS1005Platform.Connect"/>
	/// <seealso cref="IPmDS1005Platform.Disconnect"/>
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	[ComDefaultInterface(typeof(IPmDS1005Platform))]
	[ComVisible(true)]
	public class DS1005Platform : RDV.PhsPlatformBase, IPmDS1005Platform, IPlatformCalibration, IPlatformMeasurement,
		IRTPEvents, IConnectionEvents, ICalibrationEvents, IMeasurementEvents,
		IRTPDeviceEvents, IConnectionDeviceEvents, ICalibrationDeviceEvents, IMeasurementDeviceEvents,
		IPlatformRegister, IFlashSupportingPlatform, IIOBoardSupportingPlatform
	{
		#region Fields
		private const int E_FAIL = -2147467259;
		private DS1005GeneralSettings m_generalSettings;
		private DS1005MemoryInfo m_memoryInfo;
		private DS1005BoardDetails m_boardDetails;
		private RDV.InventoryInformation m_inventoryInformation;
		private RDV.RealTimeApplication m_RealTimeApplication;
		private DS1005Assignment m_1005Assignment;
		private DS1005AssignmentController m_assignmentController;
		private STAInvoker m_STAInvoker = new STAInvoker();
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an instance of <see cref="DS1005Platform" />
		/// </summary>
		public DS1005Platform() : base()
		{
			this.m_assignmentController = new DS1005AssignmentController(this);
			// Hands the property changes that the base reports on to the subscribers of DS1005PropertyChanged.
			this.PropertyChanged += (sender, e) => DS1005PropertyChanged?.Invoke(this, e);
		}
		#endregion

		#region Implementation of IPlatformWizard
		/// <summary>
		/// Provides the wizard interface pages that are available for this platform type.
		/// </summary>
		/// <param name="purpose">Defines wheather the platform wizard was called for the first time or called to modify the platform settings.</param>
		/// <param name="commandID">Specifies the command id if the wizard was called due to a context menu command.</param>
		/// <returns>
		/// Returns an array containing the interface pages for the property sheet <b>Device Settings</b>.
		/// A value of <see langword="null" /> will prevent the usage of the torneTec Platform wizard at all.
		/// </returns>
		public override object[] ProvideWizardPages(WizardPurpose purpose, int commandID)
		{
			// The artificial wizard purpose gets no pages, and null disables the wizard entirely.
			if (purpose != WizardPurpose.WizardArtificial)
			{
				// The order of the returned pages sets the order of the Device Settings pages,
				// with the assignment page first.
				return new object[] { this.Assignment, this };
			}
			else
			{
				return null;
			}
		}
		#endregion

		#region Overrides of PhsPlatformBase
		/// <summary>
		/// Gets the global unique identifier that describes this device.
		/// </summary>
		/// <returns>A <see cref="Guid"/> that defines the hardware this device represents.</returns>
		protected override Guid GetDeviceGuid()
		{
			return new Guid("(8193B2CE-FEF4-4376-AA19-084B2331C746)");
		}

		/// <summary>
		/// Gets the sub module number for DS1005
		/// </summary>
		/// <returns>The sub module number for DS1005</returns>
		protected override int GetSubModuleNumber()
		{
			return s_siSubModuleNumber;
		}
		#endregion

		#region Implementation of IPlatformObject
		/// <summary>
		/// Gets the type of the wrapped platform.
		/// </summary>
		[Browsable(false)]
		public override PlatformType ProvidedPlatformType
		{
			get
			{
				return PlatformType.PhysicalPlatform;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the platform variable descriptions of the active platform variable description file
		/// in the workspace for further editing.
		/// </summary>
		/// <remarks>See complete description of this property in the help of the corresponding PHS device..</remarks>
		[Browsable(true), SortOrder(99700)]
		public override string ActiveVariableDescriptionInternal
		{
			get { return base.ActiveVariableDescriptionInternal; }
		}

		/// <summary>
		/// Gets the real connection type for the DS1005.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_CONNECTION_SETTINGS", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase", 17000)]
		[LocalizableDisplayName("IDS_DISPLAY_NAME_CONNECTION_TYPE", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[LocalizableDescription("IDS_DESCRIPTION_CONNECTION_TYPE", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[HelpID(0x3000009), ReadOnly(true), SortOrder(17500)]
		public InterfaceConnectionType ConnectionType
		{
			get
			{
				object objType;
				try
				{
					objType = null;
					bool res = GetDevicePropertyValue("DeviceConnection", out objType);
					// An unreadable property, or a code other than 0 or 1, falls back to Standard.
					if (objType != null && res)
					{
						int iType = (int)objType;
						switch (iType)
						{
							case 0:
								return InterfaceConnectionType.Standard;
							case 1:
								return InterfaceConnectionType.Idle;
						}
					}
				}
				catch (Exception ex)
				{
					// UI callers see the fallback value, while scripted callers get the exception.
					if (IsAutomated)
					{
						throw ex;
					}
				}
				return InterfaceConnectionType.Standard;
			}
		}


		/// <summary>
		/// Gets the IP address of the network client connected with the host PC by Ethernet switch or Ethernet cable.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_CONNECTION_SETTINGS", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase", 17000)]
		[LocalizableDisplayName("IDS_DISPLAY_NAME_NETCLIENT", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[LocalizableDescription("IDS_DESCRIPTION_NETCLIENT", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[HelpID(0x300000A), ReadOnly(true), SortOrder(17400)]
		public string NetClient
		{
			get
			{
				string netClient = "127.0.0.1";
				// For a Standard connection the grid shows a placeholder text instead of querying
				// the device. The literal loopback value is only returned if the read fails
				// silently for a UI caller.
				if (ConnectionType == InterfaceConnectionType.Standard && !IsAutomated)
				{
					netClient = RDV.Resources.RDVResources.IDS_DEFAULT_VALUE;
				}
				else
				{
					try
					{
						object netClientValue;
						bool res = GetDevicePropertyValue("NetworkClient", out netClientValue);
						if (res)
						{
							netClient = (string)netClientValue;
						}
						else
						{
							// Missing NetworkClient data is turned into a COMException so scripts
							// see an error. For the UI it is caught below and the default stays.
							throw new COMException(RDV.Resources.RDVResources.IDS_PROPERTY_NOT_AVAILABLE);
						}
					}
					catch (Exception ex)
					{
						if (IsAutomated)
						{
							throw ex;
						}
					}
				}
				return netClient;
			}
		}

		/// <summary>
		/// Gets the display name of platform instance.
		/// </summary>
		[Browsable(false)]
		public override string DisplayName
		{
			get { return base.DisplayName; }
		}

		/// <summary>
		/// Gets the type of the platform in a textual format like 'DS1005'.
		/// </summary>
		/// <remarks>See complete description of this property in the help of the corresponding PHS device..</remarks>
		[Browsable(true)]
		public override string TypeInternal
		{
			get { return base.TypeInternal; }
		}

		/// <summary>
		/// Supports PropertyChanged notifications on the following properties:
		/// <list type="bullet">
		///	<item><see cref="ConnectionType"/></item>
		///	<item><see cref="NetClient"/></item>
		///	<item><see cref="GeneralSettings"/></item>
		///	<item><see cref="Assignment"/></item>
		///	<item><see cref="RealTimeApplication"/></item>
		///	<item><see cref="ActiveVariableDescription"/></item>
		///	<item><see cref="ProcessorName"/></item>
		///	<item><see cref="MemoryInfo"/></item>
		///	<item><see cref="InventoryInformation"/></item>
		///	<item><see cref="BoardDetails"/></item>
		/// <item>
		/// <see cref="IPmDevice.Name"/>,
		/// <see cref="IPmDevice.UniqueName"/>,
		/// <see cref="IPmDevice.VariableDescriptions"/>,
		/// <see cref="IPmPlatform.Capabilities"/>,
		/// <see cref="IPmPlatform.Type"/>,
		/// <see cref="IPmPlatform.ConnectionState"/>,
		/// <see cref="IPmPlatform.CalibrationState"/>,
		/// <see cref="IPmPlatform.ProposedCalibrationState"/></item>
		/// </list>
		/// </summary>
		public event PropertyChangedEventHandler DS1005PropertyChanged;

		/// <summary>
		/// Gets the general settings of the DS1005 Platform.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_GENERAL_SETTINGS", "torneTec.PlatformObjects.Common.Resources.CommonResources", "torneTec.PlatformBase", -10000)]
		public IPmDS1005GeneralSettings GeneralSettings
		{
			get
			{
				//only for multiprocessor and multicore
				if (!IsAssignablePlatform)
				{
					object val;
					this.GetProperty(PlatformProperty.IsPartOfMulticoreSystem, out val);
					bool bIsMulticore = (bool)val;
					// A multicore member hides general settings from the property grid, but
					// scripts still receive the object.
					if (bIsMulticore && !IsAutomated)
					{
						return null;
					}
				}
				else if (IsAutomated)
				{
					throw new COMException(RDV.Resources.RDVResources.IDS_PROPERTY_NOT_AVAILABLE);
				}
				else
				{
					return null;
				}
				// The object is created lazily once and then reused, so property-grid and
				// scripting callers share the same instance.
				if (m_generalSettings == null)
				{
					m_generalSettings = new DS1005GeneralSettings(this);
				}
				return m_generalSettings;
			}
		}

		/// <summary>
		/// Gets the DS1005 memory information.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_MEMORY", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase", 18000)]
		public IPmDS1005MemoryInfo MemoryInfo
		{
			get
			{
				if (m_memoryInfo == null)
				{
					m_memoryInfo = new DS1005MemoryInfo(this);
				}
				return m_memoryInfo;
			}
		}

		/// <summary>
		/// Gets the autoamtion intreface for the board details.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_BOARD_DETAILS", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase", 19000)]
		public IPmDS1005BoardDetails BoardDetails
		{
			get
			{
				if (m_boardDetails == null)
				{
					m_boardDetails = new DS1005BoardDetails(this);
				}
				return m_boardDetails;
			}
		}

		/// <summary>
		/// Gets the name of the processor.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_COMMON", "torneTec.PlatformObjects.Common.Resources.CommonResources", "torneTec.PlatformBase", 99000)]
		[LocalizableDescription("IDS_DESCRIPTION_PROCESSOR_NAME", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[LocalizableDisplayName("IDS_DISPLAY_NAME_PROCESSOR_NAME", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[HelpID(0x3017001), Browsable(true), SortOrder(99100)]
		public string ProcessorName
		{
			get
			{
				string processorName = CommonResources.IDS_DEFAULT_VALUE;
				//only for multicore
				object val;
				GetProperty(PlatformProperty.IsPartOfMulticoreSystem, out val);
				// Outside a multicore system the processor name is meaningless, so the default
				// text is shown.
				if ((bool)val == true)
				{
					object objProcessorName;
					GetProperty(PlatformProperty.ProcessorName, out objProcessorName);
					// The "as" cast yields null if the property is not a string.
					processorName = objProcessorName as string;
				}
				return processorName;
			}
		}


		/// <summary>
		/// Gets the automation interface for communication of the IOBoards on the device.
		/// </summary>
		[Browsable(false)]
		public IPmIOPlatforms IOPlatforms
		{
			get
			{
				object objPlatformFactory = null;
				var subDeviceFactorySupport = this.Device as ISubDeviceFactorySupport;
				if (null != subDeviceFactorySupport)
				{
					subDeviceFactorySupport.GetSubDeviceFactory(out objPlatformFactory);
				}
				else
				{
					// Scripting access requires a device that can create sub devices. Otherwise a
					// COMException is raised instead of returning null.
					throw new COMException(CommonResources.IDS_NO_PLATFORM_EXCEPTION);
				}
				return objPlatformFactory as IPmIOPlatforms;

			}
		}

		/// <summary>
		/// Gets the automation interface for the inventory information.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_VERSION", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase", 13000)]
		public IPmInventoryInformation InventoryInformation
		{
			get
			{
				try
				{
					// Creation is retried on each read until it succeeds. A UI caller gets null
					// while it keeps failing.
					if (m_inventoryInformation == null)
					{
						m_inventoryInformation = new RDV.InventoryInformation(this.Device as IDeviceVersionStream);
					}
				}
				catch (Exception ex)
				{
					if (IsAutomated)
					{
						throw ex;
					}
				}
				return m_inventoryInformation;
			}
		}

		/// <summary>
		/// Gets the automation interface for the board assignment.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_ASSIGNMENT", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase", 20000)]
		[LocalizableDisplayName("IDS_DISPLAY_NAME_ASSIGNMENT", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[LocalizableDescription("IDS_DESCRIPTION_ASSIGNMENT", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[HelpID(0x3017000)]
		public IPmDS1005Assignment Assignment
		{
			get
			{
				//no assignment property for multicore platform
				if (!IsAssignablePlatform)
				{
					if (m_1005Assignment == null)
					{
						if (m_assignmentController != null)
						{
							m_1005Assignment = new DS1005Assignment(m_assignmentController);
						}
					}
				}
				else if (IsAutomated)
				{
					throw new COMException(RDV.Resources.RDVResources.IDS_PROPERTY_NOT_AVAILABLE);
				}
				else
				{
					return null;
				}
				return m_1005Assignment;
			}
		}

		/// <summary>
		/// Gets the automation interface for the loaded real-time application information and functions.
		/// </summary>
		[LocalizableCategory("IDS_CATEGORY_REALTIME_APPLICATION", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase", 16000)]
		[LocalizableDisplayName("IDS_DISPLAY_NAME_REALTIME_APPLICATION", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[LocalizableDescription("IDS_DESCRIPTION_REALTIME_APPLICATION", "torneTec.PlatformObjects.RDV.Resources.RDVResources", "torneTec.PlatformBase")]
		[HelpID(0x3000014), Browsable(true)]
		public IPmRealTimeApplication RealTimeApplication
		{
			get
			{
				if (null == m_RealTimeApplication)
				{
					m_RealTimeApplication = new RDV.RealTimeApplication(this);
				}
				return m_RealTimeApplication;
			}
		}

		#endregion

		#region Virtual methods from DeviceExtensionBase
		/// <summary>
		/// Is called by the configuration framework to notify the device object that a single device property was changed.
		/// </summary>
		/// <param name="propertyName">Name of changed property.</param>
		/// <returns>HRESULT</returns>
		public override int OnSingleDevicePropertyChanged(string propertyName)
		{
			switch (propertyName)
			{
				// Each device property change refreshes only the grid entries that depend on it,
				// and only once the related child object exists.
				case "ProcessorTemperature":
					if (m_boardDetails != null)
					{
						m_boardDetails.UpdateGridProperty("ProcessorTemperatureInternal");
					}
					break;
				case "ProcessorStatus":
					// Processor state changes are forwarded only after board details have been
					// created, so earlier changes are not reported.
					if (m_boardDetails != null)
					{
						base.OnProcessorStateChanged();
					}
					break;
				case "LoadedApplication":
					// Path and name both derive from the loaded application, so both are
					// refreshed.
					if (m_RealTimeApplication != null)
					{
						m_RealTimeApplication.UpdateGridProperty("FullPath");
						m_RealTimeApplication.UpdateGridProperty("Name");
					}
					break;
				case "FlashEPROMSize":
				case "GlobalRAMSize":
				case "L2CachSize":
					// The three memory sizes are shown together, so a change of one refreshes all of them.
					if (m_memoryInfo != null)
					{
						m_memoryInfo.UpdateGUI();
					}
					break;
				case "LoadedApplicationDate":
					if (m_RealTimeApplication != null)
					{
						m_RealTimeApplication.UpdateGridProperty("BuildDateTimeInternal");
					}
					break;
			}
			// Always returns S_OK, and unknown property names are ignored.
			return (0);
		}
		#endregion

		#region Events
		#region Implementation of 'IRTPEvents' interface

		/// <summary>
		/// Fired if the real-time application was loaded on the torneTec hardware platform.
		/// </summary>
		public event EventHandler<RTPEventArgs> RealTimeApplicationLoaded;

		/// <summary>
		/// Fired if the real-time application was started, this means the RTP processor was started.
		/// </summary>
		public event EventHandler<RTPEventArgs> RealTimeApplicationStarted;

		/// <summary>
		/// Fired if the real-time application was stopped, this means the RTP processor was stopped.
		/// </summary>
		public event EventHandler<RTPEventArgs> RealTimeApplicationStopped;

		/// <summary>
		/// Fired if the real-time application is no longer available on the torneTec hardware platform,
		/// this usually means that the real-time application was unloaded from the hardware
		/// platform.
		/// </summary>
		public event EventHandler<RTPEventArgs> RealTimeApplicationUnloaded;

		/// <summary>
		/// This method will be called by the framework when the the real-time application is loaded.
		/// This method raises the <see cref="RealTimeApplicationLoaded"/> event.
		/// </summary>
		/// <param name="realTimeApplicationName">Name of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationPath">Computer path of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationDate">Build date of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationInFlash">Is <c>True</c> if application is currently loaded from flash otherwise <c>False</c>.</param>
		/// <returns>HRESULT</returns>
		public int OnRealTimeApplicationLoaded(string realTimeApplicationName, string realTimeApplicationPath, object realTimeApplicationDate, bool realTimeApplicationInFlash)
		{
			return FireRealTimeEvent(RealTimeApplicationLoaded, realTimeApplicationName, realTimeApplicationPath, realTimeApplicationDate, realTimeApplicationInFlash);
		}

		/// <summary>
		/// This method will be called by the framework when the the real-time application is started.
		/// This method raises the <see cref="RealTimeApplicationStarted"/> event.
		/// </summary>
		/// <param name="realTimeApplicationName">Name of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationPath">Computer path of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationDate">Build date of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationInFlash">Is <c>True</c> if application is currently loaded from flash otherwise <c>False</c>.</param>
		/// <returns>HRESULT</returns>
		public int OnRealTimeApplicationStarted(string realTimeApplicationName, string realTimeApplicationPath, object realTimeApplicationDate, bool realTimeApplicationInFlash)
		{
			return FireRealTimeEvent(RealTimeApplicationStarted, realTimeApplicationName, realTimeApplicationPath, realTimeApplicationDate, realTimeApplicationInFlash);
		}

		/// <summary>
		/// This method will be called by the framework when real-time application is stopped.
		/// This method raises the <see cref="RealTimeApplicationStopped"/> event.
		/// </summary>
		/// <param name="realTimeApplicationName">Name of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationPath">Computer path of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationDate">Build date of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationInFlash">Is <c>True</c> if application is currently loaded from flash otherwise <c>False</c>.</param>
		/// <returns>HRESULT</returns>
		public int OnRealTimeApplicationStopped(string realTimeApplicationName, string realTimeApplicationPath, object realTimeApplicationDate, bool realTimeApplicationInFlash)
		{
			return FireRealTimeEvent(RealTimeApplicationStopped, realTimeApplicationName, realTimeApplicationPath, realTimeApplicationDate, realTimeApplicationInFlash);
		}

		/// <summary>
		/// This method will be called by the framework when the real-time application is unloaded.
		/// This method raises the <see cref="RealTimeApplicationUnloaded"/> event.
		/// </summary>
		/// <param name="realTimeApplicationName">Name of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationPath">Computer path of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationDate">Build date of real-time application that is loaded.</param>
		/// <param name="realTimeApplicationInFlash">Is <c>True</c> if application is currently loaded from flash otherwise <c>False</c>.</param>
		/// <returns>HRESULT</returns>
		public int OnRealTimeApplicationUnloaded(string realTimeApplicationName, string realTimeApplicationPath, object realTimeApplicationDate, bool realTimeApplicationInFlash)
		{
			return FireRealTimeEvent(RealTimeApplicationUnloaded, realTimeApplicationName, realTimeApplicationPath, realTimeApplicationDate, realTimeApplicationInFlash);
		}
		#endregion

		#region Implementation of 'IConnectionEvents' interface

		/// <summary>
		/// Fired with the first call to the <see cref="IPlatform.Connect" /> method. This implies that a
		/// connection to a platform was made.
		/// </summary>
		public event EventHandler<EventArgs> PlatformConnected;

		/// <summary>
		/// Fired after calling the <see cref="IPlatform.Disconnect" /> method for a last time.
		/// </summary>
		public event EventHandler<EventArgs> PlatformDisconnected;

		/// <summary>
		/// Fired if the hardware referred to by this platform object holds a valid license.
		/// </summary>
		public event EventHandler<EventArgs> PlatformPlugged;

		/// <summary>
		/// Fired if this platform object is no longer ready to communicate with the platform hardware, because
		/// the license key token was removed.
		/// </summary>
		public event EventHandler<EventArgs> PlatformUnplugged;

		/// <summary>
		/// This method will be called by the framework when a platform is connected.
		/// This method raises the <see cref="PlatformConnected"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformConnected()
		{
			return FireEvent(PlatformConnected);
		}

		/// <summary>
		/// This method will be called by the framework when a platform is disconnected.
		/// This method raises the <see cref="PlatformDisconnected"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformDisconnected()
		{
			return FireEvent(PlatformDisconnected);
		}

		/// <summary>
		/// This method will be called by the framework when a platform is plugged.
		/// This method raises the <see cref="PlatformPlugged"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformPlugged()
		{
			return FireEvent(PlatformPlugged);
		}

		/// <summary>
		/// This method will be called by the framework when a platform is unplugged.
		/// This method raises the <see cref="PlatformUnplugged"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformUnplugged()
		{
			return FireEvent(PlatformUnplugged);
		}
		#endregion

		#region Implementation of 'ICalibrationEvents' interface

		/// <summary>
		/// Fired during an online calibration, if the online calibration on the device was started.
		/// </summary>
		public event EventHandler<EventArgs> PlatformOnlineCalibrationStarted;

		/// <summary>
		/// Fired if online calibration is about to start.
		/// </summary>
		public event EventHandler<EventArgs> PlatformOnlineCalibrationStarting;

		/// <summary>
		/// Fired if starting online calibration failed.
		/// </summary>
		public event EventHandler<EventArgs> PlatformOnlineCalibrationStartingFailed;

		/// <summary>
		/// Fired during an online calibration, if the online calibration on the device was terminated.
		/// </summary>
		public event EventHandler<EventArgs> PlatformOnlineCalibrationStopped;

		/// <summary>
		/// This method will be called by the framework when platform online calibration is started.
		/// This method raises the <see cref="PlatformOnlineCalibrationStarted"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformOnlineCalibrationStarted()
		{
			return FireEvent(PlatformOnlineCalibrationStarted);
		}

		/// <summary>
		/// This method will be called by the framework when platform online calibration is stopped.
		/// This method raises the <see cref="PlatformOnlineCalibrationStopped"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformOnlineCalibrationStopped()
		{
			return FireEvent(PlatformOnlineCalibrationStopped);
		}

		/// <summary>
		/// This method will be called by the framework when platform online calibration is starting.
		/// This method raises the <see cref="PlatformOnlineCalibrationStarting"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformOnlineCalibrationStarting()
		{
			return FireEvent(PlatformOnlineCalibrationStarting);
		}

		/// <summary>
		/// This method will be called by the framework when platform online calibration is failed to start.
		/// This method raises the <see cref="PlatformOnlineCalibrationStartingFailed"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformOnlineCalibrationStartingFailed()
		{
			return FireEvent(PlatformOnlineCalibrationStartingFailed);
		}
		#endregion

		#region Implementation of 'IMeasurementEvents' interface

		/// <summary>
		/// Occurs when data of a measurement were lost or corrupted.
		/// </summary>
		public event EventHandler<EventArgs> PlatformMeasurementDataLost;

		/// <summary>
		/// Fired during a measurement, if the measurement on the device was started.
		/// </summary>
		public event EventHandler<EventArgs> PlatformMeasurementStarted;

		/// <summary>
		/// Fired if measuring is about to start.
		/// </summary>
		public event EventHandler<EventArgs> PlatformMeasurementStarting;

		/// <summary>
		/// Occurs when synchronous measuring start failed.
		/// </summary>
		public event EventHandler<EventArgs> PlatformMeasurementStartingFailed;

		/// <summary>
		/// Fired during a measurement, if the measurement on the device was stopped.
		/// </summary>
		public event EventHandler<EventArgs> PlatformMeasurementStopped;

		/// <summary>
		/// Fired when data is lost from measurement.
		/// This method raises the <see cref="PlatformMeasurementDataLost"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformMeasurementDataLost()
		{
			return FireEvent(PlatformMeasurementDataLost);
		}

		/// <summary>
		/// This method will be called by the framework when platform measurement is started.
		/// This method raises the <see cref="PlatformMeasurementStarted"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformMeasurementStarted()
		{
			return FireEvent(PlatformMeasurementStarted);
		}

		/// <summary>
		/// This method will be called by the framework when platform measurement is stopped.
		/// This method raises the <see cref="PlatformMeasurementStopped"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformMeasurementStopped()
		{
			return FireEvent(PlatformMeasurementStopped);
		}

		/// <summary>
		/// This method will be called by the framework when platform measurement is starting.
		/// This method raises the <see cref="PlatformMeasurementStarting"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformMeasurementStarting()
		{
			return FireEvent(PlatformMeasurementStarting);
		}

		/// <summary>
		/// This method will be called by the framework when platform measurement is failed to start.
		/// This method raises the <see cref="PlatformMeasurementStartingFailed"/> event.
		/// </summary>
		/// <returns>HRESULT</returns>
		public int OnPlatformMeasurementStartingFailed()
		{
			return FireEvent(PlatformMeasurementStartingFailed);
		}
		#endregion
		#endregion

		#region IPlatformRegister Members
		/// <summary>
		/// Gets or sets the assignment info of the device.
		/// </summary>
		[Browsable(false)]
		public override IAssignmentInfo AssignmentInfo
		{
			get
			{
				// A new AssignmentInfo is built on every read, so changes to the returned object
				// do not flow back unless it is assigned again.
				return new AssignmentInfo(m_assignmentController.AssignmentMode, new RDV.PlatformRegisterInfoFacade(m_assignmentController));
			}
			set
			{
				// Setting null is ignored. The local copy is forced to Port mode before register
				// info is built from it, while the assignment itself still uses the mode of the
				// incoming value.
				if (value != null)
				{
					var info = new AssignmentInfo(value);
					info.Mode = AssignmentMode.Port;
					IPlatformRegisterInfo regInfo = PlatformRegisterInfo.Create(info);
					AssignFromRegisterInfo(value.Mode, regInfo);
				}
			}
		}

		void IPlatformRegister.Register(IPlatformRegisterInfo registerInfo)
		{
			int iSerialNumber;
			if (registerInfo != null)
			{
				// A serial number that does not parse is stored as 0.
				Int32.TryParse(registerInfo.SerialNumber, out iSerialNumber);
			}
			else
			{
				iSerialNumber = 0;
			}
			this.SetDevicePropertyValue("RegisterSerialNumber", iSerialNumber);

			string strBoardName = registerInfo != null ? registerInfo.BoardName : "";
			this.SetDevicePropertyValue("RegisterBoardName", strBoardName);

			int iPortAddress = registerInfo != null ? registerInfo.PortAddress : 0;
			this.SetDevicePropertyValue("RegisterPortAddress", iPortAddress);

			string strIPAddress = registerInfo != null ? registerInfo.IPAddress : "";
			this.SetDevicePropertyValue("RegisterIPAddress", strIPAddress);

			int iConnectionType = registerInfo != null ? (int)registerInfo.ConnectionType : 0;
			this.SetDevicePropertyValue("RegisterConnectionType", iConnectionType);

			// ProcessorName is only applied when the configuration holds that key, so a register
			// call without it keeps the current processor name.
			if (registerInfo != null && registerInfo.Configuration.ContainsKey("ProcessorName"))
			{
				this.SetProperty(PlatformProperty.ProcessorName, registerInfo.Configuration["ProcessorName"]);
			}
			// The info is kept for AssignFromRegisterInfo, which falls back to it when called with
			// null.
			m_RegisterInfo = registerInfo;
		}

		/// <summary>
		/// Gets registration information which are needed for connection spot matching
		/// </summary>
		[Browsable(false)]
		public IPlatformRegisterInfo RegisterInfo
		{
			get
			{
				return m_RegisterInfo;
			}
		}
		#endregion

		#region Overrides of DeviceExtensionBase

		/// <summary>
		/// Connects to end refreshes all info stored inside platform object.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		protected override void ConnectInternal()
		{
			base.ConnectInternal();

			// Board detection and reading the board name only make sense after the base connect
			// has actually reached Connected. If the connection fails, boardName keeps its
			// previous value.
			if (this.ConnectionState == ConnectionState.Connected)
			{
				DS230xDetection oDs230Xdetection = new DS230xDetection(null, this.FeatureManager, null);
				oDs230Xdetection.DetectDs230xBoards(this);

				object osBoardName;
				if (GetProperty(PlatformProperty.ConnectedBoardName, out osBoardName))
				{
					boardName = osBoardName as string;
				}
			}
		}

		/// <summary>
		/// Disconnects form DS1005.
		/// </summary>
		protected override void DisconnectInternal()
		{
			base.DisconnectInternal();
			// The board name is cleared after the base disconnect so it never outlives the
			// connection.
			boardName = String.Empty;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Connects to the platform.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Is thrown in case the DS1005 multiprocessor is configured in a multicore system or the multicore system is connected.
		/// Due to the fact that the multiprocessors are configured as child platforms of the multicore platform, the multiprocessors cannot
		/// be connected. If necessary the multicore platform can be connected.
		/// </exception>
		private void Connect()
		{
			// This reads the multicore flag. Only scripted callers are refused for multiprocessor
			// members; UI calls still go through to the base Connect.
			object objValue;
			this.GetProperty(PlatformProperty.IsPartOfMulticoreSystem, out objValue);
			bool bIsMulticoreFlagSet = (bool)objValue;
			// The cast to bool assumes the property always yields a boxed bool, since a null value
			// would throw here.
			if (this.IsAutomated)
			{
				if (bIsMulticoreFlagSet)
				{
					throw new InvalidOperationException(RDV.Resources.RDVResources.IDS_EXCEPTION_METHOD_CALL_NOT_VALID_MP_MEMBER);
				}
			}
			base.Connect();
		}

		/// <summary>
		/// Disconnects from the platform.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// Is thrown in case the DS1005 multiprocessor is configured in a multicore system or the multicore system is disconnected.
		/// Due to the fact that the multiprocessors are configured as child platforms of the multicore platform, the multiprocessors cannot
		/// be disconnected. If necessary the multicore platform can be disconnected.
		/// </exception>
		private void Disconnect()
		{
			// Disconnect uses the same rule as Connect: it is refused only for automated callers
			// on a multicore member.
			object objValue;
			this.GetProperty(PlatformProperty.IsPartOfMulticoreSystem, out objValue);
			bool bIsMulticoreFlagSet = (bool)objValue;
			if (this.IsAutomated)
			{
				if (bIsMulticoreFlagSet)
				{
					throw new InvalidOperationException(RDV.Resources.RDVResources.IDS_EXCEPTION_METHOD_CALL_NOT_VALID_MP_MEMBER);
				}
			}
			base.Disconnect();
		}
		#endregion

		#region Overrides of DeviceExtensionBase
		/// <summary>
		/// Assigns device using the passed assignment mode and register info.
		/// </summary>
		/// <remarks>
		/// We are using this way of assignment because serial number is 0 for devices which came with devicesim.xml file
		/// We can solve the problem in future by assigning serial number to the simulated devices, but currently this is the
		/// only way.
		/// </remarks>
		/// <param name="mode">Mode of assignment like port/ip/serial number</param>
		/// <param name="registerInfo">
		/// Platform registeration info, from which assignment properties of the device should be retrived. If passed null
		/// the last passed register info will be used, if there was no registeration info set yet and the mode is port or IP,
		/// device will be assigned without serial number.
		/// </param>
		public override void AssignFromRegisterInfo(AssignmentMode mode, IPlatformRegisterInfo registerInfo)
		{
			// A null registerInfo falls back to the last info stored by Register. If neither
			// exists, nothing is assigned and no error is raised.
			IPlatformRegisterInfo info = registerInfo != null ? registerInfo : m_RegisterInfo;
			if (info != null)
			{
				this.SetProperty(PlatformProperty.AssignmentMode, mode);
				// The ProcessorName check uses registerInfo, not info, so a processor name is only
				// taken from freshly passed info and never from the stored fallback.
				if (registerInfo != null && registerInfo.Configuration.ContainsKey("ProcessorName"))
				{
					this.SetProperty(PlatformProperty.ProcessorName, info.Configuration["ProcessorName"]);
				}
				switch (mode)
				{
					#region AssignmentMode.ConnectionType
					case AssignmentMode.ConnectionType:
						this.SetProperty(PlatformProperty.ConnectionType, (int)info.ConnectionType);
						this.SetProperty(PlatformProperty.IPAddress, info.IPAddress);
						this.SetProperty(PlatformProperty.Port, 0);
						this.SetProperty(PlatformProperty.BoardName, "");
						// Each mode resets the properties it does not use, such as port, board
						// name and serial, so values left over from an earlier assignment mode
						// cannot influence matching.
						this.SetProperty(PlatformProperty.SerialNumber, 0);
						break;
					#endregion

					#region AssignmentMode.Port
					case AssignmentMode.Port:
						this.SetProperty(PlatformProperty.ConnectionType, (int)info.ConnectionType);
						this.SetProperty(PlatformProperty.IPAddress, info.IPAddress);
						this.SetProperty(PlatformProperty.Port, info.PortAddress);
						// In Port mode the board name is kept only when the port address is 0. A
						// nonzero port identifies the board by itself, so the name is cleared.
						this.SetProperty(PlatformProperty.BoardName, info.PortAddress == 0 ? info.BoardName : string.Empty);
						this.SetProperty(PlatformProperty.SerialNumber, 0);
						break;
					#endregion

					#region AssignmentMode.SerialNumber
					case AssignmentMode.SerialNumber:
						this.SetProperty(PlatformProperty.ConnectionType, (int)info.ConnectionType);
						this.SetProperty(PlatformProperty.IPAddress, info.IPAddress);
						this.SetProperty(PlatformProperty.Port, info.PortAddress);
						int serial;
						// A serial that is not numeric leaves serial at 0 through TryParse, so the
						// board is then matched without a serial number.
						Int32.TryParse(info.SerialNumber, out serial);
						this.SetProperty(PlatformProperty.SerialNumber, serial);
						this.SetProperty(PlatformProperty.BoardName, "");
						break;
						#endregion
				}
			}
			return;
		}
		#endregion

		#region Implementation of IFlashSupportingPlatform
		/// <summary>
		/// Clears the memory of a platform. The platform can be free of application and non-volatile memory, all free memory or individual parts or memory (as specified with parameter flashOption.
		/// </summary>
		/// <param name="options">A combination of flags from FlashOption
		/// <list type="bullet">
		///		<item>RealTimeApplication: to clear space occupied by real time application memory in flash.</item>
		///		<item>FlightRecorderData: to clear space occupied by flight recorder data</item>
		///		<item>NonvolatileVariables: to clear space occupied by non volatile memory.</item>
		///		<item>FlightRecorderAndRTApplication : to clear space occupied by flight recorder data and real time application memory.</item>
		///		<item>RTApplicationAndNVVariables: to clear space occupied by non valatile memory and real time application memory.</item>
		///		<item>NVVariablesAndFlightRecorderData: to clear space occupied by non volatile memory and flight recorder data.</item>
		///		<item>All : to clear all memory prestent on platform</item>
		///		<item>None: do dothing</item>
		/// </list></param>
		/// <returns>Returns true if clear is successful otherwise false</returns>
		bool IFlashSupportingPlatform.ClearFlash(FlashOption options)
		{
			// All takes its own path through ClearCompleteFlash rather than clearing the three
			// parts one by one. Every other value is tested bit by bit, so None clears nothing.
			if (options == FlashOption.All)
			{
				ClearCompleteFlash();
			}
			else
			{
				if ((options & FlashOption.RealTimeApplication) == FlashOption.RealTimeApplication)
				{
					ClearFlashApplicationMemory();
				}
				if ((options & FlashOption.FlightRecorderData) == FlashOption.FlightRecorderData)
				{
					ClearFlightRecorderMemory();
				}
				if ((options & FlashOption.NonvolatileVariables) == FlashOption.NonvolatileVariables)
				{
					ClearNonvolatileData();
				}
			}
			// The result is always true, because failures of the clear methods are not turned into
			// a false return.
			return true;
		}

		/// <summary>
		/// Options suppored by platform on clear flash method. This option represents bitwide or combination for following values: 
		/// <list type="bullet">
		///		<item>RealTimeApplication: representc clearing of real time application memory in flash.</item>
		///		<item>FlightRecorderData: represents clearingof flight recorder data</item>
		///		<item>NonvolatileVariables: represents clearing  non volatile memory.</item>
		///		<item>FlightRecorderAndRTApplication : represents of flight recorder data and real time application memory.</item>
		///		<item>RTApplicationAndNVVariables: represents clearing of non valatile memory and real time application memory.</item>
		///		<item>NVVariablesAndFlightRecorderData: represents clearing of non volatile memory and flight recorder data.</item>
		///		<item>All : represents clearing of all memory prestent on platform</item>
		/// </list>
		/// </summary>
		FlashOption IFlashSupportingPlatform.Options
		{
			get
			{
				return FlashOption.All;
			}
		}

		/// <summary>
		/// Gets the name of loaded real time application from flash.
		/// </summary>
		string IFlashSupportingPlatform.RTApplication
		{
			get
			{
				IDeviceProperties deviceProperties = this.PoInternalInterfaces as IDeviceProperties;
				if (null != deviceProperties)
				{
					object objAppName;
					deviceProperties.GetProperty("ApplicationInFlash", out objAppName);
					// The device reports "No Application loaded." as text when flash holds no
					// application. That text is compared case-insensitively and mapped to an empty
					// string, and a non-string value also gives an empty string.
					if (objAppName is string && (String.Compare((objAppName as string), "No Application loaded.", true) != 0))
					{
						return (objAppName as string);
					}
				}

				return "";
			}
		}
		#endregion

		#region IIOBoardSupportingPlatform Members

		/// <summary>
		/// Gets the collection of platforms of type IOBoard plugged to the platform.
		/// </summary>
		[Browsable(false)]
		public IEnumerable<IIOBoard> IOBoards
		{
			get
			{
				//This property is for internal use only
				List<IIOBoard> boards = new List<IIOBoard>();
				var subDeviceFactorySupport = this.Device as ISubDeviceFactorySupport;
				object objPlatforms = null;
				// A device without sub-device support, or a factory that is not IIOPlatforms,
				// gives an empty list rather than null.
				if (null != subDeviceFactorySupport)
				{
					subDeviceFactorySupport.GetSubDeviceFactory(out objPlatforms);
				}

				if (null != objPlatforms)
				{
					IIOPlatforms ioPlatforms = objPlatforms as IIOPlatforms;
					if (null != ioPlatforms)
					{
						foreach (object o in ioPlatforms)
						{
							// Factory entries that are not IO boards are skipped.
							if (o is IIOBoard)
							{
								boards.Add(o as IIOBoard);
							}
						}
					}
				}
				return boards;
			}
		}
		#endregion

		#region Overrides PhsPlatformBase

		/// <summary>
		/// Sets the connection properties, of a plugged device.
		/// </summary>
		/// <param name="registerInfo">Contains connection info.</param>
		protected override void SetConnectionProperties(IPlatformRegisterInfo registerInfo)
		{
			// This mirrors IPlatformRegister.Register but leaves ProcessorName and the stored
			// register info unchanged. The inner null checks never fail here because of the outer
			// check.
			if (registerInfo != null)
			{
				int iSerialNumber;
				if (registerInfo != null)
				{
					Int32.TryParse(registerInfo.SerialNumber, out iSerialNumber);
				}
				else
				{
					iSerialNumber = 0;
				}
				this.SetDevicePropertyValue("RegisterSerialNumber", iSerialNumber);

				string strBoardName = registerInfo != null ? registerInfo.BoardName : "";
				this.SetDevicePropertyValue("RegisterBoardName", strBoardName);

				int iPortAddress = registerInfo != null ? registerInfo.PortAddress : 0;
				this.SetDevicePropertyValue("RegisterPortAddress", iPortAddress);

				string strIPAddress = registerInfo != null ? registerInfo.IPAddress : "";
				this.SetDevicePropertyValue("RegisterIPAddress", strIPAddress);

				int iConnectionType = registerInfo != null ? (int)registerInfo.ConnectionType : 0;
				this.SetDevicePropertyValue("RegisterConnectionType", iConnectionType);
			}
			else
			{
				this.SetDevicePropertyValue("RegisterSerialNumber", 0);
				this.SetDevicePropertyValue("RegisterBoardName", string.Empty);
				this.SetDevicePropertyValue("RegisterPortAddress", 0);
				this.SetDevicePropertyValue("RegisterIPAddress", string.Empty);
				this.SetDevicePropertyValue("RegisterConnectionType", 0);
			}
		}
		#endregion

		#region Overrides PhsExDevice
		/// <summary>
		/// Determined whether this device supports the specified platform information.
		/// </summary>
		/// <param name="poInformation">Platform information that will be checked for support.</param>
		/// <returns>True or false</returns>
		public override bool HasPlatformInformation(PlatformInformation poInformation)
		{
			#region Part of multicore system
			// The multicore question is answered from the local property, and all other
			// information is left to the base class.
			if (poInformation == PlatformInformation.IsPartOfMulticoreSystem)
			{
				object objValue;
				this.GetProperty(PlatformProperty.IsPartOfMulticoreSystem, out objValue);
				bool bIsMulticoreFlagSet = (bool)objValue;
				return bIsMulticoreFlagSet;
			}
			#endregion
			else
			{
				return base.HasPlatformInformation(poInformation);
			}
		}
		/// <summary>
		/// Get the platform information.
		/// </summary>
		/// <param name="poInformation">The platform information that shoud be retrived.</param>
		/// <returns>Value representing platform information.</returns>
		public override object GetPlatformInformation(PlatformInformation poInformation)
		{
			object oValue = null;

			#region Part of multicore system
			// The multicore flag is boxed as a bool, and all other information comes from the base
			// class.
			if (poInformation == PlatformInformation.IsPartOfMulticoreSystem)
			{
				object objValue;
				this.GetProperty(PlatformProperty.IsPartOfMulticoreSystem, out objValue);
				bool bIsMulticoreFlagSet = (bool)objValue;
				oValue = bIsMulticoreFlagSet;
			}
			#endregion
			else
			{
				oValue = base.GetPlatformInformation(poInformation);
			}

			return oValue;
		}

		#endregion
		#region S4MI Members

		#region IPmDevice methods and properties
		string IPmDS1005Platform.NetClient
		{
			get
			{
				// Every scripting entry point below follows one pattern: when the caller is off
				// the STA thread, the call is re-dispatched through m_STAInvoker onto it.
				// Otherwise the member runs inside an AutomationFlag scope, so IsAutomated is true
				// and errors are thrown instead of swallowed.
				if (m_STAInvoker.InvokeRequired == true)
				{
					// The delegate is bound by the explicit interface member's full name. Renaming
					// the interface, its namespace or this property breaks the binding at run
					// time, not at compile time.
					var delg = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_NetClient");
					return m_STAInvoker.Call<string>(delg);
				}
				string result;
				// The AutomationFlag scope makes NetClient read the device property even for a
				// Standard connection. Without the flag, that case returns the default display
				// text instead of an address.
				using (new AutomationFlag(true))
					result = NetClient;
				return result;
			}
		}
		InterfaceConnectionType IPmDS1005Platform.ConnectionType
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<InterfaceConnectionType>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<InterfaceConnectionType>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_ConnectionType");
					return m_STAInvoker.Call<InterfaceConnectionType>(delg);
				}
				InterfaceConnectionType result;
				using (new AutomationFlag(true))
					result = ConnectionType;
				return result;
			}
		}
		IPmDS1005MemoryInfo IPmDS1005Platform.MemoryInfo
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<IPmDS1005MemoryInfo>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmDS1005MemoryInfo>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_MemoryInfo");
					return m_STAInvoker.Call<IPmDS1005MemoryInfo>(delg);
				}
				IPmDS1005MemoryInfo result;
				using (new AutomationFlag(true))
					result = MemoryInfo;
				return result;
			}
		}
		IPmDS1005GeneralSettings IPmDS1005Platform.GeneralSettings
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<IPmDS1005GeneralSettings>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmDS1005GeneralSettings>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_GeneralSettings");
					return m_STAInvoker.Call<IPmDS1005GeneralSettings>(delg);
				}
				IPmDS1005GeneralSettings result;
				using (new AutomationFlag(true))
					result = GeneralSettings;
				return result;
			}
		}
		IPmDS1005BoardDetails IPmDS1005Platform.BoardDetails
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<IPmDS1005BoardDetails>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmDS1005BoardDetails>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_BoardDetails");
					return m_STAInvoker.Call<IPmDS1005BoardDetails>(delg);
				}
				IPmDS1005BoardDetails result;
				using (new AutomationFlag(true))
					result = BoardDetails;
				return result;
			}
		}
		IPmDS1005Assignment IPmDS1005Platform.Assignment
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<IPmDS1005Assignment>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmDS1005Assignment>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_Assignment");
					return m_STAInvoker.Call<IPmDS1005Assignment>(delg);
				}
				IPmDS1005Assignment result;
				using (new AutomationFlag(true))
					result = Assignment;
				return result;
			}
		}

		string IPmDS1005Platform.Name
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_Name");
					return m_STAInvoker.Call<string>(delg);
				}
				string result;
				using (new AutomationFlag(true))
					result = Name;
				return result;
			}
		}
		string IPmDS1005Platform.DisplayName
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_DisplayName");
					return m_STAInvoker.Call<string>(delg);
				}
				string result;
				using (new AutomationFlag(true))
					result = DisplayName;
				return result;
			}
		}
		string IPmDS1005Platform.UniqueName
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<string>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_UniqueName");
					return m_STAInvoker.Call<string>(delg);
				}
				string result;
				using (new AutomationFlag(true))
					result = UniqueName;
				return result;
			}
		}
		bool IPmDS1005Platform.IsAssignable
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_IsAssignable");
					return m_STAInvoker.Call<bool>(delg);
				}
				bool result;
				using (new AutomationFlag(true))
					result = IsAssignable;
				return result;
			}
		}
		ConnectionState IPmDS1005Platform.ConnectionState
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<ConnectionState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<ConnectionState>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_ConnectionState");
					return m_STAInvoker.Call<ConnectionState>(delg);
				}
				ConnectionState result;
				using (new AutomationFlag(true))
					result = ConnectionState;
				return result;
			}
		}
		Capabilities IPmDS1005Platform.Capabilities
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<Capabilities>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<Capabilities>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_Capabilities");
					return m_STAInvoker.Call<Capabilities>(delg);
				}
				Capabilities result;
				using (new AutomationFlag(true))
					result = Capabilities;
				return result;
			}
		}
		PlatformType IPmDS1005Platform.Type
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<PlatformType>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<PlatformType>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_Type");
					return m_STAInvoker.Call<PlatformType>(delg);
				}
				PlatformType result;
				using (new AutomationFlag(true))
					result = Type;
				return result;
			}
		}
		PlatformCalibrationState IPmDS1005Platform.CalibrationState
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<PlatformCalibrationState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<PlatformCalibrationState>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_CalibrationState");
					return m_STAInvoker.Call<PlatformCalibrationState>(delg);
				}
				PlatformCalibrationState result;
				using (new AutomationFlag(true))
					result = CalibrationState;
				return result;
			}
		}
		PlatformProposedCalibrationState IPmDS1005Platform.ProposedCalibrationState
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<PlatformProposedCalibrationState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<PlatformProposedCalibrationState>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_ProposedCalibrationState");
					return m_STAInvoker.Call<PlatformProposedCalibrationState>(delg);
				}
				PlatformProposedCalibrationState result;
				using (new AutomationFlag(true))
					result = ProposedCalibrationState;
				return result;
			}
		}
		IPmInventoryInformation IPmDS1005Platform.InventoryInformation
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<IPmInventoryInformation>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmInventoryInformation>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_InventoryInformation");
					return m_STAInvoker.Call<IPmInventoryInformation>(delg);
				}
				IPmInventoryInformation result;
				using (new AutomationFlag(true))
					result = InventoryInformation;
				return result;
			}
		}
		IPmIOPlatforms IPmDS1005Platform.IOPlatforms
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<IPmIOPlatforms>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmIOPlatforms>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_IOPlatforms");
					return m_STAInvoker.Call<IPmIOPlatforms>(delg);
				}
				IPmIOPlatforms result;
				using (new AutomationFlag(true))
					result = IOPlatforms;
				return result;
			}
		}
		MeasurementState IPmDS1005Platform.MeasurementState
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<MeasurementState>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<MeasurementState>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_MeasurementState");
					return m_STAInvoker.Call<MeasurementState>(delg);
				}
				MeasurementState result;
				using (new AutomationFlag(true))
					result = MeasurementState;
				return result;
			}
		}
		IPmRealTimeApplication IPmDS1005Platform.RealTimeApplication
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<IPmRealTimeApplication>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<IPmRealTimeApplication>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_RealTimeApplication");
					return m_STAInvoker.Call<IPmRealTimeApplication>(delg);
				}
				IPmRealTimeApplication result;
				using (new AutomationFlag(true))
					result = RealTimeApplication;
				return result;
			}
		}
		object IPmDS1005Platform.VariableDescriptions
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<object>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<object>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_VariableDescriptions");
					return m_STAInvoker.Call<object>(delg);
				}
				object result;
				using (new AutomationFlag(true))
					result = VariableDescriptions;
				return result;
			}
		}
		object IPmDS1005Platform.ActiveVariableDescription
		{
			get
			{
				if (m_STAInvoker.InvokeRequired == true)
				{
					var delg = (STAInvoker.STACallWrapper<object>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<object>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.get_ActiveVariableDescription");
					return m_STAInvoker.Call<object>(delg);
				}
				object result;
				using (new AutomationFlag(true))
					result = ActiveVariableDescription;
				return result;
			}
		}
		bool IPmDS1005Platform.CanStartOnlineCalibration()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.CanStartOnlineCalibration");
				return m_STAInvoker.Call<bool>(delg);
			}
			bool result;
			using (new AutomationFlag(true))
				result = CanStartOnlineCalibration();
			return result;
		}
		bool IPmDS1005Platform.CanStopOnlineCalibration()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.CanStopOnlineCalibration");
				return m_STAInvoker.Call<bool>(delg);
			}
			bool result;
			using (new AutomationFlag(true))
				result = CanStopOnlineCalibration();
			return result;
		}
		void IPmDS1005Platform.StartOnlineCalibration()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.StartOnlineCalibration");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				StartOnlineCalibration();
			return;
		}
		void IPmDS1005Platform.StopOnlineCalibration()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.StopOnlineCalibration");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				StopOnlineCalibration();
			return;
		}
		void IPmDS1005Platform.LoadRealtimeApplication(string ApplicationFullPath)
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<string>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.LoadRealtimeApplication");
				m_STAInvoker.Call(delg, ApplicationFullPath);
				return;
			}
			using (new AutomationFlag(true))
				LoadRealtimeApplication(ApplicationFullPath);
			return;
		}
		void IPmDS1005Platform.StopRTP()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.StopRTP");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				StopRTP();
			return;
		}
		bool IPmDS1005Platform.CanStartMeasurement()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.CanStartMeasurement");
				return m_STAInvoker.Call<bool>(delg);
			}
			bool result;
			using (new AutomationFlag(true))
				result = CanStartMeasurement();
			return result;
		}
		bool IPmDS1005Platform.CanStopMeasurement()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapper<bool>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapper<bool>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.CanStopMeasurement");
				return m_STAInvoker.Call<bool>(delg);
			}
			bool result;
			using (new AutomationFlag(true))
				result = CanStopMeasurement();
			return result;
		}
		void IPmDS1005Platform.StartMeasurement()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.StartMeasurement");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				StartMeasurement();
			return;
		}
		void IPmDS1005Platform.StopMeasurement()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.StopMeasurement");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				StopMeasurement();
			return;
		}
		void IPmDS1005Platform.Connect()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.Connect");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				Connect();
			return;
		}
		void IPmDS1005Platform.Disconnect()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.Disconnect");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				Disconnect();
			return;
		}
		void IPmDS1005Platform.ClearCompleteFlash()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.ClearCompleteFlash");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				ClearCompleteFlash();
			return;
		}
		void IPmDS1005Platform.LoadRealTimeApplicationToFlash(string ApplicationFullPath)
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid<string>)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid<string>), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.LoadRealTimeApplicationToFlash");
				m_STAInvoker.Call(delg, ApplicationFullPath);
				return;
			}
			using (new AutomationFlag(true))
				LoadRealTimeApplicationToFlash(ApplicationFullPath);
			return;
		}
		void IPmDS1005Platform.ClearFlashApplicationMemory()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.ClearFlashApplicationMemory");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				ClearFlashApplicationMemory();
			return;
		}
		void IPmDS1005Platform.ClearFlightRecorderMemory()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.ClearFlightRecorderMemory");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				ClearFlightRecorderMemory();
			return;
		}
		void IPmDS1005Platform.ClearNonvolatileData()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.ClearNonvolatileData");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				ClearNonvolatileData();
			return;
		}
		void IPmDS1005Platform.UploadFlightRecorderData()
		{
			if (m_STAInvoker.InvokeRequired == true)
			{
				var delg = (STAInvoker.STACallWrapperVoid)Delegate.CreateDelegate(typeof(STAInvoker.STACallWrapperVoid), this, "torneTec.PlatformManagement.Automation.IPmDS1005Platform.UploadFlightRecorderData");
				m_STAInvoker.Call(delg);
				return;
			}
			using (new AutomationFlag(true))
				UploadFlightRecorderData();
			return;
		}
		#endregion // IPmDevice methods and properties

		#endregion

		/// <summary>
		/// The sub module number returned for this platform type by GetSubModuleNumber.
		/// </summary>
		private static int s_siSubModuleNumber = 400;

	}//class

}//namespace
