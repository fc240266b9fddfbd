/*
 * Reports a renewed secret code. On failure it reports the error together with a count of seconds
 * until renewal.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp;

public interface ISecretCodeRenewalCompleteCallback {

    void OnSecretCodeRenewed(AuthFactorParamsWithOptionalSecretCode authFactorParamsWithOptinalSecretCode);

    void OnSecredCodeRenewalError(UcpResultCode error, uint secondsTillRenew);

}
