/*
 * Wraps a native product icon control as IProductIconControl through BaseProxy. All four explicit
 * members throw the NativeObjectCall.Absent() exception.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ProductIconControlProxy : BaseProxy, IProductIconControl
    {
        internal unsafe ProductIconControlProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// SetProductIcon and SetLegacyIconState change nothing before throwing.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductIconControl.SetProductIcon(global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductIcon @productIcon) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// productIcon is ref and is left as the caller supplied it.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductIconControl.GetProductIcon(ref global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductIcon @productIcon) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductIconControl.SetLegacyIconState(bool @isActivated) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// isActivated is ref, so a caller that preset it to false still reads false after catching
        /// the exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductIconControl.GetLegacyIconState(ref bool @isActivated) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
