/*
 * Three small setting enums with the default int base; each starts at 0, which is also the value
 * an unset field holds.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
	namespace TrafficMonitorSettings
	{
		public enum DecodingMode
		{
			Never = 0,
			OnDemand = 1,
			Always = 2
		}

		public enum InvalidCertificateAction
		{
			Warn = 0,
			Ban = 1
		}

		public enum StorageMode
		{
			Windows = 0,
			Mozilla = 1
		}

	}
}
