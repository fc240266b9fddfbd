/*
 * Builds toasts about overall product state: protection not running or disabled, everything fine,
 * broken tasks, untreated threats, firewall block-all, and not being the default security
 * application. Unlike the static builders, this one is instantiated and keeps a lazily resolved
 * product name provider. Only the tasks-malfunction and default-application toasts use that
 * provider, to fill their ProductName placeholder. The five threat methods share one pattern, in
 * which IsThreatUntreated decides from the notification id between a general title with no body
 * and a category-specific title and body.
 */
using NorveVia.Kis.UI.Common;
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.Common;
using NorveVia.Platform.UI.Toasts;
using NorveVia.Platform.UI.Toasts.Builders;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Extensions.Strings;
using NorveVia.UI.Platform.Services.Toasts;

namespace NorveVia.Kis.UI.Balloons.Toasts.Builders;

public sealed class ProductStateGenericToastBuilder : ToastBuilderBase
{
	/// <summary>
	/// The factory runs only when a toast first needs the product name, and the resolved provider
	/// is then reused.
	/// </summary>
	private readonly Lazy<IProductNameProvider> _productNameProvider;

	public ProductStateGenericToastBuilder(Func<IProductNameProvider> productNameProvider)
	{
		// Only the delegate is checked here; what it returns is not checked until it is used.
		Guard.ArgumentIsNotNull(productNameProvider, "productNameProvider");
		_productNameProvider = new Lazy<IProductNameProvider>(productNameProvider);
	}

	public Win10ToastData CreateProtectionNotRunningToast()
	{
		return CreateToastData("ProtectionNotRunning", ToastAction.OpenProtectionStatus);
	}

	public Win10ToastData CreateProtectionDisabledToast()
	{
		return CreateToastData("ProtectionDisabled", ToastAction.OpenProtectionStatus);
	}

	public Win10ToastData CreateAllOkToast()
	{
		// AllOk carries a title only and no body.
		return CreateToastDataWithoutBody("AllOk", ToastAction.OpenProtectionStatus);
	}

	public Win10ToastData CreateTasksMalfunctionToast()
	{
		// The first call of this method or of CreateNotDefaultSecurityApplicationToast invokes the
		// provider factory.
		return CreateToastData("TasksMalfunction", ToastAction.OpenProtectionStatus, null, new Dictionary<string, string> { { "ProductName", _productNameProvider.Value.GetProductName() } });
	}

	public Win10ToastData CreateThreatsRiskwareUntreatedToast(uint notificationId)
	{
		// IsThreatUntreated is evaluated twice with the same id, so the title and body always
		// agree. Id 65554 gives the general title and a null body, while any other id, such as 1,
		// gives the riskware title and body.
		LocExtension title = (IsThreatUntreated(notificationId) ? GetLocalizedString("ThreatsUntreatedGeneral_Title") : GetLocalizedString("ThreatsUntreatedRiskware_Title"));
		LocExtension body = (IsThreatUntreated(notificationId) ? null : GetLocalizedString("ThreatsUntreatedRiskware_Body"));
		return new Win10ToastData(title, body, ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenProtectionStatus));
	}

	public Win10ToastData CreateThreatsAdwareUntreatedToast(uint notificationId)
	{
		LocExtension title = (IsThreatUntreated(notificationId) ? GetLocalizedString("ThreatsUntreatedGeneral_Title") : GetLocalizedString("ThreatsUntreatedAdware_Title"));
		LocExtension body = (IsThreatUntreated(notificationId) ? null : GetLocalizedString("ThreatsUntreatedAdware_Body"));
		return new Win10ToastData(title, body, ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenProtectionStatus));
	}

	public Win10ToastData CreateThreatsPackedUntreatedToast(uint notificationId)
	{
		LocExtension title = (IsThreatUntreated(notificationId) ? GetLocalizedString("ThreatsUntreatedGeneral_Title") : GetLocalizedString("ThreatsUntreatedPacked_Title"));
		LocExtension body = (IsThreatUntreated(notificationId) ? null : GetLocalizedString("ThreatsUntreatedPacked_Body"));
		return new Win10ToastData(title, body, ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenProtectionStatus));
	}

	public Win10ToastData CreateThreatsSuspiciousUntreatedToast(uint notificationId)
	{
		LocExtension title = (IsThreatUntreated(notificationId) ? GetLocalizedString("ThreatsUntreatedGeneral_Title") : GetLocalizedString("ThreatsUntreatedSuspicious_Title"));
		LocExtension body = (IsThreatUntreated(notificationId) ? null : GetLocalizedString("ThreatsUntreatedSuspicious_Body"));
		return new Win10ToastData(title, body, ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenProtectionStatus));
	}

	public Win10ToastData CreateThreatsMalwareUntreatedToast(uint notificationId)
	{
		LocExtension title = (IsThreatUntreated(notificationId) ? GetLocalizedString("ThreatsUntreatedGeneral_Title") : GetLocalizedString("ThreatsUntreatedMalware_Title"));
		LocExtension body = (IsThreatUntreated(notificationId) ? null : GetLocalizedString("ThreatsUntreatedMalware_Body"));
		return new Win10ToastData(title, body, ToastActionsBase.ConvertToProtocolUri(ToastAction.OpenProtectionStatus));
	}

	public Win10ToastData CreateFirewallBlockAllToast()
	{
		return CreateToastData("FirewallBlockAll", ToastAction.OpenFirewallSettings);
	}

	public Win10ToastData CreateNotDefaultSecurityApplicationToast()
	{
		// warningStyle is set, and the toast's own click action is the same make-default action as
		// the first button.
		Win10ToastData toast = CreateToastData("NotDefaultSecurityApplication", ToastAction.MakeDefaultSecurityApplication, null, new Dictionary<string, string> { { "ProductName", _productNameProvider.Value.GetProductName() } }, warningStyle: true);
		// The Buttons list is assigned after construction, giving the toast two buttons:
		// make-default and learn-more.
		toast.Buttons = new List<Win10ToastButton>
		{
			new Win10ToastButton(GetLocalizedString("NotDefaultSecurityApplication_ButtonMakeDefault"), ToastActionsBase.ConvertToProtocolUri(ToastAction.MakeDefaultSecurityApplication)),
			new Win10ToastButton(GetLocalizedString("NotDefaultSecurityApplication_ButtonLearnMore"), ToastActionsBase.ConvertToProtocolUri(ToastAction.NotDefaultSecurityApplicationLearnMore))
		};
		return toast;
	}

	/// <summary>
	/// Returns true for exactly the two ids compared and false for every other id.
	/// </summary>
	private bool IsThreatUntreated(uint notificationId)
	{
		if (notificationId != 65554 && notificationId != 196626)
		{
			return false;
		}
		return true;
	}
}
