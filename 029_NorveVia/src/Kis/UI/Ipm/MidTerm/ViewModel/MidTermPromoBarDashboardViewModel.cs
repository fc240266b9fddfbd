/*
 * Shows mid-term upgrade IPM content as a dashboard promo bar hosted in a browser control. On
 * activation it listens for content changes and fetches content on a dedicated scheduler. Back on
 * the UI thread it either applies the content or clears everything. Applying sets the URL, the
 * command provider's id and purchase scenario, the show statistics and the expand state. The
 * expanded flag mirrors a stored collapse behavior created per content, whose toggle command is
 * exposed. The statistics modifier methods stamp the current content id onto outgoing events, so
 * they expect content to be present.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Kis.UI.ViewModel.Behaviors.ExpandableContent;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Core.Browser.ScriptingCommands;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Ipm.MidTerm.ViewModel
{
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.Ipm)]
    public sealed class MidTermPromoBarDashboardViewModel : BaseViewModel, IIpmActionEventModifier, IUiEventModifierForCommandClick, ICommandTechnicalIdModifier, IExpandableContentBehavior, IActivationAware
    {
        private bool _hasContent;
        private ContentProvider _urlProvider;
        private bool _isExpanded;
        /// <summary>
        /// Current content; None means nothing is shown. The statistics modifiers assert it has a
        /// value and parse its ContentId with Guid.Parse, which throws on a non-GUID id.
        /// </summary>
        private Option<MidTermUpgrade> _midTermUpgradeContent = Option.None<MidTermUpgrade>();
        /// <summary>
        /// Behavior bound to the current content. Its PropertyChanged handler is detached before it
        /// is replaced or dropped, so a stale behavior cannot overwrite IsExpanded.
        /// </summary>
        private Option<StoredCollapsedContentBehavior<MidTermUpgrade>> _storedCollapsedContentBehavior = Option.None<StoredCollapsedContentBehavior<MidTermUpgrade>>();

        private readonly ProductType _productType;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;
        private readonly IpmBaseCommandProvider _commandProvider;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly IpmContentProvider<MidTermUpgrade> _midTermUpgradeContentProvider;
        private readonly Func<MidTermUpgrade, StoredCollapsedContentBehavior<MidTermUpgrade>> _storedCollapsedContentBehaviorFactory;
        private readonly UiEventIpmStatisticsSender _uiEventIpmStatisticsSender;
        /// <summary>
        /// Runs every content fetch; its limit of 1 keeps fetches from running side by side.
        /// </summary>
        private readonly LimitedTaskScheduler _exclusiveScheduler = new LimitedTaskScheduler(1);

        public MidTermPromoBarDashboardViewModel(
            IpmContentProvider<MidTermUpgrade> midTermUpgradeContentProvider,
            ProductType productType,
            Ucp.Services.BrowserControlOptionsFactory browserOptionsFactory,
            UiEventIpmStatisticsSender uiEventIpmStatisticsSender,
            PurchaseScenarioHolder purchaseScenarioHolder,
            IKisIpmCommandProvidersFactory ipmCommandProvidersFactory,
            KisUiEventFactory uiEventFactory,
            IUiEventSender uiEventSender,
            Func<MidTermUpgrade, StoredCollapsedContentBehavior<MidTermUpgrade>> storedCollapsedContentBehaviorFactory)
        {
            // These two arguments are only used inside the constructor, so they are checked but
            // not stored.
            Guard.ArgumentIsNotNull(ipmCommandProvidersFactory);
            Guard.ArgumentIsNotNull(browserOptionsFactory);

            _uiEventFactory = uiEventFactory.EnsureArgumentIsNotNull();
            _uiEventSender = uiEventSender.EnsureArgumentIsNotNull();
            _purchaseScenarioHolder = purchaseScenarioHolder.EnsureArgumentIsNotNull();
            _storedCollapsedContentBehaviorFactory = storedCollapsedContentBehaviorFactory.EnsureArgumentIsNotNull();
            _uiEventIpmStatisticsSender = uiEventIpmStatisticsSender.EnsureArgumentIsNotNull();
            _midTermUpgradeContentProvider = midTermUpgradeContentProvider.EnsureArgumentIsNotNull();
            _productType = productType;

            // One provider is created for the lifetime of the view model and also backs
            // BrowserOptions. Its UrlOpenedEvent is routed to SendIpmActionEvent, so URLs opened
            // through it become IPM action events.
            _commandProvider = ipmCommandProvidersFactory.CreatePromoCommandProvider("MidTermUpgradePromoBanner");
            _commandProvider.UrlOpenedEvent += SendIpmActionEvent;
            BrowserOptions = browserOptionsFactory.CreateBrowserControlOptions(_commandProvider);
        }

        public ContentProvider UrlProvider
        {
            get => _urlProvider;
            private set => this.SetProperty(ref _urlProvider, value, nameof(UrlProvider));
        }

        public bool HasContent
        {
            get => _hasContent;
            private set => this.SetProperty(ref _hasContent, value, () =>
                Tracer.TraceInformation($"Update {nameof(HasContent)} property from {_hasContent} to {value}."),
                nameof(HasContent));
        }

        public BrowserControlOptions BrowserOptions { get; }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => this.SetProperty(ref _isExpanded, value, nameof(IsExpanded));
        }

        /// <summary>
        /// Computed from the behavior option and null when there is none. Every place that swaps
        /// the behavior raises PropertyChanged for this name explicitly.
        /// </summary>
        public ICommand ToggleCommand => _storedCollapsedContentBehavior.HasValue
            ? _storedCollapsedContentBehavior.Value.ToggleCommand
            : null;

        /// <summary>
        /// Subscribes first, then fetches at once, so content that is already available shows
        /// without waiting for a change event.
        /// </summary>
        public void Activate()
        {
            _midTermUpgradeContentProvider.ContentChanged += OnMidTermUpgradeContentChanged;
            OnMidTermUpgradeContentChanged();
        }

        public void Deactivate()
        {
            // Only unsubscribes. The current content, URL and behavior subscription stay as they
            // were.
            _midTermUpgradeContentProvider.ContentChanged -= OnMidTermUpgradeContentChanged;
        }

        /// <summary>
        /// Marks the event as an Ipm group Show action with the "funnel" scenario. It requires
        /// content to be set, because ContentId is parsed as a GUID.
        /// </summary>
        void IIpmActionEventModifier.ModifyIpmActionEvent(string ipmAction, UiEventBuilder builder)
        {
            Guard.Assert(_midTermUpgradeContent.HasValue);

            builder
                .SetGroup(EventGroup.Ipm)
                .SetAction(EventAction.Show)
                .SetData(new UiStatisticsIpmData
                {
                    ContentID = Guid.Parse(_midTermUpgradeContent.Value.ContentId),
                    Scenario = "funnel"
                });
        }

        public void SendIpmActionEvent(object sender, UrlOpenedEventArgs eventArgs)
        {
            // Passes this view model, which implements IIpmActionEventModifier, together with the
            // opened URL.
            var uiEvent = _uiEventFactory.CreateIpmActionEvent(eventArgs.OpenedUrl, this);
            _uiEventSender.Send(uiEvent);
        }

        /// <summary>
        /// Adds only the content id to command-click events, without the group, action or scenario
        /// used for IPM action events.
        /// </summary>
        public void ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder)
        {
            Guard.Assert(_midTermUpgradeContent.HasValue);

            builder.SetData(new UiStatisticsIpmData
            {
                ContentID = Guid.Parse(_midTermUpgradeContent.Value.ContentId)
            });
        }

        public void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // Only clicks on ToggleCommand get the IsExpanded flag appended. The ordinal
            // comparison with nameof means renaming the property changes the matched name.
            if (command.CommandName.Equals(nameof(ToggleCommand), StringComparison.Ordinal))
            {
                builder.AppendFlag(nameof(IsExpanded), IsExpanded);
            }
        }

        private void OnMidTermUpgradeContentChanged(object sender, EventArgs args)
        {
            OnMidTermUpgradeContentChanged();
        }

        private void OnMidTermUpgradeContentChanged()
        {
            // The fetch runs off the UI thread. The continuation runs on the UI thread at Normal
            // priority: Some content goes to UpdateMidTermUpgradeContent, None goes to
            // ResetMidTermUpgradeContent.
            TryGetMidTermUpgradeContentAsync()
                .ContinueOnUi(midTermUpgradeContent => midTermUpgradeContent
                        .Do(UpdateMidTermUpgradeContent)
                        .Otherwise(ResetMidTermUpgradeContent),
                    DispatcherPriority.Normal);
        }

        private Task<Option<MidTermUpgrade>> TryGetMidTermUpgradeContentAsync()
        {
            return Task.Factory.StartNew(() =>
                {
                    Tracer.TraceInformation("Update MidTerm promo bar");

                    var midTermUpgradeContent = _midTermUpgradeContentProvider.GetContent();

                    // Filters the provider's result. Content whose MainPageContentUri is null,
                    // empty or whitespace becomes None. For example, a URI of "  " clears the bar
                    // instead of loading a blank page.
                    return midTermUpgradeContent
                        .If(content => content.MainPageContentUri.IsNotNullOrWhiteSpace());
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);
        }

        private void UpdateMidTermUpgradeContent(MidTermUpgrade midTermUpgradeContent)
        {
            Tracer.TraceInformation($"Received new {nameof(MidTermUpgrade)} IPM content with id = {midTermUpgradeContent.ContentId}. Content dump: {midTermUpgradeContent.Dump()}");

            // Ids are compared ordinally. A change from "A" to "B" re-enriches the command
            // provider, sends show statistics and rebuilds the collapse behavior. A repeat of "A"
            // skips all three, so the shown statistic is not sent twice and the expand state is
            // kept; UpdateState still runs either way.
            if (!_midTermUpgradeContent.HasValue || !_midTermUpgradeContent.Value.ContentId.Equals(midTermUpgradeContent.ContentId, StringComparison.Ordinal))
            {
                _midTermUpgradeContent = Option.Some(midTermUpgradeContent);

                EnrichCommandProvider(midTermUpgradeContent);
                SendShowStatistics(midTermUpgradeContent);
                UpdateStoredCollapsedContentBehavior(midTermUpgradeContent);
            }
            else
            {
                Tracer.TraceInformation("Recieved the same content, no need to update current content.");
            }

            UpdateState(midTermUpgradeContent);
        }

        private void ResetMidTermUpgradeContent()
        {
            Tracer.TraceInformation("Reset a MidTermUpgrade IPM content.");

            // Detaches the old behavior before it is dropped, then notifies that ToggleCommand is
            // now null.
            _storedCollapsedContentBehavior.Do(behavior => behavior.PropertyChanged -= OnStoredCollapsedContentBehaviorChanged);
            _storedCollapsedContentBehavior = Option.None<StoredCollapsedContentBehavior<MidTermUpgrade>>();
            RaisePropertyChanged(nameof(ToggleCommand));

            _midTermUpgradeContent = Option.None<MidTermUpgrade>();

            // Clears only ContentId; the PurchaseScenario set earlier is left on the provider.
            ResetCommandProvider();

            UrlProvider = null;
            HasContent = false;
            // The bar ends up collapsed, so content that arrives later starts from the stored
            // behavior's state.
            IsExpanded = false;
        }

        private void EnrichCommandProvider(MidTermUpgrade midTermUpgradeContent)
        {
            _commandProvider.ContentId = midTermUpgradeContent.ContentId;
            // Builds the scenario from the product-type-specific mid-term promo bar type. It
            // attaches the content along with whether the content provider reports it as its
            // default content.
            _commandProvider.PurchaseScenario = _purchaseScenarioHolder
                .CreateScenario(PurchaseScenarioTypes.GetMidTermPromoBarScenario(_productType))
                .AddIpmContent(midTermUpgradeContent, _midTermUpgradeContentProvider.IsDefault(midTermUpgradeContent))
                .InitializeCustomTracking();
        }

        private void UpdateState(MidTermUpgrade midTermUpgradeContent)
        {
            // A new ContentProvider is created on every update, including repeats of the same
            // content id.
            UrlProvider = new ContentProvider(midTermUpgradeContent.MainPageContentUri);
            HasContent = true;
        }

        private void SendShowStatistics(MidTermUpgrade midTermUpgradeContent)
        {
            // Sending is queued through InUiAsync rather than run inline in the update.
            this.InUiAsync(() => _uiEventIpmStatisticsSender.SendShownStatistic(this, midTermUpgradeContent.ContentId, EventGroup.Ipm));
        }

        private void ResetCommandProvider()
        {
            _commandProvider.ContentId = string.Empty;
        }

        private void UpdateStoredCollapsedContentBehavior(MidTermUpgrade midTermUpgradeContent)
        {
            // The order matters: detach the old handler, create and store the new behavior, attach
            // to it, copy its current IsExpanded, then announce the new ToggleCommand.
            _storedCollapsedContentBehavior.Do(behavior => behavior.PropertyChanged -= OnStoredCollapsedContentBehaviorChanged);
            var newStoredCollapsedContentBehavior = _storedCollapsedContentBehaviorFactory(midTermUpgradeContent);
            _storedCollapsedContentBehavior = Option.Some(newStoredCollapsedContentBehavior);
            newStoredCollapsedContentBehavior.PropertyChanged += OnStoredCollapsedContentBehaviorChanged;
            IsExpanded = newStoredCollapsedContentBehavior.IsExpanded;
            RaisePropertyChanged(nameof(ToggleCommand));
        }

        private void OnStoredCollapsedContentBehaviorChanged(object _, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Reads .Value without a check. The handler is attached only while the option holds
            // the behavior that raised the event, because it is detached before any replacement or
            // reset.
            IsExpanded = _storedCollapsedContentBehavior.Value.IsExpanded;
        }
    }
}
