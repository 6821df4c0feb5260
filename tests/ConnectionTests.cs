/*
 * Checks connecting and disconnecting the platform and reading its connection settings. Each test
 * plugs a stub board with the device properties under test. It then compares what the script
 * interface returns with what the platform's grid-facing properties show. Script calls are refused
 * for a multicore member. Where a device value is missing or unreadable, the script throws while
 * the grid falls back to a default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformManagement.Foundation;
using torneTec.PlatformObjects.RDV.Resources;
using Xunit;

namespace DS1005.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void ScriptConnectsAndDisconnectsTheBoard()
        {
            var platform = Host.Platform(("BoardName", "ds1005_7"), ("PluggedIOBoards", "DS2302, DS2211, DS2301"));
            var events = new List<string>();
            platform.PlatformConnected += (sender, e) => events.Add("connected " + platform.DisplayName);
            platform.PlatformDisconnected += (sender, e) => events.Add("disconnected " + platform.DisplayName);
            platform.DS1005PropertyChanged += (sender, e) => events.Add(e.PropertyName);
            IPmDS1005Platform script = platform;

            script.Connect();
            ConnectionState connected = script.ConnectionState;
            // This is taken while connected. Of the three boards listed on the device, only DS2302
            // and DS2301 are expected.
            string[] ioBoards = platform.IOBoards.Select(board => board.Name).ToArray();
            script.Disconnect();

            Assert.Equal(ConnectionState.Connected, connected);
            Assert.Equal(new[] { "DS2302", "DS2301" }, ioBoards);
            Assert.Equal(ConnectionState.csDisconnected, script.ConnectionState);
            // The ConnectionState change is raised before each platform event. The display name
            // carries the board name in parentheses only while connected.
            Assert.Equal(new[] { "ConnectionState", "connected SampleDS1005 (ds1005_7)", "ConnectionState", "disconnected SampleDS1005" }, events);
        }

        [Fact]
        public void MulticoreMemberIsConnectedOnlyFromTheGrid()
        {
            var platform = Host.Platform();
            platform.SetProperty(PlatformProperty.IsPartOfMulticoreSystem, true);
            IPmDS1005Platform script = platform;

            // A multicore member refuses both Connect and Disconnect from a script with a resource
            // message, yet the platform's own Connect still succeeds.
            var refused = Assert.Throws<InvalidOperationException>(() => script.Connect());
            platform.Connect();

            Assert.Equal(RDVResources.IDS_EXCEPTION_METHOD_CALL_NOT_VALID_MP_MEMBER, refused.Message);
            Assert.Equal(ConnectionState.Connected, platform.ConnectionState);
            Assert.Throws<InvalidOperationException>(() => script.Disconnect());
        }

        [Fact]
        public void ScriptReadsTheIdleConnectionAndItsNetworkClient()
        {
            IPmDS1005Platform script = Host.Platform(("DeviceConnection", 1), ("NetworkClient", "127.0.0.5"));

            // A DeviceConnection value of 1 is read as Idle.
            Assert.Equal(InterfaceConnectionType.Idle, script.ConnectionType);
            Assert.Equal("127.0.0.5", script.NetClient);
        }

        [Fact]
        public void StandardOrUnreadableConnectionShowsTheDefaultsInTheGrid()
        {
            var standard = Host.Platform(("DeviceConnection", 0), ("NetworkClient", "127.0.0.5"));
            var unreadable = Host.Platform(("DeviceConnection", "USB"));

            // With a Standard connection (value 0) the grid shows the default text instead of the
            // client, while the script still returns it. A non-numeric value shows as Standard in
            // the grid but makes the script throw InvalidCastException.
            Assert.Equal(RDVResources.IDS_DEFAULT_VALUE, standard.NetClient);
            Assert.Equal("127.0.0.5", ((IPmDS1005Platform)standard).NetClient);
            Assert.Equal(InterfaceConnectionType.Standard, unreadable.ConnectionType);
            Assert.Throws<InvalidCastException>(() => ((IPmDS1005Platform)unreadable).ConnectionType);
        }

        [Fact]
        public void MissingNetworkClientThrowsToAScript()
        {
            var platform = Host.Platform(("DeviceConnection", 1));

            var missing = Assert.Throws<COMException>(() => ((IPmDS1005Platform)platform).NetClient);

            Assert.Equal(RDVResources.IDS_PROPERTY_NOT_AVAILABLE, missing.Message);
            Assert.Equal("127.0.0.1", platform.NetClient);
        }
    }
}
