/*
 * Runs an activation step that may need the user to accept a regional agreement before the request
 * goes on. StartRequest records the current feature set. It then either reports
 * BrinenoAgreementRequested with itself as the handler, or calls the subclass's
 * StartRequestWithoutAgreement directly. Accept records the agreement in the shared
 * ExecutionContext when it outranks the one already there, then continues the request; Reject
 * cancels the scenario. In GDPR regions, outside the listed scenarios, the acceptance of three
 * agreement types is snapshotted before the prompt. A cancel can then revoke agreements accepted
 * during the step, and StoreState can persist the ones that were not accepted at snapshot time.
 */
using System.Collections.Generic;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.UI.Core.Agreements;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using AgreementType = NorveVia.UI.Core.Agreements.AgreementType;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;
using FeatureSet = NorveVia.UI.Core.Agreements.FeatureSet;
using NorveVia.Kis.BL.Common;
using NorveVia.Platform.NativeInterop.Eka.CoreXmpp;
using NorveVia.UI.Framework.Extensions.Objects;

namespace NorveVia.Kis.BL.Activation.Steps
{
    internal abstract class BaseBrinenoAgreementRequestStep
        : MandatoryScenarioStepBase, IHybridActivationBrinenoAgreementAcceptanceHandler, IActivationStateStoreObject,
            IRejectMandatoryScenarioHandler
    {
        /// <summary>
        /// The agreement types whose acceptance is snapshotted by PrepareAgreementRevertIfCancelled
        /// and may be revoked in OnCancelled.
        /// </summary>
        private static readonly AgreementType[] _agreementVariations =
            [
                NorveVia.UI.Core.Agreements.AgreementType.ME, NorveVia.UI.Core.Agreements.AgreementType.CE, NorveVia.UI.Core.Agreements.AgreementType.KZ
            ];

        /// <summary>
        /// Scenarios in which IsNeedToRevokeBrinenoAgreementOnCancel returns false, so no snapshot
        /// is taken and nothing is revoked on cancel.
        /// </summary>
        private readonly ActivationScenarioType[] _scenariosWithoutRevoke =
            [
                ActivationScenarioType.UcpTrialSwitch, ActivationScenarioType.MigrationToLink
            ];

        /// <summary>
        /// Acceptance of each type in _agreementVariations at snapshot time. Null means no
        /// revocation is pending: the snapshot was never taken, was reset, or a cancel has already
        /// been handled.
        /// </summary>
        private Dictionary<AgreementType, bool>? _agreementStates;

        /// <summary>
        /// Tier and feature set returned to the agreement UI through GetTier and GetFeatureSet;
        /// null until StartRequest runs.
        /// </summary>
        private AgreementDisplayInfo? _agreementDisplayInfo = null;

        protected abstract BrinenoAgreementType AgreementType { get; }
        protected virtual bool ShowAgreementIntroduction => false;

        /// <summary>
        /// The base returns null, so FillAgreementDisplayInfo falls back to the current feature set
        /// with tier 0 unless a subclass supplies license info.
        /// </summary>
        protected virtual CheckInfo? LicenseInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Continuation used both when no agreement is needed and after the user accepts one.
        /// </summary>
        protected abstract void StartRequestWithoutAgreement();

        #region Overriden methods

        /// <summary>
        /// Revokes only agreements that were unaccepted in the snapshot but are accepted now, that
        /// is, accepted during this step. Timeouts, user cancels and cancels after activation was
        /// acquired leave acceptance as it is. Example: snapshot {ME:true, CE:false, KZ:false}, the
        /// user accepts CE, then the scenario is cancelled for another reason: CE is set back to
        /// not accepted and ME is untouched.
        /// </summary>
        public override void OnCancelled()
        {
            if (ExecutionContext.CancellationReason is not (CancellationReason.Timeout or CancellationReason.UserCancel) &&
                !ExecutionContext.IsActivationAcquired && _agreementStates != null)
            {
                foreach ((var type, var accepted) in _agreementStates)
                {
                    if (!accepted && Services.AgreementsManager.IsAgreementAccepted(type))
                    {
                        Trace.TraceInformation($"{type} agreement was accepted, revoking it on cancel");

                        Services.AgreementsManager.SetAcceptance(type, false);
                    }
                }

                // to avoid possible multiple cancel calls
                _agreementStates = null;
            }

            // The base cancel logic runs in every case, after any revocation.
            base.OnCancelled();
        }

        /// <summary>
        /// Writes nothing when there is no snapshot or when every snapshotted agreement was already
        /// accepted; otherwise stores the types that were not accepted at snapshot time.
        /// </summary>
        public virtual void StoreState(IActivationStateStorage storage)
        {
            if (_agreementStates == null)
            {
                return;
            }

            var list = new List<AgreementType>();
            foreach (KeyValuePair<AgreementType, bool> state in _agreementStates)
            {
                var type = state.Key;
                var accepted = state.Value;

                if (!accepted)
                {
                    list.Add(type);
                }
            }

            if (list.Count > 0)
            {
                storage.StoreNonAcceptedAgreementsOnStart(list);
            }
        }

        #endregion

        /// <summary>
        /// Display info is first set to the current feature set so GetFeatureSet has a value even
        /// when no agreement is needed. isMigrationAccepted only matters when LicenseInfo's feature
        /// set differs from the current one.
        /// </summary>
        protected void StartRequest(bool isMigrationAccepted)
        {
            _agreementDisplayInfo = new AgreementDisplayInfo
            {
                FeatureSet = (FeatureSet)Services.FeatureSetProvider.GetFeatureSet()
            };

            if (IsMyKAgreementAcceptanceRequired(AgreementType))
            {
                // The snapshot is taken before the request is reported, so it reflects acceptance
                // from before the user can act on the prompt.
                PrepareAgreementRevertIfCancelled();

                _agreementDisplayInfo = FillAgreementDisplayInfo(isMigrationAccepted, out string reason);

                Trace.TraceInformation("MyDaldario agreement (" +
                                       $"{AgreementType}) title TierId={_agreementDisplayInfo.TierId} FeatureSet={_agreementDisplayInfo.FeatureSet} " +
                                       $"reason={reason}");

                SendUcpActivationStateChanged(LicenseProcessingState.LICENSEPROCESSING_LICENSEITEM_REQUEST);

                // Passing this as the handler routes the user's choice back through Accept or
                // Reject.
                ReportState(HybridLicensingState.BrinenoAgreementRequested, this);
            }
            else
            {
                StartRequestWithoutAgreement();
            }
        }

        /// <summary>
        /// Subclasses may override this; the base cancels the whole scenario.
        /// </summary>
        protected virtual void OnAgreementRejected()
        {
            Trace.TraceInformation(
                $"MyDaldario agreement ({AgreementType}) rejected, cancelling scenario");

            Controller.Cancel();
        }

        /// <summary>
        /// Outside GDPR regions, or in the scenarios in _scenariosWithoutRevoke, _agreementStates
        /// is left unchanged.
        /// </summary>
        protected void PrepareAgreementRevertIfCancelled()
        {
            if (IsNeedToRevokeBrinenoAgreementOnCancel())
            {
                _agreementStates = new Dictionary<AgreementType, bool>();

                foreach (AgreementType type in _agreementVariations)
                    _agreementStates.Add(type, Services.AgreementsManager.IsAgreementAccepted(type));
            }
        }

        /// <summary>
        /// Clears the snapshot so a later cancel revokes nothing.
        /// </summary>
        protected void ResetBrinenoAgreementStatuses() => _agreementStates = null;

        /// <summary>
        /// Delegates to Services with the desired type and the type already accepted in this
        /// execution, which is null if none was.
        /// </summary>
        protected bool IsMyKAgreementAcceptanceRequired(BrinenoAgreementType desiredAgreementType)
        {
            var currentAcceptedAgreementType = ExecutionContext.BrinenoAcceptanceInfo?.AgreementType;
            return Services.IsMyKAgreementAcceptanceRequired(desiredAgreementType, currentAcceptedAgreementType);
        }

        /// <summary>
        /// Only upgrades: the recorded acceptance is replaced when the new type's priority is
        /// strictly higher. Example: with RU (1) recorded, accepting CE (2) replaces it with CE and
        /// the current tier; accepting RU after KZ (3) changes nothing. StartRequest must have set
        /// _agreementDisplayInfo first, which Guard enforces.
        /// </summary>
        protected void MarkAgreementWasAccepted(BrinenoAgreementType agreementType)
        {
            var currentAcceptedAgreementType = ExecutionContext.BrinenoAcceptanceInfo?.AgreementType;
            Trace.TraceDebug(
                $"Trying to mark {agreementType} as accepted. Current accepted agreement: {currentAcceptedAgreementType}.");

            if (GetAgreementTypePriority(currentAcceptedAgreementType ??
                                         BrinenoAgreementType.None) < GetAgreementTypePriority(agreementType))
            {
                Guard.IsNotNull(_agreementDisplayInfo);
                Trace.TraceDebug(
                    $"Mark {agreementType} as accepted, tier id is {_agreementDisplayInfo.TierId}");

                ExecutionContext.BrinenoAcceptanceInfo =
                    new BrinenoAgreementAcceptanceInfo(agreementType, _agreementDisplayInfo.TierId);
            }
        }

        #region IHybridActivationBrinenoAgreementAcceptanceHandler member

        /// <summary>
        /// Records the acceptance before continuing, so the request that follows sees it in
        /// ExecutionContext.
        /// </summary>
        bool IHybridActivationBrinenoAgreementAcceptanceHandler.Accept()
        {
            MarkAgreementWasAccepted(AgreementType);

            StartRequestWithoutAgreement();
            return true;
        }

        bool IHybridActivationBrinenoAgreementAcceptanceHandler.Reject()
        {
            OnAgreementRejected();
            return true;
        }

        BrinenoAgreementType IHybridActivationBrinenoAgreementAcceptanceHandler.GetAgreementType()
        {
            // RU is reported as RUL when IsNeedExtendedBrinenoLiteAgreement holds; every other
            // type passes through unchanged.
            if (AgreementType == BrinenoAgreementType.RU && IsNeedExtendedBrinenoLiteAgreement())
            {
                return BrinenoAgreementType.RUL;
            }

            return AgreementType;
        }

        bool IHybridActivationBrinenoAgreementAcceptanceHandler.ShouldShowAgreementIntroduction() => ShowAgreementIntroduction;

        /// <summary>
        /// Before StartRequest runs, tier 0 and FeatureSet.SetUnknown are reported.
        /// </summary>
        uint IHybridActivationBrinenoAgreementAcceptanceHandler.GetTier() => _agreementDisplayInfo?.TierId ?? 0;

        /// <summary>
        /// Uses the same fallback as GetTier when StartRequest has not run yet.
        /// </summary>
        FeatureSet IHybridActivationBrinenoAgreementAcceptanceHandler.GetFeatureSet() => _agreementDisplayInfo?.FeatureSet ?? FeatureSet.SetUnknown;

        #endregion

        #region Class AgreementDisplayInfo

        /// <summary>
        /// Holds the values shown by the agreement UI; an instance with no values set means tier 0
        /// and an unknown feature set.
        /// </summary>
        private sealed class AgreementDisplayInfo
        {
            public uint TierId { get; set; } = 0;
            public FeatureSet FeatureSet { get; set; } = FeatureSet.SetUnknown;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Picks tier and feature set in four cases. With no license info it uses the current
        /// feature set and tier 0. When the license matches the current feature set it uses the
        /// license tier. When the license is for another product and migration was declined it uses
        /// the current feature set and tier 0. When migration was accepted it uses the license tier
        /// and feature set. The reason string is used only for tracing.
        /// </summary>
        private AgreementDisplayInfo FillAgreementDisplayInfo(bool isMigrationAccepted, out string reason)
        {
            FeatureSet featureSet = (FeatureSet)Services.FeatureSetProvider.GetFeatureSet();
            if (LicenseInfo == null)
            {
                reason = "no license info";
                return new AgreementDisplayInfo { FeatureSet = featureSet };
            }

            if (featureSet == (FeatureSet)LicenseInfo.FeatureSet)
            {
                reason = "license for current product";
                return new AgreementDisplayInfo { TierId = LicenseInfo.ProductTierId, FeatureSet = (FeatureSet)LicenseInfo.FeatureSet };
            }

            if (isMigrationAccepted == false)
            {
                reason = "license for current product because migration was declined";
                return new AgreementDisplayInfo { FeatureSet = featureSet };
            }

            reason = "license for new product and migration accepted";

            return new AgreementDisplayInfo { TierId = LicenseInfo.ProductTierId, FeatureSet = (FeatureSet)LicenseInfo.FeatureSet };
        }

        /// <summary>
        /// True only in a GDPR region and for a scenario not in _scenariosWithoutRevoke.
        /// </summary>
        private bool IsNeedToRevokeBrinenoAgreementOnCancel() =>
            Services.ProductEnvironment.IsGdprRegion
            && ExecutionContext.ActivationContext.Scenario.NotIn(_scenariosWithoutRevoke);

        /// <summary>
        /// Ranks types for MarkAgreementWasAccepted: RU 1, CE 2, KZ 3. None and every other type
        /// rank 0, so they never replace a recorded acceptance.
        /// </summary>
        internal static int GetAgreementTypePriority(BrinenoAgreementType type)
        {
            return type switch
            {
                BrinenoAgreementType.RU => 1,
                BrinenoAgreementType.CE => 2,
                BrinenoAgreementType.KZ => 3,
                _ => 0
            };
        }

        #endregion
    }
}
