using Dorvenix.CoreLib;
using Xunit;

namespace Dorvenix.Tests
{
    public class CoreLibTests
    {
        [Fact]
        public void AreaMergeGrowsToHoldEveryPointAndDistanceFollowsTheOffsets()
        {
            var area = new Area(new Coordinates(50.0, 4.0));
            area.Merge(new Coordinates(50.2, 4.3));
            area.Merge(new Coordinates(49.9, 3.8));

            Assert.Equal(new Coordinates(50.2, 4.3), area.NorthEastCorner);
            Assert.Equal(new Coordinates(49.9, 3.8), area.SouthWestCorner);
            Assert.True(area.Contains(new Coordinates(50.0, 4.0)));
            Assert.False(area.Contains(new Coordinates(50.3, 4.0)));

            // One degree of latitude is about 111 km on any meridian.
            double distance = new Coordinates(51.0, 4.0).DistanceFrom(new Coordinates(50.0, 4.0));
            Assert.InRange(distance, 111000, 111400);
        }
    }
}
