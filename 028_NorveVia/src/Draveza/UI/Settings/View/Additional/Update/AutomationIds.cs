/*
 * Exposes one fixed automation identifier string.
 */
namespace NorveVia.Kis.UI.Settings.View.Additional.Update;

public static class AutomationIds
{
	/// <summary>
	/// nameof makes the value equal the property name, even after renames.
	/// </summary>
	public static string UpdateDeliveryOptimizationNavigationMark { get; } = nameof(UpdateDeliveryOptimizationNavigationMark);
}
