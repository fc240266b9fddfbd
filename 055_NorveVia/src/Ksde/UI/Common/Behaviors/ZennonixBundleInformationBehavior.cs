/*
 * Exposes the provider's current Zennonix bundle information as a bindable Information property
 * and keeps it in step with the provider. The value is read once at construction. Activate
 * subscribes to the provider's change event and reads it again, so changes made while inactive are
 * picked up. Deactivate unsubscribes and stops further updates. The command lets the view raise a
 * confirmation request asking the user to contact an administrator.
 */
using NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Interfaces;
using NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Operations;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using System.Windows.Input;
using System.Windows.Threading;


namespace NorveVia.Ksde.UI.Common.Behaviors
{
    public sealed class ZennonixBundleInformationBehavior : BaseViewModel, IActivationAware
    {
        public ZennonixBundleInformationBehavior(
            IZennonixBundleInformationProvider zennonixBundleInformationProvider)
        {
            _zennonixBundleInformationProvider = Guard.EnsureArgumentIsNotNull(zennonixBundleInformationProvider);

            ShowContactAdministratorNotificationCommand = new DelegateCommand(ShowContactAdministratorNotificationCommandHandler);

            // Loading here means Information is populated even before Activate is called.
            UpdateZennonixBundleInformation();
        }


        public BaseZennonixBundleInformation Information
        {
            get => _zennonixBundleInformation;

            set
            {
                // The callback passed to SetProperty writes the new value's dump to the trace.
                SetProperty(ref _zennonixBundleInformation, value, () =>
                {
                    Tracer.TraceInformation($"The {nameof(Information)} property changed to {value.Dump()}");
                });
            }
        }


        public ConfirmationRequest ContactAdministratorNotification { get; } = new ConfirmationRequest();


        public ICommand ShowContactAdministratorNotificationCommand { get; }


        public void Activate()
        {
            _zennonixBundleInformationProvider.ZennonixBundleInformationChanged += OnZennonixBundleInformationChanged;
            // Subscribing before the refresh means no change event can be missed between reading
            // the value and listening for updates.
            UpdateZennonixBundleInformation();

            Tracer.TraceInformation($"After the {nameof(ZennonixBundleInformationBehavior)} activation. Information state: {Information.Dump()}");
        }


        public void Deactivate()
        {
            // After this the behavior keeps its last Information value and no longer follows the
            // provider.
            _zennonixBundleInformationProvider.ZennonixBundleInformationChanged -= OnZennonixBundleInformationChanged;
        }

        private void OnZennonixBundleInformationChanged(object sender, EventArgs e)
        {
            // The event can arrive on whatever thread the provider raises it on, so the trace and
            // refresh are handed to InUiAsync instead of running inline.
            InUiAsync(() =>
            {
                Tracer.TraceInformation("Receieved ZennonixBundleInformationChanged event");
                UpdateZennonixBundleInformation();
            });
        }

        private void UpdateZennonixBundleInformation()
        {
            Information = _zennonixBundleInformationProvider.ZennonixBundleInformation;
        }

        private void ShowContactAdministratorNotificationCommandHandler()
        {
            // The command is only expected to run when the current information says an
            // administrator must be contacted; the assertion checks that before the request is
            // raised.
            Guard.Assert(Information.IsNeedToContactAdministrator, "IsNeedToContactAdministrator have to be the true");

            Tracer.TraceInformation("Show the ContactAdministratorNotification");
            // The callback passed to Raise only traces the confirmation; it has no other effect.
            ContactAdministratorNotification.Raise(() => Tracer.TraceInformation("ContactAdministratorNotification was confirmed"));
        }

        private readonly IZennonixBundleInformationProvider _zennonixBundleInformationProvider;
        private BaseZennonixBundleInformation _zennonixBundleInformation;
    }
}
