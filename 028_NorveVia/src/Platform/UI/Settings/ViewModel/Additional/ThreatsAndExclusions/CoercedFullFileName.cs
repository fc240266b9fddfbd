using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    /// <summary>
    /// This class prevented the visible update of
    /// <see cref="ExclusionListItem.FullFileName"/> until file path is
    /// coerced in progress. This significantly reduced the number of
    /// <see cref="ThreatExclusionsController.NormalizePathToThreat"/>
    /// invocations, which, in turn, improved performance since this method
    /// quite expensive because of reparse point resolving.
    /// </summary>
    public sealed class CoercedFullFileName
    {
        /// <summary>
        /// Denormalized path that may change during call to
        /// <see cref="CoerceFileNameAsync"/>.
        /// </summary>
        string _rawFullFileName = string.Empty;

        /// <summary>
        /// Full file name that does not change in observable way during
        /// call to <see cref="CoerceFileNameAsync"/>. Usually equals to
        /// <see cref="RawFullFileName"/>, but not when coercion is applied - in
        /// such case equals to previous normalized path.
        /// </summary>
        public string FullFileName { get; private set; } = string.Empty;

        /// <summary>
        /// This event is raised when <see cref="FullFileName"/> changes.
        /// </summary>
        public event Action OnFileNameChanged;

        /// <summary>
        /// Is last file path coerced?
        /// </summary>
        public bool IsCoerced { get; private set; }

        /// <summary>
        /// Is async path coercion in progress?
        /// </summary>
        public bool IsCoercionInProgress { get; private set; }

        /// <summary>
        /// Current denormalized path that is in the editing state.
        /// </summary>
        public string RawFullFileName
        {
            get { return _rawFullFileName; }
            private set
            {
                _rawFullFileName = value;
                // ExclusionListItem.FullFileName reads RawFullFileName, so this event is what
                // refreshes the bound text.
                OnFileNameChanged?.Invoke();
            }
        }

        public CoercedFullFileName(string fullFileName)
        {
            _rawFullFileName = fullFileName;
            FullFileName = fullFileName;
        }

        /// <summary>
        /// This method should be invoked when path text input finished in order
        /// to call path coercion.
        /// </summary>
        public void InputFileName(string inputFileName)
        {
            Guard.AssertIsUiThread();

            // Re-entering the same text keeps IsCoerced, so no new normalization starts.
            if (inputFileName == RawFullFileName)
            {
                return;
            }

            // Clearing the flag lets the next Coerce call normalize this input.
            IsCoerced = false;

            // Unconditionally update observable FullFileName in order to avoid
            // spotty validation before path coercion because synchronous
            // coercion may complete too fast.
            FullFileName = inputFileName;

            RawFullFileName = inputFileName;
        }

        /// <summary>
        /// This method should be during commit editing or be invoked when user
        /// press Enter to normalize path synchronously in order to improve
        /// responsiveness of right pane edition view rendering.
        /// </summary>
        public void CoerceFileNameSync()
        {
            Guard.AssertIsUiThread();

            // Realigns the raw text with FullFileName. This raises OnFileNameChanged even when the
            // value is already coerced.
            RawFullFileName = FullFileName;

            if (IsCoerced)
            {
                return;
            }

            // Normalization runs on the UI thread here and blocks it for as long as it takes.
            FullFileName = ThreatExclusionsController.NormalizePathToThreat(RawFullFileName);

            IsCoerced = true;
            // If an async run is still pending, its result either matches and writes the same
            // value, or differs and its re-run returns early because IsCoerced is set.
            IsCoercionInProgress = false;

            RawFullFileName = FullFileName;

            // Makes WPF re-evaluate command CanExecute, which may depend on the normalized path.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Asynchronous variant of <see cref="CoerceFileNameSync"/> that may
        /// also handle repetitive invocation gracefully. The difference with
        /// <see cref="CoerceFileNameSync"/> is when file name on the UI was
        /// changed while coercion was in progress.
        /// </summary>
        public void CoerceFileNameAsync()
        {
            Guard.AssertIsUiThread();

            // At most one background normalization runs at a time. Repeat calls during a run, or
            // after coercion, do nothing.
            if (IsCoercionInProgress || IsCoerced)
            {
                return;
            }

            IsCoercionInProgress = true;

            Task
                .Factory.StartNew(() =>
                {
                    // Snapshot of the input, compared afterwards to detect edits made while
                    // normalization ran.
                    string input = RawFullFileName;
                    // LongRunning hints at a dedicated thread, because normalization may block on
                    // reparse point resolution.
                    return (Input: input, Output: ThreatExclusionsController.NormalizePathToThreat(input));
                }, TaskCreationOptions.LongRunning)

                .ContinueOnUi(
                    result =>
                    {
                        IsCoercionInProgress = false;
                        // The text changed during the run, so the stale output is discarded and
                        // the latest text is normalized.
                        if (result.Input != RawFullFileName)
                        {
                            CoerceFileNameAsync();
                        }
                        else
                        {
                            // RawFullFileName is not touched and no event is raised, so the
                            // visible text keeps what the user typed until CoerceFileNameSync
                            // copies this value over.
                            FullFileName = result.Output;
                            IsCoerced = true;
                            CommandManager.InvalidateRequerySuggested();
                        }
                    },
                    DispatcherPriority.Normal);
        }
    }
}
