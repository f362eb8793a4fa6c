/*
 * Serializable product definition made of a model name and device count plus screen, calibration,
 * device, ordinary FCB and CCB status and toolbar settings, with types from referenced namespaces;
 * ToString returns the model name.
 */
using System;

using Gardenor.Device;
using Gardenor.Otd;
using Gardenor.Otd.Client.SerializableData;

namespace Gardenor.Service.Common
{
    [Serializable]
    public class ProductModel
    {
        public ProductModel() { }

        public String Model { get; set; }

        public Int32 DeviceCount { get; set; }

        public ScreenParam ScreenParam { get; set; }

        public CalibParam CalibParam { get; set; }

        public DeviceConfig DeviceConfig { get; set; }

        public FcbStatus OrdinaryFcbStatus { get; set; }

        public CcbStatus OrdinaryCcbStatus { get; set; }

        public ToolbarParam ToolbarParam { get; set; }

        public override string ToString()
        {
            return Model;
        }
    }
}
