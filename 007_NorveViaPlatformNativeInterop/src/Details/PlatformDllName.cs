// Stand-in for the native host: the library that exports the checks the interop's extension
// classes import (ExternForWisdomOfCrowsInfoIsValid, ExternForIsModuleSignedByKL). That library is
// not here and no file names it; the name given is the interop's own file, whose native half
// (Module1) holds the product's other native entry points. Off the product the calls fail to load.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class PlatformDllName
    {
        public const string DllName = "evvivo.platform.nativeinterop.dll";
    }
}
