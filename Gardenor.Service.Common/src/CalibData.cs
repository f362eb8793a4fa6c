/*
 * Serializable pair of a double array and a single deviation value.
 */
using System;

namespace Gardenor.Service.Common
{
    [Serializable]
    public class CalibData
    {
        public CalibData() { }

        public double[] Data { get; set; }

        public double Deviation { get; set; }
    }
}
