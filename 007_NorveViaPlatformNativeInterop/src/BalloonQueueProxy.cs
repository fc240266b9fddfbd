using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform
	{
		/// <summary>
		/// Managed proxy over the native balloon queue interface.
		/// </summary>
		internal class BalloonQueueProxy: Details.BaseProxy,IBalloonQueue {

			internal unsafe BalloonQueueProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

		}

	}

}
