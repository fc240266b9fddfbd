/*
 * Describes a network with weak security settings: its adapter, name, flaw details and state, plus
 * counts of active and ignored weak settings, with flags for nonzero counts.
 */
using NorveVia.Platform.UI.Shell.Services.Hdp;
using NorveVia.Platform.NativeInterop.Eka.Bl.HomeDeviceProtection;

namespace NorveVia.Kis.UI.Services.Hdp;

public interface INetworkWeakSettings : IHdpIssue
{
	string? NetworkName { get; }
	string AdapterId { get; }
	SecurityFlawInfo? SecurityFlawDescription { get; }

	int ActiveWeakSettingsQuantity { get; }

	int IgnoredWeakSettingsQuantity { get; }

	WeakSettingsState State { get; }

	bool HasActiveWeakSettings => ActiveWeakSettingsQuantity != 0;
	bool HasIgnoredWeakSettings => IgnoredWeakSettingsQuantity != 0;
}
