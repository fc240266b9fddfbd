/*
 * Registers the consumer-edition services, views, view models, notifications and wizards with the
 * Unity container when Prism loads the module. RegisterTypes does all the work through the
 * injected container instead of the registry Prism passes in, and it calls the private Initialize
 * methods in a fixed order; OnInitialized does nothing. A recurring pattern registers one concrete
 * type, often as a singleton, then maps several interfaces onto it. This lets the view launcher,
 * database manager, database view model and both wizards each answer to more than one interface.
 * The four main window views are all paired with DatabaseViewModel, which is registered as a
 * singleton among the services.
 */
using NorveVia.Zalsalio.UI.Achievements.Services;
using NorveVia.Zalsalio.UI.Agreements.Services;
using NorveVia.Zalsalio.UI.B2C.Achievements.Services;
using NorveVia.Zalsalio.UI.B2C.Database.Services.Documents;
using NorveVia.Zalsalio.UI.B2C.Database.ViewModel.Documents.DocumentSelector;
using NorveVia.Zalsalio.UI.B2C.MainWindow.Services;
using NorveVia.Zalsalio.UI.B2C.MasterPassword.View;
using NorveVia.Zalsalio.UI.B2C.MasterPassword.ViewModel;
using NorveVia.Zalsalio.UI.B2C.Navigation;
using NorveVia.Zalsalio.UI.B2C.Notifications.Services;
using NorveVia.Zalsalio.UI.B2C.Notifications.View;
using NorveVia.Zalsalio.UI.B2C.Notifications.ViewModel;
using NorveVia.Zalsalio.UI.B2C.Settings.View;
using NorveVia.Zalsalio.UI.B2C.Settings.ViewModel;
using NorveVia.Zalsalio.UI.B2C.Statistics.FeatureUsage.Services;
using NorveVia.Zalsalio.UI.B2C.Wizards.Agreements.Services;
using NorveVia.Zalsalio.UI.B2C.Wizards.FirstRun.Services;
using NorveVia.Zalsalio.UI.Database.Services.Database;
using NorveVia.Zalsalio.UI.Database.Services.Documents;
using NorveVia.Zalsalio.UI.Database.ViewModel;
using NorveVia.Zalsalio.UI.Database.ViewModel.Documents.DocumentSelector;
using NorveVia.Zalsalio.UI.License.Services;
using NorveVia.Zalsalio.UI.License.ViewModel;
using NorveVia.Zalsalio.UI.MainWindow.Services;
using NorveVia.Zalsalio.UI.MainWindow.View;
using NorveVia.Zalsalio.UI.Navigation;
using NorveVia.Zalsalio.UI.Notifications.Services;
using NorveVia.Zalsalio.UI.Promo.Services;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Statistics.FeatureUsage.Services;
using NorveVia.Zalsalio.UI.Wizards.Agreements.Services;
using NorveVia.Zalsalio.UI.Wizards.FirstRun.Services;
using NorveVia.Zalsalio.UI.Wizards.Reinstallation.Services;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using NorveVia.Zalsalio.UI.Database.View;

using Prism.Ioc;
using Prism.Modularity;

namespace NorveVia.Zalsalio.UI.B2C
{
    public class ModuleB2C : IModule
    {
        private readonly IUnityContainer _container;

        public ModuleB2C(IUnityContainer container)
        {
            // The guard rejects a null container, and every registration in this module goes
            // through this field.
            _container = Guard.EnsureArgumentIsNotNull(container);
        }

        /// <summary>
        /// Services are registered first, then the Settings view and view model pair, then the
        /// remaining views, notifications and wizards. The containerRegistry argument is not used.
        /// </summary>
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            InitializeServices();
            _container.RegisterSingletonViewAndViewModelFactory<Settings.View.Settings, SettingsB2CViewModel>();
            InitializeViewAndViewModels();
            InitializeNotifications();
            InitializeWizards();
        }

        /// <summary>
        /// Nothing runs here once registration is done.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }

