/*
 * Builds patch-management toasts from update balloons. Each method picks a localization key from
 * the counts or flags a balloon carries and passes it, with placeholder values, to a base-class
 * helper. Every toast opens the patch-management updates list when clicked. Only the zero-updates
 * case calls CreateToastData; every other case uses CreateToastDataWithoutBody.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.PatchManagement;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders;

public sealed class PatchManagementToastBuilder : ToastBuilderBase
{
	public static Win10ToastData CreateUpdatesFoundToast(UpdatesFoundBalloon updatesFoundBalloon)
	{
		// Recommended and critical counts are summed, so for example 3 recommended plus 2 critical
		// gives 5.
		uint updatesCount = updatesFoundBalloon.RecommendedUpdatesCount + updatesFoundBalloon.CriticalUpdatesCount;
		if (updatesCount == 0)
		{
			// With no updates of either kind, the toast reports a finished scan instead of a
			// count.
			return CreateToastData("UpdatesFound_ScanComplete", ToastAction.OpenPatchManagementUpdatesList);
		}
		// With 0 recommended and 2 critical, the key is "UpdatesFound_OnlyImportant" with
		// UpdatesCount "2". With 3 recommended and 2 critical, the key is "UpdatesFound" with "5".
		return CreateToastDataWithoutBody((updatesFoundBalloon.RecommendedUpdatesCount == 0) ? "UpdatesFound_OnlyImportant" : "UpdatesFound", ToastAction.OpenPatchManagementUpdatesList, new Dictionary<string, string> { { "UpdatesCount", updatesCount.ToString() } });
	}

	public static Win10ToastData CreateUpdatesInstalledToast(UpdatesInstalledBalloon updatesInstalledBalloon)
	{
		// This key stands only when no update failed.
		string key = "UpdatesInstalled_AllSucceeded";
		if (updatesInstalledBalloon.FailedUpdatesCount != 0)
		{
			// For example, 4 installed and 1 failed selects "SucceededAndFailed", while 0
			// installed and 1 failed selects "AllFailed". Both counts are passed whichever key is
			// chosen.
			key = ((updatesInstalledBalloon.InstalledUpdatesCount > 0) ? "UpdatesInstalled_SucceededAndFailed" : "UpdatesInstalled_AllFailed");
		}
		return CreateToastDataWithoutBody(key, ToastAction.OpenPatchManagementUpdatesList, new Dictionary<string, string>
		{
			{
				"InstalledUpdatesCount",
				updatesInstalledBalloon.InstalledUpdatesCount.ToString()
			},
			{
				"FailedUpdatesCount",
				updatesInstalledBalloon.FailedUpdatesCount.ToString()
			}
		});
	}

	/// <summary>
	/// This overload handles a single update, and IsApplied decides between the installed and
	/// not-installed text.
	/// </summary>
	public static Win10ToastData CreateUpdatesInstalledToast(SingleUpdateInstalledBalloon updatesInstalledBalloon)
	{
		return CreateToastDataWithoutBody(updatesInstalledBalloon.IsApplied ? "SingleUpdatesInstalled" : "SingleUpdatesNotInstalled", ToastAction.OpenPatchManagementUpdatesList, new Dictionary<string, string> { { "ProductName", updatesInstalledBalloon.ProductName } });
	}

	public static Win10ToastData CreateSingleUpdateFoundToast(SingleUpdateFoundBalloon updateFoundBalloon)
	{
		// Critical updates get the "Important" variant of the found message.
		string key = (updateFoundBalloon.IsCritical ? "SingleUpdateFound_Important" : "SingleUpdateFound");
		return CreateToastDataWithoutBody(key, ToastAction.OpenPatchManagementUpdatesList, new Dictionary<string, string> { { "ProductName", updateFoundBalloon.ProductName } });
	}

	public static Win10ToastData CreateUpdateTimeoutToast(UpdateTimeoutBalloon updateTimeoutBalloon)
	{
		// The balloon is not read; the timeout toast is fixed text.
		return CreateToastDataWithoutBody("UpdateTimeout", ToastAction.OpenPatchManagementUpdatesList);
	}
}
