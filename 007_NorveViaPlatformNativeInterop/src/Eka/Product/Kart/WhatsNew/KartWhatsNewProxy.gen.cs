/*
 * Exposes a native object as IKartWhatsNew. Both IsNeededToShowWhatsNew and WhatsNewShown throw
 * the exception from NativeObjectCall.Absent(), so neither returns a ResultCode.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.WhatsNew
{
internal class KartWhatsNewProxy : BaseProxy, IKartWhatsNew {
    internal unsafe KartWhatsNewProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.WhatsNew.IKartWhatsNew.IsNeededToShowWhatsNew() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Since nothing is stored, calling WhatsNewShown does not change what
        /// IsNeededToShowWhatsNew does afterward.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.WhatsNew.IKartWhatsNew.WhatsNewShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
    
}
