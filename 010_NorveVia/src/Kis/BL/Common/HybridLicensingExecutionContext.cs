using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.BL.Activation;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using CheckInfo = NorveVia.Platform.NativeInterop.Eka.Bl.CheckInfo;

namespace NorveVia.Kis.BL.Common
{
    /// <summary>
    /// What the steps of one hybrid licensing scenario share: the activation context, the inputs the
    /// scenario was started with, what the steps found out on the way, and the callback that gets
    /// each reported state after the registered pipeline actions.
    /// </summary>
    internal sealed class HybridLicensingExecutionContext : IExecutionContext, IHybridActivationHandler
    {
        /// <summary>
        /// The activation code and e-mail that a thank-you page handed in.
        /// </summary>
        public sealed class ThankPageContext
        {
            public ThankPageContext(string activationCode, string email)
            {
                ActivationCode = activationCode;
                Email = email;
            }

            public string ActivationCode { get; }

            public string Email { get; }
        }

        public ActivationContext ActivationContext { get; set; }

        /// <summary>
        /// Answered as EkaLikeObject answers it: by casting this object.
        /// </summary>
        T IUnknownInterface.QueryInterface<T>() => (T)(object)this;

        public IHybridActivationStateChangedCallback Callback { get; set; }

        public string ScenarioId { get; set; }

        public int ActivationError { get; set; }

        public CancellationReason CancellationReason { get; set; }

        public bool IsActivationAcquired { get; set; }

        public bool IsAutomaticLicenseSelectionFailed { get; set; }

        public bool IsUcpConnectedAutomatically { get; set; }

        public bool PreviousScenarioWasCanceled { get; set; }

        /// <summary>
        /// True once a state other than None has reached the callback, so there is a screen to act on.
        /// </summary>
        public bool IsReadyForAutotestActions { get; private set; }

        public BrinenoAgreementAcceptanceInfo BrinenoAcceptanceInfo { get; set; }

        public Option<ThankPageContext> ThankPageInfo { get; set; } = Option.None<ThankPageContext>();

        public Option<CheckInfo> ReactivationTicket { get; set; } = Option.None<CheckInfo>();

        public Option<string> TrialProductType { get; set; } = Option.None<string>();

        public uint? TrialTierId { get; set; }

        public string ShareLinkToken { get; set; }

        public Option<Action> OnUcpDisconnecting { get; set; } = Option.None<Action>();

        public ActivationContext GetActivationContext() => ActivationContext;

        public bool RegisterStatePipelineAction(IHybridLicensingStatePiplineAction piplineAction)
        {
            Guard.ArgumentIsNotNull(piplineAction, nameof(piplineAction));
            lock (_pipeline)
            {
                if (_pipeline.Contains(piplineAction))
                {
                    return false;
                }

                _pipeline.Add(piplineAction);
                return true;
            }
        }

        /// <summary>
        /// The first registered action gets the state first; each hands it on to the next, and the
        /// last one to the callback. An action may change the state or drop it.
        /// </summary>
        public void ReportState(HybridLicensingState state, IHybridActivationHandler handler)
        {
            IHybridLicensingStatePiplineAction[] actions;
            lock (_pipeline)
            {
                actions = _pipeline.ToArray();
            }

            Action<HybridLicensingState, IHybridActivationHandler> next = ReportToCallback;
            foreach (var action in actions.Reverse())
            {
                var following = next;
                next = (s, h) => action.ReportState(s, h, following);
            }

            next(state, handler);
        }

        private void ReportToCallback(HybridLicensingState state, IHybridActivationHandler handler)
        {
            if (state != HybridLicensingState.None)
            {
                IsReadyForAutotestActions = true;
            }

            Callback?.OnActivationScenarioStateChanged(state, handler);
        }

        private readonly List<IHybridLicensingStatePiplineAction> _pipeline = new();
    }
}
