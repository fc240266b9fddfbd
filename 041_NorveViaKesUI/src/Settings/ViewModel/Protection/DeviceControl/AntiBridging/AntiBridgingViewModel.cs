/*
 * Backs the anti-bridging settings page: an IsEnabled toggle bound to the device-control settings,
 * a lock flag, and the nested rules list view model. Edits go into the configurable settings value
 * through Configure. Confirm commits that value and then navigates back, while Cancel navigates
 * back without committing. The navigation service is captured only in OnNavigatedTo, so GoBack
 * depends on the page having been navigated to first. The Configured and ValueChanged events both
 * raise CanConfirmChanged, and ValueChanged also refreshes IsLocked through InUiAsync.
 */
using System;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using Prism.Regions;

using static NorveVia.Kis.UI.Settings.ViewModel.Common.LockedBindingExtensions;

using static NorveVia.Kes.UI.Services.Navigation.KesRegionContextParametersRetrieverExtensions;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.AntiBridging;

using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;

public sealed class AntiBridgingViewModel : LockedPolicyBindableViewModel<Settings>, INavigationAware, IConfirmCommandTarget
{
	private IRegionNavigationService _navigationService;

	private readonly BackNavigationService _backNavigationService;

	private readonly ICommitableConfigurableValue<Settings> _settings;

	public bool IsEnabled
	{
		get
		{
			return this.GetValue<bool>("IsEnabled");
		}
		set
		{
			// The new value is stored for binding first and then written into the model's Enabled
			// value, which leaves uncommitted changes.
			this.SetValue("IsEnabled", value);
			_settings.Configure(delegate(Settings s)
			{
				s.AntiBridgingSettings.Enabled.Value = value;
			});
		}
	}

	/// <summary>
	/// The lock comes from whether the Rules setting is mandatory, not from the Enabled setting's
	/// own flag.
	/// </summary>
	public bool IsLocked => _settings.Value.AntiBridgingSettings.Rules.Mandatory;

	public AntiBridgingRulesViewModel RulesViewModel { get; set; }

	public event EventHandler CanConfirmChanged;

	/// <summary>
	/// Confirm is available only while the settings value holds uncommitted changes.
	/// </summary>
	public bool CanConfirm => _settings.HasChanges;

	public AntiBridgingViewModel(AntiBridgingRulesViewModel rulesViewModel, RegionContextParametersRetriever retriever, BackNavigationService backNavigationService)
		: base("DeviceControl")
	{
		Guard.ArgumentIsNotNull(retriever, null, "retriever");
		_settings = retriever.ExtractDeviceControlSettings();
		_settings.ValueChanged += delegate
		{
			OnSettingsChanged();
		};
		_settings.Configured += delegate
		{
			this.CanConfirmChanged?.Invoke(this, EventArgs.Empty);
		};
		// Registers IsEnabled with the locked-policy binding so that its value is taken from
		// AntiBridgingSettings.Enabled.Value.
		this.Bind<bool>("IsEnabled", (Settings ds) => ds.AntiBridgingSettings.Enabled.Value);
		RulesViewModel = Guard.EnsureArgumentIsNotNull(rulesViewModel, null, "rulesViewModel");
		_backNavigationService = Guard.EnsureArgumentIsNotNull(backNavigationService, null, "backNavigationService");
	}

	public void Confirm()
	{
		// The commit happens before navigation, so the changes are saved even though the page is
		// then left.
		_settings.Commit();
		GoBack();
	}

	public void Cancel()
	{
		GoBack();
	}

	protected override void ChangeModel(Action<Settings> change)
	{
		_settings.Configure(change);
	}

	protected override Settings Model => _settings.Value;

	bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
	{
		return true;
	}

	void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
	{
		// This is the only place the navigation service is set, and GoBack reuses it.
		_navigationService = navigationContext.NavigationService;
	}

	void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
	{
	}

	private void GoBack()
	{
		_backNavigationService.GoBack(_navigationService);
	}

	private void OnSettingsChanged()
	{
		// Both notifications are raised inside InUiAsync rather than on the thread that raised
		// ValueChanged.
		InUiAsync(delegate
		{
			RaisePropertyChanged("IsLocked");
			this.CanConfirmChanged?.Invoke(this, EventArgs.Empty);
		});
	}
}
