using System.Drawing;
using System.Runtime.InteropServices;

namespace Gardenor.Otd
{
    /// <summary>
    /// One group of up to 16 virtual keys: where the first key is, the key size, the step from key
    /// to key and the key values (high bit set on a valid key).
    /// </summary>
    public struct VirtualKeyParameter
    {
        public byte IsEnable;
        public byte KeyCount;
        public PointF Position;
        public SizeF Size;
        public float OffsetX;
        public float OffsetY;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Keys;

        public static VirtualKeyParameter Default
        {
            get { return new VirtualKeyParameter { Keys = new byte[16] }; }
        }
    }

    public class VirtualKeyParameterCollection
    {
        public byte ItemCount;
        public VirtualKeyParameter[] Items;

        public static VirtualKeyParameterCollection Default
        {
            get
            {
                var c = new VirtualKeyParameterCollection { Items = new VirtualKeyParameter[16] };
                for (int i = 0; i < c.Items.Length; i++)
                {
                    c.Items[i] = VirtualKeyParameter.Default;
                }
                return c;
            }
        }
    }
}
