/*
 * Tests `ImageHelper`'s greyscale conversion, stripe calibration, template matching and `Quality`
 * measure, and `SequenceNumber` formatting. Each test uses a small bitmap or array built in place,
 * with expected values worked by hand.
 */
using System;
using System.Drawing;
using Algorithm;
using Gardenor.Service.Common;
using Xunit;

namespace Gardenor.Tests
{
    public class ImageHelperTests
    {
        /// <summary>
        /// Builds an all-black bitmap with a full-height white column at each x in `bright`.
        /// </summary>
        private static Bitmap Stripes(int width, int height, params int[] bright)
        {
            var bmp = new Bitmap(width, height);
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    bmp.SetPixel(x, y, Color.Black);
            foreach (int x in bright)
                for (int y = 0; y < height; y++)
                    bmp.SetPixel(x, y, Color.White);
            return bmp;
        }

        [Fact]
        public void GetBytesArrayGivesGreyscaleByRowAndColumn()
        {
            using (var bmp = new Bitmap(3, 2))
            {
                bmp.SetPixel(0, 0, Color.White);
                bmp.SetPixel(1, 0, Color.FromArgb(255, 0, 0));
                bmp.SetPixel(2, 1, Color.FromArgb(0, 0, 255));
                byte[,] bytes = ImageHelper.GetBytesArray(bmp);
                // The array is indexed [row, column], so dimension 0 is the height (2) and
                // dimension 1 is the width (3).
                Assert.Equal(2, bytes.GetLength(0));
                Assert.Equal(3, bytes.GetLength(1));
                Assert.Equal(255, bytes[0, 0]);
                Assert.Equal(76, bytes[0, 1]);
                Assert.Equal(29, bytes[1, 2]);
                // A pixel never set on a new `Bitmap` is transparent black and gives 0.
                Assert.Equal(0, bytes[1, 0]);
            }
            Assert.Null(ImageHelper.GetBytesArray(null));
        }

        [Fact]
        public void CalibrationsGivesStripeMidpointsAndDropsAnOpenStripe()
        {
            using (var bmp = Stripes(20, 3, 2, 3, 4, 10, 19))
            {
                float[] mid = ImageHelper.Calibrations(ImageHelper.GetBytesArray(bmp), 1);
                // Stripe 2..4 ends at column 5, stripe 10 at 11; the stripe at 19 never closes.
                Assert.Equal(new[] { 3.5f, 10.5f }, mid);
            }
        }

        [Fact]
        public void CalibrationsThresholdIsAbove48AndBelow48()
        {
            var row = new byte[1, 6] { { 49, 48, 47, 48, 49, 0 } };
            // 49 opens at 0, 48 keeps it open, 47 closes it at 2; 48 opens nothing, 49 opens at 4.
            Assert.Equal(new[] { 1f, 4.5f }, ImageHelper.Calibrations(row, 0));
        }

        [Fact]
        public void MatchToFindsTheTemplateCentre()
        {
            // The fixed seed gives the same image on every run, so the copied patch has one best
            // match.
            var rnd = new Random(7);
            var src = new byte[40, 50];
            for (int y = 0; y < 40; y++)
                for (int x = 0; x < 50; x++)
                    src[y, x] = (byte)rnd.Next(256);
            var template = new byte[8, 6];
            for (int y = 0; y < 8; y++)
                for (int x = 0; x < 6; x++)
                    template[y, x] = src[21 + y, 13 + x];

            Point p = ImageHelper.MatchTo(src, template, new Point(3, 4));

            // The patch sits at column 13, row 21. Adding the passed point (3, 4), half the
            // 6-wide, 8-high template, gives (16, 25). `Point` is (X, Y), while the arrays are
            // [row, column].
            Assert.Equal(new Point(16, 25), p);
        }

        [Fact]
        public void MatchToRejectsATemplateLargerThanTheImage()
        {
            // The template has 5 rows against the image's 4, so it cannot fit.
            Assert.Throws<ArgumentException>(() => ImageHelper.MatchTo(new byte[4, 4], new byte[5, 2], Point.Empty));
            Assert.Throws<ArgumentNullException>(() => ImageHelper.MatchTo(null, new byte[1, 1], Point.Empty));
        }

        [Fact]
        public void QualityIsThePowerWeightedMeanFrequency()
        {
            // A constant signal has all its power at frequency 0.
            Assert.Equal(0.0, ImageHelper.Quality(new byte[] { 5, 5, 5, 5 }), 6);
            // An alternating signal 0,2,0,2 has power at 0 and 2 in equal parts: mean index 1.
            Assert.Equal(1.0, ImageHelper.Quality(new byte[] { 0, 2, 0, 2 }), 6);
            // An empty signal gives 0 rather than a division by zero.
            Assert.Equal(0.0, ImageHelper.Quality(new byte[0]));
        }

        [Fact]
        public void SequenceNumberPadsEachPart()
        {
            var sn = new SequenceNumber { Year = 14, Month = 10, Day = 2, Sequence = 7 };
            // Year, month and day take two digits each and the sequence takes four: 14, 10, 02,
            // 0007.
            Assert.Equal("1410020007", sn.ToString());
        }
    }
}
