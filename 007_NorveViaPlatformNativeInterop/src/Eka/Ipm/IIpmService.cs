/*
 * Entry point for customizable content by content type and locale. Callers can fetch it
 * synchronously into an out array, or request it asynchronously through an IContentAsyncCallback
 * with an out ICancellable controller. They can also subscribe to later updates.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=4111699095)]
    public interface IIpmService : IUnknownInterface, IDisposable
    {
        ResultCode GetCustomizableContent(uint contentTypeId, Locale locale, out IContentArray contentArray);

        ResultCode GetCustomizableContentAsync(uint contentTypeId, Locale locale, IContentAsyncCallback callback, out ICancellable operationController);

        ResultCode GetUpdatedCustomizableContentAsync(uint contentTypeId, Locale locale, IContentAsyncCallback callback, out ICancellable operationController);

        ContentUpdateNotification SubscribeToContentUpdates(uint contentTypeId, Locale locale);
    }
}
