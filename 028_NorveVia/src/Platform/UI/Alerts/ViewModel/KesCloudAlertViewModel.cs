/*
 * View model for the migrate-to-KES-Cloud alert. Migrate and Close both copy the snooze choice
 * into the request parameter, so the requester receives it together with the outcome. Migrate
 * opens the migration page and resolves the alert through AlertCommand. Close marks the alert
 * postponed. LearnMore only opens a page and leaves the alert open.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

namespace NorveVia.Platform.UI.Alerts.ViewModel
{
    public sealed class KesCloudAlertViewModel : BaseAlertViewModel
    {
        private bool _isSnoozeNextRequests;

        public KesCloudAlertViewModel(
            IParameterizedAlertContext<KesCloudAlert> alertContext,
            ProductUrlProvider productUrlProvider,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(openUrlInDefaultBrowser);

            MigrateCommand = new AlertCommand(alertContext, () =>{
                // The snooze flag is written before AlertCommand completes the alert, so the
                // result and the flag reach the requester together.
                alertContext.RequestParameter.snooze = IsSnoozeNextRequests;
                openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.MigrateToKesCloud(), GetType().Name);
                AlertTracer.TraceInformation($"Confirming 'Migrate to KES Cloud' alert. Snooze = {IsSnoozeNextRequests}");
            });

            // A plain DelegateCommand, not an AlertCommand, so this body itself ends the alert by
            // calling TrySetPostponed.
            CloseCommand = new DelegateCommand(() =>{
                alertContext.RequestParameter.snooze = IsSnoozeNextRequests;
                AlertTracer.TraceInformation($"Postponing 'Migrate to KES Cloud' alert");
                alertContext.TrySetPostponed();
            });

            LearnMore = new NavigateExternalCommand(() => openUrlInDefaultBrowser.OpenExternalUrl(productUrlProvider.MigrateToKesCloudLearnMore(), GetType().Name));
        }

        public ICommand MigrateCommand { get; }

        public ICommand CloseCommand { get; }

        public ICommand LearnMore { get; }

        /// <summary>
        /// SetProperty raises a change notification, so a binding to this flag stays current. The
        /// flag is only read when Migrate or Close runs.
        /// </summary>
        public bool IsSnoozeNextRequests { get => _isSnoozeNextRequests; set => SetProperty(ref _isSnoozeNextRequests, value); }
    }
}
