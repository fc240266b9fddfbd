/*
 * Wraps a native object as IProductNameByTierProvider through BaseProxy. GetProductName takes a
 * tierId and two out strings, but it throws the exception from NativeObjectCall.Absent() whatever
 * tier is passed, so callers get no names back.
 */
using System.Runtime.InteropServices.ComTypes;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    internal class ProductNameByTierProviderProxy : Details.BaseProxy, IProductNameByTierProvider
    {
        unsafe internal ProductNameByTierProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator) {}
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IProductNameByTierProvider.GetProductName(uint @tierId, out string @brandName, out string @productTierName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
