namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Dnt {
	public partial class UrlMatchingRule {
		/// <summary>
		/// A new rule in a native struct of its own (the anti-tracking exclusions page builds them).
		/// </summary>
		public UrlMatchingRule() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(1568501882U)) {
		}
	}
}
