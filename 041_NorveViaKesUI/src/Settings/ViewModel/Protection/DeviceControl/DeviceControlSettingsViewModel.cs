/*
 * Backs the device control settings page. Six view properties are bound to fields of the device
 * control settings, commands open the device type, bus, trusted device, anti-bridging and access
 * request windows, and the policy state is mirrored into HasPolicy. Edits stay pending in the
 * compatibility settings controller until Commit or Discard. Commit first checks whether the
 * enabled component would deny every device or every bus; if so it raises a notification request,
 * and otherwise it applies at once. After applying or reverting, every property is re-raised so
 * bound views show the stored values.
 */
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.DeviceControl.Service;
using NorveVia.Kes.UI.MessageTemplates;
using NorveVia.Kes.UI.MessageTemplates.Interaction;
using NorveVia.Kes.UI.MessageTemplates.Services;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Common;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services.Policy;
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.UI.Shell.Settings;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.SystemInfo;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using Microsoft.Win32;
using Prism.Regions;
using DeviceControlSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Settings;
using DeviceType = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceType;
using NorveVia.Kes.UI.DeviceControl.SettingsExtensions;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Objects;
using DeviceAccessRule = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.DeviceAccessRule;
using BusAccessRule = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.BusAccessRule;
using Verdict = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl.Verdict;




namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl
{
    public sealed class DeviceControlSettingsViewModel : SettingsViewModelBase<DeviceControlSettings>, ICommitableSettingsViewModel, IMainWindowVisualStateAware, INavigationAware
    {
        /// <summary>
        /// The same object as SettingsMonitor, seen through the compatibility interface that tracks
        /// pending changes and applies or reverts them.
        /// </summary>
        private ICompatibilityLayerSettings<DeviceControlSettings> _compatibilitySettingsController;
        private readonly IPolicyStateService _policyStateService;
        private readonly IMessageTemplatesViewLauncher _messageTemplatesViewLauncher;

        /// <summary>
        /// Raised by Commit when the enabled component would deny every device type, with one
        /// callback that opens the trusted devices window and one that applies the settings.
        /// </summary>
        public SaveDataRequest DevicesBlockedNotificationRequest { get; } = new();
        public SaveDataRequest BusesBlockedNotificationRequest { get; } = new();

        public DeviceControlSettingsViewModel(IKesSettingsManager settingsManager, IDeviceControlViewLauncher viewLauncher, IPolicyStateService policyStateService, IMessageTemplatesViewLauncher messageTemplatesViewLauncher)
            : base(Guard.EnsureArgumentIsNotNull(settingsManager, nameof(settingsManager)).DeviceControlSettings, "DeviceControl")
        {
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(policyStateService, nameof(policyStateService));
            _messageTemplatesViewLauncher = Guard.EnsureArgumentIsNotNull(messageTemplatesViewLauncher, nameof(messageTemplatesViewLauncher));
            // This is a direct cast, so construction throws InvalidCastException if the monitor
            // from the base class does not implement the compatibility interface.
            _compatibilitySettingsController = (ICompatibilityLayerSettings<DeviceControlSettings>) SettingsMonitor;
            // Each window command opens a new committable transaction when it runs. Every window
            // therefore gets its own transaction over the current settings instead of a shared
            // one.
            ShowDeviceTypes = new DelegateCommand(() => viewLauncher.ShowDeviceTypesWindow(CreateConfiguredSettings(), this));
            ShowConnectionBuses = new DelegateCommand(() => viewLauncher.ShowConnectionBuses(CreateConfiguredSettings(), this));
            ShowTrustedDevices = new DelegateCommand(() => viewLauncher.ShowTrustedDevices(CreateConfiguredSettings(), this));
            ShowAntiBridging = new DelegateCommand(() => viewLauncher.ShowAntiBridgingWindow(CreateConfiguredSettings(), this));
            RequestAccessToDevice = new DelegateCommand(() => viewLauncher.ShowRequestAccess(this));
            ShowDeviceBlockedMessageTemplate = new DelegateCommand<IMessageTemplate>(ShowMessageTemplate);
            ShowAdminMessageTemplate = new DelegateCommand<IMessageTemplate>(ShowMessageTemplate);

            // Each Bind ties a view property name to a settings value, and the GetValue and
            // SetValue accessors below read and write through that binding.
            Bind(nameof(IsEnabled), s => s.Enabled.Value);
            Bind(nameof(BlockMessageTemplate), s => s.BlockMsg.Value);
            Bind(nameof(MessageToAdminTemplate), s => s.ComplaintMsg.Value);
            Bind(nameof(AdminMessageSubject), s => s.ComplaintSubject.Value);
            Bind(nameof(AdminMessageRecipient), s => s.ComplaintAddress.Value);
            Bind(nameof(AllowRequestAccess), s => s.AllowRequestAccess.Value);

            // The field is set before UpdatePolicyState because its UI-thread action reads it. The
            // direct call sets the initial state, and the subscription catches later changes.
            _policyStateService = policyStateService;
            Subscribe(policyStateService);
            UpdatePolicyState();
        }

        public ICommand ShowDeviceTypes { get; }
        public ICommand ShowConnectionBuses { get; }
        public ICommand ShowTrustedDevices { get; }
        public ICommand ShowAntiBridging { get; }
        public ICommand RequestAccessToDevice { get; }
        public ICommand ShowDeviceBlockedMessageTemplate { get; }
        public ICommand ShowAdminMessageTemplate { get; }

        private bool _hasPolicy;
        /// <summary>
        /// Возвращает признак наличия политики в сети.
        /// </summary>
        public bool HasPolicy
        {
            get { return _hasPolicy; }
            private set
            {
                // PropertyChanged is raised only on a real change, so repeated notifications with
                // the same policy state cause no view updates.
                if (_hasPolicy != value)
                {
                    _hasPolicy = value;
                    RaisePropertyChanged(nameof(HasPolicy));
                }
            }
        }

        public bool BlockMessageTemplateIsReadonly => Settings.BlockMsg.Mandatory;

        /// <summary>
        /// The admin message editor is read-only if any one of the template, the address or the
        /// subject is mandatory.
        /// </summary>
        public bool AdminMessageTemplateIsReadonly => Settings.ComplaintMsg.Mandatory || Settings.ComplaintAddress.Mandatory || Settings.ComplaintSubject.Mandatory;

        /// <summary>
        /// Anti-bridging is hidden on Windows Server editions.
        /// </summary>
        public bool ShouldShowAntiBridging => !OperatingSystemInfo.IsWindowsServer;

        //  ViewModel settings

        public override bool IsEnabled
        {
            get { return GetValue<bool>(); }
            set { SetValue(value); }
        }

        public bool AllowRequestAccess
        {
            get { return GetValue<bool>(); }
            set { SetValue(value); }
        }

        public string BlockMessageTemplate
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }

        public string MessageToAdminTemplate
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }

        public string AdminMessageSubject
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }

        public string AdminMessageRecipient
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }


        //  INavigationAware

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation to the page instead
        /// of creating a new one.
        /// </summary>
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
        }


        #region IDefferedChangesViewModel
        public bool HasUncommitedChanges => _compatibilitySettingsController.HasChanges;
        public SettingsType SettingsType => SettingsType.Localized;

        public bool SaveInProgress => _compatibilitySettingsController.SaveInProgress;
        #endregion

        #region IMainWindowVisualStateAware

        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
        {
            return new MainWindowVisualStateConfiguration(MainWindowVisualState.TwoColumnLayout, this);
        }

        #endregion

        public void Commit()
        {
            // Nothing is checked while the component is disabled. The device check runs first, so
            // when both devices and buses would be fully denied, only the device notification is
            // raised. Example: enabled, network printer denied and all other device rules denied
            // gives the device notification even if some bus is allowed.
            if (IsEnabled && AllRulesDisabledCheck(AllDeviceAccessRulesDisabled))
            {
                DevicesBlockedNotificationRequest.Raise(() => ShowTrustedDevices.Execute(null), ApplySettings);
            }
            else if (IsEnabled && AllRulesDisabledCheck(AllBusAccessRulesDisabled))
            {
                BusesBlockedNotificationRequest.Raise(() => ShowConnectionBuses.Execute(null), ApplySettings);
            }
            else 
            {
                ApplySettings();
            }            
        }

        public void Discard()
        {
            // Reverting pending changes and then re-raising all properties makes bound controls
            // re-read the restored values.
            _compatibilitySettingsController.RevertChanges();
            RaiseAllPropertiesChanged();
        }

        

        private void Subscribe(IPolicyStateService policyStateService)
        {
            // The handler is wrapped together with a callback that removes it from the event, so
            // the wrapper can detach itself.
            policyStateService.PolicyStateChanged += WeakEventHandler.Wrap(UpdatePolicyState, 
                eh => policyStateService.PolicyStateChanged -= eh);
        }

        private void UpdatePolicyState()
        {
            // The read of IsPolicyActive and the property change run asynchronously on the UI
            // thread, so HasPolicy may not be updated yet when this method returns.
            InUiAsync(() =>
            {
                HasPolicy = _policyStateService.IsPolicyActive;
            });
        }

        private void ShowMessageTemplate(IMessageTemplate messageTemplate)
        {
            // Only an EditTemplateAction supplies navigation parameters, produced by invoking its
            // delegate. Any other template, or a missing delegate, passes null.
            _messageTemplatesViewLauncher.ShowMessageTemplateEditorPage(messageTemplate, (messageTemplate as EditTemplateAction)?.NavigationParameters?.Invoke());
        }

        private bool AllDeviceAccessRulesDisabled(DeviceControlSettings settings)
        {
            // Network printers are judged by their own rule, network cameras are ignored, and
            // every other rule must deny. With no other rules, All returns true and the printer
            // rule alone decides. Example: printer Deny and any other type Allow gives false.
            var networkPrinterDisabled = settings.GetDeviceAccessRule(DeviceType.NetworkPrinter).Verdict == Verdict.Deny;
            var otherDevicesDisabled = settings.DeviceAccessRules.Value
                .Where(rule => rule.DeviceType.NotIn(DeviceType.NetworkPrinter, DeviceType.NetworkCamera))
                .All(rule => rule.Verdict == Verdict.Deny);

            var settingsDisabled = networkPrinterDisabled && otherDevicesDisabled;

            Tracer.TraceMethodInfo($"= {settingsDisabled}, {nameof(networkPrinterDisabled)} = {networkPrinterDisabled}, {nameof(otherDevicesDisabled)} = {otherDevicesDisabled}");
            return settingsDisabled;
        }

        private bool AllBusAccessRulesDisabled(DeviceControlSettings settings)
        {
            // This is also true when the bus rule list is empty, since All over an empty sequence
            // returns true.
            var busesDisabled = settings.BusAccessRules.Value.All(rule => rule.Verdict == Verdict.Deny);
            Tracer.TraceMethodInfo($"= {busesDisabled}");
            return busesDisabled;
        }

        private void ApplySettings()
        {
            _compatibilitySettingsController.ApplyChanges();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Each call starts a new committable transaction on the settings monitor, which the
        /// calling command hands to the window it opens.
        /// </summary>
        private ICommitableConfigurableValue<DeviceControlSettings> CreateConfiguredSettings() => SettingsMonitor.BeginCommitableTransaction<DeviceControlSettings>();
    }
}
