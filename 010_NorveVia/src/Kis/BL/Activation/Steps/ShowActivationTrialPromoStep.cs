/*
 * Shows the trial promo offer and reacts to the user's choice. Execute copies the trial tiers,
 * button customizations, offer settings and supported promo tiers from its arguments into fields,
 * then reports CustomerOfferSecondLevel with itself as handler. The UI calls back through the
 * handler: choosing a tier stores it and starts the request, and the IssueLicense override then
 * asks the account service for a trial of that tier. The other callbacks move to the free, opt-out
 * wait, sign-in or activation code steps. Execute overwrites most fields on each call, so one
 * instance can serve repeated runs.
 */
namespace NorveVia.Kis.BL.Activation.Steps
{
    using System.Collections.Generic;
    using System.Linq;
    using Platform.NativeInterop.Eka.Bl.Activation;
    using Platform.NativeInterop.Eka.Ipm;
    using Contracts;
    using Contracts.HybridLicensing;
    using Contracts.HybridLicensing.Handlers;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Framework.Guards;
    using KLDT = NorveVia.Platform.NativeInterop.Eka;


    /// <summary>
    /// Аргументы для перехода в промо триала
    /// </summary>
    internal sealed class ShowActivationTrialPromoArgs
    {
        public required IList<TryTierButton> TryTierButtons { get; set; }
        public IList<uint> TrialTiersAvailable { get; set; } = [];
        public Option<FrwTrialOfferSettings> FrwTrialOfferSettings { get; set; } = Option<FrwTrialOfferSettings>.None;

        /// <summary>
        /// None, or Some of an empty list, both make GetDefaultPromoTiers fall back to the
        /// service's promotable tiers, because only a count above zero uses this list.
        /// </summary>
        public Option<IList<uint>> SupportedPromoTiers { get; set; } = Option.None<IList<uint>>();
    }


    /// <summary>
    /// Промо пробника
    /// </summary>
    internal sealed class ShowActivationTrialPromoStep : BaseIssueAccountLicenseStep, IScenarioStep<ShowActivationTrialPromoArgs>, IHybridActivationActivateTrialPromoHandler
    {
        /// <summary>
        /// Set only by the constructor, true by default, and returned as is by CanSkip.
        /// </summary>
        private bool _canSkip;

        // Триал тиры
        private IList<uint> _trialTiers;

        // Кастомизация кнопок пробника
        private IList<TryTierButton> _trialButtonsCustomization;

        private Option<FrwTrialOfferSettings> _trialOfferSettings;

        // выбранный тир триала
        private uint _selectedTierId;

        private IList<uint> _supportedPromoTiers;

        public ShowActivationTrialPromoStep(bool canSkip = true)
        {
            _canSkip = canSkip;
            _trialTiers = [];
            _trialButtonsCustomization = [];
            _trialOfferSettings = Option<FrwTrialOfferSettings>.None;
            _supportedPromoTiers = [];
        }

        /// <summary>
        /// Not required, so it may be left null; the ActivateFree callback guards against that
        /// before running it.
        /// </summary>
        public IScenarioStep ActivateFree { get; set; } = null!;

        /// <summary>
        /// May also be left null; ExecuteWaitTrialOptOut guards on it before running it.
        /// </summary>
        public IScenarioStep WaitTrialOptOut {  get; set; } = null!;


        /// <summary>
        /// Контекст активации пробника
        /// </summary>
        public void Execute(ShowActivationTrialPromoArgs args)
        {
            Guard.ArgumentIsNotNull(args);

            // A null tier list is stored as empty, so GetTrialTiers never returns null.
            _trialTiers = args.TrialTiersAvailable ?? [];

            // A null list keeps the customization from an earlier run instead of clearing it.
            if (args.TryTierButtons is not null)
                _trialButtonsCustomization = args.TryTierButtons;

            _trialOfferSettings = args.FrwTrialOfferSettings;

            // A None option clears the supported tiers, so a reused step falls back to the
            // service's promotable tiers.
            if (args.SupportedPromoTiers is not null && args.SupportedPromoTiers.HasValue)
                _supportedPromoTiers = args.SupportedPromoTiers.Value;
            else
                _supportedPromoTiers = [];

            // The UI answers through the handler methods below; nothing else happens until one of
            // them is called.
            ReportState(HybridLicensingState.CustomerOfferSecondLevel, this);
        }


        /// <summary>
        /// Кастомизация пробника
        /// </summary>
        /// <param name="trialTier"> Номер тира </param>
        /// <returns> Список кастомизации кнопок </returns>
        public Option<TryTierButton> GetTrialOptOutContent(uint trialTier) => 
            !_trialButtonsCustomization.Any()
                ? Option.None<TryTierButton>()
                : Option.FromReference(_trialButtonsCustomization.FirstOrDefault(content => content.TierId == trialTier));


        /// <summary>
        /// Получение настроек для кнопок в промо пробника по сертификату
        /// </summary>
        /// <returns>Лист настроек с доступностью и ссылками </returns>
        public Option<FrwTrialOfferSettings> GetFrwTrialOfferSettings () => _trialOfferSettings;

        protected override bool ShouldSwitchToWaitingActivationOnCancel()
        {
            return false;
        }

        /// <inheritdoc />
        protected override KLDT.ResultCode IssueLicense(out IssuedLicenseType issuedType, out KLDT.ICancellable cancellable)
        {
            // The tier comes from the field, so it must be set by ActivateTrialTier first; on a
            // fresh instance it is zero.
            Trace.TraceInformation($"Requesting trial license: {_selectedTierId}");
            issuedType = IssuedLicenseType.Trial;
            return Services.UcpAccountRequests.IssueTrialLicense(_selectedTierId, this, out cancellable);
        }

        /// <inheritdoc />
        bool IHybridActivationActivateTrialPromoHandler.ActivateFree()
        {

            Controller.ExecuteStep(Guard.EnsureIsNotNull(ActivateFree));

            return true;
        }


        /// <inheritdoc />
        bool IHybridActivationActivateTrialPromoHandler.ActivateTrialTier(uint trialTier)
        {
            // The tier is stored before StartRequest, because IssueLicense reads the field and
            // takes no tier parameter.
            _selectedTierId = trialTier;
            StartRequest();

            return true;
        }

        /// <inheritdoc />
        bool IHybridActivationActivateTrialPromoHandler.ExecuteWaitTrialOptOut(uint trialTier)
        {
            // Stores the tier but starts no request; only the WaitTrialOptOut step runs.
            _selectedTierId = trialTier;

            Controller.ExecuteStep(Guard.EnsureIsNotNull(WaitTrialOptOut));

            return true;
        }

        /// <inheritdoc />
        bool IHybridActivationActivateTrialPromoHandler.SignIn() => ChangeUser();

        /// <inheritdoc />
        bool IHybridActivationActivateTrialPromoHandler.EnterActivationCode()
        {
            // EnterActivationCode is inherited from the base step; the guard throws if it was
            // never set.
            Controller.ExecuteStep(Guard.EnsureIsNotNull(EnterActivationCode));

            return true;
        }

        /// <inheritdoc />
        bool IHybridActivationActivateTrialPromoHandler.CanSkip() => _canSkip;

        /// <inheritdoc />
        IList<uint> IHybridActivationActivateTrialPromoHandler.GetDefaultPromoTiers() =>
            _supportedPromoTiers.Count > 0 ? _supportedPromoTiers : Services.PromotableTrialTiers();

        /// <inheritdoc />
        IList<uint> IHybridActivationActivateTrialPromoHandler.GetTrialTiers() => _trialTiers;
    }
}
