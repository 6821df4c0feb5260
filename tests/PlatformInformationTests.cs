/*
 * Checks information the platform gathers from its registration and its board: the processor name,
 * the IO boards plugged into the board, and the inventory. Tests compare what a script reads
 * through IPmDS1005Platform with what the platform's own properties show. The last test uses a
 * device that offers properties only, to see how each side reacts when IO boards and version data
 * cannot be obtained.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using torneTec.InterfaceDefinitions.PlatformManagement.Assignment;
using torneTec.InterfaceDefinitions.PlatformManagement.PlatformInterfaces;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformManagement.Foundation;
using torneTec.PlatformObjects;
using torneTec.PlatformObjects.Common.Resources;
using Xunit;

namespace DS1005.Tests
{
    public class PlatformInformationTests
    {
        [Fact]
        public void ProcessorNameIsShownOnlyInsideAMulticoreSystem()
        {
            var platform = Host.Platform();
            var info = new PlatformRegisterInfo { SerialNumber = "1" };
            // The processor name comes from the registered configuration but is shown only once
            // the platform is part of a multicore system. Before that the default text appears and
            // the information flag is false.
            info.Configuration["ProcessorName"] = "Slave1";
            ((IPlatformRegister)platform).Register(info);

            string outside = platform.ProcessorName;
            bool outsideFlag = platform.HasPlatformInformation(PlatformInformation.IsPartOfMulticoreSystem);
            platform.SetProperty(PlatformProperty.IsPartOfMulticoreSystem, true);

            Assert.Equal(CommonResources.IDS_DEFAULT_VALUE, outside);
            Assert.False(outsideFlag);
            Assert.Equal("Slave1", platform.ProcessorName);
            Assert.True(platform.HasPlatformInformation(PlatformInformation.IsPartOfMulticoreSystem));
            Assert.Equal(true, platform.GetPlatformInformation(PlatformInformation.IsPartOfMulticoreSystem));
        }

        [Fact]
        public void ScriptAndHostListTheIOBoardsPluggedIntoTheBoard()
        {
            var platform = Host.Platform(("PluggedIOBoards", "DS2302,DS2301"));
            platform.Connect();

            var script = ((IPmDS1005Platform)platform).IOPlatforms;

            // The script object is enumerated as IIOBoard items and lists the same names in the
            // device's order.
            Assert.Equal(new[] { "DS2302", "DS2301" }, ((IEnumerable)script).Cast<IIOBoard>().Select(board => board.Name));
            Assert.Equal(new[] { "DS2302", "DS2301" }, platform.IOBoards.Select(board => board.Name));
        }

        [Fact]
        public void ScriptReadsTheBoardsInventoryInformationOnce()
        {
            var platform = Host.Platform(("VersionInformation", "Firmware 3.4"));
            IPmDS1005Platform script = platform;

            IPmInventoryInformation inventory = script.InventoryInformation;
            // This is changed after the first read. The script keeps returning the first object,
            // which still holds the old version text.
            platform.SetDevicePropertyValue("VersionInformation", "Firmware 3.5");

            Assert.Equal("Firmware 3.4", inventory.VersionInformation);
            Assert.Same(inventory, script.InventoryInformation);
        }

        [Fact]
        public void DeviceWithoutSubDevicesOrVersionStreamGivesNoIOBoardsOrInventory()
        {
            var platform = new DS1005Platform { Name = "SampleDS1005" };
            platform.Plug(new PropertiesOnlyDevice(), null);
            IPmDS1005Platform script = platform;

            // With only properties on the device, the host sees no IO boards and no inventory,
            // while the script throws in both cases.
            Assert.Empty(platform.IOBoards);
            Assert.Equal(CommonResources.IDS_NO_PLATFORM_EXCEPTION, Assert.Throws<COMException>(() => script.IOPlatforms).Message);
            Assert.Null(platform.InventoryInformation);
            Assert.Throws<ArgumentNullException>(() => script.InventoryInformation);
        }
    }
}
