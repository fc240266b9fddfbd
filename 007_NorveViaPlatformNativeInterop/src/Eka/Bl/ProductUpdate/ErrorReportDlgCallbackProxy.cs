/*
 * Presents a native object as IErrorReportDlgCallback through BaseProxy. Send and Cancel both
 * throw the exception from NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate
{
    using System.Collections.Concurrent;
    using System.Linq;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Interface that allows to display error report dialog from product
    /// </summary>
    internal class ErrorReportDlgCallbackProxy : BaseProxy,  IErrorReportDlgCallback
    {
        /// <summary>
        /// Only unsafe internal code can create the proxy. It passes both pointers on to BaseProxy.
        /// </summary>
        unsafe internal ErrorReportDlgCallbackProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportDlgCallback.Send() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Cancel has the same body as Send, so neither choice reaches the native object.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IErrorReportDlgCallback.Cancel() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
