namespace torneTec.PlatformManagement.Automation
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Automation interface of the DS1005 board assignment.
    /// </summary>
    [ComVisible(true)]
    public interface IPmDS1005Assignment
    {
        /// <summary>
        /// Gets or sets the assignment mode.
        /// </summary>
        AssignmentMode Mode { get; set; }
    }
}
