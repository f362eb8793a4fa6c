using System;
using System.Runtime.InteropServices;

namespace Gardenor.Common.Helpers
{
    /// <summary>
    /// An unmanaged buffer of at most 255 bytes for a native call; freed on Dispose.
    /// </summary>
    public sealed class PtrHelper : IDisposable
    {
        private PtrHelper(byte length)
        {
            BufferLength = length;
            Ptr = Marshal.AllocHGlobal(length);
        }

        public IntPtr Ptr { get; private set; }

        public byte BufferLength { get; private set; }

        public static PtrHelper Create(byte length)
        {
            return new PtrHelper(length);
        }

        /// <summary>
        /// Copies the buffer in; a longer buffer is cut to 255 bytes.
        /// </summary>
        public static PtrHelper Create(byte[] buffer)
        {
            var helper = new PtrHelper((byte)Math.Min(buffer.Length, byte.MaxValue));
            Marshal.Copy(buffer, 0, helper.Ptr, helper.BufferLength);
            return helper;
        }

        public void GetBuffer(out byte[] buffer)
        {
            buffer = new byte[BufferLength];
            Marshal.Copy(Ptr, buffer, 0, BufferLength);
        }

        public void Dispose()
        {
            if (Ptr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(Ptr);
                Ptr = IntPtr.Zero;
            }
        }
    }
}
