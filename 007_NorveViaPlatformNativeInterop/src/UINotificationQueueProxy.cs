/*
 * Implements IUINotificationQueue on a native object through BaseProxy. Pop takes a
 * NotificationUIState and declares out UINotificationData and IUnknownInterface results, and
 * GetQueueSize takes a ulong guiId. Both bodies throw the exception from
 * NativeObjectCall.Absent(), so the caller never receives the out values.
 */
using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		internal class UINotificationQueueProxy: Details.BaseProxy,IUINotificationQueue {

			internal unsafe UINotificationQueueProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueue.Pop(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.NotificationUIState @uiState, out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.UINotificationData @notification, out global::NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface @ipmContent) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        uint global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IUINotificationQueue.GetQueueSize(ulong @guiId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

		}

	}

}
