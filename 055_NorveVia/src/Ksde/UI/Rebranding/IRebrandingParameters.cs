/*
 * Branding settings read by the UI: the support window's links, plus switches that disable or hide
 * features such as Wi-Fi security, the tutorial, the buy button or the theme switch.
 */
using System.Collections.Generic;
using NorveVia.UI.Core.Rebranding;

namespace NorveVia.Ksde.UI.Rebranding
{
	public interface IRebrandingParameters
	{
		IEnumerable<SupportLinkInfo> SupportWindowLinks { get; }

		bool ShouldDisableWiFiSecurity { get; }

		bool ShouldDisableHttpAdaptiveScenarios { get; }

		bool ShouldDisableTutorial { get; }

		bool ShouldHideBuyButton { get; }
		
		bool ShouldDisableAnonymousActivation { get; }

		bool DisableUiThemeModeSwitch { get; }
	}
}
