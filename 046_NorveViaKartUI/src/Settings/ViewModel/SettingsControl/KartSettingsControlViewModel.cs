/*
 * Adds user registration to the shared settings control page, and settings can be managed only
 * once UserRegistration reports the user as registered. Activate and Deactivate forward to
 * UserRegistration and subscribe to or unsubscribe from its PropertyChanged. Any change there
 * re-evaluates the StartRegistration command and CanManageSettings. The command is enabled while
 * the user is not registered. On Windows 10 or later it raises ShowRegistrationRequest with a new
 * registration control view model; on older systems it opens the online registration URL in the
 * default browser.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using JetBrains.Annotations;
using NorveVia.Kart.UI.Registration.Services.Statistic;
using NorveVia.Kart.UI.Registration.ViewModel;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services;

namespace NorveVia.Kart.UI.Settings.ViewModel.SettingsControl;

public sealed class KartSettingsControlViewModel : SettingsControlViewModel, IActivationAware {
	private readonly DelegateCommand _startRegistration;
	/// <summary>
	/// This provider and the browser opener are Lazy, so they are resolved only on the pre-Windows
	/// 10 path.
	/// </summary>
	private readonly Lazy<ProductUrlProvider> _productUrlProvider;
	private readonly Lazy<OpenUrlInDefaultBrowser> _openUrlInDefaultBrowser;
	private readonly Func<RegistrationFormTrigger, RegistrationControlViewModel> _registrationViewModelFactory;

	public KartSettingsControlViewModel(
		NorveVia.Platform.UI.Shell.Services.ProductType productType,
		NorveVia.UI.Platform.Services.Settings.ISettingsControlFacade settingsControlFacade,
		NorveVia.Kis.UI.Services.ViewNavigation.IViewNavigator viewNavigator,
		NorveVia.Platform.UI.Settings.ViewModel.LicenseWarningViewModelFactory licenseWarningViewModelFactory,
		Lazy<ProductUrlProvider> productUrlProvider,
		Lazy<OpenUrlInDefaultBrowser> openUrlInDefaultBrowser,
		Func<UserRegistrationViewModel> userRegistrationFactory,
		Func<RegistrationFormTrigger, RegistrationControlViewModel> registrationViewModelFactory)
		: base(productType, settingsControlFacade, viewNavigator, licenseWarningViewModelFactory)
	{
		_productUrlProvider = NorveVia.UI.Framework.Guards.Guard.EnsureArgumentIsNotNull(productUrlProvider);
		_openUrlInDefaultBrowser = NorveVia.UI.Framework.Guards.Guard.EnsureArgumentIsNotNull(openUrlInDefaultBrowser);
		_registrationViewModelFactory = NorveVia.UI.Framework.Guards.Guard.EnsureArgumentIsNotNull(registrationViewModelFactory);
		// The factory is called once, so a single UserRegistration instance serves this view model
		// for its whole lifetime.
		UserRegistration = NorveVia.UI.Framework.Guards.Guard.EnsureArgumentIsNotNull(userRegistrationFactory).Invoke();
		ShowRegistrationRequest = new InteractionRequest<InteractionObject>();
		_startRegistration = new DelegateCommand(StartRegistrationHandler, CanStartRegistration);
	}

	public InteractionRequest<InteractionObject> ShowRegistrationRequest { get; }

	public ICommand StartRegistration => _startRegistration;

	public UserRegistrationViewModel UserRegistration { get; }

	/// <summary>
	/// Only an explicit true from IsUserRegistered allows settings management, on top of the base
	/// class's conditions.
	/// </summary>
	public override bool CanManageSettings => base.CanManageSettings && UserRegistration.IsUserRegistered is true;

	public void Activate()
	{
		UserRegistration.Activate();
		// Activate and Deactivate must be called in pairs; a second Activate without a Deactivate
		// would attach the handler twice.
		UserRegistration.PropertyChanged += UserRegistrationPropertyChanged;
	}

	public void Deactivate()
	{
		UserRegistration.Deactivate();
		UserRegistration.PropertyChanged -= UserRegistrationPropertyChanged;
	}

	private void UserRegistrationPropertyChanged(object sender, PropertyChangedEventArgs e)
	{
		// Every property change triggers this handler, because no property name is filtered.
		_startRegistration.RaiseCanExecuteChanged();
		UpdateCanManageSettings();
	}

	private void StartRegistrationHandler()
	{
		if (OperatingSystemInfo.IsWin10OrHigher)
		{
			// The default RegistrationFormTrigger value is passed to the factory.
			ShowRegistrationRequest.Raise(_registrationViewModelFactory(default));
		}
		else
		{
			Tracer.TraceInformation("Opening registration page in default browser.");
			_openUrlInDefaultBrowser.Value.OpenExternalUrl(_productUrlProvider.Value.KartRegisterOnline(default), GetType().Name);
		}
	}

	private bool CanStartRegistration() => UserRegistration.IsUserRegistered is not true;
}
