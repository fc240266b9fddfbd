/*
 * Binds Ctrl+Alt+Shift+P to opening the virtual keyboard. It keeps the handler's IsActive flag in
 * step with the feature's availability and with the UseVirtualKdb product setting. The constructor
 * subscribes to both change sources and computes the starting state, and each change recomputes
 * the flag from both values.
 */
using System;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.Services.HotKey;
using NorveVia.UI.Platform.Services.Settings;
using NativeApi = NorveVia.UI.Framework.NativeMethods.Api;

namespace NorveVia.Kis.UI.Services.VirtualKeyboard
{
	public class VirtualKeyboardHotKeyHandler : HotKeyHandler
	{
		private readonly ViewNavigation.ViewNavigator _viewNavigator;
		private readonly IProductFeature _vkFeature;
		private readonly PragueProfileSettings<BLSettings> _productSettings;

		public VirtualKeyboardHotKeyHandler(ViewNavigation.ViewNavigator viewNavigator, IProductFeaturesProvider productFeaturesProvider, ISettingsManager settingsManager)
		{
			Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
			Guard.ArgumentIsNotNull(productFeaturesProvider, nameof(productFeaturesProvider));
			Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));

			_viewNavigator = viewNavigator;

			_vkFeature = productFeaturesProvider.GetFeatureById(FeatureId.VirtualKeyboard);
			_productSettings = settingsManager.ProductSettings;
			// Both change subscriptions are made before the first UpdateIsActive, so changes made
			// after construction also refresh the flag.
			_productSettings.Changed += ApplicationSettingsChanged;
			_vkFeature.AddWeakHandled(VkFeatureStateChanged);
			UpdateIsActive();
		}

		public override HotKeyId HotKeyId { get; } = HotKeyId.VirtualKeyboard;

		public override NativeApi.User32.Enums.KeyModifierFlags Modifiers { get; } = NativeApi.User32.Enums.KeyModifierFlags.Control | NativeApi.User32.Enums.KeyModifierFlags.Alt | NativeApi.User32.Enums.KeyModifierFlags.Shift;

		public override NativeApi.User32.Enums.VirtualKey VirtualKey { get; } = NativeApi.User32.Enums.VirtualKey.P;

		public override void Execute()
		{
			// Passes the shared EmptyPurchaseScenario.Instance as the purchase scenario.
			_viewNavigator.ShowVirtualKeyboard(EmptyPurchaseScenario.Instance);
		}

		private void UpdateIsActive()
		{
			var vkIsAvailable = _vkFeature.IsAvailable;
			var vkSettingIsEnabled = _productSettings.GetSettings().UseVirtualKdb;
			Tracer.TraceInformation($"VirtualKeyboardIsAvailable: {vkIsAvailable}, HotKeyIsEnabled: {vkSettingIsEnabled}");
			// Active only when both are true; for example, an available feature with the setting
			// off gives false.
			IsActive = vkIsAvailable && vkSettingIsEnabled;
		}

		private void VkFeatureStateChanged(object sender, EventArgs e)
		{
			UpdateIsActive();
		}

		private void ApplicationSettingsChanged(object sender, EventArgs e)
		{
			UpdateIsActive();
		}
	}
}
