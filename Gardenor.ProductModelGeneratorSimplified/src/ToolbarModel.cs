/*
 * Describes one toolbar of virtual keys: its side, margins, key size, offsets, key count and first
 * key value. Clone copies each field through the private constructor.
 */
using System;

namespace Gardenor.ProductModelGeneratorSimplified {
    public class ToolbarModel : ICloneable{
        public ToolbarPosition pos;

        public bool isValid;

        public MarginSize margin;

        public float sizeWidth;

        public float sizeHeight;

        public float offsetX;

        public float offsetY;

        public int keyCount;

        /// <summary>
        /// A byte, so the first key value ranges from 0 to 255.
        /// </summary>
        public byte firestKeyValue;

        public ToolbarModel() { }

        /// <summary>
        /// Called only from Clone; the source must not be null.
        /// </summary>
        private ToolbarModel( ToolbarModel source ) {
            this.pos = source.pos;
            this.isValid = source.isValid;
            this.margin = source.margin;
            this.sizeWidth = source.sizeWidth;
            this.sizeHeight = source.sizeHeight;
            this.offsetX = source.offsetX;
            this.offsetY = source.offsetY;
            this.keyCount = source.keyCount;
            this.firestKeyValue = source.firestKeyValue;
        }

        #region ICloneable members

        public object Clone() {
            return new ToolbarModel( this );
        }

        #endregion
    }
}
