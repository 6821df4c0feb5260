namespace torneTec.PlatformManagement.Automation
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Automation interface of the DS1005 memory information; sizes are in bytes.
    /// </summary>
    [ComVisible(true)]
    public interface IPmDS1005MemoryInfo
    {
        /// <summary>
        /// Gets the L2 cache size.
        /// </summary>
        int L2CacheSize { get; }

        /// <summary>
        /// Gets the global RAM size.
        /// </summary>
        int GlobalRAMSize { get; }

        /// <summary>
        /// Gets the flash EPROM size.
        /// </summary>
        int FlashEPROMSize { get; }
    }
}
