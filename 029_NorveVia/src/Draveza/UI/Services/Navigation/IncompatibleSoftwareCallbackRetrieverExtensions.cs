/*
 * Extension methods that pull the incompatible software callback and the interactive scanner
 * scenario out of a region context, each by a fixed parameter key.
 */
using NorveVia.Kis.UI.IncompatibleSoftware.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Navigation;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.UI.Services.Navigation
{
	public static class IncompatibleSoftwareCallbackRetrieverExtensions
	{
		[SuppressMessage("Microsoft.Naming", "CA1720: TypeNamesMustNotMatchNamespaces", Justification = "Legacy code")]
		public static IncompatibleSoftwareCallback ExtractIncompatibleSoftwareCallback(this RegionContextParametersRetriever parametersRetriever)
		{
			// The key is the string produced by nameof for the NavigationContextKeys member, so
			// renaming that member changes the key used for the lookup.
			return parametersRetriever.ExtractParameter<IncompatibleSoftwareCallback>(nameof(NavigationContextKeys.IncompatibleSoftwareCallback));
		}

		[SuppressMessage("Microsoft.Naming", "CA1720 : Identifiers should not contain type names", Justification = "Legacy code")]
		public static IInteractiveIncompatibleSoftwareScannerScenario ExtractIncompatibleSoftwareScenario(this RegionContextParametersRetriever parametersRetriever)
		{
			// Uses the same lookup as the callback, with a different key and result type.
			return parametersRetriever.ExtractParameter<IInteractiveIncompatibleSoftwareScannerScenario>(nameof(NavigationContextKeys.IncompatibleSoftwareScenario));
		}
	}
}
