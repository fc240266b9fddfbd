using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Xdr;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// Interface implements all core operations with IPM.
    /// </summary>
    [Interface(Id = 0xC975CEA7U)]
    public interface IIpmService2 : IUnknownInterface, IDisposable
    {
        /// <summary>
        /// Returns array of customizable content.
        /// </summary>
        /// <param name="serid">Service Identifier</param>
        /// <param name="locale">Required locale</param>
        /// <param name="contentArray">[out] Ptr on the array of content array</param>
        ResultCode GetCustomizableContent(uint serid, Locale locale, out IContentArray contentArray);

        /// <summary>
        /// Return's local content. If content is out of date, then IPM service will raise up updates and will wait for (up to 30 min). When content is up to date, it will be returned to the caller.
        /// </summary>
        /// <param name="serid">Service Identifier</param>
        /// <param name="locale">Required locale</param>
        /// <param name="callback">Pointer to the callback interface</param>
        /// <param name="operationController">(out) on success, returns the controller for the asynchronous handler that is working with the request. If nonzero is passed, the caller of the interface function must release the controller to cancel the handler. No controller is returned in case of an error.</param>
        ResultCode GetCustomizableContentArrayAsync(uint serid, Locale locale, IContentArrayAsyncCallback2 callback, out ICancellable operationController);

        /// <summary>
        /// Returns updated content array. Method GetCustomizableContentArrayAsync send IPM service to load updates. Also a delay up to 30 minutes will be here.
        /// </summary>
        /// <param name="serid">Service Identifier</param>
        /// <param name="locale">Required locale</param>
        /// <param name="callback">Pointer to the callback interface.</param>
        /// <param name="operationController">(out) on success, returns the controller for the asynchronous handler that is working with the request. If nonzero is passed, the caller of the interface function must release the controller to cancel the handler. No controller is returned in case of an error.</param>
        ResultCode GetUpdatedCustomizableContentArrayAsync(uint serid, Locale locale, IContentArrayAsyncCallback2 callback, out ICancellable operationController);

        /// <summary>
        /// Subscribe to content updates notification.
        /// </summary>
        /// <remarks>
        /// Subscribe to content notifications. Handler will be called as soon as content will be updated.
        /// </remarks>
        /// <param name="serid">Service Identifier</param>
        /// <param name="locale">Required locale</param>
        ContentUpdateNotification2 SubscribeToContentUpdates(uint serid, Locale locale);
    }
}
