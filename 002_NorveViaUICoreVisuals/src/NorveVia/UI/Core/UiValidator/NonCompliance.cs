namespace NorveVia.UI.Core.UiValidator
{
	using System.Windows;

	/// <summary>
	/// As built by UiRuleValidator, FailedRules always holds at least one entry.
	/// </summary>
	public record NonCompliance
	{
		/// <summary>
		/// Collection of names of rules the element failed to comply with.
		/// </summary>
		public required string[] FailedRules { get; init; }

		/// <summary>
		/// Element instance failed to comply with rules.
		/// </summary>
		public required DependencyObject Element { get; init; }
	}
}
