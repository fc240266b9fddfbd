/*
 * Pairs an enabled-flag URL mask value with whether it is an exclusion; both are set once in the
 * constructor and are read-only afterwards.
 */
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;

public class UrlMasksListItemEx {

	public UrlMasksListItemEx (UrlMasksListItemEnabledValue value, bool isExclusion) {
		Value = value;
		IsExclusion = isExclusion;
	}

	public UrlMasksListItemEnabledValue Value { get; }

	public bool IsExclusion { get; }
}
