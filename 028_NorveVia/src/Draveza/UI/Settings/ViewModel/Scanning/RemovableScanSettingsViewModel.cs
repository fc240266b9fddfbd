/*
 * Binds the removable drive scan section of the application settings to the settings UI. The
 * constructor and Activate load values from the settings controller into backing fields through
 * UpdateProperties, and each property setter writes its new value back through Apply and raises a
 * change notification. While active, the view model listens to the controller's Changed and
 * HasChangesChanged events, so any outside edit, commit or revert reloads every property;
 * Deactivate removes both handlers. Commit and Discard forward to ApplyChanges and RevertChanges,
 * and CollectLockedProperties marks a property as locked when its setting is mandatory.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;
    /// <summary>
    /// Vm which contains information for removable scan settings
    /// </summary>
    public class RemovableScanSettingsViewModel : LazyBasePolicyViewModel,
        ICommitableSettingsViewModel, IActivationAware, IMainWindowVisualStateAware
    {
        /// <summary>
        /// Single source of truth for this view model: reads go through GetSettings, writes go
        /// through Apply, and the commit state comes from its HasChanges and SaveInProgress.
        /// </summary>
        private readonly ICompatibilityLayerSettings<Settings> _settingsController;

        /// <summary>
        /// Cached copies of the settings values; setters update them before writing to the
        /// settings, and UpdateProperties overwrites them on every reload.
        /// </summary>
        private bool _showProgressBar;
        private bool _disableScanStopping;
        private bool _driveMaxSizeLimitEnabled;
        private uint _driveMaxSizeLimitSize;
        private DriveScanMode _onConnectScanAction;

        /// <summary>
        /// Vm constructor. Configure initial property values
        /// </summary>
        /// <param name="settingsManager">Settings</param>
        public RemovableScanSettingsViewModel(IPlatformSettingsManager settingsManager)
        {
            Guard.ArgumentIsNotNull(settingsManager);
            _settingsController = settingsManager.ApplicationSettings;
            // Loads values at construction so bindings have data even before Activate is called.
            UpdateProperties();
        }

        #region IMainWindowVisualStateAware

        /// <inheritdoc/>
        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(
                MainWindowVisualState.SettingsFooter,
                this,
                MainWindowVisualType.VisualStateApplyingOnMainWindowObtainFocus);
        }

        #endregion IMainWindowVisualStateAware
        #region IActivationAware

        /// <inheritdoc/>
        public void Activate()
        {
            // Both events go to the same handler, so a changed value or a changed pending-changes
            // state reloads all properties and the locks.
            _settingsController.Changed += OnSettingsChanged;
            _settingsController.HasChangesChanged += OnSettingsChanged;
            // Reloads on activation because no handlers were attached while inactive, so changes
            // made in the meantime were not picked up.
            UpdateProperties();
        }

        /// <inheritdoc/>
        public void Deactivate()
        {
            // Removes the same handlers added in Activate, so the page stops reloading while it is
            // not shown.
            _settingsController.Changed -= OnSettingsChanged;
            _settingsController.HasChangesChanged -= OnSettingsChanged;
        }

        #endregion IActivationAware

        #region ICommittableSettingsViewModel

        /// <inheritdoc/>
        public bool SaveInProgress => _settingsController.SaveInProgress;

        /// <inheritdoc/>
        public void Commit()
        {
            _settingsController.ApplyChanges();
        }

        /// <inheritdoc/>
        public void Discard()
        {
            _settingsController.RevertChanges();
        }

        /// <inheritdoc/>
        public bool HasUncommitedChanges => _settingsController.HasChanges;

        #endregion ICommittableSettingsViewModel

        #region Properties

        /// <summary>
        ///  ShowProgressBar vm property
        /// </summary>
        [Enable("ShowProgressBar")]
        public bool ShowProgressBar
        {
            get => _showProgressBar;
            set
            {
                // Returning early on an equal value avoids an Apply call and a redundant
                // notification when a binding pushes back the value it just read.
                if (_showProgressBar == value)
                    return;
                _showProgressBar = value;
                // The lambda captures the new value and runs only when Apply passes it the
                // settings object.
                SaveSettingsAndRaisePropertyChanged(
                    s => { s.RemovableDrivesScan.ShowProgressBar.Value = value; },
                    nameof(ShowProgressBar));
            }
        }

        /// <summary>
        ///  DisableScanStopping vm property
        /// </summary>
        [Enable("DisableScanStopping")]
        public bool DisableScanStopping
        {
            get => _disableScanStopping;
            set
            {
                if (_disableScanStopping == value)
                    return;
                _disableScanStopping = value;
                SaveSettingsAndRaisePropertyChanged(
                    s => { s.RemovableDrivesScan.DisableScanStopping.Value = value; },
                    nameof(DisableScanStopping));
            }
        }

        /// <summary>
        ///  DriveMaxSizeLimitEnabled vm property
        /// </summary>
        [Enable("DriveMaxSizeLimitEnabled")]
        public bool DriveMaxSizeLimitEnabled
        {
            get => _driveMaxSizeLimitEnabled;
            set
            {
                if (_driveMaxSizeLimitEnabled == value)
                    return;
                _driveMaxSizeLimitEnabled = value;
                SaveSettingsAndRaisePropertyChanged(
                    s => { s.RemovableDrivesScan.DriveMaxSizeLimit.Enabled.Value = value; },
                    nameof(DriveMaxSizeLimitEnabled));
            }
        }

        /// <summary>
        /// DriveMaxSizeLimitSize vm property
        /// </summary>
        [Enable("DriveMaxSizeLimitSize")]
        public uint DriveMaxSizeLimitSize
        {
            get => _driveMaxSizeLimitSize;
            set
            {
                if (_driveMaxSizeLimitSize == value)
                    return;
                _driveMaxSizeLimitSize = value;
                SaveSettingsAndRaisePropertyChanged(
                    s => { s.RemovableDrivesScan.DriveMaxSizeLimit.Size.Value = value; },
                    nameof(DriveMaxSizeLimitSize));
            }
        }

        /// <summary>
        ///  OnConnectScanAction vm property
        /// </summary>
        [Enable("OnConnectScanAction")]
        public DriveScanMode OnConnectScanAction
        {
            get => _onConnectScanAction;
            set
            {
                if (_onConnectScanAction == value)
                    return;
                _onConnectScanAction = value;
                SaveSettingsAndRaisePropertyChanged(
                    s => { s.RemovableDrivesScan.OnConnectScanAction.Value = value; },
                    nameof(OnConnectScanAction));
            }
        }

        /// <summary>
        ///  IsEnabled vm property
        /// </summary>
        [Enable("IsEnabled")]
        public bool IsEnabled
        {
            // Derived rather than stored: Skip gives false and any other mode gives true.
            get => OnConnectScanAction != DriveScanMode.Skip;
            set
            {
                // True always maps to Scan, so a non-Skip mode other than Scan is replaced by Scan
                // when this is set to true; false always maps to Skip.
                if (value)
                    OnConnectScanAction = DriveScanMode.Scan;
                else
                    OnConnectScanAction = DriveScanMode.Skip;

                // The OnConnectScanAction setter only notifies its own name, so the derived
                // IsEnabled is announced here, even when the mode did not change.
                RaisePropertyChanged(nameof(IsEnabled));
            }
        }

        /// <inheritdoc/>
        protected override void CollectLockedProperties(List<string> lockedProperties)
        {
            // Locks follow each setting's Mandatory flag in the current settings, not the cached
            // fields.
            var removableDrivesScan = _settingsController.GetSettings().RemovableDrivesScan;

            // One flag locks two properties because IsEnabled is only a view of
            // OnConnectScanAction.
            if (removableDrivesScan.OnConnectScanAction.Mandatory)
            {
                lockedProperties.Add(nameof(IsEnabled));
                lockedProperties.Add(nameof(OnConnectScanAction));
            }
            if (removableDrivesScan.DriveMaxSizeLimit.Size.Mandatory)
            {
                lockedProperties.Add(nameof(DriveMaxSizeLimitSize));
            }
            if (removableDrivesScan.DriveMaxSizeLimit.Enabled.Mandatory)
            {
                lockedProperties.Add(nameof(DriveMaxSizeLimitEnabled));
            }
            if (removableDrivesScan.DisableScanStopping.Mandatory)
            {
                lockedProperties.Add(nameof(DisableScanStopping));
            }
            if (removableDrivesScan.ShowProgressBar.Mandatory)
            {
                lockedProperties.Add(nameof(ShowProgressBar));
            }
        }

        #endregion Properties

        #region Methods

        private void UpdateProperties()
        {
            var removableDrivesScan = _settingsController.GetSettings().RemovableDrivesScan;

            // Locks are refreshed before the values, so the lock state is current when the value
            // notifications go out.
            UpdateLockedProperties();
            // SetProperty writes the backing field directly instead of going through the setter,
            // so reloading never calls Apply and cannot loop back into the settings.
            SetProperty(ref _onConnectScanAction, removableDrivesScan.OnConnectScanAction.Value, nameof(OnConnectScanAction));
            // IsEnabled has no backing field of its own, so it is notified by hand after its
            // source mode is reloaded.
            RaisePropertyChanged(nameof(IsEnabled));
            SetProperty(ref _driveMaxSizeLimitSize, removableDrivesScan.DriveMaxSizeLimit.Size.Value, nameof(DriveMaxSizeLimitSize));
            SetProperty(ref _driveMaxSizeLimitEnabled, removableDrivesScan.DriveMaxSizeLimit.Enabled.Value, nameof(DriveMaxSizeLimitEnabled));
            SetProperty(ref _disableScanStopping, removableDrivesScan.DisableScanStopping.Value, nameof(DisableScanStopping));
            SetProperty(ref _showProgressBar, removableDrivesScan.ShowProgressBar.Value, nameof(ShowProgressBar));
            // HasUncommitedChanges is read live from the controller, so every reload announces it
            // in case the pending state changed.
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        private void SaveSettingsAndRaisePropertyChanged(
            Action<Settings> changeSettingsAction,
            string propertyName)
        {
            // Apply receives a function that changes the settings object and returns it; only the
            // property named by the caller is touched, and no second argument is supplied.
            _settingsController.Apply(settings =>
                {
                    changeSettingsAction(settings);
                    return settings;
                },
                null);
            // The notification follows Apply, so listeners see it after the settings have received
            // the new value.
            RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Shared handler for both controller events; sender and arguments are ignored and a full
        /// reload is done every time.
        /// </summary>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            UpdateProperties();
        }
    }

    #endregion Methods
}
