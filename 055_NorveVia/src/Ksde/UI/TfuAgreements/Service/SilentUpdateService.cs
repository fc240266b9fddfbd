/*
 * Drives the agreement steps shown after a silent product update. It decides whether agreement
 * text and a welcome message are needed, and maps the agreement ids reported by the update facade
 * into agreement types. It then narrows those types to the ones the user must accept and records
 * acceptance through the agreements manager. All three dependencies are built from factories on
 * first use and reused afterwards. SetAccepted is the step that clears the facade's
 * successfully-upgraded flag.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Log;

namespace NorveVia.Ksde.UI.TfuAgreements.Service
{
    public sealed class SilentUpdateService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.Tfu);

        private readonly Lazy<IProductUpdateFacade> _productUpdateFacade;
        private readonly Lazy<ILegalAspectsService> _legalAspectsService;
        private readonly Lazy<AgreementsManager> _agreementsManager;

        public SilentUpdateService(
            [NotNull] Func<IProductUpdateFacade> productUpdateFacade,
            [NotNull] Func<ILegalAspectsService> legalAspectsService,
            [NotNull] Func<AgreementsManager> agreementsManager)
        {
            Guard.ArgumentIsNotNull(productUpdateFacade, nameof(productUpdateFacade));
            Guard.ArgumentIsNotNull(legalAspectsService, nameof(legalAspectsService));
            Guard.ArgumentIsNotNull(agreementsManager, nameof(agreementsManager));

            // Wrapping the factories in Lazy means building the service creates none of its
            // dependencies until a member needs them.
            _productUpdateFacade = new Lazy<IProductUpdateFacade>(productUpdateFacade);
            _legalAspectsService = new Lazy<ILegalAspectsService>(legalAspectsService);
            _agreementsManager = new Lazy<AgreementsManager>(agreementsManager);

            Tracer.TraceInformation("SilentUpdateService created");
        }

        /// <summary>
        /// The legal aspects rule is checked first; the agreements manager's GDPR flag is read only
        /// when that rule is false.
        /// </summary>
        public bool ShouldShowAgreementsText => _legalAspectsService.Value.ShowEulaNecessarily || _agreementsManager.Value.IsGdprRegion;

        public bool ShouldShowSuccessfullyUpgraded()
        {
            return _productUpdateFacade.Value.ShouldShowSuccessfullyUpgraded();
        }

        public bool ShouldShowWelcomeMessage()
        {
            // Requires both that agreement text is needed and that at least one agreement id is
            // pending after the upgrade. The facade is not queried when text is not needed.
            return ShouldShowAgreementsText
                   && _productUpdateFacade.Value.GetAgreementIdsToShowAfterSuccessfullUpgrade().Any();
        }

        public AgreementType[] GetChangedAgreements()
        {
            // Builds the array once so that the log line and the returned value match; an empty
            // result logs nothing after the colon.
            AgreementType[] changedAgreements = _productUpdateFacade.Value
                .GetAgreementIdsToShowAfterSuccessfullUpgrade()
                .Select(_agreementsManager.Value.GetAgreementType)
                .ToArray();
            Tracer.TraceInformation($"Get changed agreements: {string.Join(", ", changedAgreements)}");
            return changedAgreements;
        }

        public AgreementType[] GetAgreementsToAccept(IEnumerable<AgreementType> changedAgreements)
        {
            // When no agreement text is required, the EULA is dropped. Except also removes
            // duplicates, so [Eula, Ksn, Ksn] becomes [Ksn]. When text is required, the input is
            // copied unchanged, duplicates included.
            var agreements = ShouldShowAgreementsText
                ? changedAgreements
                : changedAgreements.Except(new[] { AgreementType.Eula });

            return agreements.ToArray();
        }

        public void SetAccepted(IEnumerable<AgreementType> acceptedAgreements)
        {
            foreach (AgreementType agreement in acceptedAgreements)
            {
                // Agreements whose acceptance the manager cannot record are logged and skipped
                // instead of set.
                if (!_agreementsManager.Value.IsAcceptanceFactSupported(agreement))
                {
                    Tracer.TraceInformation(
                        $"Skip acceptance setting for agreement {agreement} because acceptance fact is not supported.");

                    continue;
                }

                _agreementsManager.Value.SetAcceptance(agreement, true);
            }

            // Runs after the loop even when nothing was set or the input was empty, so the upgrade
            // notice is cleared once acceptance has been handled.
            _productUpdateFacade.Value.ResetShouldShowSuccessfullyUpgraded();
        }

        private void SendUserAction(ProductUpdateUserAction actionType)
        {
            // Logs the action type before forwarding it to the update facade.
            Tracer.TraceInformation($"Send user action: {actionType}");
            _productUpdateFacade.Value.UserAction(actionType);
        }
    }
}
