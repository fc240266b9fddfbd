/*
 * Declares native-interop contracts for product-platform services: news-notification state, site
 * checks, parameter resolution, agreement acceptance and paths, balloon and UI notification
 * queues, feature flags, notification settings, restart control and a cross-product notification
 * lock. Every interface whose name ends in Events has only bool-returning callbacks, and several
 * mirror a service beside them; OnBalloonsRemovedByTag takes the same tag string as
 * IBalloonQueue.RemoveByTag. Some methods report their outcome as a one-byte bool and others as a
 * ResultCode, with data coming back through out or ref parameters, so callers must check which
 * kind each method uses. The lock works in two steps: Lock or TryLock hands out a guard, and
 * Unlock is then called on that guard.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
[Interface(Id = 1496123201)]
public interface INewsNotifications : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool ShouldShowNewsNotifications();
};

[Interface(Id = 1957344391)]
public interface IShowNewsNotificationsEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// The new value arrives as shouldShowNow, marshalled as one byte like the return value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool ShouldShowNewsNotificationsChanged(
		[MarshalAs(UnmanagedType.U1)]
		bool shouldShowNow);
};

[Interface(Id = 2113504498)]
public interface ISiteAvailabilityProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	ResultCode CheckSiteAvailability(string url, uint timeout);
};

[Interface(Id = 711092313)]
public interface IParamResolver : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// Both resolvers take value by ref, so the callee can replace the caller's string; the
	/// ResultCode carries the outcome.
	/// </summary>
	ResultCode ResolveParameter(string name, ref string value);
	ResultCode ResolveUrlParameter(string name, ref string value);
};

} // namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl




namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{

[Interface(Id = 2369099032)]
public interface IAgreementsService : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool PostInstall();

	[return: MarshalAs(UnmanagedType.U1)]
	bool ScheduleRegisterAgreement(
		AcceptanceFact fact);

	/// <summary>
	/// The list is passed by ref so the callee can replace the caller's list; the returned bool
	/// carries the outcome separately.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool GetAgreementsInfo(
		ref IList<AgreementInfo> agreements);

	ResultCode SetAgreementAccepted(
		string type,
		[MarshalAs(UnmanagedType.U1)]
		bool isAccepted);

	/// <summary>
	/// Returns only a ResultCode; GetAgreementAcceptedFactEx below returns the AcceptanceFact
	/// itself and takes an agreement id rather than a type.
	/// </summary>
	ResultCode GetAgreementAcceptedFact(string type);
	AcceptanceFact GetAgreementAcceptedFactEx(string agreementId);
	ResultCode GetMainAgreementAcceptedFact(string type);

	[return: MarshalAs(UnmanagedType.U1)]
	bool IsAgreementAvailable(string type);

	/// <summary>
	/// Unlike SetAgreementAccepted, which returns a ResultCode, this versioned setter returns a
	/// bool, so the two are checked differently.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool SetVersionedAgreementAccepted(
		string type,
		string version,
		[MarshalAs(UnmanagedType.U1)]
		bool isAccepted);
	[return: MarshalAs(UnmanagedType.U1)]
	bool ClearScheduleRegisterAgreement();

	/// <summary>
	/// Sets acceptance for a whole list of agreement ids in one call.
	/// </summary>
	ResultCode SetAgreementsAcceptance(IList<AgreementIdAcceptance> info);
};

[Interface(Id = 2276327399)]
public interface IBalloonQueueEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnBalloonQueueNotEmpty();

	[return: MarshalAs(UnmanagedType.U1)]
	bool OnBalloonsRemovedByTag(string toastTag);
};

public enum BalloonDisplayType : uint
{
	Important,
	Later,
	OnlyNow
}

[Interface(Id = 1798113343)]
public interface IBalloonQueue : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// Fills two out parameters: the balloon data and an extra content object. The BalloonUIState
	/// passed in is the same kind of value GetQueueSize takes.
	/// </summary>
	ResultCode Pop(BalloonUIState uiState, out BalloonData blNotification, out NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface ipmContent);

	[return: MarshalAs(UnmanagedType.U1)]
	bool Push(BalloonData notification, NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface ipmContent);

	[return: MarshalAs(UnmanagedType.U1)]
	bool RemoveByTag(string toastTag);
	uint GetQueueSize(BalloonUIState uiState);
};

[Interface(Id = 710635311)]
public interface IAggregatedAgreementsEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnAcceptanceFactChanged(
		AcceptanceFact changedFact);
};

[Interface(Id = 1117660202)]
public interface IAgreementsPath : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// The first and third lookups return the path through an out string with a ResultCode.
	/// GetAgreementPathForInstallation returns the string directly, with no outcome code.
	/// </summary>
	ResultCode GetAgreementPath(string type, out string path);
	string GetAgreementPathForInstallation(string docFolder, string localization, string type, string agreementSubpath);
	ResultCode GetAgreementPath2(AgreementFilter filter, out string path);
};

[Interface(Id = 3478730220u)]
public interface IFeatureFlags : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool IsFeatureEnabled(string featureId);
	/// <summary>
	/// The flag's string value comes back through the out parameter, while IsFeatureEnabled answers
	/// with a bool.
	/// </summary>
	ResultCode GetString(string featureId, out string result);
};

[Interface(Id = 1889152806u)]
public interface IFeatureFlagsEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// The callback carries no data, so new flag values have to be read again through
	/// IFeatureFlags.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnFeatureFlagsChanged();
};

public enum AgreementFilterType : uint
{
	General,
	LatestAccepted,
	ByVersion
}

} // namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform


namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{

[Interface(Id = 1581142551u)]
public interface INotificationSettingsFacade : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool SetNotificationSinkEnabled(uint notificationId, uint sinkMask, [MarshalAs(UnmanagedType.U1)] bool isEnabled);

	[return: MarshalAs(UnmanagedType.U1)]
	bool IsNotificationSinkEnabled(uint notificationId, uint sinkType);

	NotificationSeverity GetSeverity(uint notificationId);
};

[Interface(Id = 3799470767u)]
public interface INotificationSettingsFacadeFactory : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// Hands out a separate facade for each componentId; the notification ids used on that facade
	/// are passed with the component already chosen.
	/// </summary>
	INotificationSettingsFacade GetNotificationSettingsFacade(uint componentId);
};

public enum NotificationSeverity : uint
{
	None,
	Critical,
	Error,
	Important,
	NotImportant,
	/// <summary>
	/// Count is 5, the number of members before it, so a loop from 0 below Count visits None
	/// through NotImportant.
	/// </summary>
	Count
};

[Interface(Id = 754428912u)]
public interface INotificationSettingsProvider : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool SetNotificationsEnabled([MarshalAs(UnmanagedType.U1)] bool visibility);

	uint GetHiddenNotificationsCount();

	[return: MarshalAs(UnmanagedType.U1)]
	bool ResetAllHidden();
};

[Interface(Id = 2489618120u)]
public interface IGuiRestartControlEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnRestartGuiSafelyRequest([MarshalAs(UnmanagedType.U1)] bool forceReboot);
};

[Interface(Id = 3807179772u)]
public interface IMultiProductNotificationLock : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	/// <summary>
	/// Both methods return the guard through an out parameter and report the outcome as a
	/// ResultCode; Unlock is later called on that guard.
	/// </summary>
	ResultCode Lock(out IMultiProductNotificationLockGuard guard);
	ResultCode TryLock(out IMultiProductNotificationLockGuard guard);
};

[Interface(Id = 3144974455u)]
public interface IMultiProductNotificationLockGuard : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool Unlock();
};

[Interface(Id = 3324973097u)]
public interface IRestartControl : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool RestartService();

	[return: MarshalAs(UnmanagedType.U1)]
	bool RestartApplication();

	[return: MarshalAs(UnmanagedType.U1)]
	bool RestartOs();

	[return: MarshalAs(UnmanagedType.U1)]
	bool RestartProcess(int pid);

	[return: MarshalAs(UnmanagedType.U1)]
	bool RestartApplicationWithParameters(string parameters);

	[return: MarshalAs(UnmanagedType.U1)]
	bool RestartServiceWithParameters(string parameters);
};

[Interface(Id = 2770211583)]
public interface IUINotificationQueueEvents : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnNotificationReady();

	/// <summary>
	/// The tag arrives together with a ulong session id, which
	/// IBalloonQueueEvents.OnBalloonsRemovedByTag does not pass.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	bool OnNotificationRemovedByTag(ulong sessionId, string toastTag);
};

[Interface(Id = 676206751)]
public interface IUINotificationQueue : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
{
	ResultCode Pop(NotificationUIState uiState, out UINotificationData notification, out NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface ipmContent);
	/// <summary>
	/// Takes a ulong GUI id, whereas IBalloonQueue.GetQueueSize takes a UI state.
	/// </summary>
	uint GetQueueSize(ulong guiId);
};

public enum ToastDisplayMode : uint
{
	Ghost = 0,
	Show = 1,
	ForceShow = 2,
	/// <summary>
	/// ToastDefaultDisplayMode is a second name for Show (value 1), so a C# switch cannot use both
	/// as case labels.
	/// </summary>
	ToastDefaultDisplayMode = Show
}
}  // namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
