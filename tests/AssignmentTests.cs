/*
 * Checks how the platform's assignment follows registration, plugging and connection state. Most
 * tests use Host.Platform to plug a stub board with the given device properties. They then drive
 * the assignment through the platform's grid-facing properties or through the script interfaces.
 * Registered values are written to the board's Register* device properties and read back through
 * AssignmentInfo, and the chosen mode decides which fields survive that round trip.
 */
using System;
using System.Runtime.InteropServices;
using Stubs;
using torneTec.InterfaceDefinitions.PlatformManagement.Assignment;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformObjects;
using Xunit;

namespace DS1005.Tests
{
    public class AssignmentTests
    {
        /// <summary>
        /// Only the port varies between calls, so a test can tell the value set at plug time from
        /// the registered one.
        /// </summary>
        private static PlatformRegisterInfo Info(int port)
        {
            return new PlatformRegisterInfo { SerialNumber = "4711", BoardName = "ds1005", PortAddress = port, IPAddress = "", ConnectionType = InterfaceConnectionType.Idle };
        }

        [Fact]
        public void RegisteredBoardIsAssignedBySerialNumberAndReadBack()
        {
            var platform = new DS1005Platform { Name = "SampleDS1005" };
            bool plugged = false;
            platform.PlatformPlugged += (sender, e) => plugged = true;
            var board = new BoardDevice();
            platform.Plug(board, Info(0x200));
            // This is read right after Plug and before Register, which shows that Plug alone
            // already wrote 0x200 to the board.
            object pluggedPort = platform.GetPropertyValueFromDeviceProperty("RegisterPortAddress");
            var info = Info(0x300);
            info.Configuration["ProcessorName"] = "Master";

            ((IPlatformRegister)platform).Register(info);
            platform.AssignmentInfo = new AssignmentInfo(AssignmentMode.SerialNumber, info);
            IAssignmentInfo back = platform.AssignmentInfo;

            Assert.True(plugged);
            Assert.Equal(0x200, pluggedPort);
            Assert.Equal(0x300, platform.GetPropertyValueFromDeviceProperty("RegisterPortAddress"));
            Assert.Same(info, platform.RegisterInfo);
            // The string serial number "4711" comes back from the device as the number 4711.
            Assert.Equal(4711, platform.GetPropertyValueFromDeviceProperty("RegisterSerialNumber"));
            Assert.Equal("ds1005", platform.GetPropertyValueFromDeviceProperty("RegisterBoardName"));
            Assert.Equal(1, platform.GetPropertyValueFromDeviceProperty("RegisterConnectionType"));
            Assert.Equal(AssignmentMode.SerialNumber, back.Mode);
            Assert.Equal("4711", back.RegisterInfo.SerialNumber);
            // In SerialNumber mode the board name reads back empty even though "ds1005" was
            // registered. The port, connection type and configuration entries survive.
            Assert.Equal("", back.RegisterInfo.BoardName);
            Assert.Equal(0x300, back.RegisterInfo.PortAddress);
            Assert.Equal(InterfaceConnectionType.Idle, back.RegisterInfo.ConnectionType);
            Assert.Equal("Master", back.RegisterInfo.Configuration["ProcessorName"]);

            bool unplugged = false;
            platform.PlatformUnplugged += (sender, e) => unplugged = true;
            platform.Unplug();
            object boardName;
            board.GetProperty("RegisterBoardName", out boardName);
            Assert.True(unplugged);
            // Unplug resets RegisterBoardName to an empty string on the board object held here.
            Assert.Equal(string.Empty, boardName);
        }

        [Fact]
        public void PortModeKeepsTheBoardNameOnlyWithPortZero()
        {
            var platform = Host.Platform();

            // With a nonzero port the board name is dropped. With port 0 it is kept, and the
            // serial number reads back as "0" instead of "4711".
            platform.AssignmentInfo = new AssignmentInfo(AssignmentMode.Port, Info(0x300));
            string withPort = platform.AssignmentInfo.RegisterInfo.BoardName;
            platform.AssignmentInfo = new AssignmentInfo(AssignmentMode.Port, Info(0));

            Assert.Equal("", withPort);
            Assert.Equal("ds1005", platform.AssignmentInfo.RegisterInfo.BoardName);
            Assert.Equal("0", platform.AssignmentInfo.RegisterInfo.SerialNumber);
        }

        [Fact]
        public void MultiprocessorMemberAcceptsOnlySoftwareModesFromAScript()
        {
            var platform = Host.Platform(("IsMPSystemDevice", true));
            ((IPlatformRegister)platform).Register(Info(0x300));
            IPmDS1005Assignment script = ((IPmDS1005Platform)platform).Assignment;

            // A multiprocessor member refuses Port mode and accepts SoftwareManual. It also
            // refuses Software, even through the concrete DS1005Assignment class, so the check is
            // not limited to the script interface.
            Assert.Throws<InvalidOperationException>(() => script.Mode = AssignmentMode.Port);
            script.Mode = AssignmentMode.SoftwareManual;

            Assert.Equal(AssignmentMode.SoftwareManual, script.Mode);
            Assert.Throws<InvalidOperationException>(() => ((DS1005Assignment)script).Mode = AssignmentMode.Software);
        }

        [Fact]
        public void ModeCannotBeSetWhileConnected()
        {
            var platform = Host.Platform(("IsMPSystemDevice", false));
            ((IPlatformRegister)platform).Register(Info(0x300));
            platform.Connect();

            // The refused change leaves the mode at Software.
            Assert.Throws<InvalidOperationException>(() => ((IPmDS1005Platform)platform).Assignment.Mode = AssignmentMode.Port);
            Assert.Equal(AssignmentMode.Software, platform.Assignment.Mode);
        }

        [Fact]
        public void AssignablePlatformHasNoAssignmentOrGeneralSettings()
        {
            var platform = Host.Platform();
            platform.IsAssignablePlatform = true;

            // For an assignable platform the grid sees null, while the script interface throws a
            // COMException instead.
            Assert.Null(platform.Assignment);
            Assert.Throws<COMException>(() => ((IPmDS1005Platform)platform).Assignment);
            Assert.Null(platform.GeneralSettings);
            Assert.Throws<COMException>(() => ((IPmDS1005Platform)platform).GeneralSettings);
        }
    }
}
