/*
 * Asks for a product's localized name by numeric id, but the call returns only a ResultCode, with
 * no name in its signature. ILocalizedProductNameProviderEvent declares the matching result and
 * error methods.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [Interface(Id = 0xAF7FF3A0)]
    public interface ILocalizedProductNameProvider : IUnknownInterface, IDisposable
    {
        ResultCode GetLocalizedProductName(int brinenoProductId);
    }
}
