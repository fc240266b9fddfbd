/*
 * Reports an auth factor change: two success forms, with params or a result object, or an int
 * error.
 */
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.UI.Core.Shared.Ucp
{
    public interface IChangeAuthFactorCompletedCallback
    {
        void OnAuthFactorChanged(AuthFactorParams authFactor);
        void OnAuthFactorChanged2(AuthFactorChangedResult result);
        void OnAuthFactorChangedError(int error);
    }
}
