/*
 * Downloads track logs through the main form and checks the trackpoints the program loads.
 * Download checks rows in the list and presses Download. When the track view opens, it captures
 * the track from program state and then cancels the view. The theory runs the same checks against
 * three device files whose download paths differ; secondsApart is the expected gap between the
 * first two trackpoints of the newest log.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dorvenix.ControlCenter2;
using Dorvenix.CoreLib;
using Xunit;

namespace Dorvenix.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Checks the given rows of the Tracks list (the newest log first), presses Download and
        /// returns the track that FileViewForm shows.
        /// </summary>
        private static Trackpoints Download(ProgramDriver program, params int[] rows)
        {
            // Stays null until the track view is answered; the wait below polls it.
            Trackpoints downloaded = null;
            bool saveEnabled = false;
            program.Answer = form =>
            {
                if (form is FileViewForm)
                {
                    // Read while the view is still open, since every dialog is then cancelled.
                    downloaded = program.State.DorvenixControlCenterFileWrapper.Trackpoints;
                    saveEnabled = ProgramDriver.Find<Button>(form, "saveButton").Enabled;
                }
                return DialogResult.Cancel;
            };
            // The list is filled only once the device has been read, so rows are checked after
            // this.
            program.WaitForDevice();
            var tracks = program.Control<CheckedListBox>("trackLogCheckedListBox");
            foreach (int row in rows)
            {
                tracks.SetItemChecked(row, true);
            }
            program.ToolStripItem("downloadToolStripButton").PerformClick();
            program.WaitUntil(() => downloaded != null);
            // An enabled Save button shows the view received a track it can save.
            Assert.True(saveEnabled);
            return downloaded;
        }

        private static DateTime Utc(int day, int hour, int minute, double seconds)
        {
            // Fractional seconds give sub-second times; Utc(1, 10, 0, 0.25) is a quarter second
            // after 10:00 on day 1.
            return new DateTime(2024, 6, day, hour, minute, 0, DateTimeKind.Utc).AddSeconds(seconds);
        }

        [Theory]
        // By time range (firmware 2.3 and later, SpeedPuck, ProStart): count query, then trackpoints.
        [InlineData("sc1-2.5-full.device", 1.0)]
        // Log by log, firmware 2.1 and 2.2.
        [InlineData("sc1-2.2.device", 0.75)]
        // Log by log, firmware 2.0 and earlier, by flash addresses.
        [InlineData("sc1-2.0.device", 2.0)]
        public void CheckedLogsAreDownloaded(string deviceFile, double secondsApart)
        {
            using (var program = new ProgramDriver(deviceFile))
            {
                // The newest log only: the one of 2 June.
                var trackpoints = Download(program, 0);
                Assert.True(trackpoints.Count >= 2);
                Assert.Equal(Utc(2, 14, 30, 0), trackpoints.From.ToUniversalTime());
                // For the firmware 2.2 file, for example, the second point is expected 0.75 s
                // after the first.
                Assert.Equal(Utc(2, 14, 30, secondsApart), trackpoints[1].Timestamp.ToUniversalTime());
                Assert.Equal(37.8002, trackpoints[1].Position.Latitude, 4);
                Assert.Equal(-122.4495, trackpoints[1].Position.Longitude, 4);
                Assert.Equal(91.5f, trackpoints[1].Heading);

                // Both logs, once the device is found again after the track view is closed.
                trackpoints = Download(program, 0, 1);
                Assert.Equal(Utc(1, 10, 0, 0), trackpoints.From.ToUniversalTime());
                // With both logs checked the track starts on day 1, so the newer log's first point
                // is found by its day.
                Assert.Equal(Utc(2, 14, 30, 0), trackpoints.Where(t => t.Timestamp.ToUniversalTime().Day == 2).First().Timestamp.ToUniversalTime());
            }
        }

        [Fact]
        public void S10DownloadsEverything()
        {
            using (var program = new ProgramDriver("s10.device"))
            {
                // No row is checked: this device is expected to download everything.
                var trackpoints = Download(program);

                Assert.Equal(5, trackpoints.Count);
                Assert.Equal(Utc(1, 10, 0, 0.25), trackpoints[1].Timestamp.ToUniversalTime());
                Assert.Equal(5.5f, trackpoints[1].Speed);
                Assert.Equal(Utc(2, 14, 30, 0.75), trackpoints.To.ToUniversalTime());
            }
        }

        [Fact]
        public void DownloadWithNoLogCheckedOnlyWarns()
        {
            using (var program = new ProgramDriver("speedpuck-1.5.device"))
            {
                program.WaitForDevice();
                program.ToolStripItem("downloadToolStripButton").PerformClick();

                // Single shows exactly one dialog was answered, and CurrentAction None shows that
                // no download started.
                Assert.Equal("DorvenixControlCenter2: No track segments selected. Please select track segments.", program.Dialogs.Single());
                Assert.Equal(DeviceLib.ConnectedDeviceAction.None, program.State.ConnectedDevice.CurrentAction);
            }
        }
    }
}
