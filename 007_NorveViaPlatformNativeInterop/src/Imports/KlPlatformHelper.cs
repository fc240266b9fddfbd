// The platform helper that the generated struct files import with `using static`; they call none of its
// members, so it holds none.
namespace NorveVia.Platform.NativeInterop.Imports
{
    internal static class KlPlatformHelper
    {
    }
}
