/*
 * Backs the problem-recording page of the support tools. The user chooses whether to capture
 * low-level traces and a screen recording, and the start command builds a session config from
 * those choices and starts an info collection session. The returned code picks the follow-up: a
 * not-enough-memory warning, a jump to the main window, or a generic error notice. BuildOptions
 * hands Options to the navigation builder, so a successful start also makes back navigation skip
 * this page.
 */
namespace NorveVia.Ksde.UI.Support.ViewModel;

using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using Platform.NativeInterop.Eka.ProductPlatform.SupportTools;
using Platform.NativeInterop.Eka.ProductPlatform.Traces;
using Platform.NativeInterop.Eka.Ssp;
using Services;
using Services.Support;
using Services.ViewNavigation;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Navigation;

public sealed class ProblemRecordViewModel : SupportToolsViewModelBase
{
    private const string ProblemRecorderHelpTopic = "ProblemRecorder";

    private bool _isScreenRecordingAllowed;
    private readonly ViewLauncher _viewLauncher;
    private readonly ISupportInfoCollector _supportInfoCollector;
    private readonly ITraceControl _traceControl;
    private readonly ProductUrlProvider _productUrlProvider;

    public NavigationOptions Options { get; } = new();
    public InteractionRequest NotEnoughMemoryWarning { get; } = new();
    public InteractionRequest UnknownErrorNotification { get; } = new();

    public ICommand StartRecordingCommand { get; }
    public ICommand ShowPrivacyPolicyCommand { get; }

    public bool RecordLowLevelTraces { get; set; }
    public bool IsScreenRecordingAllowed
    {
        get => _isScreenRecordingAllowed;
        set
        {
            _isScreenRecordingAllowed = value;
            RaisePropertyChanged(nameof(IsScreenRecordingAllowed));
        }
    }

    public ProblemRecordViewModel(
        ViewLauncher viewLauncher, ISupportInfoCollector supportInfoCollector, ErrorReportingService errorReportingService, 
        ITraceControl traceControl, ProductUrlProvider productUrlProvider)
        : base(errorReportingService)
    {
        _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);
        _supportInfoCollector = Guard.EnsureArgumentIsNotNull(supportInfoCollector);
        _traceControl = Guard.EnsureArgumentIsNotNull(traceControl);
        _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);

        StartRecordingCommand = new DelegateCommand(StartRecording);
        ShowPrivacyPolicyCommand = new DelegateCommand(_viewLauncher.ShowSupportPrivacyPolicy);
    }

    /// <summary>
    /// Copies Options at the time of the call, so the flag StartRecording sets on success reaches
    /// later builder calls.
    /// </summary>
    public override void BuildOptions(NavigationOptionsBuilder builder) => builder.CopyFrom(Options);

    /// <summary>
    /// The remove-all-traces confirmation is offered only when the normal channel reports that not
    /// all traces are enabled; the level value it returns is discarded.
    /// </summary>
    protected override bool CanShowRemoveAllTracesConfirmation()
    {
        uint _ = 0;
        // Starts as true so that, if the call leaves it unchanged, no confirmation is shown.
        var areAllTracesEnabled = true;
        _traceControl.GetChannelConfig(ChannelId.ChannelIdNormal, ref _, ref areAllTracesEnabled);
        return !areAllTracesEnabled;
    }

    private void StartRecording()
    {
        // The logged scenario matches the one MakeSessionConfig puts in the config.
        ErrorScenario errorScenario = ErrorScenario.ErrorScenarioSupportTools;
        Tracer.TraceInformation($"Trying to start info collection session with parameters:errorScenario={errorScenario}, doesNeedToRunScreenRecorder={IsScreenRecordingAllowed}");
        SessionConfig sessionConfig = MakeSessionConfig();
        var response = _supportInfoCollector.StartSession(sessionConfig);
        Tracer.TraceInformation($"Start of info collection session resulted with code={response}");
        // Only SSA_S_OK counts as success; every code other than the out-of-memory one gets the
        // generic error notification.
        switch (response)
        {
            case Ssps.SSA_E_NOMEMORY: 
                NotEnoughMemoryWarning.Raise(new NotEnoughMemoryConfirmationViewModel(_productUrlProvider));
                break;
            case Ssps.SSA_S_OK:
                // Set before leaving so that, once a session has started, back navigation skips
                // this page.
                Options.SkipOnBackNavigation = true;
                _viewLauncher.ShowMainWindow();
                break;
            default:
                UnknownErrorNotification.Raise();
                break;
        }
    }

    private SessionConfig MakeSessionConfig()
    {
        // Resolves the help topic name to a topic id, then to a path, which the session receives
        // as its help URL template.
        string helpTopic = HelpProvider.HelpInfo.GetHelpPath(HelpProvider.HelpInfo.GetTopicId(ProblemRecorderHelpTopic));
        var sessionConfig = new SessionConfig
        {
            LowLevelTracesEnabled = RecordLowLevelTraces,
            RecordingEnabled = IsScreenRecordingAllowed,
            HelpUrlTemplate = helpTopic,
            ErrorScenario = ErrorScenario.ErrorScenarioSupportTools,
        };
        return sessionConfig;
    }
}
