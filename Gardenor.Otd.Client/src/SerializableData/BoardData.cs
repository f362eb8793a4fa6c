/*
 * An abstract base for per-board data. XmlInclude and KnownType let the XML and data-contract
 * serializers handle CcbData and FcbData through a BoardData reference.
 */
using Gardenor.Device;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Gardenor.Otd.Client.SerializableData
{
    [XmlInclude(typeof(CcbData))]
    [XmlInclude(typeof(FcbData))]
    [KnownType(typeof(CcbData))]
    [KnownType(typeof(FcbData))]
    public abstract class BoardData
    {
        public abstract BoardSN GetBoardSN();
        public ChipInformation ChipInformation{get;set;}
    }
}
