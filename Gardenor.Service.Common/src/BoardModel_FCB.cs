/*
 * Serializable set of defaults for one named model: start row, exposure, left and right edges and
 * position type, with ToString returning the model name.
 */
using System;

namespace Gardenor.Service.Common
{
    [Serializable]
    public class BoardModel_FCB
    {
        public BoardModel_FCB() { }

        public String Model { get; set; }

        public UInt16 DefaultStartRow { get; set; }

        public Byte DefaultExposure { get; set; }

        public UInt16 DefaultLeftEdge { get; set; }

        public UInt16 DefaultRightEdge { get; set; }

        public Byte DefaultPositionType { get; set; }

        public override string ToString()
        {
            return Model;
        }
    }
}
