/*
 * Adapts a native object to IBalloonQueue through BaseProxy, covering push, pop, removal by tag,
 * and size queries keyed by BalloonUIState. Each member is implemented explicitly, so callers must
 * go through an IBalloonQueue reference. Each member throws the exception that
 * NativeObjectCall.Absent() returns, so no call completes normally.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		internal class BalloonQueueProxy: Details.BaseProxy,IBalloonQueue {

			internal unsafe BalloonQueueProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        /// <summary>
        /// Pop declares two out parameters, but because the body throws, the caller never receives
        /// a value for blNotification or ipmContent.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueue.Pop(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonUIState @uiState, out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonData @blNotification, out global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface @ipmContent) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueue.Push(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonData @notification, global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface @ipmContent) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueue.RemoveByTag(string @toastTag) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Queue size is typed ulong here, while the notification queue proxy reports a uint.
        /// </summary>
        ulong global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IBalloonQueue.GetQueueSize(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.BalloonUIState @uiState) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

		}

	}

}
