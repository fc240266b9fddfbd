/*
 * Holds an activation code entered by the user, together with where it came from and an optional
 * signature, and turns them into calls on the hybrid licensing services. Simulation and activation
 * go to the controller; registration, masked-email lookup, signed binding and adding a licence go
 * to UCP requesters built around the same code. Every call reads the code and signature stored at
 * that moment, so any SetActivationString or SetActivationSignature call must come before the
 * request that needs it. When WaitLicenseHasOwner is true, the masked-email and signed-binding
 * requests go through proxies that are given a configured delay and a 60-second limit.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.UI.Core.Times;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.HybridLicensing;

namespace NorveVia.Kis.BL.Activation {
    /// <summary>
    /// Храние информации об указанном пользователем коде активации.
    /// </summary>
    internal sealed class CodeLicenseReference : BaseLicenseReference, ICodeLicenseReference {
        /// <summary>
        /// The code must not be null; the source is fixed for the lifetime of the instance, while
        /// the code itself may be replaced later.
        /// </summary>
        /// <summary>
        /// A code whose caller names no source (a licence found for another tier of the product).
        /// </summary>
        public CodeLicenseReference(string activationString) : this(activationString, ActivationStringSource.Unknown) {
        }

        public CodeLicenseReference(string activationString, ActivationStringSource source) {
            Guard.ArgumentIsNotNull(activationString, nameof(activationString));

            ActivationString = activationString;
            Source = source;
        }

        public string ActivationString { get; private set; }

        public ActivationStringSource Source { get; }

        /// <summary>
        /// Starts as None, so simulation or activation started before SetActivationSignature is
        /// called passes no signature.
        /// </summary>
        public Option<string> ActivationSignature { get; private set; } = Option.None<string>();

        /// <summary>
        /// Always returns true. The value returned is the current code, which SetActivationString
        /// may have replaced after construction.
        /// </summary>
        public override bool GetActivationString([MaybeNullWhen(false)] out string activationString) {
            activationString = ActivationString;
            return true;
        }

        public override bool GetActivationStringSource(out ActivationStringSource activationStringsSource) {
            activationStringsSource = Source;
            return true;
        }

        /// <summary>
        /// Overwrites any earlier signature; passing None clears it. Always returns true.
        /// </summary>
        public override bool SetActivationSignature(Option<string> activationSignature) {
            ActivationSignature = activationSignature;
            return true;
        }

        /// <summary>
        /// The source is not changed here, so a replaced code still reports the source given at
        /// construction.
        /// </summary>
        public override bool SetActivationString(string activationString) {
            ActivationString = activationString;
            return true;
        }

        public override ResultCode StartSimulation(HybridLicensingServices services, IActivationStateChangedCallback callback,
                                                   out IActivationHandler handler, out ICancellable cancellable) {
            // The code and signature are read here at call time, not captured at construction.
            return services.Controller.StartHybridActivationSimulation(ActivationString, ActivationSignature, callback, out handler, out cancellable);
        }

        public override ResultCode StartActivation(HybridLicensingServices services, IActivationStateChangedCallback callback,
                                                   out IActivationHandler handler, out ICancellable cancellable) {
            return services.Controller.StartHybridActivation(ActivationString, ActivationSignature, callback, out handler, out cancellable);
        }

        public override ResultCode ConnectToUcp(HybridLicensingServices services, string maskedEmail) {
            // The masked email given by the caller is sent as the account id, and the request is
            // marked as coming from a non-anonymous user.
            var request = new RegisterByActivationCodeRequest {
                ActivationCode = ActivationString,
                MyAccountId = maskedEmail,
                AnonymousUser = false,
            };
            return services.UcpClient.RegisterByActivationCode(request);
        }

        public override ResultCode GetMaskedEmail(HybridLicensingServices services, IUcpAccountMaskedEmailCallback callback, out ICancellable cancellable) {
            // With the lifted operator, null becomes null and then true: a null flag sends the
            // request directly, false does too, and only true takes the proxy branch.
            if (!WaitLicenseHasOwner ?? true) {
                return services.UcpAccountRequests.GetMaskedEmailByCode(ActivationString, callback, out cancellable);
            } else {
                // The proxy gets the LicenseOwnerRequestDelay span from the times provider and the
                // shared 60-second TimeWaitOwnerRequest.
                var proxy = new MaskedEmailRequesterProxy(services.UcpAccountRequests, ActivationString, callback,
                                                          services.TimesProvider.GetTimeSpan(TimeId.LicenseOwnerRequestDelay), TimeWaitOwnerRequest);
                return proxy.PerformRequest(out cancellable);
            }
        }

        public override ResultCode GetSignedBinding(HybridLicensingServices services, IUserLicenseSignedBindingCallback callback,
                                                     out IAsyncOperationController cancellable) {
            // A new requester is created from the factory on each call rather than kept on the
            // instance.
            var requester = services.UcpLicensingFactory.CreateUserLicenseSignedBindingRequester2(services.UcpClient);

            var bindParams = new UserLicenseSignedBindingParams {
                ActivationCode = ActivationString,
            };
            // Same rule as in GetMaskedEmail: only a flag that is exactly true wraps the requester
            // in a proxy.
            if (!WaitLicenseHasOwner ?? true) {
                return requester.PerformRequest(bindParams, callback, out cancellable);
            } else {
                var requesterProxy = new SignedBindingRequesterProxy(requester, bindParams, callback,
                                                                     services.TimesProvider.GetTimeSpan(TimeId.LicenseOwnerRequestDelay), TimeWaitOwnerRequest);
                return requesterProxy.PerformRequest(out cancellable);
            }
        }

        public override ResultCode AddLicenseByActivationCode(HybridLicensingServices services, IAddLicenseByActivationCodeCallback callback,
                                                               out IAsyncOperationController cancellable) {
            var requester = services.UcpLicensingFactory.CreateAddLicenseByActivationCodeRequester2(services.UcpClient);
            // The code is always sent as a plain activation code, with
            // IsOnlineServiceActivationCode set to false.
            var requestParams = new AddLicenseByActivationCodeParams
            {
                ActivationCode = ActivationString,
                IsOnlineServiceActivationCode = false,
            };
            return requester.PerformRequest(requestParams, callback, out cancellable);
        }

        public override string ToString() {
            // The code goes through GetActivationCodeTrace instead of being written as the raw
            // string, and is followed by the source in parentheses.
            return $"{nameof(CodeLicenseReference)}: {ActivationString.GetActivationCodeTrace()} ({Source})";
        }

        /// <summary>
        /// One value shared by every instance. It is the second timing argument passed to both
        /// proxies, next to the configured delay.
        /// </summary>
        private static TimeSpan TimeWaitOwnerRequest { get; } = TimeSpan.FromSeconds(60);
    }
}
