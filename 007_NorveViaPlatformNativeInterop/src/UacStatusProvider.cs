/*
 * Reports administrator protection status by returning acau's result directly, without caching.
 */
using NorveVia.Platform.NativeInterop.Details;
using static Module1;

namespace NorveVia.Platform.NativeInterop
{
	public static class UacStatusProvider
	{
		public static bool IsAdministratorProtectionEnabled()
		{
			return acau();
		}
	}
}
