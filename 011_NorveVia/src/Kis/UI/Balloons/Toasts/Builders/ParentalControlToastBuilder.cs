/*
 * Turns parental-control balloon events into Win10ToastData for Windows toast notifications. Each
 * static method first null-checks its balloon with Guard. It then either builds the title and body
 * itself from localization keys, some of which embed the balloon's Reason or Direction, or passes
 * a fixed key name to the base-class CreateToastData helper. The click target is always a protocol
 * URI from ToastActionsBase.ConvertToProtocolUri: the time-zone toast opens parental control
 * settings and every other toast opens the parental control report. The class holds no state, so
 * its methods can be called in any order.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons;
using NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ParentalControl;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders;

public sealed class ParentalControlToastBuilder : ToastBuilderBase
{
	public static Win10ToastData CreateTimeZoneChangedToast(TimeZoneChangedBalloonData balloon)
	{
		Guard.ArgumentIsNotNull(balloon, "balloon");
		// The balloon is null-checked but none of its fields are read, so this toast's text never
		// varies.
		return new Win10ToastData(GetLocalizedString("ParentalControlTimeZoneChanged_Title"), GetLocalizedString("ParentalControlTimeZoneChanged_Body"), ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenParentalControlSettings));
	}

	public static Win10ToastData CreateApplicationUsageBlockedToast(ApplicationUsageBlockedBalloon applicationUsageBlockedBalloon)
	{
		Guard.ArgumentIsNotNull(applicationUsageBlockedBalloon, "applicationUsageBlockedBalloon");
		// The body key embeds the Reason value's string form, so each distinct reason needs its
		// own "ParentalControlAppBlocked_<Reason>_Body" resource. The AppName placeholder is
		// filled with the blocked application's name.
		return new Win10ToastData(GetLocalizedString("ParentalControlAppBlocked_Title"), GetLocalizedString($"ParentalControlAppBlocked_{applicationUsageBlockedBalloon.Reason}_Body", new Dictionary<string, string> { { "AppName", applicationUsageBlockedBalloon.ApplicationName } }), ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenParentalControlReport));
	}

	public static Win10ToastData CreateFileDownloadFailedToast(FileDownloadBlockedBalloon fileDownloadBlockedBalloon)
	{
		Guard.ArgumentIsNotNull(fileDownloadBlockedBalloon, "fileDownloadBlockedBalloon");
		// Only the key name and the action are passed, so nothing from the balloon reaches the
		// toast.
		return CreateToastData("ParentalControlFileDownloadBlocked", ToastAction.OpenParentalControlReport);
	}

	public static Win10ToastData CreateInternetUsageBlockedToast(InternetUsageBlockedBalloon internetUsageBlockedBalloon)
	{
		Guard.ArgumentIsNotNull(internetUsageBlockedBalloon, "internetUsageBlockedBalloon");
		return new Win10ToastData(GetLocalizedString("ParentalControlInternetUsageBlocked_Title"), GetLocalizedString($"ParentalControlInternetUsageBlocked_{internetUsageBlockedBalloon.Reason}_Body"), ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenParentalControlReport));
	}

	public static Win10ToastData CreatePersonalInfoSendingToast(PersonalInfoSendingBalloon personalInfoSendingBalloon)
	{
		Guard.ArgumentIsNotNull(personalInfoSendingBalloon, "personalInfoSendingBalloon");
		// The third argument is passed as null, and the Recipient placeholder carries the
		// balloon's recipient into the text.
		return CreateToastData("ParentalControlPersonalInfoSending", ToastAction.OpenParentalControlReport, null, new Dictionary<string, string> { { "Recipient", personalInfoSendingBalloon.Recipient } });
	}

	public static Win10ToastData CreateSocialNetworkMessageBlockedToast(SocialNetworkMessageBlockedBalloon socialNetworkMessageBlockedBalloon)
	{
		Guard.ArgumentIsNotNull(socialNetworkMessageBlockedBalloon, "socialNetworkMessageBlockedBalloon");
		// The title key varies by Direction and the body key by Reason. AppName is filled from
		// Protocol.ToString(), so the protocol value's text form is what appears in the title.
		return new Win10ToastData(GetLocalizedString($"ParentalControlSocialNetworkMessageBlocked_{socialNetworkMessageBlockedBalloon.Direction}_Title", new Dictionary<string, string> { { "AppName", socialNetworkMessageBlockedBalloon.Protocol.ToString() } }), GetLocalizedString($"ParentalControlSocialNetworkMessageBlocked_{socialNetworkMessageBlockedBalloon.Reason}_Body"), ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenParentalControlReport));
	}

	public static Win10ToastData CreateWebBrowsingBlockedToast(WebBrowsingBlockedBalloon webBrowsingBlockedBalloon)
	{
		Guard.ArgumentIsNotNull(webBrowsingBlockedBalloon, "webBrowsingBlockedBalloon");
		// As with the application toast, every Reason value needs a matching "_Body" resource key.
		return new Win10ToastData(GetLocalizedString("ParentalControlWebBrowsingBlocked_Title"), GetLocalizedString($"ParentalControlWebBrowsingBlocked_{webBrowsingBlockedBalloon.Reason}_Body"), ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenParentalControlReport));
	}
}
