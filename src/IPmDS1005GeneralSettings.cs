namespace torneTec.PlatformManagement.Automation
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Automation interface of the DS1005 general settings.
    /// </summary>
    [ComVisible(true)]
    public interface IPmDS1005GeneralSettings
    {
        /// <summary>
        /// Gets or sets the online calibration behavior that is executed when the application starts.
        /// </summary>
        OnlineCalibrationBehavior StartOnlineCalibrationBehavior { get; set; }

        /// <summary>
        /// Tells whether the behavior is supported.
        /// </summary>
        /// <param name="behavior">Behavior to check.</param>
        /// <returns>True if supported.</returns>
        bool SupportsStartOnlineCalibrationBehavior(OnlineCalibrationBehavior behavior);
    }
}
