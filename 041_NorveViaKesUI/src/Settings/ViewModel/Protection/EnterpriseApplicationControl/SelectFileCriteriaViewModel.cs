/*
 * Builds a checkable list of executable modules so the user can turn some of them into application
 * control criteria, and passes the criteria from the checked modules to a preview page. The
 * modules come from one of two sources. If directory settings are given, files in a folder are
 * enumerated asynchronously through a native callback. Otherwise the inventoried modules are read
 * on a background task. Each enumeration run gets its own observer, and an interlocked status flag
 * lets either an abort or a completion finish the run, whichever reaches it first. Items are built
 * on the calling thread and added to the list on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;

using NorveVia.Kes.UI.EnterpriseApplicationControl.Services;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items;
using NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl.Items.Criteria;
using NorveVia.Kis.UI.Settings.ViewModel.ItemsList;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;

using ErrorCode = NorveVia.Platform.NativeInterop.Eka.ResultCode;

using IModuleInventoryCallback = NorveVia.Platform.NativeInterop.Eka.Product.IModuleInventoryCallback;

namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.EnterpriseApplicationControl
{
    /// <summary>
    /// Acts both as the view model for the module list and as the observer that error and
    /// completion notifications from each run are forwarded to.
    /// </summary>
    public class SelectFileCriteriaViewModel : CriterionViewModel, IObserver<ExecutableInfo>
    {
        private readonly IApplicationControl _applicationControl;
        private readonly IInternalEacViewLauncher _viewLauncher;
        private readonly Action<ICollection<Criterion>> _commitAction;
        /// <summary>
        /// Rebuilt on every list refresh from the current directory settings, so a change of path
        /// or subdirectory flag takes effect on the next run.
        /// </summary>
        private IObservable<ExecutableInfo> _modulesInfoSource;

        /// <summary>
        /// Disposing this stops delivery from the running source. It is set to null once the run is
        /// aborted or completes.
        /// </summary>
        private IDisposable _modulesEnumerationSubsription;

        /// <summary>
        /// Identifies the latest run. Items queued by an older run are compared against it and
        /// dropped.
        /// </summary>
        private IObserver<ExecutableInfo> _currentRunObserver;

        /// <summary>
        /// Holds EnumerationInProgress or EnumerationIdle. It is swapped with Interlocked.Exchange
        /// so that only one of abort and completion handles the end of a run.
        /// </summary>
        private int _modulesEnumerationStatus = EnumerationIdle;

        private string _directoryPath;
        private bool _includeSubdirectories;

        /// <summary>
        /// Set only when directory settings are given, and passed to the folder source unchanged.
        /// </summary>
        private readonly bool _includeModules;
        /// <summary>
        /// Refresh requests all go through this object rather than calling UpdateModulesList
        /// directly.
        /// </summary>
        private readonly ExecutionThrottle _moduleUpdater;

        private const int EnumerationInProgress = 1;
        private const int EnumerationIdle = 0;

        public SelectFileCriteriaViewModel(DirectorySourceSettings directorySettings, IApplicationControl applicationControl,
            IInternalEacViewLauncher viewLauncher, Action<ICollection<Criterion>> commitAction, BackNavigationService backNavigationService)
            : base(backNavigationService)
        {
            Guard.ArgumentIsNotNull(applicationControl, nameof(applicationControl));
            Guard.ArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            Guard.ArgumentIsNotNull(commitAction, nameof(commitAction));

            _applicationControl = applicationControl;
            _viewLauncher = viewLauncher;
            _commitAction = commitAction;

            // A null directorySettings leaves UseDirectory false, so the inventoried modules
            // source is used and the directory command stays disabled.
            if (directorySettings != null)
            {
                UseDirectory = true;
                _directoryPath = directorySettings.DirectoryPath;
                _includeSubdirectories = directorySettings.IncludeSubdirectories;
                _includeModules = directorySettings.IncludeModules;
            }

            // The field initializer for _createFileIcon has already run by this point, so icons
            // are available as soon as the first module arrives.
            _moduleUpdater = new ExecutionThrottle(UpdateModulesList);

            // Checking or unchecking a single item has to refresh the tri-state header and the
            // Next command.
            Modules.ItemPropertyChanged += ModulesItemPropertyChanged;
            SelectDirectoryCommand = new DelegateCommand(SelectSourceDirectory, () => UseDirectory);
        }

        /// <summary>
        /// Every refresh trigger (path, subdirectory flag, navigation) funnels into the throttle
        /// here.
        /// </summary>
        private void UpdateMolulesListAsync() => _moduleUpdater.RequestExecution();

        public bool UseDirectory { get; }
        /// <summary>
        /// Assigning the same path again raises no notification and starts no rescan.
        /// </summary>
        public string DirectoryPath
        {
            get => _directoryPath;
            set
            {
                if (_directoryPath != value)
                {
                    _directoryPath = value;
                    RaisePropertyChanged(nameof(DirectoryPath));
                    UpdateMolulesListAsync();
                }
            }
        }

        public bool IncludeSubdirectories
        {
            get => _includeSubdirectories;
            set
            {
                if (_includeSubdirectories != value)
                {
                    _includeSubdirectories = value;

                    RaisePropertyChanged(nameof(IncludeSubdirectories));

                    UpdateMolulesListAsync();
                }
            }
        }

        public ItemsCollection<ModuleItemViewModel> Modules { get; } = new ItemsCollection<ModuleItemViewModel>();
        public ICommand SelectDirectoryCommand { get; }

        public BrowseFileOrFolderRequest BrowseDirectoryRequestInteraction { get; } = new BrowseFileOrFolderRequest();

        /// <summary>
        /// Becomes true when a run starts. It is cleared when the first item arrives, when the run
        /// completes, or when the run is stopped, whichever happens first.
        /// </summary>
        public bool IsLoading { get; private set; } = default;
        public bool ScanInProgress => (EnumerationInProgress == _modulesEnumerationStatus);

        /// <summary>
        /// Returns true only if the list is non-empty and every item is checked, null if the items
        /// are mixed, and false if the list is empty or nothing is checked. For example, with 3
        /// items and 1 checked it returns null.
        /// </summary>
        public bool? IsAllModulesChecked
        {
            get
            {
                if (Modules.Count > 0)
                {
                    if (Modules.All(i => i.IsChecked))
                    {
                        return true;
                    }
                    else if (Modules.Any(i => i.IsChecked) && Modules.Any(i => !i.IsChecked))
                    {
                        return null;
                    }
                }

                return false;
            }
            // If the value equals the current state, nothing happens. Otherwise null is treated as
            // false, so choosing null from the all-checked state unchecks every item.
            set
            {
                if (IsAllModulesChecked == value)
                {
                    return;
                }

                var boolValue = value ?? false;
                // Per-item change events are suppressed so that one bulk change raises a single
                // notification below instead of one per module.
                Modules.ActionWithSuppressItemPropertyChangedEvent(m => m.IsChecked = boolValue);

                RaisePropertyChanged(nameof(IsAllModulesChecked));
                RaiseCanExecuteChanged();
            }
        }

        public override UserCommands SupportedCommands { get; } = UserCommands.Back | UserCommands.Next;

        /// <summary>
        /// The chosen path goes through the DirectoryPath setter, so a new folder triggers a
        /// rescan.
        /// </summary>
        private void SelectSourceDirectory() => BrowseDirectoryRequestInteraction.Raise((resultPath) => DirectoryPath = resultPath);

        public override bool CanExecute(UserCommands command)
        {
            switch (command)
            {
                case UserCommands.Back:
                    return true;
                // Next needs a criterion type with at least one selected field, at least one
                // checked module, and passing validation.
                case UserCommands.Next:
                    // Modules enumeration may be disabled. So we need to check IsValidCriteria() anyway.
                    return HasAnyCriteria() && Modules.Any(m => m.IsChecked) && IsValidCriteria();
                default:
                    return false;
            }
        }

        public override void Execute(UserCommands command)
        {
            if (command == UserCommands.Back)
            {
                // Enumeration is stopped before leaving the page so that no more items arrive once
                // the user navigates away.
                StopEnumerateModules();
                GoBack();
            }
            else if (command == UserCommands.Next)
            {
                // Stopping first keeps the list fixed while the criteria are built from it.
                StopEnumerateModules();

                var criteria = MakeCriteria().ToList();
                _viewLauncher.PreviewCriteriaPage(criteria, _commitAction);
            }
        }

        /// <summary>
        /// Each arrival on the page rescans the modules.
        /// </summary>
        protected override void OnNavigated() => UpdateMolulesListAsync();

        private void StopEnumerateModules()
        {
            AbortCurrentEnumerateModules();
            ResetLoadingState();
        }

        /// <summary>
        /// If the exchange finds the status already idle, completion has handled the run, so the
        /// subscription is not disposed twice and no notification is raised.
        /// </summary>
        private void AbortCurrentEnumerateModules()
        {
            // Exit if enumeration was already finished
            if (EnumerationInProgress != Interlocked.Exchange(ref _modulesEnumerationStatus, EnumerationIdle))
            {
                return;
            }

            _modulesEnumerationSubsription?.Dispose();
            _modulesEnumerationSubsription = null;

            // The change notification is sent on the UI thread because aborts can come from the
            // throttled refresh as well as from UI commands.
            Executers.InUiSync(() => RaisePropertyChanged(nameof(ScanInProgress)));
        }

        /// <summary>
        /// Direct notifications to the view model are treated as coming from the current run,
        /// whichever that is.
        /// </summary>
        void IObserver<ExecutableInfo>.OnNext(ExecutableInfo info) => AddModule(info, _currentRunObserver);

        /// <summary>
        /// Creates the item and its icon on the thread that delivered the notification, and
        /// marshals only the insertion to the UI.
        /// </summary>
        private void AddModule(ExecutableInfo info, IObserver<ExecutableInfo> run)
        {
            Guard.ArgumentIsNotNull(info, nameof(info));

            var model = new ModuleItemViewModel(info, GetIcon(info.FullName));
            InUiAsync(() =>
            {
                // Another refresh may have started after this item was queued. Comparing run
                // identities keeps stale items out of the new list.
                if (run != _currentRunObserver)
                {
                    return;
                }

                // The first item to arrive ends the loading state, even though the scan itself
                // goes on (ScanInProgress).
                ResetLoadingState();
                Modules.Add(model);
            });
        }

        /// <summary>
        /// An error ends the run the same way a normal completion does, after the message is
        /// traced.
        /// </summary>
        void IObserver<ExecutableInfo>.OnError(Exception error)
        {
            Guard.ArgumentIsNotNull(error, nameof(error));
            Tracer.TraceError(error.Message);

            OnModulesEnumerationCompleted();
        }

        void IObserver<ExecutableInfo>.OnCompleted() => OnModulesEnumerationCompleted();

        /// <summary>
        /// The exchange ensures that completion and a concurrent abort do not both finish the same
        /// run.
        /// </summary>
        private void OnModulesEnumerationCompleted()
        {
            if (EnumerationInProgress != Interlocked.Exchange(ref _modulesEnumerationStatus, EnumerationIdle))
            {
                return;
            }

            // The subscription is not disposed here, because the source has already finished
            // producing.
            _modulesEnumerationSubsription = null;

            Tracer.TraceInformation("Updating list of modules completed.");

            // Property notifications and the loading flag are changed on the UI thread because
            // completion can arrive on a background or native callback thread.
            InUiAsync(() =>
                {
                    RaisePropertyChanged(nameof(ScanInProgress));
                    ResetLoadingState();
                }
            );
        }

        /// <summary>
        /// Raises a notification only when the flag actually changes from true to false.
        /// </summary>
        private void ResetLoadingState()
        {
            if (IsLoading)
            {
                IsLoading = false;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        /// Gives each run a distinct observer identity. Items carry this identity, while error and
        /// completion are forwarded to the owner without a run check.
        /// </summary>
        private sealed class RunObserver : IObserver<ExecutableInfo>
        {
            private readonly SelectFileCriteriaViewModel _owner;

            internal RunObserver(SelectFileCriteriaViewModel owner) => _owner = owner;

            public void OnNext(ExecutableInfo info) => _owner.AddModule(info, this);

            public void OnError(Exception error) => ((IObserver<ExecutableInfo>)_owner).OnError(error);

            public void OnCompleted() => ((IObserver<ExecutableInfo>)_owner).OnCompleted();
        }

        #region ExecutableModules source

        // Using com API
        private class InventoriedModulesInfoSource : IObservable<ExecutableInfo>
        {
            private readonly IApplicationControl _applicationControl;
            private readonly ComponentTracer _tracer;

            internal InventoriedModulesInfoSource(IApplicationControl applicationControl, ComponentTracer tracer)
            {
                Guard.ArgumentIsNotNull(applicationControl, nameof(applicationControl));
                Guard.ArgumentIsNotNull(tracer, nameof(tracer));

                _applicationControl = applicationControl;
                _tracer = tracer;
            }

            /// <summary>
            /// Returns at once and reads the modules on a task. Disposing the result clears the
            /// captured observer, which stops the loop before the next item and suppresses the
            /// completion call.
            /// </summary>
            public IDisposable Subscribe(IObserver<ExecutableInfo> observer)
            {
                Guard.ArgumentIsNotNull(observer, nameof(observer));
                var sharedObserver = observer;

                Task.Factory.StartNew(() =>
                {
                    _tracer.TraceInformation("Begin enumerate inventoried modules.");
                    IList<ExecutableInfo> modules = new List<ExecutableInfo>();
                    // The native call fills the list passed by reference. A false result is
                    // reported as an error and no items are sent.
                    if (!_applicationControl.GetInfoForInventoriedModules(ref modules))
                    {
                        sharedObserver?.OnError(new InvalidOperationException("Can't retrieve registered applications.'"));
                    }
                    else
                    {
                        foreach (var module in modules)
                        {
                            // The observer is re-read on each iteration so that a disposal made
                            // partway through the list takes effect before the next item.
                            var observer = sharedObserver;
                            if (observer == null)
                            {
                                return;
                            }

                            observer.OnNext(module);
                        }

                        sharedObserver?.OnCompleted();
                    }
                });

                // Only the local variable captured by the task is cleared, and the task itself is
                // not cancelled.
                return Disposable.Create(() => sharedObserver = null);
            }
        }

        // Using COM API
        private class ModulesInFolderInfoSource : IObservable<ExecutableInfo>
        {
            private readonly IApplicationControl _applicationControl;
            private readonly ComponentTracer _tracer;

            private readonly string _path;
            private readonly bool _includeSubdirectories;
            private readonly bool _includeModules;

            internal ModulesInFolderInfoSource(IApplicationControl applicationControl, ComponentTracer tracer, string path,
                bool includeSubdirectories, bool includeModules)
            {
                Guard.ArgumentIsNotNull(applicationControl, nameof(applicationControl));
                Guard.ArgumentIsNotNull(tracer, nameof(tracer));
                Guard.ArgumentIsNotNull(path, nameof(path));

                _applicationControl = applicationControl;
                _tracer = tracer;

                _path = path;
                _includeSubdirectories = includeSubdirectories;
                _includeModules = includeModules;
            }

            /// <summary>
            /// Failures to start are reported synchronously through OnError and return an empty
            /// disposable. The owner sets the run status to in-progress before subscribing, so such
            /// a synchronous error still completes the run.
            /// </summary>
            public IDisposable Subscribe(IObserver<ExecutableInfo> observer)
            {
                Guard.ArgumentIsNotNull(observer, nameof(observer));

                // A path made only of whitespace is rejected here before any native call.
                if (string.IsNullOrWhiteSpace(_path))
                {
                    observer.OnError(new InvalidOperationException($"Can't begin enumerate files in folder '{_path}'. Path to folder is not specified."));
                    return Disposable.Empty;
                }

                _tracer.TraceInformation($"Begin enumerate files in directory '{_path}'. IncludeSubdirectories = '{_includeSubdirectories}', IncludeMoudules = '{_includeModules}'.");

                // The native side is given the callback wrapper, not the observer itself, so it
                // holds the observer only weakly.
                var callback = new WeakReferenceObserverModuleInventoryCallback(observer);

                // Starts the enumeration without waiting for it. Results arrive through the
                // callback, and requestController is used only to cancel.
                var resultCode = _applicationControl.GetInfoForModulesInFolderAsync(_path, _includeSubdirectories, _includeModules,
                    callback, out var requestController);
                if (resultCode != ErrorCode.sOk)
                {
                    callback.Dispose();

                    observer.OnError(new InvalidOperationException($"Can't begin enumerate files in folder '{_path}'. Result = '{resultCode}'."));
                    return Disposable.Empty;
                }

                // On dispose the callback is detached first, so results that arrive before the
                // cancellation takes effect are dropped, and then the native request is asked to
                // cancel.
                return Disposable.Create(() =>
                {
                    _tracer.TraceInformation($"Cancel enumerating modules in folder '{_path}'.");

                    callback.Dispose();
                    // A failed cancellation is only logged, because the detached callback already
                    // ignores further results.
                    if (!requestController.Cancel())
                    {
                        _tracer.TraceWarning($"Cancellation enumerating modules in folder '{_path}' can't performed.");
                    }
                });
            }

            // Using WeakReference to IObserver for handle the module info reachable from the MainUI when its process in Idle process.
            private class WeakReferenceObserverModuleInventoryCallback : IModuleInventoryCallback, IUnknownInterface, IDisposable
            {
                /// <summary>
                /// Serializes the native callbacks so that an item and the completion are not
                /// forwarded to the observer at the same time.
                /// </summary>
                private readonly object Gate = new object();

                /// <summary>
                /// Set to null by Release, after which every callback becomes a no-op.
                /// </summary>
                private WeakReference _observer;

                public WeakReferenceObserverModuleInventoryCallback(IObserver<ExecutableInfo> observer)
                {
                    _observer = new WeakReference(observer);
                }

                public void Dispose() => Release();

                /// <summary>
                /// The observer is released after completion, so any later callback from the native
                /// side forwards nothing. It always reports true to the caller.
                /// </summary>
                bool IModuleInventoryCallback.OnCompleted()
                {
                    lock (Gate)
                    {
                        GetObserver()?.OnCompleted();
                        Release();
                    }

                    return true;
                }

                /// <summary>
                /// The item is dropped if the observer has been released or collected. It always
                /// reports true to the caller.
                /// </summary>
                bool IModuleInventoryCallback.OnExecutableFound(ExecutableInfo info)
                {
                    lock (Gate)
                    {
                        GetObserver()?.OnNext(info);
                    }

                    return true;
                }

                /// <summary>
                /// No other interface is exposed to the native side, so every query throws.
                /// </summary>
                T IUnknownInterface.QueryInterface<T>() => throw new NotSupportedException();

                private void Release()
                {
                    _observer = null;
                }

                private IObserver<ExecutableInfo> GetObserver()
                {
                    // Returns null after Release or once the observer has been garbage collected.
                    return _observer?.Target as IObserver<ExecutableInfo>;
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds criteria only from checked modules. Each module can yield several criteria, and
        /// every criterion is adjusted against its own module. The result is lazy and rebuilt on
        /// each enumeration.
        /// </summary>
        private IEnumerable<Criterion> MakeCriteria() => Modules.Where(m => m.IsChecked)
            .SelectMany(m => MakeCriteriaFromModule(m.ModuleInfo).Select(c => CoerceCriterion(c, m.ModuleInfo)));

        /// <summary>
        /// Mutates the given criterion in place and returns the same instance.
        /// </summary>
        private Criterion CoerceCriterion(Criterion criterion, ExecutableInfo moduleInfo)
        {
            Guard.ArgumentIsNotNull(criterion, nameof(criterion));
            Guard.ArgumentIsNotNull(moduleInfo, nameof(moduleInfo));

            // If we create criterion from folder we need to coerce the criterion's properties to folder's properties.
            if (criterion.CriterionType == CriterionType.KLHash)
            {
                criterion.FullName = moduleInfo.FolderPath;
            }

            return criterion;
        }

        /// <summary>
        /// Metadata and Certificate types need at least one field flag set. Hash, FullName and
        /// KlCategory need none, and any other type never allows Next.
        /// </summary>
        private bool HasAnyCriteria()
        {
            switch (SelectedCriterionType)
            {
                case CriterionRecordType.Metadata:
                    return UseFileName
                           || UseFileVersion
                           || UseProductName
                           || UseProductVersion
                           || UseVendor;
                case CriterionRecordType.Certificate:
                    return UseCertificateIssuer
                           || UseCertificateSubject
                           || UseCertificateThumbprint;
                case CriterionRecordType.Hash:
                case CriterionRecordType.FullName:
                case CriterionRecordType.KlCategory:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The check passes unless the certificate type is selected with the thumbprint flag set.
        /// In that case every criterion built from the checked modules must carry a non-empty
        /// thumbprint, which means the criteria are rebuilt on each CanExecute call.
        /// </summary>
        private bool IsValidCriteria()
        {
            // Empty thumbprint isn't valid user input, so forbiden the 'Next' command for current view.
            bool isValidThumbprintInput = (SelectedCriterionType != CriterionRecordType.Certificate) ||
                                          UseCertificateThumbprint == false ||
                                          MakeCriteria().All(c => string.IsNullOrEmpty(c.FileInfo.CertificateThumbprint) == false);
            return isValidThumbprintInput;
        }

        /// <summary>
        /// Only IsChecked changes matter here, and other item property changes are ignored.
        /// </summary>
        private void ModulesItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<ModuleItemViewModel> e)
        {
            Guard.ArgumentIsNotNull(sender, nameof(sender));
            Guard.ArgumentIsNotNull(e, nameof(e));

            if (e.PropertyName == nameof(ModuleItemViewModel.IsChecked))
            {
                RaisePropertyChanged(nameof(IsAllModulesChecked));
                RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The choice depends only on UseDirectory, which is fixed at construction, while the path
        /// and flags are read at the time each run starts.
        /// </summary>
        private IObservable<ExecutableInfo> MakeModulesSource()
        {
            var source = UseDirectory
                ? (IObservable<ExecutableInfo>)new ModulesInFolderInfoSource(_applicationControl, Tracer, _directoryPath, _includeSubdirectories, _includeModules)
                : new InventoriedModulesInfoSource(_applicationControl, Tracer);
            Tracer.TraceInformation($"Using '{source.GetType().Name}' source.");

            return source;
        }

        /// <summary>
        /// Ends any running enumeration before replacing the source, so an abort and a new run
        /// never share a subscription.
        /// </summary>
        private void UpdateModulesList()
        {
            Tracer.TraceInformation("Updating list of modules started.");
            AbortCurrentEnumerateModules();

            _modulesInfoSource = MakeModulesSource();

            // Set before subscribing because a source may report an error synchronously inside
            // Subscribe, and that completion path needs to find the run in progress.
            _modulesEnumerationStatus = EnumerationInProgress;

            var runObserver = new RunObserver(this);
            _currentRunObserver = runObserver;

            // The list is cleared on the UI thread while the subscription starts immediately
            // below.
            InUiAsync(() =>
            {
                Modules.Clear();
                IsLoading = true;
                RaisePropertyChanged(nameof(IsLoading));
                RaisePropertyChanged(nameof(ScanInProgress));
            });

            // The subscription is stored after Subscribe returns, so a synchronous completion that
            // nulls the field is followed by this assignment.
            _modulesEnumerationSubsription = _modulesInfoSource.Subscribe(runObserver);
        }

        /// <summary>
        /// A null path is rejected before the icon lookup.
        /// </summary>
        private ImageSource GetIcon(string filePath) => _createFileIcon(Guard.EnsureArgumentIsNotNull(filePath, nameof(filePath)));

        /// <summary>
        /// The icon lookup is wrapped by FuncMemoizer.ConcurrentMemoize with the path string as
        /// key, so modules that share a path go through the same wrapped function.
        /// </summary>
        private readonly Func<string, ImageSource> _createFileIcon = FuncMemoizer.ConcurrentMemoize<string, ImageSource>(
            path => IconRetriever.GetIcon(path, NativeIconSize.ExtraLarge, false));
    }
}
