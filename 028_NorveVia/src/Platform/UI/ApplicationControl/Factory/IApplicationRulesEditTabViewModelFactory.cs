/*
 * Declares a factory for the tab view models of an application rules editor. The group, file,
 * files-and-registry, permission and network-rules tabs are built from an Application, while the
 * excludes and history tabs take an ApplicationInfo instead.
 */
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.UI.ApplicationControl.ViewModel.ApplicationRulesEdit;
using NorveVia.UI.Core;

namespace NorveVia.Platform.UI.ApplicationControl.Factory
{
    public interface IApplicationRulesEditTabViewModelFactory
    {
        /// <summary>
        /// The session is passed through its own call because none of the create methods takes a
        /// session parameter.
        /// </summary>
        void SetApplicationControlSession(IApplicationControlSession session);

        ApplicationRulesEditGroupTabViewModel CreateGroupTabViewModel(Application application);

        ApplicationRulesEditFileTabViewModel CreateFileTabViewModel(Application application);

        ApplicationRulesEditExcludesTabViewModel CreateExcludesTabViewModel(ApplicationInfo applicationInfo);

        ApplicationRulesEditHistoryTabViewModel CreateHistoryTabViewModel(ApplicationInfo applicationInfo);

        ApplicationRulesEditFilesAndRegistryRulesTabViewModel CreateFilesAndRegistryRulesTabViewModel(
            Application application);

        /// <summary>
        /// Only this method also takes an updater, wrapped in OptionalService, through which the
        /// permission tab's camera and audio privileges can be set.
        /// </summary>
        ApplicationRulesEditPermissionTabViewModel CreatePermissionTabViewModel(
            Application application,
            OptionalService<IPermissionTabViewModelUpdater> permissionTabViewModelUpdater);

        ApplicationRulesEditNetworkRulesTabOverFacadeViewModel CreateNetworkRulesTabOverFacadeViewModel(
            Application application);
    }
}
