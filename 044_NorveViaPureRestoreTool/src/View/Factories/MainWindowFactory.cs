/*
 * Builds the main window from the Unity container and, once that window has loaded, picks the
 * first view to show. CreateMainWindow resolves the window and hooks its Loaded event. The handler
 * reads the command line arguments and, when a backup storage path was passed, tries to add that
 * storage on a background task before opening file selection for it. If no path was given or
 * adding the storage fails, the view launcher's main view is shown instead, and a failure is
 * traced as an error.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.Pure.RestoreTool.Environment;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.Services;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Pure.RestoreTool.View.Factories
{
    /// <summary>
    /// The <see cref="MainWindowContainer"/> factory.
    /// </summary>
    public sealed class MainWindowFactory
    {
        /// <summary>
        /// Tracer for the Restore component; used here to log a storage that could not be
        /// connected.
        /// </summary>
        private static readonly ComponentTracer Trace = ComponentTracer.Get(TraceComponents.Restore);

        private readonly IUnityContainer _container;
        /// <summary>
        /// Its Value is read only inside the Loaded handler paths, never at construction.
        /// </summary>
        private readonly Lazy<IRestoreToolViewLauncher> _restoreToolViewLauncher;

        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindowFactory"/> class.
        /// </summary>
        public MainWindowFactory(IUnityContainer container, Lazy<IRestoreToolViewLauncher> restoreToolViewLauncher)
        {
            _container = Guard.EnsureArgumentIsNotNull(container, null, nameof(container));
            _restoreToolViewLauncher = Guard.EnsureArgumentIsNotNull(restoreToolViewLauncher, null, nameof(restoreToolViewLauncher));
        }

        /// <summary>
        /// Creates the MainWindow.
        /// </summary>
        /// <returns>The <see cref="MainWindowContainer"/> instance.</returns>
        public System.Windows.Window CreateMainWindow()
        {
            var mainWindow = _container.Resolve<MainWindowContainer>();
            // Navigation is deferred to the Loaded event, so the first view is picked only once
            // the window has loaded.
            mainWindow.Loaded += this.MainWindowContainer_Loaded;
            return mainWindow;
        }

        /// <summary>
        /// Navigates to the next section depending on preferences and command line arguments.
        /// </summary>
        private void MainWindowContainer_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var args = _container.Resolve<RestoreToolCommandLineArgs>();
            Option<string> backupStoragePath = args.BackupStoragePath;
            if (backupStoragePath.HasValue)
            {
                this.ShowSelectRestoreFiles(backupStoragePath.Value);
            }
            else
            {
                _restoreToolViewLauncher.Value.ShowMainView();
            }
        }

        /// <summary>
        /// Connects external storage and shows the SelectRestoreFiles view.
        /// </summary>
        /// <param name="backupStoragePath">The backup storage path.</param>
        private void ShowSelectRestoreFiles(string backupStoragePath)
        {
            var viewLauncher = _container.Resolve<IRestoreToolViewLauncher>();
            var storageManager = _container.Resolve<StorageManager>();
            // Filled through the out parameter of TryAddStorage on the worker task and read only
            // in the continuation, which runs after that task ends.
            var storageInfo = null as NorveVia.Platform.NativeInterop.Eka.Backup.StorageInfo;

            // TryAddStorage runs off the UI thread; the continuation uses the synchronization
            // context captured here in the Loaded handler, so the view switch runs back on the UI
            // thread.
            Task.Factory.StartNew(() => storageManager.TryAddStorage(backupStoragePath, NorveVia.Platform.NativeInterop.Eka.Backup.StorageType.rtByPath, new
                NorveVia.Platform.NativeInterop.Eka.Backup.StorageAccessSettings(), false, out storageInfo))
                              .ContinueWith(task =>
                              {
                                  if (task.Result == NorveVia.Pure.RestoreTool.Services.BackupError.Ok)
                                  {
                                      viewLauncher.ShowSelectRestoreFiles(storageInfo.Guid);
                                  }
                                  else
                                  {
                                      Trace.TraceError($"Unable to connect the \"{backupStoragePath}\" storage. Error: {task.Result}.");
                                      _restoreToolViewLauncher.Value.ShowMainView();
                                  }
                              },
                              TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
