/*
 * Fetches customizable content by uint type id and Locale, either at once or asynchronously
 * through IContentAsyncCallback. The async calls give an ICancellable through out for stopping
 * them. SubscribeToContentUpdates returns a ContentUpdateNotification object.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
    [Interface ( Id = 0x6407EB6D )]
    public interface IIpmService : IUnknownInterface, IDisposable
    {
        ResultCode GetCustomizableContent ( uint contentTypeId, Locale locale, out IContentArray contentArray );
        ResultCode GetCustomizableContentAsync ( uint contentTypeId, Locale locale, IContentAsyncCallback callback, out ICancellable operationController );
        ResultCode GetUpdatedCustomizableContentAsync ( uint contentTypeId, Locale locale, IContentAsyncCallback callback, out ICancellable operationController );
        ContentUpdateNotification SubscribeToContentUpdates ( uint contentTypeId, Locale locale );
    }
}
