/*
 * Runs the uninstall survey page. Activate subscribes to the command provider's page events and to
 * RegretPage content changes, then loads the current content into UrlProvider; Deactivate detaches
 * the same handlers. Values reported by the page are posted through InUiAsync and kept in fields.
 * Send builds a SurveyAnswer from the latest load info, selected answer and comment, then submits
 * it with the page's survey ID. Navigating to and from the page tells the notifier that the survey
 * started or completed.
 */
using NorveVia.Kis.UI.Ipm.UninstallSurvey.Service;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Ipm.Services;
using Prism.Regions;

namespace NorveVia.Kis.UI.Ipm.UninstallSurvey.ViewModel;

public sealed class UninstallSurveyViewModel : BaseViewModel, IActivationAware, INavigationAware, IMainWindowVisualStateAware
{
    private readonly IUninstallSurveyNotifier _uninstallSurveyNotifier;
    private readonly IUninstallSurveyStatistics _uninstallSurveyStatistics;
    private readonly IpmContentProvider<RegretPage> _ipmContentProvider;
    private readonly UninstallSurveyCommandProvider _commandProvider;
    /// <summary>
    /// Filled in by OnPageLoadedChanged. Send reads the survey ID, question ID and answer order
    /// from it.
    /// </summary>
    private UninstallSurveyPageLoad _loadPageInfo;
    /// <summary>
    /// Zero means no answer has been chosen yet, and CanSend depends on that.
    /// </summary>
    private ulong _selectedAnswerId;
    private ContentProvider? _urlProvider;
    private bool _closeRequested;

    public UninstallSurveyViewModel(IUninstallSurveyNotifier uninstallSurveyNotifier,
        IUninstallSurveyStatistics uninstallSurveyStatistics,
        AgreementsManager agreementsManager, 
        Ucp.Services.BrowserControlOptionsFactory browserOptionsFactory,
        Ipm.Common.Services.Factories.Interfaces.IKisIpmCommandProvidersFactory ipmCommandProvidersFactory,
        IpmContentProvider<RegretPage> regretPageProvider)
    {
        _uninstallSurveyNotifier = Guard.EnsureArgumentIsNotNull(uninstallSurveyNotifier);
        _uninstallSurveyStatistics = Guard.EnsureArgumentIsNotNull(uninstallSurveyStatistics);
        // These three are only used inside this constructor, so they are checked but not stored.
        Guard.ArgumentIsNotNull(agreementsManager);
        Guard.ArgumentIsNotNull(browserOptionsFactory);
        Guard.ArgumentIsNotNull(ipmCommandProvidersFactory);
        _ipmContentProvider = Guard.EnsureArgumentIsNotNull(regretPageProvider);

        // This single instance backs BrowserOptions and is also the source of the events attached
        // in Activate.
        _commandProvider = ipmCommandProvidersFactory.CreateUninstallSurveyCommandProvider("UninstallSurvey");

        // The disclaimer shows only in a GDPR region where the statistics agreement has not been
        // accepted.
        IsDisclaimerVisible = agreementsManager.IsGdprRegion && !agreementsManager.IsAgreementAccepted(AgreementType.Statistics);
        BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(_commandProvider);
        SendCommand = new DelegateCommand(Send, CanSend);
        CloseCommand = new DelegateCommand(CloseWindow);
    }

    public BrowserControlOptions BrowserOptions { get; }

    public ContentProvider? UrlProvider
    {
        get => _urlProvider;
        private set => SetProperty(ref _urlProvider, value);
    }

    public DelegateCommand SendCommand { get; }

    public DelegateCommand CloseCommand { get; }

    public string? Comment { get; private set; }

    public bool IsDisclaimerVisible { get; }

    /// <summary>
    /// Only CloseWindow sets this, always to true.
    /// </summary>
    public bool CloseRequested
    {
        get => _closeRequested;
        private set => SetProperty(ref _closeRequested, value);
    }

