/*
 * Thin static pass-through to ApiInformation.IsApiContractPresent, plus the universal contract
 * name, for checking Windows Runtime contract versions at run time.
 */
using global::Windows.Foundation.Metadata;

namespace NorveVia.UI.Platform.Toasts.WindowsRuntimeInterop
{
    public static class WinRtApiInformation
    {
        public const string UniversalApiContract = "Windows.Foundation.UniversalApiContract";

        public static bool IsApiContractPresent(string contractName, ushort majorVersion, ushort minorVersion)
        {
            return ApiInformation.IsApiContractPresent(contractName, majorVersion, minorVersion);
        }
    }
}
