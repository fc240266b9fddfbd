/*
 * Wraps one IPM extend-offer button for the share-license notification and exposes its title and a
 * command. Creating the wrapper sends a window-shown statistics event for the content right away.
 * Running the command creates a purchase scenario carrying the IPM content, opens the content's
 * target URL with that scenario, and then sends a click statistics event. Both events parse
 * ContentId with Guid.Parse, which throws for a null or non-GUID string.
 */
using static System.Guid;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.MainWindow.ViewModel.Notifications.ShareLicense;

[UiEventStatistics]
public sealed class ExtendApplicationButtonSettingsWrapper
{
    private readonly ExtendApplicationButtonSettings _extendApplicationButtonSettingsContent;
    /// <summary>
    /// Passed unchanged into AddIpmContent when the purchase scenario is created.
    /// </summary>
    private readonly bool _isExtendApplicationButtonSettingsContentDefault;
    private readonly IUiEventSender _uiEventSender;
    private readonly UiEventFactory _uiEventFactory;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    private readonly IOpenUrlService _openUrlService;


    public ExtendApplicationButtonSettingsWrapper(IUiEventSender uiEventSender, UiEventFactory uiEventFactory,
        PurchaseScenarioHolder purchaseScenarioHolder, IOpenUrlService openUrlService,
        ExtendApplicationButtonSettings extendApplicationButtonSettingsContent,
        bool isExtendApplicationButtonSettingsDefault)
    {
        _extendApplicationButtonSettingsContent =
            Guard.EnsureArgumentIsNotNull(extendApplicationButtonSettingsContent);
        _uiEventFactory = Guard.EnsureArgumentIsNotNull(uiEventFactory);
        _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
        _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);


        _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
        _isExtendApplicationButtonSettingsContentDefault = isExtendApplicationButtonSettingsDefault;

        // The command is assigned before statistics are sent; the click event is later built from
        // this same command instance.
        OpenUrlCommand = new NavigateExternalCommand(NavigateToExtendOfferTarget);
        // Sent once per wrapper instance, at construction, so a wrapper built and never displayed
        // still logs a shown event.
        SendContentShownStatistics();
    }

    public string Title => _extendApplicationButtonSettingsContent.Name;

    public System.Windows.Input.ICommand OpenUrlCommand { get; }

    private void SendContentShownStatistics()
    {
        var uiEvent = _uiEventFactory.CreateWindowShownEvent(this, EventAction.Logging,
            EventGroup.ViewProtectionSettings,
            feature: UiStatisticsFeature.IpmLimitedFreeOffer,
            contentId: Parse(_extendApplicationButtonSettingsContent.ContentId));
        _uiEventSender.Send(uiEvent);
    }

    private void SendContentClickStatistics()
    {
        var clickInfo = new CommandInfo(OpenUrlCommand, nameof(OpenUrlCommand), this);
        var uiEvent = _uiEventFactory.CreateClickEvent(clickInfo, new UiStatisticsIpmData
        {
            ContentID = Parse(_extendApplicationButtonSettingsContent.ContentId)
        }, UiStatisticsFeature.IpmLimitedFreeOffer);
        _uiEventSender.Send(uiEvent);
    }

    private void NavigateToExtendOfferTarget()
    {
        // The scenario is created and given the IPM content before OpenUrl reads CurrentScenario,
        // so the URL is opened with the holder's scenario only after that setup.
        _purchaseScenarioHolder
            .CreateScenario(scenarioType: "Sidebar.ShareProtection.ModalWindow.ExtendOffer")
            .AddIpmContent<ExtendApplicationButtonSettings>(
                _extendApplicationButtonSettingsContent.ContentId,
                _isExtendApplicationButtonSettingsContentDefault)
            .InitializeCustomTracking();

        _openUrlService.OpenUrl(
            _extendApplicationButtonSettingsContent.Target,
            "ipm.AddDevicesPopup.ExtendOffer",
            _purchaseScenarioHolder.CurrentScenario);
        // Click statistics come after the URL call; if OpenUrl throws, no click event is sent.
        SendContentClickStatistics();
    }
}
