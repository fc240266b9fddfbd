/*
 * Shows an optional promo button in the main menu, driven by IPM sidebar content. Activate
 * subscribes to the content provider and does one fetch straight away. Content with a new id is
 * stored, registered as a purchase scenario and reported as shown. It then gets its own collapse
 * behavior and fills the bindable properties, which makes the item visible. Absent content hides
 * the item. A click opens either the content's external URI or its in-app page, and the statistics
 * hooks add the content id and expanded flag to UI events.
 */
namespace NorveVia.Kis.UI.MainWindow.Kis.MainMenu;

using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using Prism.Regions;

using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.MainWindow.Controls.MainMenu;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.ViewModel.Behaviors.ExpandableContent;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Ipm.Services;

[UiEventStatistics(StatisticsFeature = UiStatisticsFeature.MainMenu)]
public sealed class PromoItem : NavigationItemBase, IUiEventModifierForCommandClick, ICommandTechnicalIdModifier, IExpandableContentBehavior
{
    /// <summary>
    /// Passed as the source name to OpenUrl for both external and in-app targets.
    /// </summary>
    public const string SideBarButtonItemName = "ipm.Purchase.SideBar";

    private string _name;
    private string _description;
    private ImageSource _icon;
    private bool _hasExternalUrl;
    private bool _isIconDefined;
    private readonly NavigateCommand _openPromoCommand;
    private readonly IpmContentProvider<SidebarButtonSettings> _sidebarButtonContentProvider;
    private readonly UiEventIpmStatisticsSender _uiEventIpmStatisticsSender;
    private readonly IOpenUrlService _openUrlService;
    private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
    private readonly Func<SidebarButtonSettings, StoredCollapsedContentBehavior<SidebarButtonSettings>> _storedCollapsedContentBehaviorFactory;
    /// <summary>
    /// Content currently shown. It is None until content first arrives and again after a reset,
    /// while the click handlers assert it has a value.
    /// </summary>
    private Option<SidebarButtonSettings> _sidebarButtonContent = Option.None<SidebarButtonSettings>();
    /// <summary>
    /// A fresh behavior is created for each distinct content id. It is None while there is no
    /// content.
    /// </summary>
    private Option<StoredCollapsedContentBehavior<SidebarButtonSettings>> _storedCollapsedContentBehavior = Option.None<StoredCollapsedContentBehavior<SidebarButtonSettings>>();
    /// <summary>
    /// A limit of 1 makes fetches queued by quick change events run one after another rather than
    /// at the same time.
    /// </summary>
    private readonly LimitedTaskScheduler _exclusiveScheduler = new(1);

    public PromoItem(
        IpmContentProvider<SidebarButtonSettings> sidebarButtonContentProvider,
        MainWindowNavigationBlockingViewBase mainWindowNavigationBlocking,
        IShellMainWindowNavigationController viewNavigator,
        IRegionManager regionManager,
        UiEventIpmStatisticsSender uiEventIpmStatisticsSender,
        IOpenUrlService openUrlService,
        PurchaseScenarioHolder purchaseScenarioHolder,
        Func<SidebarButtonSettings, StoredCollapsedContentBehavior<SidebarButtonSettings>> storedCollapsedContentBehaviorFactory)
        : base(mainWindowNavigationBlocking, viewNavigator, regionManager)
    {
        _sidebarButtonContentProvider = Guard.EnsureArgumentIsNotNull(sidebarButtonContentProvider);
        _uiEventIpmStatisticsSender = Guard.EnsureArgumentIsNotNull(uiEventIpmStatisticsSender);
        _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
        _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
        _storedCollapsedContentBehaviorFactory = Guard.EnsureArgumentIsNotNull(storedCollapsedContentBehaviorFactory);

        // The delegate reads HasExternalUrl at call time. The HasExternalUrl setter notifies this
        // command when the flag is set.
        _openPromoCommand = new NavigateCommand(OpenPromoHandler, () => HasExternalUrl);

        // The item stays hidden until UpdateState runs with real content.
        IsVisible = false;
    }

    public string Name
    {
        get => _name;
        private set => SetProperty(ref _name, value);
    }
    public string Description
    {
        get => _description;

        private set => SetProperty(ref _description, value);
    }

    public ImageSource Icon
    {
        get => _icon;

        private set => SetProperty(ref _icon, value);
    }

    public bool HasExternalUrl
    {
        get => _hasExternalUrl;
        private set => SetProperty(ref _hasExternalUrl, value, () => _openPromoCommand.RaiseIsExternalChanged());
    }

