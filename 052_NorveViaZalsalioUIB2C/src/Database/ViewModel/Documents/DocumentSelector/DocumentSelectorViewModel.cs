/*
 * Runs the flow that scans for documents, lets the user pick some, and saves each picked file as a
 * new document item. TryScanDocuments starts a scan, and scanner events report its progress. When
 * detection ends, the found documents are shown unchecked, and license limits decide how many can
 * be checked. Selecting queues the checked files, and saving then runs as a loop: TrySaveDocuments
 * creates an empty item off the UI thread, the processor fills it, and OnAddDocumentCompleted
 * calls SaveDocuments again. The loop ends when the queue is empty, when an insufficient-space
 * result pauses it, or when a stop empties the queue. Most callbacks from the scanner, processor,
 * license manager and timer are moved onto the UI thread through Executers.InUiAsync before they
 * touch the queue, counters or state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Bl.Statistics;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Zalsalio.UI.MainWindow.Services;
using NorveVia.Zalsalio.UI.License.Services;
using NorveVia.Zalsalio.UI.Navigation;
using NorveVia.Zalsalio.UI.Notifications.Services;
using NorveVia.Zalsalio.UI.Services;
using NorveVia.Zalsalio.UI.Database.ViewModel;
using NorveVia.Zalsalio.UI.Database.ViewModel.Controls;
using NorveVia.Zalsalio.UI.Database.ViewModel.Documents;
using NorveVia.Zalsalio.UI.Database.ViewModel.Documents.DocumentSelector;
using NorveVia.Zalsalio.UI.Common;
using NorveVia.Zalsalio.UI.Common.Helpers;
using NorveVia.Zalsalio.UI.Database.Services.Database;
using NorveVia.Zalsalio.UI.Database.Services.Documents;
using NorveVia.Zalsalio.UI.Localization;
using NorveVia.Zalsalio.UI.Statistics.FeatureUsage;
using NorveVia.Zalsalio.UI.B2C.Database.Services.Documents;
using NorveVia.Zalsalio.UI.Database.Extensions.Documents;

namespace NorveVia.Zalsalio.UI.B2C.Database.ViewModel.Documents.DocumentSelector
{
    public sealed class DocumentSelectorViewModel : BaseViewModel, IDisposable, IInteractionAware, IDocumentSelectorViewModel
    {
        /// <summary>
        /// Delay in milliseconds before item creation is retried after CreateNewDatabaseItem
        /// returned null.
        /// </summary>
        private const int AddDocumentTimerInterval = 1000;

        /// <summary>
        /// One-shot retry timer: each Change call arms it once because its period is
        /// Timeout.Infinite, and its callback runs on a pool thread.
        /// </summary>
        private readonly Timer _addDocumentTimer;
        private bool _isLimited;
        private bool _isDocumentSearchActive;
        private bool _isSaveStopped;
        /// <summary>
        /// Set by Minimize so that OnInteractionCompleted keeps the scan and save running instead
        /// of resetting them; cleared when a new interaction starts.
        /// </summary>
        private bool _isMinimized;
        /// <summary>
        /// Number of documents still waiting when the vault ran out of space, counting the one that
        /// failed.
        /// </summary>
        private int _leftDocumentsCount;
        /// <summary>
        /// Entities the user may still add under a limited license: the licensed maximum minus the
        /// active entities, never below zero.
        /// </summary>
        private int _maxFreeVersionEntities;
        private int _currentDocumentsCount;
        private int _totalDocumentsCount;
        private DocumentSelectorState _documentSelectorState;
        /// <summary>
        /// Replaced by a new collection after each detection and cleared by ResetState.
        /// </summary>
        private ObservableCollection<FoundDocument> _documents = new ObservableCollection<FoundDocument>();
        private InteractionContext _interactionContext;
        private readonly IDocumentProcessor _documentProcessor;
        private readonly ILicenseManager _licenseManager;
        private readonly IDatabaseViewModel _databaseViewModel;
        private readonly IItemsTreeViewModel _itemsTreeViewModel;
        private readonly IPasswordManagerViewLauncher _viewLauncher;
        private readonly IMainViewHintService _mainViewHintService;
        private readonly INotificationViewLauncher _notificationViewLauncher;
        private readonly IDocumentScanner _documentScanner;
        private readonly ITransactionManager _transactionManager;
        private readonly IDatabaseManager _databaseManager;
        private readonly IDatabaseItemsCreationService _itemsCreationService;
        private readonly IFileSpaceUsageService _fileSpaceUsageService;
        private readonly LocalizationType _localizationType;
        /// <summary>
        /// Files waiting to be saved, one taken per created item; a file that failed for lack of
        /// space is put back at the tail.
        /// </summary>
        private Queue<DocumentFileInfo> _selectedDocuments = new Queue<DocumentFileInfo>();

        public DocumentSelectorViewModel(
            IDocumentProcessor documentProcessor,
            ILicenseManager licenseManager,
            IDatabaseViewModel databaseViewModel,
            IItemsTreeViewModel itemsTreeViewModel,
            IPasswordManagerViewLauncher viewLauncher,
            IMainViewHintService mainViewHintService,
            INotificationViewLauncher notificationViewLauncher,
            IDocumentScanner documentScanner,
            ITransactionManager transactionManager,
            IDatabaseManager databaseManager,
            IDatabaseItemsCreationService itemsCreationService,
            IFileSpaceUsageService fileSpaceUsageService,
            LocalizationType localizationType)
            : base(ZalsalioTraceComponents.DocumentSelector)
        {
            // Every dependency except the localization value is checked before any event is
            // subscribed.
            _documentProcessor = Guard.EnsureArgumentIsNotNull(documentProcessor, nameof(documentProcessor));
            _licenseManager = Guard.EnsureArgumentIsNotNull(licenseManager, nameof(licenseManager));
            _databaseViewModel = Guard.EnsureArgumentIsNotNull(databaseViewModel, nameof(databaseViewModel));
            _itemsTreeViewModel = Guard.EnsureArgumentIsNotNull(itemsTreeViewModel, nameof(itemsTreeViewModel));
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher, nameof(viewLauncher));
            _mainViewHintService = Guard.EnsureArgumentIsNotNull(mainViewHintService, nameof(mainViewHintService));
            _notificationViewLauncher = Guard.EnsureArgumentIsNotNull(notificationViewLauncher, nameof(notificationViewLauncher));
            _documentScanner = Guard.EnsureArgumentIsNotNull(documentScanner, nameof(documentScanner));
            _transactionManager = Guard.EnsureArgumentIsNotNull(transactionManager, nameof(transactionManager));
            _databaseManager = Guard.EnsureArgumentIsNotNull(databaseManager, nameof(databaseManager));
            _itemsCreationService = Guard.EnsureArgumentIsNotNull(itemsCreationService, nameof(itemsCreationService));
            _fileSpaceUsageService = Guard.EnsureArgumentIsNotNull(fileSpaceUsageService, nameof(fileSpaceUsageService));
            _localizationType = localizationType;

            SelectCommand = new DelegateCommand(TrySelect, CanSelect);
            StopSaveCommand = new DelegateCommand(StopSave, CanStopSave);
            SaveAgainCommand = new DelegateCommand(SaveAgain);
            ShowLicenseInfoCommand = new DelegateCommand(ShowLicenseInfo);
            CancelCommand = new DelegateCommand(Cancel);
            ShowDocumentCommand = new DelegateCommand<FoundDocument>(ShowDocument);
            ShowResultsCommand = new DelegateCommand(ShowResults);
            MinimizeCommand = new DelegateCommand(Minimize);

            // These handlers are the only route by which license changes, scan progress, detection
            // results and per-file save results reach this view model.
            _licenseManager.OnLicenseInfoChangedEvent += OnLicenseInfoChangedEvent;
            _documentScanner.DetectCompleted += OnDocumentsDetectCompleted;
            _documentScanner.ScanCompleted += OnDocumentsScanCompleted;
            _documentScanner.NextDocumentDetectStarted += OnNextDocumentDetectCompleted;
            _documentScanner.ScanStarted += OnDocumentsScanStarted;
            _documentProcessor.AddDocumentCompleted += OnAddDocumentCompleted;
            // Sets IsLimited now from the cached license; MaxFreeVersionEntities is filled in
            // later by a pool task.
            UpdateLicenseInfo();
            // With both due time and period infinite, the timer stays idle until TrySaveDocuments
            // schedules a retry.
            _addDocumentTimer = new Timer(TryAddDocument, null, Timeout.Infinite, Timeout.Infinite);
        }

        public bool IsLimited
        {
            get
            {
                return _isLimited;
            }
            // CanSelect depends on this flag, so the Select button state is refreshed on every
            // change.
            private set
            {
                SetProperty(ref _isLimited, value, nameof(IsLimited));
                SelectCommand.RaiseCanExecuteChanged();
            }
        }

        public int MaxFreeVersionEntities
        {
            get
            {
                return _maxFreeVersionEntities;
            }
            private set
            {
                SetProperty(ref _maxFreeVersionEntities, value, nameof(MaxFreeVersionEntities));
            }
        }

        /// <summary>
        /// Computed from the scanner, so the view learns of a change only through the explicit
        /// RaisePropertyChanged calls in ResetState and the scanner handlers.
        /// </summary>
        public bool IsScanning => _documentScanner.IsBusy;
        public DelegateCommand SelectCommand { get; }
        public DelegateCommand StopSaveCommand { get; }
        public ICommand SaveAgainCommand { get; }
        public ICommand ShowLicenseInfoCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand ShowDocumentCommand { get; }
        public ICommand ShowResultsCommand { get; }
        public ICommand MinimizeCommand { get; }

        public ObservableCollection<FoundDocument> FoundDocuments
        {
            get
            {
                return _documents;
            }

            private set
            {
                SetProperty(ref _documents, value, nameof(FoundDocuments));
            }
        }

        public bool IsDocumentSearchActive
        {
            get
            {
                return _isDocumentSearchActive;
            }
            private set
            {
                SetProperty(ref _isDocumentSearchActive, value, nameof(IsDocumentSearchActive));
            }
        }

        public bool IsSaveStopped
        {
            get
            {
                return _isSaveStopped;
            }
            private set
            {
                SetProperty(ref _isSaveStopped, value, nameof(IsSaveStopped));
                // Disables StopSaveCommand once stopped; ResetState sets the flag back to false.
                StopSaveCommand.RaiseCanExecuteChanged();
            }
        }

        public DocumentSelectorState DocumentSelectorState
        {
            get
            {
                return _documentSelectorState;
            }
            // Only real transitions are traced, and SelectCommand is refreshed because selection
            // is blocked while Scanning.
            private set
            {
                if (_documentSelectorState != value)
                {
                    Tracer.TraceInformation($"Changing state from {_documentSelectorState} to {value}");
                }

                SetProperty(ref _documentSelectorState, value, nameof(DocumentSelectorState));
                SelectCommand.RaiseCanExecuteChanged();
            }
        }

        public int CurrentDocumentsCount
        {
            get
            {
                return _currentDocumentsCount;
            }
            private set
            {
                SetProperty(ref _currentDocumentsCount, value, nameof(CurrentDocumentsCount));
            }
        }

        public int LeftDocumentsCount
        {
            get
            {
                return _leftDocumentsCount;
            }

            private set
            {
                SetProperty(ref _leftDocumentsCount, value, nameof(LeftDocumentsCount));
            }
        }

        public int TotalDocumentsCount
        {
            get
            {
                return _totalDocumentsCount;
            }
            private set
            {
                SetProperty(ref _totalDocumentsCount, value, nameof(TotalDocumentsCount));
            }
        }

        /// <summary>
        /// Filled during a save; FinishDocumentSave switches to SaveError when any entry exists.
        /// </summary>
        public ObservableCollection<DocumentError> DocumentErrors { get; } = new ObservableCollection<DocumentError>();

        /// <summary>
        /// Detaches from the license manager and document processor, and stops the retry timer by
        /// setting both of its times back to infinite.
        /// </summary>
        public void Dispose()
        {
            Tracer.TraceInformation(nameof(Dispose));
            _licenseManager.OnLicenseInfoChangedEvent -= OnLicenseInfoChangedEvent;
            _documentProcessor.AddDocumentCompleted -= OnAddDocumentCompleted;
            _addDocumentTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Keeps the context so that Cancel, Minimize and FinishDocumentSave can close the view
        /// through Handle.
        /// </summary>
        public void OnInteractionStarted(InteractionContext context)
        {
            _isMinimized = false;
            _interactionContext = context;
        }

        /// <summary>
        /// When the view closes, the scan and any save keep going if it was minimized or the
        /// database is locked; otherwise all progress is discarded without announcing the state
        /// change.
        /// </summary>
        public void OnInteractionCompleted()
        {
            if (_isMinimized)
            {
                Tracer.TraceInformation($"Closing because minimize. Continue scan.");
            }
            else if (IsDatabaseLocked())
            {
                Tracer.TraceInformation($"Closing because database locked. Continue scan.");
            }
            else
            {
                ResetState(false);
            }
        }

        /// <summary>
        /// Returns true without restarting when a search is already active, so a repeated request
        /// does not wipe progress. Otherwise it clears everything and returns whether the scanner
        /// accepted the new scan, and that value also becomes IsDocumentSearchActive.
        /// </summary>
        public bool TryScanDocuments()
        {
            Tracer.TraceInformation("Try scan documents");
            UpdateLicenseInfo();

            if (IsDocumentSearchActive)
            {
                Tracer.TraceInformation("No need to start another scan because previous one is still active");
                return true;
            }

            ResetState(true);
            var result = _documentScanner.TryScan();
            IsDocumentSearchActive = result;
            return result;
        }

        /// <summary>
        /// Cancels and clears the scanner, zeroes the counters, and empties the found documents,
        /// errors and queue, going back to the Scanning state.
        /// </summary>
        private void ResetState(bool notifyView)
        {
            Tracer.TraceInformation($"ResetState {nameof(notifyView)}: {notifyView}");
            RaisePropertyChanged(nameof(IsScanning));
            _databaseViewModel.IsDatabaseBusy = false;
            _documentScanner.Cancel();
            _documentScanner.Clear();
            LeftDocumentsCount = 0;
            CurrentDocumentsCount = 0;
            TotalDocumentsCount = 0;

            // With notifyView false the field is written directly, so there is no trace,
            // PropertyChanged or SelectCommand refresh; the only such caller is
            // OnInteractionCompleted as the view closes.
            if (notifyView)
            {
                DocumentSelectorState = DocumentSelectorState.Scanning;
            }
            else
            {
                _documentSelectorState = DocumentSelectorState.Scanning;
            }

            IsDocumentSearchActive = false;
            IsSaveStopped = false;
            FoundDocuments.Clear();
            DocumentErrors.Clear();
            _selectedDocuments.Clear();
            // Asks GCHelper to collect, including finalizable objects, once the found documents
            // and queued files are no longer referenced here.
            GCHelper.CollectWithFinalizableObjects();
        }

        private void OnIsCheckedChanged(FoundDocument activeRecord)
        {
            UpdateCanBeChecked();
        }

        /// <summary>
        /// Example: with a limited license, MaxFreeVersionEntities 2 and two documents checked,
        /// every unchecked document becomes uncheckable while the checked ones can still be
        /// unchecked. With an unlimited license, or with fewer checked, every document becomes
        /// checkable again.
        /// </summary>
        private void UpdateCanBeChecked()
        {
            var selectedCount = FoundDocuments.Count(r => r.IsChecked);

            if (IsLimited && selectedCount >= MaxFreeVersionEntities)
            {
                foreach (var document in FoundDocuments.Where(r => !r.IsChecked))
                {
                    document.CanBeChecked = false;
                }
            }
            else
            {
                foreach (var document in FoundDocuments)
                {
                    document.CanBeChecked = true;
                }
            }

            SelectCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Checks the limit again at execution time. If the selection fits, the counters restart
        /// with Current at 0 and Total equal to the number of queued files.
        /// </summary>
        private void TrySelect()
        {
            Tracer.TraceInformation($"TrySelect command");
            PrepareSelectedDocuments();

            if (IsLimited && _selectedDocuments.Count > MaxFreeVersionEntities)
            {
                Tracer.TraceInformation($"A user selected {_selectedDocuments.Count} documents but can select only {MaxFreeVersionEntities}");
            }
            else
            {
                CurrentDocumentsCount = 0;
                TotalDocumentsCount = _selectedDocuments.Count;
                Select();
            }
        }

        /// <summary>
        /// A new queue replaces the old one, so files left over from a stopped or paused save are
        /// dropped.
        /// </summary>
        private void PrepareSelectedDocuments()
        {
            _selectedDocuments = new Queue<DocumentFileInfo>();

            foreach (var doc in FoundDocuments
                .Where(doc => doc.IsChecked)
                .Select(doc => doc.FileInfo))
            {
                _selectedDocuments.Enqueue(doc);
            }
        }

        /// <summary>
        /// The items tree must grant navigation; if it refuses, nothing is saved and the queue is
        /// kept.
        /// </summary>
        private void Select()
        {
            if (_itemsTreeViewModel.RequestNavigation())
            {
                SaveDocuments();
            }
        }

        /// <summary>
        /// Each call either finishes the save or starts one more file; an empty queue, also reached
        /// after StopSave, finishes it.
        /// </summary>
        private void SaveDocuments()
        {
            if (_selectedDocuments.Count == 0)
            {
                FinishDocumentSave();
            }
            else if (_selectedDocuments.Count > 0)
            {
                DocumentSelectorState = DocumentSelectorState.Saving;
                TrySaveDocuments();
            }
        }
        
        /// <summary>
        /// The counter is capped at the total. Example: Total 5 pauses at Current 3 with three
        /// files queued, and SaveAgain then counts 4, 5, 5 instead of going past the total.
        /// </summary>
        private void TrySaveDocuments()
        {
            if (CurrentDocumentsCount < TotalDocumentsCount)
            {
                CurrentDocumentsCount++;
            }            

            // The item is created on a task, and the continuation runs on the caller's
            // synchronization context only if creation completed without fault or cancellation;
            // otherwise the loop does not advance.
            Task.Factory.StartNew(() => _itemsCreationService.CreateNewDatabaseItem<DocumentItem>())
                .ContinueWith(t =>
            {
                var newDocument = t.Result;

                if (newDocument == null)
                {
                    Tracer.TraceInformation("Can't create document");

                    // A null item with transactions disabled closes the view. With transactions
                    // enabled, the license is read again, and creation is retried after one second
                    // while free entities remain; otherwise the save finishes.
                    if (!_transactionManager.IsEnabled)
                    {
                        Cancel();
                    }
                    else
                    {
                        UpdateLicenseInfo();

                        // Reads the MaxFreeVersionEntities value present now; the refresh started
                        // just above updates it only later.
                        if (!IsLimited || MaxFreeVersionEntities > 0)
                        {
                            _addDocumentTimer.Change(AddDocumentTimerInterval, Timeout.Infinite);
                        }
                        else
                        {
                            FinishDocumentSave();
                        }
                    }
                }
                else
                {
                    // The file is dequeued only after an item exists, so a failed creation leaves
                    // it queued for the retry.
                    var document = _selectedDocuments.Dequeue();
                    _documentProcessor.AddDocument(document, newDocument, false);
                }
            }, default, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.FromCurrentSynchronizationContext());            
        }

        /// <summary>
        /// Handles one file's save result on the UI thread. An insufficient-vault result pauses the
        /// loop, and any other result moves on to the next file after recording a nonzero code as
        /// an error.
        /// </summary>
        private void OnAddDocumentCompleted(DocumentFileInfo documentFileInfo, ResultCode resultCode)
        {
            const uint EKA_E_INSUFFICIENT_VAULT = 0x80000062;

            Executers.InUiAsync(() =>
            {
                if ((uint)resultCode == EKA_E_INSUFFICIENT_VAULT)
                {
                    // Example: Total 5 and Current 3 give 3 left, which are the failed file plus
                    // the two not yet started.
                    LeftDocumentsCount = TotalDocumentsCount - CurrentDocumentsCount + 1;
                    DocumentSelectorState = DocumentSelectorState.InsufficientSpace;
                    // The failed file goes back at the tail and SaveDocuments is not called, so
                    // the loop waits for SaveAgain.
                    _selectedDocuments.Enqueue(documentFileInfo);
                }
                else
                {
                    if ((uint)resultCode != 0)
                    {
                        const uint EKA_E_FILE_NOT_SUPPORTED = 0x8000005C;

                        // EKA_E_FILE_NOT_SUPPORTED maps to UnsupportedFormat, and every other
                        // nonzero code maps to UnknownError.
                        var error = (uint)resultCode == EKA_E_FILE_NOT_SUPPORTED
                            ? DocumentSaveError.UnsupportedFormat
                            : DocumentSaveError.UnknownError;

                        DocumentErrors.Add(new DocumentError(
                            documentFileInfo.Path,
                            documentFileInfo.FileName,
                            error));
                    }

                    // Saving continues after a recorded error, so one bad file does not stop the
                    // rest.
                    SaveDocuments();
                }
            });
        }

        /// <summary>
        /// IsLimited is true unless the cached license is valid. MaxFreeVersionEntities is the
        /// licensed maximum minus active entities: 5 and 3 give 2, while 5 and 7 give 0 rather than
        /// -2.
        /// </summary>
        private void UpdateLicenseInfo()
        {
            Tracer.TraceInformation("Update license info");
            var licenseInfo = _licenseManager.GetCachedLicenseInfo();
            IsLimited = licenseInfo.ProductStatus != ProductStatus.kLicenseValid;

            // Counting runs on the pool, and the result is applied on the calling thread's
            // synchronization context, which must exist or FromCurrentSynchronizationContext
            // throws.
            Task.Factory.StartNewFromPool(() => _licenseManager.GetActiveEntitiesNumber())
                .ContinueWith(t =>
            {
                var freeVersionEntities = (int)licenseInfo.MaxFreeVersionEntities - t.Result;
                MaxFreeVersionEntities = freeVersionEntities > 0 ? freeVersionEntities : 0;

            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Updates only IsLimited from the pushed license, leaving MaxFreeVersionEntities as it
        /// was.
        /// </summary>
        private void UpdateLicenseInfo(LicenseInfo licenseInfo)
        {
            IsLimited = licenseInfo.ProductStatus != ProductStatus.kLicenseValid;
        }

        /// <summary>
        /// Moves to the UI thread, then recomputes which documents can be checked under the new
        /// limit.
        /// </summary>
        private void OnLicenseInfoChangedEvent(LicenseInfo licenseInfo)
        {
            Executers.InUiAsync(() =>
            {
                UpdateLicenseInfo(licenseInfo);
                UpdateCanBeChecked();
            });
        }

        /// <summary>
        /// Timer callback on a pool thread; SaveDocuments is moved to the UI thread because it
        /// touches the queue and bound state.
        /// </summary>
        private void TryAddDocument(object state)
        {
            Executers.InUiAsync(SaveDocuments);
        }

        private void ShowResults()
        {
            Tracer.TraceInformation($"Command ShowResults");
            _viewLauncher.ShowDocumentSelector();
        }

        /// <summary>
        /// Chooses ReadyToSave or NoPasswordsDetected from the scanner's results, then shows those
        /// results and a scan notification.
        /// </summary>
        private void OnDocumentsDetectCompleted()
        {
            RaisePropertyChanged(nameof(IsScanning));
            DocumentSelectorState = _documentScanner.FoundDocuments.Count > 0
                ? DocumentSelectorState.ReadyToSave
                : DocumentSelectorState.NoPasswordsDetected;

            // Copies the scanner's list and subscribes to each document. Each one starts
            // unchecked, so CanSelect stays false until the user checks one.
            FoundDocuments = new ObservableCollection<FoundDocument>(_documentScanner.FoundDocuments);
            foreach (var doc in _documents)
            {
                doc.IsCheckedChanged += OnIsCheckedChanged;
                doc.IsChecked = false;
            }

            _notificationViewLauncher.ShowDocumentsScanNotification();
        }

        /// <summary>
        /// Progress events arrive from the scanner and are moved to the UI thread before they
        /// update bound counters.
        /// </summary>
        private void OnDocumentsScanCompleted(int totalDocumentsCount)
        {
            Executers.InUiAsync(() => TotalDocumentsCount = totalDocumentsCount);
        }

        private void OnNextDocumentDetectCompleted(int currentDocumentsCount)
        {
            Executers.InUiAsync(() => CurrentDocumentsCount = currentDocumentsCount);
        }

        private void OnDocumentsScanStarted()
        {
            Executers.InUiAsync(() => RaisePropertyChanged(nameof(IsScanning)));
        }

        /// <summary>
        /// Releases the database. If any error was recorded, the view stays open in SaveError;
        /// otherwise the added-documents hints are shown and the interaction is closed.
        /// </summary>
        private void FinishDocumentSave()
        {
            _databaseViewModel.IsDatabaseBusy = false;

            if (DocumentErrors.Count > 0)
            {
                DocumentSelectorState = DocumentSelectorState.SaveError;

                // The vault size dialog appears only for Zalsalio localization and only when some
                // error is VaultLimitExceeded.
                if (_localizationType == LocalizationType.Zalsalio &&
                    DocumentErrors.Any(x => x.DocumentSaveError == DocumentSaveError.VaultLimitExceeded))
                {
                    _viewLauncher.ShowDocumentVaultSizeError(_fileSpaceUsageService.MaxAvailableSpace);
                }
            }
            else
            {
                // Uses TotalDocumentsCount, which is the number of files queued when the selection
                // was made.
                ShowDocumentAddedHints(addedDocumentsCount: TotalDocumentsCount);
                _interactionContext?.Handle();
            }
        }

        /// <summary>
        /// Does nothing for zero or a negative count. Otherwise it shows a dialog asking about
        /// deleting the source files, and passes it a callback that shows the saved-documents hint.
        /// </summary>
        private void ShowDocumentAddedHints(int addedDocumentsCount)
        {
            if (addedDocumentsCount <= 0)
            {
                return;
            }

            Executers.InUiAsync(() =>
            {
                _viewLauncher.ShowDeleteDocumentSourceDialog(addedDocumentsCount, () =>
                {
                    _mainViewHintService.ShowHint(new MainViewHintSettings(MainViewHintType.DocumentsSavedFromPasswords, addedDocumentsCount));
                });
            });
        }

        /// <summary>
        /// Closes the view through the interaction context; it is also used when creation fails
        /// with transactions disabled.
        /// </summary>
        private void Cancel()
        {
            Tracer.TraceInformation($"Command Cancel");
            _interactionContext?.Handle();
        }

        /// <summary>
        /// The file already in progress still completes, and the next SaveDocuments call then finds
        /// the queue empty and finishes.
        /// </summary>
        private void StopSave()
        {
            Tracer.TraceInformation($"Command StopSave");
            _selectedDocuments.Clear();
            IsSaveStopped = true;
        }

        private bool CanStopSave()
        {
            return !IsSaveStopped;
        }

        /// <summary>
        /// Marks the close as a minimize so that OnInteractionCompleted keeps the scan and save
        /// state.
        /// </summary>
        private void Minimize()
        {
            _isMinimized = true;
            _interactionContext?.Handle();
        }

        private bool IsDatabaseLocked() => _databaseManager.State == DatabaseState.Locked;

        /// <summary>
        /// Example: with a limited license and MaxFreeVersionEntities 2, checking 3 gives false and
        /// checking 2 gives true; any check count gives false while Scanning.
        /// </summary>
        private bool CanSelect()
        {
            var selectedCount = FoundDocuments.Count(document => document.IsChecked);

            var result = DocumentSelectorState != DocumentSelectorState.Scanning && 
                selectedCount > 0 && 
                !(IsLimited && selectedCount > MaxFreeVersionEntities);

            return result;
        }

        /// <summary>
        /// Resumes from the queue as left by a pause, including the file put back, with the
        /// counters kept.
        /// </summary>
        private void SaveAgain()
        {
            Tracer.TraceInformation($"SaveAgain command");
            Select();
        }

        /// <summary>
        /// Publishes a file-view usage event, tagged as coming from the addition results, with the
        /// document's type, then opens the viewer for that file.
        /// </summary>
        private void ShowDocument(FoundDocument foundDocument)
        {
            Guard.ArgumentIsNotNull(foundDocument, nameof(foundDocument));
            Tracer.TraceInformation($"ShowDocument command");

            FusEventPublisher.Publish(
                new ViewFileFusEvent(
                    ViewFileSources.kFilesAdditionResult,
                    foundDocument.FileInfo.DocumentType.ToStatisticsFileType()
                )
            );

            _viewLauncher.ShowDocumentViewer(foundDocument.FileInfo);
        }

        /// <summary>
        /// Opens the license information view.
        /// </summary>
        private void ShowLicenseInfo()
        {
            Tracer.TraceInformation($"ShowLicenseInfo command");
            _viewLauncher.ShowLicenseInfo();
        }
    }
}