        private void InitializeServices()
        {
            _container.RegisterType<IAchievementProvider, AchievementProvider>();
            // ViewLauncherB2C is the implementation behind the ViewLauncher key, with singleton
            // lifetime. The eight interface mappings below route view launching, wizard launching
            // and promo hint events through that one registration.
            _container.RegisterType<ViewLauncher, ViewLauncherB2C>(LifetimeType.Singleton);
            _container.MapInterface<IPasswordManagerViewLauncher, ViewLauncher>();
            _container.MapInterface<INotificationViewLauncher, ViewLauncher>();
            _container.MapInterface<IFirstRunWizardViewLauncher, ViewLauncher>();
            _container.MapInterface<IReinstallationWizardViewLauncher, ViewLauncher>();
            _container.MapInterface<IAgreementsWizardViewLauncher, ViewLauncher>();
            _container.MapInterface<IAgreementsViewLauncher, ViewLauncher>();
            _container.MapInterface<IPromoViewLauncher, ViewLauncher>();
            _container.MapInterface<IPromoHintEvents, ViewLauncher>();
            // DatabaseManager is registered as a singleton and exposed under three interfaces:
            // database management, synchronization and entity metadata, all mapped to this
            // registration.
            _container.RegisterSingleton<DatabaseManager>();
            _container.MapInterface<IDatabaseManager, DatabaseManager>();
            _container.MapInterface<ISynchronizationManager, DatabaseManager>();
            _container.MapInterface<IEntityMetadataManager, DatabaseManager>();
            _container.RegisterSingleton<LicenseManager>();
            _container.MapInterface<ILicenseManager, LicenseManager>();
            // Registered without a lifetime argument, unlike most services here, so the
            // categorizer gets the container's default lifetime.
            _container.RegisterType<IDocumentCategorizer, DocumentCategorizer>();
            _container.RegisterSingleton<IDocumentSelectorViewModel, DocumentSelectorViewModel>();
            _container.RegisterSingleton<IDocumentScanner, DocumentScanner>();
            _container.RegisterSingleton<IMainWindowNotificationViewService, MainWindowNotificationViewService>();
            _container.RegisterSingleton<LicenseInfoViewModel, LicenseInfoViewModel>();
            _container.RegisterSingleton<IFusSender, FusSender>();
            _container.RegisterSingleton<IDatabaseItemsCreationService, DatabaseItemsCreationService>();
            // The database view model is a singleton mapped to both its view model interface and
            // the controller interface. InitializeViewAndViewModels later pairs four views with
            // this same type.
            _container.RegisterSingleton<DatabaseViewModel>();
            _container.MapInterface<IDatabaseViewModel, DatabaseViewModel>();
            _container.MapInterface<IDatabaseController, DatabaseViewModel>();
        }

        private void InitializeNotifications()
        {
            // NotificationWindowControllerB2C backs the NotificationWindowController key as a
            // singleton, and INotificationWindowController is mapped to that registration.
            _container.RegisterSingleton<NotificationWindowController, NotificationWindowControllerB2C>();
            _container.MapInterface<INotificationWindowController, NotificationWindowController>();
            // The license restrictions notification uses the non-singleton factory, unlike the
            // Settings and ForgotPassword pairs.
            _container.RegisterViewAndViewModelFactory<LicenseRestrictionsNotification, LicenseRestrictionsNotificationViewModel>();
        }

        private void InitializeWizards()
        {
            // Each wizard is a singleton exposed both as the wizard interface and as its
            // controller interface, so code that starts the wizard and code that queries it
            // resolve through the same registration.
            _container.RegisterSingleton<FirstRunWizard>();
            _container.MapInterface<IFirstRunWizard, FirstRunWizard>();
            _container.MapInterface<IFirstRunWizardController, FirstRunWizard>();

            _container.RegisterSingleton<AgreementsWizard>();
            _container.MapInterface<IAgreementsWizard, AgreementsWizard>();
            _container.MapInterface<IAgreementsWizardController, AgreementsWizard>();
        }

        private void InitializeViewAndViewModels()
        {
            // masterpassword
            _container.RegisterSingletonViewAndViewModelFactory<ForgotPassword, ForgotPasswordViewModel>();

            // main window
            _container.RegisterViewAndViewModelFactory<MainView, DatabaseViewModel>();
            _container.RegisterViewAndViewModelFactory<DatabaseContentView, DatabaseViewModel>();
            _container.RegisterViewAndViewModelFactory<DatabaseSidebar, DatabaseViewModel>();
            _container.RegisterViewAndViewModelFactory<DatabaseFooter, DatabaseViewModel>();
        }
    }
}
