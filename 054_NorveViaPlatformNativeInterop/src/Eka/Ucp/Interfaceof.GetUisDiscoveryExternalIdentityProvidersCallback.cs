/*
 * Declares two callbacks for discovering external identity providers. They are taken by
 * IAccountAccessor's GetUisDiscoveryExternalIdentityProvidersAsync and Async2 respectively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// Success and failure arrive in the same call: resultCode and the provider list come together,
    /// so the code is checked before the list is read.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1821675594u)]
    public interface IGetUisDiscoveryExternalIdentityProvidersCallback: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnGetDiscoveryExternalIdentityProvidersComplete(System.Int32 resultCode, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ucp.ExternalIdentityProvider> providers);
    }
    /// <summary>
    /// Identical to the first callback, except that the list holds ExternalIdentityProvider2 items.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2360377875u)]
    public interface IGetUisDiscoveryExternalIdentityProvidersCallback2: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool OnGetDiscoveryExternalIdentityProvidersComplete(System.Int32 resultCode, System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Eka.Ucp.ExternalIdentityProvider2> providers);
    }
}
