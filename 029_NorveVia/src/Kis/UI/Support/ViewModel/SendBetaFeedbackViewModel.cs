/*
 * Collects a beta-feedback report, validates it, and then sends it or saves it to a file through
 * BetaFeedbackReportingService. The report holds a title, a feedback type, a description,
 * user-picked attachments and the product files the user selected. It also drives trace recording
 * through TraceControlService: InitializeTraces reads the current state, the start and stop
 * commands enable or disable tracing, and trace deletion runs on a background task. The
 * TraceRecordingState and TraceDeleteState setters re-evaluate every command, so saving and
 * sending stay blocked while traces are being recorded or deleted. Saving takes two steps that
 * share _filePath: the path chosen first is stored there, and the parameterless SaveReport reads
 * it later.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Support.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.ErrorReporting;
using NorveVia.UI.Platform.Services.Interactivity;
using NorveVia.UI.Platform.Views.Support.ViewModel;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    public class SendBetaFeedbackViewModel : SendReportViewModelBase
    {
        /// <summary>
        /// Type code given to every ReportFile that FromCustomFile builds from a user attachment.
        /// </summary>
        private const uint _userAttachmentType = 256u;
        /// <summary>
        /// 500 MiB, which is 524,288,000 bytes. CustomDataSizeBiggerThanLimit compares the summed
        /// attachment sizes with &gt;=, so a total of exactly this size already counts as over the
        /// limit.
        /// </summary>
        private const ulong _filesSizeLimit = 500UL * 1024 * 1024;

        /// <summary>
        /// Channels passed to TryEnableTraces each time recording is started.
        /// </summary>
        private readonly ChannelId[] _defaultBetaFeedbackTraceChannels;

        /// <summary>
        /// Set from GetProgramTraceInfo at initialization and set to ChannelId.Common after each
        /// successful enable. Here it is read only for the log line in DisableTraces.
        /// </summary>
        private ChannelId _currentActiveTraceChannelId;
        private readonly BetaFeedbackReportingService _service;
        private readonly TraceControlService _traceControlService;
        private readonly DelegateCommand _stopTraceCommand;
        private readonly DelegateCommand _startTraceCommand;
        private readonly DelegateCommand _openTraceCommand;
        private readonly DelegateCommand _deleteTraceCommand;
        /// <summary>
        /// CalculateError tests the title against this pattern, and a match yields
        /// ProblemTitleError.Url.
        /// </summary>
        private readonly Regex _webRegex;

        private ObservableCollection<FeedbackType> _problemTypes;
        private string _problemTitle;
        private string _problemDescription;
        private FeedbackType _problemType;
        private string _filePath;
        private TraceLevel _traceChannelLevel;
        private TraceRecordingState _traceRecordingState;
        private TraceDeleteState _traceDeleteState;
        /// <summary>
        /// Backing field of IsProblemTileErrorVisible, written by
        /// RecalculateProblemFeedbackRequirement.
        /// </summary>
        private bool _isProblemTitleEmpty;
        private bool _isProblemTypeNotSelected;

        /// <summary>
        /// These four values are passed unchanged to GetProgramTraceInfo, and the supported levels
        /// also fill TraceLevels.
        /// </summary>
        private readonly ChannelId[] _supportedProgramTraceChannels;
        private readonly TraceLevel[] _supportedTraceLevels;
        private readonly ChannelId _defaultChannelId;
        private readonly TraceLevel _defaultTraceLevel;

        public InteractionRequest InteractionRequest { get; }
        public BrowseFileOrFolderRequest FileRequestInteraction { get; }
        /// <summary>
        /// User-picked attachments. AddFilesToBackup keeps their paths unique, and their sizes feed
        /// both the limit check and FromCustomFile.
        /// </summary>
        public ObservableCollection<FileInfoViewModel> FileItems { get; private set; }

        public ObservableCollection<FeedbackType> ProblemTypes
        {
            get => _problemTypes;
            set
            {
                _problemTypes = value;
                RaisePropertyChanged(nameof(ProblemTypes));
            }
        }

        public System.Windows.Input.ICommand OpenPrivacyPolicyCommand { get; }
        public System.Windows.Input.ICommand RemoveSelectedFile { get; }
        public System.Windows.Input.ICommand OpenTraceCommand { get; }
        public System.Windows.Input.ICommand AddCustomData { get; }
        public System.Windows.Input.ICommand DeleteTraceCommand { get; }
        public System.Windows.Input.ICommand StartTraceCommand { get; }
        public System.Windows.Input.ICommand StopTraceCommand { get; }

        public ObservableCollection<TraceLevel> TraceLevels { get; private set; }

        public TraceLevel TraceChannelLevel
        {
            get => _traceChannelLevel;
            set
            {
                // Returns early on an unchanged level, so no notification is raised.
                if (_traceChannelLevel == value)
                {
                    return;
                }

                _traceChannelLevel = value;
                RaisePropertyChanged(nameof(TraceChannelLevel));
            }
        }

        public TraceRecordingState TraceRecordingState
        {
            get => _traceRecordingState;
            set
            {
                // The setter has no equality check, so assigning the same state still notifies and
                // re-evaluates commands. IsTraceChannelEnabled is derived from this state, so it
                // is raised as well.
                _traceRecordingState = value;
                RaisePropertyChanged(nameof(TraceRecordingState));
                RaisePropertyChanged(nameof(IsTraceChannelEnabled));
                RaiseCommandsCanExecuteChanged();
            }
        }

        public TraceDeleteState TraceDeleteState
        {
            get => _traceDeleteState;
            set
            {
                _traceDeleteState = value;
                RaisePropertyChanged(nameof(TraceDeleteState));
                RaiseCommandsCanExecuteChanged();
            }
        }

        /// <summary>
        /// The trace channel controls are enabled only while recording can be started.
        /// </summary>
        public bool IsTraceChannelEnabled => TraceRecordingState == TraceRecordingState.CanStart;

        public string ProblemTitle
        {
            get => _problemTitle;
            set
            {
                if (_problemTitle == value)
                {
                    return;
                }

                // The flags are recalculated before notifying so that bindings see errors matching
                // the new title. This also updates IsProblemTypeNotSelected, so editing the title
                // flags a missing type too.
                _problemTitle = value;
                RecalculateProblemFeedbackRequirement();
                RaisePropertyChanged(nameof(ProblemTitle));
                RaisePropertyChanged(nameof(ProblemTitleError));
                RaiseCommandsCanExecuteChanged();
            }
        }

        public bool IsProblemTileErrorVisible
        {
            get => _isProblemTitleEmpty;
            set
            {
                _isProblemTitleEmpty = value;
                RaisePropertyChanged(nameof(IsProblemTileErrorVisible));
            }
        }

        /// <summary>
        /// Recomputed on every read, with no caching.
        /// </summary>
        public ProblemTitleError ProblemTitleError => CalculateError(ProblemTitle);

        public bool IsProblemTypeNotSelected
        {
            get => _isProblemTypeNotSelected;
            set
            {
                _isProblemTypeNotSelected = value;
                RaisePropertyChanged(nameof(IsProblemTypeNotSelected));
            }
        }

        public FeedbackType ProblemType
        {
            get => _problemType;
            set
            {
                if (_problemType == value)
                {
                    return;
                }

                _problemType = value;
                RaisePropertyChanged(nameof(ProblemType));
                RecalculateProblemFeedbackRequirement();
                RaiseCommandsCanExecuteChanged();
            }
        }

        public string ProblemDescription
        {
            get => _problemDescription;
            set
            {
                if (_problemDescription == value)
                {
                    return;
                }

                _problemDescription = value;
                RaisePropertyChanged(nameof(ProblemDescription));
                // IsProblemDescriptionTooLong depends on the description, so its binding is
                // refreshed as well.
                RaisePropertyChanged(nameof(IsProblemDescriptionTooLong));
            }
        }

        /// <summary>
        /// Reads Length directly, so ProblemDescription must be non-null whenever this is
        /// evaluated. The limit is exclusive: 5000 characters passes and 5001 fails.
        /// </summary>
        public bool IsProblemDescriptionTooLong => ProblemDescription.Length > 5000;

        /// <summary>
        /// Extends the base refresh to the four trace commands, whose availability depends on the
        /// recording and delete states.
        /// </summary>
        protected override void RaiseCommandsCanExecuteChanged()
        {
            Trace.TraceInformation($"TraceRecordingState: {TraceRecordingState} TraceDeleteState:{TraceDeleteState}");
            base.RaiseCommandsCanExecuteChanged();
            _stopTraceCommand.RaiseCanExecuteChanged();
            _startTraceCommand.RaiseCanExecuteChanged();
            _openTraceCommand.RaiseCanExecuteChanged();
            _deleteTraceCommand.RaiseCanExecuteChanged();
        }

        private void InitializeTraces()
        {
            // Tracing may already be enabled when the view model is built. In that case the state
            // starts as InProcess, so stopping is offered instead of starting.
            var initialTraceValues = _traceControlService.GetProgramTraceInfo(_supportedProgramTraceChannels, _supportedTraceLevels, _defaultChannelId, _defaultTraceLevel);
            _currentActiveTraceChannelId = initialTraceValues.ChannelId;
            // Assigns the backing fields rather than the properties, so no change notifications or
            // command refresh happen here.
            _traceChannelLevel = initialTraceValues.TraceLevel;
            _traceRecordingState = initialTraceValues.IsEnabled ? TraceRecordingState.InProcess : TraceRecordingState.CanStart;
            TraceLevels = new ObservableCollection<TraceLevel>(_supportedTraceLevels);
            Trace.TraceInformation($"TraceRecordingState : {_traceRecordingState} TraceChannelLevel: {_traceChannelLevel}");
        }

        private void AddCustomDataExecute()
        {
            // Paths are added through the callback. The warning only informs the user: files
            // already added stay in FileItems.
            FileRequestInteraction.Raise(paths => AddFilesToBackup(paths));
            if (CustomDataSizeBiggerThanLimit())
            {
                InteractionRequest.Raise(new TraceLimitWarning());
            }
        }

        /// <summary>
        /// Sums the sizes as ulong starting from zero. For example, attachments of 300 MiB and 200
        /// MiB sum to exactly 500 MiB and return true.
        /// </summary>
        private bool CustomDataSizeBiggerThanLimit() => FileItems.Aggregate(0UL, (sum, fi) => sum + fi.FileSize) >= _filesSizeLimit;

        private void StopTraceExecute() => DisableTraces();

        private void StartTraceExecute()
        {
            var confirmation = new StartTraceRecordingConfirmation();
            // The callback runs once the confirmation completes. Any TraceResult other than the
            // two handled values leaves recording off.
            InteractionRequest.Raise(confirmation, () =>
            {
                switch (confirmation.TraceResult)
                {
                    case StartTraceResult.KeepAndStart:
                        EnableTraces(TraceChannelLevel);
                        break;
                    case StartTraceResult.DeleteAndStart:
                        // Enabling is chained after deletion finishes and runs on the UI thread,
                        // so recording starts only once the old traces are gone.
                        DeleteTracesInternalAsync().ContinueOnUi(() => EnableTraces(TraceChannelLevel));
                        break;
                }
            });
        }

        private void DeleteTracesExecute()
        {
            var deleteFeedbackConfirmation = new DeleteFeedbackConfirmation();
            InteractionRequest.Raise(deleteFeedbackConfirmation, () =>
            {
                if (deleteFeedbackConfirmation.ShouldDelete)
                {
                    // The returned task is not awaited. Progress is reported only through
                    // TraceDeleteState.
                    DeleteTracesInternalAsync();
                }
            });
        }

        private Task DeleteTracesInternalAsync()
        {
            // Set on the calling thread before the work begins, so the setter immediately disables
            // saving, sending and the trace commands.
            TraceDeleteState = TraceDeleteState.InProcess;
            // The deletion result is only logged. The UI continuation then refreshes the report
            // file list and makes deletion available again.
            return Task.Factory.StartNew(
                () =>
                {
                    Trace.TraceInformation("Starting deleting traces");
                    var result = _service.DeleteTraces();
                    Trace.TraceInformation($"Result of deleting traces is {result}");
                }).ContinueOnUi(() =>
            {
                _service.RefreshReportFiles();
                TraceDeleteState = TraceDeleteState.CanDelete;
            });
        }

        private void SaveFilesExecute()
        {
            SaveReportInteractionRequest.Raise(resultPath => SaveReport(resultPath));
        }

        private void SendFilesExecute()
        {
            // When attachments reach the size limit, the warning replaces the sending dialog.
            // Otherwise a sending-mode SaveOrSendingViewModel receives SendFiles as the action to
            // run.
            var interaction = CustomDataSizeBiggerThanLimit() ? new TraceLimitWarning() : (object) new SaveOrSendingViewModel(_service, () => SendFiles(), isSavingMode: false);
            InteractionRequest.Raise(interaction);
        }

        private void SendFiles()
        {
            // Called before each new send, and again before each save in SaveReport.
            _service.ResetIfFinished();

            var feedback = GetFeedback();
            // Merges the selected product files with the attachments converted by FromCustomFile.
            // Union also drops any entry that equals an earlier one under ReportFile's default
            // equality.
            _service.SendBetaFeedback(ProductFiles
                                          .Where(f => f.Selected)
                                          .Select(f => f.File)
                                          .Union(FileItems.Select(FromCustomFile)),
                                      ShouldSendSystemInformation,
                                      feedback);
        }

        private void SaveReport(string filePath)
        {
            // The dialog later invokes the parameterless SaveReport without arguments, so the
            // chosen path has to be kept in this field.
            _filePath = filePath;
            InteractionRequest.Raise(new SaveOrSendingViewModel(_service, SaveReport, isSavingMode: true));
        }

        private void SaveReport()
        {
            _service.ResetIfFinished();

            var feedback = GetFeedback();
            // Builds the same file set as SendFiles, but writes it to the path stored earlier.
            _service.SaveToFile(
                ProductFiles
                    .Where(f => f.Selected)
                    .Select(f => f.File)
                    .Union(
                        FileItems.Select(FromCustomFile)),
                ShouldSendSystemInformation,
                feedback,
                _filePath);
        }

        private bool CanSaveOrSend()
        {
            // All four conditions must hold. For example, with data present but trace recording
            // InProcess, this returns false.
            return !_sendingContext.SendingState.IsInProgress()
                   && HasDataToSend
                   && TraceDeleteState != TraceDeleteState.InProcess
                   && TraceRecordingState != TraceRecordingState.InProcess;
        }

        private void SaveOrSendExecute(Action action)
        {
            // Recalculating first makes the error indicators appear even if the user never touched
            // the fields. The action runs only with a valid title, a chosen type and a description
            // of at most 5000 characters.
            RecalculateProblemFeedbackRequirement();
            if (ProblemTitleError == ProblemTitleError.Ok && !IsProblemTypeNotSelected && !IsProblemDescriptionTooLong)
            {
                action();
            }
        }

        private void RecalculateProblemFeedbackRequirement()
        {
            IsProblemTileErrorVisible = ProblemTitleError != ProblemTitleError.Ok;
            // FeedbackType.None marks a type that has not been chosen.
            IsProblemTypeNotSelected = ProblemType == FeedbackType.None;
        }

        private BetaFeedbackData GetFeedback()
        {
            return new BetaFeedbackData
            {
                ProblemTitle = ProblemTitle,
                ProblemType = ProblemType.ToString(),
                ProblemDescription = ProblemDescription
            };
        }

        private void AddFilesToBackup(string[] files)
        {
            // Ordinal comparison treats paths that differ only in case as different files.
            // Duplicates within the picked set, and paths already attached, are skipped; picking
            // an attached a.txt twice adds nothing.
            var customFiles = files.Distinct(StringComparer.Ordinal)
                .Except(FileItems.Select(fi => fi.FullPath), StringComparer.Ordinal)
                .Select(fi => new FileInfoViewModel(fi));
            FileItems.AddRange(customFiles);
        }

        /// <summary>
        /// The attachment's on-disk size is used for both Size and PackSize.
        /// </summary>
        private ReportFile FromCustomFile(FileInfoViewModel fileInfoViewModel) => new ReportFile
        {
            Path = fileInfoViewModel.FullPath,
            Size = fileInfoViewModel.FileSize,
            PackSize = fileInfoViewModel.FileSize,
            Type = _userAttachmentType
        };

        private void RemoveFileFromReport(FileInfoViewModel fileItem) => FileItems.Remove(fileItem);

        private void EnableTraces(TraceLevel traceLevel)
        {
            Trace.TraceInformation("Start enabling traces");
            // If enabling fails, the method returns before updating the active channel, the file
            // list or the recording state.
            if (!_traceControlService.TryEnableTraces(traceLevel, _defaultBetaFeedbackTraceChannels))
            {
                Trace.TraceWarning("Trace enabling failed");
                return;
            }

            // The active channel is recorded as Common after a successful enable.
            _currentActiveTraceChannelId = ChannelId.Common;
            Trace.TraceInformation("Traces enabled");
            _service.RefreshReportFiles();
            TraceRecordingState = TraceRecordingState.InProcess;
        }

        protected void DisableTraces()
        {
            Trace.TraceInformation($"Start disabling traces. Current active trace channel: {_currentActiveTraceChannelId}");
            // Unlike enabling, a failed disable still refreshes the file list and returns the
            // state to CanStart.
            if (!_traceControlService.TryDisableTraces())
            {
                Trace.TraceWarning("Cannot disable traces");
            }
            else
            {
                Trace.TraceInformation("Traces disabled");
            }

            _service.RefreshReportFiles();
            TraceRecordingState = TraceRecordingState.CanStart;
        }

        private ProblemTitleError CalculateError(string title)
        {
            // Checks run in order and the first failure wins. A 200-character title that contains
            // a link reports TooLong, not Url.
            if (string.IsNullOrWhiteSpace(title))
            {
                return ProblemTitleError.Empty;
            }

            if (title.Length > 150)
            {
                return ProblemTitleError.TooLong;
            }

            if (_webRegex.IsMatch(title))
            {
                return ProblemTitleError.Url;
            }

            return ProblemTitleError.Ok;
        }

        private static string GetProblemDescriptionTemplate()
        {
            var problemDescription = LocalizedResourcesProvider.GetResourceString("ProblemDesrciption", "Feedback", throwErrorMessage: false);
            var expectedResult = LocalizedResourcesProvider.GetResourceString("ExpectedResult", "Feedback", throwErrorMessage: false);
            var actualResult = LocalizedResourcesProvider.GetResourceString("ActualResult", "Feedback", throwErrorMessage: false);

            // The three localized sections are joined with a blank line between each pair.
            var problemDescriptionTemplate = string.Join(Environment.NewLine + Environment.NewLine,
                                                         problemDescription,
                                                         expectedResult,
                                                         actualResult);

            return problemDescriptionTemplate;
        }
    }

    /// <summary>
    /// The parameterless constructor leaves every property at its default. The path constructor
    /// reads the name and size from disk once, so FileSize is a snapshot taken at construction.
    /// </summary>
    public sealed class FileInfoViewModel
    {
        public FileInfoViewModel()
        {
        }

        public FileInfoViewModel(string fullPath)
        {
            Guard.ArgumentIsNotNull(fullPath);

            FullPath = fullPath;
            FileName = LongPathFile.GetFileName(fullPath);
            // The size returned by FileSystemEntry.SizeOf is cast to ulong so that it can be
            // summed against the ulong limit.
            FileSize = (ulong) FileSystemEntry.SizeOf(fullPath);
        }

        public string FullPath { get; set; }
        public string FileName { get; set; }
        public ulong FileSize { get; set; }
    }
}
