/*
 * Dialog model for starting trace recording: one command records DeleteAndStart and the other
 * KeepAndStart in TraceResult, for the caller to read afterwards.
 */
using System.Windows.Input;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Support.ViewModel
{
    public sealed class StartTraceRecordingConfirmation : BaseViewModel
    {
        public StartTraceRecordingConfirmation()
        {
            DeleteAndStartRecordingCommand = new DelegateCommand(() => TraceResult = StartTraceResult.DeleteAndStart);
            StartRecordingCommand = new DelegateCommand(() => TraceResult = StartTraceResult.KeepAndStart);
        }

        public ICommand DeleteAndStartRecordingCommand { get; }
        public ICommand StartRecordingCommand { get; }

        /// <summary>
        /// If neither command runs, this holds the enum's default value.
        /// </summary>
        public StartTraceResult TraceResult { get; private set; }
    }
}
