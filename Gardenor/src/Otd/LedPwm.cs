using System.Runtime.InteropServices;

namespace Gardenor.Otd
{
    /// <summary>
    /// Light source PWM: frequency in hertz, period and pulse width.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LedPwm
    {
        public uint Frequence;
        public ushort Period;
        public ushort Pulse;
    }
}
