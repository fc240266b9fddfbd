/*
 * Defines an attached bool property, false by default. When it is true on the source of a page
 * navigation, FeatureUsageStatisticsHandler sends no navigation statistic. Both accessors reject a
 * null object.
 */
using System.Windows;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Statistics;
public static class FeatureUsageStatisticsBehaviour
{
	public static readonly DependencyProperty IgnoreNavigationStatisticsProperty = DependencyProperty.RegisterAttached(
		name: "IgnoreNavigationStatistics",
		propertyType: typeof(bool),
		ownerType: typeof(FeatureUsageStatisticsBehaviour),
		defaultMetadata: new(default(bool)));

	public static bool GetIgnoreNavigationStatistics (DependencyObject obj)
	{
		Guard.ArgumentIsNotNull(obj);
		return (bool)obj.GetValue (IgnoreNavigationStatisticsProperty);
	}

	public static void SetIgnoreNavigationStatistics (DependencyObject obj, bool value)
	{
		Guard.ArgumentIsNotNull(obj);
		obj.SetValue (IgnoreNavigationStatisticsProperty, value);
	}
}
