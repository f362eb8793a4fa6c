/*
 * Pairs a device ID with its board data. Both accessors forward to BoardData, so they throw
 * NullReferenceException when BoardData is null, as GetPenData leaves it.
 */
using Gardenor.Device;

namespace Gardenor.Otd.Client.SerializableData
{
   public sealed class BoardInformation
    {
        public Gardenor.Device.DeviceID DeviceID { get; set; }
        public BoardData BoardData { get; set; }
        public BoardSN GetBoardSN()
        {
            return BoardData.GetBoardSN();
        }
        public ChipInformation GetChipInformation()
        {
            return BoardData.ChipInformation;
        }
    }
}
