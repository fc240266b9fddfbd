/*
 * Wraps a user-supplied ISecretCodeRenewalCompleteCallback and hands the given CancellationToken
 * to CancellableCallbackWrapperBase. Both notifications are forwarded to the user callback through
 * the inherited CheckCanceled. Unlike the sibling wrappers, neither call passes a trace
 * description.
 */
using System.Threading;
using NorveVia.Platform.NativeInterop.Eka.Ucp;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public sealed class CancellableSecretCodeRenewalCompleteCallback : CancellableCallbackWrapperBase<ISecretCodeRenewalCompleteCallback>,
        ISecretCodeRenewalCompleteCallback
    {
        private readonly ISecretCodeRenewalCompleteCallback _userCallback;

        public CancellableSecretCodeRenewalCompleteCallback(ISecretCodeRenewalCompleteCallback userCallback, CancellationToken cancellationToken) : base(cancellationToken)
        {
            _userCallback = Guard.EnsureArgumentIsNotNull(userCallback);
        }

        public void OnSecretCodeRenewed(AuthFactorParamsWithOptionalSecretCode authFactorParamsWithOptinalSecretCode) =>
            CheckCanceled(() => _userCallback.OnSecretCodeRenewed(authFactorParamsWithOptinalSecretCode));

        /// <summary>
        /// The error and the seconds until renewal reach the user callback unchanged.
        /// </summary>
        public void OnSecredCodeRenewalError(UcpResultCode error, uint secondsTillRenew) =>
            CheckCanceled(() => _userCallback.OnSecredCodeRenewalError(error, secondsTillRenew));
    }
}
