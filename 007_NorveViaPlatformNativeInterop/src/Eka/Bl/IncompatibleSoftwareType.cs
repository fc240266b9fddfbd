/*
 * Tells incompatible software, 0, from unremovable software, 1, stored as uint.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public enum IncompatibleSoftwareType : uint
    {
        Incompatible = 0,
        Unremovable = 1
    }
}
