/*
 * Presents the keyboard authorization settings for editing on a settings page. Each property is
 * bound to one field of the Settings model, and two of them are bound inverted. Edits stay in the
 * compatibility-layer settings monitor until Commit applies them or Discard reverts them; both
 * then re-raise every property so the view rereads the values. The class also chooses the main
 * window visual state and supplies the help link.
 */
using System;
using System.Linq.Expressions;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.UI.Shell;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.BadUsb
{
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.KeyboardAuthorization;

    public sealed class BadUsbSettingsViewModel: SettingsViewModelBase<Settings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware
    {
        public BadUsbSettingsViewModel(IKesSettingsManager settingsManager, ProductUrlProvider productUrlProvider) : 
            base(Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager)).BadUsbSettings, "KeyboardAuthorization")
        {
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));

            _productUrlProvider = productUrlProvider;
            // Any flip of the monitor's HasChanges is forwarded as a change of
            // HasUncommitedChanges, so save and cancel controls update without polling.
            SettingsMonitor.HasChangesChanged += (_, __) => RaisePropertyChanged(nameof(HasUncommitedChanges));
            
            Bind(nameof(IsEnabled), (s => s.Enabled.Value));
            // The view shows a "disabled" flag while the model stores an "enable" flag:
            // EnableVirtualKeyboard true reads here as false.
            Bind(nameof(IsVirtualKeyboardDisabledForUsbAuth), (s => !s.EnableVirtualKeyboard.Value));
            Bind(nameof(MaxAttemptsCount), (s => s.UsbDeviceAuthorizationMaxAttempts.Value));
            Bind(nameof(AuthorizationTimeout), (s => s.UsbDeviceAuthorizationTimeout.Value));
            Bind(nameof(IsBarcodeScanAuthDisabled), (s => !s.EnableBarcodeAuthorization.Value));
        }

        public bool NotifyOnly { get; set; }

        public override bool IsEnabled
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        public bool IsVirtualKeyboardDisabledForUsbAuth
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        public uint MaxAttemptsCount
        {
            get => GetValue<uint>();
            set => SetValue(value);
        }

        public uint AuthorizationTimeout
        {
            get => GetValue<uint>();
            set => SetValue(value);
        }

        public bool IsBarcodeScanAuthDisabled
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        #region ICommitableSettingsViewModel

        public bool HasUncommitedChanges => SettingsMonitor.HasChanges;

        public bool SaveInProgress => SettingsMonitor.SaveInProgress;

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(MainWindowVisualState.ProtectionControlsPageNoLicense, this);
        }

        public void Commit()
        {
            SettingsMonitor.ApplyChanges();
            
            // Every bound property is re-raised because applying may change the values the monitor
            // returns.
            RaiseAllPropertiesChanged();
        }

        public void Discard()
        {
            SettingsMonitor.RevertChanges();
            
            RaiseAllPropertiesChanged();
        }

        #endregion

        protected override System.Lazy<string> HelpUri => new Lazy<string>(_productUrlProvider.HelpUrlBadUsb);
        
        /// <summary>
        /// Hides the base property with a typed view of the same object; the explicit cast throws
        /// InvalidCastException if the base monitor is not an
        /// ICompatibilityLayerSettings&lt;Settings&gt;.
        /// </summary>
        private ICompatibilityLayerSettings<Settings> SettingsMonitor => (ICompatibilityLayerSettings<Settings>) base.SettingsMonitor;

        private readonly ProductUrlProvider _productUrlProvider;
    }
}
