using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.ProductPlatform.Traces
	{
		/// <summary>
		/// Managed proxy over the native trace control interface.
		/// </summary>
		internal class TraceControlProxy: Details.BaseProxy,ITraceControl {

			internal unsafe TraceControlProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

		}

	}

}
