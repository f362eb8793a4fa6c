namespace Gardenor.Otd.Client
{
    /// <summary>
    /// Describes one field of the image processor's setting or context.
    /// </summary>
    public class FieldInformation
    {
    }
}
