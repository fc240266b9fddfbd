/*
 * An immutable bundle of options for a UCP connection chat: the requesting feature, the
 * registration scenario, an optional agreement type, whether to go back when done, and a
 * completion callback. Every constructor chains to the full one, which substitutes a tracing no-op
 * for a null callback. OnComplete traces and then runs the callback.
 */
using System;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Framework.Log;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Shell.Ucp.Chat
{
    public sealed class UcpConnectionChatParameters
    {
        /// <summary>
        /// Manual connect with no feature; unlike the optional parameter default of false, this one
        /// goes back on complete.
        /// </summary>
        public UcpConnectionChatParameters()
            : this(EmptyCompleteAction, true) { }

        /// <summary>
        /// Connect from the given feature with the tracing callback, going back on complete.
        /// </summary>
        public UcpConnectionChatParameters(FeatureId? featureId)
            : this(featureId, EmptyCompleteAction, true) { }

        /// <summary>
        /// Manual connect scenario with no feature and no agreement type.
        /// </summary>
        public UcpConnectionChatParameters(Action onCompleteAction, bool shouldGoBackOnComplete = false)
            : this(null, UcpRegistrationScenario.ManualConnect, onCompleteAction, null, shouldGoBackOnComplete) { }

        /// <summary>
        /// Connect-from-feature scenario with no agreement type; featureId may still be null.
        /// </summary>
        public UcpConnectionChatParameters(FeatureId? featureId, Action onCompleteAction, bool shouldGoBackOnComplete = false)
            : this(featureId, UcpRegistrationScenario.ConnectFromFeature, onCompleteAction, null, shouldGoBackOnComplete) { }

        /// <summary>
        /// A connection started by a registration scenario rather than a feature: no feature, no
        /// agreement type, and only the tracing completion action.
        /// </summary>
        public UcpConnectionChatParameters(UcpRegistrationScenario scenario, bool shouldGoBackOnComplete = false)
            : this(null, scenario, EmptyCompleteAction, null, shouldGoBackOnComplete) { }

        public UcpConnectionChatParameters(FeatureId? featureId, UcpRegistrationScenario scenario, Action onCompleteAction, BrinenoAgreementType? agreementType, bool shouldGoBackOnComplete = false)
        {
            // A null callback is replaced so OnComplete never invokes null.
            onCompleteAction = onCompleteAction ?? EmptyCompleteAction;

            _onCompleteAction = onCompleteAction;
            UcpRegistrationScenario = scenario;
            Feature = featureId;
            ShouldGoBackOnComplete = shouldGoBackOnComplete;
            AgreementType = agreementType;
        }

        public FeatureId? Feature { get; }

        public UcpRegistrationScenario UcpRegistrationScenario { get; }

        public bool ShouldGoBackOnComplete { get; }

        public BrinenoAgreementType? AgreementType { get; }

        /// <summary>
        /// A null Feature interpolates as empty text in the trace message.
        /// </summary>
        public void OnComplete()
        {
            Trace.TraceInformation($"Ucp connection from {Feature} has successfully finished. Navigating to feature.");
            _onCompleteAction();
        }

        private static void EmptyCompleteAction()
        {
            Trace.TraceInformation("Ucp connection chat complete");
        }

        private readonly Action _onCompleteAction;

        private static readonly ComponentTracer Trace = ComponentTracer.Get(@"UcpRegistrationChat");
    }
}
