/*
 * A view model for the rollback update task that adds a command opening the light agent help link
 * through the open-URL service.
 */
using NorveVia.UI.Core;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Updating;
using NorveVia.Kis.UI.Services;
using NorveVia.Kes.UI.Updater.Services;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksc.Updater;

namespace NorveVia.Kes.UI.Updater.ViewModel
{
    public sealed class UpdaterRollbackViewModel : UpdaterTaskViewModel
    {
        public UpdaterRollbackViewModel(KesUpdaterTask kesUpdaterTask, 
            IViewNavigator viewNavigator, 
            bool canUserControlTask,
            bool isOnlyManualScheduleAllowed, 
            ProductUrlProvider productUrlProvider, 
            KesOpenUrlService openUrlService,
            OptionalService<IKsvlaService> ksvlaService)
            : base(kesUpdaterTask, viewNavigator, canUserControlTask, isOnlyManualScheduleAllowed, ksvlaService)
        {
            // These guards run after the base constructor, so they check only the two arguments
            // the base does not receive.
            Guard.ArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(openUrlService, null, nameof(openUrlService));

            ShowKsvlaRollbackOnlineHelp = new DelegateCommand(() =>
            {
                // The link is looked up each time the command runs, not once at construction.
                var url = productUrlProvider.SettingsAdditionalLightAgentHelpLink();
                // The class name is passed along with the URL as the second argument.
                openUrlService.OpenUrl(url, nameof(UpdaterRollbackViewModel));
            });
        }   
    }    
}
