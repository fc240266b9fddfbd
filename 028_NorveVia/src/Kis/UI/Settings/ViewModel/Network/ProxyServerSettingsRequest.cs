/*
 * Wraps a proxy settings view model, built by the supplied factory from the given settings, in a
 * confirmation dialog object. The primary button runs the credential checks and confirms only when
 * authentication is off or both the account and the password are filled in. CanCommit adds a
 * host-name check on top of the inner model's own CanCommit.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Urls;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    public sealed class ProxyServerSettingsRequest : ConfirmationObject
    {
        public ProxyServerSettingsRequest(
            Action onConfirmed,
            ICommitableConfigurableValue<Settings> settings,
            Func<ICommitableConfigurableValue<Settings>, ProxySettingsViewModel> proxySettingsViewModelFactory)
            : base(onConfirmed, null)
        {
            ProxySettingsViewModel = Guard.EnsureArgumentIsNotNull(proxySettingsViewModelFactory)
                .Invoke(Guard.EnsureArgumentIsNotNull(settings));

            // CanCommit is computed from the inner model, so any change to that model re-raises
            // its notice.
            ProxySettingsViewModel.PropertyChanged += (sender, args) => RaisePropertyChanged(nameof(CanCommit));
            PrimaryButtonCommand = new DelegateCommand(
                () =>
                {
                    // Both validations run before the decision, even when confirmation is then
                    // refused.
                    ProxySettingsViewModel.ValidateUserAccount();
                    ProxySettingsViewModel.ValidateUserPassword();

                    // Example: with authentication on and an empty password, canConfirm is false
                    // and nothing happens. With authentication off, the dialog confirms whatever
                    // the credentials hold.
                    bool canConfirm = !ProxySettingsViewModel.UseAuthentication ||
                        !(ProxySettingsViewModel.IsEmptyUserAccount || ProxySettingsViewModel.IsEmptyUserPassword);

                    if (canConfirm)
                    {
                        ConfirmCommand.Execute();
                    }
                });
        }

        public DelegateCommand PrimaryButtonCommand
        {
            get;
        }

        public ProxySettingsViewModel ProxySettingsViewModel
        {
            get;
        }

        // ReSharper disable once MergeSequentialChecks
        public bool CanCommit
        {
            get
            {
                // A UserProxy whose ServerAddress fails IsHostName blocks commit even if the inner
                // CanCommit is true. Other proxy types skip the host-name check.
                return ProxySettingsViewModel.CanCommit &&
                       (ProxySettingsViewModel.ProxyType != ProxyType.UserProxy ||
                        ProxySettingsViewModel.ServerAddress.IsHostName());
            }
        }
    }
}
