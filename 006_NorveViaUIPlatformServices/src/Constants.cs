/*
 * Builds full registry key paths by putting a hive prefix in front of the product paths from
 * NativeConstants. The product and settings keys get the current-user hive; the environment and
 * data keys get the local-machine hive.
 */
using NorveVia.Platform.NativeInterop;

namespace NorveVia.UI.Platform.Services
{
	public static class Constants
	{
		public const string HiveName = "HKEY_CURRENT_USER\\";

		public static string CurrentUserProductRegistryPath = HiveName + NativeConstants.ProductRegistryPath;
		public static string CurrentUserProductSettingsRegistryPath = HiveName + NativeConstants.ProductSettingsRegistryPath;

		public static string ProductEnvironmentRegistryPath = "HKEY_LOCAL_MACHINE\\" + NativeConstants.ProductEnvironmentRegistryPath;
		public static string ProductDataRegistryPath = "HKEY_LOCAL_MACHINE\\" + NativeConstants.ProductDataRegistryPath;
	}
}
