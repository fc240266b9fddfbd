using NativeLayouts;
namespace NorveVia.Platform.NativeInterop
{
	namespace Eka.CompatibilityLayer
	{
		/// <summary>
		/// Managed proxy over the native settings exporter interface.
		/// </summary>
		internal class SettingsExporterProxy: Details.BaseProxy,ISettingsExporter {

			internal unsafe SettingsExporterProxy ( IObject* @object,IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}

		}

	}

}
