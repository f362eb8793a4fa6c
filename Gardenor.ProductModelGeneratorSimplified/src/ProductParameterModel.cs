/*
 * Holds every parameter of one product model: its type names, camera settings, image border and
 * active-area sizes, RGB and white lighting values, reflector offset and the toolbar models. Clone
 * goes through the private copy constructor, which copies each scalar field and builds a new
 * toolbar array whose entries are clones of the source entries. ToString shows only TypeName.
 */
using System;

namespace Gardenor.ProductModelGeneratorSimplified {
    public class ProductParameterModel : ICloneable {
        public string TypeName;
        public string ModelTypeName;

        public int CameraCount;
        public int Fps;
        public CcbPosition[] CcbPosition;
        public FcbPosition[] FcbPosition;

        public int width;
        public int height;

        // Création de la matrice d'image
        public float LeftBorder; // en mm
        public float RightBorder; // en mm
        public float TopBorder; // en mm
        public float BottomBorder; // en mm
        public float ActiveAreaX; // en mm
        public float ActiveAreaY0;
        public float ActiveAreaY1;
        public float ActiveAreaY; // en mm
        public float CameraOffsetX; // en mm
        public float CameraOffsetY; // en mm

        // Eclairage RVB
        public uint Frequence; // en Hz 
        /// <summary>
        /// A ushort, so at most 65535.
        /// </summary>
        public ushort Period; // en µs
        // Eclairage blanc
        public float LedPwmSize;
        public ushort LedPwmValue; // milliamperes
        // Réflecteur
        public float ReflectorOffset; // en mm,

        public ToolbarModel[] ToolBars;

        /// <summary>
        /// Leaves ToolBars null; fill it before calling Clone, since the copy constructor reads it.
        /// </summary>
        public ProductParameterModel() { }

        /// <summary>
        /// Called only from Clone; the source must not be null.
        /// </summary>
        private ProductParameterModel( ProductParameterModel source ) {
            this.TypeName = source.TypeName;
            this.ModelTypeName = source.ModelTypeName;
            this.CameraCount = source.CameraCount;
            this.Fps = source.Fps;
            // Only the array references are copied, so the clone and the source share the same
            // CcbPosition and FcbPosition elements.
            this.CcbPosition = source.CcbPosition;
            this.FcbPosition = source.FcbPosition;
            this.width = source.width;
            this.height = source.height;
            this.LeftBorder = source.LeftBorder;
            this.RightBorder = source.RightBorder;
            this.TopBorder = source.TopBorder;
            this.BottomBorder = source.BottomBorder;
            this.ActiveAreaX = source.ActiveAreaX;
            this.ActiveAreaY0 = source.ActiveAreaY0;
            this.ActiveAreaY1 = source.ActiveAreaY1;
            this.ActiveAreaY = source.ActiveAreaY;
            this.CameraOffsetX = source.CameraOffsetX;
            this.CameraOffsetY = source.CameraOffsetY;
            this.Frequence = source.Frequence;
            this.Period = source.Period;
            this.LedPwmSize = source.LedPwmSize;
            this.LedPwmValue = source.LedPwmValue;
            this.ReflectorOffset = source.ReflectorOffset;

            // The new array always has ParameterModelDefinition.ToolBarCount entries, whatever the
            // source array's length. The source needs at least that many entries, each non-null,
            // or the loop throws.
            this.ToolBars = new ToolbarModel[ ParameterModelDefinition.ToolBarCount ];
            for ( int i = 0; i < this.ToolBars.Length; i++ ) {
                // Each toolbar is cloned, so changing a toolbar in the copy does not replace the
                // toolbar object held by the source.
                this.ToolBars[ i ] = ( ToolbarModel )source.ToolBars[ i ].Clone();
            }
        }

        #region ICloneable members

        public object Clone() {
            return new ProductParameterModel( this );
        }

        #endregion

        public override string ToString() {
            // A null TypeName formats as an empty string.
            return string.Format( "{0}", this.TypeName );
        }
    }
}
