/*
 * Converts an image into a grayscale byte matrix and runs measurements on such matrices or on byte
 * series. GetBytesArray yields Byte[height, width] indexed [row, column], and Calibrations and
 * MatchTo both read matrices in that layout. Calibrations finds bright runs along one row and
 * returns their centres, while MatchTo locates a template inside a larger matrix by normalized
 * correlation. Quality stands apart, taking a 1-D byte series and returning the power-weighted
 * mean frequency bin of its discrete Fourier transform. All methods are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using System.Drawing.Imaging;


namespace Algorithm
{
    public static class ImageHelper
    {
        public static Byte[,] GetBytesArray(Image source)
        {
            if(source == null)
                return null;

            // The array is sized from the source before any pixel is read, with rows first, so it
            // is indexed as bytes[y, x].
            Byte[,] bytes = new Byte[source.Height, source.Width];

            // GetPixel needs a Bitmap, so the source is copied into one that the using block
            // disposes after the scan.
            using (Bitmap image = new Bitmap(source))
            {
                for (Int32 r = 0; r < source.Height; r++)
                {
                    for (Int32 c = 0; c < source.Width; c++)
                    {
                        // 灰度化转化公式：gray = 0.299 * R + 0.587 * G + 0.114 * B
                        Color pixel = image.GetPixel(c, r);
                        // Adding 0.5 before the truncating cast rounds to nearest, e.g. R=G=B=100
                        // gives 100. The weights sum to 1, so white gives 255.5, which still casts
                        // to 255 and stays in byte range.
                        bytes[r, c] = (Byte)(0.299 * pixel.R + 0.587 * pixel.G + 0.114 * pixel.B + 0.5);
                    }
                }
            }

            return bytes;
        }

        /// <summary>
        /// Scans row srcRow from left to right and returns the midpoint of each run of pixels
        /// brighter than 48. A null matrix returns null, and an srcRow outside the matrix throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static float[] Calibrations(Byte[,] img, Int32 srcRow)
        {
            if (img == null)
                return null;

            Int32 leftPos = -1;

            List<float> lineLeft = new List<float>();

            for (Int32 c = 0; c < img.GetLength(1); c++)
            {
                if ((img[srcRow, c] > 48) && (leftPos == -1))
                {
                    leftPos = c;
                }

                // The closing index c is the first dark pixel, so bright pixels 10 to 14 followed
                // by a dark 15 record (10 + 15) * 0.5 = 12.5. A pixel equal to 48 neither opens
                // nor closes a run, and a run still open at the row's end is not added.
                if ((img[srcRow, c] < 48) && (leftPos != -1))
                {
                    // 亚像素精度
                    lineLeft.Add((leftPos + c) * 0.5f);
                    // Resetting to -1 lets the next bright pixel open a new run.
                    leftPos = -1;
                }
            }

            return lineLeft.ToArray();
        }

        /// <summary>
        /// 模板匹配算法
        /// </summary>
        /// <param name="srcImg">原图</param>
        /// <param name="targetImg">模板图</param>
        /// <param name="targetCenter">模板图以左上角为基准其中心点的坐标</param>
        /// <returns>所求目标中心点图像坐标</returns>
        public static Point MatchTo(Byte[,] srcImg, Byte[,] targetImg, Point targetCenter)
        {
            // 1. 求原图的整数积分图和平方积分图
            // 2. 求出模板图的与原图上各个位置匹配的相似系数R
            // 3. 找到最大的相似系数R，该点就是模板匹配后的目标点，如果您略有疑惑的话，可以这样理解：我们遍历原图中的每个点，
            //    让模板图在一定范围内和原图进行比较，在比较的同时求相关系数，相似度越高，相关系数越大，所以最大的那个就是匹配
            //    的结果。

            if (srcImg == null || targetImg == null)
                throw new ArgumentNullException();

            // A template larger than the source in either dimension leaves no placement, so it is
            // rejected.
            if (srcImg.GetLength(0) < targetImg.GetLength(0) || srcImg.GetLength(1) < targetImg.GetLength(1))
                throw new ArgumentException();

            // Number of placements, e.g. a 640-wide source and a 40-wide template give 601 x
            // offsets, 0 to 600.
            Int32 i = srcImg.GetLength(1) - targetImg.GetLength(1) + 1; // 水平滑动次数
            Int32 j = srcImg.GetLength(0) - targetImg.GetLength(0) + 1; // 垂直滑动次数

            Point ret = Point.Empty;
            // Starts at the lowest correlation, and a placement is taken only if it scores
            // strictly higher; if none does, ret stays (0, 0).
            double maxVal = -1.0f;

            // a is the template pixel count n, b its pixel sum and c its sum of squares.
            double a = targetImg.Length;
            double b = 0.0;
            double c = 0.0;

            for (Int32 y = 0; y < targetImg.GetLength(0); y++)
            {
                for (Int32 x = 0; x < targetImg.GetLength(1); x++)
                {
                    b += targetImg[y, x];
                    c += targetImg[y, x] * targetImg[y, x];
                }
            }

            // c - b²/a equals n times the template variance. m is the reciprocal of its root,
            // computed once and reused for every window.
            double m = 1 / Math.Sqrt(c - b * b / a);

            // These are integral images with one extra leading row and column: sv[y, x] holds the
            // sum of all source pixels above and left of (y, x), and qv holds the sum of their
            // squares.
            double[,] sv = new double[srcImg.GetLength(0) + 1, srcImg.GetLength(1) + 1];
            double[,] qv = new double[srcImg.GetLength(0) + 1, srcImg.GetLength(1) + 1];

            // The zero border lets the recurrence and the window formula read index 0 for the
            // first row or column without special cases.
            for (Int32 y = 0; y < srcImg.GetLength(0) + 1; y++)
            {
                sv[y, 0] = 0; qv[y, 0] = 0;
            }
            for (Int32 x = 0; x < srcImg.GetLength(1) + 1; x++)
            {
                sv[0, x] = 0; qv[0, x] = 0;
            }

            // Each cell adds its pixel to the sums above and to the left and subtracts the doubly
            // counted corner.
            for (Int32 y = 0; y < srcImg.GetLength(0); y++)
            {
                for (Int32 x = 0; x < srcImg.GetLength(1); x++)
                {
                    // 1.1. 求原图的整数积分图和平方积分图
                    sv[y + 1, x + 1] = sv[y, x + 1] + sv[y + 1, x] - sv[y, x] + srcImg[y, x];
                    qv[y + 1, x + 1] = qv[y, x + 1] + qv[y + 1, x] - qv[y, x] + srcImg[y, x] * srcImg[y, x];
                }
            }

            for (Int32 y = 0; y < j; y++)
            {
                for (Int32 x = 0; x < i; x++)
                {
                    // 1）. 按照当前点坐标结合模板图大小，一键求出面积和积分的结果
                    double e = sv[y + targetImg.GetLength(0), x + targetImg.GetLength(1)] + sv[y, x]
                        - sv[y + targetImg.GetLength(0), x] - sv[y, x + targetImg.GetLength(1)];
                    // e and p are the sum and sum of squares of the h×w window at (y, x), each
                    // from four corner lookups, e.g. sv[y+h, x+w] + sv[y, x] - sv[y+h, x] - sv[y,
                    // x+w]. This costs O(1) whatever the template size.
                    double p = qv[y + targetImg.GetLength(0), x + targetImg.GetLength(1)] + qv[y, x]
                        - qv[y + targetImg.GetLength(0), x] - qv[y, x + targetImg.GetLength(1)];

                    // 2）. 计算模板图和图像每个窗口内的相关系数
                    double r = 0.0;
                    for (Int32 l = 0; l < targetImg.GetLength(0); l++)
                    {
                        for (Int32 k = 0; k < targetImg.GetLength(1); k++)
                        {
                            // Only the cross term needs a full pass over the window, so each
                            // placement costs template height × width multiplications.
                            r += srcImg[y + l, x + k] * targetImg[l, k];
                        }
                    }

                    // This is Pearson correlation: (Σst − Σs·Σt/n) divided by both deviation
                    // terms. A window that equals the template up to brightness and contrast
                    // scaling scores 1.
                    double val = (r - b * e / a) * m / Math.Sqrt(p - e * e / a);
                    // The strict comparison keeps the first best score in scan order, taking rows
                    // top to bottom and then the leftmost column.
                    if (val > maxVal)
                    {
                        maxVal = val;

                        ret.X = x;
                        ret.Y = y;
                    }
                }
            }

            // ret is the top-left offset of the best window, and adding targetCenter turns it into
            // the matched centre in source coordinates.
            return new Point(ret.X + targetCenter.X, ret.Y + targetCenter.Y);
        }

        /// <summary>
        /// Null or empty input returns 0. Otherwise the run time is quadratic in data.Length,
        /// because each bin is a direct sum over all samples.
        /// </summary>
        public static Double Quality(Byte[] data)
        {
            if (data == null || data.Length == 0)
                return 0.0;

            Double[] f = new Double[data.Length];

            for (Int32 k = 0; k < data.Length; k++)
            {
                // a is the angular step for bin k, so bin k completes k cycles across the series.
                Double a = 2.0 * Math.PI * k / data.Length; // 遍历搜索域

                Double sinR = 0.0;
                Double cosR = 0.0;

                for (Int32 i = 0; i < data.Length; i++)
                {
                    sinR += Math.Sin(a * i) * data[i];
                    cosR += Math.Cos(a * i) * data[i];
                }

                // Squared magnitude of the k-th DFT coefficient, which is the power in that bin.
                f[k] = (sinR * sinR + cosR * cosR);
            }

            Double sum = 0.0;
            for (Int32 i = 0; i < f.Length; i++)
            {
                sum += f[i];
            }

            Double weightedSum = 0.0;
            for (Int32 i = 0; i < f.Length; i++)
            {
                weightedSum += f[i] * i;
            }

            // Power-weighted mean bin index, between 0 and data.Length − 1. For example, {5, 5, 5,
            // 5} puts all its power in bin 0 and returns about 0.
            return weightedSum / sum;
        }
    }
}