    void IActivationAware.Activate()
    {
        _commandProvider.SelectedAnswerIdChanged += OnSelectedAnswerIdChanged;
        _commandProvider.CommentChanged += OnCommentChanged;
        _commandProvider.PageLoadedChanged += OnPageLoadedChanged;

        _ipmContentProvider.ContentChanged += OnIpmContentChangedHandler;

        // Loading once here shows content that already existed before activation, without waiting
        // for ContentChanged.
        UpdateIpmContent();
    }

    void IActivationAware.Deactivate()
    {
        _commandProvider.SelectedAnswerIdChanged -= OnSelectedAnswerIdChanged;
        _commandProvider.CommentChanged -= OnCommentChanged;
        _commandProvider.PageLoadedChanged -= OnPageLoadedChanged;

        _ipmContentProvider.ContentChanged -= OnIpmContentChangedHandler;
    }

    void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
    {
        _uninstallSurveyNotifier.SurveyStarted();
        Tracer.TraceInformation("Uninstall survey page open");
    }

    bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => true;

    void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
    {
        _uninstallSurveyNotifier.SurveyCompleted();
        Tracer.TraceInformation("Uninstall survey page close");
    }

    MainWindowVisualStateConfiguration IMainWindowVisualStateAware.GetDesiredMainWindowVisualState() 
        => new (MainWindowVisualState.SubMenu, this, MainWindowVisualType.Simple);

    private void CloseWindow()
    {
        Tracer.TraceInformation("Send close request in uninstall survey");
        CloseRequested = true;
    }

    private void Send()
    {
        Tracer.TraceInformation("Send uninstall survey");

        var answer = new SurveyAnswer
        {
            QuestionId = _loadPageInfo.QuestionId,
            Comment = Comment
        };
        answer.AnswerIdsOrder.AddRange(_loadPageInfo.AnswerIdsOrder);
        // Only one selected ID is sent: the last one the page reported.
        answer.SelectedAnswerIds.Add(_selectedAnswerId);

        _uninstallSurveyStatistics.SendStatistics(_loadPageInfo.SurveyId, answer);

        // Sending finishes the same way as the close command does.
        CloseWindow();
    }

    private bool CanSend() => _selectedAnswerId != 0;

    private void OnSelectedAnswerIdChanged(ulong selectedAnswerId)
    {
        // The field update and RaiseCanExecuteChanged are queued through InUiAsync. They do not
        // run on the caller's thread, and RaiseCanExecuteChanged re-evaluates CanSend.
        InUiAsync(() =>
        {
            Tracer.TraceInformation($"Set survey value: {selectedAnswerId}");
            _selectedAnswerId = selectedAnswerId;
            SendCommand.RaiseCanExecuteChanged();
        });
    }

    private void OnPageLoadedChanged(UninstallSurveyPageLoad loadPageInfo)
    {
        InUiAsync(() =>
        {
            Tracer.TraceInformation($"Load page info: {loadPageInfo}");
            _loadPageInfo = loadPageInfo;
        });
    }

    private void OnCommentChanged(string comment)
    {
        InUiAsync(() =>
        {
            Tracer.TraceInformation($"Set comment: {comment}");
            // Comment is only read by Send, so it is stored without raising a change notification.
            Comment = comment;
        });
    }

    /// <summary>
    /// The event payload is ignored, and the content is re-read from the provider instead.
    /// </summary>
    private void OnIpmContentChangedHandler(object? sender, DataEventArgs<RegretPage?> eventArgs) => InUiAsync(UpdateIpmContent);
    
    private void UpdateIpmContent()
    {
        var content = _ipmContentProvider.GetContent();
        Tracer.TraceInformation($"Update ipm {nameof(RegretPage)} content. Has content: {content.HasValue}");

        // With no content the URL provider becomes null, which clears what the browser was given.
        UrlProvider = content.HasValue ? new ContentProvider(content.Value!.ContentUri) : null;
    }
}
