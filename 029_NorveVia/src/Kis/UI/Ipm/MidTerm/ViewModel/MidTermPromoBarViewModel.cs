/*
 * Drives a promo bar from IPM upgrade content. Activate subscribes to the provider's change event
 * and loads once straight away, and Deactivate unsubscribes. Each load runs on a scheduler limited
 * to one task at a time. A load fills or clears the command provider, and sends a shown statistic
 * only when the content id differs from the previous load's id. The result then returns to the UI
 * thread, where the subclass hook receives it and HasContent is updated. Subclasses supply the
 * purchase scenario and react to each content change.
 */
using NorveVia.Kis.UI.Ipm.Common.Services.Factories.Interfaces;
using NorveVia.Kis.UI.Ipm.MidTerm.ViewModel.Abstractions;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.ThirdParty.Threading;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Platform.Ipm.Common.View;
using NorveVia.UI.Platform.Ipm.Services;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.UI.Common.Services.Purchase.Scenarios;

namespace NorveVia.Kis.UI.Ipm.MidTerm.ViewModel
{
    [UiEventStatistics(Send = Send.OnlyGridAction)]
    public abstract class MidTermPromoBarViewModel : BaseViewModel, IActivationAware
    {
        private readonly UiEventIpmStatisticsSender _uiEventIpmStatisticsSender;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly ProductType _productType;
        private readonly IpmContentProvider<MidTermUpgrade> _ipmContentProvider;
        protected readonly IpmBaseCommandProvider _commandProvider;
        protected readonly PrefixedComponentTracer _tracer;

        protected abstract PurchaseScenario CreatePurchaseScenario(ProductType productType, PurchaseScenarioHolder holder);

        protected abstract void OnIpmContentChanged(Option<MidTermUpgrade> midTermUpgradeContent);

        /// <summary>
        /// Content from the previous load, None before the first load; it is compared with new
        /// content to decide whether a shown statistic is sent.
        /// </summary>
        private Option<MidTermUpgrade> _ipmContent = Option.None<MidTermUpgrade>();
        /// <summary>
        /// A concurrency of one makes loads run one after another, so _ipmContent is never read and
        /// written by two loads at once.
        /// </summary>
        private readonly LimitedTaskScheduler _exclusiveScheduler = new LimitedTaskScheduler(1);

        protected MidTermPromoBarViewModel(
            IpmContentProvider<MidTermUpgrade> ipmContentProvider,
            ProductType productType,
            IKisIpmCommandProvidersFactory ipmCommandProvidersFactory,
            UiEventIpmStatisticsSender uiEventIpmStatisticsSender,
            PurchaseScenarioHolder purchaseScenarioHolder,
            string itemName)
        {
            _ipmContentProvider = Guard.EnsureArgumentIsNotNull(ipmContentProvider, nameof(ipmContentProvider));
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder, nameof(purchaseScenarioHolder));
            _uiEventIpmStatisticsSender = Guard.EnsureArgumentIsNotNull(uiEventIpmStatisticsSender, nameof(uiEventIpmStatisticsSender));
            Guard.ArgumentIsNotNull(ipmCommandProvidersFactory, nameof(ipmCommandProvidersFactory));
            // Created once per itemName and kept for the view model's lifetime; later loads only
            // change its ContentId and PurchaseScenario.
            _commandProvider = ipmCommandProvidersFactory.CreatePromoCommandProvider(itemName);
            _productType = productType;
            _tracer = new PrefixedComponentTracer(CoreTraceComponents.Ipm, this);
        }

        private bool _hasContent;
        public bool HasContent
        {
            get => _hasContent;
            private set
            {
                // An unchanged value returns early, so a repeated load with the same result raises
                // no trace and no PropertyChanged.
                if (_hasContent == value)
                    return;
                _tracer.TraceInformation(
                    $"Update {nameof(HasContent)} property from {_hasContent} to {value}.");
                _hasContent = value;
                RaisePropertyChanged(nameof(HasContent));
            }
        }

        public virtual void Activate()
        {
            // The subscription comes first and the load follows, so content present now is shown
            // even if no later change event fires.
            _ipmContentProvider.ContentChanged += OnIpmContentChanged;

            OnIpmContentChanged();
        }

        public virtual void Deactivate()
        {
            // Only the event is detached; _ipmContent and the command provider keep the values of
            // the last load.
            _ipmContentProvider.ContentChanged -= OnIpmContentChanged;
        }

        private void OnIpmContentChanged(object sender, System.EventArgs args)
        {
            OnIpmContentChanged();
        }

        private void OnIpmContentChanged()
        {
            // The load runs on the exclusive scheduler; the subclass hook and HasContent are
            // applied on the UI thread after it completes.
            OnIpmContentChangedAsync().ContinueOnUi(midTermUpgradeContent =>
            {
                OnIpmContentChanged(midTermUpgradeContent);
                HasContent = midTermUpgradeContent.HasValue;
            });
        }

        private Task<Option<MidTermUpgrade>> OnIpmContentChangedAsync()
        {
            return Task.Factory.StartNew(
                () =>
                {
                    _tracer.TraceInformation("Update MidTerm promo bar");
                    var midTermUpgradeContent = _ipmContentProvider.GetContent();
                    // With content the command provider is filled, otherwise its ContentId is
                    // cleared. A statistic follows only for a new id: old None with new "a" sends,
                    // and old "a" with new "a" does not.
                    midTermUpgradeContent
                        .Do(EnrichCommandProvider)
                        .Otherwise(ResetCommandProvider)
                        .If(content => !_ipmContent.Lift(oldContent => oldContent.ContentId).Equals(Option.FromReference(content.ContentId)))
                        .Do(SendShowStatistics);

                    // Stored after the comparison above, so the next load compares against this
                    // result.
                    _ipmContent = midTermUpgradeContent;
                    return midTermUpgradeContent;
                }, CancellationToken.None, TaskCreationOptions.HideScheduler, _exclusiveScheduler);
        }

        private void EnrichCommandProvider(MidTermUpgrade midTermUpgradeContent)
        {
            _commandProvider.ContentId = midTermUpgradeContent.ContentId;
            // Each load builds a fresh scenario that carries the content and whether the provider
            // treats it as its default content.
            _commandProvider.PurchaseScenario = CreatePurchaseScenario(_productType, _purchaseScenarioHolder)
                .AddIpmContent(midTermUpgradeContent, _ipmContentProvider.IsDefault(midTermUpgradeContent))
                .InitializeCustomTracking();
        }

        private void ResetCommandProvider()
        {
            // Only the id is cleared; PurchaseScenario keeps the value set by the last load that
            // had content.
            _commandProvider.ContentId = string.Empty;
        }

        private void SendShowStatistics(MidTermUpgrade ipmContent)
        {
            // Null content or an empty id only writes a trace; otherwise the statistic is sent on
            // the UI thread.
            if (!string.IsNullOrEmpty(ipmContent?.ContentId))
            {
                Executers.InUiAsync(() => _uiEventIpmStatisticsSender.SendShownStatistic(this, ipmContent.ContentId, EventGroup.Promotion));
            }
            else
            {
                _tracer.TraceInformation(
                    $"{nameof(SendShowStatistics)} skipped because ContentId is empty ipmContent={ObjectDumper.Dump(ipmContent)}");
            }
        }

        /// <summary>
        /// None when nothing has loaded yet or the last load returned no content.
        /// </summary>
        protected Option<string> _ipmContentId => _ipmContent.Lift(content => content.ContentId);

    }
}
