/*
 * Holds the status the product model carries for the CCB (its light-source PWM) and the FCB (row,
 * edges, exposure flags and two byte arrays).
 */
namespace Gardenor.Otd
{
    public class CcbStatus
    {
        public LedPwm LedPwm;

        public static CcbStatus Default { get { return new CcbStatus(); } }
    }

    public class FcbStatus
    {
        public ushort StartRow;
        public ushort LeftEdge;
        public ushort RightEdge;
        public byte DefaultExposure;
        public bool IsAutoExposure;
        public bool IsAutoActivePosition;
        public byte[] DefaultBrightness;
        public byte[] CameraQuality;

        public static FcbStatus Default
        {
            // Default allocates both 640-byte arrays zero-filled, so they are never null. The
            // other fields stay zero or false.
            get { return new FcbStatus { DefaultBrightness = new byte[640], CameraQuality = new byte[640] }; }
        }
    }
}
