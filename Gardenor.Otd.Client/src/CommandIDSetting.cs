/*
 * Byte command codes for reading and writing device settings, paired so that each GET code is even
 * and its SET partner is the next odd value, running from 0x80 through 0x8F.
 */
namespace Gardenor.Otd.Client
{
    /// <summary>
    /// These are static readonly fields rather than const, so they cannot be used as case labels in
    /// a switch statement; compare them with if or equality checks instead.
    /// </summary>
    static class CommandIDSetting
    {
        #region Setting
        internal static readonly byte GET_VOID = 0x80;
        internal static readonly byte SET_VOID = 0x81;
        internal static readonly byte GET_START_ROW = 0x82;
        internal static readonly byte SET_START_ROW = 0x83;
        internal static readonly byte GET_EXPOSURE = 0x84;
        internal static readonly byte SET_EXPOSURE = 0x85;
        internal static readonly byte GET_IS_AUTO_EXPOSURE = 0x86;
        internal static readonly byte SET_IS_AUTO_EXPOSURE = 0x87;
        internal static readonly byte GET_EDGE = 0x88;
        internal static readonly byte SET_EDGE = 0x89;
        internal static readonly byte GET_IS_AUTO_ACTIVE_POSITION = 0x8A;
        internal static readonly byte SET_IS_AUTO_ACTIVE_POSITION = 0x8B;
        internal static readonly byte GET_CAMERA_QUALITY = 0x8C;
        internal static readonly byte SET_CAMERA_QUALITY = 0x8D;
        internal static readonly byte GET_IS_CAMERA_QUALITY_EFFECT = 0x8E;
        internal static readonly byte SET_IS_CAMERA_QUALITY_EFFECT = 0x8F;
        #endregion
    }
}
