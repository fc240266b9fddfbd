/*
 * Shows an in-product promo banner whose text, icon and button link come from an IPM content
 * provider. Activate subscribes to the provider's change event and loads at once. Each load reads
 * content on a dedicated background scheduler, then applies the result on the UI thread: new
 * content is stored, a purchase scenario is created, a "shown" statistic is sent and the bound
 * properties are refreshed. Missing content hides the banner. The stored content is shared state
 * read by the open-URL command, its can-execute check and click statistics, so all three need
 * content to be loaded first.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;

using JetBrains.Annotations;

using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Services.Purchase;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Common;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Platform.Ipm.Services;

using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;

using NorveVia.UI.Framework.ThirdParty.Threading;

namespace NorveVia.Kis.UI.Ipm.MidTerm.ViewModel
{
    [UiEventStatistics(Send = Send.Both)]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public sealed class MidTermLicensePromoPanelViewModel
        : BaseViewModel, IUiEventModifierForClick, IActivationAware
    {
        /// <summary>
        /// Конструктор промо баннера.
        /// </summary>
        public MidTermLicensePromoPanelViewModel(
            IpmContentProvider<MidTermUpgrade> midTermUpgradeContentProvider,
            UiEventIpmStatisticsSender uiEventIpmStatisticsSender,
            IOpenUrlService openUrlService,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ProductType productType)
        {
            _productType = productType;
            _openUrlService = Guard.EnsureArgumentIsNotNull(openUrlService);
            _purchaseScenarioHolder = Guard.EnsureArgumentIsNotNull(purchaseScenarioHolder);
            _uiEventIpmStatisticsSender = Guard.EnsureArgumentIsNotNull(uiEventIpmStatisticsSender);
            _midTermUpgradeContentProvider = Guard.EnsureArgumentIsNotNull(midTermUpgradeContentProvider);

            // The command can run only while content is stored and its ButtonUrl is non-empty;
            // because this predicate reads a field rather than a bindable property, HasContent
            // raises CanExecuteChanged to refresh it.
            _openUrlCommand = new NavigateCommand(OpenUrlCommandHandler, () => !string.IsNullOrEmpty(_midTermUpgradeContent.Lift(content => content.ButtonUrl).Unwrap()), () => true);
        }

        public string Title
        {
            get => _title;
            set => this.SetProperty(ref _title, value);
        }

        public string Description
        {
            get => _description;
            set => this.SetProperty(ref _description, value);
        }

        public string ButtonName
        {
            get => _buttonName;
            set => this.SetProperty(ref _buttonName, value);
        }

        public ImageSource ProductIcon
        {
            get => _productIcon;
            private set => this.SetProperty(ref _productIcon, value);
        }

        public bool HasContent
        {
            get => _hasContent;
            // The callback re-evaluates the open-URL command whenever visibility changes, after
            // the new content has already been stored by UpdateMidTermUpgradeContent or cleared by
            // ResetMidTermUpgradeContent.
            private set => this.SetProperty(ref _hasContent, value, () =>
            {
                Tracer.TraceInformation($"Update {nameof(HasContent)} property from {_hasContent} to {value}.");
                _openUrlCommand.RaiseCanExecuteChanged();
            });
        }

        public ICommand OpenUrlCommand => _openUrlCommand;

        public void Activate()
        {
            // Subscribing before the immediate load means a change raised during or after
            // activation still triggers another load.
            _midTermUpgradeContentProvider.ContentChanged += OnMidTermUpgradeContentChanged;
            OnMidTermUpgradeContentChanged();
        }

        public void Deactivate()
        {
            // Only unsubscribes; the current content and property values stay as they are until
            // the next Activate.
            _midTermUpgradeContentProvider.ContentChanged -= OnMidTermUpgradeContentChanged;
        }

        void IUiEventModifierForClick.ModifyClickEvent(UiEventBuilder builder)
        {
            Guard.Assert(_midTermUpgradeContent.HasValue);
            // Guid.Parse throws a FormatException if ContentId is not in GUID format, so click
            // statistics rely on the provider returning GUID-formatted ids.
            builder.SetData(new UiStatisticsIpmData { ContentID = Guid.Parse(_midTermUpgradeContent.Value.ContentId) });
        }

        private void OnMidTermUpgradeContentChanged(object sender, EventArgs args)
        {
            OnMidTermUpgradeContentChanged();
        }

        private void OnMidTermUpgradeContentChanged()
        {
            // The provider read happens off the UI thread, and its result is applied on the UI
            // thread: Some leads to UpdateMidTermUpgradeContent and None to
            // ResetMidTermUpgradeContent.
            TryGetMidTermUpgradeContentAsync()
                .ContinueOnUi(midTermUpgradeContent => midTermUpgradeContent
                    .Do(UpdateMidTermUpgradeContent)
                    .Otherwise(ResetMidTermUpgradeContent));
        }

        private Task<Option<MidTermUpgrade>> TryGetMidTermUpgradeContentAsync()
        {
            // HideScheduler makes code inside GetContent see the default scheduler as current, so
            // work it starts is not queued onto _exclusiveScheduler.
            return Task.Factory.StartNew(() =>
                {
                    Tracer.TraceInformation("Update MidTerm license button.");
                    return _midTermUpgradeContentProvider.GetContent();
                },
                CancellationToken.None,
                TaskCreationOptions.HideScheduler,
                _exclusiveScheduler);
        }

        private void UpdateMidTermUpgradeContent(MidTermUpgrade midTermUpgradeContent)
        {
            Tracer.TraceInformation($"Received new {nameof(MidTermUpgrade)} IPM content with id = {midTermUpgradeContent.ContentId}. Content dump: {midTermUpgradeContent.Dump()}");

            // Content with the same ordinal ContentId is ignored entirely: no new scenario, no
            // second shown statistic and no property refresh. After a reset the field is None, so
            // the same id is applied again.
            if (_midTermUpgradeContent.HasValue
                && _midTermUpgradeContent.Value.ContentId.Equals(
                    midTermUpgradeContent.ContentId, StringComparison.Ordinal))
            {
                Tracer.TraceInformation("Recieved the same content, no need to update the current.");
                return;
            }

            // Storing the content first lets the command predicate and handler, and the click
            // statistics, read the new values before HasContent changes.
            _midTermUpgradeContent = Option.Some(midTermUpgradeContent);

            EnrichCommandProvider(midTermUpgradeContent);

            SendShowStatistics(midTermUpgradeContent);

            UpdateState(midTermUpgradeContent);
        }

        private void ResetMidTermUpgradeContent()
        {
            Tracer.TraceInformation($"Reset a {nameof(MidTermUpgrade)} IPM content.");

            _midTermUpgradeContent = Option.None<MidTermUpgrade>();
            // Title, Description, ButtonName and ProductIcon keep their previous values; only
            // HasContent hides them.
            HasContent = false;
        }

        private void EnrichCommandProvider(MidTermUpgrade midTermUpgradeContent)
        {
            _purchaseScenarioHolder
                .CreateScenario(PurchaseScenarioTypes.GetMidTermLicensePromoBarScenario(_productType))
                .AddIpmContent(midTermUpgradeContent, _midTermUpgradeContentProvider.IsDefault(midTermUpgradeContent))
                .InitializeCustomTracking();
        }

        private void UpdateState(MidTermUpgrade midTermUpgradeContent)
        {
            Title = midTermUpgradeContent.Title;
            Description = midTermUpgradeContent.Description;
            ButtonName = midTermUpgradeContent.ButtonName;
            // A null or empty IconUri clears the icon instead of asking ImageProvider for an
            // image.
            ProductIcon = string.IsNullOrEmpty(midTermUpgradeContent.IconUri)
                ? null
                : ImageProvider.GetImage(midTermUpgradeContent.IconUri);

            // Set last so the command's can-execute check is refreshed only after every other
            // property has been updated.
            HasContent = true;
        }

        /// <summary>
        /// При успешной загрузке IPM контента отправляем статистику.
        /// </summary>
        private void SendShowStatistics(MidTermUpgrade midTermUpgradeContent)
        {
            // The send is queued rather than run inline; it passes this view model, the content id
            // and the ProductMessage group.
            InUiAsync(() => _uiEventIpmStatisticsSender.SendShownStatistic(
                this,
                midTermUpgradeContent.ContentId,
                EventGroup.ProductMessage));
        }

        private void OpenUrlCommandHandler()
        {
            // Reached only through the command, whose can-execute check already requires stored
            // content with a non-empty URL; the null-or-empty check below repeats that rule.
            Guard.Assert(_midTermUpgradeContent.HasValue);

            var url = _midTermUpgradeContent.Value.ButtonUrl;
            Tracer.TraceInformation($"Open the browser at address {url}");

            if (!string.IsNullOrEmpty(url))
            {
                // The current scenario is the one most recently created in EnrichCommandProvider,
                // so the open request carries the purchase context of the displayed content.
                _openUrlService.OpenUrl(
                    url,
                    "MidTermUpgradeProfile", 
                    _purchaseScenarioHolder.CurrentScenario);
            }
        }

        /// <summary>
        /// None until a load returns content and again after a reset; all readers run on the UI
        /// thread.
        /// </summary>
        private Option<MidTermUpgrade> _midTermUpgradeContent = Option.None<MidTermUpgrade>();
        /// <summary>
        /// Created with a limit of one and used only for provider reads in
        /// TryGetMidTermUpgradeContentAsync.
        /// </summary>
        private readonly LimitedTaskScheduler _exclusiveScheduler = new LimitedTaskScheduler(1);
        private string _title;
        private string _description;
        private string _buttonName;
        private bool _hasContent;
        private ImageSource _productIcon;
        private readonly NavigateCommand _openUrlCommand;

        private readonly IOpenUrlService _openUrlService;
        private readonly PurchaseScenarioHolder _purchaseScenarioHolder;
        private readonly ProductType _productType;
        private readonly IpmContentProvider<MidTermUpgrade> _midTermUpgradeContentProvider;
        private readonly UiEventIpmStatisticsSender _uiEventIpmStatisticsSender;
    }
}
