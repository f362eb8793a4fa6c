/*
 * Serializable link from a model name to one CalibData instance, with ToString yielding the name.
 */
using System;

namespace Gardenor.Service.Common
{
    [Serializable]
    public class CalibModel
    {
        public CalibModel() { }

        public String Model { get; set; }

        public CalibData Data { get; set; }

        public override string ToString()
        {
            return Model;
        }
    }
}
