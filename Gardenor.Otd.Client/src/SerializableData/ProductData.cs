/*
 * Groups a ProductSN string with an array of BoardInformation entries.
 */
namespace Gardenor.Otd.Client.SerializableData
{
   public class ProductData
    {
        public string ProductSN { get; set; }
        public BoardInformation[] BoardInformation { get; set; }
    }
}
