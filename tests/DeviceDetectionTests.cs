/*
 * Runs the whole program against device files through ProgramDriver and checks what the main
 * window shows once detection finishes. Each case starts its own driver in a using block, so the
 * program is shut down between cases. The theory covers several SC1, SpeedPuck and ProStart
 * firmware versions: model and firmware text, the type of the settings object, the log list, and
 * the emptied model box after unplugging. Separate facts cover the S10, which has no log list, and
 * firmware newer than the program supports.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorvenix.DeviceLib;
using Xunit;

namespace Dorvenix.Tests
{
    public class DeviceDetectionTests
    {
        [Theory]
        [InlineData("sc1-2.5-full.device", "SC1 v4.5", "v2.5 (Full)", typeof(FullDeviceSettings))]
        [InlineData("sc1-2.5-basic.device", "SC1 v4.5", "v2.5 (Basic)", typeof(BasicDeviceSettings))]
        [InlineData("speedpuck-1.5.device", "SpeedPuck v1.0", "v1.5", typeof(SpeedPuckDeviceSettings))]
        [InlineData("prostart-1.6.device", "ProStart v1.0", "v1.6", null)]
        [InlineData("sc1-2.2.device", "SC1 v4.5", "v2.2 (Full)", null)]
        [InlineData("sc1-2.0.device", "SC1 v4.5", "v2.0 (Full)", null)]
        public void DeviceIsDetectedAndItsLogsAreListed(string deviceFile, string model, string firmware, Type settingsType)
        {
            using (var program = new ProgramDriver(deviceFile))
            {
                // Blocks until the program has detected the device, then returns it.
                var device = program.WaitForDevice();

                Assert.Equal(ConnectedDeviceInitializationStatus.Initialized, device.InitializationStatus);
                Assert.Equal(model, program.Control<TextBox>("modelTextBox").Text);
                Assert.Equal(firmware, program.Control<TextBox>("firmwareVersionNoTextBox").Text);
                // ProStart and the older SC1 firmware have no settings object, so the ?. yields
                // null to compare with the expected null.
                Assert.Equal(settingsType, device.DeviceSettings?.GetType());
                Assert.EndsWith("connected.", program.MainForm.Controls.OfType<StatusStrip>().Single().Items["statusLabel"].Text);

                // The two logs of the device file: three trackpoints on 1 June, two on 2 June (the
                // 2.0 firmware's count is estimated from the time span at one point every two seconds).
                var logs = device.TrackpointLogs.OrderBy(l => l.StartTime).ToList();
                // Logs are sorted by start time, so the check does not rely on the order the
                // device reports them.
                Assert.Equal(new[] { 3, 2 }, logs.Select(l => l.NumTrackpoints));
                // Comparing in UTC keeps the test independent of the machine's time zone.
                Assert.Equal(new DateTime(2024, 6, 1, 10, 0, 0, DateTimeKind.Utc), logs[0].StartTime.ToUniversalTime());
                Assert.Equal(new DateTime(2024, 6, 2, 14, 30, 0, DateTimeKind.Utc), logs[1].StartTime.ToUniversalTime());
                var tracks = program.Control<CheckedListBox>("trackLogCheckedListBox");
                Assert.Equal(2, tracks.Items.Count);
                Assert.True(tracks.Enabled);

                // Unplugged: the window is idle again.
                program.Unplug();
                // An emptied model box is the sign that the device was dropped.
                Assert.Equal(string.Empty, program.Control<TextBox>("modelTextBox").Text);
            }
        }

        [Fact]
        public void S10NeedsNoInitializationAndHasNoLogList()
        {
            using (var program = new ProgramDriver("s10.device"))
            {
                var device = program.WaitForDevice();

                Assert.Equal(DorvenixDeviceType.S10, device.DeviceType);
                Assert.Equal("S10 v1.4", program.Control<TextBox>("modelTextBox").Text);
                // The log list holds one placeholder line instead of logs, yet Download stays
                // enabled.
                Assert.Equal("(device does not support trackpoint logs)",
                             program.Control<CheckedListBox>("trackLogCheckedListBox").Items[0]);
                Assert.True(program.ToolStripItem("downloadToolStripButton").Enabled);
            }
        }

        [Fact]
        public void FirmwareNewerThanSupportedIsReportedAndTheDeviceDropped()
        {
            using (var program = new ProgramDriver("sc1-2.6.device"))
            {
                // The wait is for a dialog, not for a device, because an unsupported device never
                // becomes connected.
                program.WaitUntil(() => program.Dialogs.Count > 0);

                Assert.Contains("firmware version of the connected device (v2.6) is newer than this program supports (v2.5)", program.Dialogs[0]);
                Assert.Null(program.State.ConnectedDevice);
            }
        }
    }
}
