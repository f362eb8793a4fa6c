namespace Gardenor.Otd
{
    /// <summary>
    /// A keyboard event: modifier bits and up to 6 key usage ids.
    /// </summary>
    public struct KeyEvent
    {
        public byte modifier;
        public byte[] keys;

        public static KeyEvent Default { get { return new KeyEvent { keys = new byte[6] }; } }
    }

    /// <summary>
    /// The keyboard event each 7-bit virtual key value invokes.
    /// </summary>
    public class KeyboardInvokerSetting
    {
        public KeyEvent[] data;

        public static KeyboardInvokerSetting Default
        {
            get
            {
                var s = new KeyboardInvokerSetting { data = new KeyEvent[128] };
                for (int i = 0; i < s.data.Length; i++)
                {
                    s.data[i] = KeyEvent.Default;
                }
                return s;
            }
        }
    }
}
