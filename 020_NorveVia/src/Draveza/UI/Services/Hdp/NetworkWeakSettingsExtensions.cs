/*
 * Predicates over the active and ignored weak-setting counts of an INetworkWeakSettings; each
 * checks the receiver with Guard first.
 */
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.Hdp;

public static class NetworkWeakSettingsExtensions
{
	public static bool HasAnyWeakSettings(this INetworkWeakSettings weakSettings)
	{
		Guard.ArgumentIsNotNull(weakSettings, nameof(weakSettings));
		// Counts of zero or below are treated as none.
		return weakSettings.ActiveWeakSettingsQuantity > 0 || weakSettings.IgnoredWeakSettingsQuantity > 0;
	}

	public static bool HasActiveWeakSettings(this INetworkWeakSettings weakSettings)
	{
		Guard.ArgumentIsNotNull(weakSettings, nameof(weakSettings));
		return weakSettings.ActiveWeakSettingsQuantity > 0;
	}

	public static bool HasIgnoredWeakSettings(this INetworkWeakSettings weakSettings)
	{
		Guard.ArgumentIsNotNull(weakSettings, nameof(weakSettings));
		return weakSettings.IgnoredWeakSettingsQuantity > 0;
	}

	public static bool HasOnlyActiveWeakSettings(this INetworkWeakSettings weakSettings)
	{
		Guard.ArgumentIsNotNull(weakSettings, nameof(weakSettings));
		// True only when the active count is positive and the ignored count is zero; for example,
		// 3 active and 0 ignored gives true, while 3 and 1 gives false.
		return weakSettings.ActiveWeakSettingsQuantity > 0 && weakSettings.IgnoredWeakSettingsQuantity == 0;
	}

	public static bool HasOnlyIgnoredWeakSettings(this INetworkWeakSettings weakSettings)
	{
		Guard.ArgumentIsNotNull(weakSettings, nameof(weakSettings));
		return weakSettings.IgnoredWeakSettingsQuantity > 0 && weakSettings.ActiveWeakSettingsQuantity == 0;
	}
}
