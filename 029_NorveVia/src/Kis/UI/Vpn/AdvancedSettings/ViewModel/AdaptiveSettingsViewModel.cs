/*
 * Presents the adaptive VPN settings as four AdaptiveActionViewModel children (banks, payment
 * systems, social networks, online shops) plus a region-switch mode, all backed by one
 * VpnClientAdaptiveSettings object read from the settings manager. Activate subscribes to the
 * manager's Changed event and loads the settings, and every later change rebuilds the children
 * from a fresh GetSettings call. Edits flow the other way: a child's SettingsChanged is mapped by
 * its target onto the matching field of the settings object, which is then applied through the
 * manager, and setting SwitchRegionAction does the same. Nothing is loaded before Activate, so the
 * four action properties stay null until then.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;

using NorveVia.Kis.UI.Vpn.Factory;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksde.V2;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Vpn.AdvancedSettings.ViewModel
{
    public sealed class AdaptiveSettingsViewModel : BaseViewModel, IActivationAware
    {
        private readonly VpnClientAdaptiveSettingsManager _vpnClientAdaptiveSettingsManager;
        private readonly AdaptiveActionViewModelFactory _adaptiveActionViewModelFactory;
        /// <summary>
        /// Backing list exposed read-only through AdaptiveActionViewModelList; ReloadSettings
        /// refills it in the order bank, payment, social network, online shop.
        /// </summary>
        private readonly ObservableCollection<AdaptiveActionViewModel> _adaptiveActionViewModelList = new ObservableCollection<AdaptiveActionViewModel>();
        /// <summary>
        /// Filled with the members of ActionMode returned by EnumOperations.GetMembers, as the
        /// choices offered for SwitchRegionAction.
        /// </summary>
        private readonly ObservableCollection<ActionMode> _actionModeList = new ObservableCollection<ActionMode>(EnumOperations.GetMembers<ActionMode>());
        /// <summary>
        /// Null until the first ReloadSettings; the child handlers write into this object and
        /// SaveSettings applies it as a whole.
        /// </summary>
        private VpnClientAdaptiveSettings _vpnClientAdaptiveSettings;

        private AdaptiveActionViewModel _bankSystemsAction;
        private AdaptiveActionViewModel _paymentSystemsAction;
        private AdaptiveActionViewModel _socialNetworksAction;
        private AdaptiveActionViewModel _onlineShopsAction;

        /// <summary>
        /// Raised at the end of each ReloadSettings; it has no initial handler, so it is invoked
        /// with ?.Invoke.
        /// </summary>
        public event EventHandler SettingsHasBeenUpdated;
        /// <summary>
        /// Starts with a no-op handler so ManageSiteSettingsCommand can raise it without a null
        /// check.
        /// </summary>
        public event EventHandler SiteSettingsListRequestedEvent = new EventHandler((a, b) => { });

        public AdaptiveSettingsViewModel(ISettingsManager settingsManager, AdaptiveActionViewModelFactory adaptiveActionViewModelFactory)
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(adaptiveActionViewModelFactory, nameof(adaptiveActionViewModelFactory));

            _vpnClientAdaptiveSettingsManager = settingsManager.VpnClientAdaptiveSettings;
            AdaptiveActionViewModelList = new ReadOnlyObservableCollection<AdaptiveActionViewModel>(_adaptiveActionViewModelList);
            _adaptiveActionViewModelFactory = adaptiveActionViewModelFactory;

            ActionModeList = new ReadOnlyObservableCollection<ActionMode>(_actionModeList);
            ManageSiteSettingsCommand = new DelegateCommand(() => SiteSettingsListRequestedEvent(this, EventArgs.Empty));
        }

        public AdaptiveActionViewModel BankSystemsAction
        {
            get { return _bankSystemsAction; }
            private set
            {
                _bankSystemsAction = value;
                RaisePropertyChanged(nameof(BankSystemsAction));
            }
        }

        public AdaptiveActionViewModel PaymentSystemsAction
        {
            get { return _paymentSystemsAction; }
            private set
            {
                _paymentSystemsAction = value;
                RaisePropertyChanged(nameof(PaymentSystemsAction));
            }
        }

        public AdaptiveActionViewModel SocialNetworksAction
        {
            get { return _socialNetworksAction; }
            private set
            {
                _socialNetworksAction = value;
                RaisePropertyChanged(nameof(SocialNetworksAction));
            }
        }

        public AdaptiveActionViewModel OnlineShopsAction
        {
            get { return _onlineShopsAction; }
            private set
            {
                _onlineShopsAction = value;
                RaisePropertyChanged(nameof(OnlineShopsAction));
            }
        }

        public ReadOnlyObservableCollection<AdaptiveActionViewModel> AdaptiveActionViewModelList { get; private set; }

        public ReadOnlyObservableCollection<ActionMode> ActionModeList { get; private set; }

        public ActionMode SwitchRegionAction
        {
            // Before the first load the getter returns default(ActionMode) and the setter ignores
            // the value.
            get { return _vpnClientAdaptiveSettings?.SwitchRegionAction ?? default(ActionMode); }
            set
            {
                if (_vpnClientAdaptiveSettings == null) return;
                _vpnClientAdaptiveSettings.SwitchRegionAction = value;
                // Each assignment applies the whole settings object, not only this field.
                SaveSettings();
            }
        }

        public ICommand ManageSiteSettingsCommand { get; private set; }

        public void Activate()
        {
            // The handler is attached before the first load, so later changes reported by the
            // manager call ReloadSettings again.
            _vpnClientAdaptiveSettingsManager.Changed += OnVpnClientAdaptiveSettingsChanged;
            ReloadSettings();
        }

        public void Deactivate()
        {
            // Only the manager subscription is removed; the current children stay subscribed, and
            // the next Activate replaces them anyway.
            _vpnClientAdaptiveSettingsManager.Changed -= OnVpnClientAdaptiveSettingsChanged;
        }

        private void ReloadSettings()
        {
            // The old children are unhooked first, so a replaced view model can no longer write
            // into the settings object loaded below.
            foreach (var actionViewModel in _adaptiveActionViewModelList)
            {
                actionViewModel.SettingsChanged -= OnAdaptiveActionViewModelChanged;
            }

            // Replaces the settings object; changes made to the previous instance are no longer
            // tracked here.
            _vpnClientAdaptiveSettings = _vpnClientAdaptiveSettingsManager.GetSettings();

            _adaptiveActionViewModelList.Clear();
            // Each line both assigns the named property, raising its PropertyChanged, and adds the
            // same instance to the list.
            _adaptiveActionViewModelList.Add(BankSystemsAction = _adaptiveActionViewModelFactory.CreateAdaptiveActionViewModel(_vpnClientAdaptiveSettings.BanksAction, AdaptiveActionTarget.BankSystem));
            _adaptiveActionViewModelList.Add(PaymentSystemsAction = _adaptiveActionViewModelFactory.CreateAdaptiveActionViewModel(_vpnClientAdaptiveSettings.PaymentSystemsAction, AdaptiveActionTarget.PaymentSystem));
            _adaptiveActionViewModelList.Add(SocialNetworksAction = _adaptiveActionViewModelFactory.CreateAdaptiveActionViewModel(_vpnClientAdaptiveSettings.SocialNetworksAction, AdaptiveActionTarget.SocialNetwork));
            _adaptiveActionViewModelList.Add(OnlineShopsAction = _adaptiveActionViewModelFactory.CreateAdaptiveActionViewModel(_vpnClientAdaptiveSettings.OnlineShopAction, AdaptiveActionTarget.OnlineShop));

            // Subscribing only after all four children exist means nothing they raise while being
            // created is handled here.
            foreach (var actionViewModel in _adaptiveActionViewModelList)
            {
                actionViewModel.SettingsChanged += OnAdaptiveActionViewModelChanged;
            }

            RaisePropertyChanged(nameof(PaymentSystemsAction));
            RaisePropertyChanged(nameof(SocialNetworksAction));
            RaisePropertyChanged(nameof(OnlineShopsAction));
            // SwitchRegionAction has no setter path that raises PropertyChanged, so this is where
            // bindings learn the newly loaded mode.
            RaisePropertyChanged(nameof(SwitchRegionAction));

            SettingsHasBeenUpdated?.Invoke(this, EventArgs.Empty);
        }

        private void SaveSettings()
        {
            // Callers reach this only after ReloadSettings has set the settings object: the
            // SwitchRegionAction setter checks for null, and the children exist only after a load.
            _vpnClientAdaptiveSettingsManager.Apply(Guard.EnsureArgumentIsNotNull(_vpnClientAdaptiveSettings, nameof(_vpnClientAdaptiveSettings)));
        }

        private void OnAdaptiveActionViewModelChanged(object sender, EventArgs eventArgs)
        {
            // Each child raises SettingsChanged with itself as sender, which this cast relies on.
            var adaptiveActionViewModel = Guard.EnsureIsInstanceOfType<AdaptiveActionViewModel>(sender, nameof(sender));

            Guard.ArgumentIsNotNull(_vpnClientAdaptiveSettings, nameof(_vpnClientAdaptiveSettings));

            // The child's target, fixed when ReloadSettings created it, picks the one settings
            // field that receives a fresh AdaptiveAction. For example, a change in the social
            // networks child overwrites only SocialNetworksAction before the save.
            switch (adaptiveActionViewModel.AdaptiveActionTarget)
            {
                case AdaptiveActionTarget.BankSystem:
                    _vpnClientAdaptiveSettings.BanksAction = adaptiveActionViewModel.ToAdaptiveAction();
                    break;
                case AdaptiveActionTarget.PaymentSystem:
                    _vpnClientAdaptiveSettings.PaymentSystemsAction = adaptiveActionViewModel.ToAdaptiveAction();
                    break;
                case AdaptiveActionTarget.SocialNetwork:
                    _vpnClientAdaptiveSettings.SocialNetworksAction = adaptiveActionViewModel.ToAdaptiveAction();
                    break;
                case AdaptiveActionTarget.OnlineShop:
                    _vpnClientAdaptiveSettings.OnlineShopAction = adaptiveActionViewModel.ToAdaptiveAction();
                    break;
                default:
                    // A target outside the four handled values throws before anything is saved.
                    throw new UnexpectedValueException(adaptiveActionViewModel.AdaptiveActionTarget);
            }

            SaveSettings();
        }

        private void OnVpnClientAdaptiveSettingsChanged(object sender, EventArgs eventArgs)
        {
            // Every change reported by the manager rebuilds all four children, so a view holding
            // the old child view models gets new instances rather than updated ones.
            ReloadSettings();
        }
    }
}
