using System;

namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures
{
	/// <summary>
	/// Not all features should be searchable (available for and included into search results).
	/// For instance is this is the case for features which are only part of bigger feature.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ExcludeTileInSearchAttribute : Attribute
	{
		/// <summary>
		/// Mark a FeatureId field with this attribute to keep its tile out of search results, for
		/// example a feature that is only one part of a larger feature.
		/// </summary>
		public ExcludeTileInSearchAttribute()
		{
		}
	}
}
