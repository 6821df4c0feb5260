/*
 * Checks the start online calibration behavior in the general settings, both as set from a script
 * and as hidden or locked by the platform's state. The configuration slot is AppDomain data shared
 * by everything in the process. The test that sets it therefore clears it again in a finally
 * block.
 */
using System;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformManagement.Foundation;
using torneTec.PlatformObjects;
using Xunit;

namespace DS1005.Tests
{
    public class GeneralSettingsTests
    {
        /// <summary>
        /// This is a data key on the current AppDomain. An array of false and a message makes
        /// setting the behavior throw with that message.
        /// </summary>
        private const string Slot = "torneTec.PlatformManagement.Automation.ConfigurationAllowed";

        [Fact]
        public void ScriptSetsAndReadsTheStartOnlineCalibrationBehavior()
        {
            var platform = Host.Platform();
            IPmDS1005GeneralSettings script = ((IPmDS1005Platform)platform).GeneralSettings;

            script.StartOnlineCalibrationBehavior = OnlineCalibrationBehavior.UploadBoardValues;

            // The script and the grid get the same settings object.
            Assert.Same(platform.GeneralSettings, script);
            Assert.Equal(OnlineCalibrationBehavior.UploadBoardValues, script.StartOnlineCalibrationBehavior);
            Assert.True(script.SupportsStartOnlineCalibrationBehavior(OnlineCalibrationBehavior.DownloadHostValues));
            // A value outside the defined behaviors is reported as unsupported.
            Assert.False(script.SupportsStartOnlineCalibrationBehavior((OnlineCalibrationBehavior)7));
        }

        [Fact]
        public void ConfigurationSlotRefusesTheChangeWithItsMessage()
        {
            IPmDS1005GeneralSettings script = ((IPmDS1005Platform)Host.Platform()).GeneralSettings;
            AppDomain.CurrentDomain.SetData(Slot, new object[] { false, "The configuration is locked." });
            try
            {
                var refused = Assert.Throws<InvalidOperationException>(() => script.StartOnlineCalibrationBehavior = OnlineCalibrationBehavior.UploadBoardValues);

                Assert.Equal("The configuration is locked.", refused.Message);
                // The refused change leaves the default DownloadHostValues in place.
                Assert.Equal(OnlineCalibrationBehavior.DownloadHostValues, script.StartOnlineCalibrationBehavior);
            }
            finally
            {
                AppDomain.CurrentDomain.SetData(Slot, null);
            }
        }

        [Fact]
        public void MulticoreMembersSettingsAreHiddenFromTheGridOnly()
        {
            var platform = Host.Platform();
            platform.SetProperty(PlatformProperty.IsPartOfMulticoreSystem, true);

            // A multicore member hides the settings from the grid, but the script still gets them.
            Assert.Null(platform.GeneralSettings);
            Assert.NotNull(((IPmDS1005Platform)platform).GeneralSettings);
        }

        [Fact]
        public void BehaviorIsLockedForAMultiprocessorBoardOrWhileConnected()
        {
            var multiprocessor = (DS1005GeneralSettings)Host.Platform(("IsMPSystemDevice", true)).GeneralSettings;
            // The string "no" counts as not a multiprocessor device. Connecting afterwards locks
            // the behavior on the same settings object.
            var single = Host.Platform(("IsMPSystemDevice", "no"));
            var settings = (DS1005GeneralSettings)single.GeneralSettings;

            Assert.True(multiprocessor.isMPDeviceORConnected);
            Assert.False(settings.isMPDeviceORConnected);
            single.Connect();
            Assert.True(settings.isMPDeviceORConnected);
        }
    }
}
