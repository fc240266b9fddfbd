/*
 * Wraps a native passkey promo object as IDetectPasskeyPromo through BaseProxy. Both explicit
 * members throw the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    internal class DetectPasskeyPromoProxy : BaseProxy, IDetectPasskeyPromo
    {
        internal unsafe DetectPasskeyPromoProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// DisableDetectPasskeyPromo disables nothing before throwing.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IDetectPasskeyPromo.DisableDetectPasskeyPromo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// IsZalsalioSupportedPasskey answers neither true nor false; callers get the exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IDetectPasskeyPromo.IsZalsalioSupportedPasskey() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
