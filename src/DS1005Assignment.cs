using System;

namespace torneTec.PlatformObjects
{
    using System.Runtime.InteropServices;

    using torneTec.Common.Automation;
    using torneTec.PlatformManagement.Automation;

    /// <summary>
    /// Represents the board assignment of the DS1005 extension, the first device-settings page.
    /// </summary>
    [ComVisible(true)]
    [ComDefaultInterface(typeof(IPmDS1005Assignment))]
    public class DS1005Assignment : IPmDS1005Assignment
    {
        /// <summary>
        /// Represents the controller that decides the supported modes and whether they can be edited.
        /// </summary>
        private DS1005AssignmentController m_assignmentController;

        /// <summary>
        /// Represents helper logic to invoke in STA thread.
        /// </summary>
        private STAInvoker m_STAInvoker = new STAInvoker();

        /// <summary>
        /// Initializes a new instance of the <see cref="DS1005Assignment"/> class.
        /// </summary>
        /// <param name="controller">Assignment controller of the DS1005.</param>
        public DS1005Assignment(DS1005AssignmentController controller)
        {
            this.m_assignmentController = controller;
        }

        /// <summary>
        /// Gets or sets the assignment mode. A mode that is not supported, or a change while the
        /// assignment is not editable, is refused.
        /// </summary>
        public AssignmentMode Mode
        {
            get
            {
                return this.m_assignmentController.AssignmentMode;
            }

            set
            {
                if (!this.m_assignmentController.SupportsAssignmentMode(value) || !this.m_assignmentController.AssignmentEditable())
                {
                    throw new InvalidOperationException("The assignment mode " + value + " cannot be set now.");
                }

                this.m_assignmentController.AssignmentMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the assignment mode.
        /// </summary>
        AssignmentMode IPmDS1005Assignment.Mode
        {
            get
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    var fkt = (STAInvoker.STACallWrapper<AssignmentMode>)Delegate.CreateDelegate(
                         typeof(STAInvoker.STACallWrapper<AssignmentMode>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005Assignment.get_Mode");

                    return m_STAInvoker.Call<AssignmentMode>(fkt);
                }

                AssignmentMode returnValue;
                using (new AutomationFlag(true))
                {
                    returnValue = this.Mode;
                }

                return returnValue;
            }

            set
            {
                if (m_STAInvoker.InvokeRequired)
                {
                    var fkt = (STAInvoker.STACallWrapperVoid<AssignmentMode>)Delegate.CreateDelegate(
                          typeof(STAInvoker.STACallWrapperVoid<AssignmentMode>), this, @"torneTec.PlatformManagement.Automation.IPmDS1005Assignment.set_Mode");

                    m_STAInvoker.Call<AssignmentMode>(fkt, value);
                    return;
                }

                using (new AutomationFlag(true))
                {
                    this.Mode = value;
                }
            }
        }
    }
}
