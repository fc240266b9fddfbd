/*
 * Backs the parental-control page that asks for password protection. It reports whether password
 * protection is on in the application settings and offers two commands: one opens the password
 * settings and one skips creating a password. It resets the parental-control auth manager when it
 * is built. While the page is shown, changes to the application settings raise
 * IsPasswordProtectionEnabled again. Leaving the page stops that and removes the password page
 * from the region journal.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.View.PasswordProtection;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using Prism.Regions;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
	public sealed class PasswordProtectionPageViewModel : BaseViewModel, INavigationAware
	{
		private readonly ParentalControlAuthManager _authManager;
		private readonly ICompatibilityLayerSettings<Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings>
			_applicationSettingsController;

		public PasswordProtectionPageViewModel(ParentalControlAuthManager authManager,
			Platform.UI.Shell.Services.IPlatformSettingsManager settingsManager, ViewNavigator viewNavigator)
		{
			Guard.ArgumentIsNotNull(authManager, nameof(authManager));
			Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
			Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

			_authManager = authManager;
			_applicationSettingsController = settingsManager.ApplicationSettings;

			// Reset runs before the commands exist, so the auth manager is already reset before
			// either command can run.
			UpdatePasswordState();

			ShowPasswordSettingsCommand = new DelegateCommand(viewNavigator.ShowPasswordSettingsOnInterfaceSettings);
			SkipCommand = new DelegateCommand(authManager.SkipPasswordCreation);
		}

		/// <summary>
		/// The value is not cached. Each get reads the current settings, so raising PropertyChanged
		/// is enough for bindings to see a new value.
		/// </summary>
		public bool IsPasswordProtectionEnabled
		{
			get
			{
				var pwdSettings = _applicationSettingsController.GetSettings().PasswordProtection;
				return pwdSettings.IsEnabled();
			}
		}

		public ICommand SkipCommand { get; }

		public ICommand ShowPasswordSettingsCommand { get; }

		/// <summary>
		/// Subscribing here and unsubscribing in OnNavigatedFrom keeps the handler attached only
		/// while the page is shown. The two calls must stay paired.
		/// </summary>
		void INavigationAware.OnNavigatedTo(NavigationContext _navigationContext)
		{
			_applicationSettingsController.Changed += OnApplicationSettingsChanged;
		}

		/// <summary>
		/// Returning true lets Prism reuse this instance for each navigation request to the view
		/// instead of creating a new one.
		/// </summary>
		bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
		{
			return true;
		}

		void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
		{
			_applicationSettingsController.Changed -= OnApplicationSettingsChanged;
			// Yes, we need to implement magic hack here. Because password wizard is modal and it is hidden in front of protected window,
			// but there is save password button.
			navigationContext.NavigationService.Region.RemoveFromJournal<PasswordPage>();
		}

		private void OnApplicationSettingsChanged(object sender, System.EventArgs e) =>
			RaisePropertyChanged(nameof(IsPasswordProtectionEnabled));

		private void UpdatePasswordState()
		{
			//warn: we do not use IFF we use ParentalControlAuthManager.UpdatePasswordPermissions because of it's
			//waiting UIAppControl (cause there is no observable subscription)
			_authManager.Reset();
		}
	}
}
