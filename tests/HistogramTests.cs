/*
 * Checks Histogram and HistogramD on small hand-worked counts, where each entry is how often its
 * index occurs.
 */
using Process.Math;
using Xunit;

namespace Tests
{
    public class HistogramTests
    {
        [Fact]
        public void HistogramGivesItsStatistics()
        {
            // There are ten values: the mean is 23 / 10 = 2.3, the variance is 12.1 / 10 = 1.21,
            // and the running count first reaches 5 at bin 2.
            Histogram histogram = new Histogram(new[] { 0, 2, 5, 2, 0, 1 });
            Assert.Equal(2.3, histogram.Mean, 6);
            Assert.Equal(1.1, histogram.StdDev, 6);
            Assert.Equal(2, histogram.Median);
            Assert.Equal(1, histogram.Min);
            Assert.Equal(5, histogram.Max);
            // The cutoff is 10 × 0.9 = 9. Dropping bin 1 from below leaves 8, and dropping bins 5,
            // 4 and 3 from above leaves 7, so the range is 1 to 3.
            Range range = histogram.GetRange(0.8);
            Assert.Equal(1, range.Min);
            Assert.Equal(3, range.Max);
        }

        [Fact]
        public void PeakIsSoughtAboveTheMedianAndSetsThePercentileCutoff()
        {
            // The tallest bin, 0, is the median itself, so the peak is the tallest above it: 300
            // at 3. Only bins over 1% of it bound the percentiles, so the 2 at bin 4 is left out.
            Histogram histogram = new Histogram(new[] { 500, 0, 100, 300, 2 });
            Assert.Equal(0, histogram.Median);
            Assert.Equal(3, histogram.MaxLevel);
            Assert.Equal(0, histogram.PercentileMin);
            Assert.Equal(3, histogram.PercentileMax);
            // Max is expected at bin 4, so the 1% bar bounds only the percentiles.
            Assert.Equal(4, histogram.Max);
        }

        [Fact]
        public void EmptyHistogramKeepsItsStartValues()
        {
            // With all counts zero, Min and PercentileMin are expected at the bin count, 4, and
            // the others at 0; the mean is 0 / 0.
            Histogram histogram = new Histogram(new int[4]);
            Assert.Equal(4, histogram.Min);
            Assert.Equal(0, histogram.Max);
            Assert.Equal(0, histogram.MaxLevel);
            Assert.Equal(4, histogram.PercentileMin);
            Assert.Equal(0, histogram.PercentileMax);
            Assert.True(double.IsNaN(histogram.Mean));
        }

        [Fact]
        public void HistogramDMapsBinsOntoItsRange()
        {
            // Five bins over 0 to 10 put bin i at 2.5 × i. Measured in bins the variance is 12 /
            // 9, and times 2.5² that gives 75 / 9.
            HistogramD histogram = new HistogramD(new[] { 1, 2, 3, 2, 1 }, new RangeD(0, 10));
            Assert.Equal(5, histogram.Mean, 6);
            Assert.Equal(System.Math.Sqrt(75.0 / 9), histogram.StdDev, 6);
            Assert.Equal(5, histogram.Median, 6);
            Assert.Equal(0, histogram.Min, 6);
            Assert.Equal(10, histogram.Max, 6);
            // Cutting at 0.5 keeps only the middle bin, bin 2, which lies at 5.
            RangeD range = histogram.GetRange(0.5);
            Assert.Equal(5, range.Min, 6);
            Assert.Equal(5, range.Max, 6);
        }
    }
}
