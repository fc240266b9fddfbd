/*
 * Backs the interface settings page. Its toggles read and write one of three stores: the product
 * settings controller (GetSettings/Apply), the IPM promo-materials value (Configure, then Commit
 * or Discard), or the base class's GetValue/SetValue. The product icon, theme mode and skin path
 * are held in local fields as pending edits. BuildSettingsAggregate adds the pending edits to the
 * builder, and its OnSettingsApplied callback saves the theme mode, commits locale, syncs
 * agreements and reloads. OnDiscard puts the original values back. Handlers attached in OnActivate
 * and removed in OnDeactivate re-raise bound properties and the dirty flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.Entities.SettingsSets;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Interface.UiModeSelection;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ui;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.FeatureFlags;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common.ConfiguratorClient.Interaction;
using NorveVia.UI.Common.Eka;
using NorveVia.UI.Common.Interactivity;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.Locale;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Common;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Theme;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.UI.Platform.Toasts;
using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.ViewModel.Interface;

[UiEventStatistics]
public sealed class InterfaceSettingsViewModel : InterfaceSettingsBaseViewModel
{
	private readonly AgreementsManager _agreementsManager;
	private readonly IThemeManager _uiThemeManager;
	/// <summary>
	/// Product theme used when the custom skin is turned off, and compared with the theme manager's
	/// active theme to decide whether a GUI restart prompt is shown.
	/// </summary>
	private readonly ThemeName _currentProductUiTheme;
	private readonly ProductLifecycleController _productLifecycleController;

	/// <summary>
	/// Last saved theme mode. Comparing it with _uiThemeMode detects a pending theme edit,
	/// OnDiscard restores it, and the applied callback refreshes it after saving.
	/// </summary>
	private UiThemeModeType _originalUserThemeMode;
	private UiThemeModeType _uiThemeMode;
	/// <summary>
	/// Path picked in the file dialog. A non-empty value alone counts as a pending skin change. It
	/// is cleared after apply, on discard and when leaving Custom mode.
	/// </summary>
	private string? _skinPath;

	/// <summary>
	/// Sent as IsReboot in UiSkinSettings. It is set to true when the user confirms a skin change
	/// and commits, and reset to false when a custom skin confirmation is declined.
	/// </summary>
	private bool _needReboot;
	/// <summary>
	/// Null means no pending icon edit. A value is kept only while it differs from
	/// _originalProductIcon.
	/// </summary>
	private CustomProductIcon? _currentProductIcon;
	private CustomProductIcon _originalProductIcon;
	private readonly CustomIconService _iconService;
	private readonly UiSkinStorage _skinStorage;
	private readonly IServiceSettings<IpmMultiUserPersistentSettings> _ipmSettingsController;
	private readonly ICommitableConfigurableValue<IpmUserPersistentSettings> _ipmPromoMaterialsSettings;

	private readonly PragueProfileSettings<BLSettings> _productSettingsController;
	private readonly FeatureFlagsProvider _featureFlagsProvider;
	private readonly KisUiEventFactory _uiEventFactory;
	private readonly IUiEventSender _uiEventSender;

	/// <summary>
	/// Baseline of notification rules that the next commit compares against to decide whether to
	/// send a statistics event.
	/// </summary>
	private Notifications _notificationSettingsBeforeChanges;

	/// <summary>
	/// Goes straight through the product settings controller. Its HasChanges feeds
	/// HasUncommitedChanges, and OnProductSettingsChanged re-raises this property when the
	/// controller changes.
	/// </summary>
	public bool EnableTicketUpdateAfterLicenseExpiration
	{
		get => _productSettingsController.GetSettings().EnableTicketUpdateAfterLicenseExpiration;
		set
		{
			// The getter is read before Apply runs, so the trace shows the old value followed by
			// the new one.
			Tracer.TraceInformation(
				$"Set {nameof(EnableTicketUpdateAfterLicenseExpiration)} = " +
				$"{EnableTicketUpdateAfterLicenseExpiration} -> {value}");
			_productSettingsController.Apply(s => s.EnableTicketUpdateAfterLicenseExpiration = value);
			RaisePropertyChanged(nameof(EnableTicketUpdateAfterLicenseExpiration));
		}
	}

	public bool EnableReservedPortalLicenseAutoActivation
	{
		get => _productSettingsController.GetSettings().EnableReservedPortalLicenseAutoActivation;
		set
		{
			Tracer.TraceInformation(
				$"Set {nameof(EnableReservedPortalLicenseAutoActivation)} = " +
				$"{EnableReservedPortalLicenseAutoActivation} -> {value}");
			_productSettingsController.Apply(s => s.EnableReservedPortalLicenseAutoActivation = value);
			RaisePropertyChanged(nameof(EnableReservedPortalLicenseAutoActivation));
		}
	}

	public bool ReservedPortalLicenseSupportEnabled => _featureFlagsProvider.ReservedPortalLicenseSupportEnabled;

	public bool EnableNewsNotificationsInTray
	{
		// Configure only stages the change. BuildSettingsAggregate commits it and OnDiscard
		// discards it.
		get => _ipmPromoMaterialsSettings.Value.EnableNews;
		set
		{
			Tracer.TraceInformation(
				$"Set {nameof(EnableNewsNotificationsInTray)} = {EnableNewsNotificationsInTray} -> {value}");
			_ipmPromoMaterialsSettings.Configure(s => s.EnableNews = value);
			RaisePropertyChanged(nameof(EnableNewsNotificationsInTray));
		}
	}

	public bool EnableMarketingNotifications
	{
		get => _ipmPromoMaterialsSettings.Value.EnableMarketingNotifications;
		set
		{
			Tracer.TraceInformation(
				$"Set {nameof(EnableMarketingNotifications)} = {EnableMarketingNotifications} -> {value}");
			_ipmPromoMaterialsSettings.Configure(s => s.EnableMarketingNotifications = value);
			RaisePropertyChanged(nameof(EnableMarketingNotifications));
		}
	}

	public bool UseK2BIntegration
	{
		get => GetValue<bool>(nameof(UseK2BIntegration));
		set
		{
			Tracer.TraceInformation($"Set {nameof(UseK2BIntegration)} = {UseK2BIntegration} -> {value}");
			SetValue(nameof(UseK2BIntegration), value);
		}
	}

	public bool EnableIpmUpdateAfterLicenseExpiration
	{
		// The stored value is the inverse of the shown one. Setting true stores false, and a
		// stored true reads back as false.
		get => !GetValue<bool>(nameof(EnableIpmUpdateAfterLicenseExpiration));
		set
		{
			Tracer.TraceInformation(
				$"Set {nameof(EnableIpmUpdateAfterLicenseExpiration)} = {EnableIpmUpdateAfterLicenseExpiration} -> {value}");
			SetValue(nameof(EnableIpmUpdateAfterLicenseExpiration), !value);
		}
	}

	public DeferredLocaleSettingsViewModel LocalizationSettings { get; }

	public bool IsCustomProductIconVisible => !RebrandingParameters.DisableCustomProductIcon;

	public CustomProductIcon ProductIcon
	{
		// With no pending edit the saved icon is shown.
		get => _currentProductIcon.HasValue ? _currentProductIcon.Value : _originalProductIcon;
		set
		{
			if (_currentProductIcon != value)
			{
				// Choosing the saved icon again clears the pending edit rather than storing it.
				// Example: saved A, pick B gives pending B; pick A again gives null, so
				// HasChangedLocalSettings no longer counts the icon.
				_currentProductIcon = value == _originalProductIcon ? null : value;
				RaisePropertyChanged(nameof(ProductIcon));
			}
		}
	}

	public bool IsUiThemeSwitchAvailable => IsThemeModeAvailable || IsCustomSkinAvailable;

	/// <summary>
	/// Theme switching is off under rebranding and for IsZennonix products.
	/// </summary>
	public bool IsThemeModeAvailable => !RebrandingParameters.DisableUiThemeModeSwitch && !ProductType.IsZennonix();

	public bool IsCustomSkinAvailable => _skinStorage.IsCustomSkinAvailable;

	public ICommand SelectCustomSkinFileCommand { get; }

	public BrowseFileOrFolderRequest FileRequestInteraction { get; }

	public ConfirmationRequest CustomProductSkinSelectionInteractionRequest { get; }

	public ConfirmationRequest ChangeUiThemeInteractionRequest { get; }

	public InteractionRequest FailedChangeUiThemeInteractionRequest { get; }

	public ConfirmationRequest RestoreDefaultSkinConfirmation { get; }

	public bool UseCustomProductSkin
	{
		get => IsCustomSkinSelected;
		set
		{
			if (IsCustomSkinSelected == value)
			{
				return;
			}
			// Turning the skin off falls back to the product theme through Cast. Turning it on
			// goes through the UiThemeMode setter, which starts file selection.
			UiThemeMode = value ? UiThemeModeType.Custom : _currentProductUiTheme.Cast();
			RaisePropertyChanged(nameof(UseCustomProductSkin));
		}
	}

	public UiThemeModeType UiThemeMode
	{
		get => _uiThemeMode;
		set
		{
			if (_uiThemeMode == value)
			{
				return;
			}

			// Leaving Custom while storage reports an enabled custom skin needs confirmation. If
			// Custom was only chosen in the UI and storage has no enabled skin, the pending path
			// is simply dropped.
			if (_uiThemeMode == UiThemeModeType.Custom)
			{
				if (_skinStorage.CustomSkinEnabled)
				{
					// The switch happens only inside the callback given to Raise: it clears the
					// path, sets the theme, flags a reboot and commits immediately.
					RestoreDefaultSkinConfirmation.Raise(
						new RestoreSkinConfirmation(HasUncommitedChanges),
						() =>
						{
							Tracer.TraceInformation($"Switching to standart {value} mode");
							_skinPath = null;
							SetUiTheme(value);
							_needReboot = true;
							Commit();
						});
				}
				else
				{
					_skinPath = null;
					SetUiTheme(value);
				}
			}
			else
			{
				SetUiTheme(value);
			}
		}
	}

	private void SetUiTheme(UiThemeModeType uiThemeMode)
	{
		// Custom does not assign _uiThemeMode here; SelectCustomSkinFile sets it once a file is
		// picked. The raise that follows makes bindings re-read the field, which keeps its
		// previous value until then.
		switch (uiThemeMode)
		{
			case UiThemeModeType.Custom:
				Guard.Assert(
					_skinStorage.IsCustomSkinAvailable,
					"Attempt to activate Custom skin for unavailable feature");
				Tracer.TraceInformation("No skin available, start selection");
				SelectCustomSkinFile();
				break;
			default:
				_uiThemeMode = uiThemeMode;
				break;
		}
		Tracer.TraceInformation("Skin was changed");
		RaisePropertyChanged(nameof(UiThemeMode));
	}

	public bool EnableOnscreenNotificationsInChildSession
	{
		// Stored inverted like EnableIpmUpdateAfterLicenseExpiration. The equality check skips the
		// trace and the write when nothing changes.
		get => !GetValue<bool>(nameof(EnableOnscreenNotificationsInChildSession));
		set
		{
			if (EnableOnscreenNotificationsInChildSession == value)
			{
				return;
			}

			Tracer.TraceInformation(
				$"Set {nameof(EnableOnscreenNotificationsInChildSession)} = " +
				$"{EnableOnscreenNotificationsInChildSession} -> {value}");
			SetValue(nameof(EnableOnscreenNotificationsInChildSession), !value);
		}
	}

	public Func<string, bool> PathFilter { get; }

	public override bool HasUncommitedChanges =>
		SaveInProgress ||
		HasChangedLocalSettings() ||
		_productSettingsController.HasChanges ||
		base.HasUncommitedChanges;

	public override void OnNavigatedTo(NavigationContext navigationContext)
	{
		base.OnNavigatedTo(navigationContext);
		// Re-raises bound properties so the page shows current values each time it is navigated
		// to.
		ReloadSettings();
	}

	protected override void OnCommit()
	{
		// Runs before the base commit and compares the current notification rules with the stored
		// baseline.
		SendNotificationRulesChangedStatisticsIfNeeded();
		base.OnCommit();
	}

	[SuppressMessage(
		"Minor Code Smell",
		"S138:Split this 57 lines long method into 3 methods",
		Justification = "The OnSettingsApplied is just a part of a method - not a separate code block")]
	protected override void BuildSettingsAggregate(ISettingsAggregateBuilder builder)
	{
		if (_currentProductIcon.HasValue)
		{
			// The icon applier is added only when an icon edit is pending.
			builder.AddSettings(_iconService.MakeProductIconApplier(_currentProductIcon.Value));
		}

		// IPM promo values are committed directly here, not through the builder, before the IPM
		// settings controller is added.
		_ipmPromoMaterialsSettings.Commit();

		builder
			.AddSettings(_ipmSettingsController)
			.AddSettings(_productSettingsController);

		// This block also runs when switching between standard modes. Example: saved Light, now
		// Dark, no path: UiSkinSettings is added with a null SkinPath.
		if (SkinWasChanged)
		{
			Tracer.TraceInformation($"Set new ui skin settings with path {_skinPath}");
			var uiSkinSettings = new UiSkinSettings { SkinPath = _skinPath, IsReboot = _needReboot };
			builder.AddFacadeSettings(uiSkinSettings);
		}

		builder.OnSettingsApplied(() =>
		{
			Tracer.TraceInformation(
				$"{nameof(IsThemeModeAvailable)}: {IsThemeModeAvailable}; " +
				$"{nameof(_originalUserThemeMode)}: {_originalUserThemeMode}; " +
				$"{nameof(_uiThemeMode)}: {_uiThemeMode}; " +
				$"{nameof(IsCustomSkinSelected)}: {IsCustomSkinSelected}");

			// Theme mode is saved only when switching is available, the mode changed and Custom is
			// not selected; Custom reaches storage through UiSkinSettings instead. Updating the
			// original afterwards makes SkinWasChanged false again.
			if (IsThemeModeAvailable
				&& _originalUserThemeMode != _uiThemeMode
				&& !IsCustomSkinSelected)
			{
				var result = SaveUiThemeInRegistry(_uiThemeMode);
				Guard.Assert(
					result,
					$"Unexpected return during saving {_uiThemeMode} UiThemeMode in registry");
				_originalUserThemeMode = _uiThemeMode;
			}

			// Pending icon and skin path are cleared before ReloadSettings, so the reload re-reads
			// the icon from the service.
			_currentProductIcon = null;

			LocalizationSettings.Commit();
			ApplyVirtualAgreements();

			_skinPath = null;

			ReloadSettings();
			// The restart prompt is limited to products where theme mode switching is available.
			if (IsThemeModeAvailable)
			{
				RaiseStandartThemeChangeConfirmationIfNeeded();
			}
		});
	}

	protected override void OnActivate()
	{
		// Every subscription here has a matching removal in OnDeactivate; adding one without the
		// other leaves handlers attached.
		_ipmPromoMaterialsSettings.ValueChanged += OnIpmPromoMaterialsSettingsValueChanged;
		_iconService.IconChanged += OnIconChanged;
		_ipmPromoMaterialsSettings.Configured += UpdateHasUncommittedChanges;
		_productSettingsController.Changed += OnProductSettingsChanged;
		_productSettingsController.HasChangesChanged += OnHasUncommittedChangesChanged;
		LocalizationSettings.HasUncommittedChangesChanged += OnHasUncommittedChangesChanged;
		base.OnActivate();
	}

	protected override void OnDeactivate()
	{
		_ipmPromoMaterialsSettings.ValueChanged -= OnIpmPromoMaterialsSettingsValueChanged;
		_iconService.IconChanged -= OnIconChanged;
		_ipmPromoMaterialsSettings.Configured -= UpdateHasUncommittedChanges;
		_productSettingsController.Changed -= OnProductSettingsChanged;
		_productSettingsController.HasChangesChanged -= OnHasUncommittedChangesChanged;
		LocalizationSettings.HasUncommittedChangesChanged -= OnHasUncommittedChangesChanged;
		base.OnDeactivate();
	}

	protected override void OnDiscard()
	{
		// Local pending fields are reset first, then the child stores are reverted, then
		// properties are re-raised so bindings show the restored values; the base call comes last.
		_currentProductIcon = null;
		_skinPath = null;
		_uiThemeMode = _originalUserThemeMode;

		LocalizationSettings.Cancel();
		_ipmPromoMaterialsSettings.Discard();

		_productSettingsController.RevertChanges();
		ReloadSettings();
		ReloadProductSettings();

		base.OnDiscard();
	}

	private void OnIconChanged(object? sender, EventArgs e) => ReloadProductIcon();

	private void OnProductSettingsChanged(object? sender, EventArgs e)
	{
		RaisePropertyChanged(nameof(EnableTicketUpdateAfterLicenseExpiration));
		RaisePropertyChanged(nameof(EnableReservedPortalLicenseAutoActivation));
	}

	private void ReloadProductIcon()
	{
		// Refreshes the saved icon from the service. A pending icon that now equals it is dropped,
		// so the page stops counting it as a change.
		_originalProductIcon = _iconService.CustomProductIcon;

		if (_currentProductIcon == _originalProductIcon)
		{
			_currentProductIcon = null;
		}

		RaisePropertyChanged(nameof(ProductIcon));
	}

	/// <summary>
	/// Local part of the dirty check. The product settings controller and the base class are
	/// checked in HasUncommitedChanges.
	/// </summary>
	private bool HasChangedLocalSettings()
		=>
			LocalizationSettings.HasUnCommitedChanges ||
			_currentProductIcon.HasValue ||
			SkinWasChanged ||
			_ipmPromoMaterialsSettings.HasChanges;

	private void ReloadProductSettings()
	{
		RaisePropertyChanged(nameof(EnableIpmUpdateAfterLicenseExpiration));
		RaisePropertyChanged(nameof(UseK2BIntegration));
	}

	private void ReloadSettings()
	{
		Tracer.TraceInformation($"{nameof(ReloadSettings)}");

		ReloadProductIcon();

		RaisePropertyChanged(nameof(UiThemeMode));
		RaisePropertyChanged(nameof(UseCustomProductSkin));
		RaisePropertyChanged(nameof(EnableNewsNotificationsInTray));
		RaisePropertyChanged(nameof(EnableOnscreenNotificationsInChildSession));
	}

	private void OnIpmPromoMaterialsSettingsValueChanged(IpmUserPersistentSettings _, IpmUserPersistentSettings __)
	{
		RaisePropertyChanged(nameof(EnableNewsNotificationsInTray));
		RaisePropertyChanged(nameof(EnableMarketingNotifications));
	}

	private void OnHasUncommittedChangesChanged(object? s, EventArgs e)
	{
		UpdateHasUncommittedChanges();
	}

	private void UpdateHasUncommittedChanges()
	{
		RaisePropertyChanged(nameof(HasUncommitedChanges));
	}

	private Notifications GetNotificationRulesSettings()
		=> SettingsMonitor.GetSettings().Notifications.DeepCopy();

	/// <summary>
	/// True when the mode differs from the saved one or any path is pending. Example: saved and
	/// current are both FollowSystem with path set: true.
	/// </summary>
	private bool SkinWasChanged => _originalUserThemeMode != _uiThemeMode || !string.IsNullOrEmpty(_skinPath);

	private void ApplyVirtualAgreements()
	{
		Tracer.TraceInformation($"{nameof(IpmUserPersistentSettings.EnableNews)} is {_ipmPromoMaterialsSettings.Value.EnableNews}");
		Tracer.TraceInformation($"{nameof(IpmUserPersistentSettings.EnableSimpleNews)} is {_ipmPromoMaterialsSettings.Value.EnableSimpleNews}");

		// Acceptance follows EnableNews, but only when simple news is enabled and the manager has
		// a SimpleNews agreement.
		if (_ipmPromoMaterialsSettings.Value.EnableSimpleNews
			&& _agreementsManager.HasAgreement(AgreementType.SimpleNews))
		{
			_agreementsManager.SetAcceptance(AgreementType.SimpleNews, _ipmPromoMaterialsSettings.Value.EnableNews);
		}
	}

	/// <summary>
	/// Since &amp;&amp; binds tighter than ||, this accepts an existing directory or an existing
	/// file with a .zip extension in any case. Examples: an existing "skin.ZIP" passes, "skin.rar"
	/// fails, and null or empty fails.
	/// </summary>
	private static bool Filter(string? path)
	{
		return !string.IsNullOrEmpty(path) &&
		       (LongPathDirectory.Exists(path) ||
		        Path.GetExtension(path)?.Equals(".zip", StringComparison.OrdinalIgnoreCase) == true &&
		        LongPathFile.Exists(path));
	}

	private void SendNotificationRulesChangedStatisticsIfNeeded()
	{
		var notificationRulesSettingsAfterChange = GetNotificationRulesSettings();
		if (!notificationRulesSettingsAfterChange.Equals(_notificationSettingsBeforeChanges))
		{
			UiEvent notificationSettingsChangedEvent = _uiEventFactory.CreateNotificationSettingsChangedEvent(
				nameof(NotificationRulesViewModel),
				(Enum)NotificationRulesViewModel.StatisticSettingsEvent.StateChange);
			_uiEventSender.Send(notificationSettingsChangedEvent);
			// The baseline is refreshed after sending, so a later commit without rule changes
			// sends nothing.
			_notificationSettingsBeforeChanges = GetNotificationRulesSettings();
		}
	}

	private bool IsCustomSkinSelected => _uiThemeMode == UiThemeModeType.Custom;

	private void SelectCustomSkinFile()
	{
		// Once a path is returned, it is stored, the mode becomes Custom and a confirmation is
		// shown. Accepting sets reboot and commits; declining clears reboot but leaves the pending
		// skin in place.
		FileRequestInteraction.Raise(
			resultPath =>
			{
				var confirmation = new CustomSkinsStatusConfirmation(
					() =>
					{
						_needReboot = true;
						Commit();
					},
					() => _needReboot = false)
				{
					HasUnCommittedChanges = HasUncommitedChanges
				};
				_skinPath = resultPath;
				_uiThemeMode = UiThemeModeType.Custom;
				RaisePropertyChanged(nameof(UiThemeMode));
				CustomProductSkinSelectionInteractionRequest.Raise(confirmation);
			});
	}

	/// <summary>
	/// Prompt only when the theme manager's active theme differs from the product theme. On
	/// confirmation the GUI restart is attempted, and a failed restart raises a separate request.
	/// </summary>
	private void RaiseStandartThemeChangeConfirmationIfNeeded()
	{
		if (_currentProductUiTheme == _uiThemeManager.Theme)
		{
			return;
		}

		ChangeUiThemeInteractionRequest.Raise(
			() =>
			{
				Tracer.TraceInformation("User confirmed restart GUI for UI theme change.");

				if (!_productLifecycleController.TryRestartGui())
				{
					Tracer.TraceInformation("Failed to apply new UI theme, product restart is not allowed.");
					FailedChangeUiThemeInteractionRequest.Raise();
				}
			});
	}

	/// <summary>
	/// Priority: an enabled custom skin, then FollowSystem when the theme comes from the default
	/// source, then the active theme cast to a mode.
	/// </summary>
	private UiThemeModeType GetInitialThemeModeType()
	{
		if (_skinStorage.CustomSkinEnabled)
		{
			return UiThemeModeType.Custom;
		}
		if (_uiThemeManager.Source == ThemeSource.DefaultTheme)
		{
			return UiThemeModeType.FollowSystem;
		}
		var currentTheme = _uiThemeManager.Theme;
		return currentTheme.Cast();
	}

	/// <summary>
	/// Returns false only for Custom. FollowSystem resets the user theme; any other mode is set
	/// explicitly, and the ! expects Cast to give a value for those modes.
	/// </summary>
	private bool SaveUiThemeInRegistry(UiThemeModeType uiThemeMode)
	{
		if (uiThemeMode == UiThemeModeType.Custom)
		{
			return false;
		}
		Tracer.TraceInformation($"Saving new UI theme {uiThemeMode} in registry");
		if (uiThemeMode == UiThemeModeType.FollowSystem)
		{
			_uiThemeManager.ResetUserTheme();
		}
		else
		{
			_uiThemeManager.SetUserTheme(uiThemeMode.Cast()!.Value);
		}
		return true;
	}
}
