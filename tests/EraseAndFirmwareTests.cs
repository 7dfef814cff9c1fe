/*
 * Tests erasing logs and writing firmware through the main form; FirmwareFile resolves files under
 * the firmware folder of the test data. The erase test answers the confirmation first with Cancel,
 * then with OK, and replugs to confirm the logs are gone from the device file. The firmware tests
 * start an update either by calling ProgramState.UpdateFirmware or through a command-line option
 * given to the driver. They then wait up to 60 s for the resulting dialog or exception.
 */
using System.Linq;
using System.Windows.Forms;
using Dorvenix.ControlCenter2;
using Xunit;

namespace Dorvenix.Tests
{
    public class EraseAndFirmwareTests
    {
        private static string FirmwareFile(string name)
        {
            return TrackFileTests.DataFile(System.IO.Path.Combine("firmware", name));
        }

        [Fact]
        public void EraseAllTracksEmptiesTheLogsOnlyWhenConfirmed()
        {
            using (var program = new ProgramDriver("speedpuck-1.5.device"))
            {
                program.WaitForDevice();
                var tracks = program.Control<CheckedListBox>("trackLogCheckedListBox");
                Assert.True(program.ToolStripItem("eraseAllToolStripButton").Enabled);

                // Cancelling the confirmation must leave both logs in place.
                program.Answer = form => DialogResult.Cancel;
                program.ToolStripItem("eraseAllToolStripButton").PerformClick();
                Assert.Equal(2, program.State.ConnectedDevice.TrackpointLogs.Count);

                program.Answer = form => DialogResult.OK;
                program.ToolStripItem("eraseAllToolStripButton").PerformClick();
                program.WaitForDevice();
                // The emptied list shows one placeholder row instead of logs.
                Assert.Equal("(no trackpoints available)", tracks.Items.Cast<string>().Single());

                // The device, found again, has no logs left.
                program.Unplug();
                program.Replug();
                // Reading the device again shows the erase reached the device file, not only the
                // list.
                Assert.Empty(program.WaitForDevice().TrackpointLogs);
            }
        }

        [Fact]
        public void FirmwareIsWrittenAndTheDeviceFoundAgain()
        {
            using (var program = new ProgramDriver("prostart-1.6.device"))
            {
                program.WaitForDevice();
                Assert.True(program.ToolStripItem("updateFirmwareToolStripButton").Enabled);

                // What the button does once the file is chosen and the update confirmed.
                program.State.UpdateFirmware(FirmwareFile("Dorvenix_SC1_good.hex"));
                // The update is given 60 s, twice the driver's default wait.
                program.WaitUntil(() => program.Dialogs.Count > 0, 60000);

                Assert.StartsWith("DorvenixControlCenter2: Firmware successfully updated.", program.Dialogs.Single());
                // The update leaves no recorded data on the device.
                Assert.Empty(program.WaitForDevice().TrackpointLogs);
            }
        }

        [Fact]
        public void FirmwareRefusedByTheDeviceIsAConnectionError()
        {
            // With this option MainForm starts the update itself, with no button pressed.
            using (var program = new ProgramDriver("sc1-2.5-full.device", CommandLineOption.UpdateSC1Firmware, FirmwareFile("Dorvenix_SC1_refused.hex")))
            {
                program.WaitUntil(() => program.Dialogs.Count > 0, 60000);

                Assert.StartsWith("Error: There was an error while updating firmware.", program.Dialogs.Single());
                // The error text carries the cause reported while talking to the device.
                Assert.Contains("Get acknowledgment failed.", program.Dialogs.Single());
            }
        }

        [Fact]
        public void UnresponsiveDeviceShowsTheHelpLink()
        {
            using (var program = new ProgramDriver("sc1-2.4-no-bootloader.device", CommandLineOption.UpdateSC1Firmware, FirmwareFile("Dorvenix_SC1_good.hex")))
            {
                Form shown = null;
                // Each form answered is kept; the wait stops as soon as the first one appears.
                program.Answer = form => { shown = form; return DialogResult.OK; };
                program.WaitUntil(() => shown != null, 60000);

                Assert.IsType<MessageWithLinkForm>(shown);
                Assert.Equal("Device was unresponsive. Unable to update firmware.", ((MessageWithLinkForm)shown).Message);
            }
        }

        [Fact]
        public void CommandLineUpdateNeedsTheMatchingDevice()
        {
            using (var program = new ProgramDriver("sc1-2.5-full.device", CommandLineOption.UpdateSpeedPuckFirmware, FirmwareFile("Dorvenix_SC1_good.hex")))
            {
                // The mismatch surfaces as an exception on the UI thread, caught by the driver's
                // ThreadException handler rather than shown as a dialog.
                program.WaitUntil(() => program.ThreadException != null);

                Assert.Equal("A SpeedPuck firmware update has been attempted from the command line without a SpeedPuck attached to the PC.", program.ThreadException.Message);
            }
        }
    }
}