    public bool IsIconDefined
    {
        get => _isIconDefined;
        private set => SetProperty(ref _isIconDefined, value);
    }

    /// <summary>
    /// False both when no behavior exists yet and when the existing behavior is collapsed.
    /// </summary>
    public bool IsExpanded => _storedCollapsedContentBehavior is { HasValue: true, Value.IsExpanded: true };

    public ICommand OpenPromoCommand => _openPromoCommand;

    /// <summary>
    /// Null until content creates a behavior. UpdateStoredCollapsedContentBehavior raises a change
    /// for this property, so bindings pick up each new behavior's command.
    /// </summary>
    public ICommand ToggleCommand => _storedCollapsedContentBehavior is { HasValue: true }
            ? _storedCollapsedContentBehavior.Value.ToggleCommand
            : null;

    public void ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
    {
        Guard.Assert(_sidebarButtonContent.HasValue);

        // Guid.Parse throws if ContentId is null or not in GUID format.
        builder.SetData(new UiStatisticsIpmData
        {
            ContentID = Guid.Parse(_sidebarButtonContent.Value.ContentId),
        });
    }

    public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
    {
        // Only toggle clicks get the expanded flag; every other command's technical id is left
        // unchanged.
        if (command.CommandName.Equals(nameof(ToggleCommand), StringComparison.Ordinal))
        {
            builder.AppendFlag(nameof(IsExpanded), IsExpanded);
        }
    }

    public override void Activate()
    {
        base.Activate();

        // Subscribing before the first fetch means a change raised in between still triggers a
        // later fetch.
        _sidebarButtonContentProvider.ContentChanged += OnSidebarButtonContentChanged;

        // This initial fetch shows existing content without waiting for the provider to report a
        // change.
        OnSidebarButtonContentChanged();
    }

    public override void Deactivate()
    {
        base.Deactivate();

        _sidebarButtonContentProvider.ContentChanged -= OnSidebarButtonContentChanged;
    }

    /// <summary>
    /// Left empty because clicks on this item go through OpenPromoCommand, not base navigation.
    /// </summary>
    protected override void Navigate(IShellMainWindowNavigationController viewNavigator)
    {
    }

    private void SendShowStatistics(SidebarButtonSettings sidebarButtonSettings)
    {
        Guard.ArgumentIsNotNull(sidebarButtonSettings);

        Tracer.TraceInformation($"Send shown statistics witn a new {nameof(SidebarButtonSettings)} content ({sidebarButtonSettings.ContentId}).");

        InUiAsync(() =>
        {
            _uiEventIpmStatisticsSender.SendShownStatistic(this, sidebarButtonSettings.ContentId, EventGroup.KisMainWindow);
        });
    }

    private void EnrichCommandProvider(SidebarButtonSettings sidebarButtonContent)
    {
        // OpenPromoHandler later passes the holder's CurrentScenario along with the URL it opens.
        _purchaseScenarioHolder
            .CreateScenario("Sidebar.CustomButton")
            .AddViewTag("Sidebar")
            .AddIpmContent<SidebarButtonSettings>(sidebarButtonContent.ContentId);
    }

    private void UpdateState(SidebarButtonSettings sidebarButtonContent)
    {
        Name = sidebarButtonContent.Name;
        Description = sidebarButtonContent.Description;
        // A null or empty URI counts as absent. For example, an empty ButtonUri makes
        // HasExternalUrl false, so a click falls back to ApplicationPage.
        IsIconDefined = sidebarButtonContent.IconUri.IsNotNullOrEmpty();
        HasExternalUrl = sidebarButtonContent.ButtonUri.IsNotNullOrEmpty();

        // With no icon URI the previous Icon is not cleared; only IsIconDefined turns false.
        if (IsIconDefined)
        {
            Icon = ImageProvider.GetImage(sidebarButtonContent.IconUri);
        }

        // Set last, so the item appears only after its text, flags and icon are already assigned.
        IsVisible = true;
    }

    private void OpenPromoHandler()
    {
        Guard.Assert(_sidebarButtonContent.HasValue);
        var sidebarButtonContent = _sidebarButtonContent.Value;

        var url = string.Empty;

        // The external URI takes precedence. The application page is used only when ButtonUri is
        // null or empty.
        if (HasExternalUrl)
        {
            url = sidebarButtonContent.ButtonUri;
            Tracer.TraceInformation($"Handle a click on {nameof(OpenPromoCommand)} with {nameof(SidebarButtonSettings)} content ({sidebarButtonContent.ContentId}) and going to navigate to external url: {url}");
        }
        else
        {
            url = sidebarButtonContent.ApplicationPage;
            Tracer.TraceInformation($"Handle a click on {nameof(SidebarButtonSettings)} content ({sidebarButtonContent.ContentId}) and going in application by alias: {url}");
        }

        _openUrlService.OpenUrl(url, SideBarButtonItemName, _purchaseScenarioHolder.CurrentScenario);
    }

