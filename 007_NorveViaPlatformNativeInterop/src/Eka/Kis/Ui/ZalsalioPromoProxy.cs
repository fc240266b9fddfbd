/*
 * Binds a native object to IZalsalioPromo through BaseProxy. All five interface members throw the
 * exception from NativeObjectCall.Absent(), so no bool or status value reaches the caller.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    /// <summary>
    /// Managed proxy over a native ZALSALIO promo object; construction only forwards to BaseProxy.
    /// </summary>
    internal class ZalsalioPromoProxy : Details.BaseProxy, IZalsalioPromo
    {
        internal unsafe ZalsalioPromoProxy(NativeLayouts.IObject* @object,
                                      NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Throws before returning any result.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromo.DisableZalsalioPromoAlert() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromo.DisableZalsalioPromo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Declared to return ZalsalioPromoStatus rather than bool, but like the other members it
        /// throws before producing a value.
        /// </summary>
        ZalsalioPromoStatus global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromo.GetZalsalioPromoStatus() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromo.DisableZalsalioNotUsedPromos() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws before returning any result.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioPromo.DisableZalsalioPremiumPromo() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
