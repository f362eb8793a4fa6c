using System.Drawing;

namespace Gardenor.Otd
{
    /// <summary>
    /// One camera: its place on the screen, its direction and the angles it covers.
    /// </summary>
    public struct CameraAttribute
    {
        public PointF Position;
        public byte IsPositive;
        public float LowRadian;
        public float HighRadian;
        public float RadianOffsetExpressedInRound;

        public static CameraAttribute Default { get { return new CameraAttribute(); } }
    }

    /// <summary>
    /// A rectangle on the screen, in millimetres.
    /// </summary>
    public struct Area
    {
        public float MinX;
        public float MaxX;
        public float MinY;
        public float MaxY;
    }

    public struct ScreenParameter
    {
        public byte CameraCount;
        public byte Fps;
        public Area ValidArea;
        public Area ActiveArea;
        public CameraAttribute[] CameraAttribute;

        public static ScreenParameter Default
        {
            get
            {
                var sp = new ScreenParameter { CameraAttribute = new CameraAttribute[4] };
                for (int i = 0; i < sp.CameraAttribute.Length; i++)
                {
                    sp.CameraAttribute[i] = Otd.CameraAttribute.Default;
                }
                return sp;
            }
        }
    }
}
