using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.CompatibilityLayer
	{
		/// <summary>
		/// Managed proxy over the native compatible settings adapter interface.
		/// </summary>
		internal class CompatibleSettingsAdapterProxy: Details.BaseProxy,ICompatibleSettingsAdapter {

			internal unsafe CompatibleSettingsAdapterProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

		}

	}

}
