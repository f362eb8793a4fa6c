namespace Gardenor.Client.Assembler {
	using System.ComponentModel;

	public class StringProvider : Component {
		private IContainer components;

		public StringProvider() {
			this.InitializeComponent();
		}

		public StringProvider(IContainer container) {
			container.Add(this);
			this.InitializeComponent();
		}

		[Localizable(true)] public string BottomLeft { get; set; }

		[Localizable(true)] public string BottomRight { get; set; }

		[Localizable(true)] public string TopLeft { get; set; }

		[Localizable(true)] public string TopRight { get; set; }

		[Localizable(true)] public string Bottom { get; set; }

		[Localizable(true)] public string Left { get; set; }

		[Localizable(true)] public string Right { get; set; }

		[Localizable(true)] public string LeftRight { get; set; }

		[Localizable(true)] public string Invalid { get; set; }

		[Localizable(true)] public string InvalidWidthHeight { get; set; }

		[Localizable(true)] public string InvalidFile { get; set; }

		[Localizable(true)] public string ActiveAreaSize { get; set; }

		[Localizable(true)] public string KeyboardInvokerSettingControl { get; set; }

		[Localizable(true)] public string PreviewControl { get; set; }

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() { }
	}
}
