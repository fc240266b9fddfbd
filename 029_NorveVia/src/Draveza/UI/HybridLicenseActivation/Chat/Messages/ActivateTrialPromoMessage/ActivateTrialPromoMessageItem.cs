/*
 * Drives a license-activation chat message that offers trial tiers. The constructor builds tier
 * view models from the handler's trial offer settings, or from the lowest trial tiers when there
 * are none. It then selects one tier and wires commands that either start the trial or decline it
 * through the handler. If no tier qualifies, it activates the free license at once and returns
 * before any command is built. Activation and deactivation attach and detach the tier-selection
 * handler. The interface methods at the end add the selected tier and trial opt-out content to UI
 * event statistics.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.SignIn;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage.Services.Interfaces;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.TryTrialOffer;
using NorveVia.Kis.UI.Services.KnownTierConverter;
using NorveVia.Kis.UI.Services.PromotabilityProviders;
using NorveVia.Kis.UI.Services.PromotabilityProviders.Interfaces;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Common.Services.Purchase.Scenarios;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.ApplicationButtonStatistics.Interfaces;
using NorveVia.Platform.UI.Shell.Ipm.Interfaces;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.Services.PromotableTierProviders;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Enums;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.ActivateTrialPromoMessage
{
    [UiEventStatistics]
    public sealed partial class ActivateTrialPromoMessageItem
        : LicenseActivationMessageItem<IHybridActivationActivateTrialPromoHandler>,
            IUiEventModifierForCommandClick,
            IUiEventModifierForShown,
            ICommandTechnicalIdModifier
    {
        /// <summary>
        /// Tier that the trial command acts on. SelectFirstAvailableTier sets it first, and
        /// TierSelectedHandler updates it whenever the user picks another tier.
        /// </summary>
        private KnownTiers _selectedTier;
        /// <summary>
        /// Read once after the tiers are known. A TrialOptOut value sends trial activation through
        /// the purchase-action path instead of a direct opt-out page.
        /// </summary>
        private readonly StartupScenarioType _startupScenarioType;
        private readonly NavigateCommand _activateTrialTierCommand;
        private readonly TryTrialOfferStatisticsSink _tryTrialOfferStatisticsSink;
        private readonly ITryTierButtonHelper _tryTierButtonHelper;
        private readonly ITryTierButtonStatisticsSender _tryTierButtonStatisticsSender;
        private readonly ITierControlViewModelFactory _tierControlViewModelFactory;
        /// <summary>
        /// Provider's tier, converted to KnownTiers. GetPromotableTier uses it unless several tiers
        /// are shown and the tier is undefined or a custom tier is present.
        /// </summary>
        private readonly KnownTiers _promotableTier;

        public ActivateTrialPromoMessageItem(
            IHybridActivationActivateTrialPromoHandler handler,
            IWizardViewModel wizardViewModel,
            TryTrialOfferStatisticsSink tryTrialOfferStatisticsSink,
            ITryTierButtonHelper tryTierButtonHelper,
            ITryTierButtonStatisticsSender tryTierButtonStatisticsSender,
            IPromotableTierProvider promotableTierProvider,
            IPromotableFeatureProvider promotableFeatureProvider,
            IKnownTierConverter knownTierConverter,
            ITierControlViewModelFactory tierControlViewModelFactory,
            IPurchaseUrlProvider purchaseUrlProvider,
            PurchaseScenarioHolder purchaseScenarioHolder,
            IOpenUrlService openUrlService,
            Func<UcpService> ucpService)
            : base(handler, wizardViewModel)
        {
            // Start with only free activation offered. The CanSkip check at the end of the
            // constructor can reverse these four values.
            CanSignIn = false;
            CanEnterActivationCode = false;
            CanActivateFree = true;
            IsRegistered = false;

            Guard.ArgumentIsNotNull(knownTierConverter);
            Guard.ArgumentIsNotNull(promotableTierProvider);
            Guard.ArgumentIsNotNull(promotableFeatureProvider);
            Guard.ArgumentIsNotNull(openUrlService);
            Guard.ArgumentIsNotNull(purchaseUrlProvider);
            Guard.ArgumentIsNotNull(purchaseScenarioHolder);
            Guard.ArgumentIsNotNull(ucpService);
            _tryTrialOfferStatisticsSink = Guard.EnsureArgumentIsNotNull(tryTrialOfferStatisticsSink);
            _tryTierButtonHelper = Guard.EnsureArgumentIsNotNull(tryTierButtonHelper);
            _tryTierButtonStatisticsSender = Guard.EnsureArgumentIsNotNull(tryTierButtonStatisticsSender);
            _tierControlViewModelFactory = Guard.EnsureArgumentIsNotNull(tierControlViewModelFactory);

            var promotableFeature = promotableFeatureProvider.GetPromotableFeature();
            Tracer.TraceInformation($"Promotable feature is: {promotableFeature}");
            _promotableTier = knownTierConverter.FromPromotableTier(promotableTierProvider.GetPromotableTier());            
            // AvailableTiers must be built before anything below, because tier selection, the
            // statistics loop and GetPromotableTier all read it.
            AvailableTiers = GetAvailableTiers(promotableFeature, handler);
            Tracer.TraceInformation(
                $"Available tiers: [{string.Join(", ", AvailableTiers
                    .Select(availableTier => availableTier.Tier)
                    .ToArray())}]");
            Tracer.TraceInformation($"Promotable tier is: {PromotableTier}");

            // No tier to offer means the message skips itself and activates free. Because of the
            // early return, the startup scenario and all commands keep their default values.
            if (!AvailableTiers.Any())
            {
                Tracer.TraceInformation(
                    "Skip trial promo and therefore activate free, since available tiers list is empty");
                Handler.ActivateFree();

                return;
            }
            
            // Runs only after the empty check, since SelectFirstAvailableTier falls back to
            // AvailableTiers[0].
            SelectFirstAvailableTier();

            _startupScenarioType = Handler.GetActivationContext().StartupScenarioType;
            
            // In the TrialOptOut scenario, a purchase scenario is created and tagged here, before
            // the trial command later passes purchaseScenarioHolder.CurrentScenario to OpenUrl.
            if (_startupScenarioType == StartupScenarioType.TrialOptOut)
            {
                var purchaseScenario = purchaseScenarioHolder.CreateScenario("TrialOptOut.FRW");
                purchaseScenario.AddViewTag("TrialOptOutFRWChatMessage");
            }
            
            // The enum value of the selected tier, cast to uint, is the tier id passed to the
            // handler, the statistics sink and the IPM content lookup.
            _activateTrialTierCommand = new NavigateCommand(() =>
            {
                var trialPromoTier = (uint) _selectedTier;

                Tracer.TraceInformation($"Activate trial for {_selectedTier} tier");
                tryTrialOfferStatisticsSink.Activate(trialPromoTier);

                TrySendApplicationButtonClickStatistics(trialPromoTier);

                var ipmContent = Handler.GetTrialOptOutContent(trialPromoTier);
                var skipOptOutOffer = _startupScenarioType == StartupScenarioType.TrialOptOut;
                var hasTrialOptOutUrl =
                    ipmContent.HasValue && _tryTierButtonHelper.HasTrialOptOutUrl(ipmContent.Value);

                // Branch choice. With an opt-out URL outside TrialOptOut, the IPM target opens and
                // the handler waits. In TrialOptOut, a purchase action opens and the handler
                // waits. In every other case the trial activates directly.
                if (hasTrialOptOutUrl && !skipOptOutOffer)
                {
                    openUrlService.OpenUrl(ipmContent.Value.Target, EmptyPurchaseScenario.Instance);
                    // Wait a response from a landing page
                    Handler.ExecuteWaitTrialOptOut(trialPromoTier);
                }
                else if (skipOptOutOffer)
                {
                    // In TrialOptOut with no IPM content, UrlTemplate is empty and no content is
                    // added to the scenario, but the handler still waits for the landing page.
                    var purchaseActionParams = new PurchaseActionParams
                    {
                        ActionType = PurchaseAction.ProtectionChatWindow,
                        ActionItem = "ipm.Chat.TrialOptOutOffer",
                        UrlTemplate = hasTrialOptOutUrl ? ipmContent.Value.Target : string.Empty,
                        TargetTierId = trialPromoTier
                    };
                    var action = purchaseUrlProvider.GetPurchaseAction(purchaseActionParams);
                    action.EnsureIsNotNull();
                    // IPM content is attached to the current purchase scenario only when the
                    // handler returned some.
                    if (ipmContent.HasValue)
                    {
                        purchaseScenarioHolder.CurrentScenario.AddIpmContent(ipmContent.Value);
                    }

                    openUrlService.OpenUrl(action, string.Empty, purchaseScenarioHolder.CurrentScenario);
                    // Wait a response for OpenBrowser command of a landing page
                    Handler.ExecuteWaitTrialOptOut(trialPromoTier);
                }
                else
                {
                    Handler.ActivateTrialTier(trialPromoTier);
                }
            }, () =>
            {
                Tracer.TraceDebug($"Check if command {nameof(ActivateTrialTierCommand)} is external for {_selectedTier} tier");
                var trialPromoTier = (uint) _selectedTier;
                var skipOptOutOffer = _startupScenarioType == StartupScenarioType.TrialOptOut;
                var ipmContent = Handler.GetTrialOptOutContent(trialPromoTier);
                var isExternal = (ipmContent.HasValue &&
                    _tryTierButtonHelper.HasTrialOptOutUrl(ipmContent.Value) &&
                    !skipOptOutOffer) || skipOptOutOffer;
                Tracer.TraceDebug($"The command {nameof(ActivateTrialTierCommand)} {nameof(isExternal)}={isExternal}");
                return isExternal;
            });

            // Each declining command reports TrialOfferDeclined before handing control to the
            // handler, so declines are counted the same way whichever path is taken.
            ActivateFreeCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Activate free");

                tryTrialOfferStatisticsSink.TrialOfferDeclined();

                Handler.ActivateFree();
            });
            EnterActivationCodeCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("EnterActivationCode");

                tryTrialOfferStatisticsSink.TrialOfferDeclined();

                Handler.EnterActivationCode();
            });
            SignInCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("SignIn");

                tryTrialOfferStatisticsSink.TrialOfferDeclined();

                Handler.SignIn();
            });

            // Shown statistics go out once per construction. The per-tier button statistics reach
            // sendStatisticsAction only for tiers whose IPM content has an opt-out URL.
            tryTrialOfferStatisticsSink.TryTrialWindowShown();

            AvailableTiers.ForEach(trialView =>
                TrySendApplicationButtonShowStatistics((uint) trialView.Tier)
                );

            // When the handler cannot skip this step, sign-in and activation code replace free
            // activation. The UcpService factory is called only on this path, to read
            // IsRegistered.
            if (!Handler.CanSkip())
            {
                CanSignIn = true;
                CanEnterActivationCode = true;
                CanActivateFree = false;
                IsRegistered = ucpService().IsRegistered;
            }
        }

        /// <summary>
        /// Tier view models are subscribed here and unsubscribed in OnDeactivate. The pairing keeps
        /// each view model subscribed at most once while the message is active.
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            AvailableTiers.ForEach(
                availableTier => availableTier.TierSelectedEvent += TierSelectedHandler);
        }

        protected override void OnDeactivate()
        {
            base.OnDeactivate();
            AvailableTiers.ForEach(
                availableTier => availableTier.TierSelectedEvent -= TierSelectedHandler);
        }

        public bool AreMultipleTiersAvailable => AvailableTiers.Length > 1;

        public KnownTiers PromotableTier => GetPromotableTier();

        public ICommand ActivateTrialTierCommand => _activateTrialTierCommand;

        public ICommand ActivateFreeCommand { get; }

        public ICommand EnterActivationCodeCommand { get; }

        public ICommand SignInCommand { get; }

        public bool CanSignIn { get; }

        public bool CanEnterActivationCode { get; }

        public bool CanActivateFree { get; }

        public bool IsRegistered { get; }

        public TierControlViewModel[] AvailableTiers { get; }

        /// <summary>
        /// With more than one tier and either an undefined provider tier or any custom tier, the
        /// highest tier value wins. Example: tiers with values 2 and 5 and an undefined provider
        /// tier give 5. A single tier always returns the provider tier.
        /// </summary>
        private KnownTiers GetPromotableTier()
        {
            return AvailableTiers.Length > 1 && 
                (_promotableTier == KnownTiers.Undefined || 
                    AvailableTiers.Any(t => t.IsCustomTier)) ?
                AvailableTiers.Select(vm => vm.Tier).Max() : _promotableTier;
        }

        /// <summary>
        /// Trial tiers are sorted ascending. Without settings, the two lowest tiers become
        /// promotable view models, or fewer if fewer exist. With settings, the left and right
        /// blocks pair with the handler's default promo tiers by position.
        /// </summary>
        private TierControlViewModel[] GetAvailableTiers(PromotableFeature promotableFeature,
            IHybridActivationActivateTrialPromoHandler handler)
        {
            var availableTrialTiers = Handler.GetTrialTiers().OrderBy(t => t).ToList();

            Tracer.TraceDebug("Getting FrwTrialOfferSettings");
            Option<FrwTrialOfferSettings> frwTrialOfferSettings = handler.GetFrwTrialOfferSettings();

            if (!frwTrialOfferSettings.HasValue)
            {
                Tracer.TraceInformation(
                    "FrwTrialOfferSettings has not value. Using default trial offer tiers");

                var defaultTrialOfferTiers = availableTrialTiers.Take(2);
                return defaultTrialOfferTiers
                    .Select(tier =>
                        _tierControlViewModelFactory.CreatePromotable(tier.Cast<KnownTiers>(), promotableFeature))
                    .ToArray();
            }

            FrwTrialOfferBlock leftFrwTrialOfferBlock = frwTrialOfferSettings.Value.LeftBlock;
            FrwTrialOfferBlock rightFrwTrialOfferBlock = frwTrialOfferSettings.Value.RightBlock;

            Tracer.TraceInformation($"FrwTrialOfferSettings obtained. " +
                $"Left block {leftFrwTrialOfferBlock.Behavior}, Right block {rightFrwTrialOfferBlock.Behavior}.");

            var defaultOfferTiers = handler.GetDefaultPromoTiers();

            // Zip stops at the shorter sequence. If only one default promo tier is returned, the
            // right block is never evaluated.
            return new[] { leftFrwTrialOfferBlock, rightFrwTrialOfferBlock }
                .Zip(defaultOfferTiers, (trialOfferBlock, defaultTier) =>
                {
                    // Undefined blocks are dropped. Dynamic blocks yield a customizable view model
                    // only when tier settings exist and the tier is a trial tier. Static and
                    // unrecognised behaviours use the block's default tier, and only when it is
                    // also a trial tier.
                    switch (trialOfferBlock.Behavior)
                    {
                        case FrwTrialOfferBlockBehavior.Undefined:
                            return null;
                        case FrwTrialOfferBlockBehavior.DynamicPromoSourceChoice:
                            if (!trialOfferBlock.TierSettings.HasValue)
                            {
                                return null;
                            }

                            var dynamicPromoTier = trialOfferBlock.TierSettings.Value.TierId;
                            if (!availableTrialTiers.Contains(dynamicPromoTier))
                            {
                                return null;
                            }

                            return _tierControlViewModelFactory.CreateCustomizable(dynamicPromoTier.Cast<KnownTiers>(),
                                trialOfferBlock.TierSettings.Value);
                        case FrwTrialOfferBlockBehavior.StaticPromo:
                        default:
                            return availableTrialTiers
                                .Where(tier => tier == defaultTier)
                                .Select(tier => _tierControlViewModelFactory.CreatePromotable(tier.Cast<KnownTiers>(), promotableFeature))
                                .FirstOrDefault();
                    }
                })
                .WhereNotNull()
                .ToArray();
        }

        /// <summary>
        /// The handler's trial opt-out content is looked up for the tier. sendStatisticsAction runs
        /// only when that content exists and has an opt-out URL, and otherwise nothing is sent.
        /// </summary>
        private void TrySendApplicationButtonStatistics(string eventType, uint trialTier,
            Action<TryTierButton> sendStatisticsAction)
        {
            Trace.TraceInformation($"Try to send Application Button {eventType} Statistics by {trialTier} tier");

            Handler.GetTrialOptOutContent(trialTier)
                .If(content => _tryTierButtonHelper.HasTrialOptOutUrl(content))
                .Do(content => sendStatisticsAction(content));
        }

        /// <summary>
        /// Only trial-command clicks are enriched. The IPM content id is attached only when content
        /// exists and its ContentId parses as a Guid, and otherwise the event goes out unchanged.
        /// </summary>
        public void ModifyCommandClickEvent(CommandInfo command,
            UiEventBuilder builder)
        {
            if (command.Command != ActivateTrialTierCommand) return;

            var selectedTier = (uint) _selectedTier;
            var ipm = Handler.GetTrialOptOutContent(selectedTier);
            if (!ipm.HasValue) return;
            if (!Guid.TryParse(ipm.Value.ContentId, out var ipmContentIdGuid)) return;

            var data = new ClickChatWithImpData
            {
                ContentID = ipmContentIdGuid
            };
            builder.SetData(data);
        }
        /// <summary>
        /// Appended to the trial command's technical id to record whether opt-out IPM content
        /// existed for the selected tier.
        /// </summary>
        private enum IpmContentPresents : int
        {
            NoIpm = 0,
            HasIpm = 1
        }
        /// <summary>
        /// The trial command id records the selected tier plus HasIpm or NoIpm. The sign-in id
        /// records IsRegistered. Other commands get nothing extra.
        /// </summary>
        public void ModifyCommandTechnicalId(CommandInfo command,
            TechnicalIdBuilder builder)
        {
            if (command.Command == ActivateTrialTierCommand)
            {
                var selectedTier = (uint)_selectedTier;
                var ipmContentPresents = Handler.GetTrialOptOutContent(selectedTier);
                builder
                    .AppendCommandTypeEnum(_selectedTier)
                    .AppendEnum(ipmContentPresents.HasValue 
                        ? IpmContentPresents.HasIpm
                        : IpmContentPresents.NoIpm);
            }
            else if (command.Command == SignInCommand)
            {
                builder.AppendFlag(nameof(IsRegistered), IsRegistered);
            }
        }

        /// <summary>
        /// Unlike the click modifier, this reads the ContentId of the FRW trial offer settings, not
        /// the per-tier opt-out content. Missing settings or a non-Guid id leave the event
        /// unchanged.
        /// </summary>
        public void ModifyWindowShownEvent(UiEventBuilder builder)
        {
            var ipm = Handler.GetFrwTrialOfferSettings();
            if (!ipm.HasValue) return;
            if (!Guid.TryParse(ipm.Value.ContentId, out var ipmContentIdGuid)) return;

            var data = new ChatMessageShownData
            {
                ContentID = ipmContentIdGuid
            };
            builder.SetData(data);
        }

        /// <summary>
        /// Closing is recorded on every exit, whether or not the window itself is closing, and the
        /// default exit behaviour is always returned.
        /// </summary>
        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            Tracer.TraceInformation($"Send statistics on exit from activation scenario");
            _tryTrialOfferStatisticsSink.TryTrialWindowClosed();
            return ExitBehaviour.Default;
        }

        /// <summary>
        /// The first view model flagged as the default offer wins, otherwise the first one in
        /// order. The chosen view model is marked selected so the UI and _selectedTier agree.
        /// </summary>
        private void SelectFirstAvailableTier()
        {
            var defaultOfferModel = AvailableTiers.FirstOrDefault(t => t.IsDefaultOffer) ??
                                    AvailableTiers[0];
            defaultOfferModel.IsSelected = true;
            _selectedTier = defaultOfferModel.Tier;
        }

        /// <summary>
        /// The external-ness predicate depends on _selectedTier, so the command is told to
        /// re-evaluate it after every selection change.
        /// </summary>
        private void TierSelectedHandler(object sender, SelectedTierEventArgs args)
        {
            _selectedTier = args.SelectedTier;
            _activateTrialTierCommand.RaiseIsExternalChanged();
        }
    }
}
