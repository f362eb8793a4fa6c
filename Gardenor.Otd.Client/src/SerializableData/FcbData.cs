/*
 * The board data that GetFcbData fills: chip information, FcbParam and setting bytes. GetBoardSN
 * reads Parameter, so Parameter must be set before it is called.
 */
using Gardenor.Device;
using Gardenor.Otd.Client;
using System;
using System.Xml.Serialization;

namespace Gardenor.Otd.Client.SerializableData
{
    public class FcbData : BoardData
    {
        public FcbParam Parameter { get; set; }
        public Byte[] Setting { get; set; }
        public override BoardSN GetBoardSN()
        {
            return Parameter.BoardSN;
        }
    }
}
