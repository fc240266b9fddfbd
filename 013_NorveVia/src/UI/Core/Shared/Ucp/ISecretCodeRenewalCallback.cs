/*
 * Receives the outcome of a secret code renewal: new code parameters, auth factor parameters or an
 * integer error.
 */
namespace NorveVia.UI.Core.Shared.Ucp;

public interface ISecretCodeRenewalCallback
{
    void OnSecredCodeRenewed(SecretCodeParams secretCode);

    void OnSecredCodeRenewed2(AuthFactorParams authFactor);

    void OnSecredCodeRenewalError(int error);
}
