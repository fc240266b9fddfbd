/*
 * Lists connection modes 0 to 3. Silent, not None, is 0 and so the default.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Enums
{
    public enum ConnectionMode : uint
    {
        Silent = 0,
        Notify = 1,
        AskUser = 2,
        None = 3,
    }
}
