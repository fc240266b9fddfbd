/*
 * Exposes a native object, given as a pointer with its service locator, as a managed
 * IRequestCompleteCallback by passing both straight to BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Alerts
{
  /// <inheritdoc/>
  internal class RequestCompleteCallbackProxy : BaseProxy, IRequestCompleteCallback
  {
    internal unsafe RequestCompleteCallbackProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Both members are explicit interface implementations, reachable only through
        /// IRequestCompleteCallback, and each throws the exception that NativeObjectCall.Absent()
        /// returns.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Alerts.IRequestCompleteCallback.RequestResolved(int @result, global::NorveVia.Platform.NativeInterop.Details.EkaStruct @response) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Alerts.IRequestCompleteCallback.Pend(uint @duration) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
