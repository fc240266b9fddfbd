/*
 * Reports an auth-factor change in one of two result forms, or an integer error code.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp;

public interface IChangeAuthFactorCompletedCallback
{
    void OnAuthFactorChanged(AuthFactorParams authFactor);
    void OnAuthFactorChanged2(AuthFactorChangedResult result);
    void OnAuthFactorChangedError(int error);
}
