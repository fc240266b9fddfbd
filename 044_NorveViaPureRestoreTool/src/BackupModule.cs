/*
 * Fills the injected container with the services the restore tool resolves later. The constructor
 * stores the container, and Register does all the registrations. The storage, backup task and
 * image decryption services are each registered next to their events-subscription types. UI event
 * statistics are routed to a private stub whose methods do nothing.
 */
using NorveVia.Kis.UI.Backup.Services.Storages;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.DisplayTypes;
using NorveVia.Kis.UI.Backup.ViewModel.Restore.Icons;
using NorveVia.Platform.NativeInterop.Eka.Backup;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Services.Statistics;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using System;
using System.Windows;

namespace NorveVia.Pure.RestoreTool
{
    public sealed class BackupModule : IModule
    {
        public BackupModule(IUnityContainer container)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, null, nameof(container));
        }

        public void Register()
        {
            // Each service interface is followed by its events-subscription type, so both can be
            // resolved from the same container.
            _container.RegisterEkaService<IStorageManager>();
            _container.RegisterEkaService<StorageManagerEventsSubscription>();
            _container.RegisterEkaService<IBackupTasksProvider>();
            _container.RegisterEkaService<BackupTasksProviderEventsSubscription>();
            _container.RegisterEkaService<IDecryptImageService>();
            _container.RegisterEkaService<DecryptImageServiceEventsSubscription>();
            // Statistics requests resolve to the empty stub below, so binding to a window and
            // click or navigation reports have no effect.
            _container.RegisterType<IUiEventController, UiEventControllerStub>();
            _container.RegisterType<ITimesProvider, TimesProvider>();
            // These three use the PerGraph lifetime, while the two registrations above pass no
            // lifetime argument.
            _container.RegisterType<RestoreItemIconProvider>(LifetimeType.PerGraph);
            _container.RegisterType<DisplayTypeProvider>(LifetimeType.PerGraph);
            _container.RegisterType<DriveListWatcher>(LifetimeType.PerGraph);
        }

        /// <summary>
        /// Every member has an empty body, so callers can invoke any of them at any time and
        /// nothing is recorded or sent.
        /// </summary>
        private sealed class UiEventControllerStub : IUiEventController
        {
            public void BindToWindow(Window window)
            {
            }
            public void SendClickStatistic(DependencyObject obj)
            {
            }
            public void SendPageBackNavigationStatistic(FrameworkElement page)
            {
            }
            public void SendPageNavigationStatistic(FrameworkElement page)
            {
            }
            public void SendPageNavigationStatistic(Type page)
            {
            }
            public void SendPageNavigationStatistic(string page)
            {
            }
        }

        private readonly IUnityContainer _container;
    }
}
