using System;
using System.Text;
using System.Drawing;

namespace Gardenor.ProductModelGeneratorSimplified {
	using Client.Assembler;

	/// <summary>
	/// Screen coordinate (camera unit scale) => control coordinate (pixel base).
	/// </summary>
	public class Ratio {
		/// <summary>
		/// Control pixels per source unit.
		/// </summary>
		private readonly float ratio;

		/// <summary>
		/// 比率を受け取る。
		/// </summary>
		/// <param name="ratio">縮小比率。</param>
		public Ratio(float ratio) { this.ratio = ratio; }

		/// <summary>
		/// </summary>
		/// <param name="value">カメラユニットスケール</param>
		/// <returns>コントロールスケール</returns>
		public int Convert(float value) { return (int) (this.ratio * value + .5f); }

		public Size Convert(SizeF value) { return new Size(this.Convert(value.Width), this.Convert(value.Height)); }

		public Point Convert(PointF value) { return new Point(this.Convert(value.X), this.Convert(value.Y)); }
	}
}
