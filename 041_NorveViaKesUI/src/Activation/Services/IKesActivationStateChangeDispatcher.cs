using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;

namespace NorveVia.Kes.UI.Activation.Services
{
    /// <summary>
    /// Receives the course of an activation that <see cref="KesActivationController"/> runs: the
    /// key file choice, progress, a failure that a retry may mend or one that it may not, and the
    /// licence that the activation installed.
    /// </summary>
    public interface IKesActivationStateChangeDispatcher
    {
        void OnKeyFileSelection();

        void OnProgress();

        void OnRecoverableError(ResultCode errorCode);

        void OnFatalError(ResultCode errorCode);

        void OnFinish(CheckInfoT checkInfo, LicenseCell licenseCell, bool isPrimary);
    }
}
