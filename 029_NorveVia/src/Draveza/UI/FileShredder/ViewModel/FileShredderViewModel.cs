/*
 * View model for the file shredder window, which lets the user pick a path and a wipe method and
 * then shred the path. Choosing a path runs a file-system security check on a background task; the
 * result raises either an error notification or a confirmation request. Confirming runs
 * DeleteFiles, which hands the expanded path to FileShredderService. The service's completion and
 * failure events, posted back through InUiAsync, move ShredderState to its final value.
 * ShredderState drives every busy/ready flag and the delete command's availability, and a blocked
 * license feature forces it to LimitedByLicense.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Common.FileSystem;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.Kis.UI.FileShredder.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using System.Collections.ObjectModel;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

namespace NorveVia.Kis.UI.FileShredder.ViewModel
{
    [UiEventStatistics(Send = Send.Rarely)]
    public sealed class FileShredderViewModel : BaseViewModel
    {
        private readonly FileShredderService _shredderService;
        private readonly IProductFeature _fileShredderFeature;
        
        private string _fileName;
        private WipeMethod _selected;
        private FileShredderState _shredderState;
        private CheckFileSystemSecurityResult _safelyDeleteResult;
        private bool _isDeleteCheckingPending;
        private readonly DelegateCommand _deleteFilesCommand;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        public BrowseFileOrFolderRequest FileRequestInteraction { get; } = new BrowseFileOrFolderRequest();
        public InteractionRequest DeleteFilesConfirmation { get; } = new InteractionRequest();
        public InteractionRequest DeleteFilesErrorNotification { get; } = new InteractionRequest();

        public FileShredderViewModel(FileShredderServiceHolder shredderServiceHolder, IProductFeaturesProvider productFeaturesProvider, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender)
        {
            Guard.ArgumentIsNotNull(shredderServiceHolder);
            Guard.ArgumentIsNotNull(productFeaturesProvider);
            Guard.ArgumentIsNotNull(uiEventFactory);
            Guard.ArgumentIsNotNull(uiEventSender);

            _uiEventFactory = uiEventFactory;
            _uiEventSender = uiEventSender;
            _shredderService = shredderServiceHolder.GetFileShredderService();
            Guard.IsNotNull(_shredderService, "_shredderService must be not null.");
            // The feature must be fetched before ShredderState is first set below, because the
            // setter reads IsBlocked.
            _fileShredderFeature = productFeaturesProvider.GetFeatureById(FeatureId.FileShredder);

            ShowDeleteFilesConfirmationCommand = new RelayCommand(ShowDeleteFilesConfirmation, () => HasFilesToDelete() && !IsDeleteCheckingPending);
            BrowseFilesCommand = new DelegateCommand(BrowseFiles);
            // Created before ShredderState is assigned, since the setter calls
            // RaiseCanExecuteChanged on this command.
            _deleteFilesCommand = new DelegateCommand(DeleteFiles, () => IsReady);
            // A view model created while the service is still running starts in ShredderWorking,
            // so the window reflects a shred already in progress.
            ShredderState = _shredderService.IsRunning ? FileShredderState.ShredderWorking : FileShredderState.WaitingForFiles;
            // Fields are set directly from the service so the initial values raise no
            // notifications and add no trace entry.
            _selected = _shredderService.WipeMethod;
            _fileName = _shredderService.CurrentPath;
            SubsribeToShredderServiceEvents(_shredderService);
        }

        public ICommand BrowseFilesCommand { get; }

        public ICommand DeleteFilesCommand => _deleteFilesCommand;

        public RelayCommand ShowDeleteFilesConfirmationCommand { get; }

        public string FileName
        {
            get
            {
                return _fileName;
            }

            set
            {
                _fileName = value;
                RaisePropertyChanged("FileName");
                RaisePropertyChanged("ExpandedFileName");
                // The confirmation command's CanExecute depends on the expanded path, so it is
                // re-evaluated on every path change.
                ShowDeleteFilesConfirmationCommand.RaiseCanExecuteChanged();
            }
        }

        public FileShredderState ShredderState
        {
            get => _shredderState;
            private set
            {
                // Any requested state becomes LimitedByLicense while the feature is blocked. The
                // statistics event fires only on a transition into FilesShredded; setting
                // FilesShredded twice in a row sends it once.
                var newState = _fileShredderFeature.IsBlocked ? FileShredderState.LimitedByLicense : value;
                if (newState != _shredderState && (newState == FileShredderState.FilesShredded))
                {
                    var uiEvent = _uiEventFactory.CreateWindowShownEvent(this, EventAction.Shown, EventGroup.IsROnUsage, UiStatisticsFeature.FileShredder);
                    _uiEventSender.Send(uiEvent);
                }
                _shredderState = newState;
                RaisePropertyChanged("ShredderState");
                RaisePropertyChanged("IsNotBusy");
                RaisePropertyChanged("IsReady");
                RaisePropertyChanged("IsShreddingFinished");
                RaisePropertyChanged("IsRebootNeeded");
                RaisePropertyChanged("LastScriptMessage");
                // Every derived flag is re-announced because they all read ShredderState or the
                // service, and none of them has its own backing field.
                _deleteFilesCommand.RaiseCanExecuteChanged();
            }
        }

        public CheckFileSystemSecurityResult SafelyDeleteResult
        {
            get
            {
                return _safelyDeleteResult;
            }

            set
            {
                _safelyDeleteResult = value;
                this.RaisePropertyChanged("SafelyDeleteResult");
            }
        }
        
        public bool IsNotBusy => ShredderState != FileShredderState.ShredderWorking;
        public bool IsReady => IsNotBusy && !_fileShredderFeature.IsBlocked;
        public bool IsShreddingFinished => ShredderState == FileShredderState.FilesShredded || ShredderState == FileShredderState.FilesNotShredded;
        /// <summary>
        /// These two read the service live, and the view sees new values only when the
        /// ShredderState setter raises their change notifications.
        /// </summary>
        public bool IsRebootNeeded => _shredderService.IsRebootNeeded;
        public string LastScriptMessage => _shredderService.LastScriptMessage;
        
        public bool IsDeleteCheckingPending 
        {
            get => _isDeleteCheckingPending;
            set
            {
                // Returning on an unchanged value avoids redundant notifications and CanExecute
                // re-evaluations.
                if (_isDeleteCheckingPending == value)
                    return;

                _isDeleteCheckingPending = value;
                RaisePropertyChanged("IsDeleteCheckingPending");
                ShowDeleteFilesConfirmationCommand.RaiseCanExecuteChanged();
            }
        }

        public ObservableCollection<WipeMethod> AllWipeMethods
        {
            get
            {
                // A new collection holding every WipeMethod member is built on each read.
                return new ObservableCollection<WipeMethod>(EnumOperations.GetMembers<WipeMethod>());
            }
        }

        /// <summary>
        /// The selection is only stored here; it reaches the service when DeleteFiles runs.
        /// </summary>
        public WipeMethod SelectedWipeMethod
        {
            get
            {
                return _selected;
            }

            set
            {
                _selected = value;
                Tracer.TraceInformation($"Setting wipe method {_selected}");
                RaisePropertyChanged("SelectedWipeMethod");
            }
        }

        public string ExpandedFileName
        {
            get
            {
                var unexpanded = FileName;
                // Blank input is returned unchanged, and anything else has environment variables
                // expanded, e.g. %TEMP%\a becomes the full temp path plus \a. Checks and deletion
                // use this expanded form, while FileName keeps the raw text.
                return string.IsNullOrWhiteSpace(unexpanded) ? unexpanded : Environment.ExpandEnvironmentVariables(unexpanded);
            }
        }

        private void SubsribeToShredderServiceEvents(FileShredderService fileShredderService)
        {
            // Each handler is wrapped through WeakEventHandler together with a delegate that
            // removes the wrapper from the same event.
            fileShredderService.TaskCompleted += WeakEventHandler.Wrap<Action<FileShredderService>>(OnTaskCompleted, h => fileShredderService.TaskCompleted -= h);
            fileShredderService.TaskFailed += WeakEventHandler.Wrap<Action<FileShredderService, int>>(OnTaskFailed, h => fileShredderService.TaskFailed -= h);
        }

        private bool HasFilesToDelete()
        {
            // The confirmation command is enabled only when the expanded path validates with no
            // error.
            return PathValidators.IsFixedOrRemovableDrive(ExpandedFileName) == PathValidationError.None;
        }

        private void OnTaskCompleted(FileShredderService sender)
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation("FileShredderService task has successfully completed");
                // Clearing the path after success re-evaluates the confirmation command before the
                // state changes to FilesShredded.
                FileName = string.Empty;
                ShredderState = FileShredderState.FilesShredded;
            });
        }

        private void OnTaskFailed(FileShredderService sender, int rc)
        {
            InUiAsync(() =>
            {
                // A failure with this code returns to WaitingForFiles instead of FilesNotShredded, so
                // no failure result is shown for it.
                const int wouldBlockError = unchecked((int)0x800000C8);
                // Any other failure code ends in FilesNotShredded, which sets IsShreddingFinished.
                ShredderState = rc == wouldBlockError ? FileShredderState.WaitingForFiles : FileShredderState.FilesNotShredded;
                Tracer.TraceInformation($"FileShredderService task has failed. Shredder state {ShredderState}.");
            });
        }

        private void ShowDeleteFilesConfirmation()
        {
            // Marking the check as pending disables the confirmation command until the
            // continuation clears it.
            IsDeleteCheckingPending = true;
            Tracer.TraceInformation("Show delete files confirmation command execution");
            // The path is captured before the background task starts, so the check and the later
            // comparison both use the value seen at this moment.
            var checkedPath = ExpandedFileName;
            Task.Factory.StartNew(() => CheckFileSystemSecurity(checkedPath))
                .ContinueOnUi(r =>
                {
                    // Pending is cleared first so the command is re-enabled even when the result
                    // is discarded below.
                    IsDeleteCheckingPending = false;
                    // If the user picked another path during the check, the stale result is
                    // dropped with no dialog. For example, a check started for C:\a is ignored
                    // once FileName points to C:\b.
                    if (checkedPath != ExpandedFileName)
                    {
                        Tracer.TraceInformation("Path changed during FileSystem Security check");
                        return;
                    }
                    SafelyDeleteResult = r;
                    Tracer.TraceInformation($"FileSystemSecurity result: {SafelyDeleteResult}");
                    if (SafelyDeleteResult != CheckFileSystemSecurityResult.Ok)
                    {
                        DeleteFilesErrorNotification.Raise(this);
                    }
                    else
                    {
                        DeleteFilesConfirmation.Raise(this);
                    }
                }, DispatcherPriority.Normal, true);
        }

        private static CheckFileSystemSecurityResult CheckFileSystemSecurity(string path)
        {
            Tracer.TraceInformation($"Checking FileSystem Security for {path}");
            // A drive root is checked for whether its contents can be deleted, and any other path
            // is checked as a single entry.
            return LongPath.IsDriveRoot(path)
                ? FileSystemSecurity.CheckDriveContentsCanBeSafelyDeleted(path)
                : FileSystemSecurity.CheckFileSystemEntryCanBeSafelyDeleted(path);
        }

        private void BrowseFiles()
        {
            Tracer.TraceInformation("Browse files command execution");
            // The chosen path goes through the FileName setter, so notifications and CanExecute
            // updates happen as for a typed path.
            FileRequestInteraction.Raise(resultPath => FileName = resultPath);
        }

        private void DeleteFiles()
        {
            Tracer.TraceInformation("Delete files command execution");
            // IsReady is checked again here because the state or license may have changed since
            // the command was last evaluated.
            if (IsReady)
            {
                // The state is set to ShredderWorking before the service call, which makes
                // IsNotBusy false and disables the delete command while shredding runs.
                ShredderState = FileShredderState.ShredderWorking;
                _shredderService.Delete(ExpandedFileName, SelectedWipeMethod);
            }
            else
            {
                Tracer.TraceInformation("FileShredder is not ready");
            }
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("FileSherdder");
    }    
}
