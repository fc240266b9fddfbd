using System.Collections.Generic;
using NorveVia.UI.Core.Rebranding;

namespace NorveVia.Ksde.UI.Rebranding
{
	/// <summary>
	/// Rebranding values for the UI, read once in the constructor from the rebranding configuration's
	/// common sections (parameters and support window links). A key that is absent keeps its default, false.
	/// The parameter keys are the property names without "Should", as the other products' parameters name them.
	/// </summary>
	public sealed class RebrandingParameters : RebrandingParametersBase, IRebrandingParameters
	{
		public RebrandingParameters()
		{
			TryReadAndParse();
		}

		public bool ShouldDisableWiFiSecurity { get; private set; }

		public bool ShouldDisableHttpAdaptiveScenarios { get; private set; }

		public bool ShouldDisableTutorial { get; private set; }

		public bool ShouldDisableAnonymousActivation { get; private set; }

		protected override void ParseParametersSectionValue(IDictionary<string, string> parameters)
		{
			RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableWiFiSecurity", value => ShouldDisableWiFiSecurity = value);

			RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableHttpAdaptiveScenarios", value => ShouldDisableHttpAdaptiveScenarios = value);

			RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableTutorial", value => ShouldDisableTutorial = value);

			RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "HideBuyButton", value => ShouldHideBuyButton = value);

			RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableAnonymousActivation", value => ShouldDisableAnonymousActivation = value);

			RebrandingXmlCoreParser.ParseBooleanParameter(parameters, "DisableUiThemeModeSwitch", value => DisableUiThemeModeSwitch = value);
		}
	}
}
