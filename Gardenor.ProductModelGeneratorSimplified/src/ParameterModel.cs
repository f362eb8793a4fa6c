/*
 * Holds the array of product parameters together with a default settings file name.
 */
namespace Gardenor.ProductModelGeneratorSimplified {
	public class ParameterModel {
		public static readonly string DefaultFileName = "ProductModelGeneratorSetting.xml";
		public ProductParameterModel[] ProductParam { get; set; }
	}
}
