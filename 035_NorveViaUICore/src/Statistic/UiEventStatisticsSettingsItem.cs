#nullable enable
namespace NorveVia.UI.Core.Statistic
{
	/// <summary>
	/// Event statistic identifier based on business identifier, scenario and feature name.
	/// </summary>
	public sealed class UiEventStatisticsSettingsItem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UiEventStatisticsSettingsItem" /> class.
		/// </summary>
		/// <param name="businessIdentifier">feature business identifier.</param>
		/// <param name="scenario">scenario identifier.</param>
		/// <param name="featureName">scenario feature name.</param>
		public UiEventStatisticsSettingsItem(string businessIdentifier, string scenario, string featureName)
		{
			// Values are stored exactly as passed, with no null or empty check. The instance never
			// changes afterwards, but it is only as valid as its arguments.
			BusinessIdentifier = businessIdentifier;
			Scenario = scenario;
			FeatureName = featureName;
		}

		/// <summary>
		/// Feature business identifier.
		/// </summary>
		public string BusinessIdentifier
		{
			get;
		}

		/// <summary>
		/// Scenario.
		/// </summary>
		public string Scenario
		{
			get;
		}

		/// <summary>
		/// Scenario feature name.
		/// </summary>
		public string FeatureName
		{
			get;
		}
	}
}
