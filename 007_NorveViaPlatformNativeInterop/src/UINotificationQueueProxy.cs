using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		/// <summary>
		/// Managed proxy over the native UI notification queue interface.
		/// </summary>
		internal class UINotificationQueueProxy: Details.BaseProxy,IUINotificationQueue {

			internal unsafe UINotificationQueueProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

		}

	}

}
