/*
 * The board data that GetCcbData fills: chip information, CcbParam and setting bytes. GetBoardSN
 * reads Parameter, so Parameter must be set before it is called.
 */
using Gardenor.Device;
using Gardenor.Otd.Client;
using System;
using System.Xml.Serialization;

namespace Gardenor.Otd.Client.SerializableData
{
    public sealed class CcbData : BoardData
    {
        public CcbParam Parameter { get; set; }
        public Byte[] Setting { get; set; }
        public override BoardSN GetBoardSN()
        {
            return Parameter.BoardSN;
        }
    }
}
