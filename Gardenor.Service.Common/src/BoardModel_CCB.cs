/*
 * Serializable holder of a single model name, which ToString returns as the object's text.
 */
using System;

namespace Gardenor.Service.Common
{
    [Serializable]
    public class BoardModel_CCB
    {
        public BoardModel_CCB() { }

        public String Model { get; set; }

        public override string ToString()
        {
            return Model;
        }
    }
}
