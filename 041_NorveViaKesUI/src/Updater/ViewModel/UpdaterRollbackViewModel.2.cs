/*
 * Rollback variant of the updater task view model that adds a command for opening online help; its
 * other constructor arguments go to the base class.
 */
using System.Windows.Input;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Updater.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;


namespace NorveVia.Kes.UI.Updater.ViewModel
{
    public sealed class UpdaterRollbackViewModel : UpdaterTaskViewModel
    {
        public UpdaterRollbackViewModel(
            KesUpdaterTask kesUpdaterTask,
            IViewNavigator viewNavigator,
            bool canUserControlTask,
            bool isOnlyManualScheduleAllowed,
            ProductUrlProvider productUrlProvider,
            KesOpenUrlService openUrlService,
            OptionalService<IKsvlaService> ksvlaService)
            : base(kesUpdaterTask, viewNavigator, canUserControlTask, isOnlyManualScheduleAllowed, ksvlaService)
        {
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(openUrlService);
            // The URL is looked up each time the command runs, not at construction, and the view
            // model's type name is passed along with it to the open-url service.
            ShowKsvlaRollbackOnlineHelp = new DelegateCommand(() =>
            {
                var url = productUrlProvider.SettingsAdditionalLightAgentHelpLink();
                openUrlService.OpenUrl(url, nameof(UpdaterRollbackViewModel));
            });
        }

        public ICommand ShowKsvlaRollbackOnlineHelp { get; }
    }
}
