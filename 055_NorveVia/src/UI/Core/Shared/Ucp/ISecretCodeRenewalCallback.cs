/*
 * Reports secret code renewal with either parameter type, or an int error code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface ISecretCodeRenewalCallback
    {
        void OnSecredCodeRenewed(SecretCodeParams secretCode);
        void OnSecredCodeRenewed2(AuthFactorParams authFactor);

        void OnSecredCodeRenewalError(int error);
    }
}
