/*
 * Backs the idle-scan settings page by reading and writing a single flag,
 * BackgroundScan.EnableIdleScan, through the application-settings controller taken from the
 * settings manager. Edits go through Apply and are kept or dropped only when Commit or Discard is
 * called. While the page is active (between Activate and Deactivate), every Changed or
 * HasChangesChanged event recomputes the locked properties and re-raises notifications for all
 * bound properties. The flag is locked when the stored setting is marked Mandatory.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
	public sealed class IdleScanSettingsViewModel : LazyBasePolicyViewModel, ICommitableSettingsViewModel, IMainWindowVisualStateAware, IActivationAware
	{
		#region Private Fields

		private readonly ProductUrlProvider _productUrlProvider;

		/// <summary>
		/// Comes from settingsManager.ApplicationSettings; every read, edit, commit and revert on
		/// this page goes through it.
		/// </summary>
		private readonly ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings> _settingsController;

		#endregion

		#region Constructors

		public IdleScanSettingsViewModel(
			Platform.UI.Shell.Services.IPlatformSettingsManager settingsManager,
			ProductUrlProvider productUrlProvider
		)
		{
			Guard.ArgumentIsNotNull(settingsManager);

			_productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
			_settingsController = settingsManager.ApplicationSettings;
			// Set once in the constructor, before any edit is made through Apply.
			_settingsController.IsBulkApply = true;

			OpenIdleScanHelpCommand = new NavigateExternalCommand(OpenIdleScanHelp);

			// Refreshes the locked state and the bindings once at construction, so the page shows
			// correct values before Activate subscribes to change events.
			UpdateProperties();
		}

		#endregion

		#region IActivationAware Implementation

		public void Activate()
		{
			// Both events use the same refresh handler. Each Activate adds it again, so Activate
			// and Deactivate calls must alternate to avoid duplicate refreshes.
			_settingsController.Changed += OnSettingsChanged;
			_settingsController.HasChangesChanged += OnSettingsChanged;
			UpdateProperties();
		}

		public void Deactivate()
		{
			_settingsController.Changed -= OnSettingsChanged;
			_settingsController.HasChangesChanged -= OnSettingsChanged;
		}

		#endregion

		#region Commands

		public ICommand OpenIdleScanHelpCommand { get; }

		#endregion

		#region IDefferedChangesViewModel Implementation

		/// <summary>
		/// No property-changed event is raised for this property or SaveInProgress on their own.
		/// They are refreshed only by the RaiseAllPropertiesChanged call in UpdateProperties.
		/// </summary>
		public bool HasUncommitedChanges => _settingsController.HasChanges;

		public bool SaveInProgress => _settingsController.SaveInProgress;

		#endregion

		#region Public Properties

		[Enable(nameof(IsIdleScanEnabled))]
		public bool IsIdleScanEnabled {
			get => _settingsController.GetSettings().BackgroundScan.EnableIdleScan.Value;
			set
			{
				// Returning early on an unchanged value avoids an Apply call and a redundant
				// change notification when the binding writes back the same value.
				if (IsIdleScanEnabled == value)
				{
					return;
				}
				// The new value is passed to the controller through Apply and is not kept in a
				// field here; the getter reads it back from GetSettings.
				_settingsController.Apply(settings => settings.BackgroundScan.EnableIdleScan.Value = value);
				RaisePropertyChanged(nameof(IsIdleScanEnabled));
			}
		}

		public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() =>
			new MainWindowVisualStateConfiguration(
				MainWindowVisualState.SettingsFooter, this);

		#endregion

		#region Private Methods

		private void UpdateProperties()
		{
			UpdateLockedProperties();
			// Locked properties are recomputed before the notifications are raised, so bindings
			// read the new lock state together with the new values.
			RaiseAllPropertiesChanged();
		}

		private void OnSettingsChanged(object sender, EventArgs e)
		{
			UpdateProperties();
		}

		#endregion

		#region Private Methods

		private void OpenIdleScanHelp()
		{
			WebBrowserLauncher.OpenInDefaultBrowserAsync(_productUrlProvider.HelpURLSettingsIdleScan());
		}

		#endregion

		#region ICommitableSettingsViewModel Implementation

		/// <summary>
		/// Hands all pending Apply edits to the controller to save; Discard below reverts them
		/// instead.
		/// </summary>
		public void Commit() {
			_settingsController.ApplyChanges();
		}

		public void Discard() {
			_settingsController.RevertChanges();
		}

		#endregion

		protected override void CollectLockedProperties(List<string> lockedProperties)
		{
			// Adds only IsIdleScanEnabled, and only when the stored value is Mandatory; otherwise
			// the list is left as passed in.
			if (_settingsController.GetSettings().BackgroundScan.EnableIdleScan.Mandatory)
			{
				lockedProperties.Add(nameof(IsIdleScanEnabled));
			}
		}
	}
}
