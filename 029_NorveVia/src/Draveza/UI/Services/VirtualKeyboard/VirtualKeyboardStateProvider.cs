/*
 * Records at construction the facts the virtual keyboard needs: whether settings are available,
 * whether an OS reboot is still needed since install, and whether safe mode is on. These values
 * are get-only and do not follow later changes; only ShowVirtualKeyboardExpanded can be changed
 * afterwards.
 */
using NorveVia.UI.Platform.Services;
using NorveVia.Kis.UI.VirtualKeyboard.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Kis.Ui;
using NativeApi = NorveVia.UI.Framework.NativeMethods.Api;
using System.Security;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Kis.UI.Services.SafeModeProvider;

namespace NorveVia.Kis.UI.Services.VirtualKeyboard
{
	public class VirtualKeyboardStateProvider
	{
		public VirtualKeyboardStateProvider(IProductInfoProvider productInfoProvider, ISafeModeProvider safeModeProvider, IProductFeaturesProvider productFeatures)
		{
			Guard.ArgumentIsNotNull(productInfoProvider, nameof(productInfoProvider));
			Guard.ArgumentIsNotNull(safeModeProvider, nameof(safeModeProvider));
			Guard.ArgumentIsNotNull(productFeatures, nameof(productFeatures));
			// Starts expanded, and the settable property lets callers change it later.
			ShowVirtualKeyboardExpanded = true;
			IsSettingsAvailable = productFeatures.IsFeatureAvailable(FeatureId.Settings);
			// A reboot is needed when none has happened since install.
			IsOsRebootNeeded = !productInfoProvider.WasRebootSinceInstall();
			IsSafeMode = safeModeProvider.IsSafeModeEnabled;
			VirtualKeyboardTracer.TraceInformationAsync("VirtualKeyboardLauncher: IsOsRebootNeeded = {0}, IsSafeMode = {1}", IsOsRebootNeeded, IsSafeMode);
		}

		public bool IsSettingsAvailable { get; }

		public bool IsOsRebootNeeded { get; }

		public bool IsSafeMode { get; }

		public bool ShowVirtualKeyboardExpanded { get; set; }
	}
}