    /// <summary>
    /// Adapts the provider's event signature to the parameterless refresh.
    /// </summary>
    private void OnSidebarButtonContentChanged(object sender, EventArgs args)
        => OnSidebarButtonContentChanged();

    /// <summary>
    /// Content is fetched off the UI thread on the single-slot scheduler, and the result is applied
    /// on the UI thread. A None result resets the item, so it hides when there is no content.
    /// </summary>
    private void OnSidebarButtonContentChanged()
        => TryGetSidebarButtonContentChangedAsync()
            .ContinueOnUi(sidebarButtonContent => sidebarButtonContent
                .Do(UpdateSidebarButtonContent)
                .Otherwise(ResetSidebarButtonContent));

    private Task<Option<SidebarButtonSettings>> TryGetSidebarButtonContentChangedAsync()
        => Task
            .Factory
            .StartNew(() =>
                {
                    Tracer.TraceInformation($"Try to get {nameof(SidebarButtonSettings)} IPM content.");

                    var sidebarButtonContent = _sidebarButtonContentProvider.GetContent();
                    // The comparison with the current content id is made on the UI thread in
                    // UpdateSidebarButtonContent.
                    return sidebarButtonContent;
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);

    private void UpdateSidebarButtonContent(SidebarButtonSettings sidebarButtonContent)
    {
        // Dump writes the whole content into the trace so received payloads can be inspected.
        Tracer.TraceInformation($"Received new {nameof(SidebarButtonSettings)} IPM content with id = {sidebarButtonContent.ContentId}. Content dump: {sidebarButtonContent.Dump()}");

        // This is an ordinal check against the current content id, made on the UI thread, so the
        // stored content is only read and written on this thread.
        if (_sidebarButtonContent is { HasValue: true, Value.ContentId: { } contentId }
            && contentId.Equals(sidebarButtonContent.ContentId, StringComparison.Ordinal))
        {
            Tracer.TraceInformation("Recieved the same content, no need to update the current.");
        }
        else
        {
            // Stored first, because the later steps and the click handlers read
            // _sidebarButtonContent; UpdateState runs last because it makes the item visible.
            _sidebarButtonContent = Option.Some(sidebarButtonContent);
            EnrichCommandProvider(sidebarButtonContent);
            SendShowStatistics(sidebarButtonContent);
            UpdateStoredCollapsedContentBehavior(sidebarButtonContent);
            UpdateState(sidebarButtonContent);
        }
    }

    private void ResetSidebarButtonContent()
    {
        Tracer.TraceInformation($"Reset a {nameof(SidebarButtonSettings)} IPM content.");

        // Unsubscribing before dropping the behavior stops it from forwarding changes to an item
        // that no longer shows it.
        _storedCollapsedContentBehavior.Do(behavior => behavior.PropertyChanged -= OnStoredCollapsedContentBehaviorChanged);
        _storedCollapsedContentBehavior = Option.None<StoredCollapsedContentBehavior<SidebarButtonSettings>>();
        // Clearing the stored content means the same id arriving again later is treated as new and
        // reported again.
        _sidebarButtonContent = Option.None<SidebarButtonSettings>();
        IsVisible = false;
    }

    private void UpdateStoredCollapsedContentBehavior(SidebarButtonSettings sidebarButtonSettings)
    {
        // The old behavior is detached before being replaced, so each behavior is subscribed at
        // most once and only the current one raises changes here.
        _storedCollapsedContentBehavior.Do(behavior => behavior.PropertyChanged -= OnStoredCollapsedContentBehaviorChanged);
        _storedCollapsedContentBehavior = Option.Some(_storedCollapsedContentBehaviorFactory(sidebarButtonSettings));
        _storedCollapsedContentBehavior.Do(behavior => behavior.PropertyChanged += OnStoredCollapsedContentBehaviorChanged);

        RaisePropertyChanged(nameof(IsExpanded));
        RaisePropertyChanged(nameof(ToggleCommand));
    }

    private void OnStoredCollapsedContentBehaviorChanged(object sender, PropertyChangedEventArgs args)
    {
        // Re-raised under the same name, so a behavior change such as IsExpanded surfaces as this
        // item's property of that name.
        RaisePropertyChanged(args.PropertyName);
    }
}
