/*
 * Checks the board's memory sizes. The grid shows the device's size strings as they are, while the
 * script converts them to bytes. Conversion needs a connected board and a known unit. Results too
 * large for the script are refused with a COMException, as are missing sizes.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformObjects;
using torneTec.PlatformObjects.Common.Resources;
using Xunit;

namespace DS1005.Tests
{
    public class MemoryInfoTests
    {
        [Fact]
        public void ScriptReadsTheSizesInBytesFromAConnectedBoard()
        {
            var platform = Host.Platform(("FlashEPROMSize", "16 MByte"), ("GlobalRAMSize", "1 gbyte"), ("L2CachSize", "512 KByte"));
            platform.Connect();
            var grid = (DS1005MemoryInfo)platform.MemoryInfo;
            IPmDS1005MemoryInfo script = ((IPmDS1005Platform)platform).MemoryInfo;

            Assert.Equal("16 MByte", grid.FlashEPROMSizeInternal);
            // 16 MByte is 16 × 1024 × 1024 = 16777216. The lowercase "1 gbyte" still converts, to
            // 1073741824, and 512 KByte becomes 524288.
            Assert.Equal(16777216, script.FlashEPROMSize);
            Assert.Equal(1073741824, script.GlobalRAMSize);
            Assert.Equal(524288, script.L2CacheSize);
        }

        [Fact]
        public void SizesAreRefusedWhileDisconnectedOrForAnUnknownUnit()
        {
            var platform = Host.Platform(("FlashEPROMSize", "16 MByte"), ("GlobalRAMSize", "16 Words"));
            IPmDS1005MemoryInfo script = ((IPmDS1005Platform)platform).MemoryInfo;

            var disconnected = Assert.Throws<COMException>(() => script.FlashEPROMSize);
            platform.Connect();
            // "Words" is not a known unit, so even a connected board gives an
            // invalid-internal-value error. A size missing from the device also throws.
            var invalid = Assert.Throws<COMException>(() => script.GlobalRAMSize);

            Assert.Equal(CommonResources.IDS_EXCEPT_PROP_NOT_READABLE_WHILE_DISCONNECTED, disconnected.Message);
            Assert.Equal(CommonResources.IDS_EXCEPT_PROP_INVALID_INTERNAL_VALUE, invalid.Message);
            Assert.Throws<COMException>(() => script.L2CacheSize);

            // Both 2 GByte and 2048 MByte come to 2147483648 bytes, one past Int32.MaxValue, and
            // both are refused.
            var large = Host.Platform(("FlashEPROMSize", "2 GByte"), ("GlobalRAMSize", "2048 MByte"));
            large.Connect();
            IPmDS1005MemoryInfo largeScript = ((IPmDS1005Platform)large).MemoryInfo;
            Assert.Throws<COMException>(() => largeScript.FlashEPROMSize);
            Assert.Throws<COMException>(() => largeScript.GlobalRAMSize);
        }

        [Fact]
        public void GridShowsThePlaceholderForAMissingOrDashedSize()
        {
            // A dash, a number that is not a string, and a missing property all show as "---".
            var grid = (DS1005MemoryInfo)Host.Platform(("FlashEPROMSize", "-"), ("GlobalRAMSize", 16)).MemoryInfo;

            Assert.Equal("---", grid.FlashEPROMSizeInternal);
            Assert.Equal("---", grid.GlobalRAMSizeInternal);
            Assert.Equal("---", grid.L2CacheSizeInternal);
        }

        [Fact]
        public void ChangedSizeOnTheBoardRefreshesTheGrid()
        {
            var platform = Host.Platform(("GlobalRAMSize", "16 MByte"));
            var grid = (DS1005MemoryInfo)platform.MemoryInfo;
            var changed = new List<string>();
            grid.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            platform.SetDevicePropertyValue("GlobalRAMSize", "32 MByte");

            // Changing one size raises PropertyChanged for all three sizes, in this order.
            Assert.Equal(new[] { "FlashEPROMSizeInternal", "GlobalRAMSizeInternal", "L2CacheSizeInternal" }, changed);
            Assert.Equal("32 MByte", grid.GlobalRAMSizeInternal);
        }
    }
}
