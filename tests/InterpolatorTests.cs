using System;
using System.IO;
using Xunit;

namespace WindowsFormsApplication1
{
    public class InterpolatorTests
    {
        static int[] mapped(string folder, int x, int y)
        {
            Directory.SetCurrentDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
            Pair pair = interpolator.calculateMapping(x, y);
            return new[] { (int)pair.x, (int)pair.y };
        }

        // The shipped tables measure what was commanded: points on and between the grid stay,
        // which needs the repeated samples of the nearest rows dropped; outside it the offset
        // (0, 0) is added.
        [Fact]
        public void ShippedTablesLeaveThePointAsItIs()
        {
            Assert.Equal(new[] { 50, 70 }, mapped("", 50, 70));
            Assert.Equal(new[] { 53, 71 }, mapped("", 53, 71));
            Assert.Equal(new[] { 300, 70 }, mapped("", 300, 70));
        }

        // Measured X = round(1.05 X + 2), stopping at 222, Y = round(0.98 Y - 1), offset (5, -3):
        // inside the measured range an axis is interpolated, outside it gets the offset instead.
        // At the stop, nearest rows share a measured X but not a commanded one.
        [Fact]
        public void DistortedTablesInterpolateInsideAndOffsetOutside()
        {
            Assert.Equal(new[] { 53, 70 }, mapped("distorted", 58, 68));
            Assert.Equal(new[] { 5, 1 }, mapped("distorted", 0, 0));
            Assert.Equal(new[] { 218, 100 }, mapped("distorted", 221, 97));
        }
    }
}
