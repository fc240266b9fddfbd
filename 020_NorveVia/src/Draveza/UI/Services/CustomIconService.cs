/*
 * Tracks which custom product icon the UI shows and switches it. The current choice comes from a
 * suffix in the appearance registry settings, read at construction and again after every change.
 * So CustomIconSuffix and CustomProductIcon follow the stored suffix rather than the value last
 * requested. A change arrives either through SetCustomIconMode, which drives the product icon
 * control directly, or through a settings source from MakeProductIconApplier, whose save reaches
 * OnIconChanged only when it succeeds. Each change then refreshes the localization suffix and the
 * tray icon and raises IconChanged.
 */
using System;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Kis.UI.Shell.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Localization.Engine;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.Services;

public sealed class CustomIconService
{
	/// <summary>
	/// Source of CustomIconPathSuffix; it is read again on every change instead of being cached.
	/// </summary>
	private readonly AppearanceRegistrySettings _appearanceRegistrySettings;

	private readonly Lazy<VisibleWindows> _visibleWindows;

	/// <summary>
	/// Resolved on first use; its Value is touched only in OnIconChanged to rebuild the tray icon.
	/// </summary>
	private readonly Lazy<ITrayIcon> _trayIcon;

	private readonly Lazy<IProductIconControl> _productIconControl;

	private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;

	private static readonly ComponentTracer Tracer = ComponentTracer.Get("Common");

	public string CustomIconSuffix { get; private set; }

	public CustomProductIcon CustomProductIcon { get; private set; }

	/// <summary>
	/// Starts with an empty handler so OnIconChanged can invoke it without a null check.
	/// </summary>
	public event EventHandler IconChanged = delegate
	{
	};

