/*
 * Checks that a filter written outside the libraries can implement both IFilter and
 * IInPlaceFilter. It also pins the numeric values, defaults and member order of several shared
 * enums.
 */
using System.Drawing;
using PictureViewer;
using Process.Imaging;
using Process.Imaging.Filters;
using Process.Math;
using Xunit;

namespace Tests
{
    public class SharedTypesTests
    {
        // A caller's filter, as the libraries expect callers to write them.
        private class InvertFilter : IFilter, IInPlaceFilter
        {
            /// <summary>
            /// Apply works on a copy so the caller's bitmap is left as it was, while ApplyInPlace
            /// changes its argument.
            /// </summary>
            public Bitmap Apply(Bitmap img)
            {
                Bitmap copy = new Bitmap(img);
                ApplyInPlace(copy);
                return copy;
            }

            public void ApplyInPlace(Bitmap img)
            {
                Color c = img.GetPixel(0, 0);
                // Each channel becomes 255 minus itself, so 10, 20, 30 gives 245, 235, 225.
                img.SetPixel(0, 0, Color.FromArgb(255 - c.R, 255 - c.G, 255 - c.B));
            }
        }

        [Fact]
        public void SharedTypesServeTheirCallers()
        {
            using (Bitmap source = new Bitmap(1, 1))
            {
                source.SetPixel(0, 0, Color.FromArgb(10, 20, 30));
                IFilter filter = new InvertFilter();
                using (Bitmap result = filter.Apply(source))
                {
                    Assert.Equal(Color.FromArgb(245, 235, 225).ToArgb(), result.GetPixel(0, 0).ToArgb());
                }
                // The source keeps its colour, which shows Apply left it untouched.
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), source.GetPixel(0, 0).ToArgb());
            }
            Assert.Equal(1, (int)FourierDirection.Forward);
            Assert.Equal(-1, (int)FourierDirection.Backward);
            Assert.Equal(InterpolationMethod.NearestNeighbor, default(InterpolationMethod));
            Assert.Equal(HitAndMissMode.HitAndMiss, default(HitAndMissMode));
            Assert.Equal(SizeMode.Scrollable, default(SizeMode));
            // These pin member order: None comes just after BottomRight, and NorthWest just after
            // West.
            Assert.Equal(ResizeType.None, ResizeType.BottomRight + 1);
            Assert.Equal(DirectionMove.NorthWest, DirectionMove.West + 1);
        }
    }
}
