/*
 * Checks the board details of a plugged board. The script interface returns typed values, while
 * the grid object shows the same values as display strings and raises PropertyChanged when the
 * board reports new ones. Board() plugs a stub whose device properties cover every detail read
 * here.
 */
using System.Collections.Generic;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformObjects;
using Xunit;

namespace DS1005.Tests
{
    public class BoardDetailsTests
    {
        private static DS1005Platform Board()
        {
            return Host.Platform(
                ("ProcessorTemperature", 41.5), ("ProcessorFrequency", 1000), ("BusFrequency", 133.3), ("PortAddress", 0x300),
                ("SerialNumber", 4711), ("ProcessorType", "PPC750GX"), ("BoardVersion", "DS1005-09"), ("ProcessorStatus", "Running"));
        }

        [Fact]
        public void ScriptReadsTheBoardDetails()
        {
            var platform = Board();
            IPmDS1005BoardDetails script = ((IPmDS1005Platform)platform).BoardDetails;
            var grid = (DS1005BoardDetails)platform.BoardDetails;

            Assert.Equal(41.5, script.ProcessorTemperature);
            // The integer device value 1000 comes back as the double 1000.0.
            Assert.Equal(1000.0, script.ProcessorFrequency);
            Assert.Equal(133.3, script.BusFrequency);
            Assert.Equal(0x300, script.PortAddress);
            Assert.Equal(4711, script.SerialNumber);
            Assert.Equal("PPC750GX", script.ProcessorType);
            Assert.Equal("DS1005-09", script.BoardVersion);
            Assert.Equal(ProcessorState.Running, script.ProcessorState);
            Assert.Equal("133.3", grid.BusFrequencyInternal);
            // The grid shows the port in decimal: 0x300 is 768.
            Assert.Equal("768", grid.PortAddressInternal);
        }

        [Fact]
        public void TemperatureAndStateChangesRefreshTheGrid()
        {
            var platform = Board();
            var grid = (DS1005BoardDetails)platform.BoardDetails;
            var changed = new List<string>();
            grid.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            platform.SetDevicePropertyValue("ProcessorTemperature", 52.0);
            platform.SetDevicePropertyValue("ProcessorStatus", "Stopped");

            // Exactly two notifications arrive, in the order the device properties changed. The
            // value 52.0 is shown as "52".
            Assert.Equal(new[] { "ProcessorTemperatureInternal", "ProcessorStateInternal" }, changed);
            Assert.Equal("52", grid.ProcessorTemperatureInternal);
            Assert.Equal(ProcessorState.Stopped, grid.ProcessorStateInternal);
        }
    }
}
