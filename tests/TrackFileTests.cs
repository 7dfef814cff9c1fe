/*
 * These xUnit tests drive the process-wide ProgramState singleton through loading track files from
 * a data folder beside the test binaries, saving and reopening a downloaded track, exporting GPX
 * and KML, and refusing missing or malformed files. One test also checks the file-dialog filter
 * for every SupportedFile value. Because every test reaches the same ProgramState.Instance(),
 * Dispose clears the device and closes the file after each test so the next one starts idle.
 */
using System;
using System.IO;
using System.Xml;
using Dorvenix.ControlCenter2;
using Dorvenix.CoreLib;
using Xunit;

namespace Dorvenix.Tests
{
    public class TrackFileTests : IDisposable
    {
        /// <summary>
        /// The program state is shared by the whole process: each test leaves it idle again.
        /// </summary>
        public void Dispose()
        {
            // ClearDevice and CloseFile run while a MainForm exists, and the form is disposed once
            // both return.
            using (new MainForm(CommandLineOption.None, string.Empty))
            {
                ProgramState.Instance().ClearDevice();
                ProgramState.Instance().CloseFile();
            }
        }

        /// <summary>
        /// The path is built without checking existence, so DataFile("missing.vcc") still yields
        /// base/data/missing.vcc for the refusal test.
        /// </summary>
        internal static string DataFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        private static XmlNodeList SelectAll(string file, string localName)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            // Matching on local-name() counts elements whatever namespace they carry, since GPX
            // and KML declare default namespaces that a plain //trkpt would miss.
            return doc.SelectNodes(string.Format("//*[local-name()='{0}']", localName));
        }

        [Fact]
        public void OpenedTrackIsShownAndExportsAsGpxAndKml()
        {
            var programState = ProgramState.Instance();
            programState.Load(DataFile("track.vcc"));

            var file = programState.DorvenixControlCenterFileWrapper;
            Assert.Equal("Harbour Race", programState.FileDisplayName);
            Assert.Equal(3, file.Trackpoints.Count);
            Assert.Equal("Jane Doe", file.SailorName);
            Assert.Equal("USA 1", file.SailNo);
            // A freshly loaded file has no unsaved changes.
            Assert.False(file.IsDirty);

            string gpx = Path.Combine(Path.GetTempPath(), "dorvenix-export.gpx");
            string kml = Path.Combine(Path.GetTempPath(), "dorvenix-export.kml");
            programState.Export(gpx, SupportedFile.GpsExchangeFormat);
            programState.Export(kml, SupportedFile.KeyholeMarkupLanguage);
            // Each of the three loaded trackpoints becomes one trkpt element.
            Assert.Equal(3, SelectAll(gpx, "trkpt").Count);
            // One line segment between each pair of consecutive trackpoints.
            Assert.Equal(2, SelectAll(kml, "Placemark").Count);
        }

        [Fact]
        public void SavedTrackOpensAgainWithTheSameTrackpointsAndNames()
        {
            var trackpoints = new Trackpoints(DateTime.Now);
            // Fixed local times keep the reopened timestamps exactly comparable; DateTime.Now only
            // feeds the Trackpoints constructor.
            var start = new DateTime(2024, 6, 1, 10, 0, 0, DateTimeKind.Local);
            trackpoints.AddNewTrackpoint(start, new Coordinates(37.7749, -122.4194), 5.2f, 270.5f);
            trackpoints.AddNewTrackpoint(start.AddSeconds(1), new Coordinates(37.7755, -122.4197), 5.3f, 271f);
            var downloaded = TrackFileWrapper.CreateNew("SIM00001", "Jane Doe", "Aurora", "USA 1", trackpoints);
            string saved = Path.Combine(Path.GetTempPath(), "dorvenix-saved.vcc");

            // The calls ProgramState.Save makes for a downloaded track.
            downloaded.Trackpoints.Name = Path.GetFileNameWithoutExtension(saved);
            downloaded.Save(saved);
            Assert.False(downloaded.IsDirty);

            var programState = ProgramState.Instance();
            programState.Load(saved);
            var reopened = programState.DorvenixControlCenterFileWrapper;
            Assert.Equal("dorvenix-saved", programState.FileDisplayName);
            Assert.Equal("Aurora", reopened.BoatName);
            Assert.Equal("SIM00001", reopened.SerialNo);
            Assert.Equal(2, reopened.Trackpoints.Count);
            // To is the last trackpoint's time, 10:00:00 plus one second.
            Assert.Equal(start.AddSeconds(1), reopened.Trackpoints.To);
            // Comparing to six decimal places tolerates rounding from the save and load round
            // trip.
            Assert.Equal(37.7755, reopened.Trackpoints[1].Position.Latitude, 6);
            Assert.Equal(5.3f, reopened.Trackpoints[1].Speed);
        }

        [Fact]
        public void EveryFileTypeHasADialogFilter()
        {
            // Looping over every enum value makes a SupportedFile member without a
            // description|pattern filter fail here.
            foreach (SupportedFile type in Enum.GetValues(typeof(SupportedFile)))
            {
                Assert.Contains("|", FileExtensionHelper.GetFilterString(type));
            }
            Assert.Equal("Dorvenix Library File (*.xml)|*.xml", FileExtensionHelper.GetFilterString(SupportedFile.Library));
        }

        [Fact]
        public void MissingAndBrokenFilesAreRefused()
        {
            var programState = ProgramState.Instance();
            Assert.Throws<FileNotFoundException>(() => programState.Load(DataFile("missing.vcc")));
            // The validating reader refuses a trackpoint whose latitude is not a number.
            Assert.Throws<InvalidOperationException>(() => programState.Load(DataFile("broken.vcc")));
        }
    }
}
