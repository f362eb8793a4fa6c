namespace Gardenor.Otd.Client
{
    /// <summary>
    /// What a board is used for; DeviceSerializableDataHelper picks its handlers by it.
    /// </summary>
    public enum DeviceUsageType
    {
        CENTRAL_CONTROL_BOARD,
        FIRST_IMAGE_PROCESSING_BOARD,
        PEN_CONTROL_BOARD,
        NET_DEVICE,
    }
}
