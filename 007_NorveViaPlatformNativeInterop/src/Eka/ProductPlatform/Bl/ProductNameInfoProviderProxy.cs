/*
 * Exposes a native object as IProductNameInfoProvider through BaseProxy. Its four getters cover
 * the brand name, the brandless name, the brandless name with description and the full product
 * name. Each returns a ResultCode with an out string, and all throw the exception from
 * NativeObjectCall.Absent().
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl
{
    internal class ProductNameInfoProviderProxy : Details.BaseProxy, IProductNameInfoProvider
    {
        unsafe internal ProductNameInfoProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        /// <summary>
        /// The throw ends the call before a result exists, so the caller never receives brandName.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameInfoProvider.GetProductBrandName(out string @brandName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameInfoProvider.GetProductBrandlessName(out string @brandlessName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The out parameter here is named brandlessName, the same as in GetProductBrandlessName,
        /// although this is the variant with description.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameInfoProvider.GetProductBrandlessNameWithDescription(out string @brandlessName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.IProductNameInfoProvider.GetProductNameFull(out string @fullProductName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
