/*
 * Adapts a native QR code promo object to IQrCodePromo via BaseProxy. DisableQrCodePromos throws
 * the NativeObjectCall.Absent() exception on every call.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    internal class QrCodePromoProxy : BaseProxy, IQrCodePromo
    {
        internal unsafe QrCodePromoProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }

        bool IQrCodePromo.DisableQrCodePromos() => throw NativeObjectCall.Absent();
    }
}
