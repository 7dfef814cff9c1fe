/*
 * Tests the core library's geometry, time, track, file-naming, track-file and GPX helpers
 * directly, without the UI. Track builds a trackpoint list with one point a second and coordinates
 * stepping by 0.001 degree, and Count counts XML elements by local name. The tests that write to
 * disk use fixed names under the temp directory, so a later run reuses and overwrites the same
 * files. Each test chains several related checks, and an early failure hides the rest.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml;
using Dorvenix.CoreLib;
using Dorvenix.SchemasLib;
using Dorvenix.SchemasLib.UserInformation2_1;
using Xunit;

namespace Dorvenix.Tests
{
    public class CoreLibTests
    {
        /// <summary>
        /// With count 3 and latitude 50, the points lie at latitudes 50.000, 50.001 and 50.002 and
        /// longitudes 4.000 to 4.002, one second apart from a fixed local start, each with speed 5
        /// and heading 90.
        /// </summary>
        private static Trackpoints Track(string name, int count, double latitude)
        {
            var trackpoints = new Trackpoints(DateTime.Now, name);
            var start = new DateTime(2024, 6, 1, 10, 0, 0, DateTimeKind.Local);
            for (int i = 0; i < count; i++)
            {
                trackpoints.AddNewTrackpoint(start.AddSeconds(i), new Coordinates(latitude + i * 0.001, 4.0 + i * 0.001), 5f, 90f);
            }
            return trackpoints;
        }

        private static int Count(XmlDocument doc, string localName)
        {
            // local-name() ignores namespaces, so the same query counts elements in GPX and track
            // documents whatever their default namespace.
            return doc.SelectNodes(string.Format("//*[local-name()='{0}']", localName)).Count;
        }

        [Fact]
        public void AreaMergeGrowsToHoldEveryPointAndDistanceFollowsTheOffsets()
        {
            // Merging makes the north-east corner the highest latitude and longitude seen, (50.2,
            // 4.3), and the south-west corner the lowest, (49.9, 3.8).
            var area = new Area(new Coordinates(50.0, 4.0));
            area.Merge(new Coordinates(50.2, 4.3));
            area.Merge(new Coordinates(49.9, 3.8));

            Assert.Equal(new Coordinates(50.2, 4.3), area.NorthEastCorner);
            Assert.Equal(new Coordinates(49.9, 3.8), area.SouthWestCorner);
            Assert.True(area.Contains(new Coordinates(50.0, 4.0)));
            Assert.False(area.Contains(new Coordinates(50.3, 4.0)));
            // A point on an edge is not inside, but on the edge.
            Assert.False(area.Contains(new Coordinates(50.2, 4.0)));
            Assert.True(area.IsOnEdge(new Coordinates(50.2, 4.0)));
            // The corners lie on the original area's edges, so they are not inside it; the larger
            // area must hold them strictly inside.
            var larger = area.AddMargin(1000);
            Assert.True(larger.Contains(area.NorthEastCorner) && larger.Contains(area.SouthWestCorner));
            // A copy, and one with a margin, keep the maximum side length.
            var small = new Area(new Coordinates(50.0, 4.0), 50);
            Assert.Equal(50, new Area(small).MaxSideLengthInKm);
            Assert.Equal(50, small.AddMargin(10).MaxSideLengthInKm);

            // One degree of latitude is about 111 km on any meridian.
            var south = new Coordinates(50.0, 4.0);
            // DistanceFrom is in metres here, and a 111,000 to 111,400 range allows for the
            // Earth's shape.
            Assert.InRange(new Coordinates(51.0, 4.0).DistanceFrom(south), 111000, 111400);
            // Moving 500 east and 300 south and then measuring the offsets back must return the
            // same numbers to three decimals, so the two methods are inverses.
            var moved = south.GetCoordinatesAtOffset(500, -300);
            double east, north;
            moved.HorizontalAndVerticalOffsetsFrom(south, out east, out north);
            Assert.Equal(500, east, 3);
            Assert.Equal(-300, north, 3);

            // Equality is to five decimals of a minute, in either form of the constructor.
            Assert.Equal(new Coordinates(true, 45, 30.5m, false, 122, 15m), new Coordinates(45.508333333, -122.25));
            // 45.5001 degrees is 0.006 of a minute away from 45.5, which shows up within five
            // decimals of a minute, so the two are not equal. By contrast, 45 degrees 30.5 minutes
            // is 45.508333 degrees, and 122 degrees 15 minutes west is -122.25.
            Assert.True(new Coordinates(45.5, 1) != new Coordinates(45.5001, 1));
            Assert.Equal(new Coordinates(1, 2).GetHashCode(), new Coordinates(1, 2).GetHashCode());
            // A latitude above 90 is rejected when the object is built.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Coordinates(91, 0));
        }

        [Fact]
        public void TimePeriodsOverlapIncludeAndConvert()
        {
            // Morning and noon share only the instant 12:00 yet overlap, and morning includes its
            // own End, so both ends of a period count as inside it.
            var morning = new TimePeriod(new DateTime(2024, 6, 1, 8, 0, 0, DateTimeKind.Utc), new DateTime(2024, 6, 1, 12, 0, 0, DateTimeKind.Utc), DateTimeKind.Utc);
            var noon = new TimePeriod(new DateTime(2024, 6, 1, 12, 0, 0, DateTimeKind.Utc), new DateTime(2024, 6, 1, 13, 0, 0, DateTimeKind.Utc), DateTimeKind.Utc);
            var evening = new TimePeriod(new DateTime(2024, 6, 1, 18, 0, 0, DateTimeKind.Utc), new DateTime(2024, 6, 1, 20, 0, 0, DateTimeKind.Utc), DateTimeKind.Utc);
            Assert.True(morning.Overlaps(noon));
            Assert.False(morning.Overlaps(evening));
            Assert.True(morning.Includes(morning.End));
            // DateTime.Now is Local while the period is Utc; a mixed kind throws instead of being
            // converted.
            Assert.Throws<ArgumentException>(() => morning.Includes(DateTime.Now));
            Assert.Equal(TimeSpan.FromHours(4), morning.Duration);

            // Converting to local and back must give the same Start, so no hours are lost in the
            // round trip.
            var local = morning.ToLocalTime();
            Assert.Equal(DateTimeKind.Local, local.DateTimeKind);
            Assert.Equal(morning.Start, local.ToUniversalTime().Start);
            Assert.True(TimePeriod.AllLocal.Includes(DateTime.Now));
            // An end before the start is refused, both in the constructor and through the End
            // setter.
            Assert.Throws<ArgumentOutOfRangeException>(() => new TimePeriod(evening.End, evening.Start, DateTimeKind.Utc));
            Assert.Throws<ArgumentOutOfRangeException>(() => morning.End = morning.Start.AddHours(-1));

            // MinValue passes through unchanged, and an Unspecified time is treated as UTC before
            // it is converted.
            Assert.Equal(DateTime.MinValue, DateTimeHelper.ConvertDateTimeToLocal(DateTime.MinValue));
            var unspecified = new DateTime(2024, 6, 1, 8, 0, 0, DateTimeKind.Unspecified);
            Assert.Equal(new DateTime(2024, 6, 1, 8, 0, 0, DateTimeKind.Utc).ToLocalTime(), DateTimeHelper.ConvertDateTimeToLocal(unspecified));
        }

        [Fact]
        public void TrackpointFinderFindsExactNeighbouringAndOutOfBoundsTimes()
        {
            // Three points one second apart, at indices 0 to 2.
            var track = Track("Finder", 3, 50);
            var finder = track.GetFinder();
            int first, second;

            Assert.Equal(TrackpointFinder.MatchType.ExactMatch, finder.FindMatch(track[1].Timestamp, out first, out second));
            Assert.Equal(1, first);
            // Half a second after point 1 falls between indices 1 and 2, and both are returned.
            Assert.Equal(TrackpointFinder.MatchType.InBetween, finder.FindMatch(track[1].Timestamp.AddMilliseconds(500), out first, out second));
            Assert.Equal(new[] { 1, 2 }, new[] { first, second });
            // One second after the last point lies beyond the track and is out of bounds.
            Assert.Equal(TrackpointFinder.MatchType.OutOfBounds, finder.FindMatch(track.To.AddSeconds(1), out first, out second));
        }

        [Fact]
        public void BoatClassesColoursAndFileNames()
        {
            var parser = BoatClassParser.Instance();
            Assert.Equal(BoatClass.Unknown, parser.Lookup("No such class"));
            // Each description must survive Lookup followed by GetDescription unchanged.
            foreach (string description in BoatClassParser.BoatClassDescriptions)
            {
                Assert.Equal(description, parser.GetDescription(parser.Lookup(description)));
            }
            Assert.Contains("Laser 2", BoatClassParser.BoatClassDescriptions);

            Assert.True(Enum.IsDefined(typeof(TrackColorHelper.Color), TrackColorHelper.GetRandomColor()));

            // CreateDirectory does nothing if the directory exists, so reruns reuse it.
            string directory = Path.Combine(Path.GetTempPath(), "dorvenix-names");
            Directory.CreateDirectory(directory);
            File.WriteAllText(Path.Combine(directory, "race.gpx"), string.Empty);
            File.WriteAllText(Path.Combine(directory, "race (1).gpx"), string.Empty);
            // The slash is dropped, giving "race.gpx". That name and "race (1).gpx" are taken, so
            // the next free number is 2.
            Assert.Equal(Path.Combine(directory, "race (2).gpx"), FileHelper.GenerateValidUniqueFilename("ra/ce.gpx", directory));
            // A name left empty after cleaning becomes "File", keeping the extension if there is
            // one.
            Assert.Equal(Path.Combine(directory, "File.kml"), FileHelper.GenerateValidUniqueFilename("/.kml", directory));
            Assert.Equal(Path.Combine(directory, "File"), FileHelper.GenerateValidUniqueFilename("/", directory));
            // A directory that does not exist throws instead of being created.
            Assert.Throws<DirectoryNotFoundException>(() => FileHelper.GenerateValidUniqueFilename("a.gpx", Path.Combine(directory, "missing")));
        }

        [Fact]
        public void TrackFileMetadataIsChangedInPlace()
        {
            string file = Path.Combine(Path.GetTempPath(), "dorvenix-metadata.vcc");
            // Saving over a longer file leaves no trace of it.
            File.WriteAllText(file, new string(' ', 100000));
            // The file is loaded and then saved over a 100,000-space file, so the load at the end
            // also checks that no leftover spaces remain.
            TrackFileWrapper.Load(TrackFileTests.DataFile("track.vcc")).Save(file);

            // Works on the path directly; no wrapper has to be loaded first.
            TrackFileWrapper.ChangeMetadata(file, "Joe Bloggs", "Zephyr", "GBR 7", "Evening Race");

            var changed = TrackFileWrapper.Load(file);
            // A file that has just been loaded is not dirty, even after its metadata was changed
            // on disk.
            Assert.False(changed.IsDirty);
            Assert.Equal("Joe Bloggs", changed.SailorName);
            Assert.Equal("Zephyr", changed.BoatName);
            Assert.Equal("GBR 7", changed.SailNo);
            Assert.Equal("Evening Race", changed.Trackpoints.Name);
            Assert.Equal(3, changed.Trackpoints.Count);

            // The XML form has one Trackpoint element per point and three MetadataTag elements
            // under a DorvenixControlCenter root.
            var xml = changed.ConvertToXml();
            Assert.Equal("DorvenixControlCenter", xml.DocumentElement.LocalName);
            Assert.Equal(3, Count(xml, "Trackpoint"));
            Assert.Equal(3, Count(xml, "MetadataTag"));
            // Setting any metadata property marks the wrapper dirty.
            changed.SailorName = "Ann";
            Assert.True(changed.IsDirty);

            // A track that cannot be saved leaves the file as it was.
            string empty = string.Join("\n", File.ReadAllLines(TrackFileTests.DataFile("track.vcc")).Where(l => !l.Contains("<Trackpoint ")));
            File.WriteAllText(file, empty);
            // The failed change throws, and the following check shows the file's text is
            // byte-for-byte as written.
            Assert.Throws<ArgumentException>(() => TrackFileWrapper.ChangeMetadata(file, "Ann", "Zephyr", "GBR 7", "Race"));
            Assert.Equal(empty, File.ReadAllText(file));
        }

        [Fact]
        public void GpxExportHoldsEveryCompetitorTheBoundsAndTheMarks()
        {
            var bounds = new Area(new Coordinates(50, 4));
            bounds.Merge(new Coordinates(51, 5));
            var competitors = new List<Trackpoints> { Track("First", 5, 50.1), Track("Second", 4, 50.5) };
            var legends = new StringCollection { "Windward & Start", "Leeward <2>" };
            var names = new StringCollection { "W", "L" };
            var marks = new List<Coordinates> { new Coordinates(50.9, 4.5), new Coordinates(50.2, 4.5) };

            // Every second trackpoint: 3 of the first track and 2 of the second.
            var doc = GpxExportHelper.Export("Race", bounds, competitors, 2, legends, names, marks);
            // With interval 2, the five-point track keeps indices 0, 2 and 4 and the four-point
            // track keeps 0 and 2, giving 5 trkpt elements.
            Assert.Equal(2, Count(doc, "trk"));
            Assert.Equal(5, Count(doc, "trkpt"));
            Assert.Equal(2, Count(doc, "wpt"));
            // A waypoint's name comes from the legends, not the short names, and the escaped "<"
            // reads back as plain text.
            Assert.Equal("Leeward <2>", doc.SelectNodes("//*[local-name()='wpt']/*[local-name()='name']")[1].InnerText);
            var boundsElement = (XmlElement)doc.SelectSingleNode("//*[local-name()='bounds']");
            // Bounds are written without trailing decimals, as "50" and "5".
            Assert.Equal("50", boundsElement.GetAttribute("minlat"));
            Assert.Equal("5", boundsElement.GetAttribute("maxlon"));

            // Mark lists of different lengths are left out.
            names.RemoveAt(1);
            // With one short name against two legends and two marks, no waypoint is written at
            // all, even with interval 1.
            Assert.Equal(0, Count(GpxExportHelper.Export("Race", bounds, competitors, 1, legends, names, marks), "wpt"));

            // GPX 1.1 keeps the bounds in its metadata; a route name is text too.
            var gpx11 = new GpxWriter(GpxWriter.GpxVersion.Version1_1, "Race", 50, 4, 51, 5);
            gpx11.WriteRoute("Start & Finish");
            // In GPX 1.1 the bounds element is a child of metadata; the escaped "&" in the route
            // name must read back unchanged, and the whole document must pass schema validation.
            Assert.Equal("metadata", gpx11.Document.SelectSingleNode("//*[local-name()='bounds']").ParentNode.LocalName);
            Assert.Equal("Start & Finish", gpx11.Document.SelectSingleNode("//*[local-name()='rte']/*[local-name()='name']").InnerText);
            Assert.True(SchemaHelper.Validate(gpx11.Document));
        }
    }
}
