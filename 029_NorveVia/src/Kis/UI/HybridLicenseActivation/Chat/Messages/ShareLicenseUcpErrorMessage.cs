/*
 * Chat message shown when authentication fails during hybrid license activation or sharing. It
 * holds the error code and licensing state, plus flags telling the view whether entering an
 * activation code, signing in or opening a help link is offered. The flags are derived from the
 * licensing state and error code. Both statistics hooks attach the same error code and name to the
 * shown and click UI events.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Ucp.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

[UiEventStatistics]
public sealed class ShareLicenseUcpErrorMessage : ShareLicenseBaseMessage<IHybridActivationAuthenticationFailedHandler>, IUiEventModifierForShown, IUiEventModifierForClick
{
	public UcpResultCode Error { get; }

	public ICommand EnterActivationCodeCommand { get; }

	public ICommand SignInCommand { get; }

	public ICommand OpenHelpLinkCommand { get; }

	public bool CanEnterActivationCode { get; private set; }

	public bool CanSignIn { get; private set; }

	public bool HasHelpLink { get; private set; }

	public HybridLicensingState LicensingState { get; }

	/// <summary>
	/// ErrorCode is the enum's integer value and ErrorName its enum name, so statistics carry both
	/// forms.
	/// </summary>
	void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
	{
		builder.SetData(new ShowChatErrorData
		{
			ErrorCode = (int)Error,
			ErrorName = Error.ToString()
		});
	}

	void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
	{
		builder.SetData(new ClickChatErrorData
		{
			ErrorCode = (int)Error,
			ErrorName = Error.ToString()
		});
	}

	/// <summary>
	/// Turns the handler's raw integer result into a UcpResultCode.
	/// </summary>
	private UcpResultCode GetError(IHybridActivationAuthenticationFailedHandler handler)
	{
		int result = handler.GetResult();
		// An integer that no UcpResultCode member declares becomes Unknown. Without this,
		// ErrorName would contain a bare number instead of a member name.
		if (!Enum.IsDefined(typeof(UcpResultCode), result))
		{
			return UcpResultCode.Unknown;
		}
		return (UcpResultCode)result;
	}

	/// <summary>
	/// Any licensing state other than the two authentication-failure states leaves all action flags
	/// unchanged.
	/// </summary>
	private void UpdateActions(HybridLicensingState licensingState)
	{
		if (licensingState == HybridLicensingState.AuthenticationFailedForRequestInfo)
		{
			UpdateActionsForRequestInfo();
		}
		else if (licensingState == HybridLicensingState.AuthenticationFailedForShareWithSubaccount)
		{
			UpdateActionsForShareWithSubaccount();
		}
	}

	private void UpdateActionsForRequestInfo()
	{
		// Only ActivationCodeNotFound changes the flags here. Every other error leaves them as
		// they are.
		if (Error == UcpResultCode.ActivationCodeNotFound)
		{
			// With a license already active, neither sign-in nor code entry is offered. Without
			// one, only sign-in is offered.
			if (HasActiveLicense)
			{
				CanSignIn = false;
				CanEnterActivationCode = false;
			}
			else
			{
				CanSignIn = true;
				CanEnterActivationCode = false;
			}
		}
	}

	private void UpdateActionsForShareWithSubaccount()
	{
		// Error codes not listed below leave all three flags unchanged. Entering an activation
		// code is disabled in every listed case.
		switch (Error)
		{
		case UcpResultCode.ActivationCodeNotFound:
		case UcpResultCode.ActivationCodeInvalid:
		case UcpResultCode.ActivationCodeCountry:
		case UcpResultCode.SharingRestrictedSharingRight:
		case UcpResultCode.SharingCodeAlreadyExists:
		case UcpResultCode.SharingRestrictedAccountType:
		case UcpResultCode.LicenseAlreadyBelongsToParent:
		case UcpResultCode.EulaNotAccepted:
			CanEnterActivationCode = false;
			CanSignIn = false;
			break;
		// Both token-refresh failure and authentication from another platform offer sign-in only.
		case UcpResultCode.RefreshTokenFailed:
		case UcpResultCode.AuthenticationFromAnotherPlatform:
			CanEnterActivationCode = false;
			CanSignIn = true;
			break;
		// Offers sign-in and the help link. HasHelpLink is only ever set to true in this method.
		case UcpResultCode.DeviceAlreadyActivated:
			CanEnterActivationCode = false;
			CanSignIn = true;
			HasHelpLink = true;
			break;
		// No sign-in is offered, only the help link.
		case UcpResultCode.ProviderAuthenticationFailed:
			CanEnterActivationCode = false;
			CanSignIn = false;
			HasHelpLink = true;
			break;
		}
	}
}
