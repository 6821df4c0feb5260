namespace torneTec.PlatformObjects
{
    using torneTec.PlatformManagement.Automation;
    using torneTec.PlatformObjects;
    using torneTec.PlatformObjects.RDV;

    /// <summary>
    /// Controls which address assignment modes the DS1005 supports and whether the assignment can be edited.
    /// </summary>
    public class DS1005AssignmentController : AssignmentControllerBase
    {
        /// <summary>
        /// Represents the platform extension of the DS1005.
        /// </summary>
        private DS1005Platform m_DS1005Platform;

        /// <summary>
        /// Initializes a new instance of the <see cref="DS1005AssignmentController"/> class.
        /// </summary>
        /// <param name="device">Device extension.</param>
        public DS1005AssignmentController(DS1005Platform device)
            : base(device)
        {
            this.m_DS1005Platform = device;
        }

        /// <summary>
        /// Returns value for existing supported AssignmentMode
        /// </summary>
        /// <param name="mode">existing supported AssignmentMode</param>
        /// <returns>true if the platform supports the passed AssignmentMode, otherwise false.</returns>
        public override bool SupportsAssignmentMode(AssignmentMode mode)
        {
            bool supports = false;
            // Members of a multiprocessor system allow only Software and SoftwareManual;
            // UserPreferences and every other mode are rejected. Modes for other boards are
            // decided by the base class.
            if (this.IsMpSystemMember())
            {
                if (AssignmentMode.Software == mode)
                {
                    supports = true;
                }
                else if (AssignmentMode.SoftwareManual == mode)
                {
                    supports = true;
                }
                else if (AssignmentMode.UserPreferences == mode)
                {
                    supports = false;
                }
            }
            else
            {
                supports = base.SupportsAssignmentMode(mode);
            }

            return supports;
        }

        /// <summary>
        /// Is the method allows to modify the IP Configuration
        /// </summary>
        /// <returns>True if the assignment can be edited, otherwise false.</returns>
        public override bool AssignmentEditable()
        {
            bool isEditable = false;
            // Interactive use also blocks editing for multiprocessor members. Under automation
            // only the connection state is checked, so clients can still edit a member's
            // assignment while it is disconnected.
            if (!this.m_platform.IsAutomated)
            {
                isEditable = this.DeviceIsDisconnect() && !this.IsMpSystemMember();
            }
            else
            {
                isEditable = this.DeviceIsDisconnect();
            }

            return isEditable;
        }

        /// <summary>
        /// Describes DS1005 is member of an MP system.
        /// </summary>
        /// <returns>True or false.</returns>
        public bool IsMpSystemMember()
        {
            // Unlike IsMpDevice in the general settings, this lets errors through: a null or
            // non-bool property value throws here instead of giving false.
            return (bool)this.m_DS1005Platform.GetPropertyValueFromDeviceProperty("IsMPSystemDevice");
        }
    }
}
