/*
 * Checks what a newly created platform offers the host and a script before any board is plugged.
 * For a new platform, the wizard pages are the assignment page followed by the platform itself.
 * The script interface reads back the identity, capabilities, states and variable descriptions set
 * on the object.
 */
using torneTec.InterfaceDefinitions.PlatformManagement;
using torneTec.PlatformManagement.Automation;
using torneTec.PlatformObjects;
using Xunit;

namespace DS1005.Tests
{
    public class PlatformTests
    {
        [Fact]
        public void CreatedPlatformGivesTheAssignmentThenItselfAsDeviceSettingsPages()
        {
            var platform = new DS1005Platform { Name = "SampleDS1005" };

            // For WizardNew two pages come back, with the assignment first. An artificial wizard
            // gets null.
            object[] pages = platform.ProvideWizardPages(WizardPurpose.WizardNew, 0);

            Assert.Equal(2, pages.Length);
            Assert.IsType<DS1005Assignment>(pages[0]);
            Assert.Same(platform, pages[1]);
            Assert.Null(platform.ProvideWizardPages(WizardPurpose.WizardArtificial, 0));
            Assert.Equal(PlatformType.PhysicalPlatform, platform.ProvidedPlatformType);
        }

        [Fact]
        public void ScriptReadsThePlatformsIdentityAndStatesThroughTheStaThread()
        {
            object descriptions = new object[] { "demo.sdf" };
            var platform = new DS1005Platform
            {
                Name = "SampleDS1005",
                UniqueName = "Project/SampleDS1005",
                IsAssignable = true,
                VariableDescriptions = descriptions,
                ActiveVariableDescription = "demo.sdf",
                ProposedCalibrationState = PlatformProposedCalibrationState.Online,
            };
            IPmDS1005Platform script = platform;

            Assert.Equal("SampleDS1005", script.Name);
            Assert.Equal("SampleDS1005", script.DisplayName);
            Assert.Equal("Project/SampleDS1005", script.UniqueName);
            Assert.Equal(PlatformType.PhysicalPlatform, script.Type);
            Assert.True(script.IsAssignable);
            // Online calibration, measurement and flash are the expected capabilities. Calibration
            // defaults to Offline and measurement to NotMeasuring, while the proposed state is the
            // one set above.
            Assert.Equal(Capabilities.OnlineCalibration | Capabilities.Measurement | Capabilities.Flash, script.Capabilities);
            Assert.Equal(PlatformCalibrationState.Offline, script.CalibrationState);
            Assert.Equal(PlatformProposedCalibrationState.Online, script.ProposedCalibrationState);
            Assert.Equal(MeasurementState.NotMeasuring, script.MeasurementState);
            // The descriptions object is returned as the same instance, not a copy.
            Assert.Same(descriptions, script.VariableDescriptions);
            Assert.Equal("demo.sdf", script.ActiveVariableDescription);
            // The grid-facing type string is "DS1005".
            Assert.Equal("DS1005", platform.TypeInternal);
            Assert.Equal("demo.sdf", platform.ActiveVariableDescriptionInternal);
        }
    }
}
