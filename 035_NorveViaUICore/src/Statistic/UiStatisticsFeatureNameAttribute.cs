#nullable enable
namespace NorveVia.UI.Core.Statistic
{
	/// <summary>
	/// Define statistics feature name.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class UiStatisticsFeatureNameAttribute : System.Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UiStatisticsFeatureNameAttribute" /> class.
		/// </summary>
		/// <param name="name">Feature name.</param>
		public UiStatisticsFeatureNameAttribute(string name) => Name = name;

		/// <summary>
		/// Feature name.
		/// </summary>
		public string Name
		{
			// Set once by the constructor and never changed. The attribute can only be placed on
			// fields.
			get;
		}
	}
}
