/*
 * Checks the schema documents and the log service. RoundTrip serializes a document with FileHelper
 * and reads it back from the bytes, so each document must survive both directions with its values
 * intact; an edited user information document must be refused. The log test routes LogService
 * through an NLog MemoryTarget. It checks the level and message text with exception causes, the
 * extra debug entries, and that a disabled level writes nothing.
 */
using System;
using System.IO;
using System.Text;
using Dorvenix.CoreLib;
using Dorvenix.Log;
using Dorvenix.SchemasLib.Library1_0;
using Dorvenix.SchemasLib.RaceDefinition1_0;
using Dorvenix.SchemasLib.ReplaySettings1_0;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;
using UserInformation = Dorvenix.SchemasLib.UserInformation2_1.UserInformation;

namespace Dorvenix.Tests
{
    public class SchemasAndLogTests
    {
        /// <summary>Writes the document as the program does and reads it back through the schemas.</summary>
        private static T RoundTrip<T>(T document)
        {
            // Saving to a stream and passing its bytes reads the document the way a file's
            // contents would be read.
            var stream = new MemoryStream();
            FileHelper.SerializeToXml(document).Save(stream);
            return FileHelper.GetFile<T>(stream.ToArray());
        }

        [Fact]
        public void DocumentsAreWrittenAndReadBack()
        {
            var library = new Library { rootDirectoryPath = "/tracks", updatedOnUtc = new DateTime(2024, 6, 1, 8, 0, 0, DateTimeKind.Utc) };
            library.Tracks.Add(new TrackType { path = "race1.vcc", title = "Race 1", sailorName = "Jane", isValidFile = true });
            library.Replays.Add(new ReplayType { path = "race1.vreplay", title = "Replay", isValidFile = false, errorMessage = "missing" });
            var readLibrary = RoundTrip(library);
            Assert.Equal("/tracks", readLibrary.rootDirectoryPath);
            Assert.Equal("Jane", readLibrary.Tracks[0].sailorName);
            Assert.Equal("missing", readLibrary.Replays[0].errorMessage);
            // DateTime equality compares ticks only, so this checks the instant written, not its
            // kind.
            Assert.Equal(library.updatedOnUtc, readLibrary.updatedOnUtc);

            var race = new RaceDefinition { regattaName = "Harbour Cup", raceNo = 3, courseAngle = 270 };
            race.Competitors.Add(new Dorvenix.SchemasLib.RaceDefinition1_0.CompetitorType { sailorName = "Jane", trackTitle = "Race 1" });
            race.Course.Marks.Add(new MarkType { latitude = 50.5, longitude = 4.25, legend = "Windward" });
            var readRace = RoundTrip(race);
            Assert.Equal("Harbour Cup", readRace.regattaName);
            Assert.Equal(3, readRace.raceNo);
            Assert.Equal("Race 1", readRace.Competitors[0].trackTitle);
            Assert.Equal(4.25, readRace.Course.Marks[0].longitude);

            var replay = new ReplaySettings { name = "Replay", courseAngle = 90, zoomLevel = 12, samplingRateInSeconds = 2 };
            replay.Competitors.Add(new Dorvenix.SchemasLib.ReplaySettings1_0.CompetitorType { boatName = "Aurora", preferredColor = "Red" });
            var readReplay = RoundTrip(replay);
            Assert.Equal(12, readReplay.zoomLevel);
            Assert.Equal("Red", readReplay.Competitors[0].preferredColor);

            var user = new UserInformation();
            user.Sailor.firstName = "Jane";
            user.Boat.name = "Aurora";
            user.Boat.hullNo = 77;
            var readUser = RoundTrip(user);
            Assert.Equal("Jane", readUser.Sailor.firstName);
            Assert.Equal(77, readUser.Boat.hullNo);

            // The user information schema refuses what its classes could not have written.
            var broken = Encoding.UTF8.GetBytes(FileHelper.SerializeToXml(user).OuterXml.Replace("hullNo=\"77\"", "hullNo=\"many\""));
            Assert.Throws<InvalidOperationException>(() => FileHelper.GetFile<UserInformation>(broken));
        }

        [Fact]
        public void EveryLevelIsWrittenThroughNLogWithItsCauses()
        {
            // The layout puts level and message in each entry, so each assertion checks both.
            var memory = new MemoryTarget { Layout = "${level}|${message}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(memory);
            // A factory of its own keeps this configuration apart from the global NLog setup.
            var logService = new LogService(new LogFactory(config).GetLogger("test"));
            // The nested exception shows how inner messages are appended to the logged text.
            var error = new ApplicationException("Save failed", new IOException("Disk full"));

            logService.Trace("trace");
            logService.Debug("debug");
            logService.Info("info");
            logService.Warn(error, "Warned");
            logService.Error(error);
            logService.Fatal("fatal");
            // Turning Info off must suppress the next Info call; the count below confirms nothing
            // more was written.
            logService.IsInfoEnabled = false;
            logService.Info("not written");

            var logs = memory.Logs;
            Assert.Equal("Trace|trace", logs[0]);
            Assert.Equal("Debug|debug", logs[1]);
            Assert.Equal("Info|info", logs[2]);
            // Warn joins its own text, the exception message and the inner message with full
            // stops.
            Assert.Equal("Warn|Warned. Save failed. Disk full", logs[3]);
            // Warnings and errors are followed by their stack traces at the debug level.
            Assert.StartsWith("Debug|Warned. Save failed. Disk full", logs[4]);
            Assert.Equal("Error|Save failed. Disk full", logs[5]);
            // Entry 6, not asserted, is the debug entry that follows the error.
            Assert.Equal("Fatal|fatal", logs[7]);
            Assert.Equal("Debug|fatal", logs[8]);
            // Nine entries: six calls plus debug entries after the warning, the error and the
            // fatal message.
            Assert.Equal(9, logs.Count);
        }
    }
}
