/*
 * Serializable number built from Year, Month, Day and a counter.
 */
using System;

namespace Gardenor.Service.Common
{
    [Serializable]
    public class SequenceNumber
    {
        public SequenceNumber() { }

        public Byte Year { get; set; }

        public Byte Month { get; set; }

        public Byte Day { get; set; }

        public UInt32 Sequence { get; set; }

        public override string ToString()
        {
            // Pads Year, Month and Day to two digits and Sequence to at least four, e.g. 1, 2, 3,
            // 45 gives "0102030045". Longer values are not cut off.
            return String.Format("{0:D2}{1:D2}{2:D2}{3:D4}", Year, Month, Day, Sequence);
        }
    }
}
