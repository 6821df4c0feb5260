/*
 * Tests a platform from Host.Platform through its script interface: loading and running a
 * real-time application, online calibration, measurement, and flash handling. Each test builds a
 * fresh platform and subscribes handlers that append strings to one list. It then drives the
 * script calls in a fixed order and compares that list, or device property values, with the
 * expected result. The name/value pairs passed to Host.Platform are device property names that the
 * flash tests later read back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using torneTec.InterfaceDefinitions.PlatformManagement.PlatformInterfaces;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformObjects.RDV;
using Xunit;

namespace DS1005.Tests
{
    public class ApplicationTests
    {
        /// <summary>
        /// Each call gets its own temp folder, so tests never share a file. The name demo.ppc
        /// matters because the expected application name is "demo", the file name without its
        /// extension.
        /// </summary>
        private static string ApplicationFile()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string path = Path.Combine(folder, "demo.ppc");
            File.WriteAllText(path, "application");
            return path;
        }

        [Fact]
        public void ScriptLoadsStartsAndStopsTheRealTimeApplication()
        {
            string path = ApplicationFile();
            var platform = Host.Platform();
            IPmDS1005Platform script = platform;
            var grid = (RealTimeApplication)platform.RealTimeApplication;
            var events = new List<string>();
            grid.PropertyChanged += (sender, e) => events.Add(e.PropertyName);
            platform.RealTimeApplicationLoaded += (sender, e) => events.Add("loaded " + e.Name);
            platform.RealTimeApplicationStarted += (sender, e) => events.Add("started " + e.Path);
            platform.RealTimeApplicationStopped += (sender, e) => events.Add("stopped " + e.Name);

            // Loading before Connect is expected to throw, so Connect must come first.
            Assert.Throws<InvalidOperationException>(() => script.LoadRealtimeApplication(path));
            script.Connect();
            // A missing file must throw even while connected. It must also raise no events,
            // because the expected list below holds only one set of notifications, from the good
            // load.
            Assert.Throws<FileNotFoundException>(() => script.LoadRealtimeApplication(path + ".missing"));
            script.LoadRealtimeApplication(path);
            // Nothing calls a start method, yet the list expects "started", so loading is expected
            // to start the application too.
            script.StopRTP();

            Assert.Equal("demo", script.RealTimeApplication.Name);
            Assert.Equal(path, script.RealTimeApplication.FullPath);
            // The build date must equal the file's last write time in invariant format, so the
            // file must not change between the load and this check.
            Assert.Equal(File.GetLastWriteTime(path).ToString(CultureInfo.InvariantCulture), grid.BuildDateTimeInternal);
            // The order is fixed: the three grid notifications, then loaded, then started, then
            // stopped. Stopping raises no grid notification.
            Assert.Equal(new[] { "FullPath", "Name", "BuildDateTimeInternal", "loaded demo", "started " + path, "stopped demo" }, events);
        }

        [Fact]
        public void ScriptStartsAndStopsOnlineCalibration()
        {
            var platform = Host.Platform();
            IPmDS1005Platform script = platform;
            var events = new List<string>();
            platform.PlatformOnlineCalibrationStarting += (sender, e) => events.Add("starting");
            // These handlers read CalibrationState while the event is raised, so the state must
            // already be Online when Started fires and Offline when Stopped fires.
            platform.PlatformOnlineCalibrationStarted += (sender, e) => events.Add("started " + platform.CalibrationState);
            platform.PlatformOnlineCalibrationStopped += (sender, e) => events.Add("stopped " + platform.CalibrationState);

            // This is read before Connect and asserted false below: calibration cannot start while
            // disconnected.
            bool offline = script.CanStartOnlineCalibration();
            script.Connect();
            Assert.True(script.CanStartOnlineCalibration());
            script.StartOnlineCalibration();
            Assert.True(script.CanStopOnlineCalibration());
            // While calibration runs, only stopping is allowed.
            Assert.False(script.CanStartOnlineCalibration());
            script.StopOnlineCalibration();

            Assert.False(offline);
            Assert.Equal(new[] { "starting", "started Online", "stopped Offline" }, events);
        }

        [Fact]
        public void ScriptStartsAndStopsAMeasurement()
        {
            var platform = Host.Platform();
            IPmDS1005Platform script = platform;
            var events = new List<string>();
            platform.PlatformMeasurementStarting += (sender, e) => events.Add("starting");
            // As with calibration, MeasurementState must be updated before each event is raised.
            platform.PlatformMeasurementStarted += (sender, e) => events.Add("started " + platform.MeasurementState);
            platform.PlatformMeasurementStopped += (sender, e) => events.Add("stopped " + platform.MeasurementState);

            script.Connect();
            Assert.True(script.CanStartMeasurement());
            script.StartMeasurement();
            Assert.True(script.CanStopMeasurement());
            script.StopMeasurement();

            Assert.False(script.CanStopMeasurement());
            Assert.Equal(new[] { "starting", "started Measuring", "stopped NotMeasuring" }, events);
        }

        [Fact]
        public void ScriptFlashesAnApplicationAndClearsTheFlash()
        {
            // The flight recorder value "recorded" set here is what UploadFlightRecorderData is
            // expected to return.
            var platform = Host.Platform(("FlightRecorderData", "recorded"), ("NonvolatileData", "kept"));
            IPmDS1005Platform script = platform;
            IFlashSupportingPlatform flash = platform;
            script.Connect();

            script.LoadRealTimeApplicationToFlash(ApplicationFile());
            string flashed = flash.RTApplication;
            script.UploadFlightRecorderData();
            // The upload comes before the clear, so it still sees the recorded data. Afterwards
            // RTApplication is expected to be empty and Options to equal All (1|2|4 = 7).
            script.ClearFlashApplicationMemory();

            Assert.Equal("demo", flashed);
            Assert.Equal("recorded", platform.UploadedFlightRecorderData);
            Assert.Equal("", flash.RTApplication);
            Assert.Equal(FlashOption.All, flash.Options);
        }

        [Fact]
        public void ClearFlashClearsOnlyTheChosenParts()
        {
            var platform = Host.Platform(("ApplicationInFlash", "demo"), ("FlightRecorderData", "recorded"), ("NonvolatileData", "kept"));
            platform.Connect();

            ((IFlashSupportingPlatform)platform).ClearFlash(FlashOption.RealTimeApplication | FlashOption.NonvolatileVariables);

            // A cleared application reads back as this message rather than an empty string, unlike
            // the cleared nonvolatile data.
            Assert.Equal("No Application loaded.", platform.GetPropertyValueFromDeviceProperty("ApplicationInFlash"));
            Assert.Equal("", platform.GetPropertyValueFromDeviceProperty("NonvolatileData"));
            Assert.Equal("recorded", platform.GetPropertyValueFromDeviceProperty("FlightRecorderData"));
            ((IFlashSupportingPlatform)platform).ClearFlash(FlashOption.All);
            Assert.Equal("", platform.GetPropertyValueFromDeviceProperty("FlightRecorderData"));
        }
    }
}
