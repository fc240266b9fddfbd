/*
 * Each method picks a localization key from balloon data and passes it with string parameters to
 * the base-class toast helpers, and both attach the WeakSettingsFixCompleted action.
 */
using System.Collections.Generic;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders
{
	/// <summary>
	/// <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> builder for weak settings-related notifications.
	/// </summary>
	public sealed class WeakSettingsToastBuilder : ToastBuilderBase
	{
		/// <summary>
		/// Creates a <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>WeakSettingsFixCompleted</b> notification.
		/// </summary>
		/// <returns>
		/// A <see cref="T:NorveVia.UI.Core.Toasts.Win10ToastData" /> instance corresponding to the <b>WeakSettingsFixCompleted</b> notification.
		/// </returns>
		public static Win10ToastData CreateWeakSettingsFixCompletedToast(WeakSettingsFixCompletedBalloonData balloonData)
		{
			// An empty NotFixedWeakSettings means success, split by AreAllWeakSettingsFixed;
			// otherwise any fixed item gives the mixed key. For example, 2 fixed and 1 not fixed
			// gives SucceededAndFailed, and 0 fixed and 3 not fixed gives AllFailed.
			string key = ((balloonData.NotFixedWeakSettings.Count == 0) ? (balloonData.AreAllWeakSettingsFixed ? "WeakSettingsFixCompleted_AllSucceeded" : "WeakSettingsFixCompleted_AllSucceededButMoreWsExist") : ((balloonData.FixedWeakSettings.Count <= 0) ? "WeakSettingsFixCompleted_AllFailed" : "WeakSettingsFixCompleted_SucceededAndFailed"));
			// Both counts are passed as decimal strings, so the text can show them even though the
			// toast has no body.
			return CreateToastDataWithoutBody(key, ToastAction.WeakSettingsFixCompleted, new Dictionary<string, string>
			{
				{
					"NotFixedWeakSettings",
					balloonData.NotFixedWeakSettings.Count.ToString()
				},
				{
					"FixedWeakSettings",
					balloonData.FixedWeakSettings.Count.ToString()
				}
			});
		}

		/// <summary>
		/// Only WeakSettingsBlockedOperation.Fix selects the fix text; any other value falls
		/// through to the rollback key.
		/// </summary>
		public static Win10ToastData CreateWeakSettingsProcessBlocksOperationToast(WeakSettingsProcessBlocksOperationBalloonData balloonData)
		{
			string key = ((balloonData.BlockedOperation == WeakSettingsBlockedOperation.Fix) ? "WeakSettingsProcessBlocksOperation_Fix" : "WeakSettingsProcessBlocksOperation_Rollback");
			// The first dictionary slot stays null and the process description goes only in the
			// second.
			return CreateToastData(key, ToastAction.WeakSettingsFixCompleted, null, new Dictionary<string, string> { { "ProcessName", balloonData.ProcessDescription } });
		}
	}
}
