/*
 * Serializable bundle of calibration data, start row, active row and an sn string, held as public
 * fields.
 */
using System;

namespace Gardenor.Service.Common
{
    [Serializable]
    public class CalibSource
    {
        public CalibData calibData;

        public UInt16 startRow;

        public Byte activeRow;

        public String sn;
    }
}