	/// <summary>
	/// The other dependencies are Lazy, so none of their values are created here; construction only
	/// reads the registry suffix and maps it.
	/// </summary>
	public CustomIconService(AppearanceRegistrySettings appearanceRegistrySettings, Lazy<VisibleWindows> visibleWindowsProvider, Lazy<ITrayIcon> trayIconProvider, Lazy<IProductIconControl> productIconControl, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
	{
		Guard.ArgumentIsNotNull(appearanceRegistrySettings);
		Guard.ArgumentIsNotNull(visibleWindowsProvider);
		Guard.ArgumentIsNotNull(trayIconProvider);
		Guard.ArgumentIsNotNull(productIconControl);
		Guard.ArgumentIsNotNull(settingsSavedNotifier);
		_appearanceRegistrySettings = appearanceRegistrySettings;
		_visibleWindows = visibleWindowsProvider;
		_trayIcon = trayIconProvider;
		_productIconControl = productIconControl;
		_settingsSavedNotifier = settingsSavedNotifier;
		CustomIconSuffix = _appearanceRegistrySettings.CustomIconPathSuffix;
		bool isEnabled;
		// The 32 matches the length of the literal appended below and the 1 the single formatted
		// value; when tracing is off, isEnabled is false and nothing is appended.
		var infoInterpolatedStringHandler = new InfoInterpolatedStringHandler(32, 1, out isEnabled);
		if (isEnabled)
		{
			infoInterpolatedStringHandler.AppendLiteral("IconPathSuffix from registry is ");
			infoInterpolatedStringHandler.AppendFormatted(CustomIconSuffix);
		}
		Tracer.TraceInformation(ref infoInterpolatedStringHandler);
		CustomProductIcon = FromIconPathSuffix(CustomIconSuffix);
	}

	/// <summary>
	/// Legacy is applied through a separate activation flag rather than a ProductIcon value; any
	/// other unlisted value throws before OnIconChanged, so no event fires.
	/// </summary>
	public void SetCustomIconMode(CustomProductIcon customIcon)
	{
		bool isEnabled;
		var infoInterpolatedStringHandler = new InfoInterpolatedStringHandler(22, 1, out isEnabled);
		if (isEnabled)
		{
			infoInterpolatedStringHandler.AppendLiteral("Setting customIcon to ");
			infoInterpolatedStringHandler.AppendFormatted(customIcon);
		}
		Tracer.TraceInformation(ref infoInterpolatedStringHandler);
		switch (customIcon)
		{
		case CustomProductIcon.Default:
			_productIconControl.Value.SetProductIcon(ProductIcon.Default);
			break;
		case CustomProductIcon.Legacy:
			_productIconControl.Value.SetLegacyIconState(isActivated: true);
			break;
		case CustomProductIcon.Midori:
			_productIconControl.Value.SetProductIcon(ProductIcon.MidoriKuma);
			break;
		default:
			throw new UnexpectedValueException(customIcon);
		}
		// CustomProductIcon is not taken from customIcon; OnIconChanged recomputes it from the
		// registry suffix.
		OnIconChanged();
	}

	/// <summary>
	/// Starts from Default, lets the control fill in its current ProductIcon and maps that value;
	/// anything other than Default or MidoriKuma throws UnexpectedValueException.
	/// </summary>
	public CustomProductIcon GetMidoriIconState()
	{
		ProductIcon productIcon = ProductIcon.Default;
		_productIconControl.Value.GetProductIcon(ref productIcon);
		bool isEnabled;
		var infoInterpolatedStringHandler = new InfoInterpolatedStringHandler(21, 1, out isEnabled);
		if (isEnabled)
		{
			infoInterpolatedStringHandler.AppendLiteral("Midori Icon state is ");
			infoInterpolatedStringHandler.AppendFormatted(productIcon);
		}
		Tracer.TraceInformation(ref infoInterpolatedStringHandler);
		return ConvertMidoriState(productIcon);
	}

	/// <summary>
	/// Legacy is rejected up front by the guard, which points to SetCustomIconMode; Default and
	/// Midori become a ProductIconApplier bound to this service.
	/// </summary>
	public ISettingsSource MakeProductIconApplier(CustomProductIcon icon)
	{
		Guard.Argument(icon != CustomProductIcon.Legacy, "Use method SetCustomIconMode(...) for set legacy icon instead.", "icon != CustomProductIcon.Legacy");
		ProductIcon icon2 = ConvertToProductIcon(icon);
		return new ProductIconApplier(icon2, this, _settingsSavedNotifier);
	}

	/// <summary>
	/// Matching is case-insensitive, so "MidoriKuma" gives Midori and "Legacy" gives Legacy; the
	/// empty string and any unknown suffix such as "blue" both fall back to Default.
	/// </summary>
	private CustomProductIcon FromIconPathSuffix(string iconPathSuffix)
	{
		return iconPathSuffix.ToLowerInvariant() switch
		{
			"" => CustomProductIcon.Default, 
			"legacy" => CustomProductIcon.Legacy, 
			"midorikuma" => CustomProductIcon.Midori, 
			_ => CustomProductIcon.Default, 
		};
	}

	private static CustomProductIcon ConvertMidoriState(ProductIcon productIcon)
	{
		switch (productIcon)
		{
		case ProductIcon.Default:
			return CustomProductIcon.Default;
		case ProductIcon.MidoriKuma:
			return CustomProductIcon.Midori;
		default:
			throw new UnexpectedValueException(productIcon);
		}
	}

	/// <summary>
	/// Legacy reaches the default branch and throws; MakeProductIconApplier's guard stops it
	/// earlier.
	/// </summary>
	private ProductIcon ConvertToProductIcon(CustomProductIcon icon)
	{
		switch (icon)
		{
		case CustomProductIcon.Default:
			return ProductIcon.Default;
		case CustomProductIcon.Midori:
			return ProductIcon.MidoriKuma;
		default:
			throw new UnexpectedValueException(icon);
		}
	}

	/// <summary>
	/// The suffix and CustomProductIcon are refreshed before the localization suffix and the tray
	/// icon, and IconChanged fires last so its handlers see the new values.
	/// </summary>
	private void OnIconChanged()
	{
		CustomIconSuffix = _appearanceRegistrySettings.CustomIconPathSuffix;
		bool isEnabled;
		var infoInterpolatedStringHandler = new InfoInterpolatedStringHandler(32, 1, out isEnabled);
		if (isEnabled)
		{
			infoInterpolatedStringHandler.AppendLiteral("IconPathSuffix from registry is ");
			infoInterpolatedStringHandler.AppendFormatted(CustomIconSuffix);
		}
		Tracer.TraceInformation(ref infoInterpolatedStringHandler);
		CustomProductIcon = FromIconPathSuffix(CustomIconSuffix);
		LocalizationPropertiesManager.CustomIconSuffix = CustomIconSuffix;
		_trayIcon.Value.RecreateProductIcon();
		this.IconChanged(this, new EventArgs());
	}

	/// <summary>
	/// Settings source that writes the chosen icon as UiProductIconSettings when the settings
	/// container saves, then applies the change through the owning service.
	/// </summary>
	private class ProductIconApplier : ISettingsSource
	{
		private readonly ProductIcon _icon;

		private readonly CustomIconService _iconService;

		private readonly Lazy<ISettingsSavedNotifier> _settingsSavedNotifier;

		public string Name { get; } = "Product icon settings";

		/// <summary>
		/// Always true, so the container treats this source as having something to save.
		/// </summary>
		public bool HasChanges { get; } = true;

		public ProductIconApplier(ProductIcon icon, CustomIconService iconService, Lazy<ISettingsSavedNotifier> settingsSavedNotifier)
		{
			_icon = icon;
			_iconService = iconService;
			_settingsSavedNotifier = settingsSavedNotifier;
		}

		public void SaveSettings(ISettingsContainer settingsContainer)
		{
			Guard.ArgumentIsNotNull(settingsContainer);
			var iconSettings = new UiProductIconSettings
			{
				Type = _icon
			};
			settingsContainer.AddFacadeSettings(iconSettings);
		}

		/// <summary>
		/// On any result other than Success nothing is refreshed or announced, and the previous
		/// icon state stays in place.
		/// </summary>
		public void OnSaveSettingsCompleted(ISettingsContainer settingsContainer, SaveSettingsResult saveResult)
		{
			if (saveResult == SaveSettingsResult.Success)
			{
				_iconService.OnIconChanged();
				NotifySettingsSavedIfNeeded(settingsContainer);
			}
		}

		/// <summary>
		/// Skipped when the container asks to suppress the notification; the icon refresh in
		/// OnSaveSettingsCompleted has already run either way.
		/// </summary>
		private void NotifySettingsSavedIfNeeded(ISettingsContainer settingsContainer)
		{
			if (!settingsContainer.SupressSettingsSavedNotification)
			{
				_settingsSavedNotifier.Value.NotifySettingsSaved();
			}
		}
	}
}
