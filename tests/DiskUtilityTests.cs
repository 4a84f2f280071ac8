/*
 * Checks DiskUtility's size formatting and its drive query. calcSize picks the largest 1024-step
 * unit not above the value and formats it with grouping and two decimals, so each case runs under
 * the invariant culture. FixDrvInfo is checked on drive C:, which System.Management here answers
 * from the root file system, and its size is measured again with df.
 */
using System.Globalization;
using System.Threading;
using ObEyUtility;
using Xunit;

namespace Tests
{
    public class DiskUtilityTests
    {
        /// <summary>
        /// 1023 stays in bytes because 1024 is the first value shown in KB; 1572864 is 1.5 × 1024 ×
        /// 1024, so it reads 1.50 MB.
        /// </summary>
        [Theory]
        [InlineData(1023, 1023, DiskUtility.UnitSize.Byte, "1,023.00 Byte")]
        [InlineData(1024, 1, DiskUtility.UnitSize.KB, "1.00 KB")]
        [InlineData(1572864, 1.5, DiskUtility.UnitSize.MB, "1.50 MB")]
        [InlineData(2684354560, 2.5, DiskUtility.UnitSize.GB, "2.50 GB")]
        public void CalcSizePicksTheLargestUnitNotAboveTheValue(double bytes, double inUnit, DiskUtility.UnitSize unit, string text)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                DiskUtility.SizeInUnit size = DiskUtility.calcSize(bytes);
                Assert.Equal(inUnit, size.sizeCalc);
                Assert.Equal(unit, size.unitSize);
                Assert.Equal(text, size.sizeStr);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CalcSizeInUnitsDividesBy1024Steps()
        {
            Assert.Equal(1.5, DiskUtility.calcSizeInKB(1536));
            Assert.Equal(1.5, DiskUtility.calcSizeInMB(1572864));
            Assert.Equal(2.5, DiskUtility.calcSizeInGB(2684354560));
        }

        [Fact]
        public void FixDrvInfoReadsTheRootFileSystemAsDriveC()
        {
            DiskUtility.DriveInfo info = new DiskUtility.DriveInfo();
            // A lower-case letter is passed in, yet drvName comes back as "C:".
            DiskUtility.FixDrvInfo("c", ref info);
            Assert.Equal("C:", info.drvName);
            // The totals are compared as formatted text, so df and the drive need only agree to
            // two decimals in the chosen unit.
            Assert.Equal(DiskUtility.calcSize(RootSizeFromDf()).sizeStr, info.totStr);
            Assert.NotNull(info.freeSpaceStr);
            Assert.NotNull(info.usedSpaceStr);
            Assert.InRange(info.usedPercent + info.freePercent, 99, 100);
        }

        [Fact]
        public void FixDrvInfoLeavesAnUnknownDriveAtZero()
        {
            DiskUtility.DriveInfo info = new DiskUtility.DriveInfo();
            // Nothing is found for Q, so the test expects only drvName to be set, to the letter as
            // given, with the rest left at their defaults.
            DiskUtility.FixDrvInfo("Q", ref info);
            Assert.Equal("Q", info.drvName);
            Assert.Equal(0, info.tot);
            Assert.Equal(0, info.freeSpace);
            Assert.Equal(0, info.usedPercent);
            Assert.Null(info.totStr);
        }

        private static double RootSizeFromDf()
        {
            // -B1 gives sizes in bytes and --output=size prints a header and then the size, so the
            // last line is the number.
            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo("df", "-B1 --output=size /");
            start.RedirectStandardOutput = true;
            start.UseShellExecute = false;
            using (System.Diagnostics.Process df = System.Diagnostics.Process.Start(start))
            {
                string[] lines = df.StandardOutput.ReadToEnd().Trim().Split('\n');
                // Reading the output to its end before WaitForExit keeps a full pipe from stalling
                // df.
                df.WaitForExit();
                return double.Parse(lines[lines.Length - 1].Trim(), CultureInfo.InvariantCulture);
            }
        }
    }
}
