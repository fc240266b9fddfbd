using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kes.UI.Activation.ViewModel
{
    /// <summary>
    /// A page that shows an activation error: the error code and the license state read with it.
    /// </summary>
    public interface IKesActivationErrorContext
    {
        ResultCode Error { get; }

        bool IsRenewAvailable { get; }

        bool IsSubscription { get; }
    }
}
