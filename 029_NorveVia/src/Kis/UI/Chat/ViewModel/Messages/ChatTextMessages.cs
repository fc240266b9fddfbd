/*
 * Values count from 0, so Hello is 0 and EulaPrompt, the last member, is 12.
 */
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl.LicenseActivation;
using System;

namespace NorveVia.Kis.UI.Chat.ViewModel.Messages
{	
	/// <summary>
	/// Because of the Obsolete attribute, every use of this enum compiles with a warning.
	/// </summary>
	[Obsolete]	
	public enum ChatTextMessages
	{
		Hello,
		ScanWillBeBackground,
		WeWillReportResults,
		MayBeLater,
		FeaturesPromoStartDefault,
		FeaturesPromoStartDaldarioStandard,
		FeaturesPromoStartDaldarioPlus,
		ProtectMobileDevices,
        LoginNotRequired,
        FeaturesPromoStartDaldarioPremium,
        WrongPassword,
        SmartScanOffer,
		EulaPrompt
	}
}
